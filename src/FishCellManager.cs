using System.Collections.Generic;
using UnityEngine;

public class FishCellManager : MonoBehaviour
{
    // The effects on the fish cells, set in the scene.
    public List<GameObject> listEffect = new List<GameObject>();

    public void ForceEndEffect()
    {
        for (int i = 0; i < listEffect.Count; i++)
        {
            listEffect[i].SetActive(false);
        }
    }
}
