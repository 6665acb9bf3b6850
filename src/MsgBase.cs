using UnityEngine;

/// <summary>
/// A message handed to the current state of a state machine; msgType tells which.
/// </summary>
public class MsgBase
{
    protected eMSG_TYPE m_msgType;

    public MsgBase(eMSG_TYPE _msgType)
    {
        m_msgType = _msgType;
    }

    public eMSG_TYPE msgType
    {
        get { return m_msgType; }
    }
}
