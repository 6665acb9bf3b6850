using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A party slot's skill line: the skill's name and level, and the effect played on an upgrade.
/// </summary>
public class UIUserSkillInfo : MonoBehaviour
{
    public Text textSkill;
    public UISkillEffect skillEffect;

    public void Reset(UserSaveData _data)
    {
        SkillRecord record = _data.getSkillRecord;
        textSkill.text = (null == record) ? string.Empty : string.Format("{0} Lv.{1}", record.GetName(), _data.skill_level);
    }
}
