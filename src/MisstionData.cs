/*
 * Tracks one daily mission's state and completion count; a save stores only the record's index,
 * and the loading constructor looks that record back up in the mission table.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One daily mission in play: its record, state and progress. Saved by the record's index.
/// </summary>
public class MisstionData
{
    protected MisstionRecord m_record;

    public MISSTION_DATA_STATE state = MISSTION_DATA_STATE.ACTIVE;
    public int complete_count;

    public MisstionData(MisstionRecord _record)
    {
        m_record = _record;
    }

    public MisstionData(Dictionary<string, object> _data)
    {
        m_record = XcSingleton<TableMgr>.Instance.misstionTable.GetRecord(Converter.Get<int>(_data, "index", 0));
        state = Converter.Get<MISSTION_DATA_STATE>(_data, "state", MISSTION_DATA_STATE.ACTIVE);
        complete_count = Converter.Get<int>(_data, "complete_count", 0);
    }

    public MisstionRecord getRecord { get { return m_record; } }

    public Dictionary<string, object> GetData()
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("index", m_record.index);
        // The state is saved by its name and read back by Converter.Get as MISSTION_DATA_STATE,
        // with ACTIVE as the fallback.
        data.Add("state", state.ToString());
        data.Add("complete_count", complete_count);
        return data;
    }
}
