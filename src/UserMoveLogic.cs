using UnityEngine;

/// <summary>
/// Walks the living party members that are neither stunned nor in fear in one direction until
/// stopped. A screen direction (x, y) walks along the field's x and z as the camera faces them, so
/// up on the screen walks away from the camera.
/// </summary>
public class UserMoveLogic
{
    protected bool m_isDirMove;
    protected Vector3 m_dir;

    public void SetDirMove(Vector3 _dir)
    {
        float angle = ((int)MonoSingletonBase<GameMainLogic>.instance.getCameraDir - (int)eCAMERA_DIRECTION.FORWARD) * 90.0f;
        m_dir = (Quaternion.AngleAxis(angle, Vector3.up) * new Vector3(_dir.x, 0, _dir.y)).normalized;
        m_isDirMove = true;
    }

    public void StopDirMove()
    {
        m_isDirMove = false;
        foreach (EntityBase entity in XcSingleton<GameInfoMgr>.Instance.userData.m_lifeEntityList)
            entity.getMover.Stop();
    }

    /// <summary>
    /// Keeps each member heading for a point one unit ahead, so it walks on at its own speed.
    /// </summary>
    public void Update()
    {
        if (!m_isDirMove)
            return;

        foreach (EntityBase entity in XcSingleton<GameInfoMgr>.Instance.userData.m_lifeEntityList)
        {
            if (EntityBase.IsLife(entity) && !entity.getBuffMgr.IsStun(false) && !entity.getBuffMgr.IsHorror(false))
                entity.getMover.SetMove(entity.getMover.getPos + m_dir);
        }
    }
}
