/*
 * Pause, touch and position score are static and survive a reload; only isAlive belongs to each
 * player object.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

    public static bool gamePaused;
    public static bool _isTouching;
    public static int posScore;
    public bool isAlive = true;
}
