/*
 * OnShow counts its calls and, on the numOfDust-th, shows myO and tweens it to newPos over one
 * second. onE then sets myO's Drag rest point to where it landed.
 */
using UnityEngine;

public class checkClearnDoneNNext : MonoBehaviour {
  private ClearDust[] myClearns;
  public GameObject myO;
  public int numOfDust = 1;
  private int doneCount;
  private bool isshow;
  public Transform newPos;
  // Use this for initialization
  void Start () {
    isshow = false;
  }
  
  // Update is called once per frame
  void Update () {
    if (isshow) return;
  }
  public void OnShow () {
    if (isshow) return;
    doneCount++;
    // With numOfDust 2, the first call returns here and the second shows and moves myO.
    if (doneCount < numOfDust) return;
    myO.SetActive (true);

     iTween.MoveTo(myO , iTween.Hash ("position" , newPos , "time" , 1 , "oncomplete" , "onE" , "oncompletetarget" , gameObject));

  }
  private void onE () {
    Drag drag = myO.GetComponent<Drag> () ;
    if (drag != null) {
      drag.setStartPoint(myO.transform.localPosition);
    }
  }
  private bool isClearnDone () {
     foreach (ClearDust dust  in myClearns) {
      if (dust != null) {
        return false;
      }
    }
    return true;
  }
  void OnDisable () {
  }

}
