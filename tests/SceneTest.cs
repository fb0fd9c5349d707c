using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds a scene in code, as the engine would load it, and plays frames and touches through the
/// engine stand-in. The camera shows 100 pixels a unit, centred on the origin.
/// </summary>
public abstract class SceneTest {
  protected SceneTest () {
    Host.Reset ();
    PlayerPrefs.DeleteAll ();
    Make ("Main Camera", 0, 0, -10).AddComponent<Camera> ();
  }

  protected static GameObject Make (string name, float x = 0, float y = 0, float z = 0, Transform parent = null) {
    GameObject g = new GameObject (name);
    g.transform.parent = parent;
    g.transform.position = new Vector3 (x, y, z);
    return g;
  }

  protected static GameObject Box (string name, float x = 0, float y = 0, float z = 0) {
    GameObject g = Make (name, x, y, z);
    g.AddComponent<Collider2D> ();
    return g;
  }

  protected static GameObject Hidden (string name) {
    GameObject g = Make (name, 9, 9);
    g.SetActive (false);
    return g;
  }

  protected static Vector3 Screen (float x, float y) { return new Vector3 (400 + 100 * x, 300 + 100 * y, 0); }

  protected static void Tap (float x, float y) { Stroke (x, y); }

  // Presses at the first point, moves through the others a frame each, and releases.
  protected static void Stroke (params float[] xy) {
    Host.Press (Screen (xy[0], xy[1]));
    Host.Frame ();
    for (int i = 2; i < xy.Length; i += 2) {
      Host.Move (Screen (xy[i], xy[i + 1]));
      Host.Frame ();
    }
    Host.Release ();
    Host.Frame ();
  }

  protected static int Count (string name) { return Object.FindObjectsOfType (typeof (Transform)).Count (t => t.name == name); }
}
