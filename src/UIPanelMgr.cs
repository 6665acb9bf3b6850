using UnityEngine;

/// <summary>
/// The UI's camera and the kinds of number panel shown over entities.
/// </summary>
public class UIPanelMgr : MonoSingletonBase<UIPanelMgr>
{
    public enum eTEXT_STATE
    {
        damage,
        heal,
    }

    public Camera uiCamera;

    protected override void Awake()
    {
        base.Awake();

        if (null == uiCamera)
            uiCamera = Camera.main;
    }
}
