using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the item table. isStone marks the return stone, isRevival the revival item.
/// </summary>
public class ItemRecord
{
    public int index;
    public int itemID;
    public string name;
    public eITEM_TYPE itemType;
    public int subType;
    public bool isStone;
    public bool isRevival;

    public ItemRecord(Dictionary<string, string> _data)
    {
        index = Converter.Get<int>(_data, "IDX", 0);
        itemID = index;
        name = Converter.Get<string>(_data, "Name", string.Empty);
        itemType = Converter.Get<eITEM_TYPE>(_data, "Type", eITEM_TYPE.ITEM);
        subType = Converter.Get<int>(_data, "SubType", 0);
        isStone = Converter.Get<bool>(_data, "IsStone", false);
        isRevival = Converter.Get<bool>(_data, "IsRevival", false);
    }
}
