using UnityEngine;

/// <summary>
/// A timed effect of a PontencyRecord on one entity. It ends once its duration has passed; a
/// duration of zero or less (a passive skill's) never ends. Tick runs once each whole second.
/// </summary>
public class BuffBase
{
    protected EntityBase        m_target;
    protected PontencyRecord    m_record;
    protected float             m_duration;
    protected float             m_attack;
    protected int               m_skillIdx;
    protected float             m_time;
    protected float             m_tickTime;

    public BuffBase(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx)
    {
        m_target = _target;
        m_record = _record;
        m_duration = _duration;
        m_attack = _attack;
        m_skillIdx = _skillIdx;
    }

    public ePONTENCY_TYPE getType { get { return m_record.type; } }
    public ePONTENCY_BUFF_TYPE getBuffType { get { return m_record.buffType; } }
    public int getSkillIdx { get { return m_skillIdx; } }
    public bool isEnd { get { return 0.0f < m_duration && m_time >= m_duration; } }

    public void ResetTime()
    {
        m_time = 0.0f;
    }

    public virtual void Start() { }

    public virtual void Update()
    {
        m_time += Time.deltaTime;
        m_tickTime += Time.deltaTime;
        while (1.0f <= m_tickTime)
        {
            m_tickTime -= 1.0f;
            Tick();
        }
    }

    public virtual void End() { }

    protected virtual void Tick() { }
}

/// <summary>
/// Adds its attack to the target's stat of its type while it lasts.
/// </summary>
public class Buff_Stat : BuffBase
{
    public Buff_Stat(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start() { m_target.getData.AddBonus(getType, m_attack); }
    public override void End() { m_target.getData.AddBonus(getType, -m_attack); }
}

public class Buff_MaxHp : Buff_Stat
{
    public Buff_MaxHp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_MaxMp : Buff_Stat
{
    public Buff_MaxMp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_SkillMaxCoolTime : Buff_Stat
{
    public Buff_SkillMaxCoolTime(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_MoveSpeed : Buff_Stat
{
    public Buff_MoveSpeed(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_SklCost : Buff_Stat
{
    public Buff_SklCost(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_MpReSpd : Buff_Stat
{
    public Buff_MpReSpd(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_Defence : Buff_Stat
{
    public Buff_Defence(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_AttackSpeed : Buff_Stat
{
    public Buff_AttackSpeed(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_Attack : Buff_Stat
{
    public Buff_Attack(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_PotionUp : Buff_Stat
{
    public Buff_PotionUp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

public class Buff_FoodUp : Buff_Stat
{
    public Buff_FoodUp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

/// <summary>
/// Its presence blocks minus effects (IsProtect).
/// </summary>
public class Buff_Protect : BuffBase
{
    public Buff_Protect(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

/// <summary>
/// Its presence blocks stun and fear (IsImmunecc).
/// </summary>
public class Buff_IMMUNECC : BuffBase
{
    public Buff_IMMUNECC(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }
}

/// <summary>
/// Changes HP by its attack each second; a target brought to zero dies.
/// </summary>
public class Buff_Hp : BuffBase
{
    public Buff_Hp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    protected override void Tick()
    {
        m_target.getData.AddHp(m_attack);
        if (!EntityBase.IsLife(m_target))
            m_target.SetState(eENTITY_FSM.DEATH);
    }
}

/// <summary>
/// Changes HP by its attack in percent of the current HP each second.
/// </summary>
public class Buff_HpPer : BuffBase
{
    public Buff_HpPer(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    protected override void Tick()
    {
        m_target.getData.AddHp((m_target.getData.getHp * m_attack) / 100.0f);
    }
}

/// <summary>
/// Changes MP by its attack each second.
/// </summary>
public class Buff_Mp : BuffBase
{
    public Buff_Mp(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    protected override void Tick()
    {
        m_target.getData.AddMp(m_attack);
    }
}

/// <summary>
/// Cuts the target's running skill cooldown by its attack in percent when it starts.
/// </summary>
public class Buff_SkillCoolTime : BuffBase
{
    public Buff_SkillCoolTime(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start()
    {
        Skill skill = m_target.getData.getSkill;
        if (null != skill)
            skill.SetCoolTime(skill.getCoolTime - (skill.getCoolTime * m_attack) / 100.0f);
    }
}

/// <summary>
/// Cuts the running potion cooldowns by its attack in percent when it starts, for a USER target.
/// </summary>
public class Buff_PotionCool : BuffBase
{
    public Buff_PotionCool(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start()
    {
        if (m_target.getData.teamType != eENTITY_TYPE.USER)
            return;

        InvenData inven = XcSingleton<GameInfoMgr>.Instance.invenData;
        inven.getCooltime_hp = inven.getCooltime_hp - (inven.getCooltime_hp * m_attack) / 100.0f;
        inven.getCooltime_mp = inven.getCooltime_mp - (inven.getCooltime_mp * m_attack) / 100.0f;
    }
}

public class Buff_RemoveDeBuff : BuffBase
{
    public Buff_RemoveDeBuff(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start() { m_target.getBuffMgr.ClearBuff_type(ePONTENCY_BUFF_TYPE.DEBUFF); }
}

public class Buff_RemoveBuff : BuffBase
{
    public Buff_RemoveBuff(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start() { m_target.getBuffMgr.ClearBuff_type(ePONTENCY_BUFF_TYPE.BUFF); }
}

/// <summary>
/// Holds the target in STUN, still, and returns a living target to IDLE at the end.
/// </summary>
public class Buff_Stun : BuffBase
{
    public Buff_Stun(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start()
    {
        m_target.getMover.Stop();
        m_target.SetState(eENTITY_FSM.STUN);
    }

    public override void End()
    {
        if (EntityBase.IsLife(m_target))
            m_target.SetState(eENTITY_FSM.IDLE);
    }
}

/// <summary>
/// Holds the target in FEAR and returns a living target to IDLE at the end.
/// </summary>
public class Buff_Horror : BuffBase
{
    public Buff_Horror(EntityBase _target, PontencyRecord _record, float _duration, float _attack, int _skillIdx) : base(_target, _record, _duration, _attack, _skillIdx) { }

    public override void Start() { m_target.SetState(eENTITY_FSM.FEAR); }

    public override void End()
    {
        if (EntityBase.IsLife(m_target))
            m_target.SetState(eENTITY_FSM.IDLE);
    }
}
