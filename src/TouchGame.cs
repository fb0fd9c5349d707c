/*
 * Each frame, converts the mouse position to world space, stores it in static fields that other
 * code can read, and keeps the input effect on the cursor, shown only while the left button is
 * held.
 */
using UnityEngine;
using Holoville.HOTween;
public class TouchGame : MonoBehaviour {


	public GameObject inputEffect;
	public static Vector3 curScreenPoint;
	public static Vector3 curPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint);

		if (Input.GetMouseButton (0)) {
			inputEffect.transform.position = curPosition;
			// The activeSelf checks mean SetActive runs only when the state changes, not every
			// frame.
			if(!inputEffect.activeSelf)
			{
				inputEffect.SetActive(true);
			}
		} else {
			if(inputEffect.activeSelf)
			{
				inputEffect.SetActive(false);

			}
		}
				
	}

	void OnDisable() {
	}

	void OnDestroy () {
	}

	void End()
	{
		inputEffect.SetActive (false);
	}
}
