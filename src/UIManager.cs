/*
 * UIManager holds one PopUpManager, a plain list of open pop-ups that AddPopUp appends to and
 * RemovePopUp takes from.
 */
using System.Collections.Generic;

public class UIManager : MonoSingleton<UIManager>
{
    public PopUpManager PopUpMgr = new PopUpManager();
}

// Keeps the open pop-ups.
public class PopUpManager
{
    public List<PopUp> listPopUp = new List<PopUp>();

    public void AddPopUp(PopUp _popUp)
    {
        listPopUp.Add(_popUp);
    }

    public void RemovePopUp(PopUp _popUp)
    {
        listPopUp.Remove(_popUp);
    }
}
