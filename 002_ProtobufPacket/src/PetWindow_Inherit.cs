/*
 * Drives a fellow inheritance window in which the fellow currently selected in PetController
 * receives properties from a second, material fellow picked from a choose list. OnEnable clears
 * the material, refreshes both slots and the cost labels, hides the two sub-panels and subscribes
 * to selection and backpack events, which OnDisable removes again. A material is picked through
 * OnClickOpenChoosePanel, InitChooseFellowList, OnClickChooseMaterialFellow and
 * OnClickChoosePanelOk. OnClickInherit validates the pair and opens a preview filled by
 * UpdateInheritPanelData. OnClickConfirmInherit checks the ticked options and hands
 * OnClickConfirmInheritOk to a silver cost prompt; that callback sends CG_FELLOW_INHERIT_PAK. All
 * steps share m_CurFellow and m_MaterialFellow.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.Table;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;

public class PetWindow_Inherit : MonoBehaviour
{
    public UISprite m_CurFellowIcon;
    public UISprite m_CurFellowQuality;
    public UILabel m_CurFellowName;
    public UILabel m_CurFellowLevel;
    /// <summary>
    /// Filled in order by SetFellowAttr; labels beyond the lines it builds are hidden, and lines
    /// beyond the label count are not shown.
    /// </summary>
    public UILabel[] m_CurFellowAttr;
    public UISprite m_MaterialFellowIcon;
    public UISprite m_MaterialFellowQuality;
    public UISprite m_MaterialAddSprite;//加号
    public UILabel m_MaterialFellowName;
    public UILabel m_MaterialFellowLevel;
    public UILabel[] m_MaterialFellowAttr;
    public UILabel m_MoneyNumLabel;
    public UILabel m_ItemNumLabel;
    public GameObject m_InheritPanel;
    public UILabel m_InheritStarDesc;
    public UILabel m_InheritCloseDesc;
    public UILabel m_InheritSkillDesc;
    public UILabel m_InheritExpDesc;
    public UILabel m_InheritFreePointDesc;
    public UILabel m_InheritPayPointDesc;
    public UILabel m_InheritZizhi1Desc;
    public UILabel m_InheritZizhi2Desc;
    public UILabel m_InheritModel1Desc;
    public UILabel m_InheritModel2Desc;
    public UIToggle m_InheritStarToggle;
    public UIToggle m_InheritCloseToggle;
    public UIToggle m_InheritSkillToggle;
    public UIToggle m_InheritExpToggle;
    public UIToggle m_InheritFreePointToggle;
    public UIToggle m_InheritPayPointToggle;
    public UIToggle m_InheritZizhi1Toggle;
    public UIToggle m_InheritZizhi2Toggle;
    public UIToggle m_InheritModel1Toggle;
    public UIToggle m_InheritModel2Toggle;
    public GameObject m_ChooseFellowPanel;
    /// <summary>
    /// Template cloned once per candidate fellow into m_ChooseFellowGrid.
    /// </summary>
    public PetInheritItem m_PetInheritItem;
    public UIGrid m_ChooseFellowGrid;
    /// <summary>
    /// Receiving fellow, copied from PetController's current selection; null when nothing is
    /// selected, and every check and the packet read it.
    /// </summary>
    private Fellow m_CurFellow;
    /// <summary>
    /// Set only by OnClickChooseMaterialFellow; cleared on enable, on cancel and whenever
    /// UpdateCurFellowData runs with a controller present.
    /// </summary>
    private Fellow m_MaterialFellow;
    /// <summary>
    /// Items built by the last InitChooseFellowList call, scanned to mark which one is chosen.
    /// </summary>
    private List<PetInheritItem> m_PetInheritItemList = new List<PetInheritItem>();
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null before Awake or after
    /// destruction.
    /// </summary>
    private static PetWindow_Inherit m_Instance = null;
    public static PetWindow_Inherit Instance() { return m_Instance; }
    void Awake() { m_Instance = this; }

	void OnEnable()
    {
        // Cleared before UpdateMaterialFellowData so each opening starts with an empty material
        // slot showing the plus sprite.
        m_MaterialFellow = null;
        m_PetInheritItemList.Clear();
        UpdateCurFellowData();
        UpdateMaterialFellowData();
        UpdateMoneyData();
        UpdateItemData();
        m_InheritPanel.SetActive(false);
        m_ChooseFellowPanel.SetActive(false);
        // Subscriptions added here and removed in OnDisable, so a hidden window stops reacting and
        // each enable adds exactly one handler of each.
        PetController.delFellowClick += UpdateCurFellowData;
        PlayerData.delegateBackPackItemChanged += UpdateItemData;
	}

    void OnDisable()
    {
        PetController.delFellowClick -= UpdateCurFellowData;
        PlayerData.delegateBackPackItemChanged -= UpdateItemData;
    }

    void OnDestroy() { m_Instance = null; }

    /// <summary>
    /// 更新当前选中仙灵数据
    /// </summary>
    public void UpdateCurFellowData()
    {
        // Without a controller nothing is refreshed, and the material choice is left as it was.
        if (PetController.Instance() != null)
        {
            Fellow fellow = PetController.Instance().m_CurSelectFellow;
            if (fellow != null)
            {
                m_CurFellow = fellow;
                m_CurFellowIcon.gameObject.SetActive(true);
                fellow.SetIcon(m_CurFellowIcon);
                m_CurFellowQuality.gameObject.SetActive(true);
                m_CurFellowQuality.spriteName = fellow.GetQualityIcon();
                m_CurFellowName.text = fellow.Name;
                m_CurFellowLevel.text = fellow.GetLevelStr();
                SetFellowAttr(fellow, m_CurFellowAttr);
            }
            else
            {
                m_CurFellow = null;
                m_CurFellowIcon.gameObject.SetActive(false);
                m_CurFellowQuality.gameObject.SetActive(false);
                m_CurFellowName.text = string.Empty;
                m_CurFellowLevel.text = string.Empty;
                // Empty slot: every attribute label is hidden rather than blanked.
                for (int i = 0; i < m_CurFellowAttr.Length; i++)
                {
                    m_CurFellowAttr[i].gameObject.SetActive(false);
                }
            }
            // Material is dropped on every refresh because eligibility depends on the current
            // fellow; a material picked against a previous fellow would otherwise stay selected.
            m_MaterialFellow = null;
            UpdateMaterialFellowData();
        }
    }

    /// <summary>
    /// 更新材料仙灵数据
    /// </summary>
    public void UpdateMaterialFellowData()
    {
        if (m_MaterialFellow != null)
        {
            m_MaterialAddSprite.gameObject.SetActive(false);
            m_MaterialFellowIcon.gameObject.SetActive(true);
            m_MaterialFellow.SetIcon(m_MaterialFellowIcon);
            m_MaterialFellowQuality.gameObject.SetActive(true);
            m_MaterialFellowQuality.spriteName = m_MaterialFellow.GetQualityIcon();
            m_MaterialFellowName.text = m_MaterialFellow.Name;
            m_MaterialFellowLevel.text = m_MaterialFellow.GetLevelStr();
            SetFellowAttr(m_MaterialFellow, m_MaterialFellowAttr);
        }
        else
        {
            m_MaterialAddSprite.gameObject.SetActive(true);
            m_MaterialFellowIcon.gameObject.SetActive(false);
            m_MaterialFellowQuality.gameObject.SetActive(false);
            m_MaterialFellowName.text = string.Empty;
            m_MaterialFellowLevel.text = string.Empty;
            for (int i = 0; i < m_MaterialFellowAttr.Length; i++)
            {
                m_MaterialFellowAttr[i].gameObject.SetActive(false);
            }
        }
    }

    public void UpdateMoneyData()
    {
        // Shows the fixed 500000 in large-number format, the same amount OnClickInherit requires
        // and OnClickConfirmInherit passes to TryCostSilver.
        m_MoneyNumLabel.text = Utils.ConvertLargeNumToString_10000(500000);
    }

    /// <summary>
    /// 更新传承道具数量
    /// </summary>
    public void UpdateItemData()
    {
        int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_INHERIT_ITEM_ID);
        // Shows the held count of the inherit item over one, e.g. 3 held gives "3/1"; both inherit
        // steps require at least one.
        m_ItemNumLabel.text = string.Format("{0}/{1}", num, 1);
    }

    /// <summary>
    /// Builds display lines in a fixed order: main aptitude, assist aptitude, star, close value,
    /// pay point, growth, then one line per skill. Labels take lines by index. With three
    /// resolvable skills there are nine lines; eight labels drop the last skill line, and ten
    /// labels hide the tenth.
    /// </summary>
    public void SetFellowAttr(Fellow fellow, UILabel[] attrLabel)
    {
        List<string> labelList = new List<string>();

        //主资质
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8162}", fellow.GetMainZzName(), fellow.GetMainZzValue(), fellow.GetMainZzMaxValue()));
        //辅助资质
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8163}", fellow.GetAssistZzName(), fellow.GetAssistZzValue(), fellow.GetAssistZzMaxValue()));
        //星级
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8158}", fellow.StarLevel));
        //亲密度
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8159}", fellow.CloseValue));
        //付费点数
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8160}", fellow.PayPoint));
        //成长
        labelList.Add(StrDictionary.GetClientDictionaryString("#{8164}", fellow.GrowthRate));
        //技能
        for (int i = 0; i < fellow.Skills.Length; i++)
        {
            int skillId = fellow.Skills[i];
            // -1 marks an empty skill slot. A skill is listed only when the SkillEx, SkillBase and
            // FellowSkill lookups all succeed; otherwise it is left out and later lines move up.
            if (skillId != -1)
            {
                Tab_SkillEx skillEx = TableManager.GetSkillExByID(skillId, 0);
                if (skillEx != null)
                {
                    Tab_SkillBase skillBase = TableManager.GetSkillBaseByID(skillEx.SkillBaseId, 0);
                    if (skillBase != null)
                    {
                        string skillName = skillBase.Name;
                        Tab_FellowSkill fellowSkill = TableManager.GetFellowSkillByID(skillId, 0);
                        if (fellowSkill!=null)
                        {
                            int skillLv=fellowSkill.Level;
                            labelList.Add(StrDictionary.GetClientDictionaryString("#{8161}", skillName, skillLv));
                        }
                    }
                }
            }
        }

        for (int i = 0; i < attrLabel.Length; i++)
        {
            // Index within the built lines: label shows that line; otherwise the label is hidden.
            if (i >= 0 && i < labelList.Count)
            {
                attrLabel[i].text = labelList[i];
                attrLabel[i].gameObject.SetActive(true);
            }
            else
            {
                attrLabel[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 获取传承道具
    /// </summary>
    public void OnClickAddItem()
    {
        // A temporary Item carrying only DataID supplies the item's name as the shop search words.
        YuanBaoShopWindow.SetDefaultSearchWords(new Item() { DataID = GlobeVar.FELLOW_INHERIT_ITEM_ID }.GetName());
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
        // Stores the inherit tab and the current fellow's guid in PetController statics and sets
        // PetController.OpenUIWithTab as UIManager's after-start delegate.
        PetController.s_tabpage = PetController.TABPAGE.INHERIT;
        if (m_CurFellow != null)
        {
            PetController.s_selectguid = m_CurFellow.Guid;
        }
        UIManager.m_delAfterStart = PetController.OpenUIWithTab;
    }

    /// <summary>
    /// 传承属性
    /// </summary>
    public void OnClickInherit()
    {
        // Checks run in order: current fellow, material fellow, neither Called, same astrology
        // type, main attribute comparison, at least one item, enough silver. The first failure
        // shows its notice and stops.
        if (m_CurFellow == null)
        {
            Utils.CentreNotice(8170, false);
            return;
        }
        if (m_MaterialFellow == null)
        {
            Utils.CentreNotice(8171, false);
            return;
        }
        if (m_CurFellow.Called || m_MaterialFellow.Called)
        {
            Utils.CentreNotice(8173, false);
            return;
        }
        if (m_CurFellow.GetAstrologyTypeId() != m_MaterialFellow.GetAstrologyTypeId())
        {
            Utils.CentreNotice(8181, false);
            return;
        }
        // For each main attribute flag the current fellow has, its max must be at least the
        // material's; e.g. Douzhi main with max 80 against a material max of 90 is rejected.
        // IsCanInheritFellow applies the opposite comparison to flag list entries.
        if ((m_CurFellow.IsDouzhiMainAttr() && m_CurFellow.GetMaxDouzhi() < m_MaterialFellow.GetMaxDouzhi())
        || (m_CurFellow.IsJiantiMainAttr() && m_CurFellow.GetMaxJianti() < m_MaterialFellow.GetMaxJianti())
        || (m_CurFellow.IsZhongxinMainAttr() && m_CurFellow.GetMaxZhongxin() < m_MaterialFellow.GetMaxZhongxin())
        || (m_CurFellow.IsLingdongMainAttr() && m_CurFellow.GetMaxLingdong() < m_MaterialFellow.GetMaxLingdong()))
        {
            Utils.CentreNotice(8176, false);
            return;
        }
        int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_INHERIT_ITEM_ID);

        if (num <= 0)
        {
            Utils.CentreNotice(8174, false);
            return;
        }
        // Total available silver must reach the same fixed 500000 shown by UpdateMoneyData.
        long silverAll = GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin();
        if (silverAll < 500000)
        {
            Utils.CentreNotice(8175, false);
            return;
        }
        m_InheritPanel.SetActive(true);
        UpdateInheritPanelData();
    }

    /// <summary>
    /// Fills the preview panel describing what each part of the result will come from; it hides the
    /// panel if either fellow is missing.
    /// </summary>
    public void UpdateInheritPanelData()
    {
        if (m_CurFellow == null || m_MaterialFellow == null)
        {
            m_InheritPanel.SetActive(false);
            return;
        }
        string nameMain = m_CurFellow.Name;
        string nameAssit = m_MaterialFellow.Name;
        string nameStarLevel = string.Empty;
        int starLevel = 0;
        // Higher star level wins, and a tie goes to the current fellow; e.g. 3 against 5 names the
        // material with 5.
        if (m_CurFellow.StarLevel >= m_MaterialFellow.StarLevel)
        {
            nameStarLevel = m_CurFellow.Name;
            starLevel = m_CurFellow.StarLevel;
        }
        else
        {
            nameStarLevel = m_MaterialFellow.Name;
            starLevel = m_MaterialFellow.StarLevel;
        }
        m_InheritStarDesc.text = StrDictionary.GetClientDictionaryString("#{8182}", nameStarLevel, starLevel);

        // Close values are summed, e.g. 120 + 80 = 200. gfellow is a scratch Fellow with the
        // current fellow's DataId, used to compute close level, free points and pay point room
        // without touching either real fellow.
        int closeValue = m_CurFellow.CloseValue + m_MaterialFellow.CloseValue;
        Fellow gfellow=new Fellow();
        gfellow.DataId = m_CurFellow.DataId;
        gfellow.CloseValue = closeValue;
        m_InheritCloseDesc.text = StrDictionary.GetClientDictionaryString("#{8183}", gfellow.GetCloseLevel());

        // The skill text is headed by the material's name and lists only the material's skills,
        // skipping -1 slots.
        string skillDesc = StrDictionary.GetClientDictionaryString("#{8184}", nameAssit);
        for (int i = 0; i < m_MaterialFellow.Skills.Length; i++)
        {
            int skillId = m_MaterialFellow.Skills[i];
            if (skillId != -1)
            {
                skillDesc += StrDictionary.GetClientDictionaryString("#{8156}", Fellow.GetSkillName(skillId), Fellow.GetSkillLevel(skillId));
            }
        }
        m_InheritSkillDesc.text = skillDesc;
        //经验等级
        string expName = string.Empty;
        int fellowLevel = 0;
        // Higher level wins; at equal level the higher Exp wins, and a full tie goes to the
        // current fellow. E.g. both level 40 with Exp 100 and 300 picks the material. The winner's
        // Level and Exp are copied into gfellow.
        if (m_CurFellow.Level > m_MaterialFellow.Level)
        {
            expName = nameMain;
            fellowLevel = m_CurFellow.Level;
            gfellow.Level = m_CurFellow.Level;
            gfellow.Exp = m_CurFellow.Exp;
        }
        else if (m_CurFellow.Level == m_MaterialFellow.Level)
        {
            if (m_CurFellow.Exp >= m_MaterialFellow.Exp)
            {
                expName = nameMain;
                fellowLevel = m_CurFellow.Level;
                gfellow.Level = m_CurFellow.Level;
                gfellow.Exp = m_CurFellow.Exp;
            }
            else
            {
                expName = nameAssit;
                fellowLevel = m_MaterialFellow.Level;
                gfellow.Level = m_MaterialFellow.Level;
                gfellow.Exp = m_MaterialFellow.Exp;
            }
        }
        else
        {
            expName = nameAssit;
            fellowLevel = m_MaterialFellow.Level;
            gfellow.Level = m_MaterialFellow.Level;
            gfellow.Exp = m_MaterialFellow.Exp;
        }

        m_InheritExpDesc.text = StrDictionary.GetClientDictionaryString("#{8185}", expName, Utils.GetLevelName(fellowLevel));

        //自由点数
        m_InheritFreePointDesc.text = StrDictionary.GetClientDictionaryString("#{8186}", expName, gfellow.GetTotalFreePoint());

        //付费点数
        gfellow.PayPoint = m_CurFellow.PayPoint;
        // Room left for pay points is computed on gfellow holding the current fellow's points, and
        // the material's points are capped to it. E.g. current 10, room 5, material 8: mentionNum
        // 5, shown as 15 out of 15.
        int toalNum = gfellow.GetLeftPayPoint();
        int mentionNum = m_MaterialFellow.PayPoint;
        mentionNum = mentionNum > toalNum ? toalNum : mentionNum;
        int num = m_CurFellow.PayPoint + mentionNum;
        m_InheritPayPointDesc.text = StrDictionary.GetClientDictionaryString("#{8187}", num, toalNum + gfellow.PayPoint);

        //资质，可选择一方的资质继承
        m_InheritZizhi1Desc.text = StrDictionary.GetClientDictionaryString("#{8189}", nameMain);
        // Both aptitude options are always offered, one per fellow; the two toggles are kept
        // exclusive by the OnValueChangeZizhi handlers.
        m_InheritZizhi2Desc.text = StrDictionary.GetClientDictionaryString("#{8189}", nameAssit);

        //外形，可选择一方的外形继承
        if (m_MaterialFellow.IllusionID != -1)
        {
            // A second appearance option appears only when the material's IllusionID is not -1;
            // otherwise only the current fellow's option is shown, and confirmation then requires
            // Model1.
            m_InheritModel1Desc.text = StrDictionary.GetClientDictionaryString("#{8189}", nameMain);
            m_InheritModel2Desc.text = StrDictionary.GetClientDictionaryString("#{8189}", nameAssit);
            m_InheritModel2Desc.gameObject.SetActive(true);
            m_InheritModel2Toggle.gameObject.SetActive(true);
        }
        else
        {
            m_InheritModel1Desc.text = StrDictionary.GetClientDictionaryString("#{8189}", nameMain);
            m_InheritModel2Desc.gameObject.SetActive(false);
            m_InheritModel2Toggle.gameObject.SetActive(false);
        }
        // Toggles are reset after every fill, so each preview starts fully unticked.
        ClearInheritPanelToggle();
    }

    public void ClearInheritPanelToggle()
    {
        m_InheritStarToggle.value = false;
        m_InheritCloseToggle.value = false;
        m_InheritSkillToggle.value = false;
        m_InheritExpToggle.value = false;
        m_InheritFreePointToggle.value = false;
        m_InheritPayPointToggle.value = false;
        m_InheritZizhi1Toggle.value = false;
        m_InheritZizhi2Toggle.value = false;
        m_InheritModel1Toggle.value = false;
        m_InheritModel2Toggle.value = false;
    }

    public void OnClickCloseInheritPanel()
    {
        m_InheritPanel.SetActive(false);
    }

    /// <summary>
    /// Rechecks the pair and the ticked options, then passes the fixed 500000 cost and
    /// OnClickConfirmInheritOk to MessageBoxController.TryCostSilver, leaving the silver check to
    /// that call.
    /// </summary>
    public void OnClickConfirmInherit()
    {
        if (m_CurFellow == null)
        {
            Utils.CentreNotice(8170, false);
            return;
        }
        if (m_MaterialFellow == null)
        {
            Utils.CentreNotice(8171, false);
            return;
        }
        if (m_CurFellow.Called || m_MaterialFellow.Called)
        {
            Utils.CentreNotice(8173, false);
            return;
        }
        // The six fixed-rule toggles work as acknowledgements: any unticked one blocks with notice
        // 8178.
        if (!m_InheritStarToggle.value||!m_InheritCloseToggle.value || !m_InheritSkillToggle.value
            ||!m_InheritExpToggle.value||!m_InheritFreePointToggle.value||!m_InheritPayPointToggle.value)
        {
            Utils.CentreNotice(8178, false);
            return;
        }
        if (!m_InheritZizhi1Toggle.value && !m_InheritZizhi2Toggle.value)
        {
            Utils.CentreNotice(8179, false);
            return;
        }
        if (m_MaterialFellow.IllusionID != -1)
        {
            if (!m_InheritModel1Toggle.value && !m_InheritModel2Toggle.value)
            {
                Utils.CentreNotice(8180, false);
                return;
            }
        }
        else
        {
            if (!m_InheritModel1Toggle.value)
            {
                Utils.CentreNotice(8180, false);
                return;
            }
        }
        int num = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_INHERIT_ITEM_ID);

        if (num <= 0)
        {
            Utils.CentreNotice(8174, false);
            return;
        }
        // Null is passed as the third argument alongside the success callback.
        MessageBoxController.TryCostSilver(500000, OnClickConfirmInheritOk,null);
    }
    /// <summary>
    /// Rechecks both fellows because selection can change between the prompt and this callback,
    /// e.g. delFellowClick runs UpdateCurFellowData, which clears the material.
    /// </summary>
    public void OnClickConfirmInheritOk()
    {
        if (m_CurFellow == null)
        {
            Utils.CentreNotice(8170, false);
            return;
        }
        if (m_MaterialFellow == null)
        {
            Utils.CentreNotice(8171, false);
            return;
        }
        CG_FELLOW_INHERIT_PAK packet = new CG_FELLOW_INHERIT_PAK();
        packet.data.MainFellowGuid = m_CurFellow.Guid;
        packet.data.MaterialFellowGuid = m_MaterialFellow.Guid;
        // True keeps the current fellow's aptitude or appearance. False means the material's,
        // since confirmation required one of each pair to be ticked.
        packet.data.IsUseMainFellowZizhi = m_InheritZizhi1Toggle.value;
        packet.data.IsUseMainFellowModel = m_InheritModel1Toggle.value;
        packet.SendPacket();
        // Only the panel is closed here; the fellow slots are not refreshed.
        m_InheritPanel.SetActive(false);
    }

    /// <summary>
    /// Ticking one aptitude toggle unticks the other. Unticking does not tick the other, so both
    /// can end up off, which confirmation rejects with notice 8179.
    /// </summary>
    public void OnValueChangeZizhi1()
    {
        if (m_InheritZizhi1Toggle.value)
        {
            m_InheritZizhi2Toggle.value = false;
        }
    }

    public void OnValueChangeZizhi2()
    {
        if (m_InheritZizhi2Toggle.value)
        {
            m_InheritZizhi1Toggle.value = false;
        }
    }

    /// <summary>
    /// Same exclusivity for the appearance toggles.
    /// </summary>
    public void OnValueChangeModel1()
    {
        if (m_InheritModel1Toggle.value)
        {
            m_InheritModel2Toggle.value = false;
        }
    }

    public void OnValueChangeModel2()
    {
        if (m_InheritModel2Toggle.value)
        {
            m_InheritModel1Toggle.value = false;
        }
    }

    /// <summary>
    /// 点击 选择仙灵
    /// </summary>
    public void OnClickOpenChoosePanel()
    {
        // The list is rebuilt on every opening, so eligibility reflects the current fellow at that
        // moment.
        m_ChooseFellowPanel.gameObject.SetActive(true);
        InitChooseFellowList();
    }

    /// <summary>
    /// 点击确定
    /// </summary>
    public void OnClickChoosePanelOk()
    {
        // Only closes and redraws the slot; m_MaterialFellow was already set by list clicks, and
        // no eligibility check is made here.
        m_ChooseFellowPanel.gameObject.SetActive(false);
        UpdateMaterialFellowData();
    }
    /// <summary>
    /// 点击取消
    /// </summary>
    public void OnClickChoosePanelCancel()
    {
        m_ChooseFellowPanel.gameObject.SetActive(false);
        // Discards any pick, including one kept from before the panel was opened.
        m_MaterialFellow = null;
        UpdateMaterialFellowData();
    }

    /// <summary>
    /// 初始化选择被继承的仙灵的列表
    /// </summary>
    public void InitChooseFellowList()
    {
        // Drops tracked items and clears the grid's children before cloning, so repeated openings
        // do not stack entries.
        m_PetInheritItemList.Clear();
        Utils.CleanGrid(m_ChooseFellowGrid.gameObject);
        List<Fellow> list = GameManager.PlayerDataPool.FellowPack.GetSortList();
        for (int i = 0; i < list.Count; i++)
        {
            Fellow fellow = list[i];
            if (fellow != null && fellow.IsValid())
            {
                // The current fellow is skipped by Guid so it cannot be chosen as its own
                // material.
                if (m_CurFellow != null && fellow.Guid == m_CurFellow.Guid)
                {
                    continue;
                }
                // Clone names come from 1000 plus the sorted-list index, e.g. index 3 gives
                // "1003"; skipped fellows leave gaps in the numbering.
                GameObject fellowItem = AssetManager.InstantiateObjToParent(m_PetInheritItem.gameObject, m_ChooseFellowGrid.gameObject.transform, (1000 + i).ToString());
                if (fellowItem != null)
                {
                    PetInheritItem petInheritItem = fellowItem.GetComponent<PetInheritItem>();
                    if (petInheritItem != null)
                    {
                        // Each entry gets its fellow and the IsCanInheritFellow result.
                        petInheritItem.Init(fellow, IsCanInheritFellow(fellow));
                        m_PetInheritItemList.Add(petInheritItem);
                    }
                }
            }
        }
        // Lays the grid out once, after all clones are added.
        m_ChooseFellowGrid.Reposition();
    }

    /// <summary>
    /// 选择被继承的仙灵
    /// </summary>
    /// <param name="fellow"></param>
    public void OnClickChooseMaterialFellow(Fellow fellow)
    {
        // Null is ignored. Otherwise the fellow becomes the material without any eligibility
        // check, and only the entry with the matching guid is marked chosen.
        if (fellow != null)
        {
            m_MaterialFellow = fellow;
            for (int i = 0; i < m_PetInheritItemList.Count; i++)
            {
                if (m_PetInheritItemList[i].GetFellowGuid() == fellow.Guid)
                {
                    m_PetInheritItemList[i].Choose();
                }
                else
                {
                    m_PetInheritItemList[i].UnChoose();
                }
            }
        }
    }

    /// <summary>
    /// 是否可以被继承
    /// </summary>
    /// <param name="materialFellow"></param>
    /// <returns></returns>
    public bool IsCanInheritFellow(Fellow materialFellow)
    {
        // True only when both fellows exist, share an astrology type, and for some main attribute
        // flag of the current fellow its max is at least the material's. E.g. Jianti main with max
        // 70 against 60 gives true. A current fellow with none of the four flags gives false.
        if (m_CurFellow != null && materialFellow != null && m_CurFellow.GetAstrologyTypeId() == materialFellow.GetAstrologyTypeId())
        {
                if (m_CurFellow.IsDouzhiMainAttr() && m_CurFellow.GetMaxDouzhi() >= materialFellow.GetMaxDouzhi())
                {
                    return true;
                }
                if (m_CurFellow.IsJiantiMainAttr() && m_CurFellow.GetMaxJianti() >= materialFellow.GetMaxJianti())
                {
                    return true;
                }
                if (m_CurFellow.IsZhongxinMainAttr() && m_CurFellow.GetMaxZhongxin() >= materialFellow.GetMaxZhongxin())
                {
                    return true;
                }
                if (m_CurFellow.IsLingdongMainAttr() && m_CurFellow.GetMaxLingdong() >= materialFellow.GetMaxLingdong())
                {
                    return true;
                }
        }
        return false;
    }

    /// <summary>
    /// 打开说明面板
    /// </summary>
    public void OnClickOpenDesc()
    {
        if (PetController.Instance() != null)
        {
            // Passes two client dictionary strings to the controller's explain panel; nothing
            // opens when no controller exists.
            PetController.Instance().ShowExplain(StrDictionary.GetClientDictionaryString("#{8154}"), StrDictionary.GetClientDictionaryString("#{8489}"));
        }
    }
}
