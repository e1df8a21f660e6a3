/*
 * Shows one family member or applicant: profession and VIP icons, combat value, online status,
 * level, an optional location and a 3D preview model drawn into a viewport. Owning panels call
 * UpdateInfo with the member and a slot index. CleanUp marks the slot empty, and after that clicks
 * and the info toggle do nothing. The preview model is kept between updates and patched part by
 * part; it is rebuilt only when profession or sex change. Click handlers forward to a panel's
 * static instance if it exists: member clicks go to the member view, and approve, reject and
 * report go to the application panel.
 */
using UnityEngine;

using Games.GlobeDefine;
using Games.LogicObj;

public class FamilyMemberItem : MonoBehaviour
{
    public GameObject m_InfoFrame = null;
    public UISprite m_PlayerProSp = null;
    public UISprite m_SprVip = null;
    public UILabel m_Combat = null;
    public UILabel m_OfflineTime = null;
    public UILabel m_Names = null;
    public UILabel m_Level = null;
    public UILabel m_personLocation = null;

    public GameObject m_OpenInfo = null;
    public GameObject m_CloseInfo = null;
    public UIViewport m_ModelView = null;

    public GameObject m_Empty = null;
    public GameObject m_Temp = null;
    /// <summary>
    /// Copied from the member at the end of UpdateInfo, after SetData has run.
    /// </summary>
    public bool m_IsTemp = false;

    /// <summary>
    /// Holds ulong.MaxValue until SetData stores a member's guid.
    /// </summary>
    ulong m_Guid = ulong.MaxValue;
    string m_PlayerName = string.Empty;
    int m_nIndex = 0;
    int m_nProfession = 0;
    Obj_Fake m_ModelFakeObj = null;

    /// <summary>
    /// Set by CleanUp and cleared by UpdateInfo. While true, clicks and the info toggle are
    /// ignored.
    /// </summary>
    bool m_IsEmpty = false;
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
        // With a placeholder object, the slot shows the placeholder and hides the model viewport;
        // without one, only the empty flag changes.
        if (null != m_Empty)
        {
            m_Empty.SetActive(true);
            m_ModelView.gameObject.SetActive(false);
        }
        m_IsEmpty = true;
    }

    public void UpdateInfo(FamilyMember familyMember, int index)
    {
        m_nIndex = index;
        SetData(familyMember);
        // Layouts with a placeholder swap it back for the model viewport. Layouts without one
        // activate the whole row instead.
        if (null != m_Empty)
        {
            m_Empty.SetActive(false);
            m_ModelView.gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(true);
        }
        m_IsEmpty = false;

        m_IsTemp = familyMember.IsTempMember;
    }

    public void SetData(FamilyMember familyMember)
    {
        m_Guid = familyMember.Guid;
        m_PlayerName = familyMember.MemberName;
        // The raw profession is stored before the range check, so the Profession property can hold
        // a value outside 0 to 4.
        m_nProfession = familyMember.Profession;

        if (familyMember.Profession < 0 || familyMember.Profession >= 5)
        {
            // The clamp writes back to the passed member. With profession 7, m_nProfession keeps
            // 7, while the icon and the preview model below use 0.
            familyMember.Profession = 0;
        }
        m_PlayerProSp.spriteName = Utils.GetProfessionIconName(familyMember.Profession);
        m_SprVip.gameObject.SetActive(true);
        m_SprVip.spriteName = VipHelper.GetIconString(familyMember.VIP, true);

        m_Combat.text = StrDictionary.GetClientDictionaryString("#{2198}", familyMember.ComBatVal);
        // State 1 shows the online text; any other state shows the last logout value.
        if (familyMember.State == 1)
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{1177}");
        }
        else
        {
            m_OfflineTime.text = StrDictionary.GetClientDictionaryString("#{2199}", familyMember.LastLogout);
        }

        m_Names.text = familyMember.MemberName;
        // Location is shown only when the member allows it. Otherwise the text is cleared.
        if (m_personLocation)
        {
            // Shows PersonLocation only when IsPersonAllow is 1; otherwise the label is cleared.
            m_personLocation.text = familyMember.IsPersonAllow == 1 ? familyMember.PersonLocation : string.Empty;
        }

        int nSam = 0;
        int nLevelNow = 0;
        // CalcSamsara fills nSam and nLevelNow from the raw level. A positive nSam selects the
        // second format string, and both formats show nLevelNow.
        Utils.CalcSamsara(familyMember.Level, ref nSam, ref nLevelNow);
        if (nSam <= 0)
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2195}", nLevelNow);
        }
        else
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{2196}", nLevelNow);
        }
        if (null != m_Temp)
        {
            m_Temp.SetActive(familyMember.IsTempMember);
        }

        // The preview model is refreshed on every SetData, so UpdateInfo also updates the model.
        CreateModelFakeObj(familyMember);
    }

    public void OnFamilyMemberClick()
    {
        if (m_IsEmpty)
        {
            return;
        }
        if (FamilyViewLogic.Instance())
        {
            FamilyViewLogic.Instance().OnFamilyMemberClick(this);
        }
    }

    void DestroyFakeObj()
    {
        // Only the GameObject is destroyed; the caller reassigns m_ModelFakeObj right after.
        if (m_ModelFakeObj)
        {
            AssetManager.DestroyObj(m_ModelFakeObj.gameObject);
        }
    }

    public void CreateModelFakeObj(FamilyMember data)
    {
        // No model is built for a member whose guid is ulong.MaxValue, without a viewport or
        // without an active scene.
        if (data.Guid == System.UInt64.MaxValue ||
            m_ModelView == null || GameManager.CurActiveScene == null)
        {
            return;
        }
        // The viewport renders through the active scene's UI camera.
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        AvatarLoadInfo tempInfo = new AvatarLoadInfo();
        // Each part's display id is resolved from the member's raw id, profession and sex, and
        // these resolved ids are later compared with the current avatar.
        tempInfo.m_BodyId = Obj_Char.GetModelID(data.BodyId, data.Profession, data.Sex, "Body");
        tempInfo.m_FaceId = Obj_Char.GetModelID(data.FaceId, data.Profession, data.Sex, "Face");
        tempInfo.m_HairId = Obj_Char.GetModelID(data.HairId, data.Profession, data.Sex, "Hair");
        tempInfo.m_WeaponId = Obj_Char.GetModelID(data.WeaponId, data.Profession, data.Sex, "Weapon");
        tempInfo.m_TalismanId = Obj_Char.GetModelID(data.TalismanId, data.Profession, data.Sex, "Talisman");
        tempInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, true);
        tempInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineEffect, data.Profession, data.Sex, false);
        tempInfo.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponPolishVisual, data.Profession, data.Sex, true);
        tempInfo.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponPolishVisual, data.Profession, data.Sex, false);
        tempInfo.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(data.BodyColorEffectVisual, data.Profession, data.Sex, true);
        int fakeObjID = Obj_Char.GetTeamPlayerFakeObjId(data.Profession, data.Sex);

        // The first call creates the model under the viewport.
        if (m_ModelFakeObj == null)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj(fakeObjID, tempInfo, data.Profession, string.Empty,
                m_ModelView.transform, 16, data.Sex, null, true);
        }
        else
        {
            // A change of profession or sex rebuilds the whole model and returns, skipping the
            // per-part comparison below.
            if (m_ModelFakeObj.Profession != data.Profession || m_ModelFakeObj.SexType != data.Sex)
            {
                DestroyFakeObj();
                m_ModelFakeObj = ObjManager.CreateFakeObj(fakeObjID, tempInfo, data.Profession, string.Empty,
                    m_ModelView.transform, 16, data.Sex, null, true);
                return;
            }

            // Parts are compared by resolved id, but each Change call receives the member's raw
            // id.
            if (tempInfo.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
            {
                m_ModelFakeObj.ChangeBodyVisual(data.BodyId);
            }
            if (tempInfo.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
            {
                m_ModelFakeObj.ChangeFaceVisual(data.FaceId);
            }
            if (tempInfo.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
            {
                m_ModelFakeObj.ChangeHairVisual(data.HairId);
            }
            if (tempInfo.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
            {
                m_ModelFakeObj.ChangeWeaponVisual(data.WeaponId);
            }
            if (tempInfo.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
            {
                m_ModelFakeObj.ChangeTalismanVisual(data.TalismanId);
            }
            // The left-hand and right-hand effects are compared as a pair, and one call updates
            // both.
            if (tempInfo.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand ||
                tempInfo.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponRefineVisual(data.WeaponRefineEffect);
            }
            if (tempInfo.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand ||
                tempInfo.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponPolishVisual(data.WeaponPolishVisual);
            }
            if (tempInfo.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect)
            {
                m_ModelFakeObj.ChangeBodyColorEffectVisual(data.BodyColorEffectVisual);
            }
        }
    }  

    public void EnableHighlight(bool bEnable)
    {
    }

    // 点击同意
    public void OnClickAgreeReserveMember()
    {
        if (null != FamilyApplyLogic.Instance())
        {
            FamilyApplyLogic.Instance().OnClickAgreeReserveMember(this);
        }
    }
    // 点击拒绝
    public void OnClickDisagreeReserveMember()
    {
        if (null != FamilyApplyLogic.Instance())
        {
            // Rejects without a report; the report button below passes true instead.
            FamilyApplyLogic.Instance().OnClickDisagreeReserveMember(this, false);
        }
    }
    public void OnClickReportReserveMenber()
    {
        if (null != FamilyApplyLogic.Instance())
        {
            FamilyApplyLogic.Instance().OnClickDisagreeReserveMember(this, true);
        }
    }

    public void OnOpenInfo()
    {
        if (m_IsEmpty)
        {
            return;
        }
        // The info frame toggle swaps the open and close buttons so that only one of them shows.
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
