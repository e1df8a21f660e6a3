/*
 * Fills one row of the refine-result view for a single attribute slot of a SoulBody. Each value is
 * shown as the level-table base value plus the item's stored offset. Init shows the current values
 * beside newly rolled ones, with colour, up/down arrows and a range. InitUpdateAttr shows only the
 * current values and blanks the new-value side. Both copy the slot's lock flag from the static
 * SoulBodyWindow_GuiJieRet.AttrGuiJieLock array and record the slot index. OnGuiJieLockClick later
 * uses that index to write the toggled flag back and then notify the window, so one of the two
 * init methods must run before a click has any lasting effect.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SoulBodyAttrItem_GuiJieRet : MonoBehaviour
{
    public UILabel      m_NameLabel;
    public UILabel      m_LevelLabel;       //精研等级标签
    public GameObject   m_LockPic;          //洗练未激活标志
    public GameObject   m_MainAttrObject;   //主属性对象
    public GameObject   m_AssistAttrObject; //副属性对象
    public GameObject   m_MainLockObject;   //主属性对象（未激活）
    public GameObject   m_AssistLockObject; //副属性对象（未激活）
    public UILabel  m_MainTypeLabel;             //主属性类名标签
    public UILabel  m_AssistTypeLabel;           //随机属性类名标签
    public UILabel  m_MainAttrLabel;             //主属性值标签
    public UILabel  m_AssistAttrLabel;           //随机属性值标签
    public UILabel  m_NewAssistTypeLabel;        //新的随机属性类名标签
    public UILabel  m_NewMainAttrLabel;          //新的主属性值标签
    public UILabel  m_NewAssistAttrLabel;        //新的随机属性值标签
    public UILabel  m_MainRangeLabel;            //可变化的主属性范围
    public UILabel  m_AssistRangeLabel;          //可变化的随机属性范围
    public GameObject m_MainUpArrow;        //主属性提升箭头
    public GameObject m_MainDownArrow;        //主属性降低箭头
    public GameObject m_AssistUpArrow;        //随机属性提升箭头
    public GameObject m_AssistDownArrow;        //随机属性降低箭头
    /// <summary>
    /// Visible only while the slot is locked; every path that changes m_GuiJieLock calls SetActive
    /// with the new value right after.
    /// </summary>
    public GameObject m_GuiJieLockToggle;       //鬼截属性锁定开关
    /// <summary>
    /// Init shows all of these and InitUpdateAttr hides all of them; every element must be
    /// assigned, because the loops call SetActive on each one without a null check.
    /// </summary>
    public GameObject[]  m_JianTouPic;  //间隔尖头

    /// <summary>
    /// Copy of this slot's entry in the static lock array. It is refreshed on each init of an
    /// active slot and forced to false for an inactive one, in which case the static entry itself
    /// is left unchanged.
    /// </summary>
    private bool m_GuiJieLock;   //洗练属性锁定标识
    /// <summary>
    /// Stays -1 until an init call runs to its end. Any early return keeps the previous index, so
    /// the row can keep pointing at the last slot it showed successfully.
    /// </summary>
    private int m_AttrIndex = -1;               //第几个属性

    //----------------------------------------------------------------
    //属性
    //----------------------------------------------------------------
    public bool GuiJieLock
    {
        get { return m_GuiJieLock; }
    }
    public int AttrIndex
    {
        get { return m_AttrIndex; }
    }

    //----------------------------------------------------------------
    //更新属性进行显示
    //----------------------------------------------------------------
    /// <summary>
    /// 更新属性
    /// </summary>
    /// <param name="soulbody">魂魄对象</param>
    /// <param name="nAttrIndex">更新的第几个属性</param>
    /// <param name="nNewAssistType">新的附属属性的类型</param>
    /// <param name="nNewMainGuiJie">新的主属性值</param>
    /// <param name="nNewAssistGuiJie">新的附属属性值</param>
    public void Init(SoulBody soulbody, int nAttrIndex,int nNewAssistType,int nNewMainGuiJie,int nNewAssistGuiJie)
    {
        //魂魄图鉴信息
        Tab_SoulBody soulbodyTable = TableManager.GetSoulBodyByID(soulbody.Id, 0);
        // The early returns up to the level-table check leave every label, the lock flag and
        // m_AttrIndex as an earlier call left them.
        if (soulbodyTable == null)
            return;

        //确定第几个属性
        if (nAttrIndex < 0 || nAttrIndex >= soulbody.Attrs.Length)
            return;

        //的魂魄属性
        SoulBodyAttr attr = soulbody.Attrs[nAttrIndex];
        if (attr == null)
            return;

        //属性名称
        m_NameLabel.text = SoulBodyTool.GetSoulBodyAttrName(nAttrIndex);

        //显示间隔尖头
        for (int i = 0; i < m_JianTouPic.Length; i++)
        {
            // The separator arrows are shown here because this layout puts current and new values
            // side by side; InitUpdateAttr hides them.
            m_JianTouPic[i].SetActive(true);
        }

        //如果未激活
        if (!attr.IsActive)
        {
            //未激活显示
            m_LockPic.SetActive(true);
            // The new-value labels are not cleared in the inactive branch, so they keep whatever
            // text an earlier call wrote; only the objects that hold them are hidden.
            m_LevelLabel.text   = string.Empty;
            m_MainAttrObject.SetActive(false);
            m_AssistAttrObject.SetActive(false);
            m_MainLockObject.SetActive(true);
            m_AssistLockObject.SetActive(true);
            m_MainUpArrow.SetActive(false);
            m_MainDownArrow.SetActive(false);
            m_AssistUpArrow.SetActive(false);
            m_AssistDownArrow.SetActive(false);

            m_GuiJieLock = false;
            m_GuiJieLockToggle.SetActive(false);
        }
        else
        {
            //级别表
            Tab_SoulBodyAttrLevel attrlevel = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            // A missing level row returns after the name and separator arrows have been set, but
            // before the lock flag and the index are updated.
            if (attrlevel == null)
                return;

            //激活属性
            m_LockPic.SetActive(false);
            m_LevelLabel.text   = StrDictionary.GetClientDictionaryString("#{8508}",attr.Level);
            m_MainAttrObject.SetActive(true);
            m_AssistAttrObject.SetActive(true);
            m_MainLockObject.SetActive(false);
            m_AssistLockObject.SetActive(false);

            //主属性（如果有效）
            if (0 <= soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) && soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                m_MainTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex)]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel,soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex));
                // Shown value = base value for the main type at this level + stored offset. For
                // example, a base of 100 and a MainAttrValue of 15 display "115".
                m_MainAttrLabel.text = (nLevelAttr + attr.MainAttrValue).ToString();
            }

            //随机属性（如果有效）
            if (0 <= attr.AssistAttrType && attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                m_AssistTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attr.AssistAttrType]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, attr.AssistAttrType);
                // The assist type comes from the item itself rather than from the table, and the
                // base is looked up for that type.
                m_AssistAttrLabel.text = (nLevelAttr + attr.AssistAttrValue).ToString();
            }

            //刷新新的（如果有效）
            if (0 <= soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) && soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                // The new main value reuses the same base; only the offset changes to
                // nNewMainGuiJie. The main type never changes in a roll.
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex));

                //格式
                string xFormat = string.Empty;
                // The colour tag is chosen by comparing offsets. Equal offsets leave xFormat empty
                // and give a plain number. For example, a base of 100, a current offset of 15 and
                // a new offset of 20 pick the first tag and display 120 inside it.
                if (nNewMainGuiJie > attr.MainAttrValue)
                    xFormat = "[086A05]";//绿
                if (nNewMainGuiJie < attr.MainAttrValue)
                    xFormat = "[CB2626]";//红

                if (!string.IsNullOrEmpty(xFormat))
                    m_NewMainAttrLabel.text = string.Format("[c]{0}{1}[/c]", xFormat, nLevelAttr + nNewMainGuiJie);
                else
                    m_NewMainAttrLabel.text = (nLevelAttr + nNewMainGuiJie).ToString();

                // The lower bound is the base value; the upper bound is base + (int)(RandomAttrMax
                // × base). For example, a base of 100 and a RandomAttrMax of 1 show "(100~200)".
                m_MainRangeLabel.text = string.Format("({0}~{1})", nLevelAttr, nLevelAttr + (int)((float)attrlevel.RandomAttrMax * (float)nLevelAttr));
            }

            //刷新新的（如果有效）
            if (0 <= nNewAssistType && nNewAssistType < GlobeVar.CombatAttrDic.Length)
            {
                // The new assist type may differ from the current one, so its name and base value
                // both come from nNewAssistType.
                m_NewAssistTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[nNewAssistType]);

                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, nNewAssistType);

                //格式
                string xFormat = string.Empty;
                // Colour is applied only when the assist type is unchanged. After a type change,
                // the offsets belong to different attributes and the new value is shown as a plain
                // number.
                if (attr.AssistAttrType == nNewAssistType && nNewAssistGuiJie > attr.AssistAttrValue)
                    xFormat = "[086A05]";//绿
                if (attr.AssistAttrType == nNewAssistType && nNewAssistGuiJie < attr.AssistAttrValue)
                    xFormat = "[CB2626]";//红

                if (!string.IsNullOrEmpty(xFormat))
                    m_NewAssistAttrLabel.text = string.Format("[c]{0}{1}[/c]", xFormat, nLevelAttr + nNewAssistGuiJie);
                else
                    m_NewAssistAttrLabel.text = (nLevelAttr + nNewAssistGuiJie).ToString();

                // The assist range is built from the new type's base value, not from the current
                // type's.
                m_AssistRangeLabel.text = string.Format("({0}~{1})", nLevelAttr, nLevelAttr + (int)((float)attrlevel.RandomAttrMax * (float)nLevelAttr));
            }

            //提升降低箭头
            m_MainUpArrow.SetActive(nNewMainGuiJie>attr.MainAttrValue);
            // The main arrows follow the same comparison as the colour tag, so equal offsets hide
            // both arrows.
            m_MainDownArrow.SetActive(nNewMainGuiJie < attr.MainAttrValue);
            // As with the colour, the assist arrows appear only when the type is unchanged; a
            // changed type hides both.
            m_AssistUpArrow.SetActive(attr.AssistAttrType == nNewAssistType && nNewAssistGuiJie > attr.AssistAttrValue);
            m_AssistDownArrow.SetActive(attr.AssistAttrType == nNewAssistType && nNewAssistGuiJie < attr.AssistAttrValue);

            //鬼截锁定
            m_GuiJieLock = SoulBodyWindow_GuiJieRet.AttrGuiJieLock[nAttrIndex];
            m_GuiJieLockToggle.SetActive(m_GuiJieLock);
        }

        //更新属性Index
        m_AttrIndex = nAttrIndex;
    }

    /// <summary>
    /// 更新属性-原始化
    /// </summary>
    /// <param name="soulbody">魂魄对象</param>
    /// <param name="nAttrIndex">更新的第几个属性</param>
    public void InitUpdateAttr(SoulBody soulbody, int nAttrIndex)
    {
        //魂魄图鉴信息
        Tab_SoulBody soulbodyTable = TableManager.GetSoulBodyByID(soulbody.Id, 0);
        if (soulbodyTable == null)
            return;

        //确定第几个属性
        if (nAttrIndex < 0 || nAttrIndex >= soulbody.Attrs.Length)
            return;

        //的魂魄属性
        SoulBodyAttr attr = soulbody.Attrs[nAttrIndex];
        if (attr == null)
            return;

        //属性名称
        m_NameLabel.text = SoulBodyTool.GetSoulBodyAttrName(nAttrIndex);

        //隐藏间隔尖头
        for (int i = 0; i < m_JianTouPic.Length; i++)
        {
            // Hiding the separators turns the row into a current-values-only layout.
            m_JianTouPic[i].SetActive(false);
        }

        //如果未激活
        if (!attr.IsActive)
        {
            //未激活显示
            m_LockPic.SetActive(true);
            // This is the same inactive display as in Init, including forcing the local lock flag
            // off without touching the static entry.
            m_LevelLabel.text = string.Empty;
            m_MainAttrObject.SetActive(false);
            m_AssistAttrObject.SetActive(false);
            m_MainLockObject.SetActive(true);
            m_AssistLockObject.SetActive(true);
            m_MainUpArrow.SetActive(false);
            m_MainDownArrow.SetActive(false);
            m_AssistUpArrow.SetActive(false);
            m_AssistDownArrow.SetActive(false);

            m_GuiJieLock = false;
            m_GuiJieLockToggle.SetActive(false);
        }
        else
        {
            //级别表
            Tab_SoulBodyAttrLevel attrlevel = TableManager.GetSoulBodyAttrLevelByID(attr.Level, 0);
            // As in Init, a missing level row returns before the lock flag and index are updated.
            if (attrlevel == null)
                return;

            //激活属性
            m_LockPic.SetActive(false);
            m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{8508}", attr.Level);
            m_MainAttrObject.SetActive(true);
            m_AssistAttrObject.SetActive(true);
            m_MainLockObject.SetActive(false);
            m_AssistLockObject.SetActive(false);

            //主属性（如果有效）
            if (0 <= soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) && soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex) < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                m_MainTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex)]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, soulbodyTable.GetMainAttrTypebyIndex(nAttrIndex));
                m_MainAttrLabel.text = (nLevelAttr + attr.MainAttrValue).ToString();
            }

            //随机属性（如果有效）
            if (0 <= attr.AssistAttrType && attr.AssistAttrType < GlobeVar.CombatAttrDic.Length)
            {
                //类名
                m_AssistTypeLabel.text = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[attr.AssistAttrType]);

                //属性值
                int nLevelAttr = SoulBodyTool.GetAttrLevelValue(attrlevel, attr.AssistAttrType);
                m_AssistAttrLabel.text = (nLevelAttr + attr.AssistAttrValue).ToString();
            }

            //清空新的属性
            m_NewMainAttrLabel.text = string.Empty;
            // Clearing every new-value and range label stops values from an earlier Init from
            // lingering next to the current ones.
            m_NewAssistTypeLabel.text = string.Empty;
            m_NewAssistAttrLabel.text = string.Empty;
            m_MainRangeLabel.text = string.Empty;
            m_AssistRangeLabel.text = string.Empty;

            //提升降低箭头
            m_MainUpArrow.SetActive(false);
            // All four arrows are hidden, since there is no new value to compare against.
            m_MainDownArrow.SetActive(false);
            m_AssistUpArrow.SetActive(false);
            m_AssistDownArrow.SetActive(false);

            //鬼截锁定
            m_GuiJieLock = SoulBodyWindow_GuiJieRet.AttrGuiJieLock[nAttrIndex];
            // The lock state is read from the static array the same way as in Init, so it survives
            // switching between the two layouts.
            m_GuiJieLockToggle.SetActive(m_GuiJieLock);
        }

        //更新属性Index
        m_AttrIndex = nAttrIndex;
    }

    //----------------------------------------------------------------
    //锁定点击
    //----------------------------------------------------------------
    /// <summary>
    /// 锁定点击
    /// </summary>
    public void OnGuiJieLockClick()
    {
        // Without the window instance the click does nothing; the lock count and the notification
        // both depend on it.
        if (SoulBodyWindow_GuiJieRet.Instance() == null)
            return;

        // Only a change from unlocked to locked is capped; unlocking is always allowed. For
        // example, with a maximum of 2 and 2 slots already locked, 2 + 1 > 2 shows the notice and
        // nothing changes.
        if (m_GuiJieLock == false
            && SoulBodyWindow_GuiJieRet.Instance().GetAttrGuiJieLockCount() + 1 > GlobeVar._GameConfig.m_SoulBodyGuijieMaxLockAttrNum)
        {
            string str = StrDictionary.GetClientDictionaryString("#{8782}", GlobeVar._GameConfig.m_SoulBodyGuijieMaxLockAttrNum);
            Utils.CentreNotice(str, false);
            return;
        }

        //切换状态
        m_GuiJieLock = !m_GuiJieLock;
        // The local flag and toggle flip first. The static entry is then written, skipped while
        // the index is -1 or out of range, and only after that is the window notified, so it reads
        // the updated array.
        m_GuiJieLockToggle.SetActive(m_GuiJieLock);

        //记住状态
        if (0 <= m_AttrIndex && m_AttrIndex < SoulBodyWindow_GuiJieRet.AttrGuiJieLock.Length)
            SoulBodyWindow_GuiJieRet.AttrGuiJieLock[m_AttrIndex] = m_GuiJieLock;

        //Controller反应
        if (SoulBodyWindow_GuiJieRet.Instance() != null)
            SoulBodyWindow_GuiJieRet.Instance().HandleAttrGuiJieLockClick();
    }
}
