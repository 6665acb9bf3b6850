using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Puts the game and the engine stand-in back to a first start before each test: an empty scene,
/// new singletons, and a save folder of its own.
/// </summary>
public class GameTest : IDisposable
{
    protected const float Frame = 1.0f / 30.0f;
    protected readonly string m_saveDir = Path.Combine(Path.GetTempPath(), "rpgtest-" + Guid.NewGuid().ToString("N"));

    public GameTest()
    {
        Quit();
        Directory.CreateDirectory(m_saveDir);
        Host.SetPaths(FindDataPath(), m_saveDir);
        Host.SetScreen(1280, 720);
    }

    /// <summary>
    /// Ends the game as quitting it does: the scene and the singletons go, the saves stay.
    /// </summary>
    protected static void Quit()
    {
        Host.Reset();
        foreach (Type type in new[] { typeof(XcSingleton<GameInfoMgr>), typeof(XcSingleton<GameLogicMgr>), typeof(XcSingleton<TalkMgr>), typeof(XcSingleton<UIMsgBoxMgr>) })
            SetStatic(type, "m_instance", null);
        SetStatic(typeof(InputActionMgr), "m_instnace", null);
        SetStatic(typeof(UITutorialPopup), "isPlayTutorial", false);
        UINoticeDlg.isCompleteTutorial = false;
        UnityEngine.Analytics.Analytics.sentEvents.Clear();
    }

    public void Dispose()
    {
        Host.Reset();
        Directory.Delete(m_saveDir, true);
    }

    protected static void SetStatic(Type _type, string _name, object _value)
    {
        _type.GetField(_name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).SetValue(null, _value);
    }

    static string FindDataPath()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources")))
                return Path.Combine(d.FullName, "src");
        throw new Exception("no src/Resources");
    }

    /// <summary>
    /// The example's scene: a main camera and GameMainLogic, started by one frame.
    /// </summary>
    protected static void StartGame()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 10, -10);
        new GameObject("GameMainLogic").AddComponent<GameMainLogic>();
        Host.RunFrame(Frame);
    }

    protected static void Frames(int _count)
    {
        for (int i = 0; i < _count; ++i)
            Host.RunFrame(Frame);
    }

    /// <summary>
    /// One finger down, moved and lifted, a frame each.
    /// </summary>
    protected static void Swipe(float _x0, float _y0, float _x1, float _y1)
    {
        Host.Touch(0, _x0, _y0);
        Frames(1);
        Host.Touch(0, _x1, _y1);
        Frames(1);
        Host.Release(0);
        Frames(1);
    }

    protected static GameObject Find(string _name)
    {
        return Host.objects.Find(go => go.name == _name && go.activeInHierarchy);
    }

    protected static EntityBase Player { get { return XcSingleton<GameLogicMgr>.Instance.getPlayer; } }

    /// <summary>
    /// An entity of the entity table put in play at the point.
    /// </summary>
    protected static EntityBase Spawn(int _tableIdx, eENTITY_TYPE _team, Vector3 _pos)
    {
        EntityData data = new EntityData(XcSingleton<TableMgr>.Instance.entityTable.GetRecord(_tableIdx), _team, 1, 1);
        data.spawnPos = _pos;
        data.spawnRound = 10;
        EntityBase entity = new EntityBase(data);
        XcSingleton<GameLogicMgr>.Instance.AddEntity(entity);
        return entity;
    }

    /// <summary>
    /// Runs the frames of that many seconds; GameMainLogic ticks the field's logic in each.
    /// </summary>
    protected static void Tick(float _seconds)
    {
        Frames((int)System.Math.Ceiling(_seconds / Frame));
    }

    protected static PontencyRecord Record(string _row)
    {
        string[] header = { "IDX", "Type", "Calc_Type", "Calc_Factor1", "Calc_Factor2", "Calc_Factor3", "Duration", "Skl_Lv_Duration", "Calc_Fluc", "Potency_Type" };
        string[] cells = _row.Split(' ');
        var data = new Dictionary<string, string>();
        for (int i = 0; i < cells.Length; ++i)
            data[header[i]] = cells[i];
        return new PontencyRecord(data);
    }
}
