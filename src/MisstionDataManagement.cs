/*
 * Runs a daily set of five missions (COLLECT, HUNT, TRAVEL, FELLOW, COMPLETE). ResetMisstionData
 * builds the set from a table group chosen by the main character's level and stamps it with the
 * current time. Game events reach SetItemCheck, SetKillMonster, SetPortalMap and SetSafePrisoner,
 * and each one advances the matching ACTIVE mission and raises the UI alarm when that mission
 * completes. ResetMisstionComplete then completes the COMPLETE-type mission once the others are
 * collected. IsEndTime and GetRemainTime use the stored timestamp and the 12:00 daily rollover.
 * GetData and SetData save and restore the version, the mission list and the timestamp.
 */
#pragma warning disable 1591

#define  ENABLE_LOG

using UnityEngine;
using System.Collections.Generic;

//------------------------------------------------------------------------------
// Class : MisstionDataManagement
//------------------------------------------------------------------------------
// 일일임무 정보 저장 변수
//
//------------------------------------------------------------------------------
public class MisstionDataManagement : InfoManagement
{
    /// <summary>
    /// Tick count of the moment ResetMisstionData built the current set. It is saved as a string
    /// under "time" and restored by SetData.
    /// </summary>
    protected long                    m_time;
    protected List<MisstionData>      m_dataList = new List<MisstionData>();
    /// <summary>
    /// The same instant as m_time, held as a DateTime. IsEndTime and isSafeCheck measure from it.
    /// </summary>
    protected System.DateTime         m_day;

    /// <summary>
    /// Set to true by every ResetMisstionData and recomputed by SetData when a list is loaded. The
    /// event methods below call UIMainDlg.SetMisstionAlarm directly and leave this flag unchanged.
    /// </summary>
    public bool                       isMisstionAlarm;
    //========================================
    // 생성자
    //----------------------------------------
    public MisstionDataManagement()
        : base("misstiondata_0802")
    { }

    //========================================
    // 프로퍼티
    //----------------------------------------
    /// <summary>
    /// 미션정보 리스트를 반환
    /// </summary>
    public List<MisstionData> getDataList { get { return m_dataList; } }

    //========================================
    // 함수
    //----------------------------------------
    public override Dictionary<string, object> GetData()
    {
        // The shared m_jsonData is cleared and refilled on every call, so each call returns the
        // same dictionary object, and the next call overwrites it.
        m_jsonData.Clear();

        m_jsonData.Add("version", version);

        List<Dictionary<string, object>> vList = new List<Dictionary<string,object>>();
        for (int i = 0; i < m_dataList.Count; ++i)
        {
            var data = m_dataList[i];
            vList.Add(data.GetData());
        }

        m_jsonData.Add("list", vList);
        m_jsonData.Add("time", m_time.ToString());
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        if (null == _data)
        {
            Debug.LogError("UserData::SetData()[null == _data]");
            return;
        }

        // Without a "list" key, the current missions and isMisstionAlarm stay as they were. Only a
        // list that is present replaces them.
        if (_data.ContainsKey("list"))
        {
            List<object> listTemp = (List<object>)_data["list"];
            if (null == listTemp)
            {
                Debug.LogError("spawnCheckManagement::Read()[ null == spawnCheck ]");
                return;
            }

            m_dataList.Clear();
            for (int i = 0; i < listTemp.Count; ++i)
            {
                var temp = new MisstionData((Dictionary<string, object>)listTemp[i]);
                m_dataList.Add(temp);
            }

            // Completed missions waiting for their reward keep the alarm on.
            isMisstionAlarm = m_dataList.Exists(data => null != data && MISSTION_DATA_STATE.COMPLETE == data.state);
        }

        if (_data.ContainsKey("time"))
        {
            m_time = Converter.Get<long>(_data, "time", 0);
            // m_day is rebuilt together with m_time because IsEndTime and isSafeCheck read m_day,
            // not m_time.
            m_day = new System.DateTime(m_time);
        }
    }

    public override void Init()
    {
        base.Init();

        // Every Init discards the current list and starts a fresh set dated now.
        ResetMisstionData();
    }

    public bool IsEndTime()
    {
        // An empty list counts as ended, whatever time is stored.
        if (0 >= m_dataList.Count)
        {
            return true;
        }

        // 12 is the rollover hour, the same hour GetRemainTime counts down to.
        return IsEndTime(12);
    }

    private bool isSafeCheck
    {
        get
        {
            // Integer division drops fractions. For example, 0.9 s since m_day gives 0 and so
            // returns false, as does any negative value when the clock reads earlier than m_day.
            long seconds = (System.DateTime.Now.Ticks - m_day.Ticks) / System.TimeSpan.TicksPerSecond;
            if (0 >= seconds)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Example with _time 12: a set made on the 5th at 09:00 ends at 12:00 that day. One made on
    /// the 5th at 13:00 stays current through the 5th and ends at 12:00 on the 6th. That is, a set
    /// ends at the first 12:00 after it was made.
    /// </summary>
    public bool IsEndTime(int _time)
    {
        System.DateTime cur = System.DateTime.Now;

        // 비정상
        if (!isSafeCheck)
        {
            // Unless now is at least one whole second past m_day, the set is never reported as
            // ended.
            return false;
        }

        // The first _time o'clock after the set was made.
        System.DateTime end = m_day.Date.AddHours(_time);
        // A set made exactly at 12:00 also satisfies Hour >= 12, so it runs until 12:00 the next
        // day.
        if (m_day.Hour >= _time)
        {
            end = end.AddDays(1);
        }

        return cur >= end;
    }

    public long GetRemainTime()
    {
        // 비정상
        if (!isSafeCheck)
        {
            // A clock at or behind m_day yields 0 seconds remaining.
            return 0;
        }

        System.DateTime cur = System.DateTime.Now;
        // Counts down to noon of the current date, not of m_day, so the result depends only on the
        // time of day. For example, at 09:00 it is 10800 s; at 15:30 it is tomorrow's noon, 73800
        // s away.
        System.DateTime end = new System.DateTime(cur.Year, cur.Month, cur.Day, 12, 0, 0);
        long endTicks = end.Ticks;
        // 다음날 12시
        if (cur.Hour >= 12)
        {
            endTicks = end.Ticks + System.TimeSpan.FromDays(1).Ticks;
        }

        return (endTicks - cur.Ticks) / System.TimeSpan.TicksPerSecond;
    }

    /// <summary>
    /// Marks the still ACTIVE COMPLETE-type mission done only when every other non-null mission is
    /// RECEIVE_COMPLETE. Any other state returns early and changes nothing.
    /// </summary>
    public void ResetMisstionComplete()
    {
        // If several entries have type COMPLETE, the last one found is used. Null entries are
        // skipped and do not block completion.
        MisstionData data = null;
        for (int i = 0; i < m_dataList.Count; ++i)
        {
            var misstion = m_dataList[i];
            if (null == misstion)
            {
                continue;
            }
            if (eMISSTION_TYPE.COMPLETE == misstion.getRecord.DM_Type1)
            {
                data = misstion;
            }
            // 완료상태가 하나라도 아닐때
            else if (MISSTION_DATA_STATE.RECEIVE_COMPLETE != misstion.state)
            {
                return;
            }
        }

        if (null != data && MISSTION_DATA_STATE.ACTIVE == data.state)
        {
            data.state = MISSTION_DATA_STATE.COMPLETE;
        }
    }

    public MisstionData GetMisstion(eMISSTION_TYPE _type)
    {
        for (int i = 0; i < m_dataList.Count; ++i)
        {
            var data = m_dataList[i];
            if (null == data)
            {
                continue;
            }
            if (data.getRecord.DM_Type1 == _type)
            {
                return data;
            }
        }

        return null;
    }

    public void SetSafePrisoner(bool _onlySave, EntityData _entity)
    {
        if (null == _entity)
        {
            return;
        }

        // Only the first FELLOW mission in the list is considered.
        MisstionData data = GetMisstion(eMISSTION_TYPE.FELLOW);
        if (null == data)
        {
            return;
        }
        // 진행상태아님
        if (MISSTION_DATA_STATE.ACTIVE != data.state)
        {
            return;
        }

        bool isOk = false;
        // _onlySave true can complete only RESCUE types, and false can complete only RECRUIT
        // types. Any DM_Type2 value not listed leaves isOk false.
        if (_onlySave)
        {
            switch ((eMISSTION_FELLOW)data.getRecord.DM_Type2)
            {
                // 지정인물 구출
                case eMISSTION_FELLOW.RESCUE_SET:

                    // DM_ObjParam acts as a minimum level here. With 10, an entity at level 12
                    // matches and one at level 9 does not. The SET variants also require the
                    // entity's record index to equal DM_ObjID.
                    if (data.getRecord.DM_ObjParam <= _entity.exp.getLevel &&
                        data.getRecord.DM_ObjID == _entity.getRecord.index)
                    {
                        isOk = true;
                    }

                    break;
                // 아무인물 구출
                case eMISSTION_FELLOW.RESCUE_ANY:

                    if (data.getRecord.DM_ObjParam <= _entity.exp.getLevel)
                    {
                        isOk = true;
                    }

                    break;

                // 인물 고용
                case eMISSTION_FELLOW.RECRUIT_ANY:
                case eMISSTION_FELLOW.RECRUIT_SET:

                    isOk = false;

                    break;
            }
        }
        else
        {
            switch ((eMISSTION_FELLOW)data.getRecord.DM_Type2)
            {
                // 지정인물 고용
                case eMISSTION_FELLOW.RECRUIT_SET:

                    if (data.getRecord.DM_ObjParam <= _entity.exp.getLevel &&
                        data.getRecord.DM_ObjID == _entity.getRecord.index)
                    {
                        isOk = true;
                    }

                    break;

                // 아무인물 고용
                case eMISSTION_FELLOW.RECRUIT_ANY:

                    if (data.getRecord.DM_ObjParam <= _entity.exp.getLevel)
                    {
                        isOk = true;
                    }

                    break;
                // 인물 구출
                case eMISSTION_FELLOW.RESCUE_ANY:
                case eMISSTION_FELLOW.RESCUE_SET:

                    isOk = false;
                    break;
            }
        }

        if (!isOk)
        {
            return;
        }

        // Progress jumps straight to DM_ObjParam, the same value that served as the level
        // threshold above.
        data.complete_count = data.getRecord.DM_ObjParam;
        data.state = MISSTION_DATA_STATE.COMPLETE;
        MonoSingletonBase<UIMainDlg>.instance.SetMisstionAlarm(true);
    }

    public void SetItemCheck(int _itemIdx)
    {
        MisstionData data = GetMisstion(eMISSTION_TYPE.COLLECT);
        if (null == data)
        {
            return;
        }

        // 진행상태아님
        if (MISSTION_DATA_STATE.ACTIVE != data.state)
        {
            return;
        }

        // 아이템코드 없으면 무시
        if (0 != _itemIdx &&
            data.getRecord.DM_ObjID != _itemIdx)
        {
            return;
        }

        // Progress is the current inventory count of DM_ObjID rather than an increment, so it can
        // fall between calls while the mission is still ACTIVE.
        data.complete_count = XcSingleton<GameInfoMgr>.Instance.invenData.GetItemCount(data.getRecord.DM_ObjID);

        if (data.complete_count >= data.getRecord.DM_ObjParam)
        {
            // Example: a mission needing 5 with 7 items held stores 5 and completes.
            data.complete_count = data.getRecord.DM_ObjParam;
            data.state = MISSTION_DATA_STATE.COMPLETE;
            MonoSingletonBase<UIMainDlg>.instance.SetMisstionAlarm(true);
        }
    }

    public void SetPortalMap(int _mapid)
    {
        MisstionData data = GetMisstion(eMISSTION_TYPE.TRAVEL);
        if (null == data)
        {
            return;
        }

        // 진행상태아님
        if (MISSTION_DATA_STATE.ACTIVE != data.state)
        {
            return;
        }

        // Entering the map completes the mission at once. complete_count is not changed.
        if (data.getRecord.DM_MapID != _mapid)
        {
            return;
        }

        data.state = MISSTION_DATA_STATE.COMPLETE;
        MonoSingletonBase<UIMainDlg>.instance.SetMisstionAlarm(true);
    }

    public void SetKillMonster(EntityBase _entity)
    {
        if (null == _entity)
        {
            return;
        }

        MisstionData data = GetMisstion(eMISSTION_TYPE.HUNT);
        if (null == data)
        {
            return;
        }

        // 진행상태아님
        if (MISSTION_DATA_STATE.ACTIVE != data.state)
        {
            return;
        }

        // DM_Type2 is read as a monster type. NONE means one specific monster: the kill counts
        // only while the current map is DM_MapID and only for record index DM_ObjID. Any other
        // type counts kills of that monster type on any map.
        eMONSTER_TYPE type = (eMONSTER_TYPE)data.getRecord.DM_Type2;
        // 사냥 몬스터 구분
        if (eMONSTER_TYPE.NONE == type)
        {
            if (data.getRecord.DM_MapID != XcSingleton<GameInfoMgr>.Instance.gameData.getMapID ||
                data.getRecord.DM_ObjID != _entity.getData.getRecord.index)
            {
                return;
            }
        }
        else if (type != _entity.getData.monType)
        {
            return;
        }

        // Each kill adds one. With DM_ObjParam 3, the third kill completes the mission and holds
        // the count at 3.
        ++data.complete_count;
        if (data.complete_count >= data.getRecord.DM_ObjParam)
        {
            data.complete_count = data.getRecord.DM_ObjParam;
            data.state = MISSTION_DATA_STATE.COMPLETE;
            MonoSingletonBase<UIMainDlg>.instance.SetMisstionAlarm(true);
        }
    }

    //========================================
    // 함수
    //----------------------------------------
    public void ResetMisstionData()
    {
        // Falls back to level 1 when no main character data exists. The level selects the table
        // group.
        int level = 1;
        UserSaveData data = XcSingleton<GameInfoMgr>.Instance.userData.GetMainCharData();
        if (null != data)
        {
            level = data.level;
        }

        MisstionRecordGroup group = XcSingleton<TableMgr>.Instance.misstionTable.GetListData(level);
        if (null == group)
        {
            // Without a group, the old list and timestamp remain as they were.
            return;
        }

        // Both time fields come from one Ticks value, so they always agree.
        m_time = System.DateTime.Now.Ticks;
        m_day = new System.DateTime(m_time);

        m_dataList.Clear();
        // The set is rebuilt in a fixed order, which is also the order GetData writes. GetMisstion
        // finds entries by type, not by position.
        m_dataList.Add(new MisstionData(group.GetMisstionRecord(eMISSTION_TYPE.COLLECT)));
        m_dataList.Add(new MisstionData(group.GetMisstionRecord(eMISSTION_TYPE.HUNT)));
        m_dataList.Add(new MisstionData(group.GetMisstionRecord(eMISSTION_TYPE.TRAVEL)));
        m_dataList.Add(new MisstionData(group.GetMisstionRecord(eMISSTION_TYPE.FELLOW)));
        m_dataList.Add(new MisstionData(group.GetMisstionRecord(eMISSTION_TYPE.COMPLETE)));
        isMisstionAlarm = true;
    }
}
