/*
 * Drives the menu scene through clicks and keys, and checks what it draws, which objects are
 * active, the saved flags and the scene it loads. Press clicks a button drawn in the last frame
 * and runs a frame, so the drawn list afterwards shows the frame of the click. A screen that the
 * click opens is checked only after one more Engine.Frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void StartAppliesTheSavedFlags(){
		// Only the exact value False counts as off: maybe becomes True here, and off becomes True
		// on the second start, with audio unpaused.
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetString("SoundOn", "maybe");
		// A saved joystick flag of true is expected to become tilt true and joystick false once
		// the menu starts.
		PlayerPrefs.SetString("joystick", "true");
		Start(0);
		Assert.True(AudioListener.pause);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("true", PlayerPrefs.GetString("tilt"));
		Assert.Equal("false", PlayerPrefs.GetString("joystick"));
		PlayerPrefs.SetString("MusicOn", "off");
		Start(0);
		Assert.False(AudioListener.pause);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
	}

	[Fact]
	public void SplashSwapsOnceASecond(){
		Start(0);
		Assert.True(Drew("texture cock"));
		Assert.True(Drew("texture splashTexture1"));
		Assert.True(Drew("label \"DELTA RAPTOR AIR STRIKE\""));
		// 1.2 s is 60 frames of 0.02 s, which is past the first one-second swap; one more second
		// brings the first splash back.
		Engine.Run(1.2f);
		Assert.True(Drew("texture splashTexture2"));
		Engine.Run(1f);
		Assert.True(Drew("texture splashTexture1"));
	}

	[Fact]
	public void ExitPromptPausesAndDrawsAlone(){
		Start(0);
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		// The prompt's frame holds only three lines, among them the exit texture and the style 30
		// button pressed next.
		Assert.Equal(3, Engine.drawn.Count);
		Assert.True(Drew("texture exit"));
		Press(30);
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Drew("button 4"));
		Assert.False(Engine.quit);
		Engine.Key(KeyCode.Escape);
		Press(29);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EscapeTwiceClosesThePrompt(){
		Start(0);
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Drew("button 4"));
		Assert.False(Drew("texture exit"));
		Press(4);
		Press(32);
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Escape);
		Press(16);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale); //a level page does not restore time: the stage must not start frozen
	}

	[Fact]
	public void LinksOpenTheirAddresses(){
		Start(0);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Output(() => Press(5)));
		Assert.Contains("OpenURL https://www.facebook.com/sharer/", Output(() => Press(6)));
	}

	[Fact]
	public void SettingsFlipAndSaveTheFlags(){
		Start(0);
		Press(7);
		Engine.Frame(); //the panel stands still once time is paused
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drew("texture settingtex"));
		Assert.DoesNotContain("fighteranim", Active());
		Press(13);
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		// Run counts frames from seconds, not from scaled time, so 0.04 s still runs two frames
		// while timeScale is 0.
		Engine.Run(0.04f);
		Press(11);
		Assert.True(AudioListener.pause);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Engine.Run(0.04f);
		Press(12);
		Assert.False(AudioListener.pause);
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Engine.Run(0.04f);
		Press(0);
		Engine.Frame();
		Assert.Contains("fighteranim", Active());
		Assert.True(Drew("button 7"));
	}

	[Fact]
	public void HelpOpensFullScreenAndCloses(){
		Start(0);
		Press(3);
		Engine.Frame();
		Assert.True(Drew("texture helptex"));
		Assert.False(Drew("button 4"));
		Press(19);
		Engine.Frame();
		Assert.True(Drew("button 4"));
		Assert.False(Drew("texture helptex"));
	}

	[Fact]
	public void ControlPickerComesOnlyOnce(){
		Start(0);
		Press(4);
		Assert.True(Drew("texture tilt"));
		// Style 33 picks the joystick; once a choice is saved, the style 4 button goes straight to
		// the level pages.
		Press(33);
		Assert.Equal("true", PlayerPrefs.GetString("joystick"));
		Assert.Equal("false", PlayerPrefs.GetString("tilt"));
		Engine.Frame();
		Assert.True(Drew("texture level1"));
		Press(17);
		Engine.Frame();
		Press(4);
		Assert.False(Drew("texture tilt"));
		Assert.True(Drew("texture level1"));
	}

	[Fact]
	public void LevelPagesShowTheirCamerasAndStartTheirStage(){
		// Without these flags page 2 shows as locked, as the next test expects.
		PlayerPrefs.SetString("level1cleared", "True");
		PlayerPrefs.SetString("level2cleared", "True");
		PlayerPrefs.SetString("level3cleared", "True");
		Start(0);
		Press(4);
		Press(32);
		Engine.Frame();
		Assert.Equal(new[] { "Mainmeu", "camera12anim", "MenuAudio" }, Active());
		Press(25);
		Assert.Equal(new[] { "Mainmeu", "camera13anim", "MenuAudio" }, Active());
		Press(25);
		Press(25);
		Assert.Equal(new[] { "Mainmeu", "camera15anim", "MenuAudio" }, Active());
		Assert.True(Drew("label \"LEVEL 4\""));
		Press(19);
		Assert.Equal(new[] { "Mainmeu", "camera14anim", "MenuAudio" }, Active());
		Press(17);
		Engine.Frame();
		Assert.Equal(new[] { "Mainmeu", "fighteranim", "MenuAudio" }, Active());
		Press(4);
		Press(25);
		Press(25);
		Press(25);
		// The press itself zeroes the score: the stage loads at the end of that frame, but its
		// scripts have not started yet when the assert runs.
		GameManager.Score = 500;
		Press(16);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0, GameManager.Score);
	}

	[Fact]
	public void LockedPageShowsTheLockAndPageOneStartsStageOne(){
		Start(0);
		Press(4);
		Press(32);
		Engine.Frame();
		Press(25);
		Assert.True(Drew("texture levellocked"));
		Engine.Frame();
		// A locked page draws no style 16 button, so no stage can be started from it.
		Assert.False(Drew("button 16"));
		Press(19);
		Engine.Frame();
		Press(16);
		Assert.Equal(1, Application.loadedLevel);
	}
}
