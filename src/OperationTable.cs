using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tuning values by id (columns IDX, Value).
/// </summary>
public class OperationTable
{
    protected Dictionary<int, int> m_valueList = new Dictionary<int, int>();

    public OperationTable(List<Dictionary<string, string>> _rows)
    {
        foreach (Dictionary<string, string> row in _rows)
            m_valueList[Converter.Get<int>(row, "IDX", 0)] = Converter.Get<int>(row, "Value", 0);
    }

    /// <summary>
    /// 0 for an unknown id.
    /// </summary>
    public int GetData(int _index)
    {
        int value;
        m_valueList.TryGetValue(_index, out value);
        return value;
    }
}
