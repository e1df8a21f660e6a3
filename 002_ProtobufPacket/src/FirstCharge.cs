/*
 * Drives the first charge reward panel from static reward ids and counts held on the class. When
 * enabled it marks first charge as clicked, hides the charge screen's red dot, fills the weapon
 * and tool widgets, and shows a rotatable weapon model. It removes the model again when disabled.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;
using Games.Table;

public class FirstCharge : MonoBehaviour 
{
    public UILabel m_WeaponName;
    public UISprite m_WeaponIcon;
    public UISprite m_WeaponQuality;
    public UISprite m_ToolIcon;
    public UISprite m_ToolQuality;
    public UILabel m_ToolName;
    public UILabel m_ToolCountShow;
    public UILabel m_Silver;

    public SpinWithMouse m_objSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;

    private Obj_Fake m_fakeObj = null;


    //是否需要自动点开界面
    public static bool IsNeedClickToday()
    {
        if (GlobeVar._GameConfig.m_bOpenFirstCharge
            && !GameManager.PlayerDataPool.GetFirstChargeAward 
            && !GameManager.PlayerDataPool.ClickFirstCharge)
        {
            return true;
        }
        return false;
    }

   /// <summary>
   /// Static, so InitInfo reads whatever values the class holds each time the panel enables; -1 ids
   /// skip that block.
   /// </summary>
   public static int m_WeaponId = -1;
   public static int m_ToolId = -1;

   public static int m_ToolCount = 0;
   public static int m_SilverCount = 0;

    void OnEnable()
    {
        InitInfo();
    }

    void OnDisable()
    {
        DestroyFakeObj();
    }

    private void InitInfo()
    {
        GameManager.PlayerDataPool.ClickFirstCharge = true;
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().m_FirstChargeRedDot.SetActive(false);
        }

        if (m_WeaponId != -1)
        {
            Item item = new Item() ;
            item.DataID = m_WeaponId;
            m_WeaponName.text = item.GetName();
            item.SetIcon(m_WeaponIcon);
            m_WeaponQuality.spriteName = item.GetColorStr();

            CreatFakeObj();
        }

        if (m_ToolId != -1)
        {
            Item item = new Item();
            item.DataID = m_ToolId;
            item.SetIcon(m_ToolIcon);
            m_ToolQuality.spriteName = item.GetColorStr();
            m_ToolName.text = item.GetName();
            m_ToolCountShow.text = m_ToolCount.ToString();
        }
        m_Silver.text = m_SilverCount.ToString();
    }

    public void DestroyFakeObj()
    {
        // Destroys by the same "FCWeaponModel" name that CreatFakeObj uses, which ties the two
        // calls together.
        ObjManager.DestroyFakeObj("FCWeaponModel");
    }

    /// <summary>
    /// The model comes from the player's profession entry, not from m_WeaponId, which only gates
    /// creation. If the table has no entry or no fake id, no model is shown.
    /// </summary>
    private void CreatFakeObj()
    {
        if (m_WeaponId == -1)
            return;

        if (ObjManager.MainPlayer == null)
        
            return;

        int iFakeID = -1;
        Tab_ProfessionConfigNotice info = TableManager.GetProfessionConfigNoticeByID(ObjManager.MainPlayer.Profession, 0);

        if (info != null)
        {
            iFakeID = info.FirstChargeWeaponFakeId;
        }

        if(iFakeID == -1)
            return;

        m_fakeObj = ObjManager.CreateFakeObj(iFakeID, "FCWeaponModel", null, 16, null);

        if (m_fakeObj != null)
        {
            // Points the mouse-spin control at the model and hides its shadow child.
            m_objSpin.target = m_fakeObj.transform;
            Transform shadow = m_fakeObj.gameObject.transform.FindChild("Shadow");
            if (shadow != null)
            {
                shadow.gameObject.SetActive(false);
            }

            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
        }
    }

    public void ChargeClick()
    {
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);

    }

    public void ShowWeaponTips()
    {
        EquipTipsController.ShowEquipTooltip(
            new Item() { DataID = m_WeaponId, Bind = true },
            EquipTipsController.ShowType.Info, null);
    }

    public void ShowToolTips()
    {
        ItemTipsController.ShowItemTooltip(
            new Item() { DataID = m_ToolId, Bind = true }, ItemTipsController.ShowType.Info);
    }
}
