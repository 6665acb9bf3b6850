using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What an entity attacks with and whom: the skill in use, its targets, the hits left, the time
/// left of the current hit, the NPC it is dealing with and the last damage it dealt.
/// </summary>
public class EntityAttackData
{
    protected Skill m_skill;
    protected List<EntityBase> m_targetList = new List<EntityBase>();
    protected int m_hitCount;
    protected float m_hitRemainTime;
    protected NpcBase m_targetNpc;
    protected float m_damage;

    public Skill getSkill { get { return m_skill; } }
    public List<EntityBase> getTargetList { get { return m_targetList; } }
    public int getHitCount { get { return m_hitCount; } }
    public float getHitRemainTime { get { return m_hitRemainTime; } }
    public NpcBase getTargetNpc { get { return m_targetNpc; } }
    public float getDamage { get { return m_damage; } }

    /// <summary>
    /// The first target, or null when there is none.
    /// </summary>
    public EntityBase getTarget
    {
        get { return (0 < m_targetList.Count) ? m_targetList[0] : null; }
    }

    public void SetSkill(Skill _skill) { m_skill = _skill; }
    public void SetHitCount(int _count) { m_hitCount = _count; }
    public void SetHitRemainTime(float _time) { m_hitRemainTime = _time; }
    public void SetTargetNpc(NpcBase _npc) { m_targetNpc = _npc; }
    public void SetDamage(float _damage) { m_damage = _damage; }

    public void Update()
    {
        if (0.0f < m_hitRemainTime)
            m_hitRemainTime = System.Math.Max(0.0f, m_hitRemainTime - Time.deltaTime);
    }
}
