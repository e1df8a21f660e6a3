using UnityEngine;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// Main player's frame on the game screen: name, level, VIP, the head model (a fake object copying
/// the main player's look) and the icons of the impacts in PlayerDataPool.ImpactInfoList.
/// </summary>
public class PlayerFrameController : MonoBehaviour
{
    public static string FAKEOBJ_NAME = "PlayerFrameHead";

    private static PlayerFrameController m_Instance = null;
    public static PlayerFrameController Instance()
    {
        return m_Instance;
    }

    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_VipLabel;
    public Transform m_HeadParent;
    public UISprite[] m_ImpactIcons;

    private Obj_Fake m_HeadFakeObj = null;
    private int[] m_ImpactIds = new int[0];

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        DestroyPlayerHead();
        m_Instance = null;
    }

    void OnEnable()
    {
        OnLevelChange();
        UpdateImpactIconShow();
        if (null == m_HeadFakeObj)
        {
            CreatePlayerHead();
        }
    }

    public void OnLevelChange()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }
        m_NameLabel.text = mainPlayer.RoleName;
        m_LevelLabel.text = Utils.GetLevelName(mainPlayer.Level);
        if (null != m_VipLabel)
        {
            m_VipLabel.text = mainPlayer.VipLevel > 0 ? string.Format("VIP{0}", mainPlayer.VipLevel) : string.Empty;
        }
    }

    /// <summary>
    /// One icon per impact, in list order; icons beyond the list are hidden, impacts beyond the
    /// icons are not shown.
    /// </summary>
    public void UpdateImpactIconShow()
    {
        m_ImpactIds = new int[m_ImpactIcons.Length];
        int nIcon = 0;
        if (null != GameManager.PlayerDataPool)
        {
            for (int i = 0; i < GameManager.PlayerDataPool.ImpactInfoList.Count && nIcon < m_ImpactIcons.Length; i++)
            {
                int nImpactId = GameManager.PlayerDataPool.ImpactInfoList[i].ImpactId;
                Tab_Impact tabImpact = TableManager.GetImpactByID(nImpactId, 0);
                if (null == tabImpact || string.IsNullOrEmpty(tabImpact.ImpactIcon))
                {
                    continue;
                }
                m_ImpactIds[nIcon] = nImpactId;
                m_ImpactIcons[nIcon].spriteName = tabImpact.ImpactIcon;
                m_ImpactIcons[nIcon].gameObject.SetActive(true);
                nIcon++;
            }
        }
        for (int i = nIcon; i < m_ImpactIcons.Length; i++)
        {
            m_ImpactIds[i] = -1;
            m_ImpactIcons[i].gameObject.SetActive(false);
        }
    }

    public void OnImpactIconClick(GameObject icon)
    {
        for (int i = 0; i < m_ImpactIcons.Length; i++)
        {
            if (null != m_ImpactIcons[i] && m_ImpactIcons[i].gameObject == icon)
            {
                ImpactTipsInfo.ShowTip(m_ImpactIds[i]);
                return;
            }
        }
    }

    void CreatePlayerHead()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer || null == GameManager.CurActiveScene)
        {
            return;
        }
        int nFakeObjID = Obj_Char.GetPlayerFakeObjId(mainPlayer.Profession, mainPlayer.SexType);
        m_HeadFakeObj = ObjManager.CreateFakeObj(nFakeObjID, mainPlayer, FAKEOBJ_NAME, m_HeadParent, 16, null);
    }

    public void DestroyPlayerHead()
    {
        if (null != m_HeadFakeObj)
        {
            ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
            m_HeadFakeObj = null;
        }
    }

    /// <summary>
    /// The sex picks the head model, so the head is built again rather than changed in place.
    /// </summary>
    public void SetHeadFakeObjSexType(int nSexType)
    {
        if (null == m_HeadFakeObj)
        {
            return;
        }
        DestroyPlayerHead();
        CreatePlayerHead();
    }

    public void OnPlayerHeadChange(string szAvatarName, int nVisualId)
    {
        if (null != m_HeadFakeObj)
        {
            m_HeadFakeObj.ChangeAvatarVisual(szAvatarName, nVisualId);
        }
    }
}
