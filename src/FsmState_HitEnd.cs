/*
 * Handles the pause after each hit of a skill. Enter lowers the attack data's remaining hit count
 * and picks a wait: the skill's Delay if hits remain, zero otherwise. DROP skills are treated as
 * having no hits left. Update either sends the entity back to IDLE with its default attack skill,
 * or, once the wait has passed, loops to READY_HIT for the next hit.
 */
using UnityEngine;

[System.Serializable]
public class FsmState_HitEnd : EntityFsm
{
    float m_time;
    float m_maxTime = 0;
    int m_hitCount = 0;

    public FsmState_HitEnd(EntityBase _entity) : base(_entity, eENTITY_FSM.END_HIT)
    {

    }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);

        float maxHitAniTime = getEntity.getData.GetAsTotal(getEntity);
        getEntity.getAttackData.SetHitRemainTime(maxHitAniTime);

        // DROP skills never repeat, so the shared hit count is left untouched and this state ends
        // the attack.
        if(getEntity.getAttackData.getSkill.getRecord.Skl_Kind == eSKILL_KIND.DROP)
        {
            m_hitCount = 0;
        }
        else
        { 
            // One hit has just finished, so the shared count drops by one. For example, 3 becomes
            // 2, and m_hitCount copies it for Update.
            getEntity.getAttackData.SetHitCount(getEntity.getAttackData.getHitCount - 1);
            m_hitCount = getEntity.getAttackData.getHitCount;
        }

        // The Delay pause applies only while hits remain. Otherwise Update leaves on its first
        // frame.
        if (m_hitCount > 0)
        {
            m_maxTime = getEntity.getAttackData.getSkill.getRecord.Delay;
        }
        else
        {
            m_maxTime = 0;
        }

        m_time = 0;
    }

    public override void Update()
    {
        base.Update();

        if (m_hitCount <= 0)
        {
            // Targets are cleared only when the finished skill is the one held in the entity's
            // data. In every case the skill is then reset to the data's attack skill.
            if (getEntity.getAttackData.getSkill == getEntity.getData.getSkill)
            {
                getEntity.getAttackData.getTargetList.Clear();
            }

            getEntity.getAttackData.SetSkill(getEntity.getData.getAttackSkill);
            getEntity.getAnimation.SetSkillStop(false);
            getEntity.SetState(eENTITY_FSM.IDLE);
            return;
        }

        m_time += Time.deltaTime;

        // Accumulated frame time must reach the skill's Delay before the next hit.
        if(m_time < m_maxTime)
        {
            return;
        }

        // If no targets remain after the delay, the remaining hits are dropped and the entity
        // idles.
        if (getEntity.getAttackData.getTargetList.Count <= 0)
        {
            getEntity.getAttackData.SetSkill(getEntity.getData.getAttackSkill);
            getEntity.getAnimation.SetSkillStop(false);
            getEntity.SetState(eENTITY_FSM.IDLE);
            return;
        }

        getEntity.SetState(eENTITY_FSM.READY_HIT);
    }

    public override void End()
    {
        base.End();
    }

    public override void SetMsg(MsgBase _msg)
    {
        // A null message is ignored instead of reaching the base.
        if (null == _msg)
            return;

        base.SetMsg(_msg);
    }
}
