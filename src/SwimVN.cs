/*
 * A single-use tap: it tilts this object to 10 degrees around z over one second and moves
 * waterObject to endPos over five seconds. It activates nextThing after three seconds, before the
 * water has arrived.
 */
using UnityEngine;

public class SwimVN : MonoBehaviour {
  private Vector3 targetRotation;
  public GameObject waterObject;
  public Transform endPos;
  public GameObject nextThing;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

  void OnMouseDown () {
    targetRotation = new Vector3 (0 , 0 , 10);
    Rotate ();
    iTween.MoveTo(waterObject , endPos.position , 5);
    // Disabling the collider stops any further taps, so the sequence runs only once.
    collider2D.enabled = false;
    Invoke ("Next" , 3);
  }

  private void Rotate () {
    iTween.RotateTo (gameObject , iTween.Hash ("rotation" , targetRotation , "time" , 1 , "delay" , 0 ,"easetype" , iTween.EaseType.linear));
  }

  private void Next () {
    nextThing.SetActive (true);
  }
}
