/*
 * Static helpers that load assets from Resources by path: text assets, skill icons from the
 * Icon/Skill folder, and prefabs placed under a parent.
 */
using UnityEngine;

public class ResUtil
{
    public static TextAsset LoadTextAsset(string _path)
    {
        return Resources.Load<TextAsset>(_path);
    }

    public static Sprite LoadSprite_skill(string _icon)
    {
        // The icon name is appended as is, so "fire" loads Icon/Skill/fire.
        return Resources.Load<Sprite>("Icon/Skill/" + _icon);
    }

    /// <summary>
    /// Builds the prefab under the parent; null when the prefab is missing.
    /// </summary>
    public static GameObject CreateGameObject(string _path, Transform _parent)
    {
        GameObject obj = Resources.Load<GameObject>(_path);
        if (null == obj)
        {
            Debug.LogError("ResUtil::CreateGameObject()[ no prefab : " + _path);
            return null;
        }

        // The object is put under the parent and then zeroed locally, so it sits at the parent's
        // origin.
        obj.transform.parent = _parent;
        obj.transform.localPosition = Vector3.zero;
        return obj;
    }
}
