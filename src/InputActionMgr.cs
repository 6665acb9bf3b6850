/*
 * Lazily created singleton that owns the input-action state machine, registering an idle and an
 * action state and starting in idle.
 */
using UnityEngine;

/// <summary>
/// 입력 작업 매니저
/// </summary>
public class InputActionMgr : FsmMgr<eINPUT_ACTION>
{
    #region 인스턴스

    private static InputActionMgr m_instnace = null;

    public InputActionMgr() { }

    public static InputActionMgr instance
    {
        get
        {
            if (m_instnace == null)
            {
                m_instnace = new InputActionMgr();
                // Init runs only here, so a manager built directly with the public constructor has
                // no states until Init is called.
                m_instnace.Init();
            }

            return m_instnace;
        }
    }

    #endregion

    /// <summary>
    /// 초기화
    /// </summary>
    public override bool Init()
    {
        base.Init();

        AddFsm(eINPUT_ACTION.IDLE, new InputAction_Idle());
        AddFsm(eINPUT_ACTION.ACTION, new InputAction_Action());

        SetState(eINPUT_ACTION.IDLE);
        return true;
    }
}
