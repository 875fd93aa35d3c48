/*
 * Draws a main menu and a level picker on each GUI pass with Unity's immediate-mode GUI, keeping
 * all screen state in boolean flags. Start reads six unlock values and normalises the stored music
 * and sound settings. OnGUI then chooses what to draw from isQuit1, first and level, and each
 * button both draws and reports its click in the same call. Picking an unlocked entry sets one D
 * flag. That entry's preview and play button start the activity indicator and load scene N after a
 * two-second Invoke. Update only re-arms the shared timer that the toggle flashes count down.
 */
using UnityEngine;

public class Menucomplete : MonoBehaviour
{
	
	public AudioSource music;
	/// <summary>
	/// Static, so it keeps its value across scene loads. While true, OnGUI draws the level picker,
	/// and on its first pass there it clears first so the main menu stops drawing. Start resets
	/// only first, so returning to this scene with level still true opens the picker directly.
	/// </summary>
	public static bool level= false;
	public bool sound_disable=true;
	public bool music_disable=true;
	public bool first=true;
	int i;
	/// <summary>
	/// Shared countdown, in seconds, for the four toggle flash overlays. OnGUI subtracts frame time
	/// while a flash shows, and Update sets it back to 0.5 once it reaches zero.
	/// </summary>
	public float timer=0.5f;
	
	public Texture sound,music1;
	public Texture TextureButton,TextureButton1;
	public GUISkin guiSkin;
	public Texture p;
	public GUIStyle play;
	public bool issetting=false;
	public Texture soundDialogue;
	/// <summary>
	/// Static flag for the quit dialog. Escape sets it and the dialog's No button clears it. While
	/// it is set, OnGUI returns before the picker.
	/// </summary>
	public static bool isQuit1;
	public Texture BG,BG1,BG2,Quit,helpimage;
	public bool help
	,start,start1,start2,start3,start4,start5,start6,start7,start8,start9;
	public Texture objective,objectivee,objective1,objective2,objective3,objective4,objective5,objective6,objective7,objective8;
	public Texture Ls,Ls1,Lock,Open;
	public bool Locked;
	
	bool soundOn;
	public Texture SoundTex;
	bool soundOff;
	public Texture SoundTexo;
	bool musicOn;
	public Texture musicTex;
	public Texture D1Pic,D2Pic,D3Pic,D4Pic,D5Pic,D6Pic,D7Pic,Quitpic;
	bool musicOff;
	/// <summary>
	/// D1 to D7 mark which picker entry is selected; each selection click sets one and clears the
	/// other six. Lock2 to Lock7 record a click on a still-locked entry and show the lock picture.
	/// </summary>
	public bool Lock2,Lock3,Lock4,Lock5,Lock6,Lock7,D1,D2,D3,D4,D5,D6,D7,B;
	public Texture musicTexo;
	 /// <summary>
	 /// Unlock values: m1 equal to 1 unlocks the second entry, m2 the third, and so on up to m6 for
	 /// the seventh. A missing key reads as 0, so its entry stays locked.
	 /// </summary>
	 int m1,m2,m3,m4,m5,m6;
	/// <summary>
	/// Copies the sound and music textures into the button texture fields before Start runs.
	/// </summary>
	void Awake()
	{
		TextureButton = sound;
		TextureButton1 = music1;		
	}

	void Start ()
	{

	// Puts time back to normal speed. The scene loads below are delayed with Invoke, which counts
	// scaled time, so a timeScale of 0 left by an earlier scene would stop them from ever firing.
	Time.timeScale = 1;
		// Read only here, so changes to these keys made while this menu is open show only after
		// the scene loads again.
		m1 = PlayerPrefs.GetInt ("Mission");
		m2 = PlayerPrefs.GetInt ("Mission2");
		m3 = PlayerPrefs.GetInt ("Mission3");
		m4 = PlayerPrefs.GetInt ("Mission4");
		m5 = PlayerPrefs.GetInt ("Mission5");
		m6 = PlayerPrefs.GetInt ("Mission6");
		first = true;
	
		// Normalises the stored flag: anything other than the exact string "False", including a
		// missing key, becomes "True", so the toggles below always see one of the two values. A
		// stored "False" mutes the listener again, as the music toggle does.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			AudioListener.volume = 0;
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();	
		}
		
		// Same normalisation for the sound flag, but it leaves the listener volume alone.
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();	
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();	
		}
	}

	void  Update() 
	{
	

	// Re-arms the flash timer once a flash has counted it down to zero, so the next toggle flash
	// starts again from 0.5 seconds.
	if (timer<=0) 
		{
			timer =0.5f;
			
		}
	}

	void  OnGUI()
	{


	// Escape opens the quit dialog from any screen, including the picker.
	if (Input.GetKeyDown(KeyCode.Escape))
		{
			isQuit1 = true;
		}
		// Main menu screen, drawn only while the quit dialog is closed and first is set.
		if(isQuit1==false && first ==true) 
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BG);
			GUI.DrawTexture(new Rect(Screen.width*0.07f,0,Screen.width*0.75f,Screen.height*0.75f),BG1);

		GUI.skin.button = play;
	 	// Play button. Setting the static level flag makes the picker draw from this pass on. The
	 	// same rect and style later serve as the picker's own play button.
	 	if( GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
		{
			level = true;
		} 
		// The platform check follows the button call, so the button is still drawn in the Windows
		// editor, but a click there opens nothing.
		if(GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.74f, Screen.width * 0.26f, Screen.height * 0.109f),string.Empty ,guiSkin.customStyles[3]) && Application.platform != RuntimePlatform.WindowsEditor)
		{
			Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=YOUR_APP_ID");
			
		}
			if(GUI.Button(new Rect(Screen.width * 0.068f, Screen.height * 0.74f, Screen.width * 0.26f, Screen.height * 0.109f),string.Empty ,guiSkin.customStyles[2]))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
			}


			// Music toggle: the stored string picks both the style (6 while on, 7 while off) and
			// what a click does. A click mutes or restores the whole AudioListener, flips the
			// stored string and raises the matching flash flag.
			if(PlayerPrefs.GetString("MusicOn") == "True")
		{
		if(GUI.Button(new Rect(Screen.width * 0.914f, Screen.height * 0.01f, Screen.width * 0.084f, Screen.height * 0.13f),string.Empty,guiSkin.customStyles[6]))
		{
			music_disable = false;
			sound_disable = true;
			PlayerPrefs.SetString("MusicOn","False");
			musicOn = true;
			AudioListener.volume = 0;
		}
		}
		else if(GUI.Button(new Rect(Screen.width * 0.914f, Screen.height * 0.01f, Screen.width * 0.084f, Screen.height * 0.13f),string.Empty,guiSkin.customStyles[7]))
		{
			AudioListener.volume = 1;
			PlayerPrefs.SetString("MusicOn","True");
			music_disable = true;
			sound_disable = true;
			musicOff = true;
		}
		// Sound toggle: style 4 while on and 5 while off. A click flips and saves the stored
		// string and raises a flash flag, without touching the listener volume.
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			if(GUI.Button(new Rect(Screen.width * 0.827f, Screen.height * 0.01f, Screen.width * 0.084f, Screen.height * 0.13f),string.Empty,guiSkin.customStyles[4]))
			{
				PlayerPrefs.SetString("SoundOn","False");
				PlayerPrefs.Save();
				sound_disable = true;
				
				soundOn = true;
			}
		}
		else if(GUI.Button(new Rect(Screen.width * 0.827f, Screen.height * 0.01f, Screen.width * 0.084f, Screen.height * 0.13f),string.Empty,guiSkin.customStyles[5]))
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
			sound_disable = true;
			soundOff = true;
		}
		
			
				// Each flash flag draws a full-screen texture and counts down the shared timer,
				// and clears itself when the timer reaches zero. One timer serves all four flags,
				// so flashes raised together share the same countdown.
				if(soundOn == true)
			{
				GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),SoundTex);
				timer -= Time.deltaTime;
				if (timer <= 0) 
				{
					soundOn = false;
					
				}
			}
			if(soundOff == true)
			{
				GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),SoundTexo);
				timer -= Time.deltaTime;
				if (timer <= 0) 
				{
					soundOff = false;
					
				}
			}
			if(musicOn == true)
			{
				GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),musicTex);
				timer -= Time.deltaTime;
				if (timer <= 0) 
				{
					musicOn = false;
					
				}
			}
			if(musicOff == true)
			{
				GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),musicTexo);
				timer -= Time.deltaTime;
				if (timer <= 0) 
				{
					musicOff = false;
					
				}
			}
			// The help overlay stays until any key or mouse button is held during a GUI pass.
			if(help==true)
			{
				GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height),helpimage);
				if(Input.anyKey)
				{help=false;}

			}


		}
		// Quit dialog, drawn over whatever screen is behind it. Yes ends the application; No
		// clears the flag so the earlier screen draws again.
		if (isQuit1 == true)
		{
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BG2);
			GUI.DrawTexture(new Rect(Screen.width * 0.28f, Screen.height * 0, Screen.width * 0.45f, Screen.height*0.75f),Quitpic);
			GUI.DrawTexture(new Rect(Screen.width * 0.3f, Screen.height * 0.50f, Screen.width * 0.4f, Screen.height*0.2f),Quit);
			if(GUI.Button(new Rect(Screen.width * 0.25f, Screen.height * 0.74f, Screen.width * 0.235f, Screen.height * 0.109f),string.Empty ,guiSkin.customStyles[13]))
			{
				//YES
				Application.Quit();
			} 
			print("Yes");
			if(GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.74f, Screen.width * 0.235f, Screen.height * 0.109f),string.Empty ,guiSkin.customStyles[14]))
			{
				//NO
				isQuit1 = false;
			}
			print("Yes button clicked");

		}
		// While the quit dialog shows, the picker and its lock pictures below stay hidden, so only the
		// dialog takes input.
		if (isQuit1 == true) return;
		// Level picker. Entry one is always selectable, and entries two to seven draw the same
		// button either way. A click selects an entry only when its unlock value is 1; otherwise
		// it sets that entry's Lock flag. For example, with m1 = 1 and m2 = 0, entries one and two
		// can be selected, while clicking entry three sets Lock3 and shows the lock picture.
		if(level == true)
		{
			first=false;GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BG2);
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.8f, Screen.height*0.7f),Ls1);
			GUI.DrawTexture(new Rect(Screen.width*0.387f, Screen.height*0.049f , Screen.width*0.5f, Screen.height*0.07f),Ls);

			// Selecting an entry sets its D flag and clears the other D flags and all Lock flags,
			// so any earlier preview or lock picture disappears.
			if(GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.17f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[8]))
			{
				D1 =true;
				Lock2 =false; Lock3 =false; Lock4 =false; Lock5 =false; Lock6 =false; Lock7 =false;
				D2= false; D3=false; D4=false; D5=false; D6=false; D7=false;

			}
			if(D1 ==true)
			{
				// The preview covers the left part of the picker panel. The play button beside it
				// reuses the main menu's play rect and style.
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D1Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{

				
					// The scene load waits two seconds while Load shows the activity indicator.
					// Invoke finds level1 by its name, so renaming that method stops the load
					// without a compile error.
					Invoke("level1",2f);
					Load();
				} 
			}


			if(m1 ==1 ){
			if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.17f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[9]))
			{
				D2 =true;
				Lock3 =false; Lock4 =false; Lock5 =false; Lock6 =false; Lock7 =false;
				D1= false; D3=false; D4=false; D5=false; D6=false; D7=false;

			}
			}
			else if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.17f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[9]))
			{Lock2 = true;}
			
			// The unlock value is checked again here, so a D flag alone never shows a locked
			// entry's preview.
			if( D2==true && m1 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D2Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{
					Load();
					Invoke("level2",2f);
				} 
			}

			if(m2 ==1 ){
			if(GUI.Button(new Rect(Screen.width * 0.5f, Screen.height*0.35f, Screen.width*0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[10]))
			{
				D3 =true;
				Lock2 =false; Lock4 =false; Lock5 =false; Lock6 =false; Lock7 =false;
				D1= false; D2=false; D4=false; D5=false; D6=false; D7=false;
				
			}
			}
			else if(GUI.Button(new Rect(Screen.width * 0.5f, Screen.height*0.35f, Screen.width*0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[10]))
			{Lock3 = true;}
			
			if(D3==true && m2 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D3Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{
					
					Invoke("level3",2f);
					Load();
				} 
			}

			if(m3 ==1){
			if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.35f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[11]))
			{
				D4 =true;
				Lock2 =false; Lock3 =false; Lock5 =false; Lock6 =false; Lock7 =false;
				D1= false; D2=false;D3=false; D5=false; D6=false; D7=false;
				
			}
		}
			else if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height*0.35f, Screen.width*0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[11]))
			{Lock4 =true;}
			
			if(D4==true && m3 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D4Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{
					
					Invoke("level4",2f);
					Load();
				} 
			}

			if(m4 ==1){
			if(GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.53f, Screen.width*0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[12]))
			{
				D5 =true;
				Lock2 =false; Lock3 =false; Lock4 =false; Lock6 =false; Lock7 =false;
				D1= false; D2=false; D3=false;D4=false; D6=false; D7=false;
				
			} 
		}
			else if(GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.53f, Screen.width*0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[12]))
			{Lock5 = true;}
			
			if(D5==true  && m4 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D5Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{
					
					Invoke("level5",2f);
					Load();
				} 
			}

			if(m5 ==1 ){
			if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height*0.53f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[20]))
			{
				D6 =true;
				Lock2 =false; Lock3 =false; Lock4 =false; Lock5 =false; Lock7 =false;
				D1= false; D2=false; D3=false;D4=false; D5=false; D7=false;
				
			} 
		}
			else if(GUI.Button(new Rect(Screen.width * 0.7f, Screen.height*0.53f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[20]))
			{Lock6 = true;}
			
			if(D6==true  && m5 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),D6Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{
					
					Invoke("level6",2f);
					Load();
				} 
			}

			if(m6 ==1 ){
			if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height*0.68f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[21]))
			{
				D7 =true;
				Lock2 =false; Lock3 =false; Lock4 =false; Lock5 =false; Lock6 =false;
				D1= false; D2=false; D3=false;D4=false; D5=false; D6=false;
				
			} 
		}
			else if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height*0.68f, Screen.width * 0.14f, Screen.height * 0.08f),string.Empty ,guiSkin.customStyles[21]))
			{Lock7 = true;}
			
			if(D7==true  && m6 ==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f,Screen.height*0.7f),D7Pic);
				if(GUI.Button(new Rect(Screen.width * 0.87f, Screen.height * 0.34f, Screen.width * 0.105f, Screen.height*0.53f),string.Empty ,guiSkin.customStyles[1]))
				{				
					Invoke("level7",2f);
					Load();
				} 
			}

			
			
		// Back button: returns to the main menu and clears the Lock flags but keeps the D flags,
		// so reopening the picker shows the last selected preview.
		if(GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.02f, Screen.width * 0.22f, Screen.height * 0.1f),string.Empty ,guiSkin.customStyles[19]))
		{
			level=false;
			first=true;
			Lock2 =false; Lock3 =false; Lock4 =false; Lock5 =false; Lock6 =false; Lock7 =false;
		} 
		}
		 
		// Lock pictures are drawn after the picker, so they sit on top of the preview rect. Each
		// one also clears the other entries' D flags, leaving only the lock picture in that area.
		if (Lock2 == true) 
		{	
			D1 =false ;
			D3=false;D4=false; D5=false; D6=false; D7=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f,Screen.height*0.7f),Lock);
			print("Locked");
			
			}
		
		if (Lock3 == true) 
		{	
			D1 =false ;
			D2=false;D4=false; D5=false; D6=false; D7=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),Lock);
			
			}
		if (Lock4 == true) 
		{
			D1 =false ;
			D2=false;D3=false; D5=false; D6=false; D7=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),Lock);
			
		}
		if (Lock5 == true) 
		{
			D1 =false ;
			D2=false;D3=false; D4=false; D6=false; D7=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),Lock);
			
		}
		if (Lock6 == true) 
		{
			D1 =false ;
			D2=false;D3=false; D4=false; D5=false; D7=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),Lock);
			
		}
		if (Lock7 == true) 
		{
			D1 =false ;
			D2=false;D3=false; D4=false; D5=false; D6=false;
			GUI.DrawTexture(new Rect(Screen.width*0.08f, Screen.height*0.13f , Screen.width*0.406f, Screen.height*0.7f),Lock);
			
		}
		
	}
	/// <summary>
	/// Targets of the delayed Invoke calls. Each loads the scene whose build index equals its entry
	/// number, so the build settings order must match the picker.
	/// </summary>
	void level1(){Application.LoadLevel(1);}
	void level2(){Application.LoadLevel(2);}
	void level3(){Application.LoadLevel(3);}
	void level4(){Application.LoadLevel(4);}
	void level5(){Application.LoadLevel(5);}
	void level6(){Application.LoadLevel(6);}
	void level7(){Application.LoadLevel(7);}
	
	/// <summary>
	/// Shows the large activity indicator while a scene load is pending. The style is set first so
	/// that the indicator started next uses it.
	/// </summary>
	void Load () 
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
