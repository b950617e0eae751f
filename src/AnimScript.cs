/*
 * Plays the UntilReward state on the Animator of its own object.
 */
using UnityEngine;

public class AnimScript : MonoBehaviour {

    public static int buttonsShowed;

    public void CallUntilReward()
    {
        GetComponent<Animator>().Play("UntilReward");
    }
}
