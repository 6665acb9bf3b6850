/*
 * Short-lived action state: on its first Update after entering, it hands control straight back to
 * idle.
 */
using UnityEngine;

/// <summary>
/// 입력 작업 매니저 - 행동 상태
/// </summary>
public class InputAction_Action : InputActionBase
{
    public InputAction_Action() : base(eINPUT_ACTION.ACTION) { }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);
    }
    public override void Update()
    {
        base.Update();
        // Switching back lets the idle input checks run again.
        InputActionMgr.instance.SetState(eINPUT_ACTION.IDLE);
    }
    public override void End()
    {
        base.End();
    }
}
