using UnityEngine;
using Games.Table;

/// <summary>
/// Story player (UIInfo.StoryPlayer): plays one story of the StoryPlay table over the game screen.
/// When the player ends it (or the story is replaced by another) the caller's callback gets the
/// parameter it passed, e.g. the mission the story belongs to.
/// </summary>
public class StoryPlayerController : MonoBehaviour
{
    public delegate void OnStoryOver(object param);

    private static StoryPlayerController m_Instance = null;
    public static StoryPlayerController Instance()
    {
        return m_Instance;
    }

    private static int m_nCurStoryID = -1;
    private static OnStoryOver m_delStoryOver = null;
    private static object m_StoryParam = null;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// False, and nothing shown, for a story the table does not have.
    /// </summary>
    public static bool PlayStory(int nStoryID, OnStoryOver delStoryOver = null, object param = null)
    {
        if (null == TableManager.GetStoryPlayByID(nStoryID, 0))
        {
            return false;
        }
        // A story still playing counts as ended when another starts.
        FinishStory();
        m_nCurStoryID = nStoryID;
        m_delStoryOver = delStoryOver;
        m_StoryParam = param;
        UIManager.ShowUI(UIInfo.StoryPlayer);
        return true;
    }

    static void FinishStory()
    {
        if (m_nCurStoryID < 0)
        {
            return;
        }
        OnStoryOver delOver = m_delStoryOver;
        object param = m_StoryParam;
        m_nCurStoryID = -1;
        m_delStoryOver = null;
        m_StoryParam = null;
        if (null != delOver)
        {
            delOver(param);
        }
    }

    /// <summary>
    /// The player ends (or skips) the story.
    /// </summary>
    public void OnClickEnd()
    {
        UIManager.CloseUI(UIInfo.StoryPlayer);
        FinishStory();
    }
}
