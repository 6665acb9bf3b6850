/*
 * Tab bar that switches between the inventory, party and skill dialogs of the main UI. Each button
 * calls SetState, which closes the other two dialogs and opens the chosen one through the main
 * dialog singleton.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITab : MonoBehaviour {

    public Button inven;
    public Button party;
    public Button skill;

    public GameObject img_inven;
    public GameObject img_party;
    public GameObject img_skill;

    public enum eTAB_STATE
    {
        none,
        inven,
        party,
        skill,
    }

    /// <summary>
    /// Last requested tab; SetState ignores a request equal to it.
    /// </summary>
    private eTAB_STATE m_state = eTAB_STATE.none;

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The tab bar is re-activated if hidden. For skill and party, the dialog opens only if its
    /// reference on the main dialog is null, closing the other two first. If it is already open the
    /// state falls back to none, so pressing the same tab again re-enters the switch instead of
    /// being ignored. The inventory case tests whether the inventory dialog's object is active
    /// rather than null, so it assumes that dialog always exists.
    /// </summary>
    public void SetState(eTAB_STATE _state)
    {
        if (m_state == _state)
            return;

        if(!gameObject.activeSelf)
            gameObject.SetActive(true);

        m_state = _state;

        switch (_state)
        {
            case eTAB_STATE.skill:
                if (MonoSingletonBase<UIMainDlg>.instance.skillDlg == null)
                {
                    if (null != MonoSingletonBase<UIMainDlg>.instance.partyDlg)
                        MonoSingletonBase<UIMainDlg>.instance.partyDlg.Close();

                    if (null != MonoSingletonBase<UIMainDlg>.instance.invenDlg)
                        MonoSingletonBase<UIMainDlg>.instance.invenDlg.Close();

                    MonoSingletonBase<UIMainDlg>.instance.OpenSkill();
                }
                else
                    m_state = eTAB_STATE.none;

                break;
            case eTAB_STATE.party:
                if (MonoSingletonBase<UIMainDlg>.instance.partyDlg == null)
                {
                    if (null != MonoSingletonBase<UIMainDlg>.instance.skillDlg)
                        MonoSingletonBase<UIMainDlg>.instance.skillDlg.Close();

                    if (null != MonoSingletonBase<UIMainDlg>.instance.invenDlg)
                        MonoSingletonBase<UIMainDlg>.instance.invenDlg.Close();

                    MonoSingletonBase<UIMainDlg>.instance.OpenParty();
                }
                else
                    m_state = eTAB_STATE.none;

                break;
            case eTAB_STATE.inven:
                if (MonoSingletonBase<UIMainDlg>.instance.invenDlg.gameObject.activeSelf == false)
                {
                    if (null != MonoSingletonBase<UIMainDlg>.instance.partyDlg)
                        MonoSingletonBase<UIMainDlg>.instance.partyDlg.Close();

                    if (null != MonoSingletonBase<UIMainDlg>.instance.skillDlg)
                        MonoSingletonBase<UIMainDlg>.instance.skillDlg.Close();

                    MonoSingletonBase<UIMainDlg>.instance.OpenInven();
                }
                else
                    m_state = eTAB_STATE.none;
                break;
        }
    }

    private void OnChange_Inven()
    {
        SetState(eTAB_STATE.inven);
    }

    private void OnChange_Info()
    {
        SetState(eTAB_STATE.party);
    }

    private void OnChange_Skill()
    {
        SetState(eTAB_STATE.skill);
    }

    // Use this for initialization
    void Awake () {

        // Unassigned buttons are skipped; the party button is wired to OnChange_Info, which
        // selects the party state.
        if (null != inven)
            inven.onClick.AddListener(OnChange_Inven);

        if (null != party)
            party.onClick.AddListener(OnChange_Info);

        if (null != skill)
            skill.onClick.AddListener(OnChange_Skill);

        // All three image objects start hidden.
        if (null != img_inven)
            img_inven.SetActive(false);
        
        if (null != img_party)
            img_party.SetActive(false);
        
        if (null != img_skill)
            img_skill.SetActive(false);
    }
}
