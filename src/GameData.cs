using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The map the party is on and its gold.
/// </summary>
public class GameData : InfoManagement
{
    protected int m_mapID = 1;
    protected long m_gold;

    public GameData()
        : base("gamedata")
    { }

    public int getMapID { get { return m_mapID; } }
    public long getGold { get { return m_gold; } }

    public void AddGold(long _gold)
    {
        m_gold += _gold;
    }

    public override Dictionary<string, object> GetData()
    {
        base.GetData();
        m_jsonData.Add("mapID", m_mapID);
        m_jsonData.Add("gold", m_gold.ToString());
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        m_mapID = Converter.Get<int>(_data, "mapID", m_mapID);
        m_gold = Converter.Get<long>(_data, "gold", m_gold);
    }

    /// <summary>
    /// A new game starts on map 1 with 1000 gold.
    /// </summary>
    public override void Init()
    {
        base.Init();
        m_mapID = 1;
        m_gold = 1000;
    }
}
