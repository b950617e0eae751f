/*
 * Shows three rentable characters supplied by BannerManager. Start copies their IDs and sets each
 * image from that cat's sprite. TryCharacter rents one of them, and enabling the banner hides the
 * normal banners.
 */
using UnityEngine;
using UnityEngine.UI;

public class RentBannerScript : MonoBehaviour {
    private int[] characterID=new int[3];
    public Image rentCharacter1;
    public Image rentCharacter2;
    public Image rentCharacter3;

	// Use this for initialization
	void Start () {
        int[] charList = BannerManager.instance.getRentChars();

        // getRentChars must return at least three IDs.
        for (int i = 0; i < 3; i++)
        {
            characterID[i] = charList[i];
            Sprite characterImage= CatSelectionData.getCatData(charList[i]).GetComponent<Image>().sprite;

            if (i == 0)
            {
                rentCharacter1.sprite = characterImage;
            }
            else if (i == 1)
            {
                rentCharacter2.sprite=characterImage;
            }
            else if(i==2)
            {
                rentCharacter3.sprite = characterImage;
            }
        }
	}

    /// <summary>
    /// charNumb is a button index from 0 to 2; for example, 1 rents the second ID.
    /// </summary>
    public void TryCharacter(int charNumb)
    {
        DataManager.instance.rentACharacter(characterID[charNumb]);
    }

    void OnEnable()
    {
        DataManager.instance.DesactivateNormalBanners();
    }
}
