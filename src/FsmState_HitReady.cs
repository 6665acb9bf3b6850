/*
 * Prepares one hit before the HIT state. Enter re-selects targets for multi-hit, non-DROP skills
 * and handles the player's OCCUPY target and chat timer for USER-team entities. It also stops
 * monsters in place. Update moves on to HIT, or falls back to IDLE with the default attack skill.
 */
using UnityEngine;

[System.Serializable]
public class FsmState_HitReady : EntityFsm
{
    public FsmState_HitReady(EntityBase _entity) : base(_entity, eENTITY_FSM.READY_HIT)
    {
    }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);

        // More than one hit left means the target list is rebuilt and the skill animation held.
        // With one hit left, as when HitEnd lowered 2 to 1, the animation is released.
        if (getEntity.getAttackData.getHitCount > 1 && getEntity.getAttackData.getSkill.getRecord.Skl_Kind != eSKILL_KIND.DROP)
        {
            Skill.SetAttackTargetList(getEntity, getEntity.getAttackData.getSkill, getEntity.getAttackData.getTargetList);
            getEntity.getAnimation.SetSkillStop(true);
        }
        else
        {
            getEntity.getAnimation.SetSkillStop(false);
        }

        EntityBase mainEntity = XcSingleton<GameLogicMgr>.Instance.getPlayer;
        if (m_entity.getData.teamType == eENTITY_TYPE.USER && mainEntity != null)
        {
            // An OCCUPY npc targeted by the player is restored to full HP and released as a
            // target.
            if (mainEntity.getAttackData.getTargetNpc != null && mainEntity.getAttackData.getTargetNpc.npcData.npcType == eNPC_TYPE.OCCUPY)
            {
                mainEntity.getAttackData.getTargetNpc.npcData.SetHp(mainEntity.getAttackData.getTargetNpc.npcData.getMaxHp);
                mainEntity.getAttackData.SetTargetNpc(null);
            }

            Skill skill = getEntity.getAttackData.getSkill;
            // HEAL and BUFF skills leave TalkMgr's timer running; any other skill clears it.
            if (skill != null && skill.getRecord.Skl_Kind != eSKILL_KIND.HEAL && skill.getRecord.Skl_Kind != eSKILL_KIND.BUFF)
            {
                XcSingleton<TalkMgr>.Instance.ClearTime();
            }
        }

        // Monsters halt movement while the hit is prepared.
        if (m_entity.getData.teamType == eENTITY_TYPE.MONSTER)
        {
            m_entity.getMover.Stop();
        }
    }

    public override void Update()
    {
        base.Update();
        // A dead attacker only logs an error and stays in this state.
        if (!EntityBase.IsLife(getEntity))
        {
            Debug.LogError("FsmState_HitReady::Update()[false == EntityBase.IsLife(getEntity)]");
            return;
        }

        // A dead target cancels the attack: the animation is released, the skill is reset and the
        // entity idles.
        if (!EntityBase.IsLife(getEntity.getAttackData.getTarget))
        {
            Debug.LogWarning("FsmState_HitReady::Update() [false == EntityBase.IsLife(getEntity.getAttackData.getTarget)]");
            getEntity.getAnimation.SetSkillStop(false);
            getEntity.getAttackData.SetSkill(getEntity.getData.getAttackSkill);
            getEntity.SetState(eENTITY_FSM.IDLE);
            return;
        }

        // A missing skill leads to the same fallback to IDLE.
        if(getEntity.getAttackData.getSkill == null)
        {
            Debug.LogWarning("FsmState_HitReady::Update() [null == getEntity.getAttackData.getSkill]");
            getEntity.getAnimation.SetSkillStop(false);
            getEntity.getAttackData.SetSkill(getEntity.getData.getAttackSkill);
            getEntity.SetState(eENTITY_FSM.IDLE);
            return;
        }

        // Reached only with a living attacker, a living target and a skill set.
        getEntity.SetState(eENTITY_FSM.HIT);
    }

    public override void End()
    {
        base.End();
    }

    public override void SetMsg(MsgBase _msg)
    {
        base.SetMsg(_msg);
    }
}
