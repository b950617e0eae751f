/*
 * Runs the in-game HUD: the coin count, the live score, the best-score display and the game-over
 * and restart flow. Start loads the saved coins and best score, wipes all saves if the stored
 * version differs, and in the FRENCH_PREMIUM_BUILD hides several lost-screen and shop controls
 * while showing Mute. AddScore and Purchase change coins through SaveGameSystem, then UpdateHUD
 * redraws the count. Update and HighScoreFunc both compare against the cached highscore field.
 * RestartGame fades out and reloads the main scene after one second.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class HUDScript : MonoBehaviour {

    /// <summary>
    /// Despite its name, this shows the coin balance; Start and UpdateHUD write it.
    /// </summary>
    public Text checkpointText;
    public Text scoreText;
    public Text highScoreText;
    public Text newHighScoreText;
    public Text highScoreCongrat;
    public GameObject loadScreen;
    public GameObject lostScreenButtons;
    public GameObject AdsManager;
    public GameObject paw;
    public GameObject highscorePopUp;
    public GameObject  loadingPurchaseScreen;
    /// <summary>
    /// Best score loaded in Start; Update and HighScoreFunc compare against it, and only
    /// HighScoreFunc raises it.
    /// </summary>
    private int highscore;

    /// <summary>
    /// Static fields outlive scene reloads, so Start sets this back to zero on every load.
    /// </summary>
    public static int platformsGenerated=0;
    void Start ()
    {
        scoreText.text= string.Empty;
        // When the test flag is set, the saved coins are overwritten with 9999 before they are
        // first shown.
        if (DataManager.instance.giveTestMoney)
        {
            SaveGameSystem.setCoins(9999);
        }
        checkpointText.text = string.Empty + SaveGameSystem.getCoins();
        platformsGenerated = 0;
        loadScreen.SetActive(true);
        highscore = SaveGameSystem.getHighscore();
        // On a version mismatch, DeleteAll clears PlayerPrefs and the save game and then restarts
        // the game.
        CheckSavedVersion(SaveGameSystem.getGameVer());
        if (DataManager.FRENCH_PREMIUM_BUILD)
        {
            Transform buttonsParent;
            // These exact child names, including "LostScreenButons", must exist, or Find returns
            // null and the next line throws.
            buttonsParent=transform.Find("LostScreen").Find("LostScreenButons").Find("Leaderboard");
            // The Button and Image components are turned off and the children deactivated, while
            // the object itself stays active.
            buttonsParent.GetComponent<Button>().enabled=false;
            buttonsParent.GetComponent<Image>().enabled=false;
            for (int i=0;i<buttonsParent.childCount;i++)
            {
                buttonsParent.GetChild(i).gameObject.SetActive(false);
            }
            
            buttonsParent = transform.Find("LostScreen").Find("LostScreenButons").Find("Share");
            buttonsParent.GetComponent<Button>().enabled = false;
            buttonsParent.GetComponent<Image>().enabled = false;
            for (int i = 0; i < buttonsParent.childCount; i++)
            {
                buttonsParent.GetChild(i).gameObject.SetActive(false);
            }
            
            buttonsParent = transform.Find("LostScreen").Find("LostScreenButons").Find("Options");
            buttonsParent.GetComponent<Button>().enabled = false;
            buttonsParent.GetComponent<Image>().enabled = false;
            for (int i = 0; i < buttonsParent.childCount; i++)
            {
                buttonsParent.GetChild(i).gameObject.SetActive(false);
            }
            
           // Mute gets the reverse treatment: the object, its components and its children are all
           // switched on.
           buttonsParent = transform.Find("LostScreen").Find("LostScreenButons").Find("Mute");
            buttonsParent.gameObject.SetActive(true);
            buttonsParent.GetComponent<Button>().enabled = true;
            buttonsParent.GetComponent<Image>().enabled = true;
            for (int i = 0; i < buttonsParent.childCount; i++)
            {
                buttonsParent.GetChild(i).gameObject.SetActive(true);
            }

            buttonsParent = transform.Find("Get Reward").Find("Character Claimed").Find("Share");
            buttonsParent.GetComponent<Button>().enabled = false;
            buttonsParent.GetComponent<Image>().enabled = false;
            for (int i = 0; i < buttonsParent.childCount; i++)
            {
                buttonsParent.GetChild(i).gameObject.SetActive(false);
            }

            transform.Find("CheckpointHolder").Find("Checkpoints").Find("Image Shop").gameObject.SetActive(false);
            transform.Find("CheckpointHolder").Find("Checkpoints").Find("ShopButton").gameObject.SetActive(false);
        }
    }
    public void AddScore() { 
	    // The Monopoly skin earns two coins per pickup and every other skin earns one, so a
	    // balance of 10 becomes 12 or 11.
	    if(CatSelectionData.getCatData(DataManager.characterValue).skinName=="Monopoly")
        {
            SaveGameSystem.setCoins(SaveGameSystem.getCoins() + 2);
        }
        else
        SaveGameSystem.setCoins(SaveGameSystem.getCoins() + 1); 
 	    UpdateHUD(); 
    }
    public void Purchase(int price)
    {
        SaveGameSystem.setCoins( SaveGameSystem.getCoins() - price);
        UpdateHUD();
        // The Until Reward animation restarts only while the game has not ended.
        if (!DataManager.instance.gameEnd()) {
            transform.Find("LostScreen").Find("Until Reward").GetComponent<AnimScript>().CallUntilReward();
        }
    }
    /// <summary>
    /// timeScale is set back to 1 first because Invoke runs on scaled time, and the one-second
    /// delay would never end while time is paused.
    /// </summary>
    public void RestartGame() { AnimScript.buttonsShowed=0; Time.timeScale = 1; Invoke("RestartGameAfterFade", 1f); loadScreen.SetActive(true); loadScreen.GetComponent<LoadingScreenScript>().fadeGameOut(); Destroy(GameObject.Find("GoBack")); }
	void RestartGameAfterFade ()
	{		
		// Runs one second after RestartGame, after the fade has started, and removes the Audio
		// object before the reload.
		Destroy (GameObject.Find ("Audio")); 
        Application.LoadLevel("main");
	}
	public void UpdateHUD()
	{
        checkpointText.text = string.Empty + SaveGameSystem.getCoins();
	}
    /// <summary>
    /// CheckSavedVersion also calls this when the stored version does not match.
    /// </summary>
    public void DeleteAll(){
        PlayerPrefs.DeleteAll();
        SaveGameSystem.DeleteSaveGame();
        UpdateHUD();
        RestartGame();
    }
	// Update is called once per frame
	void Update ()
	{
		
        // The shown score is not refreshed while the game is paused, so it stays frozen.
        int score = PlayerScript.posScore;
        if (!PlayerScript.gamePaused)
            scoreText.text = string.Empty + score;

		// A zero highscore means no previous best, so the first run never shows the new-highscore
		// notice; the sound is posted once, when the notice is shown.
		if (score>highscore && highscore!=0 && !newHighScoreText.gameObject.activeSelf)
		{
		    newHighScoreText.gameObject.SetActive(true);
		    Fabric.EventManager.Instance.PostEvent("highscore");
		}
	}
	/// <summary>
	/// Takes the final score of a run. The best-score text is built from the old best, so if the
	/// best was 50 and the run scored 70, the text reads the term plus "50", the saved best becomes
	/// 70 and the text is hidden.
	/// </summary>
	public void HighScoreFunc (int score)
	{
        if (DataManager.instance.tutorialCompleted)
            SaveGameSystem.setTimesPlayed(SaveGameSystem.getTimesPlayed() + 1);
	    string highscoreTerm = LanguageManager.Instance.GetTextValue("Hud.HighScore");

		// The lost-screen buttons appear only after the banner time has passed.
		Invoke("activateLostScreenButtons",BannerManager.instance.bannerTime());

        string finalScore = highscoreTerm + " " + highscore;
        SaveGameSystem.setTotalScore(SaveGameSystem.getTotalScore()+score);
        // The first argument 1 receives the running total score, and 0 receives a new best score.
        DataManager.instance._veltenixSocialScript.ReportScore(1,SaveGameSystem.getTotalScore());
        if (score > highscore) { 
            // As in Update, the popup is skipped when no earlier best score exists.
            if(highscore>0)
                highscorePopUp.SetActive(true);
            highscore = score;

            DataManager.instance._veltenixSocialScript.ReportScore(0,score);
            SaveGameSystem.setHighscore(score);
            AnalyticsSystem.NewHighscore(highscore);
            Fabric.EventManager.Instance.PostEvent("highscore");
            highScoreCongrat.gameObject.GetComponent<Animator>().Play("NewHighscroreAnim");
            highScoreText.gameObject.SetActive(false);
        }
        else highScoreText.gameObject.SetActive(true);

        highScoreText.text = finalScore;


    }
    void activateLostScreenButtons()
    {
        lostScreenButtons.SetActive(true);
    }
    public void activatePaw()
    {
        // The paw appears only while the game is paused, the player is alive and neither the cat
        // selection nor the cats banner is showing.
        if (PlayerScript.gamePaused	 && DataManager.instance.playerScript.isAlive&&!DataManager.instance.catSelectionPrefab.activeInHierarchy&&!DataManager.instance._startScript.catsBanner.activeInHierarchy)
        {
            paw.SetActive(true);
        }
    }
    private void CheckSavedVersion(float gameVersion)
    {
        SavedData data = new SavedData();
        // The version is read from a newly constructed SavedData; any difference from the stored
        // value wipes everything.
        if (data.gameVer != gameVersion)
        {
            DeleteAll();
        }
    }
}
