using UnityEngine;

/// <summary>
/// A state of an entity's state machine, with the target checks that the combat states share.
/// </summary>
public class EntityFsm : BaseFsm<eENTITY_FSM>
{
    protected EntityBase m_entity;

    public EntityFsm(EntityBase _entity, eENTITY_FSM _fsmType) : base(_fsmType)
    {
        m_entity = _entity;
    }

    public EntityBase getEntity
    {
        get { return m_entity; }
    }

    /// <summary>
    /// A monster keeps a living target, or takes the nearest living user.
    /// </summary>
    protected void CheckTarget_Monster()
    {
        CheckTarget(eENTITY_TYPE.USER);
    }

    /// <summary>
    /// A user keeps a living target, or takes the nearest living monster.
    /// </summary>
    protected void CheckTarget_User()
    {
        CheckTarget(eENTITY_TYPE.MONSTER);
    }

    private void CheckTarget(eENTITY_TYPE _opponent)
    {
        if (EntityBase.IsLife(m_entity.getAttackData.getTarget))
            return;

        XcSingleton<GameLogicMgr>.Instance.FindTarget(m_entity, _opponent, 1, m_entity.getAttackData.getTargetList);
    }
}
