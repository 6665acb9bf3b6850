using UnityEngine;

/// <summary>
/// Opens message boxes, and the one message popup that closes by itself.
/// </summary>
public class UIMsgBoxMgr
{
    public const string prefab_path = "UI/Popup/Prefabs/MsgBox";

    protected UIMsgBox m_msgPopup;

    public UIMsgBox OpenMsgBox(string _text, UIMsgBox.eBTN_TYPE _btnType, UnityEngine.Events.UnityAction _okEvent, UnityEngine.Events.UnityAction _cancelEvent)
    {
        UIMsgBox msgBox = UIPopupDlg.OpenDlg<UIMsgBox>(prefab_path, -2000);
        msgBox.Open(_text, _btnType, _okEvent, _cancelEvent);
        return msgBox;
    }

    /// <summary>
    /// Shows the text for _time seconds at height _posY, replacing any popup still showing.
    /// </summary>
    public void OpenMsgPopup(string _text, float _time, float _posY)
    {
        CloseMsgPopup();

        m_msgPopup = UIPopupDlg.OpenDlg<UIMsgBox>(prefab_path, -2000);
        m_msgPopup.transform.localPosition = new Vector3(0, _posY, -2000);
        m_msgPopup.OpenPopup(_text, _time);
    }

    public void CloseMsgPopup()
    {
        if (null != m_msgPopup)
            m_msgPopup.Close();

        m_msgPopup = null;
    }
}
