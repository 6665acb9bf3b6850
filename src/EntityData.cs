/*
 * Holds an entity's changing numbers on top of its table record. Each derived stat is the record's
 * value plus a bonus slot indexed by ePONTENCY_TYPE. Buff_Stat raises that slot on Start and
 * lowers it on End through AddBonus, and HP and MP are clipped to the new maxima at that point.
 * The constructor builds the skills from the skill table and then fills HP and MP to full.
 */
using UnityEngine;

/// <summary>
/// An entity's live numbers: team, level, HP, MP, its skills, where it spawned, and the stat
/// bonuses that buffs add (by ePONTENCY_TYPE) on top of its record.
/// </summary>
public class EntityData
{
    protected EntityRecord          m_record;
    protected float                 m_hp;
    protected float                 m_mp;
    protected Skill                 m_skill;
    protected Skill                 m_attackSkill;
    /// <summary>
    /// There is one slot per enum value, read in GetBonus by casting the type to int.
    /// </summary>
    protected float[]               m_bonus = new float[System.Enum.GetValues(typeof(ePONTENCY_TYPE)).Length];

    public eENTITY_TYPE             teamType;
    public eMONSTER_TYPE            monType;
    public EntityExp                exp;
    public Vector3                  spawnPos;
    public float                    spawnRound;
    public int                      maxLevel;
    public int                      age;

    public EntityData(EntityRecord _record, eENTITY_TYPE _teamType, int _level, int _skillLevel)
    {
        m_record = _record;
        teamType = _teamType;
        monType = _record.monType;
        exp = new EntityExp(_level);
        maxLevel = _level;

        // A skill index of 0 means no skill, and the field stays null. The basic attack skill
        // always starts at level 1.
        if (0 != _record.skillIdx)
            m_skill = new Skill(XcSingleton<TableMgr>.Instance.skillTable.GetRecord(_record.skillIdx), _skillLevel);
        if (0 != _record.attackSkillIdx)
            m_attackSkill = new Skill(XcSingleton<TableMgr>.Instance.skillTable.GetRecord(_record.attackSkillIdx), 1);

        // This runs last because getMaxHp reads the record and the bonus array. All bonuses are
        // still 0 here, so HP starts at the record's hp.
        m_hp = getMaxHp;
        m_mp = getMaxMp;
    }

    //========================================
    // 프로퍼티
    //----------------------------------------
    public EntityRecord getRecord { get { return m_record; } }
    public Skill getSkill { get { return m_skill; } }
    public Skill getAttackSkill { get { return m_attackSkill; } }
    public float getHp { get { return m_hp; } }
    public float getMp { get { return m_mp; } }
    public float getMaxHp { get { return m_record.hp + GetBonus(ePONTENCY_TYPE.MAXHP); } }
    public float getMaxMp { get { return m_record.mp + GetBonus(ePONTENCY_TYPE.MAXMP); } }
    public float getAttack { get { return m_record.attack + GetBonus(ePONTENCY_TYPE.ATK); } }
    public float getDefence { get { return m_record.defence + GetBonus(ePONTENCY_TYPE.DEF); } }
    public float getMoveSpeed { get { return m_record.moveSpeed + GetBonus(ePONTENCY_TYPE.SPD); } }

    //========================================
    // 함수
    //----------------------------------------
    public float GetBonus(ePONTENCY_TYPE _type)
    {
        return m_bonus[(int)_type];
    }

    public void AddBonus(ePONTENCY_TYPE _type, float _value)
    {
        m_bonus[(int)_type] += _value;
        // Lowering a maximum clips the current HP and MP, but raising it does not refill them. For
        // example, 80/100 HP with +20 MAXHP stays at 80/120, and removing the bonus returns it to
        // 80/100.
        m_hp = System.Math.Min(m_hp, getMaxHp);
        m_mp = System.Math.Min(m_mp, getMaxMp);
    }

    /// <summary>
    /// HP stays within 0 and the maximum.
    /// </summary>
    public void SetHp(float _hp)
    {
        // With a maximum of 100, 120 becomes 100 and -5 becomes 0. Buff_Hp then reads 0 as death
        // through IsLife.
        m_hp = System.Math.Clamp(_hp, 0.0f, getMaxHp);
    }

    public void AddHp(float _value)
    {
        SetHp(m_hp + _value);
    }

    public void AddMp(float _value)
    {
        // MP is held to the same range as HP, between 0 and the current maximum.
        m_mp = System.Math.Clamp(m_mp + _value, 0.0f, getMaxMp);
    }

    /// <summary>
    /// The time of one hit: the record's attack speed, shortened by the AS bonus in percent.
    /// </summary>
    public float GetAsTotal(EntityBase _entity)
    {
        // For example, an attackSpeed of 1.2 with an AS bonus of 20 gives 1.2 × 100 / 120 = 1.0 s
        // a hit.
        return m_record.attackSpeed * 100.0f / (100.0f + GetBonus(ePONTENCY_TYPE.AS));
    }

    public string GetLevel_Dest() { return string.Format("Lv.{0}", exp.getLevel); }
    /// <summary>
    /// The name shown is the record's job field.
    /// </summary>
    public string GetUserName() { return m_record.job; }
    public string GetAge_Dest() { return age.ToString(); }
    /// <summary>
    /// HP shows as whole numbers, so 79.6 of 120 reads "80/120".
    /// </summary>
    public string GetHp_Dest() { return string.Format("{0:0}/{1:0}", m_hp, getMaxHp); }
    public string GetAttack_Dest() { return getAttack.ToString("0"); }
    public string GetDefence_Dest() { return getDefence.ToString("0"); }
    public string GetMoveSpeed_Dest() { return getMoveSpeed.ToString("0.0"); }
    public string GetMaxLevel_Dest() { return maxLevel.ToString(); }
}
