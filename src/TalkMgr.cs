using UnityEngine;

/// <summary>
/// Times the party's quiet: the seconds since the last fight, cleared when one starts.
/// </summary>
public class TalkMgr
{
    protected float m_time;

    public float getTime { get { return m_time; } }

    public void ClearTime()
    {
        m_time = 0.0f;
    }

    public void Update()
    {
        m_time += Time.deltaTime;
    }
}
