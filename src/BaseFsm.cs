using UnityEngine;

/// <summary>
/// One state of a state machine: Enter when the machine switches to it, Update each tick, End when
/// it switches away, SetMsg for messages sent to the machine.
/// </summary>
public class BaseFsm<T>
{
    protected T m_fsmType;

    public BaseFsm(T _fsmType)
    {
        m_fsmType = _fsmType;
    }

    public virtual void Enter(MsgBase _msg) { }
    public virtual void Update() { }
    public virtual void End() { }
    public virtual void SetMsg(MsgBase _msg) { }
}
