/*
 * Locks a level button when its level is above the saved "Level" value: it greys the sprites and
 * switches off the collider. For example, with a saved level of 2, the button for level 3 is
 * locked.
 */
using UnityEngine;

public class LoadLevelChoose : MonoBehaviour {
  public int myLevel;
  private int currentLevel;
  void Start () {
    currentLevel = PlayerPrefs.GetInt ("Level");
    if (myLevel > currentLevel) {
      UpdateColor();
      if (collider2D != null) collider2D.enabled = false;
    }
  }
	
	// Update is called once per frame
	void Update () {
	
	}
  private void UpdateColor () {
    Debug.Log ("UPDATE COLOR");
    if (GetComponent<SpriteRenderer>() != null)GetComponent<SpriteRenderer>().color = Color.gray;
    // Only direct children are greyed, not deeper descendants.
    foreach (Transform g in transform) {
      SpriteRenderer sr = g.GetComponent<SpriteRenderer>();
      if (sr != null) sr.color = Color.gray;
    }
  }
}
