using UnityEngine;

/// <summary>
/// A layer that the player wipes away (canClear) or paints in (canFill) by dragging the pointer over
/// it. A grid of cells over its collider counts what the brush has passed over; when enough is
/// covered the layer finishes, once.
/// </summary>
public abstract class CanEraseable : MonoBehaviour {
  public bool canClear;
  public bool canFill;
  private const int gridSize = 10;
  private const float brushSize = 0.5f;
  private const float threshold = 0.9f;
  private bool[] cells = new bool[gridSize * gridSize];
  private int marked;
  private bool inStroke;
  private bool isFinished;

  void Start () {
    showCoverage ();
  }

  void Update () {
    if (isFinished) return;
    if (!Input.GetMouseButton (0)) {
      inStroke = false;
      return;
    }
    Bounds b = collider2D.bounds;
    Vector3 p = Camera.main.ScreenToWorldPoint (Input.mousePosition);
    p.z = b.center.z;
    if (!b.Contains (p) || !Check_bool ()) return;
    if (!inStroke) {
      inStroke = true;
      Before_Drawn ();
    }
    for (int i = 0; i < cells.Length; i++) {
      Vector3 cell = b.center + new Vector3 (b.size.x * ((i % gridSize + 0.5f) / gridSize - 0.5f), b.size.y * ((i / gridSize + 0.5f) / gridSize - 0.5f), 0);
      if (!cells[i] && Vector3.Distance (cell, p) <= brushSize) {
        cells[i] = true;
        marked++;
      }
    }
    showCoverage ();
    if (marked >= threshold * cells.Length) {
      isFinished = true;
      if (canClear) Finish_Clear ();
      else Finish_Fill ();
    }
  }

  // Clear mode fades the layer as it is wiped; fill mode shows it as it is painted in.
  private void showCoverage () {
    SpriteRenderer sr = GetComponent<SpriteRenderer> ();
    if (sr == null) return;
    Color c = sr.color;
    float share = (float)marked / cells.Length;
    c.a = canClear ? 1 - share : share;
    sr.color = c;
  }

  public void setCanClear (bool value) {
    canClear = value;
  }

  public void setCanFill (bool value) {
    canFill = value;
  }

  public abstract bool Check_bool ();
  public abstract void Before_Drawn ();
  public abstract void Finish_Fill ();
  public abstract void Finish_Clear ();
}
