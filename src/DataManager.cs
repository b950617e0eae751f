/*
 * Holds the scene links that other scripts reach through the static instance set in Awake. The
 * chosen cat id and the premium flag are static and outlive a scene reload. It reports whether
 * every cat is unlocked, switches the cat to a rented one and hides the normal banners.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

    public static DataManager instance;
    public static bool FRENCH_PREMIUM_BUILD = false;
    public static int characterValue;
    public bool giveTestMoney;
    public bool tutorialCompleted;
    public VeltenixSocialScript _veltenixSocialScript;
    public PlayerScript playerScript;
    public GameObject catSelectionPrefab;
    public StartScript _startScript;
    public CatScript catScript;
    public GameObject[] normalBanners;

    void Awake ()
    {
        instance = this;
    }

    // Every cat is unlocked: no reward is left to earn.
    public bool gameEnd()
    {
        // With no cats the loop never runs and the result is true.
        for (int i = 0; i < catSelectionPrefab.transform.childCount; i++)
        {
            if (!CatSelectionData.getCatData(i).unlocked)
                return false;
        }
        return true;
    }

    public void rentACharacter(int id)
    {
        characterValue = id;
        catScript.StartGame(CatSelectionData.getCatData(id).skinName);
    }

    public void DesactivateNormalBanners()
    {
        // normalBanners must be set; an empty array does nothing.
        foreach (GameObject banner in normalBanners)
            banner.SetActive(false);
    }
}
