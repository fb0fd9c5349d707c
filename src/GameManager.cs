using UnityEngine;

/// <summary>
/// The game's own scene switch.
/// </summary>
public class GameManager : MonoBehaviour {
  public static void LoadLevel (string name) {
    Application.LoadLevel (name);
  }
}
