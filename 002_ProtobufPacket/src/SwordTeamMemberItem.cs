/*
 * One member slot, used by both the team view and the apply panel. UpdateInfo stores the slot
 * index, fills the labels and the 3D preview through SetData, and marks the slot as filled;
 * CleanUp blanks everything and destroys the preview. The preview is a fake object under
 * m_ModelView that is kept between updates and changed part by part when only its looks differ.
 * Click handlers forward to whichever panel instance is alive, and the click and info handlers do
 * nothing while the slot is empty.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games;

public class SwordTeamMemberItem : MonoBehaviour 
{
    public GameObject m_InfoFrame;
    public UISprite m_PlayerProSp;
    public UISprite m_SprVip;
    public UILabel m_Combat;
    public UILabel m_OfflineTime;
    public UILabel m_Names;
    public UILabel m_Level;
    public GameObject m_OpenInfo;
    public GameObject m_CloseInfo;

    public UIViewport m_ModelView;
    private Games.LogicObj.Obj_Fake m_ModelFakeObj = null;

    // 无数据。
    public GameObject m_Empty;

    /// <summary>
    /// Set by CleanUp and cleared by UpdateInfo; the click and info handlers return early while it
    /// is true.
    /// </summary>
    private bool m_IsEmpty = false;
    private int m_nIndex = 0;

    /// <summary>
    /// ulong.MaxValue means no member, and CreateModelFakeObj builds no preview for it.
    /// </summary>
    private ulong   m_Guid = ulong.MaxValue;
    private string  m_PlayerName = string.Empty;
    private int     m_nProfession = 0;

    public ulong Guid 
    {
        get
        {
            return m_Guid;
        }
    }

    public string PlayerName
    {
        get
        {
            return m_PlayerName;
        }
    }

    public int Index
    {
        get
        {
            return m_nIndex;
        }
    }

    public int Profession
    {
        get
        {
            return m_nProfession;
        }
    }


    public void CleanUp()
    {
        // With an m_Empty placeholder, the slot stays on and swaps the model view for the
        // placeholder; without one, the slot's active state is left as it is.
        if (m_Empty != null)
        {
            m_Empty.SetActive(true);
            m_ModelView.gameObject.SetActive(false);
        }

        m_IsEmpty = true;

        m_PlayerProSp.spriteName = string.Empty;
        m_SprVip.spriteName = string.Empty;
        m_Combat.text = string.Empty;
        m_OfflineTime.text = string.Empty;
        m_Names.text = string.Empty;
        m_Level.text = string.Empty;

        DestroyFakeObj();

        m_Guid = ulong.MaxValue;
        m_PlayerName = string.Empty;
        m_nIndex = 0;
        m_nProfession = -1;
    }

    public void UpdateInfo(SwordTeamMember swordteamMember, int index)
    {
        m_nIndex = index;

        SetData(swordteamMember);

        // A slot with a placeholder hides it and shows the model view; a slot without one is
        // switched on as a whole, which undoes the apply panel hiding every slot before it fills
        // them.
        if (m_Empty != null)
        {
            m_Empty.SetActive(false);
            m_ModelView.gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(true);
        }

        m_IsEmpty = false;
    }

    public void SetData(SwordTeamMember swordteamMember)
    {
        if (swordteamMember == null)
        {
            return;
        }

        m_Guid = swordteamMember.Guid;
        m_PlayerName = swordteamMember.MemberName;
        m_nProfession = swordteamMember.Profession;

        // A profession outside 0 to 4 is reset to 0 on the member object itself before the icon
        // and the model are chosen, so a value of 7 is drawn as profession 0.
        if (swordteamMember.Profession < 0 || swordteamMember.Profession >= 5)
        {
            swordteamMember.Profession = 0;
        }

        m_PlayerProSp.spriteName = Utils.GetProfessionIconName(swordteamMember.Profession);
        m_SprVip.gameObject.SetActive(true);
        m_SprVip.spriteName = VipHelper.GetIconString(swordteamMember.VIP, true);
        m_Combat.text = StrDictionary.GetClientDictionaryString("#{2198}", swordteamMember.ComBatVal);

        // State 1 shows a fixed dictionary string; any other state shows the member's last logout
        // value.
        if ( swordteamMember.State == 1 )
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{1177}");
        }
        else
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{2199}", swordteamMember.LastLogout);
        }
        
        
        m_Names.text = swordteamMember.MemberName;
        int nGrade = 0;
        int nLevel = 0;
        // CalcSamsara splits the raw level into a grade and a level. A grade above 0 picks a
        // different format string, and both formats show the split level.
        Utils.CalcSamsara(swordteamMember.Level, ref nGrade, ref nLevel);
        if (nGrade > 0)
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2196}", nLevel);
        }
        else
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2195}", nLevel);
        }

        CreateModelFakeObj(swordteamMember);
    }

    /// <summary>
    /// Builds or updates the preview model. Nothing is built for a null member, a guid of
    /// ulong.MaxValue, a missing model view or no active scene. The viewport renders through the
    /// current scene's UI camera.
    /// </summary>
    public void CreateModelFakeObj(SwordTeamMember data)
    {
        if (data == null)
        {
            return;
        }

        if (data.Guid == ulong.MaxValue || 
            m_ModelView == null ||
            GameManager.CurActiveScene == null)
        {
            return;
        }

        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        // Each part's model or effect id comes from the member's visual id, profession and sex, so
        // it can be compared with what the current preview shows.
        AvatarLoadInfo info = new AvatarLoadInfo();
        info.m_BodyId = Obj_Char.GetModelID(data.BodyId, data.Profession, data.Sex, "Body");
        info.m_FaceId = Obj_Char.GetModelID(data.FaceId, data.Profession, data.Sex, "Face");
        info.m_HairId = Obj_Char.GetModelID(data.HairId, data.Profession, data.Sex, "Hair");
        info.m_WeaponId = Obj_Char.GetModelID(data.WeaponId, data.Profession, data.Sex, "Weapon");
        info.m_TalismanId = Obj_Char.GetModelID(data.TalismanId, data.Profession, data.Sex, "Talisman");
        info.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, true);
        info.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, false);
        info.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaonPolishEffect, data.Profession, data.Sex, true);
        info.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaonPolishEffect, data.Profession, data.Sex, false);
        info.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(data.BodyColorEffectVisual, data.Profession, data.Sex, true);

        int fakeId = Obj_Char.GetTeamPlayerFakeObjId(data.Profession, data.Sex);
        // The first call creates the preview, and later calls reuse it.
        if(m_ModelFakeObj == null)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj(fakeId, info, data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex, null, true);
        }
        else
        {
            // A different profession or sex needs a new base model, so the old one is destroyed
            // and a new one is built from info; because of that, the part checks below are
            // skipped.
            if(m_ModelFakeObj.Profession != data.Profession || m_ModelFakeObj.SexType != data.Sex)
            {
                DestroyFakeObj();
                m_ModelFakeObj = ObjManager.CreateFakeObj(fakeId, info, data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex, null, true);
                return;
            }

            // Each part changes only when its resolved id differs from the current one. The
            // comparison uses the resolved id, while the change call receives the member's visual
            // id.
            if (info.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
            {
                m_ModelFakeObj.ChangeBodyVisual(data.BodyId);
            }

            if (info.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
            {
                m_ModelFakeObj.ChangeFaceVisual(data.FaceId);
            }

            if (info.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
            {
                m_ModelFakeObj.ChangeHairVisual(data.HairId);
            }

            if (info.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
            {
                m_ModelFakeObj.ChangeWeaponVisual(data.WeaponId);
            }

            if (info.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
            {
                m_ModelFakeObj.ChangeTalismanVisual(data.TalismanId);
            }

            // Both hands' effects come from one visual value, so a difference in either hand
            // changes that visual once.
            if (info.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand ||
                info.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponRefineVisual(data.WeaponRefineEffect);
            }

            if (info.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand ||
                info.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponPolishVisual(data.WeaonPolishEffect);
            }

            if ( info.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect )
            {
                m_ModelFakeObj.ChangeBodyColorEffectVisual(data.BodyColorEffectVisual);
            }
        }
    }

    public void OnSwordTeamMemberClick()
    {
        if ( m_IsEmpty )
        {
            return;
        }

        // Clicks go only to the team view panel; the apply panel is reached through the agree and
        // disagree handlers.
        if (SwordTeamViewLogic.Instance())
        {
            SwordTeamViewLogic.Instance().OnSwordTeamMemberClick(this);
        }
    }

    private void DestroyFakeObj()
    {
        if (m_ModelFakeObj)
        {
            AssetManager.DestroyObjImmediate(m_ModelFakeObj.gameObject);
        }
    }
    
    public void EnableHighlight(bool bEnable)
    {

    }
    
    /// <summary>
    /// The apply panel reads this slot's Guid to send the approval; nothing happens when that panel
    /// does not exist.
    /// </summary>
    public void OnClickAgreeReserveMember()
    {
        if (SwordTeamApplyLogic.Instance())
        {
            SwordTeamApplyLogic.Instance().OnClickAgreeReserveMember(this);
        }
    }

    public void OnClickDisagreeReserveMember()
    {
        if (SwordTeamApplyLogic.Instance())
        {
            SwordTeamApplyLogic.Instance().OnClickDisagreeReserveMember(this);
        }
    }

    /// <summary>
    /// Opening the info frame swaps the open button for the close button, and OnCloseInfo swaps
    /// them back.
    /// </summary>
    public void OnOpenInfo()
    {
        if ( m_IsEmpty )
        {
            return;
        }

        m_InfoFrame.SetActive( true );
        m_OpenInfo.SetActive( false );
        m_CloseInfo.SetActive( true );
    }

    public void OnCloseInfo()
    {
        if ( m_IsEmpty )
        {
            return;
        }

        m_InfoFrame.SetActive( false );
        m_OpenInfo.SetActive( true );
        m_CloseInfo.SetActive( false );
    }
}
