/*
 * Fills the equipment side of the other-player view: slot widgets, a sprite-digit combat score,
 * the name, the VIP label and a rotatable 3D preview model. InitOtherRoleEquipInfo clears every
 * slot, maps each UI slot to an index in the passed item list, then builds or updates the preview
 * through CreateModelFakeObj. The preview is a fake object kept in m_ModelFakeObj and reused
 * across calls, and later calls only swap the parts whose resolved model or effect id changed. The
 * model is placed under the active scene's fake-object root, bounded by the two corner transforms,
 * and handed to the spin control.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.LogicObj;

public class OtherRoleEquipsLogic : MonoBehaviour
{
    // 装备物件
    public KnapsackItem[] m_EquipItemObjects;

    // 身上装备的总得分，数字精灵控件
    public UISprite[] m_CombatValueNumber;

    // 玩家名字字符串
    public UILabel m_PlayerName;

    // 角色模型显示区域
    public UIViewport m_ModelView;

    // 假人
    private Obj_Fake m_ModelFakeObj;

    // 旋转脚本
    public SpinWithMouse m_FakeObjSpin;


    // 假人放置的活动区域
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;

    /// <summary>
    /// Used both when creating the preview and when destroying it, so both calls refer to the same
    /// object by this name.
    /// </summary>
    public static string FAKEOBJ_NAME = "OtherRoleView_fakeobj";

    // 转生标记
    public GameObject m_SamsaraFlag;
    // vip等级
    public UILabel m_Viplevel;

    /// <summary>
    /// 装备界面初始化
    /// </summary>
    public void InitOtherRoleEquipInfo(List<Item> equipItems, int BodyId, int FaceId, int HiarId, int WeaponId, int TalismanId, int WeaponRefineVisual, 
                                        int Profession, int PlayerSex, int CombatValue,int viplevel,string playername,int nLev, int WeaponPolishVisual, int BodyColorEffectVisual)
    {        
        // Clearing every slot first means that slots the loop skips (an out-of-range index or a
        // null item) show as empty rather than keeping a previous player's item.
        Init_EquipPack();

        // 处理装备信息
        for (int i = 0; i < m_EquipItemObjects.Length; ++i)
        {
            // 获得对应的装备数据索引
            int nIndex = ItemTool.EquipBackUIIndexToDataIndex(i);
            // EquipBackUIIndexToDataIndex maps a UI slot to a position in equipItems. A negative
            // or too-large result leaves that slot empty.
            if (nIndex < 0 || nIndex >= equipItems.Count)
            {
                continue;
            }

            Item item = equipItems[nIndex];
            if (item != null)
            {
                if (item.IsValid())
                {
                    // Valid items get Click_EquipPack_Equip as their click handler, which opens
                    // the equipment tooltip in OtherView mode.
                    m_EquipItemObjects[i].Init_Item(item, Click_EquipPack_Equip, false ,string.Empty, false, false, false );
                }
                else
                {
                    m_EquipItemObjects[i].Init_Empty();
                }
            }
        }

		// 总分
        Utils.SetSpriteNumber(CombatValue, m_CombatValueNumber);

        // 创建角色模型
        CreateModelFakeObj(BodyId, FaceId, HiarId, WeaponId, TalismanId, WeaponRefineVisual, Profession, PlayerSex, WeaponPolishVisual, BodyColorEffectVisual);

        // 角色名称
        m_PlayerName.text = playername;

        // 隐藏转生标记
        m_SamsaraFlag.SetActive(false);

        // At zero or below, the label is hidden. Otherwise it is shown again with the level, so
        // a reused panel displays it for a later player with VIP.
        if (viplevel <= 0)
        {
            m_Viplevel.gameObject.SetActive(false);            
        }
        else
        {
            m_Viplevel.gameObject.SetActive(true);
            m_Viplevel.text = "V" + viplevel;
        }
    }

    public void Init_EquipPack()
    {
        for (int i = 0; i < m_EquipItemObjects.Length; ++i)
        {
            m_EquipItemObjects[i].Init_Empty();
        }
    }

    /// <summary>
    /// 点击occpy物品，显示装备属性信息面板
    /// </summary>
    public void Click_EquipPack_Equip(Item item)
    {
        // Clicks on a null or invalid item open no tooltip.
        if (item == null || !item.IsValid())
            return;

        EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.OtherView, null);
    }

    /// <summary>
    /// 创建模型
    /// </summary>
    public void CreateModelFakeObj(int BodyId, int FaceId, int HairId, int WeaponId, int TalismanId, int WeaponRefineVisual, 
                                    int Profession, int PlayerSex, int WeaponPolishVisual, int BodyColorEffectVisual)
    {
        // Without a viewport or an active scene nothing is built, and any earlier preview is left
        // as it was.
        if (m_ModelView == null)
        {
            return;
        }

        if (GameManager.CurActiveScene == null)
        {
            return;
        }

        // The viewport renders from the UI camera of the current scene.
        m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();

        // 装载换装资源的结构体
        AvatarLoadInfo AvatarInfo = new AvatarLoadInfo();

        // 模型资源ID
        AvatarInfo.m_BodyId = Obj_Char.GetModelID(BodyId, Profession, PlayerSex, "Body");
        AvatarInfo.m_FaceId = Obj_Char.GetModelID(FaceId, Profession, PlayerSex, "Face");
        AvatarInfo.m_HairId = Obj_Char.GetModelID(HairId, Profession, PlayerSex, "Hair");
        AvatarInfo.m_WeaponId = Obj_Char.GetModelID(WeaponId, Profession, PlayerSex, "Weapon");
        AvatarInfo.m_TalismanId = Obj_Char.GetModelID(TalismanId, Profession, PlayerSex, "Talisman");

        // 获得特效资源Id
        AvatarInfo.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(WeaponRefineVisual, Profession, PlayerSex, true);
        // Refine and polish effects are resolved once per hand: the true call fills the RHand
        // field and the false call fills the LHand field. The body color effect uses only the true
        // variant.
        AvatarInfo.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(WeaponRefineVisual, Profession, PlayerSex, false);
        AvatarInfo.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(WeaponPolishVisual, Profession, PlayerSex, true);
        AvatarInfo.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(WeaponPolishVisual, Profession, PlayerSex, false);

        AvatarInfo.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(BodyColorEffectVisual, Profession, PlayerSex, true);


        // The fake object template id depends only on profession and sex.
        int nPlayerFakeObjID = Obj_Char.GetOtherPlayerInfoPlayerFakeObjId(Profession, PlayerSex);

        // The first call creates the preview, only while a scene is active, with the viewport
        // object's layer.
        if (m_ModelFakeObj == null)
        {
            if (GameManager.CurActiveScene != null)
            {                
                m_ModelFakeObj = ObjManager.CreateFakeObj(nPlayerFakeObjID, AvatarInfo, Profession, FAKEOBJ_NAME, GameManager.CurActiveScene.FakeObjModelRoot,
                    m_ModelView.gameObject.layer, PlayerSex, null, true);
            }            
        }
        else
        {
             // On reuse, profession and sex are updated first. Each part is then changed only when
             // its resolved id differs from the one the avatar holds, and the Change calls receive
             // the raw visual id, not the resolved one.
             m_ModelFakeObj.Profession = Profession;
             m_ModelFakeObj.SexType = PlayerSex;
             if (AvatarInfo.m_BodyId != m_ModelFakeObj.FakeAvatar.BodyId)
             {
                 m_ModelFakeObj.ChangeBodyVisual(BodyId);
             }
             if (AvatarInfo.m_FaceId != m_ModelFakeObj.FakeAvatar.FaceId)
             {
                 m_ModelFakeObj.ChangeFaceVisual(FaceId);
             }
             if (AvatarInfo.m_HairId != m_ModelFakeObj.FakeAvatar.HairId)
             {
                 m_ModelFakeObj.ChangeHairVisual(HairId);
             }
             if (AvatarInfo.m_WeaponId != m_ModelFakeObj.FakeAvatar.WeaponId)
             {
                 m_ModelFakeObj.ChangeWeaponVisual(WeaponId);
             }
             if (AvatarInfo.m_TalismanId != m_ModelFakeObj.FakeAvatar.TalismanId)
             {
                 m_ModelFakeObj.ChangeTalismanVisual(TalismanId);

             }

             // Refine is reapplied if either hand's effect differs.
             if (AvatarInfo.m_WeaponRefineEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_RHand ||
                AvatarInfo.m_WeaponRefineEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponRefineEffect_LHand)
             {
                 m_ModelFakeObj.ChangeWeaponRefineVisual(WeaponRefineVisual);
             }

             if (AvatarInfo.m_WeaponPolishEffect_RHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_RHand ||
                AvatarInfo.m_WeaponPolishEffect_LHand != m_ModelFakeObj.FakeAvatar.WeaponPolishEffect_LHand)
             {
                 m_ModelFakeObj.ChangeWeaponPolishVisual(WeaponPolishVisual);
             }

             if (AvatarInfo.m_BodyColorEffect != m_ModelFakeObj.FakeAvatar.BodyColorEffect) 
             {
                 m_ModelFakeObj.ChangeBodyColorEffectVisual(BodyColorEffectVisual);
             }
         }

        // 设置FakeObj的空间范围
        if (GameManager.CurActiveScene != null)
        {
            // This runs on both the create and the reuse paths, so the bounds and the spin target
            // follow the current corner transforms each time.
            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);

            // 设置玩家角色旋转控件的目标
            m_FakeObjSpin.target = m_ModelFakeObj.transform;
        }
    }


    /// <summary>
    /// Zeroes the X Euler angle of the preview's local rotation while keeping Y and Z, so (15, 90,
    /// 0) becomes (0, 90, 0). It then retargets the spin control and shows the viewport; with no
    /// preview it does nothing.
    /// </summary>
    private void SetSpinInfo()
    {
        if (m_ModelFakeObj == null)
        {
            return;
        }

        // 重置朝向
        Quaternion oldRotation = m_ModelFakeObj.transform.localRotation;
        // 把pitch置为0
        oldRotation.eulerAngles = new Vector3(0, oldRotation.eulerAngles.y, oldRotation.eulerAngles.z);
        m_ModelFakeObj.transform.localRotation = oldRotation;

        // 设置玩家角色旋转控件的目标
        m_FakeObjSpin.target = m_ModelFakeObj.transform;

        m_ModelView.gameObject.SetActive(true);
    }
    public void DestroyFakeObj()
    {
        // Removes the preview by name through ObjManager rather than through the stored reference.
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
    }
}
