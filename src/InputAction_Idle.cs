/*
 * Idle state that polls its input checks, rotate first and then move, on each Update, and resets
 * them on every Enter.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 입력 작업 매니저 - 대기 상태
/// </summary>
public class InputAction_Idle : InputActionBase
{
    //==================================================================
    #region - 멤버 변수

    protected List<InputCheckBase> m_checkList = new List<InputCheckBase>();

    #endregion
    //==================================================================
    #region - 생성자

    public InputAction_Idle() : base(eINPUT_ACTION.IDLE)
    {
        m_checkList.Add(new InputCheck_Rotate());
        m_checkList.Add(new InputCheck_Move());
    }

    #endregion
    //==================================================================

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);

        // Re-initialising clears the isCheck flags and any half-finished touch tracking left over
        // from before the switch to ACTION.
        for (int i = 0; i < m_checkList.Count; ++i)
            m_checkList[i].Init();
    }
    public override void Update()
    {
        base.Update();

        for (int i = 0; i < m_checkList.Count; ++i)
        {
            m_checkList[i].Update();
            // The first check that reports a hit ends the loop, so a rotate hit skips the move
            // check for that Update.
            if (m_checkList[i].isCheck)
                break;
        }
    }
    public override void End()
    {
        base.End();
    }
}
