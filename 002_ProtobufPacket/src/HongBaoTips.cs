/*
 * Detail popup for one HongBao. ShowTips stores the HongBao in a static field and opens the UI,
 * and the open callback fills the labels and one row per robber from that stored HongBao. Because
 * the HongBao is static, it persists between openings, and UpdateHongBaoInfo can rebuild the view
 * whenever the window instance exists.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

public class HongBaoTips : MonoBehaviour
{
    public GameObject   m_resHongBaoTipItem;
    public UIGrid       m_ListGrid;
    public UILabel      m_SenderNameLabel;
    public UILabel      m_DayMoneyLabel;
    public UILabel      m_RobStateLabel;
    public UILabel      m_RobberCountLabel;
    public UILabel      m_MoneyLabel;
    public UILabel      m_DescLabel;

    private static HongBaoTips m_Instance;
    
    private static HongBao m_rHongBao = null;
    public static HongBao rHongBao { get { return m_rHongBao; } set { m_rHongBao = value; } }

    public static HongBaoTips Instance() { return m_Instance; }
    

    //--------------------------------------------------
    private void Awake()
    {
        m_Instance = this;
    }

    //--------------------------------------------------
    private void OnDestroy()
    {
        m_Instance = null;
    }

    //--------------------------------------------------
    public static void ShowTips(HongBao rTempHongBao)
    {
        // A null HongBao, or one whose Guid is ulong.MaxValue, opens nothing and leaves the stored
        // HongBao unchanged.
        if (rTempHongBao == null || rTempHongBao.Guid == ulong.MaxValue)
        {
            return;
        }
        rHongBao = rTempHongBao;
        UIManager.ShowUI(UIInfo.HongBaoTips, OnShowTips);
    }

    //--------------------------------------------------
    public static void OnShowTips(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        if (Instance())
        {
            Instance().UpdateHongBaoInfo();
        }    
    }

    //--------------------------------------------------
    public void UpdateHongBaoInfo()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        if (rHongBao == null || rHongBao.Guid == ulong.MaxValue)
        {
            return;
        }

        Utils.CleanGrid(m_ListGrid.gameObject);

        m_SenderNameLabel.text      = rHongBao.SenderName;
        // The limit is looked up for the HongBao's own money type rather than a fixed one.
        int nMaxMoneyCanRob         = HongBaoData.GetCanRobMoney((MONEYTYPE)rHongBao.MoneyType);
        m_DayMoneyLabel.text        = nMaxMoneyCanRob == 0 ? "0" : nMaxMoneyCanRob.ToString();
        m_RobberCountLabel.text     = rHongBao.GetRobberCount().ToString() + "/" + rHongBao.MaxCount;
        // Shows the amount robbed over the original total, where Money is the amount still left.
        // For example, 3000 robbed with 2000 left gives "3000/5000".
        m_MoneyLabel.text           = rHongBao.GetAllRobberMoney().ToString() + "/" + (rHongBao.GetAllRobberMoney() + rHongBao.Money).ToString();
        string strDesc              = rHongBao.Desc;
        if (string.IsNullOrEmpty(strDesc))
        {
            strDesc = StrDictionary.GetDicByID(5445);
        }
        m_DescLabel.text            = strDesc;

        string strRobState          = string.Empty;

        // A full HongBao takes priority over the player's own result. If neither case holds, the
        // state label is empty.
        if (rHongBao.GetRobberCount() >= rHongBao.MaxCount)
        {
            strRobState             = StrDictionary.GetDicByID(5446);
        }
        else if(rHongBao.IsRobbedByPlayer(ObjManager.MainPlayer.GUID))
        {
            // Fills template 5447 with the player's robbed amount and the money type name.
            strRobState             = StrDictionary.GetClientDictionaryString("#{5447}", rHongBao.GetRobberMoney(ObjManager.MainPlayer.GUID), rHongBao.GetMoneyTypeName());
        }
        m_RobStateLabel.text        = strRobState;

        int nIndex = 0;
        // The loop stops at the shortest of the three parallel arrays, so entries beyond the
        // shortest array are not shown. Slots holding ulong.MaxValue are skipped.
        for (int i = 0; i < rHongBao.RobbersGuild.Length && i < rHongBao.RobbersName.Length && i < rHongBao.RobbersMoney.Length; ++i)
        {
            if (rHongBao.RobbersGuild[i] == ulong.MaxValue)
            {
                continue;
            }

            // Rows are named by a running index that advances only for created rows. For example,
            // robbers in slots 0 and 2, with slot 1 empty, are named "0" and "1".
            GameObject tempObj = AssetManager.InstantiateObjToParent(m_resHongBaoTipItem, m_ListGrid.gameObject.transform, nIndex.ToString());
            if (tempObj == null)
            {
                continue;
            }

            HongBaoTipsItem tipItem = tempObj.GetComponent<HongBaoTipsItem>();
            if (tipItem == null)
            {
                continue;
            }

            tipItem.InitUI(rHongBao.RobbersName[i], rHongBao.RobbersMoney[i], rHongBao.GetMoneyTypeName());
            ++nIndex;
        }

        m_ListGrid.repositionNow = true;
    }

    //--------------------------------------------------
    public void OnCloseUI()
    {
        UIManager.CloseUI(UIInfo.HongBaoTips);
    }
}
