using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the daily mission table: from which character level it is given (Level), its type
/// (DM_Type1), sub type (DM_Type2), object, goal and map.
/// </summary>
public class MisstionRecord
{
    public int index;
    public int Level;
    public eMISSTION_TYPE DM_Type1;
    public int DM_Type2;
    public int DM_ObjID;
    public int DM_ObjParam;
    public int DM_MapID;

    public MisstionRecord(Dictionary<string, string> _data)
    {
        index = Converter.Get<int>(_data, "IDX", 0);
        Level = Converter.Get<int>(_data, "Level", 1);
        DM_Type1 = Converter.Get<eMISSTION_TYPE>(_data, "DM_Type1", eMISSTION_TYPE.COLLECT);
        DM_Type2 = Converter.Get<int>(_data, "DM_Type2", 0);
        DM_ObjID = Converter.Get<int>(_data, "DM_ObjID", 0);
        DM_ObjParam = Converter.Get<int>(_data, "DM_ObjParam", 0);
        DM_MapID = Converter.Get<int>(_data, "DM_MapID", 0);
    }
}
