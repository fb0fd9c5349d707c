/*
 * Shows a promotional sprite loaded by LoadXmlImage on the LoadAdsApp object, picking the first or
 * the end pair of sprite and Google Play id by isFirst. Clicking it opens the matching Play Store
 * page. Awake hides the object when TestConnect reports no connection or when the chosen sprite or
 * id is missing.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {
	public SpriteRenderer myXmlImage;
	public bool isFirst;
	private TestConnect testConnect;
	private LoadXmlImage loadXmlImage;
    // Use this for initialization
    void Awake()
    {	
		if (isFirst) {
			// Both components must be on an object named LoadAdsApp, or Awake throws.
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			testConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			if (testConnect.InternetConnect () == false || testConnect.Connected == false) {
				this.gameObject.SetActive (false);
			}
			if (testConnect.Connected == true) {
				if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null) 
					this.gameObject.SetActive (false);
				else
					myXmlImage.sprite = loadXmlImage.mySprite;
			}
		} else {
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			testConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			if (testConnect.InternetConnect () == false || testConnect.Connected == false) {
				this.gameObject.SetActive (false);
			}
			if (testConnect.Connected == true) {
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null ) 
					this.gameObject.SetActive (false);
				else
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
			}
		}
    }
	
	void gotoLink(){
		if (isFirst) {
			if (loadXmlImage.mySprite != null  || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null ) {
				Destroy (this.gameObject);
				// Destroy is deferred to the end of the frame, so the id is still read here. The
				// market scheme opens the Play Store app on Android.
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayId);
			}
		} else {
			if (loadXmlImage.mySpriteEnd != null  || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null ) {
				Destroy (this.gameObject);
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
		}
	}

	void OnMouseDown(){ gotoLink (); }

	void DestroyXmlImage(){
		Destroy (this.gameObject);
	}

	void Start () {    
    }

	
	// Update is called once per frame
	void Update () {

	
	}
}
