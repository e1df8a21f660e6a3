/*
 * Shows a SoulBody tip window for a given SoulBody. Show checks the feature switch, packs the
 * SoulBody, the main-player flag and the profession into a list, and UIManager hands that list to
 * OnTipsShow once the window loads. OnTipsShow unpacks it, and Init fills the combat value, the
 * attribute items and the set attr items. The button that leads to the main SoulBody window is
 * shown only when the flag says main player.
 */
using UnityEngine;
using Games.GlobeDefine;

public class SoulBodyTipsController : MonoBehaviour
{
    private static SoulBodyTipsController m_Instance = null;
    public static SoulBodyTipsController Instance()
    {
        return m_Instance;
    }
    //战斗力
    public UILabel m_CombatValueLabel;
    //属性列表
    public SoulBodyAttrItem_Tips[] m_AttrItem_Tips;
    //属性方案
    public SoulBodySetAttrItem[] m_SetAttrItem;
    //元婴按钮
    public GameObject m_SoulBodyBtn;

    void Awake() { m_Instance = this; }
    void OnDestroy() { m_Instance = null; }

    public static void Show(SoulBody soulbody, bool bMainPlayer, int nProfession)
    {
        if (!GlobeVar._GameConfig.m_IsOpenSoulBody)
        {//是否开启
            Utils.CentreNotice(4205, false);
            return;
        }

        // The arguments travel in one list; OnTipsShow needs exactly three entries in this order.
        System.Collections.Generic.List<object> parator = new System.Collections.Generic.List<object>();
        parator.Add(soulbody);
        parator.Add(bMainPlayer);
        parator.Add(nProfession);
        UIManager.ShowUI(UIInfo.YuanYingTips, OnTipsShow, parator);
    }
    public static void OnTipsShow(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        System.Collections.Generic.List<object> paratoer = param as System.Collections.Generic.List<object>;
        // The unboxing casts below need a bool at index 1 and an int at index 2. A list of the
        // wrong size is dropped here, but wrong types would throw InvalidCastException.
        if (paratoer == null || paratoer.Count != 3)
        {
            return;
        }

        SoulBody soulbody = paratoer[0] as SoulBody;
        if (soulbody == null)
        {
            return;
        }
        bool bMainPlayer = (bool)paratoer[1];
        int nProfession = (int)paratoer[2];

        if (Instance() != null)
        {
            Instance().Init(soulbody, bMainPlayer, nProfession);
        }
    }

    public void Init(SoulBody soulbody, bool bMainPlayer, int nProfession)
    {
        if (soulbody == null)
        {
            return;
        }
        // The main player must exist, although the combat value below uses the passed nProfession
        // rather than the main player's profession.
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        //战斗力
        m_CombatValueLabel.text = StrDictionary.GetClientDictionaryString("#{8719}", 
            SoulBodyTool.GetSoulBodyCombatValue(soulbody, nProfession)
            );


        //属性列表
        for (int i = 0; i < m_AttrItem_Tips.Length; ++i)
        {
            m_AttrItem_Tips[i].Init(soulbody, i);
        }

        //属性方案
        for (int i = 0; i < m_SetAttrItem.Length; ++i)
        {
            //配置表中默认：方案A-10;方案B-20；方案C-30
            int nType = (i + 1) * 10;
            // For i = 1, nType is 20. If no row comes back, that item is left as it was.
            Games.Table.Tab_SoulBodySetAttr data = null;
            bool bChoose = false;
            SoulBodyTool.GetSetAttrChoose(soulbody, nType, ref data, ref bChoose);
            if (data != null)
            {
                m_SetAttrItem[i].Init(data, bChoose);
            }
        }


        // The button that opens the full window is shown only for the main player.
        m_SoulBodyBtn.SetActive(bMainPlayer);
    }

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.YuanYingTips);
    }

    public void OnOpenSoulBodyClick()
    {
        SoulBodyController.ShowNormal();
        // The main window is requested before the tips close.
        UIManager.CloseUI(UIInfo.YuanYingTips);
    }
}
