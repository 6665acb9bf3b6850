/*
 * Holds potency records, which are numeric effect definitions loaded from a binary stream or from
 * string-keyed rows, and applies them to game entities. PontencyTable stores the records in a
 * SortedDictionary keyed by index and reads and writes them in one shared binary layout.
 * PontencyRecord.Use works out a magnitude with the formula that Calc_Type selects, then clamps it
 * and gives it a sign from Calc_Fluc. When the duration is zero or less and the skill is not
 * passive, Use applies the effect at once. Otherwise it hands the signed magnitude to a new buff
 * object on the target's buff manager.
 */
#define ENABLE_LOG

using UnityEngine;
using System.IO;
using System.Collections.Generic;


/// <summary>
/// The binary layout is fixed by the field order used in the BinaryReader constructor and in Write:
/// index, type, Calc_Type, three factors, Duration, Skl_Lv_Duration, Calc_Fluc, buffType. Enums are
/// stored as int32, so a change to one side must be made to both.
/// </summary>
[System.Serializable]
public class PontencyRecord
{
    /// <summary>
    /// Key in PontencyTable; AddRecord keeps the first record with a given index and drops later
    /// ones.
    /// </summary>
    public int index;
    public ePONTENCY_TYPE type;
    /// <summary>
    /// Selects the formula in GetAttack. Values 0 through 8 are handled; any other value logs an
    /// error and yields 0.
    /// </summary>
    public int Calc_Type;
    /// <summary>
    /// The meaning of the three factors depends on Calc_Type. Factor2 is a divisor in types 1, 3
    /// and 6 and a multiplier in types 2 and 5. Factor1 is a divisor in type 4, and Factor3 is a
    /// divisor in types 2 and 6.
    /// </summary>
    public float Calc_Factor1;
    public float Calc_Factor2;
    public float Calc_Factor3;
    /// <summary>
    /// Base duration that GetDuration extends by skill level. A result of zero or less, with a
    /// non-passive skill, makes Use apply the effect immediately instead of adding a buff.
    /// </summary>
    public float Duration;
    public float Skl_Lv_Duration = 0.0f;
    /// <summary>
    /// MINUS makes Use negate the magnitude, apply the floor clamps, and check IsProtect in the
    /// immediate HP and MP paths.
    /// </summary>
    public eCalc_Fluc Calc_Fluc;
    public ePONTENCY_BUFF_TYPE buffType;

    /// <summary>
    /// Must read in exactly the order Write uses; any mismatch shifts every later field and record
    /// in the stream.
    /// </summary>
    public PontencyRecord( BinaryReader br )
    {
        index = br.ReadInt32();
        type = (ePONTENCY_TYPE)br.ReadInt32();
        Calc_Type = br.ReadInt32();
        Calc_Factor1 = br.ReadSingle();
        Calc_Factor2 = br.ReadSingle();
        Calc_Factor3 = br.ReadSingle();
        Duration = br.ReadSingle();
        Skl_Lv_Duration = br.ReadSingle();
        Calc_Fluc = (eCalc_Fluc)br.ReadInt32();
        buffType = (ePONTENCY_BUFF_TYPE)br.ReadInt32();
    }

    /// <summary>
    /// Some column names differ from the field names: "IDX" feeds index, "Type" feeds type, and
    /// "Potency_Type" feeds buffType.
    /// </summary>
    public PontencyRecord( Dictionary<string,string> _data )
    {
        index = Converter.Get<int>( _data, "IDX", 0 );
        type = Converter.Get<ePONTENCY_TYPE>( _data, "Type", ePONTENCY_TYPE.none );
        Calc_Type = Converter.Get<int>( _data, "Calc_Type", 0 );
        Calc_Factor1 = Converter.Get<float>( _data, "Calc_Factor1", 0.0f );
        Calc_Factor2 = Converter.Get<float>( _data, "Calc_Factor2", 0.0f );
        Calc_Factor3 = Converter.Get<float>( _data, "Calc_Factor3", 0.0f );
        Duration = Converter.Get<float>( _data, "Duration", 0.0f );
        Skl_Lv_Duration = Converter.Get<float>( _data, "Skl_Lv_Duration", 0.0f );
        Calc_Fluc = Converter.Get<eCalc_Fluc>( _data, "Calc_Fluc", eCalc_Fluc.NONE );
        buffType = Converter.Get<ePONTENCY_BUFF_TYPE>( _data, "Potency_Type", ePONTENCY_BUFF_TYPE.NONE );
    }

    public void Write( BinaryWriter bw )
    {
        bw.Write(index);
        bw.Write((int)type);
        bw.Write(Calc_Type);
        bw.Write(Calc_Factor1);
        bw.Write(Calc_Factor2);
        bw.Write(Calc_Factor3);
        bw.Write(Duration);
        bw.Write(Skl_Lv_Duration);
        bw.Write((int)Calc_Fluc);
        bw.Write((int)buffType);
    }

    /// <summary>
    /// Linear in skill level. For example, Duration 5, Skl_Lv_Duration 0.5 and level 3 give 5 + 1.5
    /// = 6.5. Level 0 gives the base Duration.
    /// </summary>
    public float GetDuration( int _skill_level )
    {
        return Duration + (_skill_level*Skl_Lv_Duration);
    }

    /// <summary>
    /// _attack arrives already signed by Use, so it is negative for MINUS. For MINUS, a protected
    /// target gets no HP change and no panel, and a non-null owner records the amount through
    /// SetDamage. Any other Calc_Fluc always reaches the target and is shown as a heal.
    /// </summary>
    void Use_hp( EntityBase _owner, EntityBase _target, float _attack, float _fluc )
    {
        if ( Calc_Fluc == eCalc_Fluc.MINUS )
        {
            if ( _target.getBuffMgr.IsProtect() == false )
            {
                if ( null != _owner )
                    _owner.getAttackData.SetDamage(_attack);
                
                _target.getData.AddHp( _attack );
                _target.ShowPannel( _attack, UIPanelMgr.eTEXT_STATE.damage );
            }
        }
        else
        {
            _target.getData.AddHp( _attack );
            _target.ShowPannel( _attack, UIPanelMgr.eTEXT_STATE.heal );
        }

        // _fluc is negative only for MINUS. This block runs even when protection skipped the HP
        // change. A target at zero HP or less goes to DEATH. Otherwise it enters BE_HIT only if it
        // is not stunned or feared, either now or as the pending state, is not already hitting,
        // and is not already in BE_HIT.
        if ( 0.0f > _fluc )
        {
            if ( _target.getData.getHp <= 0.0f )
            { 
                _target.SetState( eENTITY_FSM.DEATH  );
            }
            else
            {
                bool is_no = (_target.getFsmMgr.getCurFsmType == eENTITY_FSM.STUN ||
                              _target.getFsmMgr.getCurFsmType == eENTITY_FSM.FEAR ||
                              _target.getFsmMgr.getNextFsmType == eENTITY_FSM.STUN ||
                              _target.getFsmMgr.getNextFsmType == eENTITY_FSM.FEAR );
                if ( false == is_no && false == _target.getFsmMgr.isHitting && _target.getFsmMgr.getCurFsmType != eENTITY_FSM.BE_HIT )
                    _target.SetState( eENTITY_FSM.BE_HIT );
            }
        }
    }

    /// <summary>
    /// Same protection gate as Use_hp, but with no panel text, no owner damage record and no state
    /// change.
    /// </summary>
    void Use_mp( EntityBase _target, float _attack, float _fluc )
    {
        if ( Calc_Fluc == eCalc_Fluc.MINUS )
        {
            if ( false == _target.getBuffMgr.IsProtect() )
                _target.getData.AddMp( _attack );
        }
        else
            _target.getData.AddMp( _attack );
    }

    /// <summary>
    /// The target is not used. One random food item goes into the global inventory only when it is
    /// not full; when it is full, nothing happens.
    /// </summary>
    void Use_stealfood( EntityBase _target )
    {
        if ( XcSingleton<GameInfoMgr>.Instance.invenData.isFull == false )
        {
            int item_idx = XcSingleton<TableMgr>.Instance.foodTable.GetRandomItemIdx();
            XcSingleton<GameInfoMgr>.Instance.invenData.SetInvenData( item_idx, 1, 0 );
        }
    }

    /// <summary>
    /// Treats _attack as a percentage of the target's current HP, not its maximum. For example, HP
    /// 200 and a signed attack of -10 give 200*-10/100 = -20, which is passed to AddHp.
    /// </summary>
    void Use_hpper( EntityBase _target, float _attack, float _fluc )
    {
        if ( Calc_Fluc == eCalc_Fluc.MINUS )
        {
            if ( _target.getBuffMgr.IsProtect() == false )
            {
                // The percentage is converted only after the protection check, so a protected
                // target gets no change at all.
                _attack = (_target.getData.getHp*_attack)/100.0f;

                _target.getData.AddHp( _attack );
                _target.ShowPannel( _attack, UIPanelMgr.eTEXT_STATE.damage );
            }
        }
        else
        {
            _attack = (_target.getData.getHp*_attack)/100.0f;
                    
            _target.getData.AddHp( _attack );
            _target.ShowPannel( _attack, UIPanelMgr.eTEXT_STATE.heal );
        }

        // Same death and hit-reaction rules as Use_hp; this also runs when protection blocked the
        // change.
        if ( 0.0f > _fluc )
        {
            if ( _target.getData.getHp <= 0.0f )
            { 
                _target.SetState( eENTITY_FSM.DEATH  );
            }
            else
            {
                bool is_no = (_target.getFsmMgr.getCurFsmType == eENTITY_FSM.STUN ||
                              _target.getFsmMgr.getCurFsmType == eENTITY_FSM.FEAR ||
                              _target.getFsmMgr.getNextFsmType == eENTITY_FSM.STUN ||
                              _target.getFsmMgr.getNextFsmType == eENTITY_FSM.FEAR );
                if ( false == is_no && false == _target.getFsmMgr.isHitting && _target.getFsmMgr.getCurFsmType != eENTITY_FSM.BE_HIT )
                    _target.SetState( eENTITY_FSM.BE_HIT );
            }
        }
    }

    
    /// <summary>
    /// _attack is a percentage of the owner's getDamage value. Nothing happens unless the owner is
    /// alive. For the USER team, every living entity in the user's life list receives the amount.
    /// For any other team, only the owner receives it. _target is not used.
    /// </summary>
    void Use_dmghp( EntityBase _target, EntityBase _owner, float _attack )
    {
        if (EntityBase.IsLife(_owner) == true)
        {
            if (_owner.getData.teamType == eENTITY_TYPE.USER)
            {
                List<EntityBase> life_list = XcSingleton<GameInfoMgr>.Instance.userData.m_lifeEntityList;
                for (int cnt = 0; cnt < life_list.Count; ++cnt)
                {
                    EntityBase owner = life_list[cnt];
                    if (EntityBase.IsLife(owner) == false)
                        continue;

                    // The same value on every iteration. For example, damage 300 and _attack 10
                    // give 30 to each living entity.
                    float attack = (_owner.getAttackData.getDamage * _attack) / 100.0f;
                    Debug.Log("----------damagehp : " + _owner.getAttackData.getDamage + "DMGHP : " + attack + " attack: " + _attack);
                    owner.getData.AddHp(attack);
                }
            }
            else
            {
                float attack = (_owner.getAttackData.getDamage * _attack) / 100.0f;
                Debug.Log("---------1DMGHP : " + attack);
                _owner.getData.AddHp(attack);
            }
        }
    }

    /// <summary>
    /// Mirrors Use_dmghp exactly, but changes MP through AddMp instead of HP.
    /// </summary>
    void Use_dmgmp( EntityBase _target, EntityBase _owner, float _attack )
    {
        if (EntityBase.IsLife(_owner) == true)
        {
            if (_owner.getData.teamType == eENTITY_TYPE.USER)
            {
                List<EntityBase> life_list = XcSingleton<GameInfoMgr>.Instance.userData.m_lifeEntityList;

                for (int cnt = 0; cnt < life_list.Count; ++cnt)
                {
                    EntityBase owner = life_list[cnt];
                    if (EntityBase.IsLife(owner) == false)
                        continue;

                    float attack = (_owner.getAttackData.getDamage * _attack) / 100.0f;
                    Debug.Log("--------damage mp : " + _owner.getAttackData.getDamage + "DMGMP : " + attack + " attack: " + _attack);
                    owner.getData.AddMp(attack);
                }
            }
            else
            {
                float attack = (_owner.getAttackData.getDamage * _attack) / 100.0f;
                Debug.Log("----1DMGMP : " + attack);
                _owner.getData.AddMp(attack);
            }
        }
    }

    /// <summary>
    /// Entry point for applying this potency from a skill. _skill must be non-null, because its
    /// level, index and record are read unconditionally.
    /// </summary>
    public void Use( float _owner_attack, Skill _skill, EntityBase _target, EntityBase _owner )
    {
        // Defaults to level 1 when there is no owner. The level difference feeds formulas 0 and 3.
        int owner_level = 1;
        if( null == _owner )
        {
            Debug.LogWarning( "PontencyTable::Use()[null == _owner]" );
        }
        else
            owner_level = _owner.getData.exp.getLevel;

        if (type == ePONTENCY_TYPE.DMGHP ||
            type == ePONTENCY_TYPE.DMGMP ||
            type == ePONTENCY_TYPE.STEAL_FOOD)
        {
            if (null == _target)
            {
                Debug.LogWarning("PontencyTable::Use()[false == null == _target]");
                return;
            }
        }
        else if( EntityBase.IsLife( _target ) == false )
        {
            Debug.LogWarning( "PontencyTable::Use()[false == EntityBase.IsLife(_target)]" );
            return;
        }

        int skill_lv = _skill.getLevel;
        int skill_idx = _skill.getRecord.index;
        // +1 or -1. Any Calc_Fluc other than MINUS counts as positive.
        float fluc = Calc_Fluc == eCalc_Fluc.MINUS ? -1.0f : 1.0f;
        float duration = GetDuration( skill_lv );
        // Target defence and target level are read here even for formulas that ignore them.
        float attack = GetAttack( _owner_attack, skill_lv, _target.getData.getDefence, owner_level, _target.getData.exp.getLevel );

        // The floors apply before negation. A MINUS HP effect always does at least 1 point; for
        // example, 0.4 becomes 1 and then -1. Other MINUS types are floored at 0. Positive effects
        // are not clamped.
        if ( eCalc_Fluc.MINUS == Calc_Fluc )
        {
            if( type == ePONTENCY_TYPE.HP )
            {
                if ( attack < 1.0f )
                    attack = 1.0f;
            }
            else
            {
                if ( attack < 0.0f )
                    attack = 0.0f;
            }
        }

        // From here on, MINUS amounts are negative, and every helper and buff receives the signed
        // value.
        attack = attack * fluc;

        // Passive skills always take the buff path, even with a zero duration. A positive duration
        // also always adds a buff.
        if ( 0.0f >= duration && _skill.getRecord.Skl_Type != eSkl_Type.PASSIVE )
        {// apply
            switch( type )
            {
                case ePONTENCY_TYPE.HP:
                    Use_hp( _owner, _target, attack, fluc );
                    break;

                case ePONTENCY_TYPE.MP:
                    Use_mp( _target, attack, fluc );
                    break;

                case ePONTENCY_TYPE.STEAL_FOOD:
                    Use_stealfood( _target );
                    break;

                case ePONTENCY_TYPE.HPPER:
                    Use_hpper( _target, attack, fluc );
                    break;

                case ePONTENCY_TYPE.DMGHP:
                    Use_dmghp(_target, _owner, attack);
                    break;

                case ePONTENCY_TYPE.DMGMP:
                    Use_dmgmp( _target, _owner, attack );
                    break;

                // Shortens the target's current cooldown by attack percent of itself. For example,
                // cooltime 10 and attack 20 give 10 - 2 = 8. A negative MINUS attack lengthens it
                // instead.
                case ePONTENCY_TYPE.SKLCOOL_NOW:
                    if( null != _target.getData.getSkill )
                    {
                        attack = (_target.getData.getSkill.getCoolTime*attack) /100.0f;
                        _target.getData.getSkill.SetCoolTime( _target.getData.getSkill.getCoolTime - attack );
                    }
                    break;

                // Clears every buff of the BUFF category on the target. The magnitude is ignored.
                case ePONTENCY_TYPE.REMOVE_BUFF:
                    _target.getBuffMgr.ClearBuff_type( ePONTENCY_BUFF_TYPE.BUFF );
                    break;

                case ePONTENCY_TYPE.REMOVE_DEBUFF:
                    _target.getBuffMgr.ClearBuff_type( ePONTENCY_BUFF_TYPE.DEBUFF );
                    break;

                // Affects only USER-team targets. Each potion cooldown that is running is reduced
                // by attack percent of its own remaining time. For example, remaining 6 and attack
                // 50 leave 3.
                case ePONTENCY_TYPE.POTION_COOL:
                    if( _target.getData.teamType == eENTITY_TYPE.USER )
                    {
                        if ( XcSingleton<GameInfoMgr>.Instance.invenData.isCooltime_hp )
                        {
                            float cooltime = (XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_hp*attack)/100.0f;
                            XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_hp = XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_hp - cooltime;
                        }

                        if ( XcSingleton<GameInfoMgr>.Instance.invenData.isCooltime_mp )
                        {
                            float cooltime = (XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_mp*attack)/100.0f;
                            XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_mp = XcSingleton<GameInfoMgr>.Instance.invenData.getCooltime_mp - cooltime;
                        }
                    }
                    break;

                // Types that only exist as buffs, such as MAXHP, SPD or DEF, land here and log an
                // error when used with no duration.
                default:
                    Debug.LogError("PontencyTable::Use()[ no code : " + type);
                    break;
            }
        }
        else
        {// add buff
            // Most cases add a buff only if IsExist(type, skill_idx, true) is false, so one skill
            // does not stack the same potency twice. Each buff receives this record, the
            // level-adjusted duration and the signed attack.
            switch( type )
            {
                case ePONTENCY_TYPE.MAXHP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_MaxHp(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.HPPER:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_HpPer(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.MAXMP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_MaxMp(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.SKLCOOL_MAX:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_SkillMaxCoolTime(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.SKLCOOL_NOW:                    
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_SkillCoolTime(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.SPD:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_MoveSpeed(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.SKLCOST:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_SklCost(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.HP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_Hp(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.MP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_Mp(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.RSRSC:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_MpReSpd(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.DEF:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_Defence(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.AS:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_AttackSpeed(_target, this, duration, attack, skill_idx));
                    break;

                case ePONTENCY_TYPE.IMMUNECC:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_IMMUNECC(_target, this, duration, attack, skill_idx ));
                    break;

                // Here the magnitude is a percentage chance. Random.Range(0,100) returns an int
                // from 0 to 99, so attack 30 gives a 30% chance, 100 or more always succeeds, and
                // 0 or less never does. Immunity, an active horror and an existing stun are
                // checked before the roll; short-circuit evaluation means the roll happens only if
                // those checks pass.
                case ePONTENCY_TYPE.STUN:
                    if ( _target.getBuffMgr.IsImmunecc() == false && _target.getBuffMgr.IsHorror(false) == false &&
                         Random.Range(0,100) < attack && _target.getBuffMgr.IsStun(true) == false)
                        _target.getBuffMgr.AddBuff(new Buff_Stun(_target, this, duration, attack, skill_idx));
                    break;

				case ePONTENCY_TYPE.ATK:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_Attack(_target, this, duration, attack, skill_idx));
					break;

              	// Mirrors STUN: blocked by immunity or an active stun, then rolled as a percentage
              	// chance, and not reapplied while horror is already present.
              	case ePONTENCY_TYPE.HORROR:
                    if ( _target.getBuffMgr.IsImmunecc() == false && _target.getBuffMgr.IsStun(false) == false &&
                         Random.Range(0,100) < attack && _target.getBuffMgr.IsHorror(true) == false)
                      	_target.getBuffMgr.AddBuff(new Buff_Horror(_target, this, duration, attack, skill_idx ));
					break;
				
                case ePONTENCY_TYPE.PROTECT:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_Protect(_target, this, duration, attack, skill_idx ));
                    break;

                case ePONTENCY_TYPE.POTION_UP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_PotionUp(_target, this, duration, attack, skill_idx ));
                    break;

                case ePONTENCY_TYPE.CALORY_UP:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_FoodUp(_target, this, duration, attack, skill_idx ));
                    break;

                case ePONTENCY_TYPE.POTION_COOL:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_PotionCool(_target, this, duration, attack, skill_idx ));
                    break;

                case ePONTENCY_TYPE.REMOVE_DEBUFF:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_RemoveDeBuff(_target, this, duration, attack, skill_idx ));
                    break;

                case ePONTENCY_TYPE.REMOVE_BUFF:
                    if ( _target.getBuffMgr.IsExist( type, skill_idx, true ) == false )
                        _target.getBuffMgr.AddBuff(new Buff_RemoveBuff(_target, this, duration, attack, skill_idx ));
                    break;

                // Immediate-only types such as STEAL_FOOD, DMGHP and DMGMP have no buff form and
                // log an error when they reach this path.
                default:
                    Debug.LogError("PontencyTable::Use(): " + type);
                    break;
            }
        }
        
    }

    /// <summary>
    /// Dispatches on Calc_Type. Every formula receives the same arguments, but each uses only some
    /// of them.
    /// </summary>
    public float GetAttack( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        switch( Calc_Type )
        {
            case 0:// '(캐릭터_공격력*100) / (적_방어율+100)*(1+(캐릭터_레벨-몬스터_레벨)/25'
                return GetCalc( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 1:// '(정수+(스킬_레벨/Factor2'
                return GetCalc_1( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 2:// '(정수+(스킬_레벨*Factor2)+(캐릭터_공격력/Factor3)'
                return GetCalc_2( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 3:// '캐릭터_공격력*(정수+(스킬_레벨/Factor2'))*100 / (100+적_방어율)*(1+(캐릭터_레벨-몬스터_레벨)/25)'
                return GetCalc_3( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 4:// '(캐릭터_공격력*스킬_레벨)/Factor1+Factor2'
                return GetCalc_4( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 5:// '(정수+(스킬_레벨*Factor2)'
                return GetCalc_5( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 6:// '(정수+(스킬_레벨/Factor2)+(캐릭터_공격력/Factor3)'
                return GetCalc_6( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 7:
                return GetCalc_7( _entity_attack, _skill_level, _target_defence, _char_lev, _enemy_lev );

            case 8:
                return GetCalc_8();

            default:
                Debug.LogError( "PontencyTable::GetAttack()[ no code : " + Calc_Type );
                return 0.0f;
        }
    }

    /// <summary>
    /// For example, attack 100, defence 25, levels 10 against 5 give 10000/125 = 80, then
    /// 80*(1+5/25) = 96. The level difference is divided as a float. A difference of -25 yields 0,
    /// and lower differences go negative.
    /// </summary>
    public float GetCalc( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        return ((_entity_attack*100)/(_target_defence+100))*(1.0f+((_char_lev-_enemy_lev)/25.0f));
    }

    /// <summary>
    /// The int skill level is divided by a float, so the result keeps its fraction. For example,
    /// Factor1 2, Factor2 4 and level 3 give 2.75. A Factor2 of zero or less returns 0 after
    /// logging.
    /// </summary>
    public float GetCalc_1( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        if ( 0.0f >= Calc_Factor2 )
        {
            Debug.LogError( "GetCalc_1[0 >= Calc_Factor2] : " + Calc_Factor2 );
            return 0.0f;
        }

        return (Calc_Factor1 + (_skill_level/Calc_Factor2));
    }

    /// <summary>
    /// For example, Factor1 5, Factor2 2, level 3, attack 40 and Factor3 8 give 5 + 6 + 5 = 16. A
    /// Factor3 of zero or less returns 0.
    /// </summary>
    public float GetCalc_2( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        if ( 0.0f >= Calc_Factor3 )
        {
            Debug.LogError( "GetCalc_2[0 >= CalcGetCalc_2_Factor3] : " + Calc_Factor3 );
            return 0.0f;
        }

        return Calc_Factor1 + (_skill_level*Calc_Factor2) + (_entity_attack/Calc_Factor3);
    }

    /// <summary>
    /// Scales attack by the formula 1 multiplier, then applies the same defence and level scaling
    /// as GetCalc. The expression evaluates left to right: the product times 100, divided by (100 +
    /// defence), times the level factor.
    /// </summary>
    public float GetCalc_3( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        if ( 0.0f >= Calc_Factor2 )
        {
            Debug.LogError( "GetCalc_2[0 >= Calc_Factor2] : " + Calc_Factor2 );
            return 0.0f;
        }

        return ((_entity_attack*(Calc_Factor1 + (_skill_level/Calc_Factor2)))*100) /
            (100+_target_defence)*(1.0f+((_char_lev-_enemy_lev)/25.0f));
    }

    /// <summary>
    /// For example, attack 50, level 2, Factor1 10 and Factor2 5 give 100/10 + 5 = 15. A Factor1 of
    /// zero or less returns 0.
    /// </summary>
    public float GetCalc_4( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        if ( 0.0f >= Calc_Factor1 )
        {
            Debug.LogError( "GetCalc_2[0 >= GetCalc_4] : " + Calc_Factor1 );
            return 0.0f;
        }

        return ((_entity_attack*_skill_level)/Calc_Factor1) + Calc_Factor2;
    }

    /// <summary>
    /// There is no divisor, so no guard is needed. For example, Factor1 3, Factor2 0.5 and level 4
    /// give 5.
    /// </summary>
    public float GetCalc_5( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        return Calc_Factor1 + (_skill_level*Calc_Factor2);
    }

    /// <summary>
    /// The check on Factor3 only logs, so the formula is evaluated in every case.
    /// </summary>
    public float GetCalc_6( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        if ( 0.0f >= Calc_Factor3 )
        {
            Debug.LogError( "GetCalc_2[0 >= GetCalc_4] : " + Calc_Factor3 );
        }
        return Calc_Factor1 + (_skill_level/Calc_Factor2) + (_entity_attack/Calc_Factor3);
    }

    /// <summary>
    /// Adds one per skill level to Factor1 and ignores the other arguments.
    /// </summary>
    public float GetCalc_7( float _entity_attack, int _skill_level, float _target_defence, int _char_lev, int _enemy_lev )
    {
        return Calc_Factor1 + _skill_level;
    }

    /// <summary>
    /// Constant magnitude that no other input affects.
    /// </summary>
    public float GetCalc_8()
    {
        return Calc_Factor1;
    }
}



/// <summary>
/// Sorted by index, so WriteDataDelegate emits records in ascending index order whatever order they
/// were loaded in.
/// </summary>
public class PontencyTable
{
    SortedDictionary<int,PontencyRecord> m_recordList = new SortedDictionary<int,PontencyRecord>();

    /// <summary>
    /// The file's contents reach the table through ReadDataDelegate, which is passed to
    /// GarderioUtil.ReadResFile.
    /// </summary>
    public PontencyTable( string _filename )
    {
        GarderioUtil.ReadResFile( _filename, ReadDataDelegate );
    }

    /// <summary>
    /// Each dictionary is one row. Rows with a duplicate IDX are dropped with an error log, and the
    /// earlier row is kept.
    /// </summary>
    public PontencyTable( List<Dictionary<string, string>> _data )
    {
        foreach( Dictionary<string,string> record in _data )
        {
            PontencyRecord record_insert = new PontencyRecord( record );
            AddRecord( record_insert );
        }
    }

    /// <summary>
    /// Ignores null records. When an index repeats, the first record wins and later ones are only
    /// logged.
    /// </summary>
    protected void AddRecord( PontencyRecord _record )
    {
        if ( null == _record )
            return;

        if ( true == m_recordList.ContainsKey(_record.index) )
        {
            Debug.LogError( "PontencyTable::AddRecord()[ exist " + _record.index );
            return;
        }

        m_recordList.Add( _record.index, _record );
    }

    /// <summary>
    /// Produces the layout that ReadDataDelegate expects, through GarderioUtil.WriteResFile.
    /// </summary>
    public void WriteTable( string _filename )
    {
        GarderioUtil.WriteResFile( _filename, WriteDataDelegate );
    }

    /// <summary>
    /// Expects an int32 count followed by that many records. Duplicate records are still fully read
    /// before AddRecord drops them, so the stream stays aligned for the records that follow.
    /// </summary>
    public void ReadDataDelegate( BinaryReader br )
    {
        int count = br.ReadInt32();
        for ( int cnt = 0; cnt < count; ++cnt )
        {
            PontencyRecord record = new PontencyRecord( br );
            AddRecord( record );
        }
    }

    /// <summary>
    /// Writes the count first and then each record in ascending index order, matching
    /// ReadDataDelegate so a written table reads back with the same contents.
    /// </summary>
    public void WriteDataDelegate( BinaryWriter bw )
    {
        bw.Write( m_recordList.Count );
        foreach( KeyValuePair<int,PontencyRecord> record in m_recordList )
        {
            record.Value.Write( bw );
        }
    }

    /// <summary>
    /// Returns null and logs an error when the index is missing, so callers must check the result
    /// before using it.
    /// </summary>
    public PontencyRecord GetRecord( int _index )
    {
        PontencyRecord record = null;
        if ( m_recordList.TryGetValue( _index, out record ) == false )
        {
            Debug.LogError( "Pontency::GetRecord()[ not find : " + _index );
            return null;
        }

        return record;
    }
}
