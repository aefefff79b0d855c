using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows how many objectives of the active Level_ObjectiveCollect are collected, out of the number needed.
/// </summary>
public class PickDropManament : MonoBehaviour {

    public Text _CountText;

    public void UIneedsUpdate(){
        Level_ObjectiveCollect level = FindObjectOfType<Level_ObjectiveCollect>();
        _CountText.text = level.collectedObjectives + "/" + level.NumberofObjectives;
    }
}
