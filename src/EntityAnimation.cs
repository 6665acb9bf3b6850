using UnityEngine;

/// <summary>
/// Plays the entity's clips on its Animator. The clips are blank placeholders of clip_time
/// seconds; a Once clip that ends sends ANIMATE_STOP_RESULT to the entity's state machine.
/// </summary>
public class EntityAnimation
{
    public const float clip_time = 1.0f;

    protected static MsgBase s_stopMsg = new MsgBase(eMSG_TYPE.ANIMATE_STOP_RESULT);

    protected EntityBase m_entity;
    protected string m_clipName;
    protected float m_remainTime;
    protected bool m_isSkillStop;

    public EntityAnimation(EntityBase _entity)
    {
        m_entity = _entity;
    }

    public Animator getAnimator
    {
        get { return m_entity.getModel.getGameObject.GetComponent<Animator>(); }
    }

    public string getClipName { get { return m_clipName; } }
    public bool isSkillStop { get { return m_isSkillStop; } }

    public void Play(string _name, float _speed, WrapMode _wrapMode)
    {
        m_clipName = _name;
        m_remainTime = (WrapMode.Once == _wrapMode) ? clip_time / _speed : 0.0f;
    }

    public void ResetTrigger_NoFear()
    {
        getAnimator.ResetTrigger("NoFear");
    }

    /// <summary>
    /// Holds the skill pose between the hits of a multi-hit skill.
    /// </summary>
    public void SetSkillStop(bool _isStop)
    {
        m_isSkillStop = _isStop;
    }

    public void Update()
    {
        if (0.0f >= m_remainTime)
            return;

        m_remainTime -= Time.deltaTime;
        if (0.0f >= m_remainTime)
            m_entity.getFsmMgr.SetMsg(s_stopMsg);
    }
}
