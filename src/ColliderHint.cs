using UnityEngine;

/// <summary>
/// Shows myHint while this collider can be touched.
/// </summary>
public class ColliderHint : MonoBehaviour {
  public GameObject myHint;

  void Update () {
    myHint.SetActive (collider2D.enabled);
  }

  /// <summary>
  /// Places the hint again over where the object now is.
  /// </summary>
  public void Reset () {
    myHint.transform.position = collider2D.bounds.center;
  }
}
