using UnityEngine;

/// <summary>
/// A party member's details: its stats and its skill.
/// </summary>
public class UIUserInfoDlg : UIPopupDlg
{
    public UIUserAttriInfo attriInfo;
    public UISkillInfo skillInfo;

    public void Open(UserSaveData _data)
    {
        base.Open();

        attriInfo.Open(_data.entityBase.getData);

        if (null != _data.getSkillRecord)
            skillInfo.Open(_data.getSkillRecord);
        else
            skillInfo.Close();
    }
}
