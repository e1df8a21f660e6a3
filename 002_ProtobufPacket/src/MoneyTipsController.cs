/*
 * Shows a tooltip for one currency amount. ShowMoneyTooltip stores the type and count in static
 * fields and opens the MoneyTips window. The open callback has the instance registered in Awake
 * read those fields and set the name, description and icon. A later call made before the callback
 * replaces the stored values.
 */
using System;
using UnityEngine;

public class MoneyTipsController : MonoBehaviour
{
    private static MoneyTipsController m_Instance = null;

    private static int m_MoneyType = 0;

    private static int m_MoneyCount;

    public UILabel m_Label_Name;

    public UILabel m_Label_Desc;

    public UISprite m_Sprite_Icon;

    public static MoneyTipsController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.MoneyTips);
    }


    public static void ShowMoneyTooltip(int moneyType, int moneyCount)
    {
        m_MoneyType = moneyType;
        m_MoneyCount = moneyCount;

        UIManager.ShowUI(UIInfo.MoneyTips, OnShowMoneyTip);
    }

    static void OnShowMoneyTip(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (Instance() != null)
        {
            Instance().ShowTooltips();
        }
    }

    public void ShowTooltips()
    {
        string strName = string.Empty;
        string strDesc = string.Empty;
        string strPicName = string.Empty;
        // Types 0 to 3 each select a name key, a description key and a sprite name. Any other
        // value is logged, and the keys and sprite name stay empty.
        switch (m_MoneyType)
        {
            case 0:
                strName = "#{3898}";
                strDesc = "#{3894}";
                strPicName = "yinbi";
                break;
            case 1:
                strName = "#{3897}";
                strDesc = "#{3893}";
                strPicName = "jinbi";
                break;
            case 2:
                strName = "#{3899}";
                strDesc = "#{3896}";
                strPicName = "yuanbao";
                break;
            case 3:
                strName = "#{3900}";
                strDesc = "#{3895}";
                strPicName = "bangdingyuanbao";
                break;
            default:
                LogModule.DebugLog("MoneyTipsController Type Wrong: " + m_MoneyType.ToString());
                break;
        }

        // A negative count is logged but is still displayed below.
        if (m_MoneyCount < 0)
        {
            LogModule.DebugLog("MoneyTipsController Count Wrong: " + m_MoneyCount.ToString());
        }

        // The count is placed in front of the currency name, so a count of 500 shows "500"
        // followed by the looked-up name.
        m_Label_Name.text = m_MoneyCount.ToString() + StrDictionary.GetClientDictionaryString(strName);
        m_Label_Desc.text = StrDictionary.GetClientDictionaryString(strDesc);
        m_Sprite_Icon.spriteName = strPicName;
    }
    
}
