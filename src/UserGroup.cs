using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The party in play: one entity for each filled save slot.
/// </summary>
public class UserGroup
{
    public const float member_gab = 1.5f;

    /// <summary>
    /// Builds the members' entities side by side, the main character first.
    /// </summary>
    public void Create()
    {
        UserData userData = XcSingleton<GameInfoMgr>.Instance.userData;
        userData.m_lifeEntityList.Clear();

        for (int i = 0; i < UserData.max_count; ++i)
        {
            UserSaveData data = userData.GetUserData(i);
            if (data.isEmpty)
                continue;

            EntityData entityData = new EntityData(data.getRecord, eENTITY_TYPE.USER, data.getLevel, data.skill_level);
            entityData.spawnPos = new Vector3(i * member_gab, 0, 0);
            data.entityBase = new EntityBase(entityData);
            ResetEntity(data);

            userData.m_lifeEntityList.Add(data.entityBase);
            XcSingleton<GameLogicMgr>.Instance.AddEntity(data.entityBase);
        }
    }

    /// <summary>
    /// Takes each member's level, level cap, age and skill level from its save again; with
    /// _isFullHp its HP is refilled as well.
    /// </summary>
    public void ResetEntity(bool _isFullHp)
    {
        UserData userData = XcSingleton<GameInfoMgr>.Instance.userData;
        for (int i = 0; i < UserData.max_count; ++i)
        {
            UserSaveData data = userData.GetUserData(i);
            if (null == data.entityBase)
                continue;

            ResetEntity(data);
            if (_isFullHp)
                data.entityBase.getData.SetHp(data.entityBase.getData.getMaxHp);
        }
    }

    private void ResetEntity(UserSaveData _data)
    {
        EntityData entityData = _data.entityBase.getData;
        entityData.exp.SetLevel(_data.getLevel);
        entityData.maxLevel = _data.maxlevel;
        entityData.age = _data.age;
        if (null != entityData.getSkill)
            entityData.getSkill.SetLevel(_data.skill_level);
    }
}
