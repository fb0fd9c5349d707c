// The host's part: the engine would load a scene; here one small menu scene is built in code from
// the game's own components and played through the engine stand-in. The camera shows 100 pixels a
// unit, so the screen point (400, 300) is the world origin.
using UnityEngine;

GameObject camera = new GameObject ("Main Camera");
camera.AddComponent<Camera> ();
camera.transform.position = new Vector3 (0, 0, -10);

GameObject terms = new GameObject ("Terms");
terms.AddComponent<Collider2D> ();
terms.AddComponent<OpenURLOnTerm> ();
terms.transform.position = new Vector3 (-2, 0, 0);

GameObject level = new GameObject ("Level 1");
level.AddComponent<Collider2D> ();
level.AddComponent<SpriteRenderer> ();
level.AddComponent<LoadLevelChoose> ().myLevel = 1;
level.transform.position = new Vector3 (0, 2, 0);

GameObject play = new GameObject ("Play");
play.AddComponent<Collider2D> ();
play.AddComponent<SpriteRenderer> ();
nextScene button = play.AddComponent<nextScene> ();
button.nameLever = "Level1";
button.autoPlay = false;
button.useLoad = true;
button.UpdateLevel = true;
button.LevelToUnlock = 1;
button.thing2Destroy = new GameObject[0];
play.transform.position = new Vector3 (2, 0, 0);

Host.Frame ();
Debug.Log ("Saved level at start: " + PlayerPrefs.GetInt ("Level") + "; level 1 button open: " + level.collider2D.enabled);
foreach (Vector3 point in new[] { new Vector3 (200, 300, 0), new Vector3 (600, 300, 0) }) {
  Debug.Log ("Tap at " + point);
  Host.Press (point);
  Host.Frame ();
  Host.Release ();
  Host.Frame ();
}
Host.Run (1.5f);
Debug.Log ("URL asked for: " + Application.openedURL + "; scene asked for: " + Application.loadedLevelName + "; saved level: " + PlayerPrefs.GetInt ("Level"));
