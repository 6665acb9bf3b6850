using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main UI: the main buttons, the tab bar, the inventory, the tutorial, the mission alarm and
/// the panel (AttachUI) that dialogs open under. It opens the skill, party and inventory dialogs.
/// </summary>
public class UIMainDlg : MonoSingletonBase<UIMainDlg>
{
    public const string skill_path = "UI/Popup/Prefabs/SkillDlg";
    public const string party_path = "UI/Popup/Prefabs/PartyDlg";
    public const string worldmap_path = "UI/Popup/Prefabs/WorldMap";

    public GameObject mainBtn;
    public Button btnSkill;
    public Button btnParty;
    public Button btnInven;
    public GameObject misstionAlarm;
    public Text textGold;
    public UITab tab;
    public UITutorialPopup tutorial;

    public UISkillDlg skillDlg;
    public UIPopupDlg partyDlg;
    public UIInvenDlg invenDlg;
    public UIPartyReplaceDlg partyReplaceDlg;

    protected override void Awake()
    {
        base.Awake();

        btnSkill.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
        btnSkill.onClick.AddListener(OpenSkill);
        btnParty.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
        btnParty.onClick.AddListener(OpenParty);
        btnInven.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
        btnInven.onClick.AddListener(OpenInven);
        invenDlg.btnClose.onClick.AddListener(OnClick_CloseDlg);

        SetMisstionAlarm(XcSingleton<GameInfoMgr>.Instance.misstionData.isMisstionAlarm);
    }

    void Update()
    {
        textGold.text = MathUtil.GetGoldString(XcSingleton<GameInfoMgr>.Instance.gameData.getGold);
    }

    /// <summary>
    /// The main buttons hide and the field pauses while a dialog is open.
    /// </summary>
    public void OpenSkill()
    {
        SetMainBtnActive(false);
        XcSingleton<GameLogicMgr>.Instance.SetUIPause(true);

        skillDlg = UIPopupDlg.OpenDlg<UISkillDlg>(skill_path, -1000);
        skillDlg.tab = tab;
        skillDlg.Open();
    }

    public void OpenParty()
    {
        SetMainBtnActive(false);
        XcSingleton<GameLogicMgr>.Instance.SetUIPause(true);

        partyDlg = UIPopupDlg.OpenDlg<UIPopupDlg>(party_path, -1000);
        partyDlg.btnClose.onClick.AddListener(OnClick_CloseDlg);
        partyDlg.Open();
    }

    public void OpenInven()
    {
        SetMainBtnActive(false);
        XcSingleton<GameLogicMgr>.Instance.SetUIPause(true);

        invenDlg.Open();
    }

    /// <summary>
    /// The return stone's world map, to pick where to go.
    /// </summary>
    public void OpenWorldMap_Portal(UIInvenSlot _slot)
    {
        UIPopupDlg.OpenDlg<UIPopupDlg>(worldmap_path, -1500).Open();
    }

    /// <summary>
    /// The party or inventory dialog closed with its own button gives back the main buttons and
    /// the field, as UISkillDlg.OnClick_Close does.
    /// </summary>
    void OnClick_CloseDlg()
    {
        SetMainBtnActive(true);
        XcSingleton<GameLogicMgr>.Instance.SetUIPause(false);
    }

    /// <summary>
    /// The main buttons come back when a dialog closed itself, so its tab goes back to none and
    /// opens it again on the next press.
    /// </summary>
    public void SetMainBtnActive(bool _isActive)
    {
        mainBtn.SetActive(_isActive);
        if (_isActive)
            tab.SetState(UITab.eTAB_STATE.none);
    }

    public void SetMisstionAlarm(bool _isAlarm)
    {
        misstionAlarm.SetActive(_isAlarm);
    }
}
