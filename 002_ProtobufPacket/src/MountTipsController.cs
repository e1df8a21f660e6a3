/*
 * Shows a mount tooltip window for a mount base id. ShowMountToolTip checks the table row, keeps
 * the id and show type in static fields, and asks UIManager to open the window. When that
 * succeeds, the instance registered in OnEnable fills the name, speed and source labels from the
 * table. It also builds a preview of the main player riding the mount under m_FakeObjParent. The
 * link button, shown only in ChatLink mode, puts a mount link into the first open chat input it
 * finds and then closes the window.
 */
using UnityEngine;
using Games.LogicObj;

// 坐骑ToolTip

public class MountTipsController : MonoBehaviour
{
    public enum ShowType
    {
        ChatLink, // 聊天环境显示的ToolTip
        ClickLinkBtn, // 点击ToolTip上的超链接按钮弹出的ToolTip
    }

    public SpinWithMouse m_FakeObjSpin;  // 旋转FakeObj
    public Transform m_FakeObjParent;    // FakeObj父物体
    public UILabel m_Text_Name;          // 坐骑名称
    public UILabel m_Text_Speed1;        // 地面速度
    public UILabel m_Text_Speed2;        // 御空速度
    public UILabel m_Text_MountSource;   // 坐骑来源
    public UIButton m_LinkBtn;           // 超链接按钮
    /// <summary>
    /// Name given to the preview object that CreateFakeObj builds.
    /// </summary>
    public static string FAKEOBJ_NAME = "mount_fakeobj";

    private static MountTipsController m_instance = null;
    /// <summary>
    /// These are static so that values set before the window opens are still there when the
    /// instance reads them in the open callback.
    /// </summary>
    private static int m_nMountBaseId;
    private static ShowType m_ShowType;
    private Obj_Fake m_FakeObj = null;
    private int m_MountModleId;

    public static MountTipsController Instance()
    {
        return m_instance;
    }

    void OnEnable()
    {
        // The most recently enabled instance is the one that static callers reach; OnDestroy
        // clears it.
        m_instance = this;
    }

    void OnDestroy()
    {
        m_instance = null;
        DestroyFakeObj();
    }

    // 弹出坐骑ToolTip
    public static void ShowMountToolTip(int nMountBaseId, ShowType showType)
    {
        Games.Table.Tab_MountBase mountBaseInfo = Games.Table.TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (null == mountBaseInfo)
        {
            return;
        }

        m_nMountBaseId = nMountBaseId;
        m_ShowType = showType;
        
        // The window fills itself only in OnShowMountTip, and only if opening succeeds.
        UIManager.ShowUI(UIInfo.MountTips, OnShowMountTip);
    }

    static void OnShowMountTip(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (Instance() != null)
        {
            Instance().ShowMountTip();
        }
    }

    void ShowMountTip()
    {
        Games.Table.Tab_MountBase mountBaseInfo = Games.Table.TableManager.GetMountBaseByID(m_nMountBaseId, 0);
        // A missing row closes the window instead of showing empty labels.
        if (null == mountBaseInfo)
        {
            OnCloseWindow();
            return;
        }

        // This model id keys the Tab_CharMount lookup in CreateFakeObj and becomes the avatar's
        // mount id.
        m_MountModleId = mountBaseInfo.ModelID;
        m_Text_Name.text = mountBaseInfo.Name;
        m_Text_Speed1.text = StrDictionary.GetClientDictionaryString("#{1535}", mountBaseInfo.GetSpeedbyIndex(0));
        m_Text_Speed2.text = StrDictionary.GetClientDictionaryString("#{1536}", mountBaseInfo.GetSpeedbyIndex(1));
        m_Text_MountSource.text = mountBaseInfo.MountSource;

        // A failed preview closes the window, but the method still goes on to set the link button.
        if (!CreateFakeObj())
        {
            OnCloseWindow();
        }

        if ( m_ShowType == ShowType.ChatLink )
        {
            m_LinkBtn.gameObject.SetActive(true);
        }
        else
        {
            m_LinkBtn.gameObject.SetActive(false);
        }
    }

    // 创建FakeObj坐骑
    public bool CreateFakeObj()
    {
        if (GameManager.CurActiveScene == null)
        {
            return false;
        }

        if (ObjManager.MainPlayer == null)
        {
            return false;
        }

        Games.Table.Tab_CharMount charMountInfo = Games.Table.TableManager.GetCharMountByID(m_MountModleId, 0);
        if (null == charMountInfo)
        {
            return false;
        }

        int nFakeObjID = charMountInfo.FakeObjID;

        AvatarLoadInfo avatarInfo = new AvatarLoadInfo();
        // The preview uses the model ids the main player reports for each slot, so the mount
        // carries the player's own appearance.
        avatarInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
        avatarInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
        avatarInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
        avatarInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
        avatarInfo.m_MountId = m_MountModleId;
        avatarInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
        avatarInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
        avatarInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
        avatarInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
        avatarInfo.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");

        if (null == m_FakeObjParent)
        {
            return false;
        }

        int nCount = m_FakeObjParent.childCount;
        // Children are destroyed from the last index down, so the indexes not yet visited stay
        // valid as each DestroyImmediate removes one. The bool check skips entries that are
        // already destroyed.
        for (int i = nCount - 1; i >= 0; i--)
        {
            if (!m_FakeObjParent.GetChild(i))
            {
                continue;
            }
            GameObject.DestroyImmediate(m_FakeObjParent.GetChild(i).gameObject);
        }

        m_FakeObj = ObjManager.CreateFakeObj(nFakeObjID, avatarInfo, ObjManager.MainPlayer.Profession, FAKEOBJ_NAME,
            m_FakeObjParent, 16, ObjManager.MainPlayer.SexType, null, true);

        // The spin control targets the new preview. The method returns true even when ObjManager
        // returned no object.
        if (null != m_FakeObj)
        {
            m_FakeObjSpin.target = m_FakeObj.transform;
        }
        return true;
    }

    // 删除FakeObj
    public void DestroyFakeObj()
    {
        // Uses the same reverse-order removal as CreateFakeObj and clears everything under the
        // preview parent, not only the preview.
        int nCount = m_FakeObjParent.childCount;
        for (int i = nCount - 1; i >= 0; i--)
        {
            if (!m_FakeObjParent.GetChild(i))
            {
                continue;
            }
            GameObject.DestroyImmediate(m_FakeObjParent.GetChild(i).gameObject);
        }
    }

    // 处理超链接
    public void OnLinkBtnClick()
    {
        // The link target is chosen in this order: chat room, the loudspeaker send panel if
        // active, the social window, and otherwise general chat. If the social window exists but
        // its chat is closed, no link is placed and general chat is not tried.
        if (ChatRoomChatController.Instance() != null)
        {
            ChatRoomChatController.SetMountTipsBtnLink(m_nMountBaseId, m_Text_Name.text);
        }
        else if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeSelf)
        {
            LoudSpeakerWindow.Instance().SetMountTipsBtnLink(m_nMountBaseId, m_Text_Name.text);
        }
        else if (RelationController.Instance() != null)
        {
           if (RelationController.Instance().IsChatWndOpenedInSocial())
            {
                RelationController.Instance().SetMountTipsBtnLink(m_nMountBaseId, m_Text_Name.text);
            }
            
        }
        else 
        {
            ChatInfoController.SetMountTipsBtnLink(m_nMountBaseId, m_Text_Name.text);
        }


        // The window closes whether or not a link was placed.
        OnCloseWindow();
    }

    public void OnCloseWindow()
    {
        UIManager.CloseUI(UIInfo.MountTips);
    }
}
