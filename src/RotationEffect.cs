/*
 * Rotates the object to the absolute Euler angles in targetRotation, on Start and/or on a click,
 * using the set time, delay, loop and easing.
 */
using UnityEngine;

public class RotationEffect : MonoBehaviour {
  public bool playOnClick;
  private Vector3 startRotation;
  public Vector3 targetRotation;
  public float time;
  public float delay;
  public iTween.LoopType loopType;
  public iTween.EaseType easetype;
  public bool playOnStart = true;
	// Use this for initialization
	void Start () {
    if (playOnStart)
      doAction ();
	}
	
	// Update is called once per frame
	void Update () {
	}
  void OnMouseDown () {
    if (playOnClick) doAction ();
  }
  private void doAction () {
    // Because the target is absolute, a click on an object that is already at targetRotation shows
    // no change.
    iTween.RotateTo(gameObject , iTween.Hash ("rotation" , targetRotation , "time" , time , "delay" , delay , "looptype" , loopType,"easetype" , easetype));
  }
}
