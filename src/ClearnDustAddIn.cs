using UnityEngine;

/// <summary>
/// Counts finished dust pieces so several must end before the checker may be removed.
/// </summary>
public class ClearnDustAddIn : MonoBehaviour {
  public int numOfDust = 1;
  private int doneCount;
	// Use this for initialization
	void Start () {
    doneCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
  /// <summary>
  /// Every call counts, so with numOfDust = 3 the first two calls return false and the third
  /// returns true.
  /// </summary>
  public bool canDel () {
    doneCount++;
    if (doneCount < numOfDust) return false;
    return true;
  }
}
