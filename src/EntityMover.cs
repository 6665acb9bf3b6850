using UnityEngine;

/// <summary>
/// Walks the entity's model to a point at its move speed, one step a frame. Arriving stops it and
/// hands Msg_MoveStopResult to the entity's state machine.
/// </summary>
public class EntityMover
{
    protected EntityBase m_entity;
    protected Vector3 m_dest;
    protected bool m_isStop = true;

    public EntityMover(EntityBase _entity)
    {
        m_entity = _entity;
    }

    public bool isStop { get { return m_isStop; } }

    public Vector3 getPos
    {
        get { return m_entity.getModel.getGameObject.transform.position; }
    }

    public void SetMove(Vector3 _dest)
    {
        m_dest = _dest;
        m_isStop = false;
    }

    public void Stop()
    {
        m_isStop = true;
    }

    public void Update()
    {
        if (m_isStop)
            return;

        Transform transform = m_entity.getModel.getGameObject.transform;
        transform.position = Vector3.MoveTowards(transform.position, m_dest, m_entity.getData.getMoveSpeed * Time.deltaTime);
        if (transform.position == m_dest)
        {
            m_isStop = true;
            m_entity.getFsmMgr.SetMsg(Msg_MoveStopResult.instance);
        }
    }
}
