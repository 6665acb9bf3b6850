/*
 * Displays a skill's name, description and icon from a SkillRecord and activates itself; Close
 * simply hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISkillInfo : MonoBehaviour {
    public Text textName;
    public Text textDest;
    public Image icon;

    /// <summary>
    /// Each UI element is optional and is skipped when unassigned; the record itself must not be
    /// null.
    /// </summary>
    public void Open(SkillRecord _skillRecord)
    {
        gameObject.SetActive(true);
        if(null != textName)
            textName.text = _skillRecord.GetName();

        if (null != textDest)
            textDest.text = _skillRecord.getDest;

        if (null != icon)
            icon.sprite = ResUtil.LoadSprite_skill(_skillRecord.icon);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
