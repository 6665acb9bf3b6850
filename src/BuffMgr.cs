using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs on one entity. Each starts when added and ends, and is removed, once its time is up.
/// </summary>
public class BuffMgr
{
    protected List<BuffBase> m_buffList = new List<BuffBase>();

    public List<BuffBase> getBuffList { get { return m_buffList; } }

    public void AddBuff(BuffBase _buff)
    {
        m_buffList.Add(_buff);
        _buff.Start();
    }

    /// <summary>
    /// Whether a buff of the type from that skill is on; with _isResetTime its time starts again.
    /// </summary>
    public bool IsExist(ePONTENCY_TYPE _type, int _skillIdx, bool _isResetTime)
    {
        return null != Find(_type, _skillIdx, _isResetTime);
    }

    public bool IsProtect()
    {
        return null != Find(ePONTENCY_TYPE.PROTECT, -1, false);
    }

    public bool IsImmunecc()
    {
        return null != Find(ePONTENCY_TYPE.IMMUNECC, -1, false);
    }

    public bool IsStun(bool _isResetTime)
    {
        return null != Find(ePONTENCY_TYPE.STUN, -1, _isResetTime);
    }

    public bool IsHorror(bool _isResetTime)
    {
        return null != Find(ePONTENCY_TYPE.HORROR, -1, _isResetTime);
    }

    /// <summary>
    /// Ends and removes every buff of that kind (BUFF or DEBUFF).
    /// </summary>
    public void ClearBuff_type(ePONTENCY_BUFF_TYPE _buffType)
    {
        foreach (BuffBase buff in m_buffList.ToArray())
        {
            if (buff.getBuffType != _buffType)
                continue;

            m_buffList.Remove(buff);
            buff.End();
        }
    }

    public void Update()
    {
        foreach (BuffBase buff in m_buffList.ToArray())
        {
            buff.Update();
            if (!buff.isEnd || !m_buffList.Remove(buff))
                continue;

            buff.End();
        }
    }

    /// <summary>
    /// A _skillIdx of -1 matches any skill.
    /// </summary>
    protected BuffBase Find(ePONTENCY_TYPE _type, int _skillIdx, bool _isResetTime)
    {
        foreach (BuffBase buff in m_buffList)
        {
            if (buff.getType != _type || (-1 != _skillIdx && buff.getSkillIdx != _skillIdx))
                continue;

            if (_isResetTime)
                buff.ResetTime();
            return buff;
        }
        return null;
    }
}
