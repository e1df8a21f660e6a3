/*
 * Displays one team member slot. UpdateInfo clamps the slot index to 0..4 and copies the member's
 * guid, name, type and profession. It then fills whichever name, level, VIP, captain, mercenary,
 * profession, offline and family widgets are assigned, and builds or updates a 3D preview in
 * m_ModelView. The preview object is kept between updates and rebuilt only when profession or sex
 * changes; otherwise each avatar part is compared and changed on its own. Clicks are forwarded to
 * MyTeamController unless the member is a temporary one.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

 public class TeamMemberItem : MonoBehaviour
 {
     #region 属性
     public UILabel LabelName;
     public UILabel LabelLevel;
     public GameObject SprHightlight;
     public UISprite ProfessionIcon;
     public UISprite SprCaptain;
     public GameObject SprMercenary;
     public UIViewport m_ModelView;

     /// <summary>
     /// Preview object, created by the first CreateModelFakeObj call and reused afterwards.
     /// </summary>
     private Obj_Fake m_ModelFakeObj = null;
     
     private int m_nIndex = 0;
     private int m_nProfession = 0;
     /// <summary>
     /// Member type from the last SetData. CleanUp resets it to 0, and temporary members ignore
     /// clicks.
     /// </summary>
     private int m_nMemType = 0;
     private ulong m_Guid = ulong.MaxValue;
     private string m_PlayerName = string.Empty;

     public GameObject SprLeave;

     public UILabel m_VipLevelLabel;

     public UISprite m_FamilyIcon;

     #endregion

     #region 属性

     public ulong Guid { get { return m_Guid; } }
     public string PlayerName { get { return m_PlayerName; } }
     public int Index { get { return m_nIndex; } }

     public int Profession { get { return m_nProfession; } }
     #endregion

     #region 交互函数

     /// <summary>
     /// 显示队伍UI
     /// </summary>
     /// <param name="index">ui 下标</param>
    public void UpdateInfo(TeamMember member,int index)
    {
        // Empty entries (null, or guid ulong.MaxValue) leave the slot untouched, including its
        // active state.
        if (member == null)
            return;

        if (member.Guid == ulong.MaxValue)
            return;

        // Clamps the index to the five slots, so 7 becomes 4 and -1 becomes 0.
        if (index < 0)
        {
            index = 0;
        }
        if (index >= 5)
        {
            index = 4;
        }

        m_nIndex = index;
        SetData(member);
        gameObject.SetActive(true);
    }

    public void CleanUp()
    {
        // The preview model is kept here; the next CreateModelFakeObj call reuses or replaces it.
        m_Guid = ulong.MaxValue;
        m_nMemType = 0;
        
        EnableHighlight(false);
    }
     #endregion

     #region 脚本接口


    void SetData(TeamMember data)
     {
         if (data == null)
             return;

         //设置guid
         m_Guid = data.Guid;
         // m_Guid must be set before the preview is built, because CreateModelFakeObj returns
         // early while it is ulong.MaxValue.
         m_PlayerName = data.MemberName;
         m_nMemType = data.MemType;
         m_nProfession = data.Profession;

         //设置名字
         if (LabelName != null)
             LabelName.text = data.MemberName;
         //设置等级
         if (LabelLevel != null)
             LabelLevel.text = Utils.GetLevelName(data.Level);

         if( m_VipLevelLabel != null )
         {
             // Shows, for example, "VIP3" for level 3, and an empty label for 0 or below.
             if( data.VipLevel > 0 )
             {
                 m_VipLevelLabel.text = string.Format( "VIP{0}", data.VipLevel );
             }
             else
             {
                 m_VipLevelLabel.text = string.Empty;
             }
         }
         
         //设置队长标记
         if (null != ObjManager.MainPlayer && SprCaptain != null)
         {
             // IsTeamLeader is called with this member's guid, so the marker goes on the captain's
             // row rather than the player's.
             SprCaptain.gameObject.SetActive(ObjManager.MainPlayer.IsTeamLeader(data.Guid));
         }

         if (null != SprMercenary)
         {
             // Temporary members get the mercenary marker; the same type makes OnItemClick ignore
             // the slot.
             SprMercenary.SetActive(data.MemType == (int)EM_TeamMemberType._TEAM_MEM_TEMP);
         }

         //设置职业
         if(null != ProfessionIcon && data.Profession >= 0 && data.Profession < (int)EM_PLAYER_PROF.PROF_NUM_MAX)
         {
             // An out-of-range profession leaves the previous icon in place.
             ProfessionIcon.spriteName = Utils.GetProfessionIconName(data.Profession);
         }

         if (SprLeave)
         {
             SprLeave.SetActive(data.MemberState == (int)EM_TeamMemberState._TEAM_OFFLINE);
         }

         if(m_FamilyIcon)
         {
             // The family icon is resolved through the team info from the member's family guid.
             m_FamilyIcon.spriteName = GameManager.PlayerDataPool.TeamInfo.GetFamilyPic(data.FamilyGuid);
         }
         
         //初始化模型
         CreateModelFakeObj(data);
     }

     #region 交互函数
     public void OnItemClick()
     { 
        // Temporary members do not respond to clicks.
        if (m_nMemType == (int)EM_TeamMemberType._TEAM_MEM_TEMP)
            return;

        if(null != MyTeamController.Instance())
        {
            // Forwards to MyTeamController, not to TeamList.
            MyTeamController.Instance().OnItemClick(this);
        }

    }

     public void EnableHighlight(bool bEnable)
     {
         if(SprHightlight != null)
             SprHightlight.SetActive(bEnable);
     }

    #endregion
    void DestroyFakeObj()
    {
        // Called only right before a new preview object is assigned to m_ModelFakeObj.
        if (m_ModelFakeObj)
            AssetManager.DestroyObjImmediate(m_ModelFakeObj.gameObject);
    }
    public void CreateModelFakeObj(TeamMember data)
    {
        // Requires a guid stored by SetData, an assigned viewport, and an active scene whose UI
        // camera renders the preview.
        if (m_Guid == ulong.MaxValue)
            return;

        if (m_ModelView == null)
            return;

        if (GameManager.CurActiveScene == null)
            return;

        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        AvatarLoadInfo loadInfo = new AvatarLoadInfo();
        // Each part id is resolved from the member's raw id, profession and sex. These resolved
        // ids are what get compared with the current avatar below.
        loadInfo.m_BodyId = Obj_Char.GetModelID( data.BodyId, data.Profession, data.Sex, "Body" );
        loadInfo.m_FaceId = Obj_Char.GetModelID( data.FaceId, data.Profession, data.Sex, "Face" );
        loadInfo.m_HairId = Obj_Char.GetModelID( data.HairId, data.Profession, data.Sex, "Hair" );
        loadInfo.m_WeaponId = Obj_Char.GetModelID( data.WeaponId, data.Profession, data.Sex, "Weapon" );
        loadInfo.m_TalismanId = Obj_Char.GetModelID( data.TalismanId, data.Profession, data.Sex, "Talisman" );
        loadInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual( data.WeaponRefineVisual, data.Profession, data.Sex, true );
        loadInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual( data.WeaponRefineVisual, data.Profession, data.Sex, false );
        loadInfo.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual( data.WeaponPolishVisual, data.Profession, data.Sex, true );
        loadInfo.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual( data.WeaponPolishVisual, data.Profession, data.Sex, false );
        loadInfo.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual( data.BodyColorVisuial, data.Profession, data.Sex, true );

        int fake_id = Obj_Char.GetTeamPlayerFakeObjId( data.Profession, data.Sex );
        
        if (m_ModelFakeObj == null)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj( fake_id, loadInfo
                , data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex );
        }
        else
        {
            // A profession or sex change replaces the whole preview, since fake_id is derived from
            // both.
            if (m_ModelFakeObj.Profession != data.Profession || m_ModelFakeObj.SexType != data.Sex)
            {
                DestroyFakeObj();

                m_ModelFakeObj = ObjManager.CreateFakeObj( fake_id, loadInfo
                    , data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex );
            }
            else
            {
                // With the same profession and sex, each part is compared by resolved id and
                // changed only if different. The change calls take the raw visual ids from the
                // member data.
                if (loadInfo.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
                {
                    m_ModelFakeObj.ChangeBodyVisual( data.BodyId );
                }
                if(loadInfo.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
                {
                    m_ModelFakeObj.ChangeFaceVisual( data.FaceId );
                }
                if(loadInfo.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
                {
                    m_ModelFakeObj.ChangeHairVisual( data.HairId );
                }
                if(loadInfo.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
                {
                    m_ModelFakeObj.ChangeWeaponVisual( data.WeaponId );
                }
                if(loadInfo.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
                {
                    m_ModelFakeObj.ChangeTalismanVisual( data.TalismanId );
                }
                if(loadInfo.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand
                || loadInfo.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
                {
                    m_ModelFakeObj.ChangeWeaponRefineVisual( data.WeaponRefineVisual );
                }

                if(loadInfo.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand
                || loadInfo.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
                {
                    m_ModelFakeObj.ChangeWeaponPolishVisual( data.WeaponPolishVisual );
                }

                if(loadInfo.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect)
                {
                    m_ModelFakeObj.ChangeAvatarVisual( "BodyColorEffect", data.BodyColorVisuial );
                }
            }
        }
    }
     #endregion
 }
