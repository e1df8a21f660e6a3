/*
 * Shows the challenge result window. A caller sets the static RewardType through ShowRewardUI and
 * opens the UI, and Start then reads that type to fill the win/lose sprites and labels from
 * PVEData. The OK callback uses the same type to decide whether to leave the copy scene before
 * closing.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;

public class ChallengeRewardLogic : MonoBehaviour
{	
	public GameObject WinSpr;
	public GameObject LoseSpr;
	public UILabel LableResult;
	public UILabel LablePos;
	
	private static ChallengeRewardLogic m_Instance = null;
	
	/// <summary>
	/// Static because it is set before the window instance exists. Only the value 0 is handled by
	/// either switch.
	/// </summary>
	public static int RewardType{ set; get; }
	
	public static ChallengeRewardLogic Instance()
	{
		return m_Instance;
	}
	
	void Awake()
	{
		m_Instance = this;
	}
	
	void Start()
	{
		ShowRewardUIByType();
	}
	
	void OnDestroy()
	{
		m_Instance = null;
	}

	public static void ShowRewardUI(int type)
	{
		RewardType = type;
		UIManager.ShowUI(UIInfo.ChallengeReward, null);
	}
	
	public void ShowRewardUIByType()
	{
		switch(RewardType)
		{
		case 0:
			ShowChallengeResult();
			break;
		}
	}

	public void ShowChallengeResult()
	{
		UpdateResultSpr(PVEData.ChallengeIsLose == 0);
		if(LableResult != null)
		{
			LableResult.text = StrDictionary.GetClientDictionaryString("#{1261}",PVEData.ChallengeFairy);
		}
		if(LablePos != null)
		{
			if(PVEData.UpPos)
			{
				// The position is shown one higher than stored, so a ChallengePos of 4 displays as
				// 5.
				LablePos.text = StrDictionary.GetClientDictionaryString("#{1806}",PVEData.ChallengePos+1);
			}
			else
			{
				LablePos.text = StrDictionary.GetClientDictionaryString("#{1808}");
			}
		}
	}
	
	private void UpdateResultSpr(bool win)
	{
		if(WinSpr)
		{
			WinSpr.SetActive(win);
		}
		if(LoseSpr)
		{
			LoseSpr.SetActive(!win);
		}
	}

    public void ChallengeOkCallBack()
    {
        switch (RewardType)
        {
            case 0:
                // Sends a leave-copy-scene request with Param -1 only when the running scene id is
                // 13. The window closes in every case.
                if (GameManager.RunningScene == 13)
                {
                    CG_LEAVE_COPYSCENE_PAK CG_LEAVE_COPYSCENE_MSG = new CG_LEAVE_COPYSCENE_PAK();

                    CG_LEAVE_COPYSCENE_MSG.data.Param = -1;

                    CG_LEAVE_COPYSCENE_MSG.SendPacket();
                }
                break;
        }
        UIManager.CloseUI(UIInfo.ChallengeReward);
    }
}
