/*
 * On entering LEVEL_UP, sends a level-up analytics event with the map ID and level, but only for
 * the user's main entity. Update and End just defer to the base.
 */
using UnityEngine;

[System.Serializable]
public class FsmState_LevelUp : EntityFsm
{
    public FsmState_LevelUp(EntityBase _entity) : base(_entity, eENTITY_FSM.LEVEL_UP)
    {

    }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);

        if(XcSingleton<GameInfoMgr>.Instance.userData.getMainEntity == m_entity)
        {
            AnalyticsMgr.Instance.AddEvent_CharacterLevelUP(XcSingleton<GameInfoMgr>.Instance.gameData.getMapID, m_entity.getData.exp.getLevel);
        }
    }

    public override void Update()
    {
        base.Update();        
    }

    public override void End()
    {
        base.End();        
    }

    /// <summary>
    /// Messages are dropped without calling the base.
    /// </summary>
    public override void SetMsg(MsgBase _msg)
    {       
    }
}
