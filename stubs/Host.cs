// Stand-in for the engine's frame loop, and the host's driver (the stand-in's own API, not the
// engine's): the example and the tests build a scene in code, then press, move and release the
// pointer at a screen point, press keys and run frames through it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
  public static class Host {
    internal static readonly List<GameObject> scene = new List<GameObject> ();
    internal static readonly HashSet<Object> doomed = new HashSet<Object> ();
    private static readonly List<(float due, Component owner, Action act)> timers = new List<(float, Component, Action)> ();
    private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();
    private static GameObject pressed;
    private static bool wasHeld;

    public static void Press (Vector3 screenPoint) {
      Input.mousePosition = screenPoint;
      Input.held = true;
    }
    public static void Move (Vector3 screenPoint) { Input.mousePosition = screenPoint; }
    public static void Release () { Input.held = false; }
    public static void Key (KeyCode key) { Input.keyDown = key; }

    public static void Run (float seconds) {
      for (float end = Time.time + seconds - 0.001f; Time.time < end;) Frame ();
    }

    // A new start: the scene, timers, tweens, input and what the device was asked are cleared.
    public static void Reset () {
      scene.ToList ().ForEach (Kill);
      doomed.Clear ();
      timers.Clear ();
      touching.Clear ();
      iTween.tweens.Clear ();
      pressed = null;
      wasHeld = Input.held = false;
      Input.keyDown = null;
      Time.time = 0;
      Application.internetReachability = NetworkReachability.NotReachable;
      Application.openedURL = Application.loadedLevelName = null;
      AudioSource.lastClipAtPoint = null;
    }

    // One frame, in the engine's order: Awake and Start for new scripts, triggers, the pointer,
    // Update, due timers and coroutines, tweens, then what was destroyed goes.
    public static void Frame () {
      Time.time += Time.deltaTime;
      foreach (MonoBehaviour b in Behaviours ().Where (b => !b.awoken)) {
        b.awoken = true;
        b.Call ("Awake", null);
      }
      foreach (MonoBehaviour b in Behaviours ().Where (b => b.enabled && !b.started)) {
        b.started = true;
        b.Call ("Start", null);
      }
      Triggers ();
      Pointer ();
      foreach (MonoBehaviour b in Behaviours ()) {
        if (b.started && b.enabled && b.gameObject.activeInHierarchy) b.Call ("Update", null);
      }
      foreach (var t in timers.Where (t => t.due <= Time.time + 0.001f).ToList ()) {
        timers.Remove (t);
        if (t.owner != null) t.act ();
      }
      iTween.Step ();
      doomed.ToList ().ForEach (Kill);
      doomed.Clear ();
      Input.keyDown = null;
    }

    internal static List<GameObject> Live () { return scene.Where (g => g.activeInHierarchy).ToList (); }
    internal static void After (Component owner, float delay, Action act) { timers.Add ((Time.time + delay, owner, act)); }
    private static List<MonoBehaviour> Behaviours () { return Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList (); }
    private static List<Collider2D> Colliders () { return Live ().SelectMany (g => g.components.OfType<Collider2D> ()).Where (c => c.enabled).ToList (); }

    private static bool Overlap (Bounds b, Vector3 point, Vector3 size) {
      return Math.Abs (point.x - b.center.x) <= (b.size.x + size.x) / 2 && Math.Abs (point.y - b.center.y) <= (b.size.y + size.y) / 2;
    }

    // A press goes to the nearest collider under the pointer; drags and the release go to that object.
    private static void Pointer () {
      if (Input.held && !wasHeld) {
        Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
        Collider2D hit = Colliders ().Where (c => Overlap (c.bounds, p, Vector3.zero)).OrderBy (c => c.transform.position.z).FirstOrDefault ();
        pressed = hit == null ? null : hit.gameObject;
        if (pressed != null) pressed.SendMessage ("OnMouseDown");
      }
      else if (wasHeld && pressed != null) {
        pressed.SendMessage (Input.held ? "OnMouseDrag" : "OnMouseUp");
      }
      wasHeld = Input.held;
    }

    private static void Triggers () {
      List<Collider2D> cs = Colliders ();
      var now = new HashSet<(Collider2D, Collider2D)> ();
      for (int i = 0; i < cs.Count; i++) {
        for (int j = i + 1; j < cs.Count; j++) {
          if (Overlap (cs[i].bounds, cs[j].bounds.center, cs[j].bounds.size)) now.Add ((cs[i], cs[j]));
        }
      }
      foreach (var pair in now) {
        if (!touching.Contains (pair)) Send (pair, "OnTriggerEnter2D");
        Send (pair, "OnTriggerStay2D");
      }
      foreach (var pair in touching.Where (p => !now.Contains (p))) Send (pair, "OnTriggerExit2D");
      touching = now;
    }

    private static void Send ((Collider2D a, Collider2D b) pair, string message) {
      pair.a.gameObject.SendMessage (message, pair.b);
      pair.b.gameObject.SendMessage (message, pair.a);
    }

    private static void Kill (Object o) {
      if (o.destroyed) return;
      if (o is GameObject g) {
        g.destroyed = true;
        foreach (Transform child in g.transform) Kill (child.gameObject);
        g.transform.parent = null;
        scene.Remove (g);
        foreach (Component c in g.components) Quit (c);
      }
      else if (o is Component c) {
        c.gameObject.components.Remove (c);
        Quit (c);
      }
    }

    private static void Quit (Component c) {
      (c as MonoBehaviour)?.Call ("OnDestroy", null);
      c.destroyed = true;
    }
  }
}
