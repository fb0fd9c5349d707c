/*
 * Pairs two objects that share an ID. While the mouse button is held on one of them, Update tests
 * each frame whether the shared pointer position lies inside the partner's collider. When it does,
 * thing2Active is switched on and both objects are destroyed.
 */
using UnityEngine;

public class LineConnect : MonoBehaviour {

  public int ID;
  public GameObject thing2Active;
  public LineConnect[] lines;
  private bool isTouch;
  private LineConnect myLine;
	// Use this for initialization
	void Start () {
    // Scans every LineConnect in the scene; if several others share this ID, the last one found
    // becomes the partner.
    lines = FindObjectsOfType (typeof(LineConnect)) as LineConnect[];
    foreach ( LineConnect l in lines) {
      if (l != this && l.ID == ID) {
        myLine = l;
      }
    }
    isTouch = false;
	}
	
	// Update is called once per frame
	void Update () {
    if (isTouch) CheckDone ();
	}

  void OnTriggerEnter2D (Collider2D other) {
    
  }

  void OnMouseDown () {
    Debug.Log ("TOUCH" + ID);
    isTouch = true;
  }

  void OnMouseUp () {
    Debug.Log ("unTOUCH" + ID);
    isTouch = false;
  }

  private void CheckDone () {
    if (!isTouch) return;
    // Without a partner, the first touch simply removes this object.
    if (myLine == null) {
      Destroy (gameObject);
      return;
    }
    Debug.Log ("CHECK with" + myLine.ID);
    // Writes the partner's depth into the static pointer position that other code shares, before
    // the 3D bounds test.
    TouchGame.curPosition.z = myLine.transform.position .z ;
    if (myLine.collider2D.bounds.Contains(TouchGame.curPosition)
    ) {
      Debug.Log ("contain with" + myLine.ID);
      if (myLine.ID == ID) {
        thing2Active.SetActive(true);
        Destroy (myLine.gameObject);
        Destroy (gameObject);
      }
    }
  }

  void OnMouseDrag () {
    
  }
}
