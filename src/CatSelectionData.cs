using UnityEngine;

// One cat of the selection screen; its index under the selection is its id.
public class CatSelectionData : MonoBehaviour {

    public string skinName;
    public bool unlocked;

    public static CatSelectionData getCatData(int id)
    {
        return DataManager.instance.catSelectionPrefab.transform.GetChild(id).GetComponent<CatSelectionData>();
    }
}
