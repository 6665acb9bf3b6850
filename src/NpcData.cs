/*
 * Keeps an NPC's type and hit points; HP starts full and is capped at the maximum whenever it is
 * set.
 */
using UnityEngine;

public class NpcData
{
    public eNPC_TYPE npcType;

    protected float m_hp;
    protected float m_maxHp;

    public NpcData(eNPC_TYPE _npcType, float _maxHp)
    {
        npcType = _npcType;
        m_maxHp = _maxHp;
        m_hp = _maxHp;
    }

    public float getHp { get { return m_hp; } }
    public float getMaxHp { get { return m_maxHp; } }

    public void SetHp(float _hp)
    {
        // Only the upper bound is applied, e.g. 120 with a max of 100 stores 100.
        m_hp = (_hp > m_maxHp) ? m_maxHp : _hp;
    }
}
