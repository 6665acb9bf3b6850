using UnityEngine;

/// <summary>
/// Plays the game's 2D sounds on one audio source.
/// </summary>
public class SoundMgr : XcSingleton<SoundMgr>
{
    public const string btn_sound = "Sound/FX/Button";

    protected AudioSource m_source;

    public void PlaySound_2D(string _path, WrapMode _wrapMode)
    {
        if (null == m_source)
            m_source = new GameObject("SoundMgr").AddComponent<AudioSource>();

        m_source.clip = Resources.Load<AudioClip>(_path);
        m_source.Play();
    }

    public void PlayBtnSound()
    {
        PlaySound_2D(btn_sound, WrapMode.Once);
    }
}
