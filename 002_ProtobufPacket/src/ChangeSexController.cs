/*
 * Opens the sex-change window, fills it with cost and explanation text, and on confirmation uses
 * the item held in the static m_nItem from the backpack. StartChangeSex loads the UI, then
 * OnShowChangeSex fills the label through the live instance once loading has succeeded.
 */
using UnityEngine;
using Games.GlobeDefine;

public class ChangeSexController : MonoBehaviour {

    public UILabel m_ChangeSexContentLable;

    private static ChangeSexController m_Instance = null;
    /// <summary>
    /// Must be set by other code before confirming. OnDestroy clears it, so each new window needs
    /// it set again.
    /// </summary>
    public static Games.Item.Item m_nItem;
    public static ChangeSexController Instance()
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
        m_nItem = null;
    }

    public static void StartChangeSex()
    {
        UIManager.ShowUI(UIInfo.ChangeSexRoot, OnShowChangeSex, null);
    }

    public static void OnShowChangeSex(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            LogModule.ErrorLog("load ChangeName error");
            return;
        }
        if (null != Instance())
        {
            Instance().InitShowChangeSex();
        }
    }

    public void InitShowChangeSex()
    {
        if (ObjManager.MainPlayer != null)
        {
            string strContent = string.Empty;

            // The first line is formatted with the configured money cost, and the three dictionary
            // lines are joined with newlines.
            strContent += StrDictionary.GetClientDictionaryString("#{8028}",GlobeVar._GameConfig.m_ChangeSexNeedMoney) + "\n";
            strContent += StrDictionary.GetClientDictionaryString("#{8029}") + "\n";
            strContent += StrDictionary.GetClientDictionaryString("#{8030}");

            if (m_ChangeSexContentLable != null)
            {
                m_ChangeSexContentLable.text = strContent;
            }
        }
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.ChangeSexRoot);
    }

    public void DoChangeSex()
    {
        // Uses one unit of the item by its Guid. The window closes whether or not an item was set.
        if (ObjManager.MainPlayer != null && m_nItem != null)
        {
            ObjManager.MainPlayer.PlayerUserItem(m_nItem.Guid,Games.Item.ItemPack.Type.TYPE_BACKPACK,1);
        }
        UIManager.CloseUI(UIInfo.ChangeSexRoot);
    }
}
