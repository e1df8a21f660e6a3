/*
 * Shows the player's own attribute panel. Enabling the panel sends a view-info request, and
 * UpdateRoleInfo fills two fixed banks of label rows from a GC_RET_SELFROLEVIEWINFO reply, hiding
 * each row its index switch does not cover. Row text comes from GetCombatAttrNameAndValue and
 * GetOtherAttrNameAndValue, which turn a row index into a dictionary name and a formatted value.
 * They mix packet fields with live client state such as the main player and the player data pool.
 * Several button handlers share one description popup and swap its title and body, while
 * ShowAtrrTips places a tooltip beside a clicked combat-attribute name.
 */
#region Namespaces

using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

#endregion

public class RoleInfoLogic : UIControllerBase<RoleInfoLogic>
{
    public TabController m_AttrController;

    public GameObject m_DescGameObj;
    public UILabel m_DescTitleLable;
    public UILabel m_DescInfoLable;
    public UILabel m_ServerLevelFactor;

    public UILabel m_attrTipsLabel;
    public GameObject m_attrTipsGameObj;

    public UIGrid m_CombatAttGrid;
    /// <summary>
    /// Entry i of the GameObject, value and name arrays all belong to the same combat row.
    /// UpdateRoleInfo indexes up to MAXCOMABTATTRNUM, so arrays assigned in the inspector need at
    /// least that many entries. Static fields are set before any instance exists, so these initial
    /// sizes are 20.
    /// </summary>
    public GameObject[] m_CombatAttrGameObject = new GameObject[MAXCOMABTATTRNUM];
    public UILabel[] m_CombatAttrValueLable = new UILabel[MAXCOMABTATTRNUM];
    public UILabel[] m_CombatAttrNameLable = new UILabel[MAXCOMABTATTRNUM];

    /// <summary>
    /// The other-attribute bank follows the same parallel layout and is sized by MAXOTHERATTRNUM,
    /// 19 entries.
    /// </summary>
    public GameObject[] m_OtherAttrGameObj = new GameObject[MAXOTHERATTRNUM];
    public UILabel[] m_OtherAttrValueLable = new UILabel[MAXOTHERATTRNUM];
    public UILabel[] m_OtherAttrNameLable = new UILabel[MAXOTHERATTRNUM];

    #region VAR

    /// <summary>
    /// Each count is the highest handled case plus one in its lookup switch: cases 0 to 19 for
    /// combat rows and 0 to 18 for other rows.
    /// </summary>
    private static int MAXCOMABTATTRNUM     = 20;
    private static int MAXOTHERATTRNUM      = 19;

    #endregion

    #region FUNC

    /// <summary>
    /// Hooks the tab controller so that switching attribute tabs closes any open description popup.
    /// </summary>
    void Awake()
    {
        SetInstance(this);
        m_AttrController.delTabChanged = OnAttrTabChange;
    }

    /// <summary>
    /// Each time the panel is shown, it activates the equipment view if an instance exists and asks
    /// for fresh data. It also hides both popups, so tips left open on the last visit do not
    /// reappear.
    /// </summary>
    void OnEnable() 
    {
        if (UIControllerBase<RoleShowEquipLogic>.Instance() != null)
        {
            UIControllerBase<RoleShowEquipLogic>.Instance().gameObject.SetActive(true);
        }


        AskRoleInfo();
        m_DescGameObj.SetActive(false);
        m_attrTipsGameObj.SetActive(false);
    }

    void OnAttrTabChange(TabButton tab)
    {
        m_DescGameObj.SetActive(false);
    }
	
    // 请求属性
    public void AskRoleInfo()
    {
        // No fields are set before sending. This method only sends, and the rows change only when
        // UpdateRoleInfo is given a reply.
        CG_ASK_SELFROLEVIEWINFO_PAK packet = new CG_ASK_SELFROLEVIEWINFO_PAK();
        packet.SendPacket();
    }

    /// <summary>
    /// Rewrites combat row 0 from the live main player rather than from a reply, in the same
    /// current/max format as case 0 of GetCombatAttrNameAndValue. Nothing changes when there is no
    /// main player.
    /// </summary>
    public void UpdateHpInfo()
    {
        if (ObjManager.MainPlayer != null)
        {
            m_CombatAttrValueLable[0].text = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(ObjManager.MainPlayer.HP), Utils.ConvertLargeNumToString(ObjManager.MainPlayer.MaxHP));
        }
    }

    /// <summary>
    /// Same as UpdateHpInfo, but for row 1 and the MP pair.
    /// </summary>
    public void UpdateMpInfo()
    {
        if (ObjManager.MainPlayer != null)
        {
            m_CombatAttrValueLable[1].text = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(ObjManager.MainPlayer.MP), Utils.ConvertLargeNumToString(ObjManager.MainPlayer.MaxMP));
        }
    }


    /// <summary>
    /// Each row is hidden first and shown again only when its lookup returns true. An index with no
    /// case in the switch therefore stays hidden and keeps whatever label text it had before.
    /// </summary>
    public void UpdateRoleInfo(ProtobufPacket.GC_RET_SELFROLEVIEWINFO retPak)
    {
        //更新战斗属性
        for (int i = 0; i < MAXCOMABTATTRNUM; i++)
        {
            m_CombatAttrGameObject[i].SetActive(false);
            string strName = string.Empty;
            string strValue = string.Empty;
            if (GetCombatAttrNameAndValue(i, retPak, out strName, out strValue))
            {
                m_CombatAttrNameLable[i].text = strName;
                m_CombatAttrValueLable[i].text = strValue;
                // Combat row 10 gets its labels filled but is never activated, so it stays hidden
                // even though the lookup handles it.
                if (i != 10)
                {
                    m_CombatAttrGameObject[i].SetActive(true);
                }
            }
        }
        // Reposition runs after all rows are toggled, so the grid closes the gaps left by hidden
        // rows.
        m_CombatAttGrid.Reposition();
        
        //更新其他属性
        for (int i = 0; i < MAXOTHERATTRNUM; i++)
        {
            // Other rows use the same hide-then-show pattern. Index 7 has no case in
            // GetOtherAttrNameAndValue, so that row is always hidden.
            m_OtherAttrGameObj[i].SetActive(false);
            string strName = string.Empty;
            string strValue = string.Empty;
            if (GetOtherAttrNameAndValue(i, retPak, out strName, out strValue))
            {
                m_OtherAttrNameLable[i].text = strName;
                m_OtherAttrValueLable[i].text = strValue;

                m_OtherAttrGameObj[i].SetActive(true);
            }
        }

        // Any reduction factor other than exactly 1.0 takes priority, and the label shows how much
        // is cut off. Only a factor of exactly 1.0 falls through to the bonus text. The label's
        // visibility is set by the description button handlers, not here.
        if (retPak.selfRoleViewInfo.ServerLevelReduction != 1.0f)
        {
            // Turns the factor into a percentage with two decimals of precision. For 0.85, (1 -
            // 0.85) * 10000 rounds to 1500, which divided by 100.0 gives 15.0, printed as "15.00%"
            // by the F format.
            float reductuion = Mathf.RoundToInt((1 - retPak.selfRoleViewInfo.ServerLevelReduction) * 10000) / 100.0f;
            string reductuionstr = string.Format("{0:F}%", reductuion);
            m_ServerLevelFactor.text = StrDictionary.GetClientDictionaryString("#{1285}", reductuionstr);
        }
        else
        {
            // The bonus is shown directly rather than as one minus the factor. A bonus of 0.2
            // gives 2000 / 100.0 = 20.0, printed as "20.00%".
            float augment = Mathf.RoundToInt(retPak.selfRoleViewInfo.ServerLevelBonus * 10000) / 100.0f;
            string augmentstr = string.Format("{0:F}%", augment);
            m_ServerLevelFactor.text = StrDictionary.GetClientDictionaryString("#{1284}", augmentstr);
        }
    }
    
    /// <summary>
    /// Out strings start empty, and the method returns false only for indexes outside 0 to 19. Rows
    /// 0 and 1 take their names from dictionary entries; every other row gets its name from
    /// GlobeVar by attribute type.
    /// </summary>
    private bool GetCombatAttrNameAndValue(int nIndex, ProtobufPacket.GC_RET_SELFROLEVIEWINFO retPak, out string strName, out string strValue)
    {
        bool bResult = true;
        strName = string.Empty;
        strValue = string.Empty;
        switch (nIndex)
        {
            case 0:
                strName = StrDictionary.GetClientDictionaryString("#{346}");
                strValue = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(retPak.selfRoleViewInfo.CurHp), Utils.ConvertLargeNumToString(retPak.selfRoleViewInfo.MaxHp));
                break;
            case 1:
                strName = StrDictionary.GetClientDictionaryString("#{347}");
                strValue = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(retPak.selfRoleViewInfo.CurMP), Utils.ConvertLargeNumToString(retPak.selfRoleViewInfo.MaxMp));
                break;
            case 2:
                {
                    strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_ATTACK);

                    // Attack is shown as a range from 96% to 104% of the packet value, with each
                    // bound truncated toward zero by the int cast. An attack of 1000 reads about
                    // 960-1040.
                    int minValue = (int)(retPak.selfRoleViewInfo.attack * 0.96f);
                    int maxValue = (int)(retPak.selfRoleViewInfo.attack * 1.04f);
                    strValue = string.Format("{0}-{1}", minValue, maxValue);
                }
                break;
            case 3:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DEFENSE);
                strValue = retPak.selfRoleViewInfo.defense.ToString();
                break;
            case 4:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_HIT);
                strValue = retPak.selfRoleViewInfo.hit.ToString();
                break;
            case 5:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DODGE);
                strValue = retPak.selfRoleViewInfo.dodge.ToString();
                break;
            case 6:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_CRITICAL);
                strValue = retPak.selfRoleViewInfo.critical.ToString();
                break;
            case 7:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DECRITICAL);
                strValue = retPak.selfRoleViewInfo.decritical.ToString();
                break;
            case 8:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_CRIDAMAGEADD);
                strValue = retPak.selfRoleViewInfo.cridamageadd.ToString();
                break;
            case 9:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_CRIDAMAGEDEC);
                strValue = retPak.selfRoleViewInfo.cridamagedec.ToString();
                break;
            case 10:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DAMAGEINC);
                strValue = retPak.selfRoleViewInfo.damageinc.ToString();
                break;
            case 11:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DAMAGEDEC);
                strValue = retPak.selfRoleViewInfo.damagedec.ToString();
                break;
            case 12:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DIZZYATTACK);
                strValue = retPak.selfRoleViewInfo.dizzyattack.ToString();
                break;
            case 13:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_STIFFATTACK);
                strValue = retPak.selfRoleViewInfo.charmattack.ToString();
                break;
            case 14:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_STRANGEATTACK);
                strValue = retPak.selfRoleViewInfo.lethargyattack.ToString();
                break;
            case 15:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_HALTATTACK);
                strValue = retPak.selfRoleViewInfo.haltattcak.ToString();
                break;
            case 16:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_DIZZYDEF);
                strValue = retPak.selfRoleViewInfo.dizzydef.ToString();
                break;
            case 17:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_STIFFDEF);
                strValue = retPak.selfRoleViewInfo.charmdef.ToString();
                break;
            case 18:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_STRANGEDEF);
                strValue = retPak.selfRoleViewInfo.lethargydef.ToString();
                break;
            case 19:
                strName = GlobeVar.GetCombatAttrNameByType((int)eCombatAttr.ATTRIBUTE_HALTDEF);
                strValue = retPak.selfRoleViewInfo.haltdef.ToString();
                break;
            default:
                bResult = false;
                break;
        }

        return bResult;
    }

    /// <summary>
    /// Returns false for any index with no case, including 7. Rows 0 to 6 and 9 to 11 read the
    /// reply, while rows 8 and 12 to 18 read client-side state and ignore the packet.
    /// </summary>
    private bool GetOtherAttrNameAndValue(int nIndex, ProtobufPacket.GC_RET_SELFROLEVIEWINFO retPak, out string strName, out string strValue)
    {
        bool bResult = true;
        strName = string.Empty;
        strValue = string.Empty;
        switch (nIndex)
        {
            case 0: //角色ID
                {
                    strName = StrDictionary.GetClientDictionaryString("#{341}");

                    // Splits the 64-bit guid into its high and low 32-bit halves and prints each
                    // as eight hex digits. For example, 0x0000000100000002 becomes
                    // "00000001-00000002". OnGuidCopyBtnClick copies this text.
                    int szPT = (int)(retPak.selfRoleViewInfo.roleGuid >> 32);
                    int szST = (int)(retPak.selfRoleViewInfo.roleGuid & 0xFFFFFFFF);
                    strValue = string.Format("{0}-{1}", szPT.ToString("X8"), szST.ToString("X8"));
                }
                break;
            case 1: //职业
                strName = StrDictionary.GetClientDictionaryString("#{342}");
                strValue = Obj_Player.GetProfessionNameByID(retPak.selfRoleViewInfo.profession);
                break;
            case 2: //等级
                {
                    strName = StrDictionary.GetClientDictionaryString("#{343}");

                    int num = 0;
                    int nLvl = 0;
                    // CalcSamsara splits the raw level into num and nLvl through its ref
                    // arguments. When num is above zero, the level is shown through a formatted
                    // dictionary entry instead of as a plain number.
                    Utils.CalcSamsara(retPak.selfRoleViewInfo.Level, ref num, ref nLvl);
                    if (num > 0)
                    {
                        strValue = StrDictionary.GetClientDictionaryString("#{897}", nLvl);
                    }
                    else
                    {
                        strValue = nLvl.ToString();
                    }
                }
                break;
            case 3: //帮派
                strName = StrDictionary.GetClientDictionaryString("#{344}");
                // An empty guild name is replaced by a dictionary placeholder, the same entry used
                // for an empty family name.
                if (retPak.selfRoleViewInfo.GuildName == string.Empty)
                {
                    strValue = StrDictionary.GetClientDictionaryString("#{159}");
                }
                else
                {
                    strValue = retPak.selfRoleViewInfo.GuildName;
                }
                break;
            case 4: //家族
                strName = StrDictionary.GetClientDictionaryString("#{345}");
                if (retPak.selfRoleViewInfo.FamilyName == string.Empty)
                {
                    strValue = StrDictionary.GetClientDictionaryString("#{159}");
                }
                else
                {
                    strValue = retPak.selfRoleViewInfo.FamilyName;
                }
                break;
            case 5: //经验
                strName = StrDictionary.GetClientDictionaryString("#{348}");
                // Required experience comes from the level table for the current level. If that
                // lookup returns null, the value stays empty while the name is still set and the
                // row still appears.
                Games.Table.Tab_LevelUp levelUpInfo = Games.Table.TableManager.GetLevelUpByID(retPak.selfRoleViewInfo.Level, 0);
                if (levelUpInfo != null)
                {
                    strValue = string.Format("{0}/{1}", Utils.ConvertLargeNumToString(retPak.selfRoleViewInfo.curExp), Utils.ConvertLargeNumToString(levelUpInfo.ExpNeed));
                }
                break;
            case 6://服务器等級
                {
                    strName = StrDictionary.GetClientDictionaryString("#{1288}");

                    int num = 0;
                    int nLvl = 0;
                    // Server level goes through the same CalcSamsara split as the player level,
                    // but uses a different dictionary entry when num is above zero.
                    Utils.CalcSamsara(retPak.selfRoleViewInfo.ServerLevel, ref num, ref nLvl);
                    if (num > 0)
                    {
                        strValue = StrDictionary.GetClientDictionaryString("#{400}", nLvl);
                    }
                    else
                    {
                        strValue = nLvl.ToString();
                    }
                }
                break;
            case 8: //PK值，如果在大世界里标为野外状态
                strName = StrDictionary.GetClientDictionaryString("#{1411}");
                // The name switches to another entry while the player is in the big world. The
                // value is the colour prefix from GetColorByPkVaule joined to the raw PK value,
                // and it stays empty without a main player.
                if (GameManager.IsInBigWorld)
                {
                    strName = StrDictionary.GetClientDictionaryString("#{7685}");
                }
                if (ObjManager.MainPlayer != null)
                {
                    strValue = ObjManager.MainPlayer.GetColorByPkVaule() + ObjManager.MainPlayer.PkValue;
                }
                break;
            case 9: //击杀数
                strName = StrDictionary.GetClientDictionaryString("#{1412}");
                strValue = retPak.selfRoleViewInfo.PkKillNum.ToString();
                break;
            case 10://真气
                strName = StrDictionary.GetClientDictionaryString("#{2326}");
                // Rows 10 and 11 read fields on the reply itself rather than on selfRoleViewInfo.
                strValue = retPak.energyValue.ToString();
                break;
            case 11://活力
                strName = StrDictionary.GetClientDictionaryString("#{2327}");
                strValue = retPak.activeness.ToString();
                break;
            case 12://祈福经验值
                strName = StrDictionary.GetClientDictionaryString("#{3777}");
                strValue = GameManager.PlayerDataPool.PrayExp_Activity.ToString();
                break;
            case 13://修为
                strName = StrDictionary.GetClientDictionaryString("#{1726}");
                // Falls back to "0" when there is no main player, unlike row 8, which leaves its
                // value empty.
                if (ObjManager.MainPlayer != null)
                {
                    strValue = ObjManager.MainPlayer.RefineScore.ToString();
                }
                else
                {
                    strValue = "0";
                }
                break;
            case 14:
                strName = StrDictionary.GetDicByID(4303);
                string name = GameManager.PlayerDataPool.LoverName;
                // Rows 14, 15 and 16 all use dictionary entry 79 as the fallback value when the
                // player data pool holds no name, time or index.
                if (name.Length > 0)
                {
                    strValue = name;
                }
                else
                {
                    strValue = StrDictionary.GetDicByID(79);
                }
                break;
			case 15:
				strName = StrDictionary.GetDicByID(4304);
				ulong timeValue = GameManager.PlayerDataPool.MarryTime;
				if(timeValue > 0)
				{
					// A nonzero MarryTime is converted to a DateTime by Utils.GetAnsiDateTime and
					// shown as year-month-day.
					System.DateTime adpt_time = Utils.GetAnsiDateTime((long)timeValue);
					strValue = adpt_time.ToString("yyyy-MM-dd");
				}
				else
				{
					strValue = StrDictionary.GetDicByID(79);
				}
				break;
			case 16:
				strName = StrDictionary.GetDicByID(4305);
				int marryValue = GameManager.PlayerDataPool.MarryIndex;
				if(marryValue > 0)
				{
					strValue = marryValue.ToString();
				}
				else
				{
					strValue = StrDictionary.GetDicByID(79);
				}
                break;
            case 17:
                // The count is read from the player's common data store under CD_ROSE_COUNT.
                strValue = PlayerCommonData.GetCommonData(COMMONDATA.CD_ROSE_COUNT).ToString();
                break;
            case 18:
                strName = StrDictionary.GetDicByID(1174);
                // The dictionary entry is formatted with the current and total master points held
                // by MasterData.MyMasterData.
                strValue = StrDictionary.GetClientDictionaryString("#{110}", MasterData.MyMasterData.m_CurMasterPoint, MasterData.MyMasterData.m_TotalMasterPoint);  
                break;
            default:
                bResult = false;
                break;
        }

        return bResult;
    }

    /// <summary>
    /// 服务器等级弹窗
    /// </summary>
    public void OnServerLevelDescBtnClick()
    {
        m_DescTitleLable.text = StrDictionary.GetClientDictionaryString("#{1288}");
        m_DescInfoLable.text = StrDictionary.GetClientDictionaryString("#{1287}");

        // This is the only popup that shows the server level factor label filled by
        // UpdateRoleInfo. The other two handlers hide that label again, because all three share
        // the same popup object.
        m_ServerLevelFactor.gameObject.SetActive(true);
        m_DescGameObj.SetActive(true);
    }

    /// <summary>
    /// 真气弹窗
    /// </summary>
    public void OnEnergyDescBtnClick()
    {
        m_DescTitleLable.text = StrDictionary.GetClientDictionaryString("#{2326}");
        m_DescInfoLable.text = StrDictionary.GetClientDictionaryString("#{2328}");

        m_ServerLevelFactor.gameObject.SetActive(false);
        m_DescGameObj.SetActive(true);
    }

    /// <summary>
    /// 修为
    /// </summary>
    public void OnMasterPointDescBtnClick()
    {
        m_DescTitleLable.text = StrDictionary.GetClientDictionaryString("#{8069}");
        m_DescInfoLable.text = StrDictionary.GetClientDictionaryString("#{8070}");

        m_ServerLevelFactor.gameObject.SetActive(false);
        m_DescGameObj.SetActive(true);
    }

    public void OnDescCloseClick()
    {
        m_DescGameObj.SetActive(false);
    }

    /// <summary>
    /// 一键复制按钮
    /// </summary>
    public void OnGuidCopyBtnClick()
    {
        // Copies whatever text other row 0 currently holds, which is the formatted role id once
        // UpdateRoleInfo has run, then shows a centre notice.
        if (m_OtherAttrValueLable.Length<=0)
        {
            return;
        }

        PlatformHelper.CopyToClipboard(m_OtherAttrValueLable[0].text);
        Utils.CentreNotice(5920);
    }

    public void ShowAtrrTips(GameObject attrGameObject)
    {
        if (attrGameObject == null)
        {
            return;
        }

        // Finds the clicked combat row by comparing the object against each name label's
        // GameObject, and the row index picks the tip text. If nothing matches, the tooltip keeps
        // its previous text but is still moved and shown.
        for (int i = 0;i< m_CombatAttrNameLable.Length; i++)
        {
            if (attrGameObject == m_CombatAttrNameLable[i].gameObject)
            {
                m_attrTipsLabel.text = GetAttrTipStr(i);
                break;
            }
        }

        Vector3 targetPos = attrGameObject.transform.position;
        // The world position is copied first, and then the fixed offset is added in local space.
        // The 90 by 64 shift is therefore in the parent's units, placing the tip up and to the
        // right of the clicked label.
        m_attrTipsGameObj.transform.position = targetPos;
        m_attrTipsGameObj.transform.localPosition += new Vector3(90.0f, 64.0f, 0.0f);

        m_attrTipsGameObj.SetActive(true);
    }

    public void HideAttrTips()
    {
        m_attrTipsGameObj.SetActive(false);
    }

    public static string GetAttrTipStr(int nAttrIndex)
    {
        // Entries are in combat row order, so entry i is the tip for combat row i, and the 20
        // entries match MAXCOMABTATTRNUM. An index outside that range yields an empty string
        // instead of throwing.
        string[] arrStrId = new string[]
        {
            "#{6407}","#{6408}","#{6409}","#{6410}","#{6411}",
            "#{6412}","#{6413}","#{6414}","#{6415}","#{6416}",
            "#{8544}","#{8545}","#{6417}","#{6418}","#{6419}",
            "#{6420}","#{6421}","#{6422}","#{6423}","#{6424}"
        };
        if (nAttrIndex < 0 || nAttrIndex >= arrStrId.Length)
        {
            return string.Empty;
        }

        return StrDictionary.GetClientDictionaryString(arrStrId[nAttrIndex]);
    }

    #endregion
}
