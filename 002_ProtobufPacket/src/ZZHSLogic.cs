/*
 * Runs a click-order check: each clicked object's name must equal the next number in m_RightSort,
 * which reveals the matching m_Zhong entry, while a wrong name hides them all and restarts. After
 * all six correct clicks, mission 1234, if the player has it, gets param 0 set to 1 and is asked
 * to be completed, and the panel closes.
 */
using UnityEngine;

public class ZZHSLogic : MonoBehaviour {
	
	/// <summary>
	/// Names are compared as strings, e.g. the first click must hit an object named 1 and the third
	/// one named 2.
	/// </summary>
	int[] m_RightSort = { 1, 3, 2, 4, 0, 5 };
	
	int m_nCurClickIndex;
	
	public GameObject[] m_Zhong;
	
	
	static ZZHSLogic m_Instance = null;
	public static ZZHSLogic Instance(){return m_Instance;}
	
	void Start()
	{
		CleanUp();
	}

    void OnEnable()
	{
		m_Instance = this;
	}
    void OnDisable()
	{
		m_Instance = null;
	}

	public void ZhongClick(GameObject obj)
	{
		if(obj == null)
		{
			return;
		}
		if(m_nCurClickIndex >= 0 && m_nCurClickIndex < m_RightSort.Length)
		{
			if(obj.name == m_RightSort[m_nCurClickIndex].ToString())
			{
				int index = m_RightSort[m_nCurClickIndex];
				if(index < 0 || index >= m_Zhong.Length)
				{
					return;
				}
				m_Zhong[index].SetActive(true);
				
				m_nCurClickIndex++;
				if(m_nCurClickIndex >= m_RightSort.Length)
				{
					if(Games.Mission.MissionManager.IsHaveMis(1234))
					{
						Games.Mission.MissionManager.AskSetMisParam(1234, 0, 1);
						Games.Mission.MissionManager.AskSetMisState(1234, Games.GlobeDefine.MISSTATE.MISSTATE_COMPLETED);
					}
					UIManager.CloseUI(UIInfo.MisZZHS);
				}
			}
			else
			{
				CleanUp();
			}
		}
	}
	//初始化界面
	void CleanUp()
    {
        m_nCurClickIndex = 0;
		for(int i = 0; i < m_Zhong.Length; i++)
		{
			m_Zhong[i].SetActive(false);
		}		
	}
}
