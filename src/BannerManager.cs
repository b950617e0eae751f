/*
 * Awake stores the instance in a static field, and bannerTime is fixed at two seconds.
 * getRentChars picks three different cat ids that are not the current cat.
 */
using System.Collections.Generic;
using UnityEngine;

public class BannerManager : MonoBehaviour {

    public static BannerManager instance;

    void Awake ()
    {
        instance = this;
    }

    public float bannerTime()
    {
        return 2f;
    }

    public int[] getRentChars()
    {
        List<int> chars = new List<int>();
        int catCount = DataManager.instance.catSelectionPrefab.transform.childCount;
        // Draws again until three ids pass. This needs at least four cats: with current cat 1 of
        // four, it returns 0, 2 and 3 in some order.
        while (chars.Count < 3)
        {
            int id = Random.Range(0, catCount);
            if (id != DataManager.characterValue && !chars.Contains(id))
                chars.Add(id);
        }
        return chars.ToArray();
    }
}
