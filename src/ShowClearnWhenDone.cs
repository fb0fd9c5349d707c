/*
 * Spawns winEffect once, at this object's position, the first time its Collider2D goes from
 * enabled to disabled; a collider that was never enabled does not trigger it.
 */
using UnityEngine;

public class ShowClearnWhenDone : MonoBehaviour {

    private bool hadCol;
    public GameObject winEffect;
    private bool canShow;
    private bool isWin;
	// Use this for initialization
	void Start () {
        isWin = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (hadCol == false && collider2D.enabled == true)
            hadCol = true;
        if (hadCol == true && collider2D.enabled == false && isWin == false)
        {
            Instantiate(winEffect, transform.position, Quaternion.identity);
            isWin = true;
        }
	
	}
}
