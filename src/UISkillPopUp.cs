/*
 * Confirmation popup for a skill upgrade: it shows the current and next level and the gold cost,
 * and on Yes runs the action supplied by the caller before closing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UISkillPopUp : UIPopupDlg {
    public Text textSkillName;
    public Text textPreLevel;
    public Text textNextLevel;

    public Text textNeedGold;

    public Button btnYes;

    protected UnityEngine.Events.UnityAction m_action;

    /// <summary>
    /// The dialog is opened first and then closed at once if the user data or its skill record is
    /// null; in that case no action is stored. The cost is GetSkillUp_NeedGold at the current
    /// level, shown with a "G" suffix.
    /// </summary>
    public virtual void Open(UnityEngine.Events.UnityAction _action, UserSaveData _usersavedata)
    {
        base.Open();

        if(_usersavedata == null)
        {
            Close();
            return;
        }

        SkillRecord skillRecord = _usersavedata.getSkillRecord;
        if (skillRecord == null)
        {
            Close();
            return;
        }

        m_action = _action;

        // texts
        textSkillName.text = skillRecord.GetName();
        textPreLevel.text = string.Format("Lv.{0}", _usersavedata.skill_level);
        textNextLevel.text = string.Format("Lv.{0}", _usersavedata.skill_level + 1);
        textNeedGold.text = string.Format("{0}G", MathUtil.GetGoldString(Define.GetSkillUp_NeedGold(_usersavedata.skill_level)));
    }

    /// <summary>
    /// The stored action runs before Close, so the caller applies the upgrade while this popup is
    /// still open.
    /// </summary>
    private void OnClickBuy()
    {
        m_action.Invoke();
        Close();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void AwakeLogic()
    {
        base.AwakeLogic();

        if (null != btnYes)
            btnYes.onClick.AddListener(OnClickBuy);
    }
}
