using UnityEngine;

/// <summary>
/// Tells whether the device has a network. Connected keeps the answer from when this woke.
/// </summary>
public class TestConnect : MonoBehaviour {
  public bool Connected;

  void Awake () {
    Connected = InternetConnect ();
  }

  public bool InternetConnect () {
    return Application.internetReachability != NetworkReachability.NotReachable;
  }
}
