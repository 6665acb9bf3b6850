/*
 * Makes an entity wander at random around its spawn point while a one-shot fear animation plays,
 * and raises the animator's NoFear trigger on exit. Entry first resets NoFear so a trigger set by
 * an earlier exit does not carry into this one.
 */
using UnityEngine;

#region FsmState_Fear
/// <summary>
/// Fear state with NoFear trigger cleanup
/// </summary>
public class FsmState_Fear : EntityFsm
{
    public FsmState_Fear(EntityBase _entity) : base(_entity, eENTITY_FSM.FEAR) { }
    public override void Enter(MsgBase _msg)
    {
        base.Enter(_msg);
        getEntity.getAnimation.ResetTrigger_NoFear();
        getEntity.getAnimation.Play("Fear", 1f, WrapMode.Once);
        getEntity.getMover.Stop();

        getEntity.getAnimation.SetSkillStop(false);
        getEntity.getAttackData.SetSkill(getEntity.getData.getAttackSkill);
    }

    public override void Update()
    {
        base.Update();
        // A new destination is chosen only once the mover has stopped, so each arrival starts the
        // next leg.
        if (getEntity.getMover.isStop)
        {
            // The angle rotates Vector3.left about the up axis, and the length runs from 0 to half
            // of spawnRound. With spawnRound 10, the point lies up to 5 units from spawnPos.
            Vector3 vDir = Quaternion.AngleAxis(UnityEngine.Random.Range(0.0f, 361.0f), Vector3.up) * Vector3.left * UnityEngine.Random.Range(0.0f, getEntity.getData.spawnRound * 0.5f);
            getEntity.getMover.SetMove(getEntity.getData.spawnPos + vDir);
        }
    }
    public override void End() 
    { 
        base.End();
        getEntity.getMover.Stop();
        getEntity.getAnimation.getAnimator.SetTrigger("NoFear");
    }

    public override void SetMsg(MsgBase _msg)
    {
        // Null messages are dropped before reaching the base handler.
        if (_msg == null) return;

        base.SetMsg(_msg);
    }
}
#endregion //FsmState_Fear
