/*
 * Plays a one-shot hit reaction and holds the entity in the hit state until its animation stops.
 * On entry for a user-team entity with a player present, the talk timer is cleared, and the
 * player's target NPC, if it is of normal type, is healed to full and released. Each update runs
 * the target check that matches the entity's team. An ANIMATE_STOP_RESULT message returns the
 * entity to IDLE unless the FSM manager still reports a hit in progress.
 */
using UnityEngine;

#region FsmState_BeHit
[System.Serializable]
public class FsmState_BeHit : EntityFsm
{
    public FsmState_BeHit(EntityBase _entity) : base(_entity, eENTITY_FSM.BE_HIT) { }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);
        getEntity.getAnimation.Play("React", 1f, WrapMode.Once);

        EntityBase player = XcSingleton<GameLogicMgr>.Instance.getPlayer;
        if (m_entity.getData.teamType == eENTITY_TYPE.USER && player != null)
        {
            // Reset talk timer when hit
            XcSingleton<TalkMgr>.Instance.ClearTime();
            
            // Restore a normal target NPC and drop it as target
            if (player.getAttackData.getTargetNpc != null && 
                player.getAttackData.getTargetNpc.npcData.npcType == eNPC_TYPE.NORMAL)
            {
                // The NPC is refilled to its max HP before the target is cleared.
                player.getAttackData.getTargetNpc.npcData.SetHp(player.getAttackData.getTargetNpc.npcData.getMaxHp);
                player.getAttackData.SetTargetNpc(null);
            }
        }
    }

    public override void Update()
    {
        base.Update();

        if (getEntity.getData.teamType == eENTITY_TYPE.MONSTER)
        {
            CheckTarget_Monster();
        }
        else if (getEntity.getData.teamType == eENTITY_TYPE.USER)
        {
            CheckTarget_User();
        }
    }

    public override void End() { base.End(); }

    public override void SetMsg(MsgBase _msg)
    {
        base.SetMsg(_msg);
        
        // Exit State When Animation End
        if (_msg.msgType == eMSG_TYPE.ANIMATE_STOP_RESULT && !getEntity.getFsmMgr.isHitting)
        {
            // While isHitting is true, the stop message is ignored and the entity stays in BE_HIT.
            getEntity.SetState(eENTITY_FSM.IDLE);
        }
    }
}
#endregion //FsmState_BeHit
