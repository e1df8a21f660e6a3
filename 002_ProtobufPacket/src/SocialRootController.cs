using UnityEngine;

/// <summary>
/// Root of the social window (UIInfo.SocialRoot). Openers switch it to the relation page
/// (OpenRelation), say what to show there (EnterRelationType, and RelationToFriend for the player
/// concerned) and then call UpdateRelationPanel. It owns the tweens that slide the chat's main
/// module and function window, and the collider behind the function window. Opened from the chat
/// window, it goes back there on close.
/// </summary>
public class SocialRootController : MonoBehaviour
{
    public enum RELATION_ENTER_TYPE
    {
        RELATION_LIST_NORMAL,               // the friend list
        RELATION_LIST_CHATRELATION,         // the chat with RelationToFriend
        RELATION_LIST_ENTERBIRTHDAY,        // the own space with its editor
        RELATION_VIEW_OTHERPERSONALSPACE,   // the space of RelationToFriend
    }

    public const string TAB_RELATION = "tabRelation";

    public static RELATION_ENTER_TYPE EnterRelationType = RELATION_ENTER_TYPE.RELATION_LIST_NORMAL;
    public static Relation RelationToFriend = new Relation();
    public static bool m_bOpenChatFromChatInfo = false;

    private static SocialRootController m_Instance = null;
    public static SocialRootController Instance()
    {
        return m_Instance;
    }

    public TabController m_TabController;
    public RelationController m_RelationController;
    public TweenPosition m_MainModuleTween;
    public TweenPosition m_FunctionWindowTween;
    public BoxCollider m_FunctionWindowBox;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void OpenRelation()
    {
        m_TabController.ChangeTab(TAB_RELATION);
    }

    public void UpdateRelationPanel()
    {
        if (null == m_RelationController)
        {
            return;
        }
        // A copy, so openers may fill RelationToFriend again for the next opening.
        Relation target = new Relation();
        target.CopyFrom(RelationToFriend);
        m_RelationController.ShowEnterType(EnterRelationType, target);
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.SocialRoot);
        if (m_bOpenChatFromChatInfo)
        {
            m_bOpenChatFromChatInfo = false;
            UIManager.ShowUI(UIInfo.ChatInfo);
        }
    }
}
