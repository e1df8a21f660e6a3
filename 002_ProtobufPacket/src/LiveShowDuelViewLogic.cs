/*
 * Shows each duel fighter's HP as a slider fill and a "hp/max" label. Both public updates go
 * through UpdateHp, which clamps the HP to the range 0..max before drawing.
 */
using UnityEngine;

/// <summary>
/// Viewer frame of a duel live-show room (UIInfo.LiveShowPKViewerFrame): the HP bars of the asking
/// and the answering fighter, updated from GC_DUELROOMFIGHTERHP.
/// </summary>
public class LiveShowDuelViewLogic : UIControllerBase<LiveShowDuelViewLogic>
{
    public UISlider m_AskPlayerHpSlider;
    public UILabel m_AskPlayerHpLabel;
    public UISlider m_AnswerPlayerHpSlider;
    public UILabel m_AnswerPlayerHpLabel;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    public void UpdateAskPlayerHp(int nMaxHp, int nHp)
    {
        UpdateHp(m_AskPlayerHpSlider, m_AskPlayerHpLabel, nMaxHp, nHp);
    }

    public void UpdateAnswerPlayerHp(int nMaxHp, int nHp)
    {
        UpdateHp(m_AnswerPlayerHpSlider, m_AnswerPlayerHpLabel, nMaxHp, nHp);
    }

    static void UpdateHp(UISlider slider, UILabel label, int nMaxHp, int nHp)
    {
        if (nHp < 0)
        {
            nHp = 0;
        }
        // A max of zero or below skips the upper clamp and leaves the slider empty; for example,
        // max 0 and HP 50 shows no fill and "50/0".
        if (nMaxHp > 0 && nHp > nMaxHp)
        {
            nHp = nMaxHp;
        }
        if (null != slider)
        {
            // For example, HP 300 of 1200 fills the slider to 0.25.
            slider.value = nMaxHp > 0 ? (float)nHp / nMaxHp : 0f;
        }
        if (null != label)
        {
            label.text = nHp + "/" + nMaxHp;
        }
    }
}
