using UnityEngine;

/// <summary>
/// Raises the saved level on touch and never lowers it.
/// </summary>
public class UpdateLevel : MonoBehaviour {
  public int LevelToUnlock;
  // Use this for initialization
  void Start () {
  
  }
	
	// Update is called once per frame
	void Update () {
	}
  void OnMouseDown () {
    int current = PlayerPrefs.GetInt ("Level");
    if (current < LevelToUnlock) {
      PlayerPrefs.SetInt ("Level" , LevelToUnlock);
      PlayerPrefs.Save ();
    }
  }
}
