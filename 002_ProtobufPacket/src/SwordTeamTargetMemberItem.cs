/*
 * One slot in a team member grid. UpdateInfo fills labels, icons and a 3D preview model from a
 * SwordTeamMember and marks the slot filled, while CleanUp shows the empty placeholder and marks
 * it empty. The preview is a fake object parented under m_ModelView; it is rebuilt when profession
 * or sex change, and otherwise patched part by part where the gear visuals differ. Clicks go to
 * SwordTeamTargetViewLogic, which reads Guid, PlayerName, Index and Profession to place and fill
 * its menu. Click and info-toggle handlers do nothing while the slot is marked empty.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// 战队成员数据显示格
/// </summary>
public class SwordTeamTargetMemberItem : MonoBehaviour
{   
    public GameObject m_InfoFrame;//属性框
    public UISprite m_PlayerProSp;//职业图标
    public UISprite m_SprVip;//VIP等级

    public UILabel m_Combat;	//战力	
    public UILabel m_OfflineTime;    //离线时间    
    public UILabel m_Names;	    //名字
    public UILabel m_Level; // 等级
    
    public GameObject m_OpenInfo;   //打开信息按钮
    public GameObject m_CloseInfo;  //关闭信息按钮

    public UIViewport m_ModelView;//显示UV模板
    /// <summary>
    /// Preview model reused across updates; CreateModelFakeObj compares it with new data to decide
    /// between a rebuild and in-place changes.
    /// </summary>
    private Obj_Fake m_ModelFakeObj;

    public GameObject m_Empty;
    /// <summary>
    /// Set by CleanUp and cleared by UpdateInfo; it gates the click and info toggles.
    /// </summary>
    private bool m_IsEmpty;     //标记是否为空
   
    /// <summary>
    /// Slot position set by UpdateInfo; the view uses it to place the menu next to this slot.
    /// </summary>
    private int m_nIndex;       //第几个自己
    private int m_nProfession;     //职业
    private ulong m_Guid = ulong.MaxValue;
    private String m_PlayerName = string.Empty;
    
    public ulong Guid
    {
        get { return m_Guid; }		
    }
    public string PlayerName
    {
        get { return m_PlayerName; }
    }
    public int Index
    {
        get { return m_nIndex; }		
    }   
    public int Profession
    {
        get { return m_nProfession; }
    }


    /// <summary>
    /// 清空成员数据
    /// </summary>
    public void CleanUp()
    {        
        // With a placeholder, the slot object stays active and only swaps the model view for the
        // placeholder; without one, nothing is hidden here.
        if (m_Empty != null)
        {
            m_Empty.SetActive(true);
            m_ModelView.gameObject.SetActive(false);
        }
        m_IsEmpty = true;
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    /// <param name="swordteamMember"></param>
    /// <param name="index"></param>
    public void UpdateInfo(SwordTeamMember swordteamMember, int index)
    {
        m_nIndex = index;

        SetData(swordteamMember);
        // Slots with a placeholder hide it and show the model view; slots without one are
        // activated as a whole.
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
        // The fields the view reads back are copied first, so m_nProfession keeps the raw value
        // even when the check below replaces it.
        m_Guid = swordteamMember.Guid;
        m_PlayerName = swordteamMember.MemberName;
        m_nProfession = swordteamMember.Profession;        

        // Professions below 0, or 5 and above, are set to 0 on the passed member object itself, so
        // the icon and the later model lookup both use 0; for example, 7 becomes 0.
        if (swordteamMember.Profession < 0
            || swordteamMember.Profession >= 5)
        {
            swordteamMember.Profession = 0;
        }

        m_PlayerProSp.spriteName = Utils.GetProfessionIconName(swordteamMember.Profession);

        m_SprVip.gameObject.SetActive(true);
        m_SprVip.spriteName = VipHelper.GetIconString((int)swordteamMember.VIP, true);

        m_Combat.text = StrDictionary.GetClientDictionaryString("#{2198}", swordteamMember.ComBatVal);  
         
        // State 1 uses the first string with no argument; any other state shows LastLogout in the
        // second format.
        if (swordteamMember.State == 1)
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{1177}");
        }
        else
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{2199}", swordteamMember.LastLogout);
        }

        m_Names.text = swordteamMember.MemberName;
        int nSamsara = 0;
        int nLevelLabelVal = 0;
        // CalcSamsara splits the raw level into a samsara count and the number to display; a
        // positive count picks format 2196, otherwise 2195, and both show nLevelLabelVal.
        Utils.CalcSamsara((int)swordteamMember.Level, ref nSamsara, ref nLevelLabelVal);
        if (nSamsara > 0)
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2196}", nLevelLabelVal);
        }
        else
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2195}", nLevelLabelVal);
        }
        
        CreateModelFakeObj(swordteamMember);
    }

    public void CreateModelFakeObj(SwordTeamMember data)
    {
        // No model is built for the MaxValue guid, or without a viewport or active scene; an
        // existing model is then left as it was.
        if (data.Guid == UInt64.MaxValue || m_ModelView == null || GameManager.CurActiveScene == null)
        {
            return;
        }

        // The viewport renders through the current scene's UI camera, reassigned on every call.
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();
        AvatarLoadInfo avatarInfo = new AvatarLoadInfo();

        // Each id is resolved through profession and sex, and these resolved ids, not the raw data
        // ids, are compared with the existing model below.
        avatarInfo.m_BodyId = Obj_Char.GetModelID(data.BodyId, data.Profession, data.Sex, "Body");
        avatarInfo.m_FaceId = Obj_Char.GetModelID(data.FaceId, data.Profession, data.Sex, "Face");
        avatarInfo.m_HairId = Obj_Char.GetModelID(data.HairId, data.Profession, data.Sex, "Hair");
        avatarInfo.m_WeaponId = Obj_Char.GetModelID(data.WeaponId, data.Profession, data.Sex, "Weapon");
        avatarInfo.m_TalismanId = Obj_Char.GetModelID(data.TalismanId, data.Profession, data.Sex, "Talisman");
        avatarInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, true);
        avatarInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, false);
        avatarInfo.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaonPolishEffect, data.Profession, data.Sex, true);
        avatarInfo.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaonPolishEffect, data.Profession, data.Sex, false);
        avatarInfo.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(data.BodyColorEffectVisual, data.Profession, data.Sex, false);

        int iPlayerFakeObjId = Obj_Char.GetTeamPlayerFakeObjId(data.Profession, data.Sex);

        // First use creates the model under the viewport with the resolved avatar; later calls
        // reuse it.
        if (m_ModelFakeObj == null)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj(iPlayerFakeObjId, avatarInfo, (int)data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex);
        }
        else
        {
            // A change of profession or sex changes the base model, so the old object is destroyed
            // and a new one built; a matching base is patched instead.
            if (m_ModelFakeObj.Profession != data.Profession || m_ModelFakeObj.SexType != data.Sex)
            {
                DestroyFakeObj();
                m_ModelFakeObj = ObjManager.CreateFakeObj(iPlayerFakeObjId, avatarInfo, (int)data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex);
            }
            else
            {
                //如果外观不同，则更换
                if (avatarInfo.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
                {
                    // Each Change call takes the raw data id while the test uses the resolved id,
                    // so a part is reloaded only when its resolved look differs.
                    m_ModelFakeObj.ChangeBodyVisual(data.BodyId);
                }
                if (avatarInfo.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
                {
                    m_ModelFakeObj.ChangeFaceVisual(data.FaceId);
                }
                if (avatarInfo.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
                {
                    m_ModelFakeObj.ChangeHairVisual(data.HairId);
                }
                if (avatarInfo.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
                {
                    m_ModelFakeObj.ChangeWeaponVisual(data.WeaponId);
                }
                if (avatarInfo.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
                {
                    m_ModelFakeObj.ChangeTalismanVisual(data.TalismanId);
                }
                // Refine and polish effects are checked on both hands and re-applied together when
                // either hand differs.
                if (avatarInfo.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand
                    || avatarInfo.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
                {
                    m_ModelFakeObj.ChangeWeaponRefineVisual(data.WeaponRefineEffect);
                }
                if (avatarInfo.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand
                    || avatarInfo.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
                {
                    m_ModelFakeObj.ChangeWeaponPolishVisual(data.WeaonPolishEffect);
                }
                if (avatarInfo.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect)
                {
                    m_ModelFakeObj.ChangeBodyColorEffectVisual(data.BodyColorEffectVisual);
                }
            }
        }
    }

    /// <summary>
    /// 点击响应函数
    /// </summary>
    public void OnSwordTeamMemberClick()
    {
        // Empty slots ignore clicks; filled ones hand themselves to the target view when it
        // exists.
        if (m_IsEmpty)
        {
            return;
        }

        if (SwordTeamTargetViewLogic.Instance())
        {
            SwordTeamTargetViewLogic.Instance().OnSwordTeamMemberClick(this);            
        }
    }

    private void DestroyFakeObj()
    {
        if (m_ModelFakeObj)
        {
            AssetManager.DestroyObj(m_ModelFakeObj.gameObject);
        }
    }

    public void EnableHighlight(bool bEnable)
    {
    }

    /// <summary>
    /// The info frame and the open/close buttons swap together, so exactly one of the two buttons
    /// is visible after either call.
    /// </summary>
    public void OnOpenInfo()
    {
        if (m_IsEmpty)
        {
            return;
        }
        m_InfoFrame.SetActive(true);
        m_OpenInfo.SetActive(false);
        m_CloseInfo.SetActive(true);
    }

    public void OnCloseInfo()
    {
        if (m_IsEmpty)
        {
            return;
        }
        m_InfoFrame.SetActive(false);
        m_OpenInfo.SetActive(true);
        m_CloseInfo.SetActive(false);
    }
}
