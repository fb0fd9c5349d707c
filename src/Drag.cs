using UnityEngine;

/// <summary>
/// While enabled, the object follows the pointer when held after a press on it. On release it goes
/// back to its drag home, unless something re-parented it during the drag (a bin caught it).
/// </summary>
public class Drag : MonoBehaviour {
  private Vector3 startPos;
  private Vector3 offset;
  private Transform myParent;
  private bool isDrag;
  // The home starts where the object was placed, as a local position.
  void Awake () {
    startPos = transform.localPosition;
  }

  void OnMouseDown () {
    if (!enabled) return;
    isDrag = true;
    myParent = transform.parent;
    iTween.Stop (gameObject);
    offset = transform.position - pointer ();
  }

  void OnMouseDrag () {
    if (isDrag && enabled && transform.parent == myParent) {
      transform.position = pointer () + offset;
    }
  }

  void OnMouseUp () {
    if (isDrag && transform.parent == myParent) {
      iTween.MoveTo (gameObject, iTween.Hash ("position", startPos, "islocal", true, "time", 0.5f));
    }
    isDrag = false;
  }

  private Vector3 pointer () {
    Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
    p.z = transform.position.z;
    return p;
  }

  public Vector3 getStartPos () {
    return startPos;
  }

  public void setStartPoint (Vector3 pos) {
    startPos = pos;
  }
}
