/*
 * Base for one input check polled by the idle state; isCheck tells whether the last Update
 * recognised input, and Init clears it.
 */
using UnityEngine;

public class InputCheckBase
{
    //==================================================================
    #region - 멤버 변수

    protected bool m_isCheck;

    #endregion
    //==================================================================
    #region - 프로퍼티

    public bool isCheck { get { return m_isCheck; } }

    #endregion
    //==================================================================

    public virtual void Init()
    {
        m_isCheck = false;
    }
    public virtual void Update() { }
}
