using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	private string resolution;

	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.G)) {
						
						// Forces a 640x1136 windowed size so the file name below records that
						// resolution.
						Screen.SetResolution(640,1136,false);

						resolution = "" + Screen.width + "X" + Screen.height;
						// Supersize factor 2 captures at twice the screen size; the counter keeps
						// names unique across sessions.
						Application.CaptureScreenshot ("ScreenShot-"+resolution+"-"+ PlayerPrefs.GetInt("number" , 0)+".png",2);
						PlayerPrefs.SetInt("number",PlayerPrefs.GetInt("number" , 0)+1);
				}
	}
}
