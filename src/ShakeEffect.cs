/*
 * Shakes the object's position with iTween, on Start and/or on a click, using the set amount,
 * duration, delay and loop type.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour {
  public bool useOnClick;
  /// <summary>
  /// With the default amount of zero the shake shows no movement, so an amount has to be set.
  /// </summary>
  public Vector3 amount = Vector3.zero;
  public float time = 1f;
  public float delay;
  public iTween.LoopType looptype;
  public bool useOnStart = true;
	// Use this for initialization
	void Start () {
    if (useOnStart) doAction ();
	}
	
	// Update is called once per frame
	void Update () {
	}
  void OnMouseDown () {
    if (useOnClick) doAction ();
  }

  private void doAction () {
    iTween.ShakePosition(gameObject , iTween.Hash ("amount" , amount , "time" , time , "delay" , delay , "looptype" , looptype ));
  }
}
