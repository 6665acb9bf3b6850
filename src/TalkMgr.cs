using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Times the party's quiet: the seconds since the last fight, cleared when one starts. Past
/// Define.talk_quiet_time a party member says a line on the talk board, and the time starts again.
/// </summary>
public class TalkMgr
{
    protected float m_time;
    protected UITalkDlg m_talkDlg;

    public float getTime { get { return m_time; } }

    public void ClearTime()
    {
        m_time = 0.0f;
    }

    /// <summary>
    /// The time does not count while a board is on screen, so no second one opens over it.
    /// </summary>
    public void Update()
    {
        if (null != m_talkDlg)
            return;

        m_time += Time.deltaTime;
        if (m_time < Define.talk_quiet_time)
            return;

        ClearTime();
        List<EntityBase> memberList = XcSingleton<GameInfoMgr>.Instance.userData.m_lifeEntityList;
        if (0 == memberList.Count)
            return;

        EntityBase member = memberList[Random.Range(0, memberList.Count)];
        m_talkDlg = UITalkDlg.OpenDlg();
        m_talkDlg.Open(member.getData.getRecord.getName, XcSingleton<TableMgr>.Instance.stringTable.GetText(Define.talk_string_idx));
    }
}
