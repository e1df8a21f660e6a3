/*
 * Shows the win or loss result of a final-round match and a rank-based message, then lets the
 * player leave the copy scene. OpenWindow stores the result packet in a static field and then
 * either refreshes the open window or asks UIManager to show it. The window's OnEnable calls Init,
 * so both routes end with Init reading the stored packet. Init picks the win or fail object and
 * fills the text from GetDic, which chooses a dictionary entry by the winner flag and myRank.
 */
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;

public class BigWorldPvPRetLogic : UIControllerBase<BigWorldPvPRetLogic>
{
    /// <summary>
    /// Static, so the packet is kept between windows and is read by whichever instance runs Init
    /// next.
    /// </summary>
    static public GC_BWPVPFINAL_COPYSCENERET m_PacketData = null;
    public GameObject m_WinGameObj = null;
    public GameObject m_FailGameObj = null;
    public UILabel m_InfoText = null;

    #region Unity运行
    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        Init();
    }
    #endregion

    static public void OpenWindow(GC_BWPVPFINAL_COPYSCENERET pak)
    {
        // Stored before the branch so that Init, whether called here or from OnEnable after
        // ShowUI, sees this packet.
        m_PacketData = pak;

        if (UIControllerBase<BigWorldPvPRetLogic>.Instance() != null)
        {
            UIControllerBase<BigWorldPvPRetLogic>.Instance().Init();
        }
        else
        {
            UIManager.ShowUI(UIInfo.BWPvPFinalRet);
        }
    }

    public void Init()
    {
        // A null packet counts as a loss: the fail object shows and the text is empty.
        if (m_PacketData != null && m_PacketData.isWinner)
        {
            m_WinGameObj.SetActive(true);
            m_FailGameObj.SetActive(false);
        }
        else
        {
            m_WinGameObj.SetActive(false);
            m_FailGameObj.SetActive(true);
        }
        m_InfoText.text = GetDic();
    }

    string GetDic()
    {
        if (m_PacketData != null)
        {
            if (m_PacketData.isWinner)
            {
                // Winner messages get the hour and minute of nextStartTime after
                // Utils.GetServerAnsiDateTime converts it; a winner rank not listed here, such as
                // RANK_64, falls through to the empty string.
                switch ((enumBWPVPFINAL_RANK)m_PacketData.myRank)
                {
                    case enumBWPVPFINAL_RANK.RANK_32:
                        return StrDictionary.GetClientDictionaryString("#{7346}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_16:
                        return StrDictionary.GetClientDictionaryString("#{7347}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_8:
                        return StrDictionary.GetClientDictionaryString("#{7348}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_4:
                        return StrDictionary.GetClientDictionaryString("#{7349}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_2:
                        return StrDictionary.GetClientDictionaryString("#{7350}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_1:
                        return StrDictionary.GetClientDictionaryString("#{7351}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);
                    
                    case enumBWPVPFINAL_RANK.RANK_3:
                        return StrDictionary.GetClientDictionaryString("#{7352}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour, Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);
                }
            }
            else
            {
                // Loser messages take no time arguments except RANK_4; RANK_1 and RANK_3 have no
                // case here and give the empty string.
                switch ((enumBWPVPFINAL_RANK)m_PacketData.myRank)
                {
                    case enumBWPVPFINAL_RANK.RANK_64:
                        return StrDictionary.GetClientDictionaryString("#{7353}");

                    case enumBWPVPFINAL_RANK.RANK_32:
                        return StrDictionary.GetClientDictionaryString("#{7354}");

                    case enumBWPVPFINAL_RANK.RANK_16:
                        return StrDictionary.GetClientDictionaryString("#{7355}");

                    case enumBWPVPFINAL_RANK.RANK_8:
                        return StrDictionary.GetClientDictionaryString("#{7356}");

                    case enumBWPVPFINAL_RANK.RANK_4:
                        return StrDictionary.GetClientDictionaryString("#{7357}", Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Hour,Utils.GetServerAnsiDateTime(m_PacketData.nextStartTime).Minute);

                    case enumBWPVPFINAL_RANK.RANK_2:
                        return StrDictionary.GetClientDictionaryString("#{7358}");
                }
            }
        }

        // Reached when there is no packet or the rank has no case for the win or loss branch.
        return string.Empty;
    }

    public void OnClikOk()
    {
        CG_LEAVE_COPYSCENE_PAK leavePack = new CG_LEAVE_COPYSCENE_PAK();
        // Sends a leave request with Param 0, then closes this window right away without waiting
        // for a reply.
        leavePack.data.Param = 0;
        leavePack.SendPacket();
        UIManager.CloseUI(UIInfo.BWPvPFinalRet);
    }
}
