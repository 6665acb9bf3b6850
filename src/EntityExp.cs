/*
 * Holds one level number, set at construction and overwritten by SetLevel with no range check.
 */
using UnityEngine;

/// <summary>
/// An entity's level.
/// </summary>
public class EntityExp
{
    protected int m_level;

    public EntityExp(int _level)
    {
        m_level = _level;
    }

    public int getLevel { get { return m_level; } }

    public void SetLevel(int _level)
    {
        m_level = _level;
    }
}
