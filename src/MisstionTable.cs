using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily missions, grouped by the character level they start from.
/// </summary>
public class MisstionTable
{
    protected SortedDictionary<int, MisstionRecordGroup> m_groupList = new SortedDictionary<int, MisstionRecordGroup>();
    protected Dictionary<int, MisstionRecord> m_recordList = new Dictionary<int, MisstionRecord>();

    public MisstionTable(List<Dictionary<string, string>> _rows)
    {
        foreach (Dictionary<string, string> row in _rows)
        {
            MisstionRecord record = new MisstionRecord(row);
            if (!m_groupList.ContainsKey(record.Level))
                m_groupList.Add(record.Level, new MisstionRecordGroup());

            m_groupList[record.Level].recordList.Add(record);
            m_recordList[record.index] = record;
        }
    }

    /// <summary>
    /// The group of the highest starting level not above _level; null below the first.
    /// </summary>
    public MisstionRecordGroup GetListData(int _level)
    {
        MisstionRecordGroup group = null;
        foreach (var e in m_groupList)
        {
            if (e.Key <= _level)
                group = e.Value;
        }
        return group;
    }

    public MisstionRecord GetRecord(int _index)
    {
        MisstionRecord record;
        m_recordList.TryGetValue(_index, out record);
        return record;
    }
}
