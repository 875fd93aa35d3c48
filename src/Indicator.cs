using UnityEngine;

public class Indicator : MonoBehaviour {
	public Texture indicator;
	public GUISkin guiSkin;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Covers the top 75% of the screen height, from 28% to 73% of its width.
	/// </summary>
	void OnGUI(){
		GUI.DrawTexture(new Rect(Screen.width*0.28f,Screen.height*0.00f, Screen.width*0.45f, Screen.height*0.75f), indicator);
	}
}
