using UnityEngine;

// The pop-ups' base
public class PopUp : MonoBehaviour
{
    public UIPanel MainPanel;
}
