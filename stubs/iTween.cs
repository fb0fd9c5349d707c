// Stand-in for iTween, the tween library that the scripts call: only the calls they make. A tween
// moves, turns or scales the object evenly over "time" after "delay" (ease types are taken and not
// applied), a shake jitters it and puts it back, and at the end "oncomplete" is sent to
// "oncompletetarget", else to the object itself. The engine stand-in steps the tweens each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {
  public enum LoopType { none, loop, pingPong }
  public enum EaseType { linear }

  internal static readonly List<iTween> tweens = new List<iTween> ();
  private static readonly System.Random random = new System.Random ();
  private GameObject target;
  private Hashtable args;
  private string key;
  private char part;
  private bool shake, by, begun;
  private Vector3 from, to;
  private float elapsed;

  public static Hashtable Hash (params object[] args) {
    Hashtable h = new Hashtable ();
    for (int i = 0; i < args.Length; i += 2) h[args[i]] = args[i + 1];
    return h;
  }

  public static void MoveTo (GameObject target, Vector3 position, float time) { MoveTo (target, Hash ("position", position, "time", time)); }
  public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, 'p', "position"); }
  public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, 'r', "rotation"); }
  // The amount is in whole turns.
  public static void RotateBy (GameObject target, Vector3 amount, float time) { Launch (target, Hash ("amount", amount * 360, "time", time), 'r', "amount", by: true); }
  public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, 's', "scale"); }
  public static void ShakePosition (GameObject target, Vector3 amount, float time) { ShakePosition (target, Hash ("amount", amount, "time", time)); }
  public static void ShakePosition (GameObject target, Hashtable args) { Launch (target, args, 'p', "amount", shake: true); }
  public static void ShakeRotation (GameObject target, Vector3 amount, float time) { Launch (target, Hash ("amount", amount, "time", time), 'r', "amount", shake: true); }
  public static void Stop (GameObject target) { tweens.RemoveAll (t => t.target == target); }

  private static void Launch (GameObject target, Hashtable args, char part, string key, bool shake = false, bool by = false) {
    tweens.Add (new iTween { target = target, args = args, part = part, key = key, shake = shake, by = by });
  }

  internal static void Step () {
    foreach (iTween t in tweens.ToArray ()) {
      if (tweens.Contains (t)) t.Advance ();
    }
  }

  private float Number (string name, float otherwise) { return args.Contains (name) ? Convert.ToSingle (args[name]) : otherwise; }

  private void Advance () {
    if (target == null) {
      tweens.Remove (this);
      return;
    }
    float time = Number ("time", 1), delay = Number ("delay", 0);
    elapsed += Time.deltaTime;
    if (elapsed < delay) return;
    if (!begun) {
      begun = true;
      from = Get ();
      to = args[key] is Transform t ? t.position : (Vector3)args[key];
      if (by) to = from + to;
    }
    float k = time > 0 ? Math.Min (1, (elapsed - delay) / time) : 1;
    Set (shake ? from + Jitter (to * (1 - k)) : Vector3.Lerp (from, to, k));
    if (k < 1) return;
    LoopType loop = args["looptype"] is LoopType l ? l : LoopType.none;
    if (loop == LoopType.none) tweens.Remove (this);
    else elapsed = delay;
    if (loop == LoopType.pingPong && !shake) (from, to) = (to, from);
    if (args["oncomplete"] is string message) (args["oncompletetarget"] as GameObject ?? target).SendMessage (message);
  }

  private static Vector3 Jitter (Vector3 amount) {
    return new Vector3 (amount.x * (float)(random.NextDouble () * 2 - 1), amount.y * (float)(random.NextDouble () * 2 - 1), amount.z * (float)(random.NextDouble () * 2 - 1));
  }

  private bool Local { get { return args["islocal"] is bool b && b; } }

  private Vector3 Get () {
    Transform tr = target.transform;
    return part == 'p' ? (Local ? tr.localPosition : tr.position) : part == 'r' ? tr.rotation.eulerAngles : tr.localScale;
  }

  private void Set (Vector3 v) {
    Transform tr = target.transform;
    if (part == 's') tr.localScale = v;
    else if (part == 'r') tr.rotation = new Quaternion { eulerAngles = v };
    else if (Local) tr.localPosition = v;
    else tr.position = v;
  }
}
