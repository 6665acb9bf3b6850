/*
 * Turns one skill row, a map from column name to cell text, into typed fields. Each Converter.Get
 * call passes a fallback value as its third argument. The Pontency column becomes a list of
 * indexes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the skill table.
/// </summary>
public class SkillRecord
{
    public int index;
    public string name;
    public string dest;
    public string icon;
    public eSkl_Type Skl_Type;
    public eSKILL_KIND Skl_Kind;
    public eSkl_Target Skl_Target;
    public int Target_Count;
    public float Delay;
    public float CoolTime;
    /// <summary>
    /// The constructor fills this from the Pontency column. "3,,7" gives 3 and 7 because empty
    /// entries are dropped, and a non-numeric entry makes int.Parse throw.
    /// </summary>
    public List<int> pontencyList = new List<int>();

    public SkillRecord(Dictionary<string, string> _data)
    {
        // This is the key that TableMgr's skillTable stores the record under, through record =>
        // record.index.
        index = Converter.Get<int>(_data, "IDX", 0);
        name = Converter.Get<string>(_data, "Name", string.Empty);
        dest = Converter.Get<string>(_data, "Dest", string.Empty);
        icon = Converter.Get<string>(_data, "Icon", string.Empty);
        Skl_Type = Converter.Get<eSkl_Type>(_data, "Skl_Type", eSkl_Type.NORMAL);
        Skl_Kind = Converter.Get<eSKILL_KIND>(_data, "Skl_Kind", eSKILL_KIND.MELEE);
        Skl_Target = Converter.Get<eSkl_Target>(_data, "Skl_Target", eSkl_Target.ENEMY);
        // The default of 1 is the count that Skill.SetAttackTargetList passes to FindTarget.
        Target_Count = Converter.Get<int>(_data, "Target_Count", 1);
        Delay = Converter.Get<float>(_data, "Delay", 0.0f);
        CoolTime = Converter.Get<float>(_data, "CoolTime", 0.0f);
        // The effects of the pontency table that the skill uses, as indexes separated by commas.
        foreach (string pontencyIdx in Converter.Get<string>(_data, "Pontency", string.Empty).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            pontencyList.Add(int.Parse(pontencyIdx));
    }

    public string GetName() { return name; }
    public string getDest { get { return dest; } }
}
