using UnityEngine;

/// <summary>
/// The dialog that swaps party members; other dialogs wait while it is open.
/// </summary>
public class UIPartyReplaceDlg : UIPopupDlg
{
    public UITab tab;
}
