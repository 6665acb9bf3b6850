/*
 * Detects a single-finger swipe: it records where touch 0 goes down and, on release, turns a long
 * enough drag into a directional move and switches to the action state. Short touches stop
 * movement, and joypad mode opens a virtual pad instead.
 */
using UnityEngine;

public class InputCheck_Move : InputCheckBase
{
    //==================================================================
    #region - 멤버 변수

    protected bool m_isbegin;
    protected Vector3 m_begin_t0 = Vector3.zero;

    #endregion
    //==================================================================

    protected void Checking(bool _isUICheck)
    {
        if (false == m_isbegin)
            return;
        // The flag is cleared first, so each recorded press is resolved at most once.
        m_isbegin = false;

        if (MonoSingletonBase<GameMainLogic>.instance.moveWayIndex == (int)eUSER_MOVE_WAY.JOYPAD)
            return;

        var dis = InputWrapper.Touch0 - m_begin_t0;
        // Distance is measured in screen fractions: a 54-pixel horizontal drag on a 1080-wide
        // screen gives 0.05, which is just enough to count.
        var distance = new Vector2(dis.x / Screen.width, dis.y / Screen.height).magnitude;

        // 너무 이동이 없으면
        if (distance < 0.05f)
        {
            // A short touch over the UI rect leaves current movement alone; elsewhere it stops it.
            if (false == _isUICheck)
                XcSingleton<GameLogicMgr>.Instance.userMoveLogic.StopDirMove();
            return;
        }

        // 액션에 대한 이동이다!!!
        XcSingleton<GameLogicMgr>.Instance.userMoveLogic.SetDirMove(dis.normalized);
        m_isCheck = true;
        InputActionMgr.instance.SetState(eINPUT_ACTION.ACTION);
    }

    public override void Init()
    {
        base.Init();

        m_isbegin = false;
    }
    public override void Update()
    {
        base.Update();

        // 멀티터치는 ㄴㄴ
        if (InputWrapper.TouchCount > 1)
        {
            // A second finger cancels the pending drag, so lifting later produces no move.
            m_isbegin = false;
            return;
        }

        // While the single touch is over the UI rect, a pending drag resolves at once and presses
        // there are not recorded.
        if (1 == InputWrapper.TouchCount && InputWrapper.IsCheckUIRect(InputWrapper.Touch0))
        {
            Checking(true);
            return;
        }


        // 인풋이 시작됨!!
        if (InputWrapper.isTouch0_down)
        {
            m_begin_t0 = InputWrapper.Touch0;
            m_isbegin = true;

            // 가상 패드에 대한 처리
            if (MonoSingletonBase<GameMainLogic>.instance.moveWayIndex == (int)eUSER_MOVE_WAY.JOYPAD)
            {
                MonoSingletonBase<GameMainLogic>.instance.pad_type_2.Open(
                        MonoSingletonBase<UIPanelMgr>.instance.uiCamera.ScreenPointToRay(
                            InputWrapper.Touch0).origin
                    );
            }
        }

        // 인풋이 끝남
        if (InputWrapper.isTouch0_up)
        {
            Checking(false);
        }
    }
}
