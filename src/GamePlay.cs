/*
 * Runs one level's win and loss flow, chosen by the loaded scene index. Update compares the static
 * count with each level's target and, on a match, calls lateClear after 2 seconds, which sets
 * next. The static on means failure; it is set when the countdown on levels 4 and 6 runs out or
 * when an Enemy-tagged collider enters this trigger. OnGUI draws the pause button, the timer, and
 * the clear, pause and failure screens, and each screen shows an interstitial under its own flag.
 * Start resets the statics because they survive scene loads.
 */
using UnityEngine;



public class GamePlay : MonoBehaviour {

    public Texture over;
	public Texture picClear;
	public Texture picOver;
	public Texture picPause;
	public GUISkin guiSkin;
	
	public bool next = false;
	public static bool isPause = false;
    /// <summary>
    /// Failure flag; once set it keeps the failure screen up until a scene is loaded.
    /// </summary>
    public static bool on=false;

	public static bool D1, D2, D3, D4, D5;
	public static int count = 0;

	public GameObject player;

	public GameObject DeathCam;
	
	/// <summary>
	/// Seconds left on the countdown; Start sets it only for levels 4 and 6, and other levels keep
	/// the inspector value.
	/// </summary>
	public float myTimer;
	int minutes;
	int seconds;
	int fraction;
	public string textTime;
	bool isInMyTimer = false;

	public AdmobMIRETRA_Interstitial x;
	/// <summary>
	/// pauseAd is set again on every pause, so an ad shows each time; the other two flags allow one
	/// ad per scene instance.
	/// </summary>
	private bool pauseAd = false;
	private bool LevelClearAd = true;
	private bool MissionFailedAd = true;


	void Start () {
		count = 0;
		on = false;
		isPause = false;
		Menucomplete.level = false;

		player.SetActive (true);
		DeathCam.SetActive (false);

		minutes = 0;
		seconds = 0;
		fraction = 0;

		Time.timeScale = 1f;

		if(Application.loadedLevel == 4)
		{
		myTimer = 21.2f;
		}
		if(Application.loadedLevel == 6)
		{
			myTimer = 10f;
		}
	}

	void Update() {
		
		// Invoke is queued again on every frame the condition holds, so lateClear may run several
		// times; the repeats only set the same flags again, and LevelClearAd keeps the ad to one.
		if (Application.loadedLevel == 1 && count == 1) {
			Invoke("lateClear",2f);
		}
		
		if (Application.loadedLevel == 2 && count == 2) {
			Invoke("lateClear",2f);
		}
		
		if (Application.loadedLevel == 3 && count == 5) {	
			Invoke("lateClear",2f);
		}

		if (Application.loadedLevel == 4 || Application.loadedLevel == 6) {
			myTimer -= Time.deltaTime;

			isInMyTimer = true;
			// Holds the timer at zero after it expires, so the display stops at 00:00:00.
			if(myTimer <= 0)
			{
				on = true;
				myTimer = 0;
			}
			
			// Example: myTimer 75.5 gives minutes 1, seconds 15, and fraction 7550 % 100 = 50,
			// shown as "01:15:50".
			minutes = ((int)myTimer / 60);
			seconds = ((int)myTimer % 60);
			fraction = ((int)(myTimer * 100) % 100);
			
			// Timed levels clear only while time remains.
			if (Application.loadedLevel == 4 && count == 3 && myTimer > 0) {
				Invoke("lateClear",2f);
			}
			
			if (Application.loadedLevel == 6 && count == 1 && myTimer > 0) {
				Invoke("lateClear",2f);
			}
		}
		
		if (Application.loadedLevel == 5 && count == 4 ) {
			Invoke("lateClear",2f);
		}
		
		if (Application.loadedLevel == 7 && count == 6 ) {
			Invoke("lateClear",2f);
		}
		
		
	}
	
	
	void OnGUI () {
	
	
	// Escape and the button both pause, but only during normal play.
	if (!next && !on && !isPause) {
			if(GUI.Button (new Rect (Screen.width*0.04f,Screen.height*0.04f,Screen.width*0.04f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[4])||Input.GetKeyDown(KeyCode.Escape)){	
				isPause=true;
				pauseAd = true;
			}


	}
		if (isInMyTimer) {
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
			
			GUI.Label (new Rect (Screen.width*0.35f, Screen.height*0.105f, Screen.width*3, Screen.height*3), textTime, guiSkin.customStyles[9]);
			
		}
	
		// Writes the level's Mission key on every GUI pass while the clear screen is up.
		if (next)
		{ 
			
			if(Application.loadedLevel == 1)
				PlayerPrefs.SetInt("Mission",1);
			if(Application.loadedLevel == 2)
				PlayerPrefs.SetInt("Mission2",1);
			if(Application.loadedLevel == 3)
				PlayerPrefs.SetInt("Mission3",1);
			if(Application.loadedLevel == 4)
				PlayerPrefs.SetInt("Mission4",1);
			if(Application.loadedLevel == 5)
				PlayerPrefs.SetInt("Mission5",1);
			if(Application.loadedLevel == 6)
				PlayerPrefs.SetInt("Mission6",1);
			
            
			GUI.DrawTexture (new Rect (Screen.width*0f,Screen.height*0f, Screen.width*1f, Screen.height*1f),over);
			GUI.DrawTexture (new Rect (Screen.width*0.28f,Screen.height*0f, Screen.width*0.45f, Screen.height*0.75f),picClear);
			// The unbraced if guards only the first button, so level 7 shows two buttons.
			if(Application.loadedLevel != 7)
			if(GUI.Button (new Rect (Screen.width*0.123f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[1])){
				Application.LoadLevel(0);
			}
			if(GUI.Button (new Rect (Screen.width*0.382f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[2])){
				Invoke ("Nlevel",2f);
			}
			if(GUI.Button (new Rect (Screen.width*0.64f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[3])){
				Application.LoadLevel(0);
			}

		}
		
		if(isPause){

			// Set on every GUI pass while paused; Invoke delays use scaled time, so any pending
			// lateClear or Nlevel waits until play resumes.
			Time.timeScale = 0f;
			
			
			GUI.DrawTexture (new Rect(0,0,(Screen.width),(Screen.height)),over);
			GUI.DrawTexture (new Rect (Screen.width*0.28f,Screen.height*0f, Screen.width*0.45f, Screen.height*0.75f),picPause);

			if(GUI.Button (new Rect (Screen.width*0.123f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[15])){				
				isPause=false;
				Time.timeScale=1f;
			}
			if(GUI.Button (new Rect (Screen.width*0.382f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[2])){
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button (new Rect (Screen.width*0.64f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[3])){
				Application.LoadLevel(0);
			}
			if (pauseAd)
			{
				x.showInterstitial ();
				pauseAd = false;
			}

		}
		
		// The failure screen only shows if the level was not cleared first, and the player is
		// deactivated on every GUI pass while it is up.
		if (!next && on) {	
			player.SetActive (false);
			DeathCam.SetActive (true);
			GUI.DrawTexture (new Rect(Screen.width*0f,Screen.height*0f,Screen.width*1f,Screen.height*1f),over);
			GUI.DrawTexture (new Rect (Screen.width*0.28f,Screen.height*0f, Screen.width*0.45f, Screen.height*0.75f),picOver);
			if(GUI.Button (new Rect (Screen.width*0.25f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[7])){
				Invoke ("Nlevel",2f);
			}
			if(GUI.Button (new Rect (Screen.width*0.52f,Screen.height*0.74f,Screen.width*0.235f,Screen.height*0.109f),string.Empty,guiSkin.customStyles[8])){
				Application.LoadLevel(0);
			}
			if (MissionFailedAd)
			{
				x.showInterstitial ();
				MissionFailedAd = false;
			}

		}
	}
	
	void lateClear(){
		next = true;
		Menucomplete.level = true;
		player.SetActive (false);
		DeathCam.SetActive (true);
		if (LevelClearAd) 
		{
			x.showInterstitial ();
			LevelClearAd = false;
		}
	}

	/// <summary>
	/// Reloads the current scene; both Next and Retry use it.
	/// </summary>
	void Nlevel(){
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void OnTriggerEnter(Collider col) {
	if (col.gameObject.tag == "Enemy") {
			on = true;
		}
	}
	
	void lateOn(){
		on = true;
	}
}
