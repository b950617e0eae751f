/*
 * Holds only the cats banner, which the scene creates inactive under Start.
 */
using UnityEngine;

public class StartScript : MonoBehaviour {

    public GameObject catsBanner;
}
