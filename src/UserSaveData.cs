/*
 * Holds one saved party member and converts it to and from a string-keyed dictionary. GetData
 * writes eleven keys, and the dictionary constructor reads the same eleven. Each read passes the
 * same fallback value as that field's initializer. entityBase is neither written nor read by
 * either. The entity and skill records are looked up afresh on each read through the TableMgr
 * singleton's tables: first by tableIdx, then by the entity record's skillIdx.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One party member as saved: its entity table index (0 for an empty slot), level, skill level,
/// equipment and name; entityBase is its entity while in play.
/// </summary>
public class UserSaveData
{
    public int tableIdx;
    public int level = 1;
    public int maxlevel = 10;
    public int exp;
    public int skill_level = 1;
    public int weaponIdx;
    public int neckIdx;
    public int ringIdx_1;
    public int ringIdx_2;
    public int age = 20;
    public int nameIdx;

    public EntityBase entityBase;

    /// <summary>
    /// Sets only the table index, so every other field keeps its initializer (level 1, maxlevel 10,
    /// age 20); passing 0 makes an empty slot.
    /// </summary>
    public UserSaveData(int _tableIdx)
    {
        tableIdx = _tableIdx;
    }

    public UserSaveData(Dictionary<string, object> _data)
    {
        tableIdx = Converter.Get<int>(_data, "tableIdx", 0);
        level = Converter.Get<int>(_data, "level", 1);
        maxlevel = Converter.Get<int>(_data, "maxlevel", 10);
        exp = Converter.Get<int>(_data, "exp", 0);
        skill_level = Converter.Get<int>(_data, "skill_level", 1);
        weaponIdx = Converter.Get<int>(_data, "weaponIdx", 0);
        neckIdx = Converter.Get<int>(_data, "neckIdx", 0);
        ringIdx_1 = Converter.Get<int>(_data, "ringIdx_1", 0);
        ringIdx_2 = Converter.Get<int>(_data, "ringIdx_2", 0);
        age = Converter.Get<int>(_data, "age", 20);
        nameIdx = Converter.Get<int>(_data, "nameIdx", 0);
    }

    /// <summary>
    /// A new dictionary is built on each call. Its keys must match those the dictionary constructor
    /// reads, or a saved value is not read back.
    /// </summary>
    public Dictionary<string, object> GetData()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("tableIdx", tableIdx);
        data.Add("level", level);
        data.Add("maxlevel", maxlevel);
        data.Add("exp", exp);
        data.Add("skill_level", skill_level);
        data.Add("weaponIdx", weaponIdx);
        data.Add("neckIdx", neckIdx);
        data.Add("ringIdx_1", ringIdx_1);
        data.Add("ringIdx_2", ringIdx_2);
        data.Add("age", age);
        data.Add("nameIdx", nameIdx);
        return data;
    }

    public bool isEmpty { get { return 0 == tableIdx; } }
    public int getLevel { get { return level; } }

    public EntityRecord getRecord
    {
        get { return XcSingleton<TableMgr>.Instance.entityTable.GetRecord(tableIdx); }
    }

    public SkillRecord getSkillRecord
    {
        get
        {
            EntityRecord record = getRecord;
            // No record, or a skillIdx of 0, means no skill, so null is returned without touching
            // the skill table.
            if (null == record || 0 == record.skillIdx)
                return null;

            return XcSingleton<TableMgr>.Instance.skillTable.GetRecord(record.skillIdx);
        }
    }

    /// <summary>
    /// Each read runs both table lookups again.
    /// </summary>
    public bool isHaveSkill { get { return null != getSkillRecord; } }
}
