/*
 * Detects a two-finger rotate gesture. Update records where each touch went down and clears that
 * record on release. Checking fires once both touches have moved far enough in opposite vertical
 * directions: it marks the check, switches the input state to ACTION and asks the game logic to
 * rotate the camera.
 */
using UnityEngine;

public class InputCheck_Rotate : InputCheckBase
{
	protected Vector3 	m_begin_t0;
	protected Vector3 	m_begin_t1;
	protected bool 		m_isbegin_t0;
	protected bool 		m_isbegin_t1;
	protected void Checking()
	{
		if(m_isbegin_t0 == false)
			return;
		if(m_isbegin_t1 == false)
			return;

		float halfWidth = Screen.width * 0.5f;
		Vector3 disdelta = InputWrapper.Touch0 - m_begin_t0;
		Vector3 disdelta1 = InputWrapper.Touch1 - m_begin_t1;
		// Each axis is divided by screen size, so 0.07 is a fraction of the screen; on a
		// 1000-pixel-wide screen, a 70-pixel horizontal move just passes.
		float disMag = new Vector2(disdelta.x / Screen.width, disdelta.y / Screen.height).magnitude;
		float disMag1 = new Vector2(disdelta1.x / Screen.width, disdelta1.y / Screen.height).magnitude;
		if(disMag < 0.07f)
			return;
		if(disMag1 < 0.07f)
			return;
		// An angle of 30 or less means an upward swipe; 150 or more means downward.
		float t0up = Vector3.Angle(disdelta.normalized, Vector3.up);
		float t1up = Vector3.Angle(disdelta1.normalized, Vector3.up);

		if(t0up <= 30.0f && t1up >= 150.0f)
		{
			m_isCheck = true;
			InputActionMgr.instance.SetState(eINPUT_ACTION.ACTION);
			// For example, touch 0 starting in the left half and swiping up while touch 1 swipes
			// down gives SetCameraRot(false).
			if(halfWidth > m_begin_t0.x)
				GameMainLogic.instance.SetCameraRot(false);
			else
				GameMainLogic.instance.SetCameraRot(true);
		}
		else if(t1up <= 30.0f && t0up >= 150.0f)
		{
			m_isCheck = true;
			InputActionMgr.instance.SetState(eINPUT_ACTION.ACTION);
			if(halfWidth > m_begin_t0.x)
				GameMainLogic.instance.SetCameraRot(true);
			else
				GameMainLogic.instance.SetCameraRot(false);
		}
	}
	public override void Init()
	{
		base.Init();
		m_isbegin_t0 = false;
		m_isbegin_t1 = false;
	}
	public override void Update()
	{
		base.Update();
		if(InputWrapper.TouchCount >= 2)
		{
			// Over a UI rect, one last check runs, then Init clears both start flags, so the
			// gesture must begin again.
			if(InputWrapper.IsCheckUIRect(InputWrapper.Touch0) == true
					|| InputWrapper.IsCheckUIRect(InputWrapper.Touch1) == true)
			{
				Checking();
				Init();
				return;
			}
		}
		if(InputWrapper.isTouch0_down == true)
		{
			m_isbegin_t0 = true;
			m_begin_t0 = InputWrapper.Touch0;
		}
		if(InputWrapper.isTouch1_down == true)
		{
			m_isbegin_t1 = true;
			m_begin_t1 = InputWrapper.Touch1;
		}
		// Releases are applied before Checking, so a lifted finger stops detection in the same
		// frame.
		if(InputWrapper.isTouch0_up == true) m_isbegin_t0 = false;
		if(InputWrapper.isTouch1_up == true) m_isbegin_t1 = false;
		Checking();
	}
}
