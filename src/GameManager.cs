using UnityEngine;

public class GameManager : MonoBehaviour {
	public GUISkin skin;
	public static int Score;    //keep track of the score
	public int Killed;    //keep track of the kill count
	public Texture2D Logo; //logo
	public Texture level_comp; 
	public float i;
	public static int bestScore; //the best score
	private bool showAdOnGameOver = true;
	public GameObject firetext;
	
	public AdmobVNTIS_Interstitial intestritial; 
	
	// Use this for initialization
	void Start () {
		// Score is static and survives scene loads, so it is reset only on stage one and totals
		// carry through later stages.
		if (Application.loadedLevel == 1) //if the loaded level is level one
		{
			Score = 0; //reset scores
		}
		Killed = 0; //reset kill count
	}
	
	void Update () {
		i = Time.smoothDeltaTime; //for interpolation
	}
	
	public void AddScore (int score){ //when an enemy is killed

		Score += score;
		Killed += 1;
		// Quotas are matched with ==, so each stage clears once, at exactly 3, 6, 9 or 15 kills;
		// OnGUI tests the same pairs.
		if (Killed == 3 && Application.loadedLevel == 1){ //if the user achieved all criteria
			// timeScale is global and outlives scene loads, so every button leaving this pause
			// sets it back to 1.
			Time.timeScale = 0f;
			PlayerPrefs.SetString ("level1cleared", "True"); //save level cleared status
			PlayerPrefs.Save();
			// An active object named Fighter must exist, or Find returns null and this throws.
			GameObject.Find("Fighter").SetActive(false); //stop the user ship
		}

		if (Killed == 6 && Application.loadedLevel == 2){ //if user achieved all criteria
			Time.timeScale = 0f;
			PlayerPrefs.SetString ("level2cleared", "True"); //save level cleared status
			PlayerPrefs.Save();
			GameObject.Find("Fighter").SetActive(false); //stop the user ship
		}

		if (Killed == 9 && Application.loadedLevel == 3){ //if user achieved all criteria
			Time.timeScale = 0f;
			PlayerPrefs.SetString ("level3cleared", "True"); //save level cleared status
			PlayerPrefs.Save();
			GameObject.Find("Fighter").SetActive(false); //stop the user ship
		}

		if (Killed == 15 && Application.loadedLevel == 4){ //if user achieved all criteria
			PlayerPrefs.SetString ("level4cleared", "True"); //save level cleared status
			PlayerPrefs.Save();
			GameObject.Find("Fighter").SetActive(false); //stop the user ship
			// The final stage has no next button; GameOver is scheduled instead so the best score
			// is saved. Time is not paused here, as Invoke waits on game time.
			Invoke("GameOver", 6f); //invoke game over 6 second later
		}

	}
	void OnGUI()
	{
		GUI.skin = skin;
		if (Killed == 3 && Application.loadedLevel == 1)  //if user achieved all criteria
		{
			GameUI.Mode = 5; //display the apps on the right top corner
			firetext.SetActive(false);

			// i is used as the Lerp t: with width 1000 and i = 0.02, x = 665 + (6000 - 665) * 0.02
			// ≈ 772.
			GUI.DrawTexture(new Rect(Mathf.Lerp(Screen.width * 0.665f,6000f,i), 0, Screen.width * 0.34f , Screen.height), level_comp); //draw out the level_comp texture
			// Heights come from Screen.width to keep the button shape; skin.customStyles must hold
			// indexes 10 and 28.
			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.29f ,Screen.width * 0.119f , Screen.width * 0.05f ), string.Empty , skin.customStyles[10])) //return to main menu
			{
				Application.LoadLevel(0); //returns to main menu
				Time.timeScale = 1f; //unpause the game
			}

			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.5f ,Screen.width * 0.12f , Screen.width * 0.05f ), string.Empty , skin.customStyles[28])) //go to next level
			{
				Application.LoadLevel(2); //proceed to the next level
				Time.timeScale = 1f; //unpause the game
				firetext.SetActive(true);
				
			}
		}
		else if (Killed == 6 && Application.loadedLevel == 2 ) { //if user achieved all criteria
			GameUI.Mode = 5; //display the apps on the right top corner
			firetext.SetActive(false);

			GUI.DrawTexture(new Rect(Mathf.Lerp(Screen.width * 0.665f,6000f,i), 0, Screen.width * 0.34f , Screen.height), level_comp); //draw out the level_comp texture
			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.29f ,Screen.width * 0.119f , Screen.width * 0.05f ), string.Empty , skin.customStyles[10]))//return to main menu
			{
				Time.timeScale = 1f; //unpause the game
				Application.LoadLevel(0); //returns to main menu
				
			}
			
			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.5f ,Screen.width * 0.12f , Screen.width * 0.05f ), string.Empty , skin.customStyles[28])) //go to next level
			{
				Time.timeScale = 1f; //unpause the game
				Application.LoadLevel(3); //proceed to the next level
				firetext.SetActive(true);
				
			}

			

		}
		else if (Killed == 9 && Application.loadedLevel == 3) { //if user achieved all criteria
			GameUI.Mode = 5; //display the apps on the right top corner	
			firetext.SetActive(false);

			GUI.DrawTexture(new Rect(Mathf.Lerp(Screen.width * 0.665f,6000f,i), 0, Screen.width * 0.34f , Screen.height), level_comp); //draw out the level_comp texture
			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.29f ,Screen.width * 0.119f , Screen.width * 0.05f ), string.Empty , skin.customStyles[10]))//return to main menu
			{
				Time.timeScale = 1f; //unpause the game
				Application.LoadLevel(0); //returns to main menu
				
			}
			
			if (GUI.Button(new Rect(Mathf.Lerp(Screen.width * 0.68f,6000f,i),Screen.height* 0.5f ,Screen.width * 0.12f , Screen.width * 0.05f ), string.Empty , skin.customStyles[28])) //go to next level
			{
				Time.timeScale = 1f; //unpause the game
				Application.LoadLevel(4); //proceed to the next level
				firetext.SetActive(true);
				
			}
			
			
			
		}

		else if (Killed == 15 && Application.loadedLevel == 4) { //if user achieved all criteria
			GameUI.Mode = 5; //display the apps on the right top corner	
			GUI.Label(new Rect(Screen.width * 0.28f , Screen.height * 0.26f + (Screen.height * 0.28f), Screen.height * 0.25f,Screen.height * 0.13f ), "CONGRATES!!! YOU COMPLETE ALL THE LEVELS" , skin.customStyles[1]);			
		}

		}
	public void GameOver(){ //GameOver function
		// showAdOnGameOver limits the interstitial to one per scene load, while the best-score
		// check below runs on every call.
		if (showAdOnGameOver) {
			if (Application.platform != RuntimePlatform.WindowsEditor) //check whether the game is running in the Windows editor
			{
				//display interstitial when not running in the Windows editor
				intestritial.showInterstitial();
			}
			showAdOnGameOver = false;
		}
		// The saved key is written only when the static bestScore is beaten.
		if(Score>bestScore){ // if score is the highest then bestScore
				bestScore = Score; //store score into bestScore
				print("bestscore is = " + bestScore);
			PlayerPrefs.SetInt("bestScore",bestScore); //save the best score
				PlayerPrefs.Save();
			}
		GameUI game = (GameUI)FindObjectOfType(typeof(GameUI));
		// Mode is static, but is switched only when a GameUI exists in the scene.
		if(game){ //if game is found that run the code below
			GameUI.Mode = 1;//Switch game mode to display gameover screen with the apps in button
		}
	}
}
