/*
 * The samsara version of the growth-fund row: it shows both currency and item rewards for one
 * level and requests them on click. It follows the same claim and enable rules as ChengZhangItem,
 * using the samsara fields of the pay-activity data. Reward amounts come from
 * ChengZhangJiJin_Fei.GetGrowUpValues.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtobufPacket;
using Games.GlobeDefine;
using Games.Table;

public class ChengZhangItem_Fei : MonoBehaviour 
{ 
    public UIButton m_Button;
    public GameObject m_AlreadyFlag;
    public UILabel m_PlayerLevel;
    public UILabel m_YuanBaoNum;
    public UILabel m_ButtonLabel;
    public UISprite m_ButtonBG;
	public UILabel m_ItemNum;	//飞升成长的物资礼包

    /// <summary>
    /// Level sent as the reward parameter when the button is clicked.
    /// </summary>
    int m_SamsaraGrowUpLevel;

    public void SetData(int nLevel)
    {
        m_SamsaraGrowUpLevel = nLevel;

		//飞升
        m_PlayerLevel.text = StrDictionary.GetClientDictionaryString("#{6900}", Utils.GetLevelName(nLevel));

		int nYuanBaoNumTemp = 0;
		int nItemNumTemp = 0;

		// Both counts stay 0 when the table or the level is missing.
		Dictionary<int, ChengZhangJiJin_Fei.ItemInfo> dict = ChengZhangJiJin_Fei.GetGrowUpValues();
		if (dict != null && dict.ContainsKey(nLevel))
		{
			nYuanBaoNumTemp = dict[nLevel].m_iYuanBaoNum;
			nItemNumTemp = dict[nLevel].m_iItemNum;
		}

        m_YuanBaoNum.text = nYuanBaoNumTemp.ToString();
        m_ItemNum.text = nItemNumTemp.ToString();

        bool bIsActive = true;
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.mPayActData != null)
        {
            // Levels up to samsaraGrowUp_AlreadyLevel show the claimed flag instead of the button;
            // when that value is 0, every row keeps its button.
            if (nLevel <= GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel &&
                GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel > 0)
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

            // Until samsaraGrowUp is set, the button is disabled and greyed out.
            if (!data.samsaraGrowUp)
            {
                m_Button.isEnabled = false;
                m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{6901}");
                m_ButtonBG.color = GlobeVar.GRAYCOLOR;
            }
            else
            {
                if (ObjManager.MainPlayer == null) return;
                // After purchase, the row enables only once the main player's Level reaches
                // nLevel.
                if (nLevel <= ObjManager.MainPlayer.Level)
                {
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{6902}");
                    m_ButtonBG.color = GlobeVar.NORMALCOLOR;
                    m_Button.isEnabled = true;
                }
                else
                {
                    m_Button.isEnabled = false;
                    m_ButtonLabel.text = StrDictionary.GetClientDictionaryString("#{6903}");
                    m_ButtonBG.color = GlobeVar.GRAYCOLOR;
                }
            }
        }
    }

    public void OnClickButton()
    {
        CG_ASK_PAYACT_PAK pak = new CG_ASK_PAYACT_PAK();
        // Type 4 marks the samsara variant; ChengZhangItem sends 3 with the same parameters.
        pak.data.prizeType = 4;
        pak.data.prizeParam1 = m_SamsaraGrowUpLevel;
        pak.data.prizeParam2 = 0;
        pak.SendPacket();
    }
}
