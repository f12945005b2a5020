/*
 * Runs the main menu scene with immediate-mode GUI. It shows a two-image splash that loops, a quit
 * dialog on Escape, help, settings, a prompt to choose the control mode, and four level-select
 * pages. OnGUI runs on every GUI event and picks what to draw from a handful of boolean page flags
 * plus the static isQuit, so a button press only flips flags, and the blocks further down draw the
 * change in the same pass or the next one. Each level page, the main page and the settings panel
 * switch on exactly one of five scene objects and switch off the other four, which gives every
 * screen its own backdrop animation. Start loads the audio state from saved preferences, and
 * Update toggles the quit dialog and runs the splash timer.
 */
using UnityEngine;

public class Mainmeu : MonoBehaviour {

		public GameObject camera12anim;
		public GameObject fighteranim;
		public GameObject camera13anim;
		public GameObject camera14anim;
		public GameObject camera15anim;
		public GUISkin skin;
		public Texture layout;
		public Texture layout2;
		public Texture levellocked;
		public Texture exit;
	
		public Texture2D Logo;
		public Texture musicOnText;
		public Texture musicOffText;
 
		public Texture texBG;
		public Texture splashTexture1;
		public Texture splashTexture2;
		public Texture level1;
	    public Texture cock;

		public Texture texSoundOn;
		public Texture texSoundOff;
		public Texture texQuit;
	    public Texture mission;
		public GameObject MenuAudio;
	
		public Texture istryme;
		private Rect rectTryMe = new Rect(0, Screen.height - Screen.height*0.256f, Screen.height*0.256f, Screen.height*0.256f);
		public Texture settingbtn;
		public Texture helpbtn;
		bool setting;
		bool play;
		bool next2;
		bool next1;
		bool next3;
		public Texture settingtex;
		public Texture  okTex;
		public Texture  backTex;
		bool help;
		public Texture  helptex;
	public float i;
	public Texture tilt;
	
	/// <summary>
	/// Static, so the flag is shared by every instance of this class and is not reset when a new
	/// instance starts. Update toggles it and OnGUI reads it to take over the whole screen.
	/// </summary>
	public static bool isQuit; //is Esc pressed
	
	public AndroidJavaClass pluginClass; // Java class for Game PLugins
	
	public AndroidJavaObject jObject; // Java class object
	
	/// <summary>
	/// Counts down from 2 seconds and wraps back to 2, so each splash image holds for about one
	/// second.
	/// </summary>
	public float timeleft2 = 2.0f; // timer for intro animator 
	
	/// <summary>
	/// Stays true until the player picks tilt or joystick on the first play page. Nothing in this
	/// class sets it back to true, so the prompt appears only once while this component lives.
	/// </summary>
	public bool control = true;

    void Start() 
	{  


    	// Every menu load resets the input mode to tilt, overwriting an earlier choice until the
    	// player picks again on the play page.
    	PlayerPrefs.SetString("tilt", "true");
    	PlayerPrefs.SetString("joystick", "false");
    	// Checks if music is Off
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			// Pausing the global audio listener silences every audio source in the scene, which is
			// how the music setting takes effect.
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
			AudioListener.pause = true;
		}

		// Plays Music on scene load
		else
        {
			// A missing MusicOn key returns an empty string and lands here, so a first run counts
			// as music on and writes "True" back.
			print("menu"+AudioListener.volume);
        	PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
			AudioListener.pause = false;
        }

        //Sound on/off Button/ score activator
        if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			// SoundOn is normalised the same way: anything but "False", including a missing key,
			// is saved as "True". This class only stores it and does not mute anything from it.
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	
    	
    }
	
	void Update()
	{
		 	
	
			
		// Pressing Escape opens or closes the quit dialog on any screen.
		if(Input.GetKeyDown(KeyCode.Escape)) // when escepe key pressed 
		{
		  isQuit = !isQuit; 	// isQuit is made oppocit to previous bool
		  // When the dialog closes, normal time is restored, because OnGUI held timeScale at 0
		  // while the dialog was shown.
		  if(!isQuit) Time.timeScale = 1; // closing resumes time, as No does, on any screen
		}
	
	
		// Time.deltaTime is 0 while timeScale is 0, so this timer stops during the quit dialog and
		// the settings panel.
		if(timeleft2<=0) //INtor Text timer *********** 
		{
			timeleft2 = 2;
		}
		
		else
		{
			timeleft2 -= Time.deltaTime;
		}
	
		// The settings panel uses this as the lerp fraction for its x positions, so its offset
		// follows the smoothed frame time on every frame.
		i = Time.smoothDeltaTime; // intor when "play button is pressed sliding animation
	

	}

	void OnGUI() 
	{	
		
		
		
		
		// Unity's implicit bool is false for an unassigned skin, so in that case the current skin
		// is kept.
		if(skin)
		GUI.skin = skin;
	
		
		// The splash background shows only when no page flag is set and the quit dialog is closed.
		// Help is not part of this test, so the help image is drawn over the splash later in the
		// same pass.
		if(!play && !next1 && !next2 && !next3 && !isQuit && !setting )
		{
		// Undoes the freeze left by the settings panel once the player is back on the main page.
		Time.timeScale = 1;
		

		
		GUI.DrawTexture(new Rect(Screen.width/2+9,Screen.height/4,Screen.width/3,Screen.height/3), cock);
		// Values above 1 pick the first image. Anything else picks the second, including a moment
		// at or below 0 before Update wraps the timer.
		if(timeleft2 >1)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), splashTexture1);
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.02f,0,0), "DELTA RAPTOR AIR STRIKE", skin.customStyles[31]);
		}
		if(timeleft2 <= 1)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), splashTexture2);
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.02f,0,0), "DELTA RAPTOR AIR STRIKE", skin.customStyles[31]);
		}
	
		}

		// The quit dialog replaces every other screen, because its else branch holds all the
		// remaining GUI. Setting timeScale to 0 on every pass keeps the game paused behind it.
		if(isQuit)
		{
			
			Time.timeScale=0;
			GUI.DrawTexture(new Rect(0, 0,Screen.width, Screen.height), exit);

			if(GUI.Button(new Rect(Screen.width*0.63f, Screen.height*0.25f,Screen.width*0.119f,Screen.width*0.05f),string.Empty,skin.customStyles[29]))
			{
				// Application.Quit is ignored when running in the editor.
				Application.Quit();
			}
			
			if(GUI.Button(new Rect(Screen.width*0.63f, Screen.height*0.56f,Screen.width*0.12f,Screen.width*0.05f),string.Empty,skin.customStyles[30]))
			{
				// Closing from the dialog does the same as pressing Escape again in Update.
				isQuit = false;
				Time.timeScale = 1;
			}
			
			
			
		}
		


		//Other Gui 
		else{
		
		// The main page buttons show only when no page flag is set. A press sets one flag, and
		// because the blocks below are checked in this same pass, the new page is drawn straight
		// away.
		if(!setting && !help && !play && !next1 &&!next2 && !next3)
		{
		if(GUI.Button(new Rect(Screen.width*0.16f, Screen.height*0.05f,Screen.width*0.17f,Screen.width*0.06f),string.Empty, skin.customStyles[5]))
		{
			// Opens an external store page in the system browser while the menu stays where it is.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.19f, Screen.height*0.62f,Screen.width*0.17f,Screen.width*0.06f),string.Empty, skin.customStyles[6]))
		{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.deltaraptor");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.21f, Screen.height*0.22f,Screen.width*0.17f,Screen.width*0.06f),string.Empty, skin.customStyles[7]))
		{
		setting = true;}

		if(GUI.Button(new Rect(Screen.width*0.14f, Screen.height*0.8f,Screen.width*0.17f,Screen.width*0.06f),string.Empty, skin.customStyles[3]))
		{
			help = true;}

		if(GUI.Button(new Rect(Screen.width*0.18f, Screen.height*0.43f,Screen.width*0.2f,Screen.width*0.07f),string.Empty, skin.customStyles[4]))
		{
			play = true;}
			
		}
		
		
		//Help button
		if(help)
		{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), helptex);
	
		if(GUI.Button(new Rect(Screen.width*0.001f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty,skin.customStyles[19]))
		{
				help = false;
		}
		}

		//play Button
			
		if(play)
		{
			
			// The first visit to the play page asks for the input mode and writes the choice to
			// the tilt and joystick keys as opposite strings.
			if(control)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), tilt);
				
				if(GUI.Button(new Rect(Screen.width*0.63f, Screen.height*0.25f,Screen.width*0.119f,Screen.width*0.05f),string.Empty,skin.customStyles[32]))
				{
					
					
					PlayerPrefs.SetString("tilt", "true");
					PlayerPrefs.SetString("joystick", "false");
					control = false;
				}
			
	
				else if(GUI.Button(new Rect(Screen.width*0.63f, Screen.height*0.56f,Screen.width*0.12f,Screen.width*0.05f),string.Empty, skin.customStyles[33]))
				{
					
					PlayerPrefs.SetString("joystick", "true");
					PlayerPrefs.SetString("tilt", "false");
					control = false;
				}
			}
			
			else{
			
			
			// These objects are set again on every pass so the first page's backdrop stays on.
			// Every page below does the same for its own object.
			camera12anim.SetActive(true);
			camera13anim.SetActive(false);
			camera14anim.SetActive(false);
			camera15anim.SetActive(false);
			fighteranim.SetActive(false);

			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), level1);
			// The page label counts from the loaded scene index, so with the menu at index 0 this
			// page reads LEVEL 1 and the next three pages read LEVEL 2 to LEVEL 4.
			GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.04f, 250, 40), "LEVEL "+(Application.loadedLevel+1).ToString(), skin.customStyles[1]);

			if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.42f, Screen.width*0.15f,Screen.width*0.08f),string.Empty, skin.customStyles[16]))
			{

				// Scene 1 has no unlock check, unlike the three pages that follow.
				Application.LoadLevel(1);
	

			}

			// The left arrow and the top-right button both return to the main page. Each clears
			// every page flag and turns the fighter object back on.
			if(GUI.Button(new Rect(Screen.width*0.04f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[19]))
			{

				play = false;
				next1 = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(true);
				

			}

			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.006f, Screen.width*0.08f, Screen.height*0.13f),string.Empty, skin.customStyles[17]))
			{
				

				play = false;
				next1 = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(true);

			}

			// The right arrow steps to the next page and sets the flags so that only one page flag
			// is true at a time.
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[25]))
			{
				next1 = true;
				play = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(true);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(false);
				

			}

			
			}
		}
			
	//second Gui
		if(next1)
		{
			
			camera12anim.SetActive(false);
			camera13anim.SetActive(true);
			camera14anim.SetActive(false);
			camera15anim.SetActive(false);
			fighteranim.SetActive(false);
			
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), level1);
			GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.04f, 250, 40), "LEVEL "+(Application.loadedLevel+2).ToString(), skin.customStyles[1]);
		
			// Later levels unlock when the string "True" is saved under the matching levelNcleared
			// key. Until then the locked texture replaces the start button, but the arrows still
			// work so the player can browse.
			if(PlayerPrefs.GetString("level1cleared") == "True")
			{
				if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.42f, Screen.width*0.15f,Screen.width*0.08f),string.Empty, skin.customStyles[16]))
				{

					Application.LoadLevel(2);
					// Code after the load call still runs, so the shared score is zeroed for the
					// new level.
					GameManager.Score = 0;
				

				}
			}
			else
			{
				GUI.DrawTexture(new Rect (Screen.width*0.26f,Screen.height*0.30f,Screen.width*0.5f,Screen.height/4),levellocked);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.006f, Screen.width*0.08f, Screen.height*0.13f),string.Empty, skin.customStyles[17]))
			{
					

				play = false;
				next1 = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(true);

			}
			
			if(GUI.Button(new Rect(Screen.width*0.04f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[19]))
			{

				// On this page the left arrow goes back to the first level page, not to the main
				// page.
				next1 = false;
				play = true; 
				next2 = false;
				next3 = false;
				camera12anim.SetActive(true);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
			fighteranim.SetActive(false);
				

			}
			
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[25]))
			{
				next2 = true;
				next1 = false;
				play = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(true);
				camera15anim.SetActive(false);
				fighteranim.SetActive(false);
				
			}

			

		}

	//Third Gui
		if(next2)
		{
			
			camera12anim.SetActive(false);
			camera13anim.SetActive(false);
			camera14anim.SetActive(true);
			camera15anim.SetActive(false);
			fighteranim.SetActive(false);
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), level1);
			GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.04f, 250, 40), "LEVEL "+(Application.loadedLevel+3).ToString(), skin.customStyles[1]);
			
			// The third page checks level2cleared, following the same pattern as the previous
			// page.
			if(PlayerPrefs.GetString("level2cleared") == "True")
			{
			if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.42f, Screen.width*0.15f,Screen.width*0.08f),string.Empty, skin.customStyles[16]))
			{

				Application.LoadLevel(3);
				GameManager.Score = 0;

			}
			}
			else
			{
				GUI.DrawTexture(new Rect (Screen.width*0.26f,Screen.height*0.30f,Screen.width*0.5f,Screen.height/4),levellocked);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.006f, Screen.width*0.08f, Screen.height*0.13f),string.Empty, skin.customStyles[17]))
			{
				
				play = false;
				next1 = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(true);

			}
			
			// Steps back to the second level page and its backdrop object.
			if(GUI.Button(new Rect(Screen.width*0.04f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[19]))
			{
				next1 = true;
				play = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(true);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(false);

				

			}
			
			// Moves on to the fourth and last page.
			if(GUI.Button(new Rect(Screen.width*0.9f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[25]))
			{
				next2 = false;
				next1 = false;
				next3 = true;
				play = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(true);
				fighteranim.SetActive(false);
				
			}

			

		}

	//Fourth Gui
		if(next3)
		{
			
			camera12anim.SetActive(false);
			camera13anim.SetActive(false);
			camera14anim.SetActive(false);
			camera15anim.SetActive(true);
			fighteranim.SetActive(false);
			
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), level1);
			GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.04f, 250, 40), "LEVEL "+(Application.loadedLevel+4).ToString(), skin.customStyles[1]);

			// level3cleared unlocks scene 4. This page has no right arrow because it is the last
			// one.
			if(PlayerPrefs.GetString("level3cleared") == "True")
			{


			if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.42f, Screen.width*0.15f,Screen.width*0.08f),string.Empty, skin.customStyles[16]))
			{
				

				Application.LoadLevel(4);
				GameManager.Score = 0;


			}
			}
			else
			{
				GUI.DrawTexture(new Rect (Screen.width*0.26f,Screen.height*0.30f,Screen.width*0.5f,Screen.height/4),levellocked);
			}

			if(GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.006f, Screen.width*0.08f, Screen.height*0.13f),string.Empty, skin.customStyles[17]))
			{
				play = false;
				next1 = false;
				next2 = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(false);
				camera15anim.SetActive(false);
				fighteranim.SetActive(true);


			}
			
			// Steps back to the third level page.
			if(GUI.Button(new Rect(Screen.width*0.04f, Screen.height*0.42f, Screen.width*0.06f, Screen.height*0.15f),string.Empty, skin.customStyles[19]))
			{

				next2 = true;
				next1 = false;
				play = false;
				next3 = false;
				camera12anim.SetActive(false);
				camera13anim.SetActive(false);
				camera14anim.SetActive(true);
				camera15anim.SetActive(false);
				fighteranim.SetActive(false);

			}
			
		}


	
	// Setting GUI	
		if(setting)
		{
			
			// The settings panel reuses the second page's backdrop object.
			camera12anim.SetActive(false);
			camera13anim.SetActive(true);
			camera14anim.SetActive(false);
			camera15anim.SetActive(false);
			fighteranim.SetActive(false);
			
			// Pauses the game on every pass while the panel is open. The main-page block restores
			// the time scale after OK is pressed.
			Time.timeScale = 0;
			// Mathf.Lerp(a, 6000, t) gives a + (6000 − a)·t. For example, with a screen width of
			// 1000 and i = 0.016, the panel sits at 665 + 5335 × 0.016 ≈ 750, and at i = 0 it
			// would sit at 665.
			GUI.DrawTexture(new Rect(Mathf.Lerp(Screen.width*0.665f,6000,i),0,Screen.width*0.34f,Screen.height), settingtex);
			
			
			
			// The button shown (style 13 or 14) reflects the saved state, and pressing it flips
			// the saved string.
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect(Mathf.Lerp(Screen.width*0.68f,6000,i),Screen.height*0.29f,Screen.width*0.119f,Screen.width*0.05f),string.Empty,skin.customStyles[13]))
				{
					
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
					Time.timeScale = 1;
				}
				
	
			}
			
			else if(GUI.Button(new Rect(Mathf.Lerp(Screen.width*0.68f,6000,i),Screen.height*0.29f,Screen.width*0.119f,Screen.width*0.05f),string.Empty, skin.customStyles[14]))
			{
				
				PlayerPrefs.SetString("SoundOn", "True");
				PlayerPrefs.Save();
				Time.timeScale = 1;
			}
			
			
			
			
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				// Unlike sound, the music toggle acts at once: it pauses or resumes the global
				// audio listener as well as saving the string.
				if(GUI.Button(new Rect(Mathf.Lerp(Screen.width*0.68f,6000,i),Screen.height*0.54f,Screen.width*0.12f,Screen.width*0.05f),string.Empty,skin.customStyles[11]))
				{
					
					AudioListener.pause = true;
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save();
					
					Time.timeScale = 1;
					
				}
				
			}
			
			else if(GUI.Button(new Rect(Mathf.Lerp(Screen.width*0.68f,6000,i),Screen.height*0.54f,Screen.width*0.12f,Screen.width*0.05f),string.Empty, skin.customStyles[12]))
			{
		
				
				AudioListener.pause = false;
				PlayerPrefs.SetString("MusicOn", "True");
				PlayerPrefs.Save();
				
				Time.timeScale = 1;
				
			}
			
			
			
			
			
			//Ok Button for setting
			if(GUI.Button(new Rect(Mathf.Lerp(Screen.width*0.634f,6000,i),Screen.height*0.46f,Screen.height*0.4f,Screen.height*0.16f),okTex, skin.customStyles[0]))
			{
			// OK closes the panel and brings back the fighter object. The main-page block then
			// sets the time scale back to 1 on the next pass.
			setting = false;
			

		camera12anim.SetActive(false);
			camera13anim.SetActive(false);
			camera14anim.SetActive(false);
			camera15anim.SetActive(false);
			fighteranim.SetActive(true);

			}
			// This changes the label style of the shared skin, so every later label that uses the
			// default style is centred, not just those in this panel.
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			
		}

	}
    }
}
