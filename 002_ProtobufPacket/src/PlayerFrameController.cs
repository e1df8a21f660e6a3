using UnityEngine;
using Games.LogicObj;
using System.Collections.Generic;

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
    /// One icon per impact that has one, ordered by icon priority; icons beyond the list are hidden,
    /// impacts beyond the icons are not shown.
    /// </summary>
    public void UpdateImpactIconShow()
    {
        List<MainPlayerImpactInfo> shown = new List<MainPlayerImpactInfo>();
        if (null != GameManager.PlayerDataPool)
        {
            foreach (MainPlayerImpactInfo info in GameManager.PlayerDataPool.ImpactInfoList)
            {
                // "-1" marks an impact without an icon.
                if (null != info && !string.IsNullOrEmpty(info.ImpactIcon) && info.ImpactIcon != "-1")
                {
                    shown.Add(info);
                }
            }
        }
        shown.Sort();
        m_ImpactIds = new int[m_ImpactIcons.Length];
        for (int i = 0; i < m_ImpactIcons.Length; i++)
        {
            bool bShow = i < shown.Count;
            m_ImpactIds[i] = bShow ? shown[i].ImpactId : -1;
            if (bShow)
            {
                m_ImpactIcons[i].spriteName = shown[i].ImpactIcon;
            }
            m_ImpactIcons[i].gameObject.SetActive(bShow);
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
