using UnityEngine;

/// <summary>
/// The first two fingers on the screen: their positions, count, and whether each went down or up
/// this frame.
/// </summary>
public class InputWrapper
{
    public static int TouchCount { get { return Input.touchCount; } }

    public static Vector3 Touch0 { get { return GetPos(0); } }
    public static Vector3 Touch1 { get { return GetPos(1); } }

    public static bool isTouch0_down { get { return IsPhase(0, TouchPhase.Began); } }
    public static bool isTouch1_down { get { return IsPhase(1, TouchPhase.Began); } }
    public static bool isTouch0_up { get { return IsPhase(0, TouchPhase.Ended) || IsPhase(0, TouchPhase.Canceled); } }
    public static bool isTouch1_up { get { return IsPhase(1, TouchPhase.Ended) || IsPhase(1, TouchPhase.Canceled); } }

    /// <summary>
    /// A point is on the UI while a popup dialog is open over the field.
    /// </summary>
    public static bool IsCheckUIRect(Vector3 _pos)
    {
        return 0 < UIPopupDlg.openCount;
    }

    private static Vector3 GetPos(int _finger)
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            if (Input.GetTouch(i).fingerId == _finger)
                return Input.GetTouch(i).position;
        }
        return Vector3.zero;
    }

    private static bool IsPhase(int _finger, TouchPhase _phase)
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            if (Input.GetTouch(i).fingerId == _finger)
                return Input.GetTouch(i).phase == _phase;
        }
        return false;
    }
}
