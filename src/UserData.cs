using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The party's save: max_count slots, slot 0 holding the main character; m_lifeEntityList holds
/// the members' entities that are in play.
/// </summary>
public class UserData : InfoManagement
{
    public const int max_count = 5;

    protected List<UserSaveData> m_userList = new List<UserSaveData>();

    public List<EntityBase> m_lifeEntityList = new List<EntityBase>();

    public UserData()
        : base("userdata")
    { }

    /// <summary>
    /// The main character's entity, or null before the party is built.
    /// </summary>
    public EntityBase getMainEntity
    {
        get
        {
            UserSaveData data = GetMainCharData();
            return (null == data) ? null : data.entityBase;
        }
    }

    public override Dictionary<string, object> GetData()
    {
        base.GetData();

        List<Dictionary<string, object>> vList = new List<Dictionary<string, object>>();
        for (int i = 0; i < m_userList.Count; ++i)
            vList.Add(m_userList[i].GetData());

        m_jsonData.Add("list", vList);
        return m_jsonData;
    }

    public override void SetData(Dictionary<string, object> _data)
    {
        if (null == _data || !_data.ContainsKey("list"))
            return;

        m_userList.Clear();
        List<object> listTemp = (List<object>)_data["list"];
        for (int i = 0; i < listTemp.Count; ++i)
            m_userList.Add(new UserSaveData((Dictionary<string, object>)listTemp[i]));
    }

    /// <summary>
    /// A new game starts with the characters 1 and 2 and three empty slots.
    /// </summary>
    public override void Init()
    {
        base.Init();

        m_userList.Clear();
        for (int i = 0; i < max_count; ++i)
            m_userList.Add(new UserSaveData(i < 2 ? i + 1 : 0));
    }

    /// <summary>
    /// The slot's data; an empty one past the saved slots.
    /// </summary>
    public UserSaveData GetUserData(int _index)
    {
        while (m_userList.Count <= _index)
            m_userList.Add(new UserSaveData(0));

        return m_userList[_index];
    }

    public UserSaveData GetMainCharData()
    {
        if (0 >= m_userList.Count || m_userList[0].isEmpty)
            return null;

        return m_userList[0];
    }
}
