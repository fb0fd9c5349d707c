/*
 * Catches one object tagged "t" at a time.
 */
using UnityEngine;

public class TrashDrag : MonoBehaviour {
  public AudioClip touchSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  void OnTriggerEnter2D (Collider2D other) {
    if (other.tag == "t") {
      Debug.Log ("IO");
      // This slot accepts an object only while it is empty. It stops that object's tween and
      // retags it "w" so it is not caught again. Then it parents the object here, centred and one
      // unit deeper in z.
      if (transform.childCount == 0) {
        if (touchSound != null) AudioSource.PlayClipAtPoint(touchSound , Vector3.zero);
        iTween.Stop (other.gameObject);
        other.tag = "w";
        other.transform.parent = transform;
        other.transform.position = collider2D.bounds.center + new Vector3 (0 , 0 , 1);
      }
    }
  }
}
