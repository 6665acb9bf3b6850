/*
 * Keeps one achievement count for each eACV_TYPE and moves the counts to and from a save
 * dictionary keyed by the enum names. GetData appends the counts after the base's entries, and
 * SetData rebuilds them from loaded data.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Achievement progress: a count for each eACV_TYPE.
/// </summary>
public class AcvData : InfoManagement
{
    protected Dictionary<eACV_TYPE, int> m_countList = new Dictionary<eACV_TYPE, int>();

    public AcvData()
        : base("acvdata")
    { }

    public int GetCount(eACV_TYPE _type)
    {
        int count;
        return m_countList.TryGetValue(_type, out count) ? count : 0;
    }

    /// <summary>
    /// Adds _count to the type's progress, or, with _isSet, sets it to _count.
    /// </summary>
    public void UpdateArchivement(eACV_TYPE _type, int _count, bool _isSet)
    {
        // Example: a stored 3 with _count 2 becomes 5, or 2 with _isSet; an unset type adds onto
        // 0.
        m_countList[_type] = _isSet ? _count : GetCount(_type) + _count;
    }

    public override Dictionary<string, object> GetData()
    {
        base.GetData();
        foreach (var e in m_countList)
            m_jsonData.Add(e.Key.ToString(), e.Value);
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        m_countList.Clear();
        foreach (eACV_TYPE type in System.Enum.GetValues(typeof(eACV_TYPE)))
        {
            // Only types named in the data come back; a value that does not convert reads as 0.
            if (_data.ContainsKey(type.ToString()))
                m_countList[type] = Converter.Get<int>(_data, type.ToString(), 0);
        }
    }

    public override void Init()
    {
        base.Init();
        m_countList.Clear();
    }
}
