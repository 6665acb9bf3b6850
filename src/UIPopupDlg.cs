/*
 * Every dialog adds itself to a static list in Awake, and openCount prunes destroyed entries
 * before counting the active ones. OpenDlg gets the object through ResUtil.CreateGameObject,
 * parents it to the AttachUI panel when that panel exists, and sets its z to the given depth.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A dialog built from its prefab under the object tagged AttachUI. Close destroys it; btnClose
/// closes it through OnClick_Close.
/// </summary>
public class UIPopupDlg : MonoBehaviour
{
    protected static List<UIPopupDlg> s_dlgList = new List<UIPopupDlg>();

    public Animator m_animatoer;

    public Button btnClose;

    /// <summary>
    /// How many dialogs are showing.
    /// </summary>
    public static int openCount
    {
        get
        {
            // A destroyed dialog compares equal to null under Unity's object equality, so it is
            // removed here before counting.
            s_dlgList.RemoveAll(dlg => null == dlg);
            return s_dlgList.FindAll(dlg => dlg.gameObject.activeInHierarchy).Count;
        }
    }

    public static T OpenDlg<T>(string _path, int _depth) where T : UIPopupDlg
    {
        GameObject attachPanel = GameObject.FindWithTag("AttachUI");
        GameObject obj = ResUtil.CreateGameObject(_path, (null == attachPanel) ? null : attachPanel.transform);
        obj.transform.localPosition = new Vector3(0, 0, _depth);
        return obj.GetComponent<T>();
    }

    protected virtual void Awake()
    {
        s_dlgList.Add(this);

        // If the inspector leaves the animator empty, this falls back to an Animator on the same
        // object.
        if (null == m_animatoer)
            m_animatoer = GetComponent<Animator>();

        // AwakeLogic runs last, so an override sees the list and animator already set. The
        // override must call the base to keep btnClose wired.
        AwakeLogic();
    }

    public virtual void AwakeLogic()
    {
        if (null != btnClose)
            btnClose.onClick.AddListener(OnClick_Close);
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
    }

    public virtual void Close()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// This is virtual, so a subclass can change what its close button does without changing Close.
    /// </summary>
    public virtual void OnClick_Close()
    {
        Close();
    }
}
