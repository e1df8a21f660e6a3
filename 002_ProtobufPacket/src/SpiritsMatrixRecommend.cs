/*
 * Shows a recommended spirit lineup for one matrix. ShowMatrix stores the matrix ID and calls
 * UpdateMatrixIcon. UpdateMatrixIcon reads the matrix record to get the slot count, arranges that
 * many icons on a circle, then fills each slot from the recommend record. Each icon item receives
 * this component, the matrix ID and its slot index. ShowSpiritsTip opens the message dialog for
 * one slot and stores that slot's spirit in m_curSpiritsID, which OnClickJump then uses.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

public class SpiritsMatrixRecommend : MonoBehaviour 
{
	/// <summary>
	/// Radius, in local units, of the circle the icons are placed on.
	/// </summary>
	private const int m_frameR = 176;
	public SpiritsMatrixRecommendItem[] iconItems;
	private int m_curShowMatrixID;
	public UILabel labelRecommand;
	public GameObject objBtnCancel;
	public GameObject objBtnOk;
	public GameObject objBtnJump;
	public GameObject objMsgDialog;
	public UILabel labelMsgDialog;

	private int m_curSpiritsID = -1;

	public void ShowMatrix(int matrixID)
	{
		// Store the ID before refreshing, because UpdateMatrixIcon reads it.
		m_curShowMatrixID = matrixID;
		UpdateMatrixIcon();
		gameObject.SetActive(true);
	}

	private void ShowMatrixIcon(int count)
	{
		// A count of zero returns early and leaves every icon where it was, instead of dividing by
		// zero.
		if(count == 0)
			return;

		// Slots are spaced evenly, starting half a step past straight down. With count 4 the step
		// is π/2 and the start is -π/4, so the icons sit at about (124.5,-124.5), (124.5,124.5),
		// (-124.5,124.5) and (-124.5,-124.5).
		float minAngle = Mathf.PI * 2.0f / count;

		//计算第一个位置
		float curA = (-Mathf.PI / 2.0f) + minAngle / 2;
		for(int i = 0; i<iconItems.Length; ++i)
		{
			if(i < count)
			{
				float A = curA + minAngle * i;
				float x = Mathf.Cos(A) * m_frameR;
				float y = Mathf.Sin(A) * m_frameR;

				iconItems[i].transform.localPosition = new Vector3(x, y, 0);
				iconItems[i].gameObject.SetActive(true);
			}
			else
			{
				iconItems[i].gameObject.SetActive(false);
			}
		}
	}

	public void UpdateMatrixIcon()
	{
		// If the matrix has no table row, the view keeps its previous layout and text.
		Tab_SpiritsMatrix matrixRec = TableManager.GetSpiritsMatrixByID(m_curShowMatrixID, 0);
		if(matrixRec == null)
			return;

		ShowMatrixIcon(matrixRec.SpiritsCount);

		// Without a recommend row, the circle is laid out but the tip label and the slots are not
		// updated.
		Tab_SpiritsMatrixRecommend spiritsMatrixRecRec = TableManager.GetSpiritsMatrixRecommendByID(m_curShowMatrixID, 0);
		if(spiritsMatrixRecRec == null)
			return;

		labelRecommand.text = spiritsMatrixRecRec.ShowTip;

		for(int i = 0; i<spiritsMatrixRecRec.getSpritsCount(); ++i)
		{
			// Recommended entries beyond the number of icon items are skipped.
			if(i >= iconItems.Length)
				continue;

			int spiritsID = spiritsMatrixRecRec.GetSpritsbyIndex(i);
			// A negative ID marks an empty recommended slot.
			if(spiritsID < 0)
			{
				iconItems[i].SetSpiritsData(this, -1, m_curShowMatrixID, i);
			}
			else
			{
				int spiritsLevel = 0;
				if(SpiritsData.spiritsMap.ContainsKey(spiritsID))
				{
					SpiritsInfo info = SpiritsData.spiritsMap[spiritsID];
					spiritsLevel = info.orgLevel;
				}
				iconItems[i].SetSpiritsData(this, spiritsID, m_curShowMatrixID, i);
			}
		}
	}

	public void ShowSpiritsTip(int matrixID, int spiritsIndex)
	{
		Tab_SpiritsMatrixRecommend spiritsMatrixRecRec = TableManager.GetSpiritsMatrixRecommendByID(matrixID, 0);
		if(spiritsMatrixRecRec == null)
			return;

		// The index must be valid in both the get-way list and the spirits list of the same
		// record.
		if(spiritsIndex >= spiritsMatrixRecRec.getGetWayCount() || spiritsIndex >= spiritsMatrixRecRec.getSpritsCount())
			return;

		string showTip = spiritsMatrixRecRec.GetGetWaybyIndex(spiritsIndex);
		int spiritsID = spiritsMatrixRecRec.GetSpritsbyIndex(spiritsIndex);
		Tab_Spirits spiritsRec = TableManager.GetSpiritsByID(spiritsID, 0);
		if(spiritsRec == null)
			return;

		// A negative GetWay shows only the OK button. Otherwise Cancel and Jump are shown.
		if(spiritsRec.GetWay < 0)
		{
			objBtnOk.SetActive(true);
			objBtnCancel.SetActive(false);
			objBtnJump.SetActive(false);
		}
		else
		{
			objBtnOk.SetActive(false);
			objBtnCancel.SetActive(true);
			objBtnJump.SetActive(true);
		}

		m_curSpiritsID = spiritsID;

		// "#r" in table text is turned into a line break.
		labelMsgDialog.text = showTip.Replace("#r" , "\n");
		objMsgDialog.SetActive(true);
	}

	public void OnClickJump()
	{
		// Uses the spirit from the last ShowSpiritsTip call, or -1 if none has been shown yet.
		SpiritsDetailWindow.GoToGetSpirits(m_curSpiritsID);
	}

	public void OnClickCloseMsg()
	{
		objMsgDialog.SetActive(false);
	}
}
