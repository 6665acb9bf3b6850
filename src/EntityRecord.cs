/*
 * Fills one entity kind from a table row keyed by column name: each field is read through
 * Converter.Get with the fallback written beside it, and getName hands the name to callers such as
 * EntityModel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the entity table: a character or monster kind with its base stats and skills.
/// </summary>
public class EntityRecord
{
    public int index;
    public string name;
    public string job;
    public eGENDER Gender;
    public float hp;
    public float mp;
    public float attack;
    public float defence;
    public float moveSpeed;
    public float attackSpeed;
    public float size;
    public int skillIdx;
    public int attackSkillIdx;
    public eMONSTER_TYPE monType;

    public EntityRecord(Dictionary<string, string> _data)
    {
        index = Converter.Get<int>(_data, "IDX", 0);
        name = Converter.Get<string>(_data, "Name", string.Empty);
        job = Converter.Get<string>(_data, "Job", string.Empty);
        Gender = Converter.Get<eGENDER>(_data, "Gender", eGENDER.NEUTRAL);
        hp = Converter.Get<float>(_data, "Hp", 0.0f);
        mp = Converter.Get<float>(_data, "Mp", 0.0f);
        attack = Converter.Get<float>(_data, "Attack", 0.0f);
        defence = Converter.Get<float>(_data, "Defence", 0.0f);
        moveSpeed = Converter.Get<float>(_data, "MoveSpeed", 0.0f);
        attackSpeed = Converter.Get<float>(_data, "AttackSpeed", 0.0f);
        // Unlike the other stats, a row with no usable Size falls back to 1, and EntityModel
        // copies this value as the model's size.
        size = Converter.Get<float>(_data, "Size", 1.0f);
        skillIdx = Converter.Get<int>(_data, "Skill", 0);
        attackSkillIdx = Converter.Get<int>(_data, "AttackSkill", 0);
        // A row without MonType gets eMONSTER_TYPE.NONE.
        monType = Converter.Get<eMONSTER_TYPE>(_data, "MonType", eMONSTER_TYPE.NONE);
    }

    public string getName { get { return name; } }
}
