/*
 * Shows a skill tooltip, either for one of the main player's auto-skill slots or for a single
 * skill. ShowSkillTip packs both ids into a SkillTipsPara object and passes it through
 * UIManager.ShowUI as the callback parameter. It does not use static fields. The callback casts
 * the parameter back and calls ShowTooltips on the instance that Awake registered through
 * UIControllerBase. ShowTooltips fills the name, icon and description from the player's data pool
 * and the skill tables.
 */
using Games.Table;
using UnityEngine;

public class SkillTipsInfo : UIControllerBase<SkillTipsInfo>
{
    public UILabel m_Label_Name;

    public UILabel m_Label_Desc;

    public UISprite m_Sprite_Icon;

    private int m_nSkillId = -1;

    private int m_nAutoIndex = -1;

    /// <summary>
    /// Carries both ids to the callback. A default of -1 means none was given.
    /// </summary>
    class SkillTipsPara
    {
        public int m_nSkillId;
        public int m_nAutoIndex;

        public SkillTipsPara()
        {
            m_nSkillId = -1;
            m_nAutoIndex = -1;
        }
    }

    void Awake()
    {        
        UIControllerBase<SkillTipsInfo>.SetInstance(this);        
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.SkillTips);
    }

    public static void ShowSkillTip(int nSkillExId, int nAutoSkillIndex)
    {
        SkillTipsPara paraInfo = new SkillTipsPara();        
        paraInfo.m_nSkillId = nSkillExId;
        paraInfo.m_nAutoIndex = nAutoSkillIndex;
        UIManager.ShowUI(UIInfo.SkillTips, OnShowSkillTip, paraInfo);
    }

    static void OnShowSkillTip(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (param == null)
        {
            return;
        }

        // The `as` cast yields null for any other parameter type, and in that case nothing is
        // shown.
        SkillTipsPara paraInfo = param as SkillTipsPara;
        if (UIControllerBase<SkillTipsInfo>.Instance() != null && paraInfo != null)
        {
            UIControllerBase<SkillTipsInfo>.Instance().ShowTooltips(paraInfo.m_nSkillId, paraInfo.m_nAutoIndex);
        }
    }

    public void ShowTooltips(int nSkillId, int nAutoIndex)
    {
        m_nSkillId = nSkillId;
        m_nAutoIndex = nAutoIndex;
        // A valid auto-skill index takes priority, and the skill id is then ignored. An
        // out-of-range index, including the default -1, falls back to the single-skill branch.
        if (m_nAutoIndex >= 0 && m_nAutoIndex < GameManager.PlayerDataPool.MainPlayerAutoSkillList.Length)
        {
            AutoSkillInfo autoSkill = GameManager.PlayerDataPool.MainPlayerAutoSkillList[m_nAutoIndex];
            if (autoSkill != null)
            {
                m_Sprite_Icon.spriteName = AutoSkillInfo.GetIconNameByIndex(autoSkill.IconIndex);
                m_Label_Name.text = autoSkill.AutoSkillName;
                // The description starts with a colour prefix and then gains one line per listed
                // skill, in the form name(level text).
                m_Label_Desc.text = "[391007FF]";

                for ( int i = 0; i < autoSkill.SkillIdInfo.Length; i++ )
                {
                    int nSkillExId = autoSkill.SkillIdInfo[i];
                    // Ids of 0 or below count as empty slots and are skipped. Entries whose table
                    // lookups fail are skipped as well.
                    if (nSkillExId > 0)
                    {
                        Games.Table.Tab_SkillEx pkSkillEx = Games.Table.TableManager.GetSkillExByID(nSkillExId, 0);
                        if (pkSkillEx != null)
                        {
                            Games.Table.Tab_SkillBase pkSkillBase = 
                            Games.Table.TableManager.GetSkillBaseByID(pkSkillEx.SkillBaseId, 0);
                            if (pkSkillBase != null)
                            {
                                m_Label_Desc.text = m_Label_Desc.text + pkSkillBase.Name + "(" 
                                    + StrDictionary.GetClientDictionaryString("#{2232}", pkSkillEx.SkillLev) + ")" + "\n";
                            }
                        }
                    }
                }
            }
        }
        else
        {
            //解决拖拽的时候，取到的m_nAutoIndex错误，导致执行DataErrorFunc
            Games.Table.Tab_SkillEx pkSkillEx = Games.Table.TableManager.GetSkillExByID(m_nSkillId, 0);
            if (pkSkillEx != null)
            {
                Games.Table.Tab_SkillBase pkSkillBase = Games.Table.TableManager.GetSkillBaseByID(pkSkillEx.SkillBaseId, 0);
                // If a lookup fails or there is no main player, the widgets keep whatever the
                // previous tooltip wrote.
                if (pkSkillBase != null && ObjManager.MainPlayer != null)
                {
                    // Starts from the player's extra points for this skill and adds one for the
                    // buffer or passive subclass flag. Because of the else-if, a skill with both
                    // flags still gets only one; for example, 2 points plus the buffer flag gives
                    // 3.
                    int nAddSkillPoint = ObjManager.MainPlayer.GetSkillAddPoint(pkSkillEx.Id);
                    if (((int)pkSkillBase.SkillSubClass & (int)Games.LogicObj.SkillSubClass.SkillSubClass_Buffer) != 0)
                    {
                        nAddSkillPoint += 1;
                    }
                    else if (((int)pkSkillBase.SkillSubClass & (int)Games.LogicObj.SkillSubClass.SkillSubClass_Passive) != 0)
                    {
                        nAddSkillPoint += 1;
                    }

                    m_Sprite_Icon.spriteName = pkSkillBase.Icon;
                    m_Label_Name.text = pkSkillBase.Name + "(" + StrDictionary.GetClientDictionaryString("#{2232}", pkSkillEx.SkillLev) + ")";
                    // The cost text is built twice, with a first argument of 0 and then 1, and
                    // both parts are appended after the skill description.
                    m_Label_Desc.text = pkSkillEx.SkillDesc + Games.LogicObj.Obj_MainPlayer.GetSkillCostDec(0, pkSkillEx, pkSkillBase, nAddSkillPoint)
                        + Games.LogicObj.Obj_MainPlayer.GetSkillCostDec(1, pkSkillEx, pkSkillBase, nAddSkillPoint);
                }
            }
        }
    }
}
