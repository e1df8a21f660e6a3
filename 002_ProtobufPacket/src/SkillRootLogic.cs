using UnityEngine;

/// <summary>
/// Skill window root (UIInfo.SkillRoot) with its skill and talent tabs. Going back from the shop
/// opens it again on the tab the shop was opened from.
/// </summary>
public class SkillRootLogic : MonoBehaviour
{
    public const string TAB_SKILL = "tabSkill";
    public const string TAB_TALENT = "tabTalent";

    private static SkillRootLogic m_Instance = null;
    public static SkillRootLogic Instance()
    {
        return m_Instance;
    }

    public TabController m_TabContronller;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// nFromType is the ShoppingMallController.FromType the shop was opened with.
    /// </summary>
    public static void OpenFromShop(int nFromType)
    {
        UIManager.ShowUI(UIInfo.SkillRoot, OnOpenFromShop, nFromType);
    }

    static void OnOpenFromShop(bool bSuccess, object param)
    {
        if (!bSuccess || null == m_Instance || null == m_Instance.m_TabContronller || !(param is int))
        {
            return;
        }
        bool bTalent = (int)param == (int)ShoppingMallController.FromType.Talent;
        m_Instance.m_TabContronller.ChangeTab(bTalent ? TAB_TALENT : TAB_SKILL);
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.SkillRoot);
    }
}
