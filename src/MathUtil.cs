/*
 * Shared helpers: the straight-line distance FindTarget sorts by, and gold text fixed to the
 * invariant culture.
 */
using UnityEngine;

public class MathUtil
{
    public static float GetDistance(Vector3 _a, Vector3 _b)
    {
        return Vector3.Distance(_a, _b);
    }

    /// <summary>
    /// Gold with thousands separators: 12500 gives "12,500".
    /// </summary>
    public static string GetGoldString(long _gold)
    {
        return _gold.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
    }
}
