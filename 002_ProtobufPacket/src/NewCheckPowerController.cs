/*
 * Fills the combat power recommendation panel. OnEnable clears every label and button and sends a
 * request packet, and UpdateInfo later fills the panel from a GC_RET_BEPOWERRECOMMEND packet. The
 * packet gives a recommendation table ID and up to two row indexes, with -1 meaning none; each
 * index yields a title, a text and up to two option buttons that lead to function rows. UpdateInfo
 * stores the ID and indexes in fields, and the four click handlers read them again to run the
 * chosen button's function, so clicks act on the last stored packet. Option buttons and the
 * more-info entry are hidden while the main player is dead, and the click handlers refuse then
 * too.
 */
using UnityEngine;
using Games.Table;

public class NewCheckPowerController : MonoBehaviour
{
    public UILabel m_CombatValueLabel;
    public UILabel m_RecommendTitleLabel01;
    public UILabel m_RecommendTitleLabel02;
    public UILabel m_RecommendTextLabel01;
    public UILabel m_RecommendTextLabel02;
    public UILabel m_RecommendBtLabel01;
    public UILabel m_RecommendBtLabel02;
    public UILabel m_RecommendBtLabel03;
    public UILabel m_RecommendBtLabel04;
    public GameObject m_MoreInfoGameObj;
    public GameObject m_RecommendBtGameObj01;
    public GameObject m_RecommendBtGameObj02;
    public GameObject m_RecommendBtGameObj03;
    public GameObject m_RecommendBtGameObj04;
    public GameObject m_RecommendRoot02;

    public UIGrid m_BtGrid01;
    public UIGrid m_BtGrid02;

    public UIToggle m_AutoReliveToggle;
    public UILabel m_AutoReliveTipsLabel;

    /// <summary>
    /// Filled from the last UpdateInfo packet and read again by every click handler; it stays -1
    /// until then.
    /// </summary>
    int m_nRecommendId = -1;
    /// <summary>
    /// Entry indexes into the recommendation row for slot one and slot two; -1 marks an empty slot.
    /// </summary>
    int m_nFirstRecommendIndex = -1;
    int m_nSecondRecommendIndex = -1;

    void OnEnable()
    {
        // 初始化
        m_CombatValueLabel.text = string.Empty;
        m_RecommendTitleLabel01.text = string.Empty;
        m_RecommendTitleLabel02.text = string.Empty;
        m_RecommendTextLabel01.text = string.Empty;
        m_RecommendTextLabel02.text = string.Empty;
        m_RecommendBtLabel01.text = string.Empty;
        m_RecommendBtLabel02.text = string.Empty;
        m_RecommendBtLabel03.text = string.Empty;
        m_RecommendBtLabel04.text = string.Empty;
        m_MoreInfoGameObj.SetActive(false);
        m_RecommendBtGameObj01.SetActive(false);
        m_RecommendBtGameObj02.SetActive(false);
        m_RecommendBtGameObj03.SetActive(false);
        m_RecommendBtGameObj04.SetActive(false);
        m_RecommendRoot02.SetActive(false);

        // The auto-relive toggle starts hidden and stays so until ShowAutoReliveToggle(true) is
        // called.
        ShowAutoReliveToggle(false);

        // The panel stays blank until UpdateInfo is given a GC_RET_BEPOWERRECOMMEND packet.
        CG_ASK_BEPOWERRECOMMEND_PAK pak = new CG_ASK_BEPOWERRECOMMEND_PAK();
        pak.SendPacket();
    }

    /// <summary>
    /// 显示自动复活选项
    /// </summary>
    /// <param name="bShow">显示或隐藏自动复活选项</param>
    public void ShowAutoReliveToggle(bool bShow)
    {
        // The tip text depends on the scene: big world scene 95 gets one dictionary string and
        // every other case the other. The text is set even when the toggle is being hidden.
        if (GameManager.IsInBigWorld && GameManager.RunningScene == 95)
        {
            m_AutoReliveTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7975}");
        }
        else
        {
            m_AutoReliveTipsLabel.text = StrDictionary.GetClientDictionaryString("#{6714}");
        }
        m_AutoReliveToggle.gameObject.SetActive(bShow);
    }

    public void UpdateInfo(ProtobufPacket.GC_RET_BEPOWERRECOMMEND pak)
    {
        // Without a main player nothing is stored, so the fields keep the previous packet's
        // values.
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // 建议编号
        m_nRecommendId = pak.recommendId;

        // 一条建议的下标
        m_nFirstRecommendIndex = pak.recommend01;
        m_nSecondRecommendIndex = pak.recommend02;

        // 获得建议表
        Tab_BePowerRecommend tabBe_Recommend = TableManager.GetBePowerRecommendByID(m_nRecommendId, 0);
        // The row is looked up with sub-index 0. If it is missing, the fields are already updated
        // but the labels keep what was shown before (blank after OnEnable), and each click handler
        // returns at the same lookup.
        if (tabBe_Recommend == null)
        {
            return;
        }

        // 战斗力
        m_CombatValueLabel.text = ObjManager.MainPlayer.CombatValue.ToString();

        // 更多
        m_MoreInfoGameObj.SetActive(!ObjManager.MainPlayer.IsDie());

        // 第一条建议
        // 判断此数据是否有效
        if (m_nFirstRecommendIndex != -1)
        {
            // The index selects which class entry of the row supplies the title and description
            // dictionary IDs.
            m_RecommendTitleLabel01.text = StrDictionary.GetDicByID(tabBe_Recommend.GetClassTitleIdbyIndex(
                m_nFirstRecommendIndex));

            m_RecommendTextLabel01.text = StrDictionary.GetDicByID(tabBe_Recommend.GetClassDecIdbyIndex(
                m_nFirstRecommendIndex));

            // Both buttons are reset before being refilled, so a button from an earlier packet
            // doesn't stay visible when this entry has fewer options.
            m_RecommendBtGameObj01.SetActive(false);
            m_RecommendBtGameObj02.SetActive(false);
            m_RecommendBtLabel01.text = string.Empty;
            m_RecommendBtLabel02.text = string.Empty;

            // 如果人物没有死
            if (ObjManager.MainPlayer.IsDie() == false)
            {
                // 获得按钮功能ID
                int btFunctionID01 = tabBe_Recommend.GetClassFirstOptbyIndex(m_nFirstRecommendIndex);
                int btFunctionID02 = tabBe_Recommend.GetClassSecOptbyIndex(m_nFirstRecommendIndex);

                // An option of -1, or a missing function row, leaves that button hidden; if only
                // the second option exists, it alone shows and the grid moves it into place.
                if (btFunctionID01 != -1)
                {
                    // 显示第一个按钮
                    Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
                    if (tabBe_Function != null)
                    {
                        m_RecommendBtLabel01.text = StrDictionary.GetDicByID(tabBe_Function.BtnDictIdA);
                        m_RecommendBtGameObj01.SetActive(true);
                    }
                }
                if (btFunctionID02 != -1)
                {
                    // 显示第二个按钮
                    Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID02, 0);
                    if (tabBe_Function != null)
                    {
                        m_RecommendBtLabel02.text = StrDictionary.GetDicByID(tabBe_Function.BtnDictIdA);
                        m_RecommendBtGameObj02.SetActive(true);
                    }
                }
            }
        }
        else
        {
            // Without a first recommendation, slot one shows the fixed dictionary texts 4679 and
            // 4680 and no buttons.
            m_RecommendTitleLabel01.text = StrDictionary.GetDicByID(4679);
            m_RecommendTextLabel01.text = StrDictionary.GetDicByID(4680);
            m_RecommendBtGameObj01.SetActive(false);
            m_RecommendBtGameObj02.SetActive(false);
            m_RecommendBtLabel01.text = string.Empty;
            m_RecommendBtLabel02.text = string.Empty;
        }

        // 第二条建议
        m_RecommendRoot02.SetActive(false);
        // 判断第二条建议显示信息
        if (m_nSecondRecommendIndex != -1)
        {
            // Slot two shows its own data when its index is set, shows the fixed texts when only
            // slot one is set, and stays hidden when both are -1.
            m_RecommendRoot02.SetActive(true);

            m_RecommendTitleLabel02.text = StrDictionary.GetDicByID(tabBe_Recommend.GetClassTitleIdbyIndex(
                m_nSecondRecommendIndex));

            m_RecommendTextLabel02.text = StrDictionary.GetDicByID(tabBe_Recommend.GetClassDecIdbyIndex(
                m_nSecondRecommendIndex));

            // Same reset as for slot one, applied to buttons three and four.
            m_RecommendBtGameObj03.SetActive(false);
            m_RecommendBtGameObj04.SetActive(false);
            m_RecommendBtLabel03.text = string.Empty;
            m_RecommendBtLabel04.text = string.Empty;

            // 如果人物没有死
            if (ObjManager.MainPlayer.IsDie() == false)
            {
                // 获得按钮功能ID
                int btFunctionID01 = tabBe_Recommend.GetClassFirstOptbyIndex(m_nSecondRecommendIndex);
                int btFunctionID02 = tabBe_Recommend.GetClassSecOptbyIndex(m_nSecondRecommendIndex);

                // Buttons three and four take the second index's first and second options,
                // matching ClickBt03 and ClickBt04.
                if (btFunctionID01 != -1)
                {
                    // 显示第一个按钮
                    Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
                    if (tabBe_Function != null)
                    {
                        m_RecommendBtLabel03.text = StrDictionary.GetDicByID(tabBe_Function.BtnDictIdA);
                        m_RecommendBtGameObj03.SetActive(true);
                    }
                }
                if (btFunctionID02 != -1)
                {
                    // 显示第二个按钮
                    Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID02, 0);
                    if (tabBe_Function != null)
                    {
                        m_RecommendBtLabel04.text = StrDictionary.GetDicByID(tabBe_Function.BtnDictIdA);
                        m_RecommendBtGameObj04.SetActive(true);
                    }
                }
            }
        }
        else if (m_nFirstRecommendIndex != -1)
        {
            // Example: indexes (5, -1) show entry 5 in slot one and the fixed texts in slot two,
            // while (-1, -1) show the fixed texts in slot one only.
            m_RecommendRoot02.SetActive(true);
            m_RecommendTitleLabel02.text = StrDictionary.GetDicByID(4679);
            m_RecommendTextLabel02.text = StrDictionary.GetDicByID(4680);
            m_RecommendBtGameObj03.SetActive(false);
            m_RecommendBtGameObj04.SetActive(false);
            m_RecommendBtLabel03.text = string.Empty;
            m_RecommendBtLabel04.text = string.Empty;
        }

        // 刷新布局
        m_BtGrid01.Reposition();
        // Both grids are repositioned after every SetActive call above, so they lay out only the
        // buttons left visible.
        m_BtGrid02.Reposition();
    }

    public void ClickMoreInfo()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // More info opens the full power UI only for a living player, matching the entry hidden in
        // UpdateInfo.
        if (ObjManager.MainPlayer.IsDie())
        {
            return;
        }

        UIManager.ShowUI(UIInfo.CheckPowerRoot);
    }

    public void ClickBt01()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.IsDie())
        {
            return;
        }

        // 获得建议表
        Tab_BePowerRecommend tabBe_Recommend = TableManager.GetBePowerRecommendByID(m_nRecommendId, 0);
        // The row is looked up again from the stored ID rather than kept, so a click always
        // follows the last stored packet values.
        if (tabBe_Recommend == null)
        {
            return;
        }

        // 获得按钮功能ID
        int btFunctionID01 = tabBe_Recommend.GetClassFirstOptbyIndex(m_nFirstRecommendIndex);
        // ClickBt01 and ClickBt02 use slot one's index with its first and second option; ClickBt03
        // and ClickBt04 do the same for slot two.
        if (btFunctionID01 != -1)
        {
            // 执行按钮功能
            Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
            if (tabBe_Function != null)
            {
                // The function row's FunctionA value is run, with -1 passed as the first argument.
                BePowerListItem.OnFunctionButtonClick(-1, tabBe_Function.FunctionA);
            }
        }
    }

    public void ClickBt02()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.IsDie())
        {
            return;
        }

        // 获得建议表
        Tab_BePowerRecommend tabBe_Recommend = TableManager.GetBePowerRecommendByID(m_nRecommendId, 0);
        if (tabBe_Recommend == null)
        {
            return;
        }

        // 获得按钮功能ID
        int btFunctionID01 = tabBe_Recommend.GetClassSecOptbyIndex(m_nFirstRecommendIndex);
        if (btFunctionID01 != -1)
        {
            // 执行按钮功能
            Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
            if (tabBe_Function != null)
            {
                BePowerListItem.OnFunctionButtonClick(-1, tabBe_Function.FunctionA);
            }
        }
    }

    public void ClickBt03()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.IsDie())
        {
            return;
        }

        // 获得建议表
        Tab_BePowerRecommend tabBe_Recommend = TableManager.GetBePowerRecommendByID(m_nRecommendId, 0);
        if (tabBe_Recommend == null)
        {
            return;
        }

        // 获得按钮功能ID
        int btFunctionID01 = tabBe_Recommend.GetClassFirstOptbyIndex(m_nSecondRecommendIndex);
        if (btFunctionID01 != -1)
        {
            // 执行按钮功能
            Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
            if (tabBe_Function != null)
            {
                BePowerListItem.OnFunctionButtonClick(-1, tabBe_Function.FunctionA);
            }
        }
    }

    public void ClickBt04()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.IsDie())
        {
            return;
        }

        // 获得建议表
        Tab_BePowerRecommend tabBe_Recommend = TableManager.GetBePowerRecommendByID(m_nRecommendId, 0);
        if (tabBe_Recommend == null)
        {
            return;
        }

        // 获得按钮功能ID
        int btFunctionID01 = tabBe_Recommend.GetClassSecOptbyIndex(m_nSecondRecommendIndex);
        // An option ID of -1, or a missing function row, makes the click do nothing.
        if (btFunctionID01 != -1)
        {
            // 执行按钮功能
            Tab_BePowerFunction tabBe_Function = TableManager.GetBePowerFunctionByID(btFunctionID01, 0);
            if (tabBe_Function != null)
            {
                BePowerListItem.OnFunctionButtonClick(-1, tabBe_Function.FunctionA);
            }
        }
    }
}
