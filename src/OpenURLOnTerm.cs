using UnityEngine;

public class OpenURLOnTerm : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// OnMouseDown needs a collider on this object; the link is read from TermMaker at click time.
	/// </summary>
	void OnMouseDown()
	{
		Application.OpenURL(TermMaker.TermLink);
	}
}
