using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Talent page of the skill window: talents are laid out in layers (one view per layer, shown one
/// at a time); each talent sprite stands for a talent id and is lit when the player has that
/// talent (PlayerDataPool.TalentIdList), grey otherwise. The points left to spend are shown too.
/// </summary>
public class TalentInfoLogic : UIControllerBase<TalentInfoLogic>
{
    public GameObject[] m_LayerViews;
    // parallel arrays: the sprite of each talent and the talent id it stands for
    public UISprite[] m_TalentSprites;
    public int[] m_TalentIds;
    public UILabel m_RemainPointLabel;

    private int m_nCurLayer = 0;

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
        UpdateCurLayerShow();
        UpdateRemainPoint();
        UpdateSeriesSpriColor();
    }

    public void UpdateCurLayerShow()
    {
        for (int i = 0; i < m_LayerViews.Length; i++)
        {
            m_LayerViews[i].SetActive(i == m_nCurLayer);
        }
    }

    public void OnClickLayer(int nLayer)
    {
        if (nLayer < 0 || nLayer >= m_LayerViews.Length)
        {
            return;
        }
        m_nCurLayer = nLayer;
        UpdateCurLayerShow();
    }

    public void UpdateRemainPoint()
    {
        m_RemainPointLabel.text = GameManager.PlayerDataPool.TalentRemainPoint.ToString();
    }

    public void UpdateSeriesSpriColor()
    {
        List<int> talentIds = GameManager.PlayerDataPool.TalentIdList;
        for (int i = 0; i < m_TalentSprites.Length && i < m_TalentIds.Length; i++)
        {
            Utils.FadeToGray(!talentIds.Contains(m_TalentIds[i]), m_TalentSprites[i].gameObject);
        }
    }
}
