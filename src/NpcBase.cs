using UnityEngine;

/// <summary>
/// A non-player character that an entity can deal with (a prisoner, a merchant, an old friend).
/// </summary>
public class NpcBase
{
    public NpcData npcData;

    public NpcBase(NpcData _npcData)
    {
        npcData = _npcData;
    }
}
