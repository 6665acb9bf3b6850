/*
 * Idle AI state where monster entities are held near their spawn point. When one is outside the
 * leash range, it is sent to the return-to-spawn state; otherwise its pending skill may be loaded
 * into its attack data. Other team types do nothing here.
 */
using UnityEngine;

public class AiFsm_Idle : BaseFsm<eAI_STATE> 
{
    EntityBase m_entity;

    public AiFsm_Idle(EntityBase _entity) : base (eAI_STATE.IDLE)
    {
        m_entity = _entity;
    }

	public EntityBase getEntity
	{
		get{ return m_entity;}
	}

    public override void Enter(MsgBase _msg)
    {
    }

    public override void Update()
    {
        if (getEntity.getData.teamType == eENTITY_TYPE.MONSTER)
            Update_Monster();
    }

    public override void End()
    {
    }

    public override void SetMsg(MsgBase _msg)
    {
    }

    void Update_User()
    {

    }

    void Update_Monster()
    {
        //스폰 포지션에서 범위를 넘어선경우
        if (MathUtil.GetDistance(getEntity.getData.spawnPos, getEntity.getMover.getPos) > getEntity.getData.spawnRound)
        {
            // Targets are cleared before the walk home, so the return state starts with none.
            // Example: with spawnRound 5, a distance of 6 takes this branch.
            getEntity.getAttackData.getTargetList.Clear();
            getEntity.getMover.SetMove(getEntity.getData.spawnPos);
            
            getEntity.getFsmMgr.m_aiFsmMgr.SetState(eAI_STATE.RETURN_SPAWN_POSITION);

            return;
        }

        //쿨타임이 돈 스킬이라면 스킬 교체
        if (getEntity.getData.getSkill != null && getEntity.getAttackData.getSkill != getEntity.getData.getSkill)
        {

            // The skill swap is skipped if model size is 1 or less, for champions, or while
            // isEnableCoolTime is false. Each of these returns early for this update.
            if (getEntity.getModel.getSize <= 1)
            {
                return;
            }

                    
					if (getEntity.getData.monType == eMONSTER_TYPE.CHAMPION)
					{
						return;
					}
                    if (getEntity.getData.getSkill.isEnableCoolTime == false)
                    {
                        return;
                    }

            getEntity.getAttackData.getTargetList.Clear();
            getEntity.getAttackData.SetSkill(getEntity.getData.getSkill);

        }

        Skill skill = getEntity.getAttackData.getSkill;
        if (skill == null)
        {
            return;
        }

        if (skill.getRecord.Skl_Type == eSkl_Type.NORMAL)
        {
            if (getEntity.getAttackData.getHitRemainTime > 0)
            {
                return;
            }
        }

    }
}
