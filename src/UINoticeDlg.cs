using UnityEngine;

/// <summary>
/// Notices wait until the tutorial is complete.
/// </summary>
public class UINoticeDlg : UIPopupDlg
{
    public static bool isCompleteTutorial = false;
}
