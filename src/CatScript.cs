/*
 * Swaps a cat sprite between normal and inverted versions in response to input. StartGame loads
 * both sprites from Resources by name, and Update then picks one each frame unless PlayerScript
 * reports a pause, using mouse-hold state or, when useTap is set, PlayerScript's touch flag.
 */
using UnityEngine;

public class CatScript : MonoBehaviour
{
    #region Private Property

    /// <summary>
    /// Cached in Start and read by StartGame, so StartGame must run after Start.
    /// </summary>
    private Transform _tran;
    private Sprite catSprite;
    private Sprite inversedCatSprite;
    bool showleftCat;

    #endregion

    #region Public Property

    public bool useTap;

    #endregion

    void Start ()
    {
        _tran = transform;
    }

    public void StartGame(string catSpriteName)
    {
        catSprite = Resources.Load<Sprite>("Textures/" +catSpriteName);
        // Needs a companion sprite named with an Inversed suffix under Textures, since
        // Resources.Load returns null when none exists.
        inversedCatSprite = Resources.Load<Sprite>("Textures/" + catSpriteName + "Inversed");
        GetComponent<SpriteRenderer>().sprite = catSprite;
        // Turns the cat to face the camera at the start of a round, with world up
        // keeping it upright.
        _tran.LookAt(_tran.position + Camera.main.transform.forward, Vector3.up);
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(useTap==false && !PlayerScript.gamePaused)
        {
            // In hold mode the inverted sprite stays while the button is held, and the normal one
            // returns on the release frame.
            if (Input.GetMouseButton(0))
            {
                GetComponent<SpriteRenderer>().sprite = inversedCatSprite;
            }

            else if (Input.GetMouseButtonUp(0))
            {
                GetComponent<SpriteRenderer>().sprite = catSprite;
            }
        }
        else if (useTap == true && !PlayerScript.gamePaused)
        {
            if (Input.GetMouseButtonDown(0))
            {
                showleftCat = !showleftCat;
            }
            // In tap mode the sprite follows PlayerScript's shared touch flag, not the mouse
            // button directly.
            if (!PlayerScript._isTouching)
            {
                GetComponent<SpriteRenderer>().sprite = catSprite;
            }
            else if(PlayerScript._isTouching)
            {
                GetComponent<SpriteRenderer>().sprite = inversedCatSprite;

            }
        }
    }



}
