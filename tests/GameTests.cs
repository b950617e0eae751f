/*
 * xUnit tests build the example scene, run frames through the stubs and check what the HUD, the
 * cat, the save file and the banners end up showing. The constructor gives each test a fresh save
 * folder and resets the static flags, score, cat id, loaded level and posted sounds, because
 * statics outlive a scene reload. Load builds the scene and runs one frame so Start has run. Hud
 * follows a slash-separated path of child names from the HUD and fails with a null reference if a
 * name is missing.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	static HUDScript hud => MainScene.hud;
	static string Coins => hud.checkpointText.text;
	static void Frame(float seconds = 0.1f) => MonoBehaviour.RunFrame(seconds);
	static GameObject Hud(string path) => path.Split('/').Aggregate(hud.transform, (t, name) => t.Find(name)).gameObject;

	public GameTests()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		DataManager.FRENCH_PREMIUM_BUILD = PlayerScript.gamePaused = PlayerScript._isTouching = Input.held = false;
		DataManager.characterValue = PlayerScript.posScore = 0;
		Application.loadedLevel = null;
		Fabric.EventManager.Instance.posted.Clear();
	}

	static void Load()
	{
		MainScene.Load();
		Frame();
	}

	[Fact]
	public void CatLook()
	{
		Load();
		CatScript cat = MainScene.cat;
		// Runs a frame, then expects the cat sprite to be named Textures/Ninja plus the given
		// suffix.
		void Shows(string look)
		{
			Frame();
			Assert.Equal("Textures/Ninja" + look, cat.GetComponent<SpriteRenderer>().sprite.name);
		}
		cat.StartGame("Ninja");
		Shows("");
		Assert.Equal(1, cat.transform.lookedAt.z);
		// A hold while paused keeps the normal look; only an unpaused hold gives the Inversed
		// look.
		PlayerScript.gamePaused = Input.held = true;
		Shows("");
		PlayerScript.gamePaused = false;
		Shows("Inversed");
		Input.held = false;
		Shows("");
		// With useTap on, the touch flag rather than the mouse hold switches the look, and pausing
		// still keeps the normal look.
		cat.useTap = PlayerScript._isTouching = true;
		Shows("Inversed");
		PlayerScript._isTouching = false;
		Shows("");
		PlayerScript.gamePaused = PlayerScript._isTouching = true;
		Shows("");
	}

	[Fact]
	public void HudStart()
	{
		PlayerScript.gamePaused = true;
		MainScene.Load();
		// Set after Awake but before the first frame; 9999 coins are expected then.
		DataManager.instance.giveTestMoney = true;
		Frame();
		Assert.True(hud.scoreText.text == "" && Coins == "9999" && hud.loadScreen.activeSelf);
		// A save with gameVer 0 and 7 coins is expected to show 0 coins after reloading.
		File.WriteAllText(Application.persistentDataPath + "/savegame.xml", "<SavedData><gameVer>0</gameVer><coins>7</coins></SavedData>");
		Load();
		Assert.Equal("0", Coins);
	}

	[Fact]
	public void PremiumBuild()
	{
		DataManager.FRENCH_PREMIUM_BUILD = true;
		Load();
		// Both Share buttons are reached by their own parent path, since their names are the same.
		string lost = "LostScreen/LostScreenButons/";
		foreach (string button in new[] { lost + "Leaderboard", lost + "Share", lost + "Options", "Get Reward/Character Claimed/Share" })
			Assert.False(Hud(button).GetComponent<Button>().enabled || Hud(button).GetComponent<Image>().enabled || Hud(button + "/Icon").activeSelf);
		Assert.True(Hud(lost + "Mute").activeSelf);
		Assert.False(Hud("CheckpointHolder/Checkpoints/ShopButton").activeSelf || Hud("CheckpointHolder/Checkpoints/Image Shop").activeSelf);
	}

	[Fact]
	public void CoinPickup()
	{
		Load();
		hud.AddScore();
		Assert.Equal("1", Coins);
		// The first pickup with cat 0 gives 1 coin; with cat 2 the next pickup adds 2, and the
		// total of 3 survives a reload.
		DataManager.characterValue = 2;
		hud.AddScore();
		Load();
		Assert.Equal("3", Coins);
	}

	[Fact]
	public void Purchase()
	{
		Load();
		Animator untilReward = Hud("LostScreen/Until Reward").GetComponent<Animator>();
		// Buying for 4 with no coins leaves -4 and plays UntilReward.
		hud.Purchase(4);
		Assert.True(Coins == "-4" && untilReward.played == "UntilReward");
		// Cleared so the next check can tell whether UntilReward plays again once all four cats
		// are unlocked.
		untilReward.played = null;
		for (int i = 0; i < 4; i++)
			CatSelectionData.getCatData(i).unlocked = true;
		hud.Purchase(1);
		Assert.Null(untilReward.played);
	}

	[Fact]
	public void DeleteAllAndRestart()
	{
		Load();
		hud.AddScore();
		PlayerPrefs.values["music"] = "off";
		// The game is frozen first, so the assert shows that DeleteAll sets timeScale back to 1.
		Time.timeScale = 0;
		hud.DeleteAll();
		Assert.True(Coins == "0" && PlayerPrefs.values.Count == 0 && Time.timeScale == 1 && GameObject.Find("GoBack") == null && hud.loadScreen.GetComponent<Animator>().played == "FadeOut");
		// Audio still exists after 0.9 s and is gone after 1.1 s in total, when level main is
		// loaded.
		Frame(0.9f);
		Assert.NotNull(GameObject.Find("Audio"));
		Frame(0.2f);
		Assert.True(GameObject.Find("Audio") == null && Application.loadedLevel == "main");
	}

	[Fact]
	public void LiveScore()
	{
		Load();
		PlayerScript.posScore = 5;
		Frame();
		Assert.True(hud.scoreText.text == "5" && !hud.newHighScoreText.gameObject.activeSelf);
		// A saved high score of 5 and a paused score of 6 before the reload are expected to give
		// an empty score text, the new-high-score text and one posted sound.
		SaveGameSystem.setHighscore(5);
		PlayerScript.gamePaused = true;
		PlayerScript.posScore = 6;
		Load();
		Frame();
		Assert.True(hud.scoreText.text == "" && hud.newHighScoreText.gameObject.activeSelf && Fabric.EventManager.Instance.posted.Count == 1);
	}

	[Fact]
	public void GameOver()
	{
		Load();
		// While the tutorial is not completed, a game over with 8 leaves times played at 0.
		hud.HighScoreFunc(8);
		Assert.True(SaveGameSystem.getTimesPlayed() == 0 && hud.highScoreText.text == "Highscore 0");
		Assert.False(hud.highScoreText.gameObject.activeSelf || hud.highscorePopUp.activeSelf);
		Assert.True(SaveGameSystem.getHighscore() == 8 && Social.scores["bestScore"] == 8 && (int)UnityEngine.Analytics.Analytics.sent["newHighscore"]["score"] == 8 && Fabric.EventManager.Instance.posted.Single() == "highscore");
		Assert.Equal("NewHighscroreAnim", hud.highScoreCongrat.GetComponent<Animator>().played);
		// The lost-screen buttons must still be hidden after 1.9 s and shown after 2.1 s.
		Frame(1.9f);
		Assert.False(hud.lostScreenButtons.activeSelf);
		Frame(0.2f);
		Assert.True(hud.lostScreenButtons.activeSelf);
		DataManager.instance.tutorialCompleted = true;
		hud.HighScoreFunc(3);
		// The totalScore board gets 8 + 3 = 11, and times played rises to 1 once the tutorial is
		// completed.
		Assert.True(SaveGameSystem.getTimesPlayed() == 1 && Social.scores["totalScore"] == 11 && hud.highScoreText.gameObject.activeSelf);
		// 9 beats the saved 8, so the popup shows instead of the high-score text.
		hud.HighScoreFunc(9);
		Assert.True(hud.highscorePopUp.activeSelf && !hud.highScoreText.gameObject.activeSelf);
	}

	[Fact]
	public void Paw()
	{
		Load();
		DataManager data = DataManager.instance;
		bool Paw() { hud.activatePaw(); return hud.paw.activeSelf; }
		Assert.False(Paw());
		PlayerScript.gamePaused = true;
		// Either selection screen being open hides the paw, even while paused.
		foreach (GameObject screen in new[] { data.catSelectionPrefab, data._startScript.catsBanner })
		{
			screen.SetActive(true);
			Assert.False(Paw());
			screen.SetActive(false);
		}
		// A dead player hides it too; only paused, alive and no screen open shows it.
		data.playerScript.isAlive = false;
		Assert.False(Paw());
		data.playerScript.isAlive = true;
		Assert.True(Paw());
	}

	[Fact]
	public void RentBanner()
	{
		// Current cat 1, Ninja, must never be among the offers.
		DataManager.characterValue = 1;
		Load();
		RentBannerScript banner = MainScene.rentBanner;
		banner.gameObject.SetActive(true);
		// Find skips inactive objects, so null means that showing the rent banner hid the normal
		// banner at once.
		Assert.Null(GameObject.Find("NormalBanner"));
		Frame();
		Sprite[] offered = { banner.rentCharacter1.sprite, banner.rentCharacter2.sprite, banner.rentCharacter3.sprite };
		// The three offers must be distinct sprites, none of them null.
		Assert.Equal(3, offered.Distinct().Count(sprite => sprite != null));
		Assert.DoesNotContain(CatSelectionData.getCatData(1).GetComponent<Image>().sprite, offered);
		for (int slot = 0; slot < 3; slot++)
		{
			// Each slot rents its offered cat, making it current and giving the cat that skin's
			// texture.
			banner.TryCharacter(slot);
			CatSelectionData rented = CatSelectionData.getCatData(DataManager.characterValue);
			Assert.True(offered[slot] == rented.GetComponent<Image>().sprite && MainScene.cat.GetComponent<SpriteRenderer>().sprite.name == "Textures/" + rented.skinName);
		}
	}
}
