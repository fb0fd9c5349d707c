/*
 * Loads the scene named nameLever, either at Start when autoPlay is set or when tapped. LoadLever
 * waits DelayTime, then starts a looping pulse and waits one more second. It then destroys objects
 * tagged "par", every particle system and the listed objects, and optionally raises the saved
 * level. Finally it loads through GameManager or Application.LoadLevel.
 */
using UnityEngine;
using System.Collections;

public class nextScene : MonoBehaviour {

  // Use this for initialization
  public string nameLever;
  public AudioClip soundOnClick;
  public bool useLoad;
  public float DelayTime;
  public GameObject[] thing2Destroy;
  public bool UpdateLevel;
  public int LevelToUnlock;
  public bool autoPlay = true;
  private bool isLoading;

  void Start () {
    // The automatic path skips the sorting-order raise that a tap applies.
    if (!string.IsNullOrEmpty (nameLever) && autoPlay) {
      if (soundOnClick != null) AudioSource.PlayClipAtPoint (soundOnClick, transform.position);
      StartCoroutine (LoadLever());
    }
    else {

    }
  }
  
  // Update is called once per frame
  void Update () {
  }

  void OnMouseDown () {
    // One load at a time: taps while it is pending are ignored.
    if (isLoading) return;
    if (!string.IsNullOrEmpty (nameLever)) {
      if (soundOnClick != null) AudioSource.PlayClipAtPoint (soundOnClick, transform.position);
      if (GetComponent<SpriteRenderer>() != null) {
        // Raises this sprite and its direct children by 10 so they draw above the rest during the
        // wait.
        GetComponent<SpriteRenderer>().sortingOrder += 10;
      }
      foreach (Transform g in transform) {
        SpriteRenderer sr = g.GetComponent<SpriteRenderer> ();
        if (sr != null) {
          sr.sortingOrder += 10;
        }
      }
      // StartCoroutine runs LoadLever up to its first yield at once, so isLoading is already true
      // when this method returns.
      StartCoroutine (LoadLever());
    }
    else {
      Debug.Log ("NO NAME LEVER");
    }
  }

  /// <summary>
  /// A public entry point that other callers can wire up; it takes the same path as a tap.
  /// </summary>
  public void OnClick () {
    Debug.Log ("On Click");
    OnMouseDown ();
  }

  public void TestClick () {
    Debug.Log ("You're test");
  }

  IEnumerator LoadLever () {
    isLoading = true;
    yield return new WaitForSeconds (DelayTime);
      // The ping-pong pulse keeps looping until the scene is replaced.
      iTween.ScaleTo(gameObject , iTween.Hash ("scale" , Vector3.one * 1.2f , "time" , 1 , "looptype" , iTween.LoopType.pingPong));
    yield return new WaitForSeconds (1);
    foreach (GameObject g in GameObject.FindGameObjectsWithTag ("par")) {
      Destroy (g);
    }
    foreach (ParticleSystem g in FindObjectsOfType(typeof(ParticleSystem))) {
      Destroy (g.gameObject);
    }
    foreach (GameObject g in thing2Destroy) {
      Destroy (g);
    }


    if (UpdateLevel) {
      doUpdateLevel ();
    }
    if (useLoad) {
      GameManager.LoadLevel (nameLever);
    }
    else {
      Application.LoadLevel (nameLever);
   }


  }
  private void doUpdateLevel () {
    int current = PlayerPrefs.GetInt ("Level");
    // The saved level only ever goes up: a save of 3 with LevelToUnlock 2 stays at 3.
    if (current < LevelToUnlock) {
      PlayerPrefs.SetInt ("Level" , LevelToUnlock);
      PlayerPrefs.Save ();
    }
  }
}
