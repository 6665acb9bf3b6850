/*
 * Skill upgrade screen: it lists each living party member in a row of slots, lets the player
 * select one, and shows that member's skill name, level step and gold cost. A confirmed upgrade
 * raises the skill level, charges gold and saves. AwakeLogic builds the slots and Open fills them.
 * Slots report clicks to ClickEvent, which keeps the single selection in m_select and refreshes
 * the labels through ResetSelect. The Up button runs OnClickUp, which checks the preconditions and
 * opens a confirmation popup; its Yes button calls back into OnEventSkillUp, which applies the
 * upgrade.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISkillDlg : UIPopupDlg {

    public Text textLevel;

    public Text textCost;

    public Text textSkillName;

    public Button btnShowInfo;

    public Button btnUp;

    /// <summary>
    /// AwakeLogic replaces whatever array is assigned here with one slot per UserData.max_count, so
    /// slot i matches user data index i in Open.
    /// </summary>
    public UIUserInfoSlot[] userInfoList;

    public Transform attachParent;

    public UISkillPopUp skillPopup;

    public UIUserInfoDlg popup;

    public UITab tab;

    /// <summary>
    /// The one currently selected slot, or null when nothing is selected; ResetSelect, OnClickUp
    /// and OnEventSkillUp all act on it.
    /// </summary>
    private UIUserInfoSlot m_select;

    /// <summary>
    /// Horizontal spacing between created slots; slot i is placed at x = i * gab, so with 180 the
    /// third slot sits at x = 360.
    /// </summary>
    public float gab = 180.0f;

    /// <summary>
    /// Holds the last message box opened by OnClickUp or OnEventSkillUp.
    /// </summary>
    public UIMsgBox msgPopup;

    /// <summary>
    /// Closing hides the top banner ad shown in AwakeLogic. With no party-replace dialog open it
    /// restores the main buttons and unpauses the game; otherwise it only clears that dialog's tab
    /// highlight to none.
    /// </summary>
    public override void OnClick_Close()
    {
        base.OnClick_Close();
        AdMgr.instance.HideAD_TopBanner();

        if (null == MonoSingletonBase<UIMainDlg>.instance.partyReplaceDlg)
        {
            MonoSingletonBase<UIMainDlg>.instance.SetMainBtnActive(true);
            XcSingleton<GameLogicMgr>.Instance.SetUIPause(false);
        }
        else if (null != MonoSingletonBase<UIMainDlg>.instance.partyReplaceDlg && null != MonoSingletonBase<UIMainDlg>.instance.partyReplaceDlg.tab)
        {
            MonoSingletonBase<UIMainDlg>.instance.partyReplaceDlg.tab.SetState(UITab.eTAB_STATE.none);
        }
    }

    public void ResetSelectSlot()
    {
        if (null == m_select)
            return;

        m_select.SetSelect(false);
        m_select = null;
    }

    /// <summary>
    /// Selection toggle: clicking the selected slot deselects it, clicking another slot moves the
    /// selection, and clicking with nothing selected selects it. Every path ends in ResetSelect so
    /// the labels match m_select.
    /// </summary>
    public void ClickEvent(UIUserInfoSlot _slot)
    {
        if (m_select == _slot)
        {
            m_select.SetSelect(false);
            m_select = null;
            ResetSelect();
            return;
        }
        if (null != m_select)
        {
            m_select.SetSelect(false);
            m_select = _slot;
            m_select.SetSelect(true);
            ResetSelect();
            return;
        }
        if (null == m_select)
        {
            m_select = _slot;
            m_select.SetSelect(true);
            ResetSelect();
            return;
        }
    }

    /// <summary>
    /// With no selection or no skill record, the labels are cleared and the cost shows "0". If the
    /// selected member has no skill, the method returns early and the labels keep their previous
    /// values. For skill_level 3 the level label reads "Lv.3 ▶ Lv.4" and the cost is
    /// GetSkillUp_NeedGold(3) formatted as gold.
    /// </summary>
    private void ResetSelect()
    {
        if (null == m_select)
        {
            textLevel.text = string.Empty;
            textCost.text = "0";
            textSkillName.text = string.Empty;
            return;
        }

        if (!m_select.getUserSaveData.isHaveSkill)
            return;

        SkillRecord skillRecord = m_select.getUserSaveData.getSkillRecord;
        if (skillRecord == null)
        {
            textLevel.text = string.Empty;
            textCost.text = "0";
            textSkillName.text = string.Empty;
            return;
        }

        textSkillName.text = skillRecord.GetName();
        textLevel.text = string.Format("Lv.{0} ▶ Lv.{1}", m_select.getUserSaveData.skill_level, m_select.getUserSaveData.skill_level + 1);
        textCost.text = MathUtil.GetGoldString(Define.GetSkillUp_NeedGold(m_select.getUserSaveData.skill_level));
    }

    /// <summary>
    /// Each slot whose user data is empty or whose entity is not alive is closed; the rest open in
    /// skill mode with ClickEvent as their click handler. The labels are then cleared and slot 0 is
    /// passed to ClickEvent. Because ClickEvent toggles, slot 0 is deselected instead if it is
    /// still the selection from an earlier opening.
    /// </summary>
    public override void Open()
    {
        base.Open();

        if (null != textSkillName)
            textSkillName.text = string.Empty;

        if (null != tab)
            tab.SetState(UITab.eTAB_STATE.skill);

        float speed = 0;
        for (int i = 0; i < userInfoList.Length; ++i)
        {
            UserSaveData data = XcSingleton<GameInfoMgr>.Instance.userData.GetUserData(i);
            if (data.isEmpty)
            {
                userInfoList[i].Close();
                continue;
            }

            if (!EntityBase.IsLife(data.entityBase))
            {
                userInfoList[i].Close();
                continue;
            }

            speed += data.getRecord.moveSpeed;

            userInfoList[i].Open(UIUserInfoSlot.eSTATE.skill, data, ClickEvent);
        }

        if (null != textLevel)
            textLevel.text = string.Empty;

        if (null != textCost)
            textCost.text = "0";

        ClickEvent(userInfoList[0]);
    }

    /// <summary>
    /// Refreshes only the slots that Open left open.
    /// </summary>
    public void Reset()
    {
        for (int i = 0; i < userInfoList.Length; ++i)
        {
            if (!userInfoList[i].isOpen)
                continue;

            userInfoList[i].Reset();
        }
        
    }

    /// <summary>
    /// Also closes any timed message popup and the member info popup opened by OnShowInfo.
    /// </summary>
    public override void Close()
    {
        base.Close();
        XcSingleton<UIMsgBoxMgr>.Instance.CloseMsgPopup();

        if (null != popup)
            popup.Close();
    }

    /// <summary>
    /// Checks run in order: a selection with a skill, no party-replace dialog open (message 2949),
    /// skill level below the maximum for the member's level (message 840), and enough gold (message
    /// 820). Only when all pass does it open the confirmation popup, passing OnEventSkillUp as the
    /// action for its Yes button.
    /// </summary>
    private void OnClickUp()
    {
        if (null == m_select)
            return;

        if (!m_select.getUserSaveData.isHaveSkill)
            return;

        if (MonoSingletonBase<UIMainDlg>.instance.partyReplaceDlg != null)
        {
            msgPopup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(2949), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }

        int skill_level = m_select.getUserSaveData.skill_level;
        int level = m_select.getUserSaveData.getLevel;
        long gold = Define.GetSkillUp_NeedGold(skill_level);

        if (skill_level >= Define.GetMaxSkillLevel(level))
        {
            msgPopup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(840), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }

        if (XcSingleton<GameInfoMgr>.Instance.gameData.getGold < gold)
        {
            msgPopup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(820), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }

        skillPopup = UIPopupDlg.OpenDlg<UISkillPopUp>("ui/Popup/Prefabs/SkillUpgrade_Popup", -1500);
        skillPopup.Open(OnEventSkillUp, m_select.getUserSaveData);
    }

    /// <summary>
    /// The gold and maximum-level checks are repeated here, so they use the values current when Yes
    /// is pressed. The cost is taken from the level before the increment.
    /// </summary>
    private void OnEventSkillUp()
    {
        if (null == m_select)
            return;

        if (m_select.getUserSaveData == null)
            return;

        if (!EntityBase.IsLife(m_select.getUserSaveData.entityBase))
            return;

        int skill_level = m_select.getUserSaveData.skill_level;
        int level = m_select.getUserSaveData.getLevel;
        long gold = Define.GetSkillUp_NeedGold(skill_level);

        Skill skill = m_select.getUserSaveData.entityBase.getData.getSkill;
        if (skill == null)
            return;

        if (XcSingleton<GameInfoMgr>.Instance.gameData.getGold < gold)
        { 
            msgPopup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(820), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }

        if (skill_level >= Define.GetMaxSkillLevel(level))
        {
            msgPopup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(840), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }

        // The saved level is raised first and then pushed into the live Skill object, so both hold
        // the new level before gold is spent and the game is saved.
        m_select.getUserSaveData.skill_level = m_select.getUserSaveData.skill_level + 1;
        m_select.userSkillInfo.skillEffect.Open();

        skill.SetLevel(m_select.getUserSaveData.skill_level);

        // Gold is charged by adding the negative cost.
        XcSingleton<GameInfoMgr>.Instance.gameData.AddGold(-gold);

        XcSingleton<GameInfoMgr>.Instance.acvData.UpdateArchivement(eACV_TYPE.SKL_UPGRADE, 1, false);

        XcSingleton<GameInfoMgr>.Instance.Save();

        // Reset refreshes the slot displays and ResetSelect refreshes the labels, which now show
        // the new level step and cost.
        Reset();
        ResetSelect();

        SoundMgr.Instance.PlaySound_2D("Sound/FX/Friend_S", WrapMode.Once);

        // Only passive skills trigger a reset of the user group's entities after the level change.
        if(skill.getRecord.Skl_Type == eSkl_Type.PASSIVE)
            XcSingleton<GameLogicMgr>.Instance.userGroup.ResetEntity(false);
    }

    /// <summary>
    /// With no selection, a timed popup (text 883) shows for 1.5 seconds. Only one info popup is
    /// opened at a time: while popup is non-null this returns without opening another.
    /// </summary>
    private void OnShowInfo()
    {
        if (m_select == null || m_select.getUserSaveData == null)
        {
            XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgPopup(XcSingleton<TableMgr>.Instance.stringTable.GetText(883), 1.5f, 0.0f);
            return;
        }

        if (null != popup)
            return;

        popup = UIPopupDlg.OpenDlg<UIUserInfoDlg>("ui/Popup/Prefabs/BasicInfo", -1500);
        popup.Open(m_select.getUserSaveData);
    }

    public override void AwakeLogic()
    {
        base.AwakeLogic();

        // The top banner ad shown here is hidden again in OnClick_Close.
        AdMgr.instance.ShowAD_TopBanner(m_animatoer.transform, false, 15, true);

        if (null != btnUp)
        {
            // The button sound listener is added before the action, so it plays first on each
            // click.
            btnUp.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
            btnUp.onClick.AddListener(OnClickUp);
        }

        if(null != btnShowInfo)
        {
            btnShowInfo.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
            btnShowInfo.onClick.AddListener(OnShowInfo);
        }

        userInfoList = new UIUserInfoSlot[UserData.max_count];
        for (int i = 0; i != UserData.max_count; ++i)
        {
            // Each slot is created from a prefab under attachParent and labelled with its 1-based
            // position.
            GameObject obj = ResUtil.CreateGameObject("UI/Popup/Prefabs/UIUserInfoSlot", attachParent);
            obj.transform.localPosition = new Vector3(i * gab, 0, 0);

            userInfoList[i] = obj.GetComponent<UIUserInfoSlot>();
            userInfoList[i].textNumber.text = (i + 1).ToString();
        }
    }
}
