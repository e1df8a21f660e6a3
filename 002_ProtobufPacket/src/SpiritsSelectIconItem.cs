/*
 * Shows one spirit in a selection list with its name, large texture and quality frame from the
 * spirits table, and marks whether the player's own copy sits in an active formation. Clicks
 * report the spirit ID to the parent window.
 */
using UnityEngine;

public class SpiritsSelectIconItem : MonoBehaviour {

	public UILabel labelName;
	public UITexture texSpirits;
	public UISprite sprQuality;
	public SpiritsSelectWindow parentWindow;
	public GameObject objHaveMatrix;

	private int m_spiritsID;

	public void SetSpiritsData(int id)
	{
		m_spiritsID = id;

		FreshData();
	}

	public void FreshData()
	{
		Games.Table.Tab_Spirits spiritsData = Games.Table.TableManager.GetSpiritsByID(m_spiritsID, 0);
		if (null == spiritsData)
			return;

		labelName.text = spiritsData.Name;
		SpiritsData.LoadSpiritsTex(texSpirits, spiritsData.BigTexName);

		SpiritsInfo spiritsInfo = null;
		if (SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
		{
			spiritsInfo = SpiritsData.spiritsMap[m_spiritsID];

			if (null != objHaveMatrix)
			{
				// The marker shows only if matrixID is non-negative and in the active list; a
				// spirit missing from spiritsMap leaves the marker as it was.
				if (spiritsInfo.matrixID >= 0 && SpiritsData.activeMatrixIDList.Contains(spiritsInfo.matrixID))
					objHaveMatrix.SetActive(true);
				else
					objHaveMatrix.SetActive(false);
			}
		}

		sprQuality.spriteName = SpiritsData.GetQualityFrameName(spiritsData.Quality);
	}

	public void OnClickIconItem()
	{
		parentWindow.OnIconClick(m_spiritsID);
	}

}
