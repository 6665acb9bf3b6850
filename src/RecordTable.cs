using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records built from table rows, found by their index.
/// </summary>
public class RecordTable<T> where T : class
{
    protected Dictionary<int, T> m_recordList = new Dictionary<int, T>();

    public RecordTable(List<Dictionary<string, string>> _rows, System.Func<Dictionary<string, string>, T> _create, System.Func<T, int> _index)
    {
        foreach (Dictionary<string, string> row in _rows)
        {
            T record = _create(row);
            m_recordList[_index(record)] = record;
        }
    }

    /// <summary>
    /// Null when the index is absent.
    /// </summary>
    public T GetRecord(int _index)
    {
        T record;
        m_recordList.TryGetValue(_index, out record);
        return record;
    }
}
