/*
 * Keeps up to 20 former companions in insertion order, oldest first. SetUserData appends a copy of
 * a companion and drops the oldest entry when the list is full. GetOldFriendData picks one entry
 * at random and remembers its index, and DeleteOldFriendData removes that picked entry, so the
 * pick has to come before the delete. GetData and SetData save and restore the list, and loading
 * skips entries whose tableIdx is 0. The picked index is held only in memory.
 */
#pragma warning disable 1591

#define  ENABLE_LOG

using UnityEngine;
using System.Collections.Generic;

//------------------------------------------------------------------------------
// Class : OldFriendDataManagement
//------------------------------------------------------------------------------
// 예전 동료 정보 저장 변수
//
//------------------------------------------------------------------------------
public class OldFriendDataManagement : InfoManagement
{
    /// <summary>
    /// Upper bound on stored companions. SetUserData trims the list before adding, so an add never
    /// leaves more than 20.
    /// </summary>
    public const int        max_count = 20;

    protected List<UserSaveData> m_userList = new List<UserSaveData>();

    /// <summary>
    /// Set by GetOldFriendData and consumed by DeleteOldFriendData, which resets it to -1. It is -1
    /// before any pick.
    /// </summary>
    protected int           m_selectIndex = -1;

    public OldFriendDataManagement()
        : base("oldfriend_20160523")
    {
        
    }

    public override void Save()
    {
        base.Save();
    }

    //========================================
    //  프로퍼티
    //----------------------------------------

    public bool isHaveFriend { get { return (m_userList.Count > 0); } }

    public override Dictionary<string, object> GetData()
    {
        m_jsonData.Clear();

        m_jsonData.Add("version", version);

        List<Dictionary<string, object>> vList = new List<Dictionary<string,object>>();
        for (int i = 0; i < m_userList.Count; ++i)
        {
            vList.Add(m_userList[i].GetData());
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

        // The list is cleared before the "list" key is checked, so data without a list leaves no
        // companions at all.
        m_userList.Clear();

        if (_data.ContainsKey("list"))
        {
            List<object> listTemp = (List<object>)_data["list"];

            if (null == listTemp)
            {
                Debug.LogError("UserData::Read()[ null == _userListTemp ]");
                return;
            }

            for (int i = 0; i < listTemp.Count; ++i)
            {
                UserSaveData temp = new UserSaveData((Dictionary<string,object>)listTemp[i]);

                // Entries whose tableIdx is 0 are dropped on load.
                if (0 != temp.tableIdx)
                {
                    m_userList.Add(temp);
                }
            }
        }
    }

    public override void Init()
    {
        base.Init();
    }

    //========================================
    // 함수
    //----------------------------------------
    public void SetUserData(UserSaveData _usersaveData)
    {
        // Example: with 20 entries, the oldest is removed (leaving 19) and the new one makes 20
        // again.
        if (m_userList.Count >= max_count)
        {
            // Removing entry 0 shifts every remaining index down by one, so m_selectIndex follows
            // it; a picked entry 0 is gone and leaves none picked.
            m_userList.RemoveAt(0);
            m_selectIndex = System.Math.Max(-1, m_selectIndex - 1);
        }

        // Stores a new object filled from only the fields copied below, not the passed instance.
        // Other fields of _usersaveData are not carried over.
        UserSaveData data = new UserSaveData(0);
        data.tableIdx = _usersaveData.tableIdx;
        data.level = _usersaveData.level;
        data.maxlevel = _usersaveData.maxlevel;
        data.exp = _usersaveData.exp;
        data.skill_level = _usersaveData.skill_level;
        data.weaponIdx = _usersaveData.weaponIdx;
        data.neckIdx = _usersaveData.neckIdx;
        data.ringIdx_1 = _usersaveData.ringIdx_1;
        data.ringIdx_2 = _usersaveData.ringIdx_2;
        data.age = _usersaveData.age;
        data.nameIdx = _usersaveData.nameIdx;
        m_userList.Add(data);
    }

    public void DeleteOldFriendData()
    {
        // Together with the next check, this makes a delete require an earlier GetOldFriendData.
        // After a delete the index is -1, so a repeated call only logs.
        if (m_userList.Count <= m_selectIndex)
        {
            Debug.LogError("OldFriendDataManagement::DeleteOldFriendData()[ m_userList.Count <= m_selectIndex ] : " + m_userList.Count + " index: " + m_selectIndex);
            return;
        }
        if (0 > m_selectIndex)
        {
            Debug.LogError("OldFriendDataManagement::DeleteOldFriendData()[0 > m_selectIndex] : " + m_selectIndex);
            return;
        }

        m_userList.RemoveAt(m_selectIndex);
        m_selectIndex = -1;
    }

    public UserSaveData GetOldFriendData()
    {
        // An empty list returns null and leaves m_selectIndex as it was.
        if (0 >= m_userList.Count)
        {
            return null;
        }

        // The int overload of Random.Range excludes its upper bound, so the index is always from 0
        // to Count-1.
        m_selectIndex = UnityEngine.Random.Range(0, m_userList.Count);

        return m_userList[m_selectIndex];
    }
}
