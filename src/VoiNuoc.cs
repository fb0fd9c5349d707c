/*
 * Toggles the nuoc object on click and tilts this object to z 10 or -10 degrees over one second.
 * The first switch-on also activates nextThing and disables this collider, so OnMouseDown stops
 * firing until the collider is enabled again.
 */
using UnityEngine;

public class VoiNuoc : MonoBehaviour {
    public GameObject nuoc;
    public GameObject nextThing;
    private Vector3 targetRotation;
	// Use this for initialization
	void Start () {
        nuoc.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        if (nuoc.activeSelf == false)
        {
            nuoc.SetActive(true);
            targetRotation = new Vector3(0, 0, 10f);
            if (nextThing != null)
                nextThing.SetActive(true);
            Rotate();
            collider2D.enabled = false;
        } else
        {
            nuoc.SetActive(false);
            targetRotation = new Vector3(0, 0, -10f);
            Rotate();
        }
    }
    void Rotate()
    {
        iTween.RotateTo(gameObject, iTween.Hash("rotation", targetRotation, "time", 1, "delay", 0, "easetype", iTween.EaseType.linear));
    }
}
