/*
 * Holds one inventory slot, built either directly or from a loaded save dictionary, and written
 * back by GetData under the same three keys the loading constructor reads.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One inventory slot: an item of the item table and how many.
/// </summary>
public class InvenSaveData
{
    public int itemIdx;
    public int count;
    public int upgrade;

    public InvenSaveData(int _itemIdx, int _count, int _upgrade)
    {
        itemIdx = _itemIdx;
        count = _count;
        upgrade = _upgrade;
    }

    public InvenSaveData(Dictionary<string, object> _data)
    {
        itemIdx = Converter.Get<int>(_data, "itemIdx", 0);
        count = Converter.Get<int>(_data, "count", 0);
        upgrade = Converter.Get<int>(_data, "upgrade", 0);
    }

    public Dictionary<string, object> GetData()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("itemIdx", itemIdx);
        data.Add("count", count);
        data.Add("upgrade", upgrade);
        return data;
    }

    public ItemRecord getItemRecord
    {
        // Looks the item up in the item table on every read; InvenData treats a null record as
        // matching no kind.
        get { return XcSingleton<TableMgr>.Instance.itemTable.GetRecord(itemIdx); }
    }
}
