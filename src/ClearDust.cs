/*
 * Completes a cleaning or filling step on an erasable surface. Either Finish_Fill or Finish_Clear
 * calls EndStep, but only for a mode that is enabled. EndStep reports each finish to a
 * checkClearnDoneNNext on the checker. It then lets a ClearnDustAddIn there hold the step back
 * until enough finishes have been counted. On completion it spawns the win effect, and it either
 * slides the checker away with iTween, which later calls onEnd, or destroys this object straight
 * away. isDone keeps completion from running twice.
 */
using UnityEngine;

public class ClearDust : CanEraseable {

  public GameObject checker;
  public GameObject winEffect;
  public AudioClip WinSound;
  public bool DelCheckerWhenEnd;
  public bool DelMeWhenEnd;

  private bool isDone;
  /// <summary>
  /// Uses activeSelf, so a checker that is switched on but sits under an inactive parent still
  /// counts as active.
  /// </summary>
  public override bool Check_bool () {
    if (checker.activeSelf) {
      return true;
    }
    return false;
  }
  /// <summary>
  /// Passes each mode that is already enabled through its setter before drawing begins; a mode that
  /// is off stays untouched.
  /// </summary>
  public override void Before_Drawn () {
    if (canClear) {
      setCanClear (true);
    }
    if (canFill) {
      setCanFill (true);
    }
  }
  public override void Finish_Fill () {
    Debug.Log ("Finish Fill");
    if (canFill) {
      EndStep ();
    }
  }

  public override void  Finish_Clear () {
    Debug.Log ("Finish Clear" + gameObject.name );
    if (canClear) {
      EndStep ();
    }
  }

  private void EndStep () {
    // Until the step is done, every finish reaches next.OnShow and canDel, so both counters
    // advance once per call.
    if (isDone) return;
    checkClearnDoneNNext next = checker.GetComponent<checkClearnDoneNNext> ();
    if (next != null) {
      next.OnShow ();
    }
    ClearnDustAddIn counter = checker.GetComponent<ClearnDustAddIn> ();
    // canDel counts one call each time; with numOfDust 3, the first two calls return here and the
    // third goes on to set isDone.
    if (counter != null && !counter.canDel ()) {
      return;
    }
    isDone = true;
    if (winEffect != null) {
      Instantiate (winEffect, transform.position, Quaternion.identity);
    }
    if (DelCheckerWhenEnd) {
      // The win sound plays only on the path that removes the checker.
      if (WinSound != null) {
        AudioSource.PlayClipAtPoint (WinSound , transform.position);
      }
      // After one second the checker moves to world point (-5, 0, 0) over one second, and iTween
      // then calls onEnd on this object.
      iTween.MoveTo(checker , iTween.Hash ("position" , Vector3.left * 5 , "time" , 1 , "oncomplete" , "onEnd" , "oncompletetarget" , gameObject,"delay" , 1));
    }

    // With the checker sliding away, this object waits for onEnd, the tween's target, to go.
    if (DelMeWhenEnd && !DelCheckerWhenEnd) {
      Destroy(gameObject);
    }
  }

  /// <summary>
  /// Clear mode hides and removes this component, while fill mode leaves the filled layer visible,
  /// unless DelMeWhenEnd removes it.
  /// </summary>
  private void onEnd () {
    Destroy (checker);
    if (DelMeWhenEnd) Destroy (gameObject);
    if (canClear) {
      gameObject.SetActive (false);
      Destroy (this);
    }
  }
  public bool checkDone () {
    return isDone;
  }

  void OnDestroy () {
    Debug.Log ("Im DIE");
  }
}
