using UnityEngine;

/// <summary>
/// The standing panel of the big-world team contest window: the grade of the player's team
/// group and its score, as BigWorldPVPData holds them.
/// </summary>
public class BigWorldPVPRank : MonoBehaviour
{
    public UISprite m_GroupSprite;
    public UILabel m_ScoreLabel;

    void OnEnable()
    {
        FreshRank();
    }

    public void FreshRank()
    {
        BigWorldPVPData.BWPPMatchInfo info = BigWorldPVPData.m_bwppMatchInfo;
        bool bHaveTeam = null != info && info.m_teamGuid != ulong.MaxValue;
        if (null != m_GroupSprite)
        {
            m_GroupSprite.gameObject.SetActive(bHaveTeam);
            if (bHaveTeam)
            {
                m_GroupSprite.spriteName = BigWorldPVPData.GetBWPPGradeName(info.m_group);
            }
        }
        if (null != m_ScoreLabel)
        {
            m_ScoreLabel.text = bHaveTeam ? StrDictionary.GetClientDictionaryString("#{2512}", info.m_score) : string.Empty;
        }
    }
}
