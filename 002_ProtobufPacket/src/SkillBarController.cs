using UnityEngine;
using Games.Table;

/// <summary>
/// Skill bar of the game screen (UIInfo.SkillBar): the icons of the skills on the bar
/// (PlayerDataPool.SkillBarList) and the mount / unmount button, which follows whether the main
/// player rides.
/// </summary>
public class SkillBarController : MonoBehaviour
{
    private const int SkillBarCount = 10;   // slots of PlayerDataPool.SkillBarList

    private static SkillBarController m_Instance = null;
    public static SkillBarController Instance()
    {
        return m_Instance;
    }

    public UISprite[] m_SkillIcons;
    public GameObject m_MountBtn;
    public GameObject m_UnMountBtn;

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
        UpdateSkillBtListInfo();
        ResetMountButton();
    }

    public void UpdateSkillBtListInfo()
    {
        for (int i = 0; i < m_SkillIcons.Length; i++)
        {
            string szIcon = string.Empty;
            if (i < SkillBarCount && GameManager.PlayerDataPool.SkillBarList[i] >= 0)
            {
                Tab_SkillEx skillEx = TableManager.GetSkillExByID(PlayerData.GetSkillIdFromBarInfo(GameManager.PlayerDataPool.SkillBarList[i]), 0);
                Tab_SkillBase skillBase = null != skillEx ? TableManager.GetSkillBaseByID(skillEx.SkillBaseId, 0) : null;
                if (null != skillBase)
                {
                    szIcon = skillBase.Icon;
                }
            }
            m_SkillIcons[i].spriteName = szIcon;
            m_SkillIcons[i].gameObject.SetActive(!string.IsNullOrEmpty(szIcon));
        }
    }

    /// <summary>
    /// Shows the button that fits the main player's state now.
    /// </summary>
    public void ResetMountButton()
    {
        bool bOnMount = null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsOnMount();
        SetMountButton(bOnMount);
    }

    /// <summary>
    /// A mount request was sent: the unmount button shows at once.
    /// </summary>
    public void ResetMountButtonForMount()
    {
        SetMountButton(true);
    }

    /// <summary>
    /// An unmount request was sent: the mount button shows at once.
    /// </summary>
    public void ResetMountButtonForUnMount()
    {
        SetMountButton(false);
    }

    void SetMountButton(bool bOnMount)
    {
        m_MountBtn.SetActive(!bOnMount);
        m_UnMountBtn.SetActive(bOnMount);
    }
}
