/*
 * Opponent search window for offline PVP. On enabling it subscribes to opponent updates and asks
 * the server for random opponents; each update rebuilds one list item per opponent. Refresh is
 * allowed only once at least six items exist and all have finished their fake models, and the
 * first six avatars are enabled only while the scroll position puts them in view.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtobufPacket;
using Games.GlobeDefine;

public class PVEFindOpWindow : MonoBehaviour
{
	public GameObject ResItem;
	public GameObject OpListGrid;
    public UIScrollView m_ScrollView;

    public UILabel LableShowFindTip;

    public GameObject FindTips;

	private List<PVEOpListItem> OpList = new List<PVEOpListItem>();
	
	void OnEnable()
	{
        // The subscription is removed in OnDisable, so updates that arrive after the window closes
        // do not rebuild its grid.
        PVEData.delUpdateOpponent += OnUpdateList;
        new CG_RANDOM_OPPONENT_PAK(){data={none=0}}.SendPacket();
        if(FindTips)
        {
            FindTips.SetActive(true);
        }

        if (LableShowFindTip)
        {
            string strdes = StrDictionary.GetDicByID(489);
			// Below level 42 the tip uses dictionary entry 1603 instead of 489; OnUpdateList
			// repeats the same choice.
			if(ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 42)
				strdes = StrDictionary.GetDicByID(1603);
            LableShowFindTip.text = strdes; 
            LableShowFindTip.gameObject.SetActive(true);
        }
	}
	
	void OnDisable()
	{
        PVEData.delUpdateOpponent -= OnUpdateList;
		if(OpListGrid != null)
			Utils.CleanGrid(OpListGrid);
	}

	/// <summary>
	/// Rebuilds the grid from PVEData.OpponentList. The tip objects show only when the list is
	/// empty. Each created item is named after the opponent's rank position and numbered by the
	/// count of items created so far.
	/// </summary>
	private void OnUpdateList()
	{
		if(null == ResItem || OpListGrid == null)
		{
			return;
		}

        if (FindTips)
        {
            FindTips.SetActive(PVEData.OpponentList.Count == 0);
        }

        if (LableShowFindTip)
        {
            string strdes = StrDictionary.GetDicByID(489);
            if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 42)
                strdes = StrDictionary.GetDicByID(1603);
            LableShowFindTip.text = strdes;
            LableShowFindTip.gameObject.SetActive(PVEData.OpponentList.Count == 0);
        }
		
        if (m_ScrollView)
        {
            m_ScrollView.ResetPosition();
        }

		Utils.CleanGrid(OpListGrid);
		OpList.Clear();
	    int i = 0;
	    foreach (PVEData.OpponentInfo info in PVEData.OpponentList)
	    {
          
	        PVEOpListItem item = PVEOpListItem.CreateItem(OpListGrid, ResItem, info, i);
	        if (item != null)
	        {
	            item.name = info.rankPos.ToString();
	            i++;
	            OpList.Add(item);
	        }
	    }
		//重新排列
		if(OpListGrid.GetComponent<UIGrid>() != null)
			OpListGrid.GetComponent<UIGrid>().Reposition();

	}

	public void OnExchangeFairyClick()
	{
        AutoPlayerData.NeedToBackToPKOffLine = true;
        ShoppingMallController.ShowExchange(1);
	}



    /// <summary>
    /// Needs at least six items, none null, all with finished fake models, so a refresh cannot
    /// start while models are still loading.
    /// </summary>
    bool CanRefresh()
    {
		if (OpList.Count < 6)
			return false;

        foreach (PVEOpListItem op in OpList)
        {
            if (op == null)
                return false;
            if (!op.FakeModelOver())
                return false;
        }
        return true;
    }
	
	public void OnRefreshClick()
	{
        if (CanRefresh())
        {
            new CG_RANDOM_OPPONENT_PAK() { data = { none = 0 } }.SendPacket();
        }
	}

    public void OnHelpClick()
    {
        Utils.HelpTips(StrDictionary.GetDicByID(5916), StrDictionary.GetDicByID(5915));
    }

    
    /// <summary>
    /// Enables each of the first six avatars only within its own range of scroll-view x positions.
    /// At posX = 0 items 0–2 are enabled; at posX = -300 only items 2 and 3 are.
    /// </summary>
    void Update()
    {
        if (m_ScrollView == null || OpList == null || OpList.Count < 6)
            return;

        float posX = m_ScrollView.transform.localPosition.x;

        OpList[0].EnableAvatar(posX >= -60 && posX <= 460);
        OpList[1].EnableAvatar(posX >= -290 && posX <= 330);
        OpList[2].EnableAvatar(posX >= -530 && posX <= 110);
        OpList[3].EnableAvatar(posX >= -760 && posX <= -110);
        OpList[4].EnableAvatar(posX >= -970 && posX <= -340);
        OpList[5].EnableAvatar(posX >= -1200 && posX <= -595);

    }

   
	
}
