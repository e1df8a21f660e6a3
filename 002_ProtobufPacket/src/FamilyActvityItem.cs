/*
 * Fills one row of an activity ranking with a rank, a player name and three counts. Each integer
 * becomes label text by being joined to an empty string.
 */
using UnityEngine;

public class FamilyActvityItem : MonoBehaviour
{
    public UILabel m_Rank = null;
    public UILabel m_PlayerName = null;
    public UILabel m_Large = null;
    public UILabel m_Normal = null;
    public UILabel m_Little = null;
    public void UpdateInfo(int rank, string name, int largeNum, int normalNum, int littleNum)
    {
        m_Rank.text = rank + string.Empty;
        m_PlayerName.text = name;
        m_Large.text = largeNum + string.Empty;
        m_Normal.text = normalNum + string.Empty;
        m_Little.text = littleNum + string.Empty;
    }
}
