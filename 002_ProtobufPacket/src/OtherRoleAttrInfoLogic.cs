/*
 * Fills the other-player attribute panel from a role-view packet plus values passed in separately.
 * InitOtherRoleInfo walks two fixed sets of row slots, 20 combat rows and 10 other rows. It hides
 * each row, then asks a per-index switch for that row's label and value text, and shows the row
 * again only when the switch recognises the index. Labels come from the client string dictionary
 * or from GlobeVar's combat attribute names, and large numbers pass through
 * Utils.ConvertLargeNumToString. GetColorByPkVaule supplies a color tag that is prefixed to the PK
 * value text.
 */
using UnityEngine;
using System;

/// <summary>
/// Row i of each combat array (object, value label, name label) belongs together, and the
/// other-attribute arrays pair up the same way. The loops index every array up to the static
/// counts, so each array needs at least that many assigned entries.
/// </summary>
public class OtherRoleAttrInfoLogic : MonoBehaviour
{
    // 标签页(装备栏和属性栏)
    public TabController m_AttrController;

    // 战斗属性
    public GameObject[] m_CombatAttrGameObject = new GameObject[MAXCOMABTATTRNUM];
    // 战斗属性值
    public UILabel[] m_CombatAttrValueLable = new UILabel[MAXCOMABTATTRNUM];
    // 战斗属性名
    public UILabel[] m_CombatAttrNameLable = new UILabel[MAXCOMABTATTRNUM];

    // 其他属性
    public GameObject[] m_OtherAttrGameObj = new GameObject[MAXOTHERATTRNUM];
    // 其他属性值
    public UILabel[] m_OtherAttrValueLable = new UILabel[MAXOTHERATTRNUM];
    // 其他属性名
    public UILabel[] m_OtherAttrNameLable = new UILabel[MAXOTHERATTRNUM];

    // 战斗属性个数
    static private int MAXCOMABTATTRNUM = 20;
    // 其他属性个数
    static private int MAXOTHERATTRNUM = 10;

    // 初始化其他玩家属性信息
    public void InitOtherRoleInfo(ProtobufPacket._ROLEVIEWINFO selfRoleViewInfo, int pkvalue, int bindyuanbao, int yuanbao, int refinescore,string lovername)
    {
        // Each combat row is hidden first, so a row whose index the switch does not handle stays
        // hidden even when the panel was filled earlier for another player.
        for (int i = 0; i < MAXCOMABTATTRNUM; ++i)
        {
            m_CombatAttrGameObject[i].SetActive(false);

            string strName = string.Empty;
            string strValue = string.Empty;
            // The out strings start empty and GetCombatAttrNameAndValue overwrites them. It
            // returns false only for indexes outside 0 to 19, so with a count of 20 every row here
            // gets text.
            if(GetCombatAttrNameAndValue(i, selfRoleViewInfo, out strName, out strValue) == true)
            {
                m_CombatAttrNameLable[i].text = strName;
                m_CombatAttrValueLable[i].text = strValue;

                // Index 10 (the damageinc entry) receives its label and value text, but its row
                // object is left inactive, so it is never displayed.
                if (i != 10)
                {
                    m_CombatAttrGameObject[i].SetActive(true);
                }
            }
        }

        // The same hide-then-fill pass runs for the ten other-attribute rows, which also use the
        // extra values passed in alongside the packet.
        for (int i = 0; i < MAXOTHERATTRNUM; ++i)
        {
            m_OtherAttrGameObj[i].SetActive(false);

            string strName = string.Empty;
            string strValue = string.Empty;
            if (GetOtherAttrNameAndValue(i, selfRoleViewInfo, pkvalue, bindyuanbao, yuanbao, refinescore, lovername, 
                                                                                    out strName, out strValue) == true)
            {
                m_OtherAttrNameLable[i].text = strName;
                m_OtherAttrValueLable[i].text = strValue;
                // Unlike the combat rows, every index that returns true is shown. For index 5 this
                // includes the case where the level table lookup fails and the value text is
                // empty.
                m_OtherAttrGameObj[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// 获得战斗属性的名称和数值
    /// </summary>
    private bool GetCombatAttrNameAndValue(int nIndex, ProtobufPacket._ROLEVIEWINFO selfRoleViewInfo,
                                            out string strName, out string strValue)
    {
        // Returns true for every index from 0 to 19 and false otherwise; on false both out strings
        // stay empty.
        bool bRet = true;
        strName = string.Empty;
        strValue = string.Empty;

        switch (nIndex)
        {
            case 0:
                strName = StrDictionary.GetClientDictionaryString("#{346}");
                // The HP and MP rows show current over maximum, with each side shortened by
                // ConvertLargeNumToString.
                strValue = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(selfRoleViewInfo.CurHp), Utils.ConvertLargeNumToString(selfRoleViewInfo.MaxHp));
                break;
            case 1:
                strName = StrDictionary.GetClientDictionaryString("#{347}");
                strValue = String.Format("{0}/{1}",  Utils.ConvertLargeNumToString(selfRoleViewInfo.CurMP), Utils.ConvertLargeNumToString(selfRoleViewInfo.MaxMp));
                break;
            case 2:
                // 【攻击】：数值上下浮动 4%，表现为伤害区间，中间以“ - ”连接
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(5);
                // The cast truncates each bound toward zero: attack 7 gives 6-7 (6.72 and 7.28),
                // and attack 30 gives 28-31 (28.8 and 31.2).
                strValue = string.Format("{0}-{1}", (int)(selfRoleViewInfo.attack * 0.96f), (int)(selfRoleViewInfo.attack * 1.04f));
                break;
            case 3:
                // The numbers passed to GetCombatAttrNameByType are attribute type codes, not row
                // indexes. Rows 2 to 11 use codes 5 to 14, while rows 12 to 19 jump to codes 17 to
                // 20 and 22 to 25.
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(6); 
                strValue = selfRoleViewInfo.defense.ToString();
                break;
            case 4:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(7);
                strValue = selfRoleViewInfo.hit.ToString();
                break;
            case 5:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(8);
                strValue = selfRoleViewInfo.dodge.ToString();
                break;
            case 6:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(9);
                strValue = selfRoleViewInfo.critical.ToString();
                break;
            case 7:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(10);
                strValue = selfRoleViewInfo.decritical.ToString();
                break;     
            case 8:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(11);
                strValue = selfRoleViewInfo.cridamageadd.ToString();
                break;
            case 9:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(12);
                strValue = selfRoleViewInfo.cridamagedec.ToString();
                break;
            case 10:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(13);
                strValue = selfRoleViewInfo.damageinc.ToString();
                break;
            case 11:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(14);
                strValue = selfRoleViewInfo.damagedec.ToString();
                break;
            case 12:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(17);
                strValue = selfRoleViewInfo.dizzyattack.ToString();
                break;
            case 13:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(18);
                strValue = selfRoleViewInfo.charmattack.ToString();
                break;
            case 14:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(19);
                strValue = selfRoleViewInfo.lethargyattack.ToString();
                break;
            case 15:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(20);
                strValue = selfRoleViewInfo.haltattcak.ToString();
                break;
            case 16:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(22);
                strValue = selfRoleViewInfo.dizzydef.ToString();
                break;
            case 17:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(23);
                strValue = selfRoleViewInfo.charmdef.ToString();
                break;
            case 18:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(24);
                strValue = selfRoleViewInfo.lethargydef.ToString();
                break;
            case 19:
                strName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(25);
                strValue = selfRoleViewInfo.haltdef.ToString();
                break;
            default:
                // Any index outside 0 to 19, including negative ones, lands here and makes the
                // caller skip the row.
                bRet = false;
                break;
        }

        return bRet;
    }

    /// <summary>
    /// 获得其他属性的名称和数值
    /// </summary>
    private bool GetOtherAttrNameAndValue(int nIndex, ProtobufPacket._ROLEVIEWINFO selfRoleViewInfo, int pkvalue, int bindyuanbao, int yuanbao, int refinescore,
                                            string lovername, out string strName, out string strValue)
    {
        // Returns true for indexes 0 to 9 and false otherwise; on false both out strings stay
        // empty.
        bool bRet = true;
        strName = string.Empty;
        strValue = string.Empty;

        switch (nIndex)
        {
            case 0:
                strName = StrDictionary.GetClientDictionaryString("#{341}");
                // The GUID is split into its upper and lower 32 bits, and each half is printed as
                // eight uppercase hex digits, so 0x0000000100000002 shows as 00000001-00000002. A
                // half whose top bit is set becomes a negative int, but X8 still prints its eight
                // hex digits, so -1 shows as FFFFFFFF.
                int nRoleGuidHigh = (int)(selfRoleViewInfo.roleGuid >> 32);
                int nRoleGuidLow = (int)(selfRoleViewInfo.roleGuid & 0xffffffff);
                strValue = string.Format("{0}-{1}", nRoleGuidHigh.ToString("X8"), nRoleGuidLow.ToString("X8"));
                break;
            case 1:
                strName = StrDictionary.GetClientDictionaryString("#{342}");
                strValue = Games.LogicObj.Obj_Player.GetProfessionNameByID(selfRoleViewInfo.profession);
                break;
            case 2:
                strName = StrDictionary.GetClientDictionaryString("#{343}");

                int nSamsara = 0;
                int nLev = 0;
                // CalcSamsara splits the raw level into a samsara count and a level through the
                // ref arguments. When the count is above zero, the level is formatted into
                // dictionary string 897 instead of being printed bare.
                Utils.CalcSamsara(selfRoleViewInfo.Level, ref nSamsara, ref nLev);
                if (nSamsara > 0)
                {
                    strValue = StrDictionary.GetClientDictionaryString("#{897}", nLev);
                }
                else
                {
                    strValue = nLev.ToString();
                }

                break;
            case 3:
                strName = StrDictionary.GetClientDictionaryString("#{344}");
                // An empty guild name is replaced by a placeholder dictionary string, and the same
                // placeholder is used for an empty family name below.
                if (selfRoleViewInfo.GuildName == string.Empty)
                {
                    strValue = StrDictionary.GetClientDictionaryString("#{159}");
                }
                else
                {
                    strValue = selfRoleViewInfo.GuildName;
                }
                break;
            case 4:
                strName = StrDictionary.GetClientDictionaryString("#{345}");
                if (selfRoleViewInfo.FamilyName == string.Empty)
                {
                    strValue = StrDictionary.GetClientDictionaryString("#{159}");
                }
                else
                {
                    strValue = selfRoleViewInfo.FamilyName;
                }
                break;
            case 5:
                strName = StrDictionary.GetClientDictionaryString("#{348}");
                // Experience is shown against the ExpNeed of the level-up table row for this
                // level. Without a row the value text stays empty, but the method still returns
                // true.
                Games.Table.Tab_LevelUp pTable = Games.Table.TableManager.GetLevelUpByID(selfRoleViewInfo.Level, 0);
                if (pTable != null)
                {
                    strValue = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(selfRoleViewInfo.curExp), Utils.ConvertLargeNumToString(pTable.ExpNeed));
                }
                break;
            case 6:
                strName = StrDictionary.GetClientDictionaryString("#{1411}");
                // The label switches to a different dictionary string when
                // GameManager.IsInBigWorld is set. The value is always the PK number prefixed with
                // the color tag from GetColorByPkVaule.
                if(GameManager.IsInBigWorld)
                {
                    strName = StrDictionary.GetClientDictionaryString("#{7685}");
                }

                strValue = GetColorByPkVaule(pkvalue) + pkvalue;
                break;
            case 7:
                strName = StrDictionary.GetClientDictionaryString("#{1412}");
                strValue = selfRoleViewInfo.PkKillNum.ToString();
                break;
            case 8:
                strName = StrDictionary.GetClientDictionaryString("#{1726}");
                strValue = refinescore.ToString();
                break;
            case 9:
                strName = StrDictionary.GetClientDictionaryString("#{4303}");
                // A null name and an empty name both fall back to dictionary entry 79.
                if(lovername != null && lovername.Length > 0) 
                {
                    strValue = lovername;
                }
                else
                {
                    strValue = StrDictionary.GetDicByID(79);
                }
                break;
            default:
                bRet = false;
                break;
        }

        return bRet;
    }

    /// <summary>
    /// Checks thresholds from highest to lowest and returns the tag for the first one the value
    /// reaches. So 100 and above share one tag, 12 gets the tag for 10 to 14, 3 gets the tag for 2
    /// and 3, and 0 or any negative value falls through to the final return. Tiers are 10 wide from
    /// 20 up and narrower below that.
    /// </summary>
    public string GetColorByPkVaule(int m_nPkValue)
    {      
        if (m_nPkValue >= 100)
        {
            return "[77161B]";
        }
        else if (m_nPkValue >= 90)
        {
            return  "[87181C]";
        }
        else if (m_nPkValue >= 80)
        {
            return "[971A1D]";
        }
        else if (m_nPkValue >= 70)
        {
            return  "[A71B1D]";
        }
        else if (m_nPkValue >= 60)
        {
            return "[B71D1C]";
        }
        else if (m_nPkValue >= 50)
        {
            return "[C71F1C]";
        }
        else if (m_nPkValue >= 40)
        {
            return "[D7211A]";
        }
        else if (m_nPkValue >= 30)
        {
            return "[E71F19]";
        }
        else if (m_nPkValue >= 20)
        {
            return "[E73D28]";
        }
        else if (m_nPkValue >=15)
        {
            return "[E75238]";
        }
        else if (m_nPkValue >=10)
        {
            return "[E7644A]";
        }
        else if (m_nPkValue >=8)
        {
            return "[E7755E]";
        }
        else if (m_nPkValue >=4)
        {
            return "[E88573]";
        }
        else if (m_nPkValue >=2)
        {
            return "[E89689]";
        }
        else if (m_nPkValue >=1)
        {
            return "[E8A5A0]";
        }

        return "[FFFFFF]";
    }
}
