/*
 * Bundles one entity's parts. All of them except the attack data and the buffs are built with a
 * reference back to the entity. Update ticks the parts in a fixed order: buffs, mover, animation,
 * the attack timer, then the skill cooldown. The state machine runs last, after this frame's buff
 * endings and clip ends have been applied.
 */
using UnityEngine;

/// <summary>
/// A character or monster: its data, model, mover, animation, attack data, buffs and state
/// machine. GameLogicMgr ticks it through Update.
/// </summary>
public class EntityBase
{
    protected EntityData        m_data;
    protected EntityModel       m_model;
    protected EntityMover       m_mover;
    protected EntityAnimation   m_animation;
    protected EntityAttackData  m_attackData;
    protected BuffMgr           m_buffMgr;
    protected EntityFsmMgr      m_fsmMgr;

    public bool                 isReturnSpawnPos;

    public EntityBase(EntityData _data)
    {
        m_data = _data;
        m_model = new EntityModel(this);
        m_mover = new EntityMover(this);
        m_animation = new EntityAnimation(this);
        m_attackData = new EntityAttackData();
        // The attack data starts with the basic attack skill, which is null when the record's
        // attackSkillIdx is 0.
        m_attackData.SetSkill(m_data.getAttackSkill);
        m_buffMgr = new BuffMgr();
        m_fsmMgr = new EntityFsmMgr(this);
    }

    //========================================
    // 프로퍼티
    //----------------------------------------
    public EntityData getData { get { return m_data; } }
    public EntityModel getModel { get { return m_model; } }
    public EntityMover getMover { get { return m_mover; } }
    public EntityAnimation getAnimation { get { return m_animation; } }
    public EntityAttackData getAttackData { get { return m_attackData; } }
    public BuffMgr getBuffMgr { get { return m_buffMgr; } }
    public EntityFsmMgr getFsmMgr { get { return m_fsmMgr; } }

    /// <summary>
    /// Alive means present with HP above zero.
    /// </summary>
    public static bool IsLife(EntityBase _entity)
    {
        // A null entity counts as dead, so a missing target can be passed straight in. HP of
        // exactly 0 is also dead.
        return null != _entity && 0.0f < _entity.getData.getHp;
    }

    public void SetState(eENTITY_FSM _state)
    {
        m_fsmMgr.SetState(_state);
    }

    /// <summary>
    /// Shows a damage or heal number over the entity.
    /// </summary>
    public void ShowPannel(float _value, UIPanelMgr.eTEXT_STATE _state)
    {
        // Only logs the record's name, the state and the value rounded to a whole number.
        Debug.Log(string.Format("{0} {1} {2:0}", m_data.getRecord.getName, _state, _value));
    }

    public void Update()
    {
        m_buffMgr.Update();
        m_mover.Update();
        m_animation.Update();
        m_attackData.Update();

        Skill skill = m_data.getSkill;
        // The main skill's cooldown drops by the frame time only while it is positive. For
        // example, 0.5 s runs out after 15 frames of 1/30 s.
        if (null != skill && 0.0f < skill.getCoolTime)
            skill.SetCoolTime(skill.getCoolTime - Time.deltaTime);

        m_fsmMgr.Update();
    }
}
