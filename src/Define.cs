using UnityEngine;

/// <summary>
/// Game rules kept as formulas.
/// </summary>
public class Define
{
    /// <summary>
    /// Seconds of the party's quiet before a member talks, and the string of the line.
    /// </summary>
    public const float talk_quiet_time = 30.0f;
    public const int talk_string_idx = 3001;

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
