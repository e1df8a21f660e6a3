using Games.LogicObj;
using Games.Table;
using UnityEngine;

/// <summary>
/// The role standing in the login scene, for role choice and creation: the model of its RoleBase
/// row (RoleBaseAttr, then CharModel), wearing the role's parts, turned as the LoginModelOffset row
/// of the screen says.
/// </summary>
public class LoginAvatarItem : MonoBehaviour
{
    private GameObject m_Model = null;
    private ObjAvatar m_Avatar = new ObjAvatar();
    private AnimationLogic m_AnimLogic = null;
    private int m_Profession = -1;
    private int m_SexType = 0;
    private bool m_bLoadFinish = true;

    /// <summary>
    /// False while a model is being put together; a new one (or a change of part) waits for it.
    /// </summary>
    public bool LoadFinish
    {
        get { return m_bLoadFinish; }
    }

    public void LoadModel(int roleBaseID, int profession, int sexType, int bodyVisual, int weaponVisual, int talismanVisual,
        int faceVisual, int hairVisual, int weaponRefineVisual, int weaponPolishVisual, int bodyColorEffectVisual)
    {
        m_bLoadFinish = false;
        DestroyAvatarAll();
        m_Profession = profession;
        m_SexType = sexType;

        Tab_RoleBaseAttr roleBase = TableManager.GetRoleBaseAttrByID(roleBaseID, 0);
        Tab_CharModel charModel = (null != roleBase) ? TableManager.GetCharModelByID(roleBase.CharModelID, 0) : null;
        if (null != charModel && !string.IsNullOrEmpty(charModel.ResPath))
        {
            GameObject res = Resources.Load<GameObject>(charModel.ResPath);
            if (null != res)
            {
                m_Model = Instantiate(res, transform);
            }
        }
        if (null == m_AnimLogic)
        {
            m_AnimLogic = gameObject.AddComponent<AnimationLogic>();
        }

        ChangeVisual("Body", bodyVisual);
        ChangeVisual("Weapon", weaponVisual);
        ChangeVisual("Talisman", talismanVisual);
        ChangeVisual("Face", faceVisual);
        ChangeVisual("Hair", hairVisual);
        ChangeVisual("WeaponRefineVisual", weaponRefineVisual);
        ChangeVisual("WeaponPolishVisual", weaponPolishVisual);
        ChangeVisual("BodyColorEffect", bodyColorEffectVisual);
        m_bLoadFinish = true;
    }

    /// <summary>
    /// Changes one part by the name the player's broadcast uses for it; -1 takes it off.
    /// </summary>
    public void ChangeVisual(string partName, int visualID)
    {
        switch (partName)
        {
            case "Body":
                m_Avatar.BodyId = Obj_Char.GetModelID(visualID, m_Profession, m_SexType, "Body");
                break;
            case "Face":
                m_Avatar.FaceId = Obj_Char.GetModelID(visualID, m_Profession, m_SexType, "Face");
                break;
            case "Hair":
                m_Avatar.HairId = Obj_Char.GetModelID(visualID, m_Profession, m_SexType, "Hair");
                break;
            case "Weapon":
                m_Avatar.WeaponId = Obj_Char.GetModelID(visualID, m_Profession, m_SexType, "Weapon");
                break;
            case "Talisman":
                m_Avatar.TalismanId = Obj_Char.GetModelID(visualID, m_Profession, m_SexType, "Talisman");
                break;
            case "WeaponRefineVisual":
                m_Avatar.WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(visualID, m_Profession, m_SexType, true);
                m_Avatar.WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(visualID, m_Profession, m_SexType, false);
                break;
            case "WeaponPolishVisual":
                m_Avatar.WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(visualID, m_Profession, m_SexType, true);
                m_Avatar.WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(visualID, m_Profession, m_SexType, false);
                break;
            case "BodyColorEffect":
                m_Avatar.BodyColorEffect = Obj_Char.GetEffectIdByVisual(visualID, m_Profession, m_SexType, true);
                break;
        }
    }

    /// <summary>
    /// Turns the role as the screen (choice, creation far or near) wants it for its profession
    /// and sex; a screen without a row leaves it as it is.
    /// </summary>
    public void ChangeModelOffset(LoginController.LoginModel loginModel)
    {
        Tab_LoginModelOffset offset = TableManager.GetLoginModelOffsetByID(LoginController.GetLoginModelOffsetId(loginModel, m_Profession, m_SexType), 0);
        if (null != offset)
        {
            transform.localRotation = Quaternion.Euler(offset.RotX, offset.RotY, offset.RotZ);
        }
    }

    public void PlayAnim(int animID)
    {
        if (null != m_AnimLogic)
        {
            m_AnimLogic.Play(animID);
        }
    }

    public void DestroyAvatarAll()
    {
        if (null != m_Model)
        {
            Destroy(m_Model);
            m_Model = null;
        }
        m_Avatar = new ObjAvatar();
        if (null != m_AnimLogic)
        {
            m_AnimLogic.Stop();
        }
    }
}
