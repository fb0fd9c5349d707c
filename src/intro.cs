using UnityEngine;

public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs an AudioSource on the same object. The intro sound starts after 1.5 seconds.
        GetComponent<AudioSource>().PlayDelayed(1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
