/*
 * Shows one growth-fund reward row for a given level and requests its reward on click. SetData
 * reads reward amounts from ChengZhangJiJin's static tables and reads claim and purchase state
 * from the player's pay-activity data. It then sets the row's labels, the full flag, and the
 * button state. ChengZhangJiJin calls it on init and on every refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtobufPacket;
using Games.GlobeDefine;
using Games.Table;

public class ChengZhangItem : MonoBehaviour {
    public UIButton m_Button;
    public GameObject m_AlreadyFlag;
    public UILabel m_PlayerLevel;
    public UILabel m_YuanBaoNum;
    public UILabel m_ButtonLabel;
    public UISprite m_ButtonBG;
    public GameObject m_FullFlag;
    public UILabel m_FullTips;

    /// <summary>
    /// Level this row was last set to; it is sent as the reward parameter on click.
    /// </summary>
    int m_GrowUpLevel;

    public void SetData(int nLevel)
    {
        m_GrowUpLevel = nLevel;
        m_PlayerLevel.text = StrDictionary.GetClientDictionaryString("#{5458}", nLevel);

        int nYuanBaoTemp = 0;
        // Both lookups fall back to 0 when the level or the data is missing.
        Dictionary<int, int> aDict = ChengZhangJiJin.GetGrowUpValuesA();
        if (aDict != null && aDict.ContainsKey(nLevel))
        {
            nYuanBaoTemp = aDict[nLevel];
        }

        m_YuanBaoNum.text = nYuanBaoTemp.ToString();

        int nGrowUpTemp = 0;
        Dictionary<int, int> dict = ChengZhangJiJin.GetGrowUpValues();
        if (dict != null && dict.ContainsKey(nLevel))
        {
            nGrowUpTemp = dict[nLevel];
        }

        // Shows the full flag when the base value exceeds the _A value; for example, 100 against
        // 80 gives 20, so the flag shows.
        int nTemp = nGrowUpTemp - nYuanBaoTemp;
        if (nTemp > 0)
        {
            m_FullFlag.SetActive(true);
            m_FullTips.text = StrDictionary.GetClientDictionaryString("#{5804}");
        }
        else
        {
            m_FullFlag.SetActive(false);
        }

        bool bIsActive = true;
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.mPayActData != null)
        {
            // A row counts as claimed when its level is at or below the highest claimed level. For
            // example, growUpAlreadyLevel 35 marks rows 20 to 35; 0 marks none.
            if (nLevel <= GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel &&
                GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel > 0)
            {
                bIsActive = false;
            }
        }

        m_Button.gameObject.SetActive(bIsActive);
        m_AlreadyFlag.SetActive(!bIsActive);

        if (GameManager.PlayerDataPool == null) return;
        if (GameManager.PlayerDataPool.mPayActData != null)
        {
            GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
            if (data == null)
                return;

            // Without a purchase, every row is greyed out with the same text.
            if (!data.growUp)
            {
                m_Button.isEnabled = false;
                m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{5590}");
                m_ButtonBG.color = GlobeVar.GRAYCOLOR;
            }
            else
            {
                if (ObjManager.MainPlayer == null) return;
                // Once bought, the button is enabled only after the player reaches the row's
                // level.
                if (nLevel <= ObjManager.MainPlayer.Level)
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{5509}");
                    m_ButtonBG.color = GlobeVar.NORMALCOLOR;
                    m_Button.isEnabled = true;
                }
                else
                {
                    m_Button.isEnabled = false;
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{5591}");
                    m_ButtonBG.color = GlobeVar.GRAYCOLOR;
                }
            }
        }
    }

    public void OnClickButton()
    {
        CG_ASK_PAYACT_PAK pak = new CG_ASK_PAYACT_PAK();
        // prizeType 3 separates this request from the samsara rows, which send 4.
        pak.data.prizeType = 3;
        pak.data.prizeParam1 = m_GrowUpLevel;
        pak.data.prizeParam2 = 0;
        pak.SendPacket();
    }
}
