using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The missions given from one character level on.
/// </summary>
public class MisstionRecordGroup
{
    public List<MisstionRecord> recordList = new List<MisstionRecord>();

    /// <summary>
    /// The group's first mission of the type, or null.
    /// </summary>
    public MisstionRecord GetMisstionRecord(eMISSTION_TYPE _type)
    {
        return recordList.Find(record => record.DM_Type1 == _type);
    }
}
