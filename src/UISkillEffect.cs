using UnityEngine;

/// <summary>
/// A short effect shown for play_time seconds.
/// </summary>
public class UISkillEffect : MonoBehaviour
{
    public float play_time = 1.0f;

    protected float m_time;

    public void Open()
    {
        gameObject.SetActive(true);
        m_time = play_time;
    }

    void Update()
    {
        m_time -= Time.deltaTime;
        if (0.0f >= m_time)
            gameObject.SetActive(false);
    }
}
