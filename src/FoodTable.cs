using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The food items (column ItemIdx).
/// </summary>
public class FoodTable
{
    protected List<int> m_itemList = new List<int>();

    public FoodTable(List<Dictionary<string, string>> _rows)
    {
        foreach (Dictionary<string, string> row in _rows)
            m_itemList.Add(Converter.Get<int>(row, "ItemIdx", 0));
    }

    /// <summary>
    /// One food item at random, 0 when there is none.
    /// </summary>
    public int GetRandomItemIdx()
    {
        if (0 >= m_itemList.Count)
            return 0;

        return m_itemList[UnityEngine.Random.Range(0, m_itemList.Count)];
    }
}
