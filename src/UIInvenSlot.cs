/*
 * Binds one InvenSaveData to a labelled button. SetData must run before any click, because OnClick
 * reads the stored data's item record.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One inventory slot. Clicking a return stone or revival item whose cooldown runs offers to
/// reset it (UIUseItemCoolTimeDlg).
/// </summary>
public class UIInvenSlot : MonoBehaviour
{
    public const string cooltime_dlg_path = "UI/Popup/Prefabs/UseItemCoolTime";

    public Text textName;
    public Button btnClick;

    protected InvenSaveData m_invenSaveData;

    public InvenSaveData getInvenSaveData { get { return m_invenSaveData; } }

    public void SetData(InvenSaveData _data)
    {
        m_invenSaveData = _data;
        // The label is the name followed by the count, e.g. "Potion x3".
        textName.text = string.Format("{0} x{1}", _data.getItemRecord.name, _data.count);
    }

    private void OnClick()
    {
        ItemRecord record = m_invenSaveData.getItemRecord;
        InvenData invenData = XcSingleton<GameInfoMgr>.Instance.invenData;
        // The cooldowns come from the shared InvenData, not from the slot. An item with no running
        // cooldown does nothing here.
        if ((record.isStone && 0.0f < invenData.getCooltime_stone) || (record.isRevival && 0.0f < invenData.getCooltime_revival))
            UIPopupDlg.OpenDlg<UIUseItemCoolTimeDlg>(cooltime_dlg_path, -1500).Open(this);
    }

    void Awake()
    {
        // The listener is added once, in Awake, so it serves every later SetData.
        btnClick.onClick.AddListener(OnClick);
    }
}
