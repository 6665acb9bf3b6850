using UnityEngine;

/// <summary>
/// The entity's object in the scene, placed at its spawn position; getSize is its record's size.
/// </summary>
public class EntityModel
{
    protected GameObject m_gameObject;
    protected float m_size;

    public EntityModel(EntityBase _entity)
    {
        m_gameObject = new GameObject(_entity.getData.getRecord.getName);
        m_gameObject.AddComponent<Animator>();
        m_gameObject.transform.position = _entity.getData.spawnPos;
        m_size = _entity.getData.getRecord.size;
    }

    public GameObject getGameObject { get { return m_gameObject; } }
    public float getSize { get { return m_size; } }
}
