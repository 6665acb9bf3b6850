// The host: plays Unity's part for the game's scripts and no more. It makes the scene's root
// objects (a camera and GameMainLogic; with the argument `map`, POINT, a camera and the map
// loader with MapStreamLoadExample2), runs the frame loop, and reads host events from standard
// input, one a line:
//   touch F X Y   finger F down, or moved, at screen X Y
//   release F     finger F lifted
//   click NAME    the active button of that name is pressed, or its toggle flipped
//   click NAME N  the same for the N-th active one of that name
//   frames N      N frames of 1/30 s
//   screen        prints the active objects with their texts and positions
using System;
using System.IO;
using UnityEngine;

static class Program
{
    const float frame_time = 1.0f / 30.0f;

    static int Main(string[] args)
    {
        string save = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "rpg-scripts");
        Directory.CreateDirectory(save);
        Host.SetPaths(FindDataPath(), save);

        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 10, -10);

        if (args.Length > 0 && args[0] == "map")
        {
            new GameObject("POINT").transform.position = new Vector3(100, 0, 100);
            camera.transform.position = new Vector3(100, 30, 60);
            GameObject loader = new GameObject("MapLoader");
            loader.AddComponent<uteMapLoader>();
            loader.AddComponent<MapStreamLoadExample2>();
        }
        else
        {
            new GameObject("GameMainLogic").AddComponent<GameMainLogic>();
        }
        Host.RunFrame(frame_time);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                continue;
            switch (w[0])
            {
                case "touch": Host.Touch(int.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])); break;
                case "release": Host.Release(int.Parse(w[1])); break;
                case "click":
                    if (!Host.Click(w[1], w.Length > 2 ? int.Parse(w[2]) : 1))
                        Console.WriteLine("no active button or toggle " + w[1]);
                    break;
                case "frames":
                    for (int i = int.Parse(w[1]); i > 0; --i)
                        Host.RunFrame(frame_time);
                    break;
                case "screen":
                    Console.WriteLine("--- screen");
                    foreach (GameObject go in Host.objects)
                        if (go.transform.parent == null)
                            Print(go.transform, 0);
                    break;
                default: Console.WriteLine("unknown event: " + line); break;
            }
        }
        return 0;
    }

    static void Print(Transform t, int depth)
    {
        if (!t.gameObject.activeSelf)
            return;
        var text = t.gameObject.GetComponent<UnityEngine.UI.Text>();
        Console.WriteLine(new string(' ', depth * 2) + t.gameObject.name + " " + t.position + (text != null ? " \"" + text.text + "\"" : ""));
        for (int i = 0; i < t.childCount; ++i)
            Print(t.GetChild(i), depth + 1);
    }

    /// <summary>The game's src folder, which holds Resources, found upward from the program.</summary>
    static string FindDataPath()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "src", "Resources")))
                return Path.Combine(d.FullName, "src");
        throw new Exception("no src/Resources above " + AppContext.BaseDirectory);
    }
}
