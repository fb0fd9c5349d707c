/*
 * A door that toggles between its closed and open sprites on each tap. Its active children stand
 * for an item inside. Every tap disables the door's own collider and enables colliders on other
 * objects so the sequence can continue, and the hint follows the collider.
 */
using UnityEngine;

public class MGDoor : MonoBehaviour {

  public Sprite openS;
  public Sprite closeS;
  public AudioClip touchSound;
  public GameObject itemColor1;
  public GameObject itemColor2;
  public GameObject dropAll1;
  public GameObject dropAll2;
  public GameObject targetDoor;
  public GameObject myHint;
  public GameObject MGButton;

  public GameObject onDoor1;
  public GameObject onDoor2;
  public GameObject store1;
  public GameObject store2;


  private SpriteRenderer sr;
	// Use this for initialization
	void Start () {
    sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
    // Because the hint follows the collider each frame, disabling the collider at the end of a tap
    // also hides the hint.
    myHint.SetActive (gameObject.collider2D.enabled);
	}

  void OnMouseDown () {
    Debug.Log ("MG TOUCH");
    // The state is read from the sprite reference, so any sprite other than closeS counts as open.
    if (sr.sprite == closeS) {
      if (noActiveChild()) {
        sr.sprite = openS;
        // When the door is empty, a drop target opens only if itemColor1's renderer is off:
        // dropAll1 when itemColor2 is showing, otherwise dropAll2; targetDoor is activated in
        // either case.
        if (!itemColor1.GetComponent<SpriteRenderer>().enabled) {
          if (itemColor2.GetComponent<SpriteRenderer>().enabled) {
            dropAll1.collider2D.enabled = true;
            targetDoor.SetActive (true);

          }
          else {
            dropAll2.collider2D.enabled = true;
            targetDoor.SetActive (true);
          }
        }
      }
      else {        
        // Requires at least one active child here, which holds since noActiveChild was false.
        getActiveChild (transform).collider2D.enabled = true;
        // Each store collider opens only if the matching onDoor collider is currently enabled.
        if (onDoor1.collider2D.enabled) {
          store1.collider2D.enabled = true;
        }
        if (onDoor2.collider2D.enabled) {
          store2.collider2D.enabled = true;
        }
        sr.sprite = openS;
        
        
      }
    }
    else {
      sr.sprite = closeS;
      // Closing the door with an item inside arms MGButton; closing it empty arms nothing.
      if (!noActiveChild()) {
        
        MGButton.collider2D.enabled = true;
      }
    }
    if (touchSound != null) AudioSource.PlayClipAtPoint(touchSound , Vector3.zero);
    
    // Another object has to re-enable this collider before the door will respond again.
    collider2D.enabled = false;
  }

  private bool noActiveChild () {
    foreach (Transform t in transform) {
      if (t.gameObject.activeSelf ) {
        return false;
      }
    }
    return true;
  }

  /// <summary>
  /// Returns the first active direct child, or null if there is none.
  /// </summary>
  private Transform getActiveChild (Transform t) {
    foreach (Transform q in t) {
      if (q.gameObject.activeSelf ) {
        return q;
      }
    }
    return null;
  }
}
