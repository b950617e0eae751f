using UnityEngine;
using UnityEngine.UI;

// The engine's part: builds the main scene as the editor laid it out and sends Awake.
public static class MainScene
{
    public static HUDScript hud;
    public static CatScript cat;
    public static RentBannerScript rentBanner;

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name, parent);
        gameObject.activeSelf = active;
        return gameObject;
    }

    static Transform MakeButton(string name, GameObject parent, bool active = true)
    {
        GameObject button = Make(name, parent, active);
        button.AddComponent<Button>();
        button.AddComponent<Image>();
        Make("Icon", button);
        return button.transform;
    }

    static Text MakeText(string name, GameObject parent, bool active = true)
    {
        return Make(name, parent, active).AddComponent<Text>();
    }

    public static void Load()
    {
        MonoBehaviour.ClearScene();
        Make("Main Camera").AddComponent<Camera>();
        Make("Audio");
        Make("GoBack");
        cat = Make("Cat").AddComponent<CatScript>();
        cat.gameObject.AddComponent<SpriteRenderer>();

        GameObject hudObject = Make("HUD");
        GameObject lostScreen = Make("LostScreen", hudObject);
        GameObject buttons = Make("LostScreenButons", lostScreen, false);
        MakeButton("Leaderboard", buttons);
        MakeButton("Share", buttons);
        MakeButton("Options", buttons);
        MakeButton("Mute", buttons, false);
        GameObject untilReward = Make("Until Reward", lostScreen);
        untilReward.AddComponent<AnimScript>();
        untilReward.AddComponent<Animator>();
        MakeButton("Share", Make("Character Claimed", Make("Get Reward", hudObject)));
        GameObject checkpoints = Make("Checkpoints", Make("CheckpointHolder", hudObject));
        Make("Image Shop", checkpoints);
        MakeButton("ShopButton", checkpoints);
        hud = hudObject.AddComponent<HUDScript>();
        hud.lostScreenButtons = buttons;
        hud.checkpointText = MakeText("Coins", checkpoints);
        hud.scoreText = MakeText("Score", hudObject);
        hud.highScoreText = MakeText("HighScore", lostScreen, false);
        hud.newHighScoreText = MakeText("NewHighScore", hudObject, false);
        hud.highScoreCongrat = MakeText("Congratulation", lostScreen);
        hud.highScoreCongrat.gameObject.AddComponent<Animator>();
        hud.loadScreen = Make("LoadScreen", hudObject, false);
        hud.loadScreen.AddComponent<LoadingScreenScript>();
        hud.loadScreen.AddComponent<Animator>();
        hud.paw = Make("Paw", hudObject, false);
        hud.highscorePopUp = Make("HighscorePopUp", hudObject, false);

        DataManager data = Make("DataManager").AddComponent<DataManager>();
        data.gameObject.AddComponent<BannerManager>();
        data._veltenixSocialScript = data.gameObject.AddComponent<VeltenixSocialScript>();
        data.playerScript = Make("Player").AddComponent<PlayerScript>();
        data.catScript = cat;
        data.catSelectionPrefab = Make("CatSelection", null, false);
        foreach (string skin in new[] { "Classic", "Ninja", "Monopoly", "Astronaut" })
        {
            GameObject catChoice = Make(skin, data.catSelectionPrefab);
            CatSelectionData catData = catChoice.AddComponent<CatSelectionData>();
            catData.skinName = skin;
            catData.unlocked = skin == "Classic";
            catChoice.AddComponent<Image>().sprite = Resources.Load<Sprite>("Textures/" + skin);
        }
        data._startScript = Make("Start").AddComponent<StartScript>();
        data._startScript.catsBanner = Make("CatsBanner", data._startScript.gameObject, false);
        data.normalBanners = new[] { Make("NormalBanner") };
        rentBanner = Make("RentBanner", null, false).AddComponent<RentBannerScript>();
        rentBanner.rentCharacter1 = Make("Rent1", rentBanner.gameObject).AddComponent<Image>();
        rentBanner.rentCharacter2 = Make("Rent2", rentBanner.gameObject).AddComponent<Image>();
        rentBanner.rentCharacter3 = Make("Rent3", rentBanner.gameObject).AddComponent<Image>();

        GameObject.scene.ForEach(g => g.SendMessage("Awake"));
    }
}
