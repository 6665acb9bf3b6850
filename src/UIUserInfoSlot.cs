/*
 * A dialog opens the slot with a state, a party member's save and a callback. Open stores these,
 * clears the selection mark, and fills the texts through Reset, which can be called again after
 * the save changes. The skill line is shown only in the skill state, but it is refreshed in both
 * states. A click passes the slot itself to the callback, so the dialog can read its save data and
 * mark it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One party member's slot in a dialog: name, level and, in the skill state, its skill line.
/// Clicking it hands the slot to the dialog's click event.
/// </summary>
public class UIUserInfoSlot : MonoBehaviour
{
    public enum eSTATE
    {
        party,
        skill,
    }

    public Text textNumber;
    public Text textName;
    public Text textLevel;
    public Button btnClick;
    public GameObject selectImage;
    public UIUserSkillInfo userSkillInfo;

    protected eSTATE m_state;
    protected UserSaveData m_userSaveData;
    protected System.Action<UIUserInfoSlot> m_clickEvent;

    /// <summary>
    /// This uses activeSelf, so the slot counts as open even while a parent is hidden.
    /// </summary>
    public bool isOpen { get { return gameObject.activeSelf; } }
    public UserSaveData getUserSaveData { get { return m_userSaveData; } }

    public void Open(eSTATE _state, UserSaveData _data, System.Action<UIUserInfoSlot> _clickEvent)
    {
        gameObject.SetActive(true);
        m_state = _state;
        m_userSaveData = _data;
        m_clickEvent = _clickEvent;
        SetSelect(false);
        Reset();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Reset()
    {
        textName.text = m_userSaveData.getRecord.getName;
        // Level 3 shows as "Lv.3".
        textLevel.text = string.Format("Lv.{0}", m_userSaveData.level);

        userSkillInfo.gameObject.SetActive(eSTATE.skill == m_state);
        userSkillInfo.Reset(m_userSaveData);
    }

    public void SetSelect(bool _isSelect)
    {
        selectImage.SetActive(_isSelect);
    }

    private void OnClick()
    {
        // With a null callback, a click does nothing.
        if (null != m_clickEvent)
            m_clickEvent(this);
    }

    void Awake()
    {
        // The listener is added once, in Awake, and Open only replaces the callback, so reopening
        // the slot never adds a second listener.
        btnClick.onClick.AddListener(OnClick);
    }
}
