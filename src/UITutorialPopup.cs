/*
 * Multi-page tutorial that shows one image per click and closes after the last page, marking the
 * tutorial complete for the notice dialog. OpenTutorial skips it when a saved preference says it
 * was dismissed or when it was already started this session. Start shows the leaderboard object
 * for the current platform.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITutorialPopup : MonoBehaviour {

    public GameObject[] imageList;

    public Button btnClick;
    public Toggle toggleReview;

    public GameObject leaderboard_Google;
    public GameObject leaderboard_Apple;

    /// <summary>
    /// Static, so the tutorial opens at most once per run no matter which instance calls
    /// OpenTutorial.
    /// </summary>
    private static bool isPlayTutorial = false;
    private int m_index = 0;

    /// <summary>
    /// When skipped, completion is still flagged so code waiting on the tutorial continues. Passing
    /// false ignores the saved preference but not the once-per-run flag.
    /// </summary>
    public static void OpenTutorial(bool _ischeck = true)
    {
        if (PlayerPrefs.GetInt("tutorial", 0) != 0 && _ischeck)
        {
            UINoticeDlg.isCompleteTutorial = true;
            return;
        }

        if (isPlayTutorial)
        {
            UINoticeDlg.isCompleteTutorial = true;
            return;
        }

        isPlayTutorial = true;

        MonoSingletonBase<UIMainDlg>.instance.tutorial.Open();
    }

    /// <summary>
    /// An index past the last image ends the tutorial: the "tutorial" preference is saved only if
    /// the review toggle is on, then completion is flagged and the popup closes. Otherwise only the
    /// image at that index is shown. With three images, clicks move 0 → 1 → 2 and the third click
    /// closes.
    /// </summary>
    public void SetState(int _index)
    {
        if(imageList.Length <= _index)
        {
            if(null != toggleReview && toggleReview.isOn)
                PlayerPrefs.SetInt("tutorial", 1);

            UINoticeDlg.isCompleteTutorial = true;

            Close();
            return;
        }

        m_index = _index;

        for(int i = 0; i < imageList.Length; ++i)
        {
            imageList[i].SetActive(i == m_index);
        }
    }

    public void OnClick()
    {
        SetState(m_index + 1);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    // Use this for initialization
    void Awake () {

        if(null != btnClick)
        {
            btnClick.onClick.AddListener(SoundMgr.Instance.PlayBtnSound);
            btnClick.onClick.AddListener(OnClick);
        }

        if(null != leaderboard_Google)
            leaderboard_Google.SetActive(false);

        if (null != leaderboard_Apple)
            leaderboard_Apple.SetActive(false);

        // With an empty imageList, SetState(0) ends the tutorial immediately.
        SetState(0);
    }

    void Start() {

        // The Apple object is shown in the macOS editor and on iPhone; every other platform shows
        // the Google one.
        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.IPhonePlayer:
                if (null != leaderboard_Apple)
                    leaderboard_Apple.SetActive(true);
                break;
            default:
                if (null != leaderboard_Google)
                    leaderboard_Google.SetActive(true);
                break;
        }

	}
}
