/*
 * Shows one team applicant as a list row with name, level, profession icon and a 3D model preview
 * built from the applicant's appearance ids. SetData stores the applicant's Guid in m_Guid and
 * then calls CreateModelFakeObj. That method reuses the current preview model when profession and
 * sex match, and swaps only the parts whose resolved ids differ. Both click handlers read m_Guid,
 * so they do nothing until SetData has stored a real Guid. A team leader can accept the applicant,
 * and the view handler asks the server for the applicant's role info with no leader check.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class TeamApplicantItem : MonoBehaviour
{
    public UILabel LabelName;
    public UILabel LabelLevel;
    public UISprite ProfessionIcon;

    public UIViewport m_ModelView;
    Obj_Fake m_ModelFakeObj;

    /// <summary>
    /// Guid of the shown applicant. UInt64.MaxValue means no applicant is set, and the model
    /// preview and both click handlers skip their work on that value.
    /// </summary>
    UInt64 m_Guid = UInt64.MaxValue;

    public void UpdateInfo(TeamMember member)
    {
        if (member == null)
            return;

        // A member whose Guid is UInt64.MaxValue counts as empty and leaves the row, including
        // m_Guid, unchanged. SetData itself does not make this check and would store that value.
        if (member.Guid == UInt64.MaxValue)
            return;

        SetData(member);
    }

    public void SetData(TeamMember data)
    {
        if (data == null)
            return;

        // Must be stored before CreateModelFakeObj runs, because that method returns at once while
        // m_Guid is still UInt64.MaxValue.
        m_Guid = data.Guid;

        if (LabelName != null)
            LabelName.text = data.MemberName;

        if (LabelLevel != null)
            LabelLevel.text = Utils.GetLevelName(data.Level);

        // Only professions 0 to 4 get an icon. Any other value leaves the previous sprite in
        // place.
        if (null != ProfessionIcon && data.Profession >= 0 && data.Profession < 5)
        {
            ProfessionIcon.spriteName = Utils.GetProfessionIconName(data.Profession);
        }
        CreateModelFakeObj(data);
    }

    void DestroyFakeObj()
    {
        if (m_ModelFakeObj)
            AssetManager.DestroyObjImmediate(m_ModelFakeObj.gameObject);
    }
    public void CreateModelFakeObj(TeamMember data)
    {
        // Needs a stored Guid, a viewport and an active scene. The viewport then renders through
        // the current scene's UI camera.
        if (m_Guid == UInt64.MaxValue || m_ModelView == null || GameManager.CurActiveScene == null)
            return;


        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        // Each part id is resolved from the raw member id together with profession and sex. The
        // checks below compare these resolved ids, while the Change calls receive the raw data
        // ids.
        AvatarLoadInfo info = new AvatarLoadInfo();
        info.m_BodyId = Obj_Char.GetModelID(data.BodyId, data.Profession, data.Sex, "Body");
        info.m_FaceId = Obj_Char.GetModelID(data.FaceId, data.Profession, data.Sex, "Face");
        info.m_HairId = Obj_Char.GetModelID(data.HairId, data.Profession, data.Sex, "Hair");
        info.m_WeaponId = Obj_Char.GetModelID(data.WeaponId, data.Profession, data.Sex, "Weapon");
        info.m_TalismanId = Obj_Char.GetModelID(data.TalismanId, data.Profession, data.Sex, "Talisman");

        // Refine and polish effects are resolved once per hand, with true and false as the last
        // argument. A difference on either hand triggers a single visual update below.
        info.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineVisual, data.Profession, data.Sex, true);
        info.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponRefineVisual, data.Profession, data.Sex, false);
        info.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(data.WeaponPolishVisual, data.Profession, data.Sex, true);
        info.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(data.WeaponPolishVisual, data.Profession, data.Sex, false);

        info.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(data.BodyColorVisuial, data.Profession, data.Sex, true);

        int objModelID = Obj_Char.GetTeamPlayerFakeObjId(data.Profession, data.Sex);
        if (m_ModelFakeObj == null)
        {
            m_ModelFakeObj = ObjManager.CreateFakeObj(objModelID, info, data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex, null, true);
        }
        else
        {
            // A different profession or sex needs a new base model, so the old object is destroyed
            // and a new one is built from the full info. The return skips the per-part checks for
            // that new object.
            if (m_ModelFakeObj.Profession != data.Profession || m_ModelFakeObj.SexType != data.Sex)
            {
                DestroyFakeObj();
                m_ModelFakeObj = ObjManager.CreateFakeObj(objModelID, info, data.Profession, string.Empty, m_ModelView.transform, 16, data.Sex, null, true);
                return;
            }

            // Only parts whose resolved id differs from the current avatar are changed, so showing
            // the same appearance again rebuilds nothing.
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

            if (info.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand ||
                info.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponRefineVisual(data.WeaponRefineVisual);
            }

            if (info.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand ||
                info.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
            {
                m_ModelFakeObj.ChangeWeaponPolishVisual(data.WeaponPolishVisual);
            }

            if (info.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect)
            {
                m_ModelFakeObj.ChangeAvatarVisual("BodyColorEffect", data.BodyColorVisuial);
            }
        }
    }

    public void OnAcceptClick()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player == null)
            return;

        if (!player.IsTeamLeader())
            return;

        // Accepting requires the main player to lead a team and a stored applicant who is not the
        // player.
        if (m_Guid == UInt64.MaxValue || m_Guid == player.GUID)
            return;

        player.ReqAllowJoin(m_Guid);
    }

    public void OnClickViewCharInfo()
    {
        if (m_Guid != System.UInt64.MaxValue)
        {
            // Requests the applicant's role info by Guid, then sets the role viewer's open type to
            // team applicant.
            CG_ASKOTHEROLE_VIEWINFO_PAK packet = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            packet.data.roleguid = m_Guid;
            packet.SendPacket();

            OtherRoleViewController.SetOpenType(OtherRoleViewController.OPEN_TYPE.OPEN_TYPE_TEAMAPPLICANT);
        }


    }
}
