using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's texts by id (columns IDX, Text).
/// </summary>
public class StringTable
{
    protected Dictionary<int, string> m_textList = new Dictionary<int, string>();

    public StringTable(List<Dictionary<string, string>> _rows)
    {
        foreach (Dictionary<string, string> row in _rows)
            m_textList[Converter.Get<int>(row, "IDX", 0)] = Converter.Get<string>(row, "Text", string.Empty);
    }

    /// <summary>
    /// An unknown id shows as its number.
    /// </summary>
    public string GetText(int _index)
    {
        string text;
        return m_textList.TryGetValue(_index, out text) ? text : _index.ToString();
    }
}
