using UnityEngine;

/// <summary>
/// One hit of a skill: each effect of the skill is used on each target with the attacker's attack,
/// then the hit ends.
/// </summary>
[System.Serializable]
public class FsmState_Hit : EntityFsm
{
    public FsmState_Hit(EntityBase _entity) : base(_entity, eENTITY_FSM.HIT)
    {
    }

    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);

        Skill skill = getEntity.getAttackData.getSkill;
        foreach (int pontencyIdx in skill.getRecord.pontencyList)
        {
            PontencyRecord record = XcSingleton<TableMgr>.Instance.pontencyTable.GetRecord(pontencyIdx);
            if (null == record)
                continue;

            foreach (EntityBase target in getEntity.getAttackData.getTargetList)
                record.Use(getEntity.getData.getAttack, skill, target, getEntity);
        }

        getEntity.SetState(eENTITY_FSM.END_HIT);
    }
}
