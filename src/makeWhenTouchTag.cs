/*
 * While the checker is active and this object overlaps a collider with the target tag, it spawns
 * the prefab whenever it has moved farther than Dis since the previous trigger event. The new
 * object is parented to thing2Parent or to the touched object, up to a cap. The audio plays while
 * spawning and stops on exit or when the object is back at its rest position.
 */
using UnityEngine;

public class makeWhenTouchTag : MonoBehaviour {

  public string targetName = "Dust";
  public GameObject xaphongPrefab;
  public int maxSpawn = 10;
  public Transform thing2Parent;
  public float Dis = 1;
  public GameObject checker;
  private Vector3 PrePos;
  private Vector3 startPos;
  private Drag drag;
	// Use this for initialization
	void Start () {
    drag = GetComponent<Drag> ();
    startPos = transform.localPosition;
	}

  void Update () {
    if (drag != null) {
      // The rest position is read again from Drag every frame, so the audio stops whenever the
      // object is dragged back home.
      startPos = drag .getStartPos ();
    }
    if (transform.localPosition == startPos && audio != null) {
      audio.Stop ();
    }
  }
	void OnTriggerStay2D (Collider2D other) {
    if (!checker.activeSelf) return;
    if (other.tag == targetName ) {
      if (thing2Parent == null) {
        // Because the test is "greater than", the count may reach maxSpawn + 1; with maxSpawn 10,
        // a spawn is still allowed at 10 children, which makes 11.
        if (other.transform.childCount > maxSpawn ) {
          return;
        }
      }
      else if (thing2Parent.childCount > maxSpawn) {
        return;
      }

      // PrePos updates on every stay event, so Dis is measured per physics step and not since the
      // last spawn; with Dis 1, steps of 0.5 never spawn.
      if (Vector3.Distance (transform.position , PrePos) > Dis) {
        var t =  (GameObject) Instantiate (xaphongPrefab , transform.position , Quaternion.identity);
        if (audio != null && !audio.isPlaying) {
          audio.Play ();
        }
        
        if (thing2Parent == null) {
          t.transform.parent  = other.transform;
        }
        else {
          t.transform.parent  = thing2Parent;
        }
      }
      PrePos = transform.position;
    }
  }

  void OnTriggerExit2D (Collider2D other) {
    if (other.tag == targetName && audio != null) {
      audio.Stop ();
    }
  }
}
