/*
 * Talk board that slides in showing a speaker name and text, slides back out when clicked, and
 * destroys itself after the closing slide, optionally calling a completion action. Typical use is
 * OpenDlg followed by Open. Close reverses the tween, and OnMoveEnd, run when the tween finishes,
 * acts only when the state is CLOSE.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITalkDlg : MonoBehaviour {

    public Text textName;
    public Text textDest;

    public Button btnClick;

    public uTools.uTweenPosition position;

    public Transform startpos;
    public Transform endpos;

    public UnityEngine.Events.UnityAction end_event;

    public enum eMOVE_STATE
    {
        OPEN,
        CLOSE,
    }

    /// <summary>
    /// Tells OnMoveEnd whether the finished tween was the opening or the closing slide.
    /// </summary>
    protected eMOVE_STATE m_moveState;

    protected bool m_isEndDelete = false;

    /// <summary>
    /// The board is created under the object tagged "AttachUI" and anchored at (0, 0); it is not
    /// filled or shown until Open is called.
    /// </summary>
    public static UITalkDlg OpenDlg()
    {
        GameObject attachPanel = GameObject.FindWithTag("AttachUI");
        GameObject obj = ResUtil.CreateGameObject("ui/Popup/Prefabs/TalkBoard", attachPanel.transform);
        UITalkDlg dlg = obj.GetComponent<UITalkDlg>();

        RectTransform rectTransform = obj.GetComponent<RectTransform>();
        rectTransform.anchoredPosition = new Vector2(0.0f, 0.0f);

        return dlg;
    }

    /// <summary>
    /// Finishing the opening slide does nothing. After the closing slide the completion action runs
    /// first and then the object is destroyed.
    /// </summary>
    private void OnMoveEnd()
    {
        if(m_moveState == eMOVE_STATE.CLOSE)
        {
            if (end_event != null)
                end_event.Invoke();

            Destroy(gameObject);
        }
    }

    private void OnClick_Event()
    {
        Close();
    }

    /// <summary>
    /// The tween moves from startpos to endpos; the completion action replaces any previous one and
    /// may be null.
    /// </summary>
    public void Open(string _name, string _dest, UnityEngine.Events.UnityAction _end_event = null)
    {
        m_moveState = eMOVE_STATE.OPEN;
        textName.text = _name;
        textDest.text = _dest;
        end_event = _end_event;

        if (null != position)
        {
            position.from = startpos.localPosition;
            position.to = endpos.localPosition;
            position.ResetPosition();
        }
    }

    /// <summary>
    /// The tween is reversed to run from endpos back to startpos; the object is destroyed when it
    /// finishes.
    /// </summary>
    public void Close(bool _endDelete = false)
    {
        m_isEndDelete = _endDelete;
        m_moveState = eMOVE_STATE.CLOSE;

        if (null != position)
        {
            position.to = startpos.localPosition;
            position.from = endpos.localPosition;
            position.ResetPosition();
        }
    }

    // Use this for initialization
    void Awake () {

        if (null != btnClick)
            btnClick.onClick.AddListener(OnClick_Event);

        if(null != position)
            position.onFinished.AddListener(OnMoveEnd);
    }

    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}
}
