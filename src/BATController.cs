/*
 * Drives one draggable item through its cleaning steps. Each frame it enables the dust and water
 * colliders only while those objects are active, and it shows hint objects while no mouse button
 * is held. Once the XP object is destroyed, it sends the item back to its Drag start position.
 * When the item has no children left, it enables dragging and the store target collider. After the
 * item is moved under a different parent, it hides the store hint and removes itself. BATManager
 * watches for that same reparenting.
 */
using UnityEngine;

public class BATController : MonoBehaviour {

    public GameObject Dust;
    public GameObject water;
    public GameObject XP;
    public Collider2D DustCl;
	public Collider2D waterCL;
    public GameObject hintRua;
    public GameObject hintLau;
    public GameObject hintWater;
    public GameObject hintStore;
    public Collider2D targetStore;
    private Transform myParent;
    private bool inTouch;
    private bool haveXP;
    private bool canStore;
    // Use this for initialization
    void Start () {
        // The starting parent is recorded so that Update can tell when the item has been dropped
        // elsewhere.
        myParent = transform.parent;
        hintRua.SetActive(false);
        hintLau.SetActive(false);
        hintWater.SetActive(false);
        hintStore.SetActive(false);
        haveXP = true;
        canStore = false;
        // The store target stays off until every child of this item is gone.
        targetStore.enabled = false;
    }

    // Update is called once per frame
    void Update () {
        if (canStore == true && transform.parent != myParent)
        {
            hintStore.SetActive(false);
            // Only this component is removed; the GameObject stays in the scene.
            Destroy(this);
        }
        if (canStore == false && transform.childCount == 0)
        {

            // Setting canStore makes this block run once.
            canStore = true;
            GetComponent<Drag>().enabled = true;
            collider2D.enabled = true;
            targetStore.enabled = true;
            
        }
        if (Input.GetMouseButton(0))
        {
            inTouch = true;
        } else
        {
            inTouch = false;
        }
        if (Dust != null)
        {
            if (Dust.activeSelf)
            {
                if (DustCl.gameObject.activeSelf)
                    DustCl.enabled = true;
                else
                    DustCl.enabled = false;
            }
        } else
            DustCl.enabled = false;

        if (XP != null)
        {
            if (XP.activeSelf)
            {
                collider2D.enabled = true;
            } else
                collider2D.enabled = false;
        }
        else
            if (haveXP)
            {
            // haveXP stops this one-time return from repeating every frame after XP is destroyed.
            Debug.Log("==============XP DIS============");
           
            GetComponent<Drag>().enabled = false;
            iTween.MoveTo(gameObject, GetComponent<Drag>().getStartPos(), 1);
                collider2D.enabled = false;
                haveXP = false;
            }

        if (water != null)
        {
            if (water.activeSelf)
            {
                if (waterCL.gameObject.activeSelf)
                    waterCL.enabled = true;
                else
                    waterCL.enabled = false;
            }
        } else
            waterCL.enabled = false;
        if (inTouch == false)
        {
            hintRua.SetActive(DustCl.enabled);
            hintLau.SetActive(waterCL.enabled);
            if (XP != null)
                hintWater.SetActive(XP.activeSelf);
            else
                hintWater.SetActive(false);
            // The store hint is switched on here but only switched off while touching or on
            // reparent.
            if (canStore)
                hintStore.SetActive(true);
        }
        else
        {
            hintRua.SetActive(false);
            hintLau.SetActive(false);
            hintWater.SetActive(false);
            hintStore.SetActive(false);
        }
    }
}
