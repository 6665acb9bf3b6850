/*
 * Fills a character attribute panel from EntityData: name, level, job, age and combat stats as
 * display strings, plus a male or female image.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUserAttriInfo : MonoBehaviour {

    public Text textName;
    public Text textLevel;
    public Text textJob;
    public Text textAge;
    public Text textHp;
    public Text textAtk;
    public Text textDef;
    public Text textSpd;
    public Text textMaxLevel;

    public GameObject image_m;
    public GameObject image_w;

    /// <summary>
    /// The panel is activated before the record check, so a null record leaves it visible with its
    /// previous texts. The max level is wrapped in parentheses, as in "(30)". For a gender other
    /// than male or female, both images are hidden.
    /// </summary>
    public void Open(EntityData _entityData)
    {
        gameObject.SetActive(true);

        EntityRecord record = _entityData.getRecord;
        if (record == null)
            return;

        textName.text = record.getName;
        textLevel.text = _entityData.GetLevel_Dest();
        textJob.text = _entityData.GetUserName();
        textAge.text = _entityData.GetAge_Dest();
        textHp.text = _entityData.GetHp_Dest();
        textAtk.text = _entityData.GetAttack_Dest();
        textDef.text = _entityData.GetDefence_Dest();
        textSpd.text = _entityData.GetMoveSpeed_Dest();
        textMaxLevel.text = string.Format("({0})", _entityData.GetMaxLevel_Dest());
        image_m.SetActive(_entityData.getRecord.Gender == eGENDER.MALE);
        image_w.SetActive(_entityData.getRecord.Gender == eGENDER.FEMALE);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Reset()
    {

    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
