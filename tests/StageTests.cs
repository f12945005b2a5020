/*
 * Plays stages as scenes 1 to 4 build them, killing enemies through Scenes.Kill and calling
 * GameOver directly, then checks score, kill count, time scale, saved flags and output. Kills
 * happen outside any frame, so a test runs Engine.Frame before looking at what the stage drew.
 */
using UnityEngine;
using Xunit;

public class StageTests : GameTest {

	static GameManager Manager(){
		return (GameManager)Object.FindObjectOfType(typeof(GameManager));
	}

	[Fact]
	public void StageOneAloneResetsTheScore(){
		GameManager.Score = 700;
		// Only loading stage 1 zeroes the score; stage 2 keeps 700 while its kill count starts at
		// 0.
		Start(2);
		Assert.Equal(700, GameManager.Score);
		Assert.Equal(0, Manager().Killed);
		Start(1);
		Assert.Equal(0, GameManager.Score);
	}

	[Fact]
	public void OnlyAKillByThePlayerScores(){
		Start(1);
		Assert.True(Scenes.Kill(true));
		Assert.Equal(250, GameManager.Score);
		Assert.Equal(1, Manager().Killed);
		EnemyDead enemy = Engine.objects.Find(go => go.name == "Enemy 2").GetComponent<EnemyDead>();
		// Enemy 3 carries no PlayerManager, so this kill neither scores nor counts; with a quota
		// of 3, every enemy is gone after the next kill.
		enemy.OnDead(Engine.objects.Find(go => go.name == "Enemy 3"));
		Assert.True(Scenes.Kill(false));
		Assert.Equal(250, GameManager.Score);
		Assert.Equal(1, Manager().Killed);
		Assert.DoesNotContain(Active(), name => name.StartsWith("Enemy"));
	}

	[Fact]
	public void StageClearPausesAndOffersTheNextStage(){
		Start(1);
		Scenes.Kill(true);
		Scenes.Kill(true);
		Assert.Equal(1f, Time.timeScale);
		// The third kill meets stage 1's quota of 3.
		Scenes.Kill(true);
		Engine.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("True", PlayerPrefs.GetString("level1cleared"));
		Assert.DoesNotContain("Fighter", Active());
		Assert.True(Drew("texture level_comp"));
		Assert.True(Drew("button 10"));
		Press(28);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void FinalStageEndsInGameOverSixSecondsLater(){
		Start(4);
		for (int kill = 0; kill < 15; kill++)
			Scenes.Kill(true);
		Engine.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("level4cleared"));
		Assert.DoesNotContain("Fighter", Active());
		Assert.True(Drew("label \"CONGRATES!!! YOU COMPLETE ALL THE LEVELS\""));
		Assert.DoesNotContain("bestscore", Output(() => Engine.Run(5.9f)));
		// Run(5.9f) is 295 frames and Run(0.1f) is 5 more, so the best score must print only
		// within the last 5 of 300 frames; 3750 is 15 kills at 250 each.
		Assert.Contains("bestscore is = 3750", Output(() => Engine.Run(0.1f)));
		Assert.Equal(3750, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void GameOverShowsOneInterstitialAndSavesABetterScore(){
		Start(2);
		GameManager.Score = 900;
		Assert.Contains("interstitial", Output(Manager().GameOver));
		Assert.Equal(900, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal(1, GameUI.Mode);
		// The interstitial shows on the first game over only.
		Assert.DoesNotContain("interstitial", Output(Manager().GameOver));
	}

	[Fact]
	public void GameOverKeepsABestScoreNotBeaten(){
		GameManager.bestScore = 1000;
		Start(2);
		GameManager.Score = 900;
		Manager().GameOver();
		Assert.Equal(1000, GameManager.bestScore);
		// The constructor cleared PlayerPrefs, so 0 means that nothing was saved.
		Assert.Equal(0, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void EnemiesFlyAlongMinusZ(){
		Start(1);
		Engine.Frame();
		Assert.Equal(-1f, Engine.objects.Find(go => go.name == "Enemy 1").transform.position.z);
	}
}
