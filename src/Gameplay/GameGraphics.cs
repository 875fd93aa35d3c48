/*
 * Runs the in-level overlay that shows a pause button and then either a level-clear, level-fail or
 * pause panel, all drawn again on every OnGUI call. FixedUpdate keeps a live count of objects
 * tagged "Enemy". When that count reaches zero, OnGUI schedules Clear, which raises level_clear.
 * Each panel stops time, disables the FPSInputController on the same GameObject, and offers
 * buttons that load a scene. The flags pase, pauseButton, pause and isAddShowing are shared across
 * calls and decide which controls are drawn.
 */
using UnityEngine;
namespace Gameplay
{
	public class GameGraphics : MonoBehaviour
	{
		public Texture GameOver;
		public Texture PauseDialogue;
		public Texture crComplete;
		public Texture hiComplete;
		public Texture back;
		public Texture fcr;
		public Texture fhi;
		public Texture pausebar;
		public float fadeSpeed = 1.5f;
		
		
		[HideInInspector]
		public FPSInputController fpsinput;
		/// <summary>
		/// Holds the loaded scene index: scenes below 6 get the cr textures and scenes 6 and up get
		/// the hi textures.
		/// </summary>
		private int lvlchk;
		
		
		
		/// <summary>
		/// Gates the top-left button that opens the pause panel; any panel clears it.
		/// </summary>
		private bool pase = true;
		/// <summary>
		/// Gates the corner pause button and the Escape key; any panel clears it.
		/// </summary>
		private bool pauseButton = true;
		private bool isAddShowing = true;
		public GUISkin guiSkin;
		
		
		public AudioClip soundd;
		
		private bool level_fail;
		private bool pause;
		private bool level_clear;
		private int enemycount;
		GameObject[] enemy;
		/// <summary>
		/// Time.timeScale carries over between scene loads, so it is reset here after a panel has
		/// set it to 0. An FPSInputController must sit on this GameObject, or GetComponent returns
		/// null and the next line throws.
		/// </summary>
		void Start ()
		{
			Time.timeScale = 1;
			fpsinput = gameObject.GetComponent<FPSInputController> ();
			fpsinput.enabled = true;
		
			enemy = GameObject.FindGameObjectsWithTag ("Enemy");
			enemycount = enemy.Length;
		}
	
		/// <summary>
		/// Runs on scaled time, so the enemy count stops updating while timeScale is 0.
		/// </summary>
		void FixedUpdate ()
		{
			enemy = GameObject.FindGameObjectsWithTag ("Enemy");
			enemycount = enemy.Length;
		}
	
		void Clear ()
		{
			level_clear = true;
		}
	
		void Fail ()
		{
			level_fail = true;
		}
	
	
		void OnGUI ()
		{
			
			if (pase == true) {
				if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height * 0.03f, Screen.width * 0.08f, Screen.height * 0.08f), "", guiSkin.customStyles [1])) {
					pause = true;			
				}
			}
			// OnGUI runs several times per frame, so a new Invoke is queued on every call while no
			// enemies remain. The extra calls only set the same flag again.
			if (enemycount == 0) {
				Invoke ("Clear", 4f);
			}
	
			if (level_clear == true) {
				pase = false;
				// Marks the scene as done in PlayerPrefs: scenes 1–5 write "c1"–"c5" and scenes
				// 6–10 write "h1"–"h5", so scene 7 sets "h2" to 1. Other scene indices write
				// nothing, and the write repeats on every call while the panel shows.
				if (Application.loadedLevel == 1) {
					PlayerPrefs.SetInt ("c1", 1);
				}
			
				if (Application.loadedLevel == 2) {
					PlayerPrefs.SetInt ("c2", 1);
				}
				if (Application.loadedLevel == 3) {
					PlayerPrefs.SetInt ("c3", 1);
				}
				if (Application.loadedLevel == 4) {
					PlayerPrefs.SetInt ("c4", 1);
				}
				if (Application.loadedLevel == 5) {
					PlayerPrefs.SetInt ("c5", 1);
				}
				if (Application.loadedLevel == 6) {
					PlayerPrefs.SetInt ("h1", 1);
				}
				if (Application.loadedLevel == 7) {
					PlayerPrefs.SetInt ("h2", 1);
				}
				if (Application.loadedLevel == 8) {
					PlayerPrefs.SetInt ("h3", 1);
				}
				if (Application.loadedLevel == 9) {
					PlayerPrefs.SetInt ("h4", 1);
				}
				if (Application.loadedLevel == 10) {
					PlayerPrefs.SetInt ("h5", 1);
				}
			
				pauseButton = false;
				Time.timeScale = 0;
				fpsinput.enabled = false;
				lvlchk = Application.loadedLevel;
				// Rects are fractions of the screen size, so on a 1920-pixel-wide screen this
				// panel starts at x = 729.6.
				GUI.DrawTexture (new Rect(Screen.width * 0.38f, Screen.height * 0.1f, Screen.width * 0.65f, Screen.height * 0.91f), back);
				if (lvlchk < 6) {
					GUI.DrawTexture (new Rect(Screen.width * 0.01f , Screen.height * 0.14f, Screen.width * 0.395f, Screen.height *0.85f), crComplete);
				}
				if (lvlchk >= 6) {
					GUI.DrawTexture (new Rect(Screen.width * 0.01f , Screen.height * 0.14f, Screen.width * 0.395f, Screen.height *0.85f), hiComplete);
				}
				

				if (isAddShowing) {
					isAddShowing = false;
				}
	
				// Loads the next scene by build index; for the last scene in the build list there
				// is no next index.
				if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.09f, Screen.width * 0.2f, Screen.height * 0.2f), "", guiSkin.customStyles [4])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Load ();
					Application.LoadLevel (Application.loadedLevel + 1);
				}					
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.52f, Screen.width * 0.19f, Screen.height * 0.19f), "", guiSkin.customStyles [5])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Load ();
					Application.LoadLevel (0);
				}
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.31f, Screen.width * 0.22f, Screen.height * 0.19f), "", guiSkin.customStyles [6])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Application.LoadLevel (Application.loadedLevel);
					Load ();
				}

	
			}
	
			// Freezes the game as the clear panel does, but shows the fail textures and no
			// next-level button.
			if (level_fail == true) {
				pauseButton = false;
				Time.timeScale = 0;
				fpsinput.enabled = false;
				pase = false;
				lvlchk = Application.loadedLevel;
				GUI.DrawTexture (new Rect(Screen.width * 0.38f, Screen.height * 0.1f, Screen.width * 0.65f, Screen.height * 0.91f), back);
				if (lvlchk < 6) {
					GUI.DrawTexture (new Rect(Screen.width * 0.01f , Screen.height * 0.14f, Screen.width * 0.395f, Screen.height *0.85f), fcr);
				}
				if (lvlchk >= 6) {
					GUI.DrawTexture (new Rect(Screen.width * 0.01f , Screen.height * 0.14f, Screen.width * 0.395f, Screen.height *0.85f), fhi);
				}
				if (isAddShowing) {
					isAddShowing = false;
				}
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.42f, Screen.width * 0.19f, Screen.height * 0.19f), "", guiSkin.customStyles [5])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Application.LoadLevel (0);
				}
	
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.21f, Screen.width * 0.22f, Screen.height * 0.19f), "", guiSkin.customStyles [6])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Load ();
					Application.LoadLevel (Application.loadedLevel);
				}
			}
		
			if (pauseButton == true) {
				
				// Input.GetKey reports a held key, so holding Escape keeps re-triggering the pause
				// and its sound on each GUI event.
				if (GUI.Button (new Rect (Screen.width * 0.01f, 0, Screen.width * 0.05f, Screen.height * 0.1f), "", guiSkin.customStyles [2]) || Input.GetKey (KeyCode.Escape)) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					pause = true;
				}
			}
			if (pause == true) {
				Time.timeScale = 0;
				fpsinput.enabled = false;
				pauseButton = false;
				pase = false;
				if (isAddShowing) {
					isAddShowing = false;
				}
				
				GUI.DrawTexture (new Rect(Screen.width * 0,Screen.height * 0.085f, Screen.width,Screen.height * 0.15f), pausebar);
				GUI.DrawTexture (new Rect(Screen.width * 0.38f, Screen.height * 0.1f, Screen.width * 0.65f, Screen.height * 0.91f), back);
				
				// Resume puts every flag, the time scale and the input back to their starting
				// values.
				if (GUI.Button (new Rect (Screen.width * 0.73f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.19f), "", guiSkin.customStyles [3])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Time.timeScale = 1;
					pauseButton = true;
					pause = false;
					pase = true;
					fpsinput.enabled = true;
					isAddShowing = true;
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.52f, Screen.width * 0.19f, Screen.height * 0.19f), "", guiSkin.customStyles [5])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Application.LoadLevel (0);
				}
				if (GUI.Button (new Rect (Screen.width * 0.7f, Screen.height * 0.31f, Screen.width * 0.22f, Screen.height * 0.19f), "", guiSkin.customStyles [6])) {
					GetComponent<AudioSource>().PlayOneShot (soundd, 0.55f);
					Application.LoadLevel (Application.loadedLevel);
				}
			}
		}
	
	
		/// <summary>
		/// Starts the handheld activity spinner in the large Android style before a scene load.
		/// </summary>
		void Load ()
		{
			Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator ();
		}
	}
}
