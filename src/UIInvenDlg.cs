using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory. It stays in the main UI: Close hides it, Open shows it again.
/// </summary>
public class UIInvenDlg : UIPopupDlg
{
    public const string slot_path = "UI/Popup/Prefabs/UIInvenSlot";

    public Transform attachParent;
    public float gab = 100.0f;
    public UIMsgBox popup;

    protected List<UIInvenSlot> m_slotList = new List<UIInvenSlot>();

    public List<UIInvenSlot> getSlotList { get { return m_slotList; } }

    public override void Open()
    {
        base.Open();
        Reset();
    }

    public override void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds one slot for each inventory slot again.
    /// </summary>
    public void Reset()
    {
        foreach (UIInvenSlot slot in m_slotList)
            Destroy(slot.gameObject);
        m_slotList.Clear();

        List<InvenSaveData> itemList = XcSingleton<GameInfoMgr>.Instance.invenData.getItemList;
        for (int i = 0; i < itemList.Count; ++i)
        {
            UIInvenSlot slot = ResUtil.CreateGameObject(slot_path, attachParent).GetComponent<UIInvenSlot>();
            slot.transform.localPosition = new Vector3(0, -i * gab, 0);
            slot.SetData(itemList[i]);
            m_slotList.Add(slot);
        }
    }

    /// <summary>
    /// The revival item brings back the first fallen party member at full HP.
    /// </summary>
    public void SetRevivalMember(UIInvenSlot _slot)
    {
        UserData userData = XcSingleton<GameInfoMgr>.Instance.userData;
        for (int i = 0; i < UserData.max_count; ++i)
        {
            EntityBase entity = userData.GetUserData(i).entityBase;
            if (null == entity || EntityBase.IsLife(entity))
                continue;

            entity.getData.SetHp(entity.getData.getMaxHp);
            entity.SetState(eENTITY_FSM.IDLE);
            if (!userData.m_lifeEntityList.Contains(entity))
                userData.m_lifeEntityList.Add(entity);
            return;
        }
    }
}
