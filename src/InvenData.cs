using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shared inventory (at most max_count slots) and the running cooldowns of the HP and MP
/// potions, the return stone and the revival item, in seconds.
/// </summary>
public class InvenData : InfoManagement
{
    public const int max_count = 30;

    /// <summary>
    /// Sub type of the potions (items of type ITEM) that pay for a cooldown reset.
    /// </summary>
    public const int potion_type = 2;

    protected List<InvenSaveData> m_itemList = new List<InvenSaveData>();

    public InvenData()
        : base("invendata")
    { }

    public List<InvenSaveData> getItemList { get { return m_itemList; } }
    public bool isFull { get { return m_itemList.Count >= max_count; } }

    public float getCooltime_hp { get; set; }
    public float getCooltime_mp { get; set; }
    public float getCooltime_stone { get; set; }
    public float getCooltime_revival { get; set; }
    public bool isCooltime_hp { get { return 0.0f < getCooltime_hp; } }
    public bool isCooltime_mp { get { return 0.0f < getCooltime_mp; } }

    /// <summary>
    /// The running cooldowns count down with the game's time.
    /// </summary>
    public void Update()
    {
        getCooltime_hp = System.Math.Max(0.0f, getCooltime_hp - Time.deltaTime);
        getCooltime_mp = System.Math.Max(0.0f, getCooltime_mp - Time.deltaTime);
        getCooltime_stone = System.Math.Max(0.0f, getCooltime_stone - Time.deltaTime);
        getCooltime_revival = System.Math.Max(0.0f, getCooltime_revival - Time.deltaTime);
    }

    public void ResetCoolTime_stone() { getCooltime_stone = 0.0f; }
    public void ResetCoolTime_revival() { getCooltime_revival = 0.0f; }

    /// <summary>
    /// Stacks onto a slot of the same item and upgrade, or takes a new slot while not full.
    /// </summary>
    public void SetInvenData(int _itemIdx, int _count, int _upgrade)
    {
        foreach (InvenSaveData data in m_itemList)
        {
            if (data.itemIdx == _itemIdx && data.upgrade == _upgrade)
            {
                data.count += _count;
                return;
            }
        }

        if (!isFull)
            m_itemList.Add(new InvenSaveData(_itemIdx, _count, _upgrade));
    }

    public int GetItemCount(int _itemIdx)
    {
        int count = 0;
        foreach (InvenSaveData data in m_itemList)
        {
            if (data.itemIdx == _itemIdx)
                count += data.count;
        }
        return count;
    }

    public int GetPostionCount()
    {
        int count = 0;
        foreach (InvenSaveData data in m_itemList)
        {
            if (IsKind(data, eITEM_TYPE.ITEM, potion_type))
                count += data.count;
        }
        return count;
    }

    /// <summary>
    /// Takes _count items of the type and sub type, from the smallest stacks first; emptied slots
    /// are removed.
    /// </summary>
    public void DeleteItem_smallCount(eITEM_TYPE _type, int _subType, int _count)
    {
        List<InvenSaveData> list = m_itemList.FindAll(data => IsKind(data, _type, _subType));
        list.Sort((a, b) => a.count.CompareTo(b.count));

        foreach (InvenSaveData data in list)
        {
            if (0 >= _count)
                break;

            int take = System.Math.Min(_count, data.count);
            data.count -= take;
            _count -= take;
            if (0 >= data.count)
                m_itemList.Remove(data);
        }
    }

    private static bool IsKind(InvenSaveData _data, eITEM_TYPE _type, int _subType)
    {
        ItemRecord record = _data.getItemRecord;
        return null != record && record.itemType == _type && record.subType == _subType;
    }

    public override Dictionary<string, object> GetData()
    {
        base.GetData();

        List<Dictionary<string, object>> vList = new List<Dictionary<string, object>>();
        foreach (InvenSaveData data in m_itemList)
            vList.Add(data.GetData());

        m_jsonData.Add("list", vList);
        m_jsonData.Add("cooltime_stone", getCooltime_stone);
        m_jsonData.Add("cooltime_revival", getCooltime_revival);
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        m_itemList.Clear();
        if (_data.ContainsKey("list"))
        {
            foreach (object item in (List<object>)_data["list"])
                m_itemList.Add(new InvenSaveData((Dictionary<string, object>)item));
        }

        getCooltime_stone = Converter.Get<float>(_data, "cooltime_stone", 0.0f);
        getCooltime_revival = Converter.Get<float>(_data, "cooltime_revival", 0.0f);
    }

    /// <summary>
    /// A new game starts with five potions.
    /// </summary>
    public override void Init()
    {
        base.Init();
        m_itemList.Clear();
        SetInvenData(1, 5, 0);
    }
}
