using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Death and relive panel (UIInfo.ReliveRoot). From the main player's impacts it shows whether
/// someone is reviving the player (an impact carrying the reviver's name) and, while an impact
/// forbids relive, hides the relive buttons behind a tip.
/// </summary>
public class ReliveController : MonoBehaviour
{
    private static ReliveController m_Instance = null;
    public static ReliveController Instance()
    {
        return m_Instance;
    }

    public GameObject m_ReliveSenderRoot;
    public UILabel m_ReliveSenderLabel;
    public GameObject m_ReliveBtns;
    public GameObject m_NoReliveTip;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        UpdateImpactReliveInfo();
    }

    public void UpdateImpactReliveInfo()
    {
        string szSender = null;
        List<MainPlayerImpactInfo> impacts = GameManager.PlayerDataPool.ImpactInfoList;
        for (int i = 0; i < impacts.Count; i++)
        {
            if (null != impacts[i] && impacts[i].IsReliveContine)
            {
                szSender = impacts[i].ReliveSenderName;
                break;
            }
        }
        m_ReliveSenderRoot.SetActive(null != szSender);
        m_ReliveSenderLabel.text = null != szSender ? szSender : string.Empty;

        bool bNoRelive = null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsHaveDingShenImpact();
        m_ReliveBtns.SetActive(!bNoRelive);
        m_NoReliveTip.SetActive(bNoRelive);
    }
}
