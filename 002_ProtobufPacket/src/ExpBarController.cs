using UnityEngine;
using Games.Table;
using Games.LogicObj;

/// <summary>
/// Experience bar on the main screen (UIInfo.ExpBar): the main player's experience against what
/// his level needs, and the meditation (打坐) experience he has collected, which opens the pray
/// experience window.
/// </summary>
public class ExpBarController : UIControllerBase<ExpBarController>
{
    public UIProgressBar m_ExpProgress;
    public UILabel m_ExpLabel;
    public GameObject m_PrayExpObj;
    public UILabel m_PrayExpLabel;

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
        OnExpChange();
        HandlePrayExpChange();
    }

    public void OnExpChange()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        Tab_LevelUp tabLevelUp = (null != mainPlayer) ? TableManager.GetLevelUpByID(mainPlayer.Level, 0) : null;
        if (null == tabLevelUp || tabLevelUp.ExpNeed <= 0)
        {
            m_ExpProgress.value = 0;
            m_ExpLabel.text = string.Empty;
            return;
        }
        float fRate = Mathf.Clamp01((float)mainPlayer.Exp / tabLevelUp.ExpNeed);
        m_ExpProgress.value = fRate;
        m_ExpLabel.text = string.Format("{0}/{1}", mainPlayer.Exp, tabLevelUp.ExpNeed);
    }

    public void HandlePrayExpChange()
    {
        bool bHavePrayExp = GameManager.PlayerDataPool.PrayExp_Activity > 0;
        m_PrayExpObj.SetActive(bHavePrayExp);
        m_PrayExpLabel.text = bHavePrayExp ? GameManager.PlayerDataPool.PrayExp_Activity.ToString() : string.Empty;
    }

    public void OnClickPrayExp()
    {
        UIManager.ShowUI(UIInfo.PrayExp);
    }
}
