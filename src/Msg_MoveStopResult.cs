/*
 * Message of type MOVE_STOP_RESULT, with a reusable static instance.
 */
using UnityEngine;

public class Msg_MoveStopResult : MsgBase
{

	public static Msg_MoveStopResult instance = new Msg_MoveStopResult();
	public Msg_MoveStopResult() : base(eMSG_TYPE.MOVE_STOP_RESULT)
	{
	}
	
}
