using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// One save file: GetData's dictionary, as JSON, written through GarderioUtil.WriteFile under the
/// name given, and read back through ReadFile into SetData as Dictionary&lt;string,object&gt; and
/// List&lt;object&gt; values, with every plain value as a string.
/// </summary>
public class InfoManagement
{
    protected string m_name;
    protected Dictionary<string, object> m_jsonData = new Dictionary<string, object>();

    public int version = 1;

    public InfoManagement(string _name)
    {
        m_name = _name;
    }

    public virtual Dictionary<string, object> GetData()
    {
        m_jsonData.Clear();
        m_jsonData.Add("version", version);
        return m_jsonData;
    }

    public virtual void SetData(Dictionary<string, object> _data) { }

    /// <summary>
    /// The defaults of a new game.
    /// </summary>
    public virtual void Init() { }

    public virtual void Save()
    {
        GarderioUtil.WriteFile(m_name, WriteData);
    }

    /// <summary>
    /// Without a save file the defaults are set and false is returned.
    /// </summary>
    public bool Load()
    {
        if (GarderioUtil.ReadFile(m_name, ReadData))
            return true;

        Init();
        return false;
    }

    private void WriteData(BinaryWriter _bw)
    {
        _bw.Write(JsonMapper.ToJson(GetData()));
    }

    private void ReadData(BinaryReader _br)
    {
        SetData((Dictionary<string, object>)ToValue(JsonMapper.ToObject(_br.ReadString())));
    }

    private static object ToValue(JsonData _json)
    {
        if (null == _json)
            return null;

        if (_json.IsObject)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            foreach (string key in _json.Keys)
                dic.Add(key, ToValue(_json[key]));
            return dic;
        }

        if (_json.IsArray)
        {
            List<object> list = new List<object>();
            for (int i = 0; i < _json.Count; ++i)
                list.Add(ToValue(_json[i]));
            return list;
        }

        if (_json.IsDouble)
            return ((double)_json).ToString(CultureInfo.InvariantCulture);

        return _json.ToString();
    }
}
