/*
 * Tracks spawn cooldowns. SpawnCheckData records one spawn as a map index, table index and type,
 * stamped with its start time, and it expires after 10 minutes. SpawnCheckManagement groups these
 * records by map index. Add records a cooldown unless an identical record exists. IsUseEnable
 * answers whether a spawn is allowed and drops an expired record when it finds one. Records are
 * saved as a flat list with their start ticks and regrouped by map index on load, so cooldowns
 * carry across a save and load.
 */
#pragma warning disable 1591

#define  ENABLE_LOG

using System;
using System.Collections.Generic;
using UnityEngine;

public class SpawnCheckData
{
    public int                  index;                  // 맵인덱스
    public int                  tableIdx;               // 스폰체크할 정보 인덱스
    public eSPAWN_CHECK_TYPE    spawnCheckType;         // 스폰 항목
    public long                 startTime;              // 시작시간, 10분뒤에 리젠, 앱재실행해도 리젠 안함

    #region Method_Public

    public SpawnCheckData(Dictionary<string, object> reader)
    {
        this.SetData(reader);
    }

    public SpawnCheckData(int _index, int _tableIdx, eSPAWN_CHECK_TYPE _checkType)
    {
        this.index = _index;
        this.tableIdx = _tableIdx;
        this.spawnCheckType = _checkType;
        this.startTime = System.DateTime.Now.Ticks;
    }

    public bool IsEndTime()
    {
        // Ticks are converted to whole seconds. The result is true only after more than 600 s, so
        // exactly 600 s still counts as running.
        long seconds = (System.DateTime.Now.Ticks - startTime) / System.TimeSpan.TicksPerSecond;
        return (600 < seconds);
    }

    public void SetData(Dictionary<string, object> reader)
    {
        // Missing keys fall back to 0, and the type falls back to MONSTER.
        index = Converter.Get<int>(reader, "index", 0);
        tableIdx = Converter.Get<int>(reader, "tableIdx", 0);
        spawnCheckType = Converter.Get<eSPAWN_CHECK_TYPE>(reader, "spawnCheckType", eSPAWN_CHECK_TYPE.MONSTER);
        startTime = Converter.Get<long>(reader, "startTime", 0);
    }

    public Dictionary<string, object> GetData()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();

        // Every value is stored as a string, and the enum is stored by its name.
        data.Add("index", index.ToString());
        data.Add("tableIdx", tableIdx.ToString());
        data.Add("spawnCheckType", spawnCheckType.ToString());
        data.Add("startTime", startTime.ToString());

        return data;
    }
    #endregion
}
public class SpawnCheckManagement : InfoManagement
{
    /// <summary>
    /// Keyed by map index. Because the dictionary is sorted, GetData writes maps in ascending
    /// order, with each map's records in the order they were added.
    /// </summary>
    protected SortedDictionary<int, List<SpawnCheckData>> m_dataList = new SortedDictionary<int, List<SpawnCheckData>>();

    //========================================
    // 생성자
    //----------------------------------------
    public SpawnCheckManagement()
        : base("spawncheckdata")
    { }

    //========================================
    // 함수
    //----------------------------------------
    public override Dictionary<string, object> GetData()
    {
        m_jsonData.Clear();

        m_jsonData.Add("version", version);

        List<Dictionary<string, object>> vList = new List<Dictionary<string,object>>();
        foreach (var e in m_dataList)
        {
            List<SpawnCheckData> sdata = e.Value;
            for (int i = 0; i < sdata.Count; ++i)
            {
                vList.Add(sdata[i].GetData());
            }
        }

        m_jsonData.Add("list", vList);
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        if (null == _data)
        {
            Debug.LogError("UserData::SetData()[null == _data]");
            return;
        }

        if (_data.ContainsKey("list"))
        {
            List<object> listTemp = (List<object>)_data["list"];

            if (null == listTemp)
            {
                Debug.LogError("spawnCheckManagement::Read()[ null == spawnCheck ]");
                return;
            }

            // The records are cleared only when a list is present, then each one is filed under
            // its own map index.
            m_dataList.Clear();
            for (int i = 0; i < listTemp.Count; ++i)
            {
                SpawnCheckData temp = new SpawnCheckData((Dictionary<string,object>)listTemp[i]);
                if (!m_dataList.ContainsKey(temp.index))
                {
                    m_dataList.Add(temp.index, new List<SpawnCheckData>());
                }
                m_dataList[temp.index].Add(temp);
            }
        }
    }

    public override void Init()
    {
        base.Init();
        // Init discards every cooldown.
        m_dataList.Clear();
    }

    public void Add(int _mapIdx, eSPAWN_CHECK_TYPE _type, int _tableIdx)
    {
        if (!m_dataList.ContainsKey(_mapIdx))
        {
            m_dataList.Add(_mapIdx, new List<SpawnCheckData>());
        }

        var listData = m_dataList[_mapIdx];
        // 리젠 비가용시간중인 같은 정보가 있나 검사
        for (int i = 0; i < listData.Count; ++i)
        {
            var data = listData[i];
            // An identical record is kept with its old startTime whether or not it has expired.
            // IsUseEnable must remove an expired one before Add can record a new cooldown.
            if (data.index == _mapIdx &&
                data.spawnCheckType == _type &&
                data.tableIdx == _tableIdx)
            {
                // 이미 정보가 있으면, 추가 안함 
                return;
            }
        }

        // 해당리젠 정보 추가
        SpawnCheckData sData = new SpawnCheckData(_mapIdx, _tableIdx, _type);
        listData.Add(sData);
    }

    // 리젠 가능 여부
    public bool IsUseEnable(int _mapIdx, eSPAWN_CHECK_TYPE _type, int _tableIdx)
    {
        // A map that has never been recorded always allows the spawn.
        if (!m_dataList.ContainsKey(_mapIdx))
        {
            return true;
        }

        var listData = m_dataList[_mapIdx];
        for (int i = 0; i < listData.Count; ++i)
        {
            // Only the first matching record decides the result.
            if (listData[i].spawnCheckType == _type &&
                listData[i].tableIdx == _tableIdx)
            {
                // 리젠 비가용 시간 중
                if (!listData[i].IsEndTime())
                {
                    return false;
                }
                else
                {
                    // The method returns right after RemoveAt, so the removal cannot disturb the
                    // loop's indexing.
                    listData.RemoveAt(i);
                    return true;
                }
            }
        }

        return true;
    }
}    
