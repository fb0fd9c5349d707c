/*
 * Reveals the children of parentBAT one at a time. Each time the current child leaves parentBAT,
 * the new first child is activated. When none remain, it spawns the win effect, activates
 * nextThing and removes itself.
 */
using UnityEngine;

public class BATManager : MonoBehaviour {
    public Transform parentBAT;
    public GameObject winEffect;
    private GameObject currentBAT;
    public GameObject nextThing;
    private bool isWin;
    // Use this for initialization
    void Start () {
        isWin = false;
        GetNext();
	}
	
	// Update is called once per frame
	void Update () {
        if (isWin == false) {
            Debug.Log("im run");
            if(currentBAT != null && currentBAT.transform.parent != parentBAT)
            {
                GetNext();
            }
        }
	
	}

    void GetNext()
    {
        if (parentBAT.childCount > 0)
        {
            // Index 0 is the next item because the previous one has already left parentBAT.
            currentBAT = parentBAT.GetChild(0).gameObject;
            currentBAT.SetActive(true);
        }
        else
        {
            isWin = true;
            if (winEffect != null)
            {
                Instantiate(winEffect, Vector3.zero, Quaternion.identity);
            }
            Debug.Log("WIN");
            nextThing.SetActive(true);
            Destroy(this);
        }
    }
}
