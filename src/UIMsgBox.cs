/*
 * Open and OpenPopup use the same prefab and differ in their buttons. Open keeps OK and shows
 * Cancel only for YESNO_BTN, while OpenPopup hides both and starts a countdown that Update runs
 * down. OK and Cancel each close the box before calling their stored callback, which may be null.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A message with an OK button, or OK and Cancel; as a popup it shows no button and closes itself
/// after its time.
/// </summary>
public class UIMsgBox : UIPopupDlg
{
    public enum eBTN_TYPE
    {
        OK_BTN,
        YESNO_BTN,
    }

    public Text textDest;
    public Button btnOk;
    public Button btnCancel;

    protected UnityEngine.Events.UnityAction m_okEvent;
    protected UnityEngine.Events.UnityAction m_cancelEvent;
    /// <summary>
    /// These are the seconds left before a popup closes itself. A value of zero or less means there
    /// is no countdown, which is the case after Open.
    /// </summary>
    protected float m_closeTime;

    public void Open(string _text, eBTN_TYPE _btnType, UnityEngine.Events.UnityAction _okEvent, UnityEngine.Events.UnityAction _cancelEvent)
    {
        base.Open();
        textDest.text = _text;
        m_okEvent = _okEvent;
        m_cancelEvent = _cancelEvent;
        btnCancel.gameObject.SetActive(eBTN_TYPE.YESNO_BTN == _btnType);
    }

    public void OpenPopup(string _text, float _time)
    {
        base.Open();
        textDest.text = _text;
        m_closeTime = _time;
        btnOk.gameObject.SetActive(false);
        btnCancel.gameObject.SetActive(false);
    }

    private void OnClick_Ok()
    {
        Close();
        if (null != m_okEvent)
            m_okEvent();
    }

    private void OnClick_Cancel()
    {
        Close();
        if (null != m_cancelEvent)
            m_cancelEvent();
    }

    public override void AwakeLogic()
    {
        base.AwakeLogic();
        // These run in AwakeLogic, which UIPopupDlg.Awake calls after registering the dialog;
        // base.AwakeLogic wires btnClose first.
        btnOk.onClick.AddListener(OnClick_Ok);
        btnCancel.onClick.AddListener(OnClick_Cancel);
    }

    void Update()
    {
        if (0.0f >= m_closeTime)
            return;

        // For example, 2 seconds at 60 frames per second closes on about the 120th frame, and the
        // inherited Close destroys the box.
        m_closeTime -= Time.deltaTime;
        if (0.0f >= m_closeTime)
            Close();
    }
}
