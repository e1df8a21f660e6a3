/*
 * One row of the HongBao list. InitUI stores the HongBao, fills in the sender and description, and
 * UpdateState switches the row between a rob button and a finished look. A single test decides
 * three things: the row's look, whether OnRobClick sends a rob request through HongBaoData, and
 * whether OnViewRecord opens HongBaoTips. The test is whether the robber count has reached
 * MaxCount or the main player is already a robber, so exactly one of the two clicks acts at a
 * time.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class HongBaoRobItem : MonoBehaviour
{
    public UIButton     m_RobButton;
    public UISprite     m_StateBGSprite;
    public UISprite     m_RobOverSripte;
    public UILabel      m_DescLabel;
    public UILabel      m_RecordLabel;
    public UILabel      m_SenderNameLabel;

    private HongBao     m_rHongBao;
    public HongBao      rHongBao        { get { return m_rHongBao; } set { m_rHongBao = value; } }

    private bool        m_bIsCanRob;
    public bool         IsCanRob        { get { return m_bIsCanRob; } set { m_bIsCanRob = value; } }

    //--------------------------------------------------
    public void InitUI(HongBao rHongBao)
    {
        m_rHongBao                   = rHongBao;
        m_SenderNameLabel.text       = rHongBao.SenderName;

        string strDesc = rHongBao.Desc;
        // Only an exact empty string falls back to dictionary string 5445, the same default the
        // send window writes into its input.
        if (strDesc == string.Empty)
        {
            strDesc = StrDictionary.GetDicByID(5445);
        }

        m_DescLabel.text    = strDesc;

        UpdateState();
    }

    //--------------------------------------------------
    private void UpdateState()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // Full once the robber count reaches MaxCount. For example, 10 robbers with a MaxCount of
        // 10 blocks robbing for everyone.
        bool bIsExitsRobber = (m_rHongBao.GetRobberCount() >= m_rHongBao.MaxCount);
        bool bIsCanRob = !(bIsExitsRobber || m_rHongBao.IsRobbedByPlayer(ObjManager.MainPlayer.GUID));
        m_RobButton.gameObject.SetActive(bIsCanRob);

        m_StateBGSprite.spriteName = GetHongBaoBGName(bIsCanRob, (CHANNEL)rHongBao.Channel);

        // The description and record show only when robbing is not possible. The over sprite shows
        // only when the HongBao is full, not when just this player has robbed it.
        m_DescLabel.gameObject.SetActive(!bIsCanRob);
        m_RecordLabel.gameObject.SetActive(!bIsCanRob);
        m_RobOverSripte.gameObject.SetActive(bIsExitsRobber);

    }

    //--------------------------------------------------
    public void OnRobClick()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // Recomputed at click time from the current robber data instead of being read from the
        // button's visibility. A full or already-robbed HongBao sends nothing.
        bool bIsExitsRobber = (m_rHongBao.GetRobberCount() >= m_rHongBao.MaxCount);
        bool bIsCanRob = !(bIsExitsRobber || m_rHongBao.IsRobbedByPlayer(ObjManager.MainPlayer.GUID));
        if (!bIsCanRob)
        {
            return;
        }


        HongBaoData.AskRobHongBao(m_rHongBao);
    }

    //--------------------------------------------------
    public void OnViewRecord()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        bool bIsExitsRobber = (m_rHongBao.GetRobberCount() >= m_rHongBao.MaxCount);
        bool bIsCanRob = !(bIsExitsRobber || m_rHongBao.IsRobbedByPlayer(ObjManager.MainPlayer.GUID));
        if (bIsCanRob)
        {
            return;
        }
        HongBaoTips.ShowTips(m_rHongBao);
    }

    //--------------------------------------------------
    private string GetHongBaoBGName(bool bIsCanRob, Games.GlobeDefine.CHANNEL channelType)
    {
        // The guild and chatroom channels share one sprite pair and the three system channels
        // share another, and each pair is chosen by bIsCanRob. Any other channel gets an empty
        // sprite name.
        switch (channelType)
        {
            case CHANNEL.HONGBAO_CHANNEL_GUILD:
            case CHANNEL.HONGBAO_CHANNEL_CHATROOM:
                return bIsCanRob ? "17" : "18";
            case CHANNEL.HONGBAO_CHANNEL_GUILD_FIRSTCHARGE:
            case CHANNEL.HONGBAO_CHANNEL_GUILD_SPRINGFESTIVAL:// 系统红包
            case CHANNEL.HONGBAO_CHANNEL_WORLD_SPRINGFESTIVAL:
                return bIsCanRob ? "28" : "27";
            default:
                return string.Empty;
        }
    }
}
