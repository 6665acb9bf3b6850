// Stand-in for the map editor plug-in's uteMapLoader: each load puts one placeholder section object
// (no tile art) at the point plus MapOffset.
using UnityEngine;

public class uteMapLoader : MonoBehaviour
{
    public Vector3 MapOffset = Vector3.zero;

    public void LoadMapAsyncFromPoint(Vector3 _point, int _sectionSize, int _layer)
    {
        GameObject section = new GameObject("MapSection");
        section.transform.parent = transform;
        section.transform.position = _point + MapOffset;
        Debug.Log("Map section loaded at " + section.transform.position);
    }
}
