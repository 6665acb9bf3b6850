using UnityEngine;

/// <summary>
/// The virtual pad of the joypad move way, opened where the finger went down. While that finger
/// is down the party walks toward it from where it went down; its lift stops the party and hides
/// the pad.
/// </summary>
public class UIJoypad : MonoBehaviour
{
    protected Vector3 m_begin_t0;

    public void Open(Vector3 _pos)
    {
        gameObject.SetActive(true);
        transform.position = _pos;
        m_begin_t0 = InputWrapper.Touch0;
    }

    void Update()
    {
        if (InputWrapper.isTouch0_up || 0 == InputWrapper.TouchCount)
        {
            XcSingleton<GameLogicMgr>.Instance.userMoveLogic.StopDirMove();
            gameObject.SetActive(false);
            return;
        }

        XcSingleton<GameLogicMgr>.Instance.userMoveLogic.SetDirMove(InputWrapper.Touch0 - m_begin_t0);
    }
}
