/*
 * Each tap rotates this object and a linked one, shortens a particle system's start lifetime by
 * 0.2, and locks the tap for one second. For example, a lifetime of 1.0 reaches roughly 0 after
 * five taps, which is at or below 0.1, so the emitter is destroyed and the win actions run. After
 * four taps it is still 0.2, so the collider comes back instead.
 */
using UnityEngine;

public class TouchAndMove : MonoBehaviour {

  public bool delThingOnDone;
  public GameObject myHint;
  public GameObject thing2Control2;
  public ParticleSystem thing2Control;
  public GameObject winEffect;
  public AudioClip touchSound;
  private ActiveOther active;
  // Use this for initialization
  void Start () {
    active = GetComponent<ActiveOther>();
  }
  
  // Update is called once per frame
  void Update () {
    if (myHint != null) {
      myHint.SetActive (collider2D.enabled);
    }
  }
  void OnMouseDown () {
    if (touchSound != null) AudioSource.PlayClipAtPoint(touchSound , Vector3.zero);
    iTween.RotateBy (gameObject , new Vector3 (0, 0 , -0.1f) , 1 );
    iTween.RotateBy (thing2Control2 , new Vector3 (0, 0 , -0.1f) , 1 );
    collider2D.enabled = false;
    if (thing2Control != null) {
      // Each tap removes 0.2 from the lifetime that comeBack checks.
      thing2Control.startLifetime -= 0.2f;
    }
    
    Invoke ("comeBack" , 1);
  }
  
  private void comeBack () {
    if (thing2Control.startLifetime <= 0.1f) {
      Destroy (thing2Control.gameObject);
      if (winEffect != null) {
        Instantiate (winEffect , Vector3.zero , Quaternion.identity);
      }
      if (active != null) {
        active.ActiveThing ();
      }
      if (delThingOnDone) {
        Destroy (gameObject);
      }
    }
    else {
      // The tap becomes available again only while the lifetime is still above 0.1.
      collider2D.enabled = true;
    }
  }
}
