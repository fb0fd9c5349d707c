/*
 * Places the object at a start point, then tweens it to an end point that is fixed at Start. Each
 * point is either a given Transform or an offset from the object's position in the scene. When the
 * move completes, onC updates Drag's rest point and resets ColliderHint.
 */
using UnityEngine;

public class MoveEffect : MonoBehaviour {

  public enum STARTPOSTIONMODE {
    USEOFFSETPOS = 0,
    USEDIRECTPOS = 1
  }

  public bool playOnClick;
  public STARTPOSTIONMODE StartMode;
  public STARTPOSTIONMODE EndMode;
  public Transform startPoint;
  public Vector3 startOffsetPos;

  public Transform endPoint;
  public Vector3 endOffsetPos;

  public iTween.LoopType looptype;
  public iTween.EaseType easetype;

  public float time;
  public float delay;
  public bool playOnStart = true;
  private Vector3 endP;
  // Use this for initialization

  void Awake () {
  
  }
	void Start () {
    // Both offsets are taken from the position in the scene before any move; for example, a
    // position of (1,0,0) with a start offset of (0,2,0) and an end offset of (3,0,0) starts the
    // object at (1,2,0) and moves it to (4,0,0).
    Vector3 startS = transform.position;
    if (StartMode == STARTPOSTIONMODE.USEDIRECTPOS) {
      transform.position = startPoint.position;
    }
    if (StartMode == STARTPOSTIONMODE.USEOFFSETPOS) {
      transform.position = startS + startOffsetPos;
    }
    if (EndMode == STARTPOSTIONMODE.USEDIRECTPOS) {
      endP = endPoint.position;
    }
    if (EndMode == STARTPOSTIONMODE.USEOFFSETPOS) {
      endP = startS + endOffsetPos;
    }
    if (playOnStart)
      doAction ();
	}

  /// <summary>
  /// Runs as the tween's oncomplete handler, so a later drag treats the reached spot as the
  /// object's home.
  /// </summary>
  private void onC () {
    Drag drag = GetComponent<Drag>();
    if (drag != null) {
      drag.setStartPoint(transform.localPosition);
    }
    ColliderHint hint = GetComponent<ColliderHint> ();
    if (hint != null) hint.Reset ();
  }

  // Update is called once per frame
  void Update () {
  
  }

  void OnMouseDown () {
    if (playOnClick) doAction ();
  }

  private void doAction () {
    // endP never changes after Start, so later clicks tween back toward the same point.
    iTween.MoveTo(gameObject , iTween.Hash ("position" , endP , "easetype" , easetype , "time" , time, "delay" , delay , "oncomplete" , "onC", "looptype" ,looptype));
  }
}
