using UnityEngine;

/// <summary>
/// Shows another object when the step it belongs to is done.
/// </summary>
public class ActiveOther : MonoBehaviour {
  public GameObject thing2Active;

  public void ActiveThing () {
    thing2Active.SetActive (true);
  }
}
