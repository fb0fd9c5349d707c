/*
 * Activates the layout matching mySceneType and destroys the other one at start, then spawns one
 * copy of the quit dialog when Escape is pressed; OpenURLOnTerm opens TermLink when clicked.
 */
using UnityEngine;

public class TermMaker : MonoBehaviour {
	
	public  enum SCENETYPE {PORTABLE, LANDSCAPE};
	
	[Header("Config")]
	public SCENETYPE mySceneType = SCENETYPE.LANDSCAPE;
	
	[Header("Input")]
	public GameObject PortPart;
	public GameObject LandPart;
	
	public static string TermLink = "http://www.apps.example/privacy/";
	
	public GameObject QuitDialog;
	/// <summary>
	/// Static, so every TermMaker shares one spawned dialog; a destroyed dialog compares equal to
	/// null in Unity, letting Escape spawn a new one.
	/// </summary>
	private static GameObject _QuitDialog;

	// Use this for initialization
	void Start () {
		switch(mySceneType) {
		case SCENETYPE.PORTABLE:
			PortPart.SetActive(true);
			Destroy(LandPart);
			break;
			
		case SCENETYPE.LANDSCAPE: 
			LandPart.SetActive(true);
			Destroy(PortPart);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			showQuitDialog();
		}
	}
	
	public void showQuitDialog()
	{
		if(_QuitDialog == null) {
			_QuitDialog = (GameObject)Instantiate(QuitDialog, QuitDialog.transform.position, QuitDialog.transform.rotation);
		}
	}
}
