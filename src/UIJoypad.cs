using UnityEngine;

/// <summary>
/// The virtual pad of the joypad move way, opened where the finger went down.
/// </summary>
public class UIJoypad : MonoBehaviour
{
    public void Open(Vector3 _pos)
    {
        gameObject.SetActive(true);
        transform.position = _pos;
    }
}
