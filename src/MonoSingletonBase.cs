using UnityEngine;

/// <summary>
/// A component of which one is in use: the last one awoken, or, when there is none, one made on
/// a new object of its name.
/// </summary>
public class MonoSingletonBase<T> : MonoBehaviour where T : MonoBehaviour, new()
{
    private static T m_instance = null;

    public static T instance
    {
        get
        {
            if (null == m_instance)
                m_instance = new GameObject(typeof(T).Name).AddComponent<T>();

            return m_instance;
        }
    }

    protected virtual void Awake()
    {
        m_instance = this as T;
    }
}
