/*
 * A tab button for one exchange category. InitUI stores the type and label text after clearing any
 * earlier state, and a click hands the tab to the TokensExchangeWindow instance. EnableHight swaps
 * the normal and highlighted sprites so only one of them shows.
 */
using System;
using UnityEngine;
using Games.Table;

public class ExchangeTypeItem : MonoBehaviour
{
    public UILabel m_NameLabel;
    public GameObject m_NorSpr;
    public GameObject m_HighSpr;

    private int m_nType;
    public int Type
    {
        get
        {
            return m_nType;
        }
    }


    void CleanUp()
    {
        // -1 marks a tab with no type assigned.
        m_nType = -1;

        if (m_NameLabel)
            m_NameLabel.text = string.Empty;

        EnableHight(false);
    }

    public void InitUI(string strName, int type)
    {
        CleanUp();

        m_nType = type;

        if (m_NameLabel)
            m_NameLabel.text = strName;
    }

    public void ClickExchangeType()
    {
       if (TokensExchangeWindow.Instance() != null)
           TokensExchangeWindow.Instance().ClickExchangeType(this);
    }

    public void EnableHight( bool isShow)
    {
        if (m_NorSpr)
            m_NorSpr.SetActive(!isShow);

        if ( m_HighSpr )
            m_HighSpr.SetActive(isShow);
    }
}
