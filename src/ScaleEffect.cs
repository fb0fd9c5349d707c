/*
 * Scales the object to targetScale with iTween, on Start and/or on a click, and asks iTween to
 * send onC to this object when the tween ends.
 */
using UnityEngine;

public class ScaleEffect : MonoBehaviour {
  public bool playOnClick;
  private Vector3 startScale;
  public Vector3 targetScale;
  public float time;
  public float delay;
  public iTween.LoopType loopType;
  public iTween.EaseType easetype;
  public bool playOnStart = true;
	// Use this for initialization
  void Awake () {
    // Awake runs before Start, so this records the scale from before any tween can begin.
    startScale = transform.localScale;
  }
  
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
    // targetScale is an absolute scale, not a factor of the current one.
    iTween.ScaleTo(gameObject , iTween.Hash ("scale" , targetScale , "time" , time , "delay" , delay , "looptype" , loopType,"easetype" , easetype , "oncomplete" , "onC" , "oncompletetarget" , gameObject));
  }
}
