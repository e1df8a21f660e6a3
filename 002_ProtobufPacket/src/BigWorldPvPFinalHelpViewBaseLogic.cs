/*
 * Drives a panel that counts down how long help lasts for the player and names who gave it, and
 * offers static helpers that turn help scores into buff table ids and combat totals. All data
 * comes from the last help-info packet kept in the static
 * GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet. Show records the server time it was called and
 * either refreshes the live panel or opens the UI, whose OnEnable then calls UpdateInfo.
 * FixedUpdate closes the panel whenever the running scene is not 704 and otherwise recounts the
 * remaining time from the stored start. The buff helpers scan the help-buff table and, per help
 * type, pick the row with the highest threshold not above the given score.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Table;

public class BigWorldPvPFinalHelpViewBaseLogic : UIControllerBase<BigWorldPvPFinalHelpViewBaseLogic> 
{
    //剩余时间
    public UILabel m_ReTimeInfoLabel;
    //剩余时间提示
    public UILabel m_ReTimeTipsLabel;
    //被帮助选手名字
    public UILabel m_HelpNameLabel;

    //已打开时间
    private static int m_ShowTime = 0;
    
    
    /// <summary>
    /// Registers this instance so Show can find and refresh it while it is active.
    /// </summary>
    void Awake()
    {
        UIControllerBase<BigWorldPvPFinalHelpViewBaseLogic>.SetInstance(this);
    }

    //在 自己被帮助 view中打开base界面
    public static void Show()
    {
        // Show does nothing outside scene 704 or without a packet, so the stored start time is
        // reset only when there is data to count against.
        if (GameManager.RunningScene != 704)
        {
            return;
        }
        if(GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet == null)
        {
            return;
        }
        // Start of the countdown; static, so it survives the panel closing and reopening until
        // Show runs again.
        m_ShowTime = GameManager.ServerAnsiTime;
       

        // A visible panel is refreshed in place; otherwise the UI is opened and its OnEnable does
        // the refresh.
        if (UIControllerBase<BigWorldPvPFinalHelpViewBaseLogic>.Instance() != null 
            && UIControllerBase<BigWorldPvPFinalHelpViewBaseLogic>.Instance().gameObject.activeInHierarchy ) 
        {
            UIControllerBase<BigWorldPvPFinalHelpViewBaseLogic>.Instance().UpdateInfo();
        }
        else
        {
            UIManager.ShowUI(UIInfo.BWPvPHelpBaseInfo, null, null);
        }
    }

    void FixedUpdate()
    {
        // Leaving the scene closes the panel from inside its own update.
        if (GameManager.RunningScene != 704)
        {
            UIManager.CloseUI(UIInfo.BWPvPHelpBaseInfo);
            return;
        }
        UpdateTimeInfo();
    }

    void UpdateTimeInfo()
    {
        if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet == null)
        {
            return;
        }

        // Remaining seconds are the packet's remainTime minus time since Show; e.g. remainTime
        // 300, shown at 1000, now 1075 gives 225, passed as 3 minutes and 45 seconds.
        int pasttime = GameManager.ServerAnsiTime - m_ShowTime;
        int totaltime = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.remainTime - pasttime;
        if (totaltime > 0)
        {
            m_ReTimeTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7757}");
            m_ReTimeInfoLabel.text = StrDictionary.GetClientDictionaryString("#{6869}", totaltime / 60, totaltime % 60);
        }
        else
        {
            // After the countdown ends, the text depends on whether the packet carries a next
            // start time; if it does, that time's hour and minute are shown.
            if (!GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.has_nextStartTime)
            {
                m_ReTimeTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7757}");
                m_ReTimeInfoLabel.text = StrDictionary.GetClientDictionaryString("#{7053}");
            }
            else
            {
                m_ReTimeTipsLabel.text = StrDictionary.GetClientDictionaryString("#{7763}");
                m_ReTimeInfoLabel.text = StrDictionary.GetClientDictionaryString("#{7769}",
                    Utils.GetServerAnsiDateTime(GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.nextStartTime).Hour,
                    Utils.GetServerAnsiDateTime(GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.nextStartTime).Minute);
            }
        }
    }

    void OnEnable()
    {
        // Outside scene 704 the panel is not filled; FixedUpdate then closes it.
        if (GameManager.RunningScene != 704)
        {
            return;
        }
        UpdateInfo();     
    }

    public void UpdateInfo()
    {
        UpdateTimeInfo();

        // Cleared first so the label is blank when neither member is flagged.
        m_HelpNameLabel.text = string.Empty;
        //显示帮助人
        if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet != null)
        {
            // A field counts only if it is both present and true; A is checked first, so if both
            // are flagged A's name is shown.
            if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.has_MemAIsHelp
                && GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.MemAIsHelp)
            {
                m_HelpNameLabel.text = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.MemAName;
            }
            else if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.has_MemBIsHelp
                  && GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.MemBIsHelp)
            {
                m_HelpNameLabel.text = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet.MemBName;
            }
        }
    }

    public void ClickMoreInfo()
    {
        // Opens the popup without sending any request.
        UIManager.ShowUI(UIInfo.BWPvPHelpPopInfo, null, null);
    }

    //----------------------获取属性--------------------------
    //获得作战属性
    public static int GetBuffTotalCombat_Help()
    {
        // Uses member A's four scores; GetBuffTotalCombat_Fight does the same with member B's.
        // Returns 0 when there is no packet.
        if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet != null)
        {
            ProtobufPacket.GC_BWPVPFINAL_HELPMEMINFO pk = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet;

            //最大分数
            int QingLongBuffGood = -1;
            // Good holds the chosen row id, -1 meaning none matched; Score holds its threshold,
            // starting at -1 so any threshold of 0 or more can win.
            int BaiHuBuffGood = -1;
            int ZhuQueBuffGood = -1;
            int XuanWuBuffGood = -1;
            int QingLongBuffScore = -1;
            int BaiHuBuffScore = -1;
            int ZhuQueBuffScore = -1;
            int XuanWuBuffScore = -1;

            //查表计算出当前buff等级
            foreach (var kvpair in Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfo())
            {
                // Only the first entry of each table list is considered.
                if (kvpair.Value != null
                    && kvpair.Value[0] != null)
                { 
                    // A row wins if its threshold is at most the score and above the best so far,
                    // giving the highest threshold reached; e.g. type-0 thresholds 0, 100 and 300
                    // with a score of 250 pick the 100 row. Equal thresholds keep the first seen.
                    if(kvpair.Value[0].NeedHelpType == 0
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemAQingLongScore
                        && kvpair.Value[0].NeedMinHelpScore > QingLongBuffScore)
                    {
                        QingLongBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        QingLongBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 1
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemABaiHuScore
                        && kvpair.Value[0].NeedMinHelpScore > BaiHuBuffScore)
                    {
                        BaiHuBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        BaiHuBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 2
                    && kvpair.Value[0].NeedMinHelpScore <= pk.MemAZhuQueScore
                    && kvpair.Value[0].NeedMinHelpScore > ZhuQueBuffScore)
                    {
                        ZhuQueBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        ZhuQueBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 3
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemAXuanWuScore
                        && kvpair.Value[0].NeedMinHelpScore > XuanWuBuffScore)
                    {
                        XuanWuBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        XuanWuBuffGood = kvpair.Value[0].Id;
                    }
                }
            }

            //查表
            int TotalCombat = 0;
            // A type with no matching row adds nothing; a matched row is looked up again by id and
            // its CombatValue added.
            if (QingLongBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(QingLongBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (BaiHuBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(BaiHuBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (ZhuQueBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(ZhuQueBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (XuanWuBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(XuanWuBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            return TotalCombat;
        }
        return 0;
    }
    //获得作战属性
    public static int GetBuffTotalCombat_Fight()
    {
        // Same selection and sum as GetBuffTotalCombat_Help, but on member B's scores.
        if (GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet != null)
        {
            ProtobufPacket.GC_BWPVPFINAL_HELPMEMINFO pk = GC_BWPVPFINAL_HELPMEMINFO_Handler.m_HelpInfoRet;
            
            //最大分数
            int QingLongBuffGood = -1;
            int BaiHuBuffGood = -1;
            int ZhuQueBuffGood = -1;
            int XuanWuBuffGood = -1;
            int QingLongBuffScore = -1;
            int BaiHuBuffScore = -1;
            int ZhuQueBuffScore = -1;
            int XuanWuBuffScore = -1;

            //查表计算出当前buff等级
            foreach (var kvpair in Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfo())
            {
                if (kvpair.Value != null
                    && kvpair.Value[0] != null)
                {
                    if (kvpair.Value[0].NeedHelpType == 0
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemBQingLongScore
                        && kvpair.Value[0].NeedMinHelpScore > QingLongBuffScore)
                    {
                        QingLongBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        QingLongBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 1
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemBBaiHuScore
                        && kvpair.Value[0].NeedMinHelpScore > BaiHuBuffScore)
                    {
                        BaiHuBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        BaiHuBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 2
                    && kvpair.Value[0].NeedMinHelpScore <= pk.MemBZhuQueScore
                    && kvpair.Value[0].NeedMinHelpScore > ZhuQueBuffScore)
                    {
                        ZhuQueBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        ZhuQueBuffGood = kvpair.Value[0].Id;
                    }
                    else if (kvpair.Value[0].NeedHelpType == 3
                        && kvpair.Value[0].NeedMinHelpScore <= pk.MemBXuanWuScore
                        && kvpair.Value[0].NeedMinHelpScore > XuanWuBuffScore)
                    {
                        XuanWuBuffScore = kvpair.Value[0].NeedMinHelpScore;
                        XuanWuBuffGood = kvpair.Value[0].Id;
                    }
                }
            }

            //查表
            int TotalCombat = 0;
            if (QingLongBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(QingLongBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (BaiHuBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(BaiHuBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (ZhuQueBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(ZhuQueBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            if (XuanWuBuffGood != -1)
            {
                Tab_BigWoldPvPFinalHelpBuffInfo bf = Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(XuanWuBuffGood, 0);
                if (bf != null)
                {
                    TotalCombat += bf.CombatValue;
                }
            }
            // The total is 0 both when no row matched and when no packet is held.
            return TotalCombat;
        }
        return 0;
    }
  

    //获得属性ID
    public static int GetBuffId(int nHelpType, int nScore)
    {
        // The single-type form of the selection above; returns -1 when no row of that type has a
        // threshold at or below nScore, e.g. a score below every threshold.
        int BuffGood = -1;
        int BuffScore = -1;
        foreach (var kvpair in Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfo())
        {
            if (kvpair.Value != null
                && kvpair.Value[0] != null)
            {
                if (kvpair.Value[0].NeedHelpType == nHelpType
                    && kvpair.Value[0].NeedMinHelpScore <= nScore
                    && kvpair.Value[0].NeedMinHelpScore > BuffScore)
                {
                    BuffScore = kvpair.Value[0].NeedMinHelpScore;
                    BuffGood = kvpair.Value[0].Id;
                }
            }
        }
        return BuffGood;
    }

    //获得1级buff的分数
    public static int GetLev1BuffScore(int nHelpType)
    {
        // Returns the threshold of the first level-1 row of that type in table order, or 0 when
        // none exists, which cannot be told apart from a level-1 threshold of 0.
        foreach (var kvpair in Games.Table.TableManager.GetBigWoldPvPFinalHelpBuffInfo())
        {
            if (kvpair.Value != null
                && kvpair.Value[0] != null)
            {
                if (kvpair.Value[0].NeedHelpType == nHelpType
                    && kvpair.Value[0].Lev == 1)
                {
                    return (kvpair.Value[0].NeedMinHelpScore);
                }
            }
        }
        return 0;
    }
}
