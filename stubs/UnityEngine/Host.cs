// Host-side hooks of the Unity engine stand-in: the example program and the tests play the
// engine's part through these (paths, screen, touches, the frame loop, button clicks).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        public static void SetPaths(string _dataPath, string _persistentDataPath)
        {
            Application.dataPath = _dataPath;
            Application.persistentDataPath = _persistentDataPath;
        }

        public static void SetScreen(int _width, int _height)
        {
            Screen.width = _width;
            Screen.height = _height;
        }

        /// <summary>The objects of the scene, in creation order.</summary>
        public static List<GameObject> objects { get { return new List<GameObject>(GameObject.s_scene); } }

        /// <summary>Finger down (Began) or, when already down, moved to the point.</summary>
        public static void Touch(int _finger, float _x, float _y)
        {
            int i = Input.s_touches.FindIndex(t => t.fingerId == _finger);
            var touch = new UnityEngine.Touch { fingerId = _finger, position = new Vector2(_x, _y), phase = i < 0 ? TouchPhase.Began : TouchPhase.Moved };
            if (i < 0)
                Input.s_touches.Add(touch);
            else
                Input.s_touches[i] = touch;
        }

        /// <summary>Finger lifted: Ended for one frame, then gone.</summary>
        public static void Release(int _finger)
        {
            int i = Input.s_touches.FindIndex(t => t.fingerId == _finger);
            if (i < 0)
                return;
            var touch = Input.s_touches[i];
            touch.phase = TouchPhase.Ended;
            Input.s_touches[i] = touch;
        }

        /// <summary>
        /// Presses the _nth active button of that name, or flips the _nth active toggle; false when
        /// there is none.
        /// </summary>
        public static bool Click(string _name, int _nth = 1)
        {
            foreach (GameObject go in objects)
            {
                var button = go.GetComponent<UnityEngine.UI.Button>();
                var toggle = go.GetComponent<UnityEngine.UI.Toggle>();
                if (go.name != _name || !go.activeInHierarchy || (button == null && toggle == null) || 0 < --_nth)
                    continue;

                if (button != null)
                    button.onClick.Invoke();
                else
                    toggle.isOn = !toggle.isOn;
                return true;
            }
            return false;
        }

        /// <summary>One frame: Start, then Update, of each enabled MonoBehaviour in an active hierarchy.</summary>
        public static void RunFrame(float _deltaTime)
        {
            Time.deltaTime = _deltaTime;
            foreach (GameObject go in objects)
                foreach (Component c in go.m_components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null || !mb.enabled || mb.m_destroyed || !go.activeInHierarchy)
                        continue;
                    if (!mb.m_started)
                    {
                        mb.m_started = true;
                        mb.Call("Start");
                    }
                    if (!mb.m_destroyed && go.activeInHierarchy)
                        mb.Call("Update");
                }

            for (int i = Input.s_touches.Count - 1; i >= 0; --i)
            {
                var touch = Input.s_touches[i];
                if (touch.phase == TouchPhase.Ended)
                    Input.s_touches.RemoveAt(i);
                else
                {
                    touch.phase = TouchPhase.Stationary;
                    Input.s_touches[i] = touch;
                }
            }
        }

        /// <summary>Empties the scene and the touches, as a new start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
                Object.Destroy(go);
            Input.s_touches.Clear();
            Time.deltaTime = 0;
        }
    }
}
