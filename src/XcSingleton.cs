using UnityEngine;

/// <summary>
/// A plain class made once, on first use of Instance.
/// </summary>
public class XcSingleton<T> where T : class, new()
{
    private static T m_instance = null;

    public static T Instance
    {
        get
        {
            if (null == m_instance)
                m_instance = new T();

            return m_instance;
        }
    }
}
