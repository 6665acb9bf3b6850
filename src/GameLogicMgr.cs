using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The field's logic: the entities in play, the party's walk and the UI pause. Update ticks them
/// once a frame unless a dialog has paused the field.
/// </summary>
public class GameLogicMgr
{
    protected List<EntityBase> m_entityList = new List<EntityBase>();
    protected UserMoveLogic m_userMoveLogic = new UserMoveLogic();
    protected UserGroup m_userGroup = new UserGroup();
    protected bool m_isUIPause;

    //========================================
    // 프로퍼티
    //----------------------------------------
    public EntityBase getPlayer { get { return XcSingleton<GameInfoMgr>.Instance.userData.getMainEntity; } }
    public UserMoveLogic userMoveLogic { get { return m_userMoveLogic; } }
    public UserGroup userGroup { get { return m_userGroup; } }
    public bool isUIPause { get { return m_isUIPause; } }

    //========================================
    // 함수
    //----------------------------------------
    public void SetUIPause(bool _isPause)
    {
        m_isUIPause = _isPause;
    }

    public void AddEntity(EntityBase _entity)
    {
        m_entityList.Add(_entity);
    }

    /// <summary>
    /// Refills the list with up to _count living entities of the team, nearest to _entity first.
    /// </summary>
    public void FindTarget(EntityBase _entity, eENTITY_TYPE _team, int _count, List<EntityBase> _targetList)
    {
        List<EntityBase> list = m_entityList.FindAll(entity => entity.getData.teamType == _team && EntityBase.IsLife(entity));
        Vector3 pos = _entity.getMover.getPos;
        list.Sort((a, b) => MathUtil.GetDistance(pos, a.getMover.getPos).CompareTo(MathUtil.GetDistance(pos, b.getMover.getPos)));

        _targetList.Clear();
        for (int i = 0; i < list.Count && i < _count; ++i)
            _targetList.Add(list[i]);
    }

    public void Update()
    {
        if (m_isUIPause)
            return;

        XcSingleton<TalkMgr>.Instance.Update();
        XcSingleton<GameInfoMgr>.Instance.invenData.Update();
        m_userMoveLogic.Update();

        foreach (EntityBase entity in m_entityList.ToArray())
            entity.Update();
    }
}
