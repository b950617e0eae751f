/*
 * Load empties the stub scene, then creates every object the game scripts look up. It wires the
 * HUD, the data manager, the cat selection and the rent banner through public fields, and keeps
 * the HUD, the cat and the rent banner in static fields for callers. Parents are given at
 * creation, so each object joins its parent's children in creation order. CatSelectionData finds
 * cats by that index and the tests find HUD parts by name path. Awake goes out only after every
 * object exists, because adding a component in the stub does not call it.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds the main scene as the editor laid it out, and sends Awake.
public static class MainScene
{
	public static HUDScript hud;
	public static CatScript cat;
	public static RentBannerScript rentBanner;

	/// <summary>
	/// Sets activeSelf directly, so an object made inactive starts that way and no OnEnable message
	/// is sent while building.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true) => new GameObject(name, parent) { activeSelf = active };
	/// <summary>
	/// Returns the new component rather than its object, so callers can keep the typed reference.
	/// </summary>
	static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() => Make(name, parent, active).AddComponent<T>();

	/// <summary>
	/// Each button gets a Button, an Image and a child named Icon; the premium-build test expects
	/// all three to be switched off.
	/// </summary>
	static void MakeButton(string name, GameObject parent, bool active = true)
	{
		GameObject button = Make(name, parent, active);
		button.AddComponent<Button>();
		button.AddComponent<Image>();
		Make("Icon", button);
	}

	public static void Load()
	{
		MonoBehaviour.ClearScene();
		Make<Camera>("Main Camera").transform.position = new Vector3 { z = -10 };
		// Audio and GoBack are empty objects that are only looked up by name; the restart test
		// expects both to vanish.
		Make("Audio");
		Make("GoBack");
		cat = Make<SpriteRenderer>("Cat").gameObject.AddComponent<CatScript>();

		GameObject hudObject = Make("HUD");
		GameObject lostScreen = Make("LostScreen", hudObject);
		// Starts inactive; Program waits frame by frame until something activates it.
		GameObject buttons = Make("LostScreenButons", lostScreen, false);
		MakeButton("Leaderboard", buttons);
		MakeButton("Share", buttons);
		MakeButton("Options", buttons);
		// Mute starts inactive; the premium-build test expects it to be shown.
		MakeButton("Mute", buttons, false);
		Make<AnimScript>("Until Reward", lostScreen).gameObject.AddComponent<Animator>();
		// A second Share button with the same name but a different parent, so lookups must use the
		// full path.
		MakeButton("Share", Make("Character Claimed", Make("Get Reward", hudObject)));
		GameObject checkpoints = Make("Checkpoints", Make("CheckpointHolder", hudObject));
		Make("Image Shop", checkpoints);
		MakeButton("ShopButton", checkpoints);
		hud = hudObject.AddComponent<HUDScript>();
		hud.lostScreenButtons = buttons;
		hud.checkpointText = Make<Text>("Coins", checkpoints);
		hud.scoreText = Make<Text>("Score", hudObject);
		hud.highScoreText = Make<Text>("HighScore", lostScreen, false);
		hud.newHighScoreText = Make<Text>("NewHighScore", hudObject, false);
		hud.highScoreCongrat = Make<Text>("Congratulation", lostScreen);
		hud.highScoreCongrat.gameObject.AddComponent<Animator>();
		hud.loadScreen = Make<Animator>("LoadScreen", hudObject, false).gameObject;
		hud.loadScreen.AddComponent<LoadingScreenScript>();
		hud.paw = Make("Paw", hudObject, false);
		hud.highscorePopUp = Make("HighscorePopUp", hudObject, false);

		DataManager data = Make<DataManager>("DataManager");
		data.gameObject.AddComponent<BannerManager>();
		data._veltenixSocialScript = data.gameObject.AddComponent<VeltenixSocialScript>();
		data.playerScript = Make<PlayerScript>("Player");
		data.catScript = cat;
		data.catSelectionPrefab = Make("CatSelection", null, false);
		// The array order fixes the ids: Classic 0, Ninja 1, Monopoly 2, Astronaut 3. Only Classic
		// starts unlocked, and the default characterValue of 0 selects it.
		foreach (string skin in new[] { "Classic", "Ninja", "Monopoly", "Astronaut" })
		{
			CatSelectionData catData = Make<CatSelectionData>(skin, data.catSelectionPrefab);
			catData.skinName = skin;
			catData.unlocked = skin == "Classic";
			// The Resources stub names each sprite after its path, so a cat's sprite is named, for
			// example, Textures/Ninja.
			catData.gameObject.AddComponent<Image>().sprite = Resources.Load<Sprite>("Textures/" + skin);
		}
		data._startScript = Make<StartScript>("Start");
		data._startScript.catsBanner = Make("CatsBanner", data._startScript.gameObject, false);
		data.normalBanners = new[] { Make("NormalBanner") };
		// Starts inactive until a caller shows the banner with SetActive.
		rentBanner = Make<RentBannerScript>("RentBanner", null, false);
		rentBanner.rentCharacter1 = Make<Image>("Rent1", rentBanner.gameObject);
		rentBanner.rentCharacter2 = Make<Image>("Rent2", rentBanner.gameObject);
		rentBanner.rentCharacter3 = Make<Image>("Rent3", rentBanner.gameObject);

		// Awake reaches every object in creation order, inactive ones included. In Unity inactive
		// objects get no Awake. DataManager and BannerManager set their static instance here.
		GameObject.scene.ForEach(g => g.SendMessage("Awake"));
	}
}
