/*
 * Checks the data that persists between games: the potency table's binary round trip through the
 * resources folder, the Base64 save files that GameInfoMgr writes and loads, ten-minute respawn
 * blocks, daily missions with their noon reset, and the capped list of former companions.
 * SaveAndReload is the round trip most tests rely on. Tests that need the field or the main dialog
 * call StartGame; the others work on the data alone.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The effect table, the save files, respawn blocks, daily missions and former companions.
/// </summary>
public class DataTests : GameTest
{
    /// <summary>
    /// Re-read on each access, so after SaveAndReload it gives the new manager and not the one that
    /// saved.
    /// </summary>
    static GameInfoMgr Info { get { return XcSingleton<GameInfoMgr>.Instance; } }

    /// <summary>
    /// Saves everything, then loads it into a fresh GameInfoMgr, as the next start does.
    /// </summary>
    static void SaveAndReload()
    {
        Info.Save();
        // Clearing the singleton's instance makes the following Load fill a new manager, so the
        // checks read what came back from the files and not values still held in memory.
        SetStatic(typeof(XcSingleton<GameInfoMgr>), "m_instance", null);
        Info.Load();
    }

    static Dictionary<string, string> Row(string _idx, string _type, string _factor1)
    {
        // Only index, type and first factor vary; the other fields, including duration 3 and level
        // duration 0.25, are the same in every row.
        return new Dictionary<string, string> { { "IDX", _idx }, { "Type", _type }, { "Calc_Type", "2" }, { "Calc_Factor1", _factor1 }, { "Calc_Factor2", "0.5" }, { "Calc_Factor3", "4" }, { "Duration", "3" }, { "Skl_Lv_Duration", "0.25" }, { "Calc_Fluc", "MINUS" }, { "Potency_Type", "DEBUFF" } };
    }

    //========================================
    // Effect table
    //----------------------------------------
    [Fact]
    public void EffectTableIsWrittenAndReadBackFromResources()
    {
        // Both paths point at the test's save folder, so the Resources folder made below sits
        // under it.
        Host.SetPaths(m_saveDir, m_saveDir);
        Directory.CreateDirectory(Path.Combine(m_saveDir, "Resources", "Table"));
        // Index 7 appears twice, first as HP and then as MP, to check which row wins.
        var written = new PontencyTable(new List<Dictionary<string, string>> { Row("7", "HP", "12.5"), Row("3", "STUN", "40"), Row("7", "MP", "1") });
        written.WriteTable("Table/Pontency");

        // Read with a lower-case path, though the table was written as Table/Pontency and the file
        // is Pontency.bytes.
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
        // Duration 3 with level duration 0.25 gives 3.75 at level 3.
        Assert.Equal(3.75f, read.GetRecord(7).GetDuration(3));
        Assert.Null(read.GetRecord(5));

        // The file holds just the table's bytes; a truncated one is refused.
        var table = new MemoryStream();
        // The table is written to memory as well, so the file's bytes can be compared with it.
        written.WriteDataDelegate(new BinaryWriter(table));
        string file = Path.Combine(m_saveDir, "Resources", "Table", "Pontency.bytes");
        Assert.Equal(table.ToArray(), File.ReadAllBytes(file));
        // Cutting the last byte makes the read fail, and ReadResFile returns false.
        File.WriteAllBytes(file, table.ToArray()[..^1]);
        Assert.False(GarderioUtil.ReadResFile("table/pontency", read.ReadDataDelegate));
    }

    //========================================
    // Save files
    //----------------------------------------
    [Fact]
    public void SavesAreWrittenAndLoadedBack()
    {
        // Without a save file Load returns false, and Info.Load falls back to the default 1000
        // gold.
        Assert.False(new GameData().Load());
        Info.Load();
        Assert.Equal(1000, Info.gameData.getGold);

        Info.gameData.AddGold(234);
        Info.userData.GetUserData(1).skill_level = 4;
        Info.invenData.SetInvenData(3, 2, 0);
        Info.acvData.UpdateArchivement(eACV_TYPE.SKL_UPGRADE, 2, false);
        Info.invenData.getCooltime_stone = 42.5f;
        // Saving under de-DE, where 42.5 formats as 42,5, checks that the save does not depend on
        // the current culture; the culture is reset before the checks.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        SaveAndReload();
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Equal(42.5f, Info.invenData.getCooltime_stone);

        Assert.Equal(1234, Info.gameData.getGold);
        Assert.Equal(4, Info.userData.GetUserData(1).skill_level);
        Assert.Equal(2, Info.invenData.GetItemCount(3));
        Assert.Equal(2, Info.acvData.GetCount(eACV_TYPE.SKL_UPGRADE));
        // The file holds Base64 text, not the plain JSON.
        string file = File.ReadAllText(Path.Combine(m_saveDir, "gamedata.bytes"));
        // The word gold appears in neither the file's text nor its Base64 encoding.
        Assert.DoesNotContain("gold", file);
        // It ends where the JSON ends.
        using (var reader = new BinaryReader(File.OpenRead(Path.Combine(m_saveDir, "gamedata.bytes"))))
            Assert.Equal((byte)'}', Convert.FromBase64String(reader.ReadString())[^1]);

        // The loaded cooldown counts down with the field's time: the start's frame and 29 more.
        StartGame();
        Frames(29);
        // The 30 frames take 1.0 off the loaded cooldown, from 42.5 to 41.5.
        Assert.Equal(41.5f, Info.invenData.getCooltime_stone, 3);
    }

    //========================================
    // Respawn blocks
    //----------------------------------------
    static Dictionary<string, object> SpawnSave(int _map, int _tableIdx, double _secondsAgo)
    {
        // All values are strings, as in the saved form; startTime is the tick count of a moment
        // the given number of seconds ago.
        var entry = new Dictionary<string, object> { { "index", _map.ToString() }, { "tableIdx", _tableIdx.ToString() }, { "spawnCheckType", "MONSTER" }, { "startTime", DateTime.Now.AddSeconds(-_secondsAgo).Ticks.ToString() } };
        return new Dictionary<string, object> { { "list", new List<object> { entry } } };
    }

    [Fact]
    public void RespawnBlockHoldsTenMinutesAndSurvivesASave()
    {
        Info.Load();
        SpawnCheckManagement spawn = Info.spawnCheckData;
        spawn.Add(1, eSPAWN_CHECK_TYPE.MONSTER, 5);
        // A block covers only the same map, check type and table index; changing any one of them
        // is allowed.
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
        // 599 s is still inside the ten minutes, so the entry blocks.
        spawn.SetData(SpawnSave(1, 5, 599));
        Assert.False(spawn.IsUseEnable(1, eSPAWN_CHECK_TYPE.MONSTER, 5));

        // 602 s is past the ten minutes; the entry has expired but is still in the list.
        spawn.SetData(SpawnSave(1, 5, 602));
        // An expired entry still stops Add from restarting the wait.
        spawn.Add(1, eSPAWN_CHECK_TYPE.MONSTER, 5);
        // This call finds the expired entry and removes it, so the next Add starts a fresh
        // ten-minute wait.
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
        // A new set raises the alarm.
        Assert.True(alarm.activeSelf);
        alarm.SetActive(false);

        // The first check brings the collect count to 5 without completing it, and the alarm stays
        // off.
        misstion.SetItemCheck(0);
        Assert.Equal(5, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        Assert.False(alarm.activeSelf);
        Info.invenData.SetInvenData(1, 7, 0);
        // With 7 of item 1 in the inventory, a check of 2 changes nothing, while a check of 1
        // takes the count to 10 and completes the mission.
        misstion.SetItemCheck(2);
        Assert.Equal(5, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        misstion.SetItemCheck(1);
        Assert.Equal(10, Misstion(eMISSTION_TYPE.COLLECT).complete_count);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COLLECT).state);
        Assert.True(alarm.activeSelf);

        // Hunting monster 101 on map 1: three kills; another kind does not count.
        EntityBase goblin = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(9, 0, 9));
        // A monster of table index 1 is killed once and does not count toward the hunt.
        misstion.SetKillMonster(Spawn(1, eENTITY_TYPE.MONSTER, new Vector3(9, 0, 0)));
        for (int i = 0; i < 3; ++i)
            misstion.SetKillMonster(goblin);
        Assert.Equal(3, Misstion(eMISSTION_TYPE.HUNT).complete_count);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.HUNT).state);

        // Travelling to map 3 leaves the mission active; map 2 completes it.
        misstion.SetPortalMap(3);
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.TRAVEL).state);
        misstion.SetPortalMap(2);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.TRAVEL).state);

        // A rescue mission is not met by a hire.
        misstion.SetSafePrisoner(false, goblin.getData);
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.FELLOW).state);
        misstion.SetSafePrisoner(true, goblin.getData);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.FELLOW).state);

        // COMPLETE stays active while the other four are only complete; it completes once all four
        // are RECEIVE_COMPLETE.
        misstion.ResetMisstionComplete();
        Assert.Equal(MISSTION_DATA_STATE.ACTIVE, Misstion(eMISSTION_TYPE.COMPLETE).state);
        foreach (eMISSTION_TYPE type in new[] { eMISSTION_TYPE.COLLECT, eMISSTION_TYPE.HUNT, eMISSTION_TYPE.TRAVEL, eMISSTION_TYPE.FELLOW })
            Misstion(type).state = MISSTION_DATA_STATE.RECEIVE_COMPLETE;
        misstion.ResetMisstionComplete();
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COMPLETE).state);

        // The next start shows the alarm while completed missions wait.
        Info.Save();
        // Save, quit and a new start test the load path, not the in-memory state.
        Quit();
        StartGame();
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.COMPLETE).state);
        Assert.Equal(3, Misstion(eMISSTION_TYPE.HUNT).complete_count);
        Assert.True(MonoSingletonBase<UIMainDlg>.instance.misstionAlarm.activeSelf);

        // A set made three days ago has ended: the next start renews it.
        Info.misstionData.SetData(new Dictionary<string, object> { { "time", DateTime.Now.AddDays(-3).Ticks.ToString() } });
        Info.Save();
        Quit();
        StartGame();
        Assert.Equal(5, Info.misstionData.getDataList.Count);
        Assert.All(Info.misstionData.getDataList, data => Assert.Equal(MISSTION_DATA_STATE.ACTIVE, data.state));
        Assert.Equal(0, Misstion(eMISSTION_TYPE.HUNT).complete_count);
        Assert.False(Info.misstionData.IsEndTime());

        // A received reward is not offered again.
        Info.misstionData.getDataList.ForEach(data => data.state = MISSTION_DATA_STATE.RECEIVE_COMPLETE);
        Info.misstionData.ResetMisstionComplete();
        Assert.Equal(MISSTION_DATA_STATE.RECEIVE_COMPLETE, Misstion(eMISSTION_TYPE.COMPLETE).state);
    }

    [Fact]
    public void DailyMissionsFollowTheMainCharactersLevel()
    {
        StartGame();
        // The level of user slot 0 changes the records that the reset picks.
        Info.userData.GetUserData(0).level = 7;
        Info.misstionData.ResetMisstionData();
        Assert.Equal(20, Misstion(eMISSTION_TYPE.COLLECT).getRecord.DM_ObjParam);
        Assert.Equal(11, Misstion(eMISSTION_TYPE.COLLECT).getRecord.index);

        // Its hunt counts common monsters, the Goblin's type in the entity table, on any map.
        EntityBase goblin = Spawn(101, eENTITY_TYPE.MONSTER, new Vector3(9, 0, 9));
        for (int i = 0; i < 5; ++i)
            Info.misstionData.SetKillMonster(goblin);
        Assert.Equal(MISSTION_DATA_STATE.COMPLETE, Misstion(eMISSTION_TYPE.HUNT).state);
    }

    /// <summary>
    /// Loads a default mission list and copies it into a new manager with the given creation time;
    /// ConvertAll turns the dictionaries into objects for the list that SetData takes.
    /// </summary>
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
        // At 09:00 lastNoon is yesterday's 12:00; at 15:00 it is today's 12:00.
        DateTime lastNoon = (now.Hour >= 12) ? today.AddHours(12) : today.AddHours(-12);
        // A manager with no creation time counts as ended.
        Assert.True(new MisstionDataManagement().IsEndTime());
        Assert.False(MadeAt(now.AddHours(1)).IsEndTime());
        // A set dated an hour ahead has not ended, and its remaining time is 0, not negative.
        Assert.Equal(0, MadeAt(now.AddHours(1)).GetRemainTime());

        // A set ends at the first 12:00 after it was made: one made at 11:00 on the last noon's
        // day, or at 13:00 on the day before, has ended; one made since has not.
        Assert.True(MadeAt(lastNoon.AddHours(-1)).IsEndTime());
        Assert.True(MadeAt(lastNoon.AddDays(-1).AddHours(1)).IsEndTime());
        Assert.False(MadeAt(now.AddSeconds(-2)).IsEndTime());

        DateTime noon = today.AddHours(12);
        // Expected seconds until the next 12:00; the range allows for seconds that pass while the
        // test runs.
        double expected = ((now.Hour >= 12 ? noon.AddDays(1) : noon) - now).TotalSeconds;
        Assert.InRange(MadeAt(now.AddHours(-1)).GetRemainTime(), expected - 2, expected + 1);
    }

    //========================================
    // Former companions
    //----------------------------------------
    static int FriendCount(OldFriendDataManagement _friends)
    {
        // Counts the entries in the list that GetData returns.
        return ((List<Dictionary<string, object>>)_friends.GetData()["list"]).Count;
    }

    [Fact]
    public void FormerCompanionsKeepTwentyArePickedDeletedOnceAndSaved()
    {
        Info.Load();
        OldFriendDataManagement friends = Info.oldFriendData;
        // With no companions stored, no pick is returned.
        Assert.Null(friends.GetOldFriendData());
        for (int i = 1; i <= 20; ++i)
            friends.SetUserData(new UserSaveData(i));
        // With no pick, a delete removes nothing.
        friends.DeleteOldFriendData();
        Assert.Equal(20, FriendCount(friends));

        // An add at the cap drops the first entry; the pick follows the shift.
        UserSaveData picked;
        // The pick is taken again until it is not tableIdx 1, since the add at the cap below drops
        // that entry.
        do
            picked = friends.GetOldFriendData();
        while (1 == picked.tableIdx);
        friends.SetUserData(new UserSaveData(21));
        Assert.Equal(20, FriendCount(friends));
        // Two deletes remove one entry, so 19 remain.
        friends.DeleteOldFriendData();
        friends.DeleteOldFriendData();
        Assert.Equal(19, FriendCount(friends));
        var left = (List<Dictionary<string, object>>)friends.GetData()["list"];
        Assert.DoesNotContain(left, d => (int)d["tableIdx"] == picked.tableIdx);

        // An entry of table index 0 is dropped on load.
        friends.SetUserData(new UserSaveData(0));
        List<int> expected = new List<int>();
        // Expected after the reload: indices 2 to 21 in order, without the deleted pick and
        // without the 0 entry.
        for (int i = 2; i <= 21; ++i)
            if (i != picked.tableIdx)
                expected.Add(i);
        SaveAndReload();
        var loaded = (List<Dictionary<string, object>>)Info.oldFriendData.GetData()["list"];
        Assert.Equal(expected, loaded.ConvertAll(d => (int)d["tableIdx"]));
    }
}
