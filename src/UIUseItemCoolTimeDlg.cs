/*
 * Dialog that spends a number of potion-type items to reset an inventory item's cooldown. A stone
 * reopens the world map portal and a revival item applies the revival to the inventory dialog. The
 * required count comes from the operation table and is shown in Open; OnClick_Use checks it
 * against the owned count before spending.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUseItemCoolTimeDlg : UIPopupDlg {

    public Text textDest;

    public Button btnUse;
    
    public UIInvenSlot invenslot;

    /// <summary>
    /// The required count is operation table entry 115 for stone items and 116 otherwise. It is
    /// compared with GetPostionCount, and too few shows message 813 through the inventory dialog's
    /// popup. Items that are neither stone nor revival return before any items are removed.
    /// </summary>
    private void OnClick_Use()
    {
        if (null == invenslot)
            return;

        int useCount = 0;
        if (invenslot.getInvenSaveData.getItemRecord.isStone)
            useCount = XcSingleton<TableMgr>.Instance.operationTable.GetData(115);
        else
            useCount = XcSingleton<TableMgr>.Instance.operationTable.GetData(116);

        int mycount = XcSingleton<GameInfoMgr>.Instance.invenData.GetPostionCount();
        if(mycount < useCount)
        {
            MonoSingletonBase<UIMainDlg>.instance.invenDlg.popup = XcSingleton<UIMsgBoxMgr>.Instance.OpenMsgBox(XcSingleton<TableMgr>.Instance.stringTable.GetText(813), UIMsgBox.eBTN_TYPE.OK_BTN, null, null);
            return;
        }
        
        if (invenslot.getInvenSaveData.getItemRecord.isStone)
        {
            XcSingleton<GameInfoMgr>.Instance.invenData.ResetCoolTime_stone();
            MonoSingletonBase<UIMainDlg>.instance.OpenWorldMap_Portal(invenslot);
            AnalyticsMgr.Instance.AddEvent_ItemReset(invenslot.getInvenSaveData.getItemRecord.itemID);
        }
        else if (invenslot.getInvenSaveData.getItemRecord.isRevival)
        {
            XcSingleton<GameInfoMgr>.Instance.invenData.ResetCoolTime_revival();
            MonoSingletonBase<UIMainDlg>.instance.invenDlg.SetRevivalMember(invenslot);
            AnalyticsMgr.Instance.AddEvent_ItemReset(invenslot.getInvenSaveData.getItemRecord.itemID);
        }
        else
            return;

        // Items are removed only after the reset and follow-up action succeed, then the game is
        // saved and the inventory refreshed.
        XcSingleton<GameInfoMgr>.Instance.invenData.DeleteItem_smallCount(eITEM_TYPE.ITEM, InvenData.potion_type, useCount);
        XcSingleton<GameInfoMgr>.Instance.Save();
        
        MonoSingletonBase<UIMainDlg>.instance.invenDlg.Reset();

        Close();
    }

    public override void AwakeLogic()
    {
        base.AwakeLogic();

        if (null != btnUse)
        {
            btnUse.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
            btnUse.onClick.AddListener(OnClick_Use);
        }
    }

    /// <summary>
    /// The slot is stored before the null check, so a null slot leaves invenslot null and
    /// OnClick_Use returns at once.
    /// </summary>
    public virtual void Open(UIInvenSlot _invenslot)
    {
        base.Open();

        invenslot = _invenslot;
        if (null == invenslot)
            return;

        int useCount = 0;
        if (invenslot.getInvenSaveData.getItemRecord.isStone)
            useCount = XcSingleton<TableMgr>.Instance.operationTable.GetData(115);
        else
            useCount = XcSingleton<TableMgr>.Instance.operationTable.GetData(116);

        if (null != textDest)
            textDest.text = string.Format(XcSingleton<TableMgr>.Instance.stringTable.GetText(2924),useCount);
    }
}
