using UnityEngine;

/// <summary>
/// Game rules kept as formulas.
/// </summary>
public class Define
{
    /// <summary>
    /// Gold to raise a skill from this level: 100 a level, so level 3 costs 300.
    /// </summary>
    public static long GetSkillUp_NeedGold(int _skillLevel)
    {
        return 100L * _skillLevel;
    }

    /// <summary>
    /// A skill can be raised up to one level above the character's.
    /// </summary>
    public static int GetMaxSkillLevel(int _level)
    {
        return _level + 1;
    }
}
