/*
 * Starts the FadeOut state on the Animator of its own object.
 */
using UnityEngine;

public class LoadingScreenScript : MonoBehaviour {

    public void fadeGameOut()
    {
        GetComponent<Animator>().Play("FadeOut");
    }
}
