using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A skill an entity holds: its record, level and running cooldown.
/// </summary>
public class Skill
{
    protected SkillRecord m_record;
    protected int m_level;
    protected float m_coolTime;

    public Skill(SkillRecord _record, int _level)
    {
        m_record = _record;
        m_level = _level;
    }

    public SkillRecord getRecord { get { return m_record; } }
    public int getLevel { get { return m_level; } }
    public float getCoolTime { get { return m_coolTime; } }

    /// <summary>
    /// Ready when no cooldown is left.
    /// </summary>
    public bool isEnableCoolTime { get { return 0.0f >= m_coolTime; } }

    public void SetLevel(int _level) { m_level = _level; }

    public void SetCoolTime(float _time)
    {
        m_coolTime = (0.0f > _time) ? 0.0f : _time;
    }

    /// <summary>
    /// Refills the list with the skill's targets, nearest first: living members of the entity's
    /// own team for a PARTY skill, living opponents otherwise, up to the record's Target_Count.
    /// </summary>
    public static void SetAttackTargetList(EntityBase _entity, Skill _skill, List<EntityBase> _targetList)
    {
        eENTITY_TYPE team = _entity.getData.teamType;
        if (eSkl_Target.ENEMY == _skill.getRecord.Skl_Target)
            team = (eENTITY_TYPE.USER == team) ? eENTITY_TYPE.MONSTER : eENTITY_TYPE.USER;

        XcSingleton<GameLogicMgr>.Instance.FindTarget(_entity, team, _skill.getRecord.Target_Count, _targetList);
    }
}
