using UnityEngine;

public class AiFsm_ReturnSpawnPos : BaseFsm<eAI_STATE>
{
    EntityBase m_entity;

    public AiFsm_ReturnSpawnPos(EntityBase _entity) : base(eAI_STATE.RETURN_SPAWN_POSITION)
    {
        m_entity = _entity;
    }

    public override void Enter(MsgBase _msg)
    {
        // The flag stays true until Update sees the monster home.
        m_entity.isReturnSpawnPos = true;
    }

    /// <summary>
    /// Arrival needs both a stopped mover and a distance of 0.5 or less from spawn; stopping
    /// anywhere else keeps it in this state, and it walks on (after a stun or a fear).
    /// </summary>
    public override void Update()
    {
        //stop되어 있으며 포지션으로 돌아왔다면
        if (m_entity.getMover.isStop == true && MathUtil.GetDistance(m_entity.getMover.getPos, m_entity.getData.spawnPos) <= 0.5f)
        {
            // Full HP is restored before the monster goes back to IDLE.
            m_entity.getData.SetHp( m_entity.getData.getMaxHp );
            m_entity.getFsmMgr.m_aiFsmMgr.SetState(eAI_STATE.IDLE);
            m_entity.isReturnSpawnPos = false;
        }
        else if (m_entity.getMover.isStop == true)
        {
            m_entity.getMover.SetMove(m_entity.getData.spawnPos);
        }
    }

    public override void End()
    {
    }

    public override void SetMsg(MsgBase _msg)
    {
    }
}
