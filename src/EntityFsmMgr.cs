using UnityEngine;

/// <summary>
/// An entity's state machine. A new state is queued by SetState and entered on the next Update,
/// so getNextFsmType tells the state about to come. Monsters also run the AI machine while IDLE.
/// </summary>
public class EntityFsmMgr : FsmMgr<eENTITY_FSM>
{
    protected EntityBase m_entity;
    protected eENTITY_FSM m_nextFsmType = eENTITY_FSM.NONE;

    public FsmMgr<eAI_STATE> m_aiFsmMgr;

    public EntityFsmMgr(EntityBase _entity)
    {
        m_entity = _entity;
        Init();
    }

    public eENTITY_FSM getNextFsmType
    {
        get { return m_nextFsmType; }
    }

    /// <summary>
    /// True from READY_HIT until END_HIT is left.
    /// </summary>
    public bool isHitting
    {
        get
        {
            return getCurFsmType == eENTITY_FSM.READY_HIT ||
                   getCurFsmType == eENTITY_FSM.HIT ||
                   getCurFsmType == eENTITY_FSM.END_HIT;
        }
    }

    /// <summary>
    /// IDLE, DEATH and STUN have no state object: they are set as a type with no behaviour.
    /// </summary>
    public override bool Init()
    {
        base.Init();

        AddFsm(eENTITY_FSM.BE_HIT, new FsmState_BeHit(m_entity));
        AddFsm(eENTITY_FSM.FEAR, new FsmState_Fear(m_entity));
        AddFsm(eENTITY_FSM.READY_HIT, new FsmState_HitReady(m_entity));
        AddFsm(eENTITY_FSM.HIT, new FsmState_Hit(m_entity));
        AddFsm(eENTITY_FSM.END_HIT, new FsmState_HitEnd(m_entity));
        AddFsm(eENTITY_FSM.LEVEL_UP, new FsmState_LevelUp(m_entity));

        if (m_entity.getData.teamType == eENTITY_TYPE.MONSTER)
        {
            m_aiFsmMgr = new FsmMgr<eAI_STATE>();
            m_aiFsmMgr.AddFsm(eAI_STATE.IDLE, new AiFsm_Idle(m_entity));
            m_aiFsmMgr.AddFsm(eAI_STATE.RETURN_SPAWN_POSITION, new AiFsm_ReturnSpawnPos(m_entity));
            m_aiFsmMgr.SetState(eAI_STATE.IDLE);
        }

        base.SetState(eENTITY_FSM.IDLE);
        return true;
    }

    public override void SetState(eENTITY_FSM _type, MsgBase _msg = null)
    {
        m_nextFsmType = _type;
    }

    public override void Update()
    {
        // LEVEL_UP lasts one update; then the entity is back in IDLE.
        if (eENTITY_FSM.LEVEL_UP == getCurFsmType && eENTITY_FSM.NONE == m_nextFsmType)
            m_nextFsmType = eENTITY_FSM.IDLE;

        if (eENTITY_FSM.NONE != m_nextFsmType)
        {
            eENTITY_FSM next = m_nextFsmType;
            m_nextFsmType = eENTITY_FSM.NONE;
            base.SetState(next);
        }

        base.Update();

        if (null != m_aiFsmMgr && eENTITY_FSM.IDLE == getCurFsmType)
            m_aiFsmMgr.Update();
    }
}
