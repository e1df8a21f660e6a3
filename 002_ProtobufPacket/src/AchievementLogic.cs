using UnityEngine;
using Games.Table;

/// <summary>
/// Small tip that shows the text of an achievement row for a few seconds and then closes itself.
/// </summary>
public class AchievementLogic : UIControllerBase<AchievementLogic>
{
    private const float ShowDuration = 3.0f;   // 显示时间，单位秒

    public UILabel m_ContentLabel;

    private static int m_CurAchievementID = -1;
    private float m_ShowTime = 0;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateContent();
    }

    void Update()
    {
        if (Time.time - m_ShowTime > ShowDuration)
        {
            UIManager.CloseUI(UIInfo.Achievement);
        }
    }

    /// <summary>
    /// Remembers the id and opens the tip; an open tip switches to the new text and restarts its time.
    /// An id without a table row shows nothing.
    /// </summary>
    public static void ShowAchievement(int nAchievementID)
    {
        if (null == TableManager.GetAchievementByID(nAchievementID, 0))
        {
            return;
        }
        m_CurAchievementID = nAchievementID;
        if (null != Instance() && Instance().gameObject.activeInHierarchy)
        {
            Instance().UpdateContent();
        }
        else
        {
            UIManager.ShowUI(UIInfo.Achievement);
        }
    }

    void UpdateContent()
    {
        m_ShowTime = Time.time;
        Tab_Achievement tabAchievement = TableManager.GetAchievementByID(m_CurAchievementID, 0);
        if (null != tabAchievement && null != m_ContentLabel)
        {
            m_ContentLabel.text = tabAchievement.Content;
        }
    }
}
