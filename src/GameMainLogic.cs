using UnityEngine;

/// <summary>
/// The game's start: reads the move way (PlayerPrefs move_way_key), loads the saves (and with them
/// the tables), builds the main UI, the pad and the party, opens the tutorial, then each frame
/// runs the input and the field's logic.
/// </summary>
public class GameMainLogic : MonoSingletonBase<GameMainLogic>
{
    public const string main_path = "UI/Main/MainDlg";
    public const string pad_path = "UI/Main/Pad";
    public const string move_way_key = "move_way";

    public int moveWayIndex = (int)eUSER_MOVE_WAY.SWIPE;
    public UIJoypad pad_type_2;

    protected eCAMERA_DIRECTION m_cameraDir = eCAMERA_DIRECTION.FORWARD;

    public eCAMERA_DIRECTION getCameraDir { get { return m_cameraDir; } }

    void Start()
    {
        moveWayIndex = PlayerPrefs.GetInt(move_way_key, (int)eUSER_MOVE_WAY.SWIPE);
        XcSingleton<GameInfoMgr>.Instance.Load();

        GameObject mainDlg = ResUtil.CreateGameObject(main_path, null);
        pad_type_2 = ResUtil.CreateGameObject(pad_path, mainDlg.transform).GetComponent<UIJoypad>();
        pad_type_2.gameObject.SetActive(false);

        XcSingleton<GameLogicMgr>.Instance.userGroup.Create();

        UITutorialPopup.OpenTutorial();
    }

    void Update()
    {
        InputActionMgr.instance.Update();
        XcSingleton<GameLogicMgr>.Instance.Update();
    }

    /// <summary>
    /// Turns the main camera a quarter round about the player, right or left, and keeps which way
    /// it now faces.
    /// </summary>
    public void SetCameraRot(bool _isRight)
    {
        int dir = (int)m_cameraDir;
        m_cameraDir = (eCAMERA_DIRECTION)(_isRight ? dir % 4 + 1 : (dir + 2) % 4 + 1);

        EntityBase player = XcSingleton<GameLogicMgr>.Instance.getPlayer;
        Vector3 center = (null == player) ? Vector3.zero : player.getMover.getPos;
        if (null != Camera.main)
            Camera.main.transform.RotateAround(center, Vector3.up, _isRight ? 90.0f : -90.0f);
    }
}
