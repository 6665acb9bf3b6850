/*
 * Drives the game's dialogs through the test host as a player would. Each test starts a fresh
 * game, presses buttons by object name through the host's click or by invoking a slot's own
 * onClick, then reads back label texts, active flags, GameInfoMgr data and files written to the
 * test's save folder. The three helpers below look only at objects active in the hierarchy, so a
 * closed, destroyed or hidden object counts as absent. Every test except the star group test
 * begins with StartGame; the star group test builds its component by hand.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The dialogs, opened from their prefabs as the game opens them and pressed through their
/// buttons as the host's click does.
/// </summary>
public class DialogTests : GameTest
{
    /// <summary>
    /// Each get fetches the current singleton instance, so these shortcuts follow whatever instance
    /// the game holds at the moment of the call.
    /// </summary>
    static UIMainDlg Main { get { return MonoSingletonBase<UIMainDlg>.instance; } }
    static GameInfoMgr Info { get { return XcSingleton<GameInfoMgr>.Instance; } }

    static string Text(string _path)
    {
        // Matches on the object's bare name when it has no parent, else on parent name, slash, own
        // name. For example "SkillUpgrade_Popup/textNeedGold" picks the textNeedGold under that
        // popup. Only one parent level is compared, and the match must carry a Text component.
        GameObject go = Host.objects.Find(o => o.activeInHierarchy && (o.transform.parent == null ? o.name : o.transform.parent.gameObject.name + "/" + o.name) == _path);
        return go.GetComponent<Text>().text;
    }

    /// <summary>
    /// Counts active objects with exactly this name; the tests use a result of 0 to check that a
    /// popup closed or a dialog was destroyed or hidden.
    /// </summary>
    static int Count(string _name) { return Host.objects.FindAll(go => go.name == _name && go.activeInHierarchy).Count; }

    /// <summary>
    /// Fails with the button's name when the host reports no button to press, so a missing button
    /// is not mistaken for a press that changed nothing.
    /// </summary>
    static void Click(string _name) { Assert.True(Host.Click(_name), "no button " + _name); }

    //========================================
    // Skill upgrade
    //----------------------------------------
    [Fact]
    public void SkillUpgradeRaisesTheLevelTakesTheGoldAndSaves()
    {
        StartGame();
        Click("tabSkill");
        UISkillDlg dlg = Main.skillDlg;
        // The dialog opens on the first slot: five slots with two open, an upgrade from level 1
        // costing 100, the main buttons hidden and the top banner ad shown.
        Assert.Equal(5, dlg.userInfoList.Length);
        Assert.Equal(2, System.Array.FindAll(dlg.userInfoList, slot => slot.isOpen).Length);
        Assert.Equal("Lv.1 ▶ Lv.2", dlg.textLevel.text);
        Assert.Equal("100", dlg.textCost.text);
        Assert.Equal("Whirlwind", dlg.textSkillName.text);
        Assert.False(Main.mainBtn.activeSelf);
        Assert.True(AdMgr.instance.isShowTopBanner);

        // The upgrade goes through a confirm popup. btnYes applies it, closes the popup and takes
        // the 100 shown as cost, so gold falls from 1000 to 900, and the skill upgrade achievement
        // count becomes 1.
        Click("btnUp");
        Assert.Equal("100G", Text("SkillUpgrade_Popup/textNeedGold"));
        Click("btnYes");
        Assert.Equal(0, Count("SkillUpgrade_Popup"));
        Assert.Equal(2, Player.getData.getSkill.getLevel);
        Assert.Equal(900, Info.gameData.getGold);
        Assert.Equal(1, Info.acvData.GetCount(eACV_TYPE.SKL_UPGRADE));
        Assert.Equal("Lv.2 ▶ Lv.3", dlg.textLevel.text);
        Assert.Equal("Whirlwind Lv.2", dlg.userInfoList[0].userSkillInfo.textSkill.text);
        Assert.True(dlg.userInfoList[0].userSkillInfo.skillEffect.gameObject.activeSelf);
        // A new GameData loaded from the test's own save folder shows the gold was written to
        // disk, not only changed in memory.
        GameData saved = new GameData();
        Assert.True(saved.Load());
        Assert.Equal(900, saved.getGold);

        // Closing undoes what opening did: the dialog reference is cleared, the banner hides, the
        // main buttons return and the logic is no longer paused for the UI.
        Click("btnSkillClose");
        Assert.True(Main.skillDlg == null);
        Assert.False(AdMgr.instance.isShowTopBanner);
        Assert.True(Main.mainBtn.activeSelf);
        Assert.False(XcSingleton<GameLogicMgr>.Instance.isUIPause);
    }

    /// <summary>
    /// Each case sets up one reason to refuse and expects the text at that string-table index in
    /// the dialog's message popup, with no confirm popup opened. In the gold case, 1000 gold minus
    /// 950 leaves 50, below the 100 cost.
    /// </summary>
    [Theory]
    [InlineData("gold", 820)]
    [InlineData("cap", 840)]
    [InlineData("replace", 2949)]
    public void SkillUpgradeIsRefusedWithAMessage(string _case, int _string)
    {
        StartGame();
        if (_case == "gold")
            Info.gameData.AddGold(-950);
        if (_case == "cap")
            Info.userData.GetUserData(0).skill_level = 2;
        Click("tabSkill");
        if (_case == "replace")
            Main.partyReplaceDlg = new GameObject("PartyReplaceDlg").AddComponent<UIPartyReplaceDlg>();

        Click("btnUp");
        Assert.Equal(XcSingleton<TableMgr>.Instance.stringTable.GetText(_string), Main.skillDlg.msgPopup.textDest.text);
        Assert.Equal(0, Count("SkillUpgrade_Popup"));
    }

    [Fact]
    public void SkillUpgradeIsCheckedAgainOnConfirm()
    {
        StartGame();
        Click("tabSkill");
        Click("btnUp");
        // The gold is taken away after the confirm popup opened, so the check on btnUp already
        // passed. The confirm must check again, keep level 1 and show the same message as the gold
        // case.
        Info.gameData.AddGold(-950);
        Click("btnYes");
        Assert.Equal(1, Player.getData.getSkill.getLevel);
        Assert.Equal(XcSingleton<TableMgr>.Instance.stringTable.GetText(820), Main.skillDlg.msgPopup.textDest.text);
    }

    [Fact]
    public void SkillSlotsSelectAndDeselectAndTheInfoPopupShowsTheMember()
    {
        StartGame();
        Click("tabSkill");
        UISkillDlg dlg = Main.skillDlg;
        // Invoking the slot's own button picks exactly the second slot; its highlight turns on and
        // the first slot's turns off.
        dlg.userInfoList[1].btnClick.onClick.Invoke();
        Assert.Equal("Heal", dlg.textSkillName.text);
        Assert.True(dlg.userInfoList[1].selectImage.activeSelf);
        Assert.False(dlg.userInfoList[0].selectImage.activeSelf);

        // The info popup shows the member in the selected slot, here slot 1. A second press keeps
        // a single BasicInfo instead of stacking another.
        Click("btnShowInfo");
        UIUserInfoDlg info = dlg.popup;
        Assert.Equal("Lia", info.attriInfo.textName.text);
        Assert.Equal("Priest", info.attriInfo.textJob.text);
        Assert.Equal("150/150", info.attriInfo.textHp.text);
        Assert.Equal("(10)", info.attriInfo.textMaxLevel.text);
        Assert.True(info.attriInfo.image_w.activeSelf);
        Assert.False(info.attriInfo.image_m.activeSelf);
        Assert.Equal("Heals the party.", info.skillInfo.textDest.text);
        Click("btnShowInfo");
        Assert.Equal(1, Count("BasicInfo"));

        // Clicking the selected slot clears the selection; the info button then only tells so.
        dlg.userInfoList[1].btnClick.onClick.Invoke();
        Assert.Equal("0", dlg.textCost.text);
        Assert.Equal(string.Empty, dlg.textSkillName.text);
        // The info popup is closed first, so the 0 count below shows the next press opened nothing
        // and only put up the message box with string 883.
        Click("btnInfoClose");
        Click("btnShowInfo");
        Assert.Equal(0, Count("BasicInfo"));
        Assert.Equal(XcSingleton<TableMgr>.Instance.stringTable.GetText(883), Text("MsgBox/textDest"));
        // Tick(1.6f) runs ceil(1.6 / (1/30)) frames, about 48, after which the message box must be
        // gone.
        Tick(1.6f);
        Assert.Equal(0, Count("MsgBox"));
    }

    //========================================
    // Tab bar
    //----------------------------------------
    [Fact]
    public void TabBarSwitchesBetweenTheDialogs()
    {
        StartGame();
        Click("tabSkill");
        // Skill and party dialogs are destroyed when another tab opens, so their counts drop to 0.
        // The inventory dialog is kept and only deactivated, which is why Main.invenDlg can still
        // be read.
        Assert.Equal(1, Count("SkillDlg"));
        Click("tabParty");
        Assert.Equal(0, Count("SkillDlg"));
        Assert.Equal(1, Count("PartyDlg"));
        Click("tabInven");
        Assert.Equal(0, Count("PartyDlg"));
        Assert.True(Main.invenDlg.gameObject.activeSelf);
        Click("tabSkill");
        Assert.False(Main.invenDlg.gameObject.activeSelf);
        Assert.Equal(1, Count("SkillDlg"));
    }

    [Fact]
    public void TabOfAnOpenDialogChangesNothingAndLetsTheNextPressAct()
    {
        StartGame();
        Click("btnMainSkill");
        UISkillDlg dlg = Main.skillDlg;
        // The skill dialog opened by the main-screen button is not rebuilt by two presses of its
        // own tab. The tab bar still acts on the very next press, which opens the party dialog.
        Click("tabSkill");
        Click("tabSkill");
        Assert.Same(dlg, Main.skillDlg);
        Assert.Equal(1, Count("SkillDlg"));
        Click("tabParty");
        Assert.Equal(1, Count("PartyDlg"));
        Assert.Equal(0, Count("SkillDlg"));
    }

    [Fact]
    public void DialogsClosedWithTheirOwnButtonsGiveBackTheFieldAndTheirTab()
    {
        StartGame();
        // Each pair is a tab and the close button of the dialog it opens. Each round ends by
        // closing the dialog again, so the next round starts with no popup open.
        foreach (string[] dlg in new[] { new[] { "tabParty", "btnPartyClose" }, new[] { "tabInven", "btnInvenClose" }, new[] { "tabSkill", "btnSkillClose" } })
        {
            Click(dlg[0]);
            Click(dlg[1]);
            Assert.Equal(0, UIPopupDlg.openCount);
            Assert.True(Main.mainBtn.activeSelf);

            // A 300-pixel rightward swipe must carry the player over 0.5 units in x within ten
            // frames, showing field input works again, and a failure names the dialog. The
            // 10-pixel swipe then stops the party.
            Vector3 start = Player.getMover.getPos;
            Swipe(600, 300, 900, 300);
            Frames(10);
            Assert.True(Player.getMover.getPos.x > start.x + 0.5f, dlg[1]);
            Swipe(600, 300, 610, 300);

            // Reopening by the same tab shows the tab was given back when its dialog closed.
            Click(dlg[0]);
            Assert.Equal(1, UIPopupDlg.openCount);
            Click(dlg[1]);
        }
    }

    //========================================
    // Talk board
    //----------------------------------------
    [Fact]
    public void TalkBoardOpensPastTheQuietTimeSlidesInAndOutAndIsDestroyed()
    {
        StartGame();
        // A fight that keeps clearing the time keeps the party quiet.
        for (float t = 0; t < Define.talk_quiet_time + 5; t += 10)
        {
            // Hitting the player every 10 seconds, over at least talk_quiet_time plus 5 seconds in
            // all, leaves no hit-free stretch as long as the quiet time, so no board may appear.
            Player.SetState(eENTITY_FSM.BE_HIT);
            Tick(10);
        }
        Assert.Equal(0, Count("TalkBoard"));

        // One full quiet time without a hit opens the board under AttachUI, spoken by one of the
        // two party members and already resting at its end position.
        Tick(Define.talk_quiet_time);
        UITalkDlg dlg = Find("TalkBoard").GetComponent<UITalkDlg>();
        Assert.Equal("AttachUI", dlg.transform.parent.gameObject.name);
        Assert.Contains(dlg.textName.text, new[] { "Aren", "Lia" });
        Assert.Equal("All quiet. Let us keep moving.", dlg.textDest.text);
        Assert.Equal(dlg.endpos.localPosition, dlg.transform.localPosition);
        // No second board while it is on screen.
        Tick(Define.talk_quiet_time + 1);
        Assert.Equal(1, Count("TalkBoard"));

        // btnTalk slides the board out: it is still there after 9 frames and destroyed by the
        // 10th.
        Click("btnTalk");
        Frames(9);
        Assert.Equal(1, Count("TalkBoard"));
        Frames(1);
        Assert.Equal(0, Count("TalkBoard"));
    }

    //========================================
    // Item cooldown reset
    //----------------------------------------
    static UIInvenSlot OpenSlot(int _itemIdx)
    {
        // Opens the inventory and presses the slot holding the item with this index; this press
        // brings up the cooldown popup the tests below read.
        Click("btnMainInven");
        UIInvenSlot slot = Main.invenDlg.getSlotList.Find(s => s.getInvenSaveData.itemIdx == _itemIdx);
        slot.btnClick.onClick.Invoke();
        return slot;
    }

    [Fact]
    public void ItemCooldownResetSpendsPotionsResetsTheStoneAndSaves()
    {
        StartGame();
        // Item 2 gets a 30-second stone cooldown, and its popup asks for 3 potions.
        Info.invenData.SetInvenData(2, 1, 0);
        Info.invenData.getCooltime_stone = 30;
        UIInvenSlot slot = OpenSlot(2);
        Assert.Equal("Use 3 potions to reset the cooldown?", Text("UseItemCoolTime/textDest"));

        // Using it zeroes the cooldown and spends 3 potions, leaving 2, which implies 5 at the
        // start. It also opens the world map, closes the popup and sends one analytics event
        // naming item 2.
        Click("btnUse");
        Assert.Equal(0.0f, Info.invenData.getCooltime_stone);
        Assert.Equal(2, Info.invenData.GetPostionCount());
        Assert.Equal(1, Count("WorldMap"));
        Assert.Equal(0, Count("UseItemCoolTime"));
        var sent = Assert.Single(UnityEngine.Analytics.Analytics.sentEvents);
        Assert.Equal(2, sent.Value["itemId"]);
        // The save reloaded from disk and the first slot's label both show the 2 potions left.
        InvenData saved = new InvenData();
        saved.Load();
        Assert.Equal(2, saved.GetItemCount(1));
        Assert.Equal("Potion x2", Main.invenDlg.getSlotList[0].textName.text);
    }

    [Fact]
    public void ItemCooldownResetIsRefusedWithoutPotionsAndRevivesAMember()
    {
        StartGame();
        EntityBase member = Info.userData.GetUserData(1).entityBase;
        member.getData.SetHp(0);
        Info.invenData.SetInvenData(3, 1, 0);
        Info.invenData.getCooltime_revival = 30;
        // Removing one potion leaves 4, one short of the 5 this reset asks for.
        Info.invenData.DeleteItem_smallCount(eITEM_TYPE.ITEM, InvenData.potion_type, 1);
        OpenSlot(3);
        Assert.Equal("Use 5 potions to reset the cooldown?", Text("UseItemCoolTime/textDest"));

        // The refusal shows message 813, leaves the cooldown at 30 and keeps the popup open for
        // another try.
        Click("btnUse");
        Assert.Equal(XcSingleton<TableMgr>.Instance.stringTable.GetText(813), Main.invenDlg.popup.textDest.text);
        Assert.Equal(30.0f, Info.invenData.getCooltime_revival);
        Assert.Equal(1, Count("UseItemCoolTime"));

        Click("btnOk");
        // With a potion added back the count is 5 again. The second use spends all of them, zeroes
        // the cooldown and brings member 1 back to full hp.
        Info.invenData.SetInvenData(1, 1, 0);
        Click("btnUse");
        Assert.Equal(0.0f, Info.invenData.getCooltime_revival);
        Assert.Equal(0, Info.invenData.GetPostionCount());
        Assert.Equal(member.getData.getMaxHp, member.getData.getHp);
        Assert.Equal(0, Count("UseItemCoolTime"));
    }

    //========================================
    // Info panels
    //----------------------------------------
    [Fact]
    public void StarGroupShowsTheStarAtTheIndexAlone()
    {
        GameObject group = new GameObject("Stars");
        UIStarGroup stars = group.AddComponent<UIStarGroup>();
        stars.stars = new[] { new GameObject("s0"), new GameObject("s1"), new GameObject("s2") };
        // Only the star at the index is active. An index past the end, 5 of 3, hides every star
        // without throwing.
        stars.SetStar(2);
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(stars.stars, s => s.activeSelf));
        stars.SetStar(5);
        Assert.Equal(new[] { false, false, false }, System.Array.ConvertAll(stars.stars, s => s.activeSelf));
    }

    [Fact]
    public void InfoPanelsShowTheMainCharacterAndItsSkill()
    {
        StartGame();
        Click("tabSkill");
        Click("btnShowInfo");
        // With the first slot selected by default, the popup shows Aren. The nine labels are
        // compared as one array, and image_m is active while image_w is not, the reverse of Lia in
        // the slot test.
        UIUserInfoDlg info = Main.skillDlg.popup;
        UIUserAttriInfo attri = info.attriInfo;
        Assert.Equal(new[] { "Aren", "Lv.1", "Warrior", "20", "200/200", "30", "20", "3.0", "(10)" },
            new[] { attri.textName.text, attri.textLevel.text, attri.textJob.text, attri.textAge.text, attri.textHp.text, attri.textAtk.text, attri.textDef.text, attri.textSpd.text, attri.textMaxLevel.text });
        Assert.True(attri.image_m.activeSelf);
        Assert.False(attri.image_w.activeSelf);
        Assert.Equal("Whirlwind", info.skillInfo.textName.text);
        Assert.Equal("Icon/Skill/whirlwind", info.skillInfo.icon.sprite.name);
    }
}
