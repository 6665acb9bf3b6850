/*
 * Base state for the input-action machine, keyed by eINPUT_ACTION; Enter, Update and End only
 * forward to BaseFsm.
 */
using UnityEngine;

/// <summary>
/// 입력 작업 기본
/// </summary>
public class InputActionBase : BaseFsm<eINPUT_ACTION>
{
    public InputActionBase(eINPUT_ACTION _state) : base(_state) { }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);
    }
    public override void Update()
    {
        base.Update();
    }
    public override void End()
    {
        base.End();
    }
}
