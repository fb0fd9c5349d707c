/*
 * A start button for the door. If doorTrans has an active child, a tap shakes that child's own
 * children for five seconds with the status sprite on and the audio playing. After that, nextStep
 * resets the status, stops the audio and re-enables the door's collider.
 */
using UnityEngine;

public class MGStart : MonoBehaviour {

  public Transform doorTrans;
  public GameObject onDoor1;
  public GameObject onDoor2;
  public GameObject store1;
  public GameObject store2;
  public GameObject myHint;

  public SpriteRenderer showStatus;
  public Sprite onS;
  public Sprite offs;
  public AudioClip touchSound;
  // Use this for initialization
	void Start () {
    showStatus.sprite = offs;
	}
	
	// Update is called once per frame
	void Update () {
    // The hint is shown only while this button can still be tapped.
    myHint.SetActive (gameObject.collider2D.enabled);
	}

  void OnMouseDown () {
    if (touchSound != null) AudioSource.PlayClipAtPoint(touchSound , Vector3.zero);
    //on
    if (!noActiveChild()) {
      
      // This loops over the children of the first active child; nextStep is scheduled once per
      // child, so three children run it three times, while none leaves the door collider disabled.
      foreach (Transform t in getActiveChild(doorTrans)) {
        showStatus.sprite = onS;
        audio.Play();
        iTween.ShakePosition(t.gameObject , 0.1f * Vector3.one , 5 );        
        iTween.ShakeRotation(t.gameObject , 0.1f * Vector3.one , 5 );        
        Invoke ("nextStep" , 5 );
      }
    }
    collider2D.enabled = false;
  }

  private Transform getActiveChild (Transform t) {
    foreach (Transform q in t) {
      if (q.gameObject.activeSelf ) {
        return q;
      }
    }
    return null;
  }
  private void nextStep () {
    showStatus.sprite = offs;
    doorTrans.collider2D.enabled = true;
    audio.Stop ();
  }

  private bool noActiveChild () {
    foreach (Transform t in doorTrans) {
      if (t.gameObject.activeSelf ) {
        return false;
      }
    }
    return true;
  }
}
