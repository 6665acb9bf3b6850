using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The effect table, the save files, respawn blocks, daily missions and former companions.
/// </summary>
public class DataTests : GameTest
{
    static GameInfoMgr Info { get { return XcSingleton<GameInfoMgr>.Instance; } }

    /// <summary>
    /// Saves everything, then loads it into a fresh GameInfoMgr, as the next start does.
    /// </summary>
    static void SaveAndReload()
    {
        Info.Save();
        SetStatic(typeof(XcSingleton<GameInfoMgr>), "m_instance", null);
        Info.Load();
    }

    static Dictionary<string, string> Row(string _idx, string _type, string _factor1)
    {
        return new Dictionary<string, string> { { "IDX", _idx }, { "Type", _type }, { "Calc_Type", "2" }, { "Calc_Factor1", _factor1 }, { "Calc_Factor2", "0.5" }, { "Calc_Factor3", "4" }, { "Duration", "3" }, { "Skl_Lv_Duration", "0.25" }, { "Calc_Fluc", "MINUS" }, { "Potency_Type", "DEBUFF" } };
    }

    //========================================
    // Effect table
    //----------------------------------------
    [Fact]
    public void EffectTableIsWrittenAndReadBackFromResources()
    {
        Host.SetPaths(m_saveDir, m_saveDir);
        Directory.CreateDirectory(Path.Combine(m_saveDir, "Resources", "Table"));
        var written = new PontencyTable(new List<Dictionary<string, string>> { Row("7", "HP", "12.5"), Row("3", "STUN", "40"), Row("7", "MP", "1") });
        written.WriteTable("Table/Pontency");

        var read = new PontencyTable("table/pontency");
        foreach (int index in new[] { 3, 7 })
        {
            PontencyRecord a = written.GetRecord(index), b = read.GetRecord(index);
            Assert.Equal(
                new object[] { a.index, a.type, a.Calc_Type, a.Calc_Factor1, a.Calc_Factor2, a.Calc_Factor3, a.Duration, a.Skl_Lv_Duration, a.Calc_Fluc, a.buffType },
                new object[] { b.index, b.type, b.Calc_Type, b.Calc_Factor1, b.Calc_Factor2, b.Calc_Factor3, b.Duration, b.Skl_Lv_Duration, b.Calc_Fluc, b.buffType });
        }
        // The first row of a duplicate index is kept.
        Assert.Equal(ePONTENCY_TYPE.HP, read.GetRecord(7).type);
        Assert.Equal(12.5f, read.GetRecord(7).Calc_Factor1);
        Assert.Equal(3.75f, read.GetRecord(7).GetDuration(3));
        Assert.Null(read.GetRecord(5));
    }

    //========================================
    // Save files
    //----------------------------------------
    [Fact]
    public void SavesAreWrittenAndLoadedBack()
    {
        Assert.False(new GameData().Load());
        Info.Load();
        Assert.Equal(1000, Info.gameData.getGold);

        Info.gameData.AddGold(234);
        Info.userData.GetUserData(1).skill_level = 4;
        Info.invenData.SetInvenData(3, 2, 0);
        Info.acvData.UpdateArchivement(eACV_TYPE.SKL_UPGRADE, 2, false);
        SaveAndReload();

        Assert.Equal(1234, Info.gameData.getGold);
        Assert.Equal(4, Info.userData.GetUserData(1).skill_level);
        Assert.Equal(2, Info.invenData.GetItemCount(3));
        Assert.Equal(2, Info.acvData.GetCount(eACV_TYPE.SKL_UPGRADE));
        // The file holds Base64 text, not the plain JSON.
        string file = File.ReadAllText(Path.Combine(m_saveDir, "gamedata.bytes"));
        Assert.DoesNotContain("gold", file);
    }

    //========================================
    // Respawn blocks
    //----------------------------------------
    static Dictionary<string, object> SpawnSave(int _map, int _tableIdx, double _secondsAgo)
    {
        var entry = new Dictionary<string, object> { { "index", _map.ToString() }, { "tableIdx", _tableIdx.ToString() }, { "spawnCheckType", "MONSTER" }, { "startTime", DateTime.Now.AddSeconds(-_secondsAgo).Ticks.ToString() } };
        return new Dictionary<string, object> { { "list", new List<object> { entry } } };
    }

    [Fact]
    public void RespawnBlockHoldsTenMinutesAndSurvivesASave()
    {
        Info.Load();
        SpawnCheckManagement spawn = Info.spawnCheckData;
        spawn.Add(1, eSPAWN_CHECK_TYPE.MONSTER, 5);
        Assert.False(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));
        Assert.True(spawn.IsUseEnable(2, eSPAWN_CHECK_TYPE.MONSTER, 5));
        Assert.True(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.PRISONER, 5));
        Assert.True(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 6));

        SaveAndReload();
        Assert.False(Info.spawnCheckData.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));
    }

    [Fact]
    public void ExpiredRespawnBlockIsRemovedSoALaterAddWaitsAgain()
    {
        SpawnCheckManagement spawn = new SpawnCheckManagement();
        spawn.SetData(SpawnSave(1, 5, 599));
        Assert.False(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));

        spawn.SetData(SpawnSave(1, 5, 602));
        // An expired entry still stops Add from restarting the wait.
        spawn.Add(1, eSPAWN_CHECK_TYPE.MONSTER, 5);
        Assert.True(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));
        spawn.Add(1, eSPAWN_CHECK_TYPE.MONSTER, 5);
        Assert.False(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));
    }

    //========================================
    // Daily missions
    //----------------------------------------
    static MisstionData Misstion(eMISSTION_TYPE _type) { return Info.misstionData.GetMisstion(_type); }

    [Fact]
    public void DailyMissionsProgressCompleteAndRaiseTheAlarm()
    {
        StartGame();
        MisstionDataManagement misstion = Info.misstionData;
        GameObject alarm = MonoSingletonBase<UIMainDlg>.instance.misstionAlarm;
        Assert.Equal(5, misstion.getDataList.Count);
        Assert.Equal(10, Misstion(eMISSTION_TYPE.COLLECT).getRecord.DM_ObjParam);

        misstion.SetItemCheck(0);
        Assert.Equal(5, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        Assert.False(alarm.activeSelf);
        Info.invenData.SetInvenData(1, 7, 0);
        misstion.SetItemCheck(2);
        Assert.Equal(5, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        misstion.SetItemCheck(1);
        Assert.Equal(10, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COLLECT).state);
        Assert.True(alarm.activeSelf);

        // Hunting monster 101 on map 1: three kills; another kind does not count.
        EntityBase goblin = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(9, 0, 9));
        misstion.SetKillMonster(Spawn(1, eENTITY_TYPE.MONSTER, new Vector3(9, 0, 0)));
        for (int i = 0; i < 3; ++i)
            misstion.SetKillMonster(goblin);
        Assert.Equal(3, Misstion(eMISSTION_TYPE.HUNT).complete_count);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.HUNT).state);

        misstion.SetPortalMap(3);
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.TRAVEL).state);
        misstion.SetPortalMap(2);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.TRAVEL).state);

        // A rescue mission is not met by a hire.
        misstion.SetSafePrisoner(false, goblin.getData);
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.FELLOW).state);
        misstion.SetSafePrisoner(true, goblin.getData);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.FELLOW).state);

        misstion.ResetMisstionComplete();
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.COMPLETE).state);
        foreach (eMISSTION_TYPE type in new[] { eMISSTION_TYPE.COLLECT, eMISSTION_TYPE.HUNT, eMISSTION_TYPE.TRAVEL, eMISSTION_TYPE.FELLOW })
            Misstion(type).state = MISSTION_DATA_STATE.RECEIVE_COMPLETE;
        misstion.ResetMisstionComplete();
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COMPLETE).state);

        SaveAndReload();
        Assert.Equal(5, Info.misstionData.getDataList.Count);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COMPLETE).state);
        Assert.Equal(3, Misstion(eMISSTION_TYPE.HUNT).complete_count);
    }

    [Fact]
    public void DailyMissionsFollowTheMainCharactersLevel()
    {
        Info.Load();
        Info.userData.GetUserData(0).level = 7;
        Info.misstionData.ResetMisstionData();
        Assert.Equal(20, Misstion(eMISSTION_TYPE.COLLECT).getRecord.DM_ObjParam);
        Assert.Equal(11, Misstion(eMISSTION_TYPE.COLLECT).getRecord.index);
    }

    static MisstionDataManagement MadeAt(DateTime _time)
    {
        Info.Load();
        var misstion = new MisstionDataManagement();
        var list = Info.misstionData.GetData()["list"] as List<Dictionary<string, object>>;
        misstion.SetData(new Dictionary<string, object> { { "list", list.ConvertAll(d => (object)d) }, { "time", _time.Ticks.ToString() } });
        return misstion;
    }

    [Fact]
    public void DailyMissionsEndAtTwelveOClock()
    {
        DateTime now = DateTime.Now;
        DateTime today = now.Date;
        Assert.True(new MisstionDataManagement().IsEndTime());
        Assert.True(MadeAt(now.AddDays(-2).AddHours(-1)).IsEndTime());
        Assert.False(MadeAt(now.AddHours(1)).IsEndTime());
        Assert.Equal(0, MadeAt(now.AddHours(1)).GetRemainTime());

        if (now.Hour >= 12 && now > today.AddHours(12).AddSeconds(5))
        {
            Assert.True(MadeAt(today.AddHours(11)).IsEndTime());
            Assert.False(MadeAt(today.AddHours(12)).IsEndTime());
        }
        else if (now.Hour < 12 && now > today.AddSeconds(5))
        {
            Assert.False(MadeAt(today.AddDays(-1).AddHours(13)).IsEndTime());
            Assert.False(MadeAt(today).IsEndTime());
        }

        DateTime noon = today.AddHours(12);
        double expected = ((now.Hour >= 12 ? noon.AddDays(1) : noon) - now).TotalSeconds;
        Assert.InRange(MadeAt(now.AddHours(-1)).GetRemainTime(), expected - 2, expected + 1);
    }

    //========================================
    // Former companions
    //----------------------------------------
    static int FriendCount(OldFriendDataManagement _friends)
    {
        return ((List<Dictionary<string, object>>)_friends.GetData()["list"]).Count;
    }

    [Fact]
    public void FormerCompanionsKeepTwentyArePickedDeletedOnceAndSaved()
    {
        Info.Load();
        OldFriendDataManagement friends = Info.oldFriendData;
        Assert.Null(friends.GetOldFriendData());
        for (int i = 1; i <= 21; ++i)
        {
            UserSaveData data = new UserSaveData(i);
            data.level = i;
            friends.SetUserData(data);
        }
        Assert.Equal(20, FriendCount(friends));

        UserSaveData picked = friends.GetOldFriendData();
        Assert.InRange(picked.tableIdx, 2, 21);
        friends.DeleteOldFriendData();
        friends.DeleteOldFriendData();
        Assert.Equal(19, FriendCount(friends));
        var left = (List<Dictionary<string, object>>)friends.GetData()["list"];
        Assert.DoesNotContain(left, d => (int)d["tableIdx"] == picked.tableIdx);

        // An entry of table index 0 is dropped on load.
        friends.SetUserData(new UserSaveData(0));
        List<int> expected = new List<int>();
        for (int i = 2; i <= 21; ++i)
            if (i != picked.tableIdx)
                expected.Add(i);
        SaveAndReload();
        var loaded = (List<Dictionary<string, object>>)Info.oldFriendData.GetData()["list"];
        Assert.Equal(expected, loaded.ConvertAll(d => (int)d["tableIdx"]));
    }
}
