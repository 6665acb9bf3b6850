using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State machine: holds one state object a type and runs the current one. A type with no state
/// object can still be set; it then has no behaviour.
/// </summary>
public class FsmMgr<T>
{
    protected Dictionary<T, BaseFsm<T>> m_fsmList = new Dictionary<T, BaseFsm<T>>();
    protected BaseFsm<T> m_curFsm;
    protected T m_curFsmType;

    public T getCurFsmType
    {
        get { return m_curFsmType; }
    }

    public virtual bool Init()
    {
        m_fsmList.Clear();
        m_curFsm = null;
        m_curFsmType = default(T);
        return true;
    }

    public void AddFsm(T _type, BaseFsm<T> _fsm)
    {
        m_fsmList[_type] = _fsm;
    }

    /// <summary>
    /// Ends the current state, then enters the new one with the message.
    /// </summary>
    public virtual void SetState(T _type, MsgBase _msg = null)
    {
        if (null != m_curFsm)
            m_curFsm.End();

        m_curFsmType = _type;
        m_fsmList.TryGetValue(_type, out m_curFsm);

        if (null != m_curFsm)
            m_curFsm.Enter(_msg);
    }

    public virtual void Update()
    {
        if (null != m_curFsm)
            m_curFsm.Update();
    }

    public void SetMsg(MsgBase _msg)
    {
        if (null != m_curFsm)
            m_curFsm.SetMsg(_msg);
    }
}
