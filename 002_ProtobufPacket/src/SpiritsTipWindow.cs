/*
 * Tip popup for a single spirit. The static ShowSpirits checks that the ID has a table row, stores
 * it in s_spiritsID and opens the UI. OnEnable reads that static value and fills the icon, quality
 * frame, name, description, love texts and attributes. The ID must therefore be set before the
 * window is enabled.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

public class SpiritsTipWindow : MonoBehaviour 
{
	public UITexture sprIcon;
	public UISprite sprQuality;
	public UILabel labelName;
	public UILabel labelTitle;
	public UILabel labelWay;

	public UILabel[] labelProperties;
	public UILabel[] labelLoves;

	/// <summary>
	/// Static, so the ID set by ShowSpirits is visible to the instance when it is enabled. A value
	/// of -1 means nothing has been chosen yet.
	/// </summary>
	private static int s_spiritsID = -1;
	public static void ShowSpirits(int spiritsID)
	{
		Tab_Spirits spiritsRec = TableManager.GetSpiritsByID(spiritsID, 0);
		if(spiritsRec == null)
			return;

		s_spiritsID = spiritsID;

		UIManager.ShowUI(UIInfo.ZhenLingTip );
	}

	void OnEnable()
	{
		// With no valid ID, the popup keeps whatever it showed before.
		if(s_spiritsID < 0)
			return;

		Tab_Spirits spiritsRec = TableManager.GetSpiritsByID(s_spiritsID, 0);
		if(spiritsRec == null)
			return;

		SpiritsData.LoadSpiritsTex(sprIcon, spiritsRec.IconTexName);
		sprQuality.spriteName = SpiritsData.GetHeadQualityFrameName(spiritsRec.Quality);
		sprQuality.gameObject.SetActive(true);

		labelName.text = spiritsRec.Name;

		labelTitle.text = spiritsRec.Name;

		// "#r" in the description is turned into a line break.
		labelWay.text = spiritsRec.CardDesc.Replace("#r", "\n");

		// Fills labels up to the shorter of the two counts. Labels beyond that are not hidden
		// here.
		for(int i = 0; i<spiritsRec.getAffectionDescCount() && i < labelLoves.Length; ++i)
		{
			labelLoves[i].text = spiritsRec.GetAffectionDescbyIndex(i);
			labelLoves[i].gameObject.SetActive(true);

			int lovesCondition = spiritsRec.GetAffectionConditonValuebyIndex(i);
		}

		for(int i = 0; i<spiritsRec.getAttrTypeCount() && i < labelProperties.Length; ++i)
		{
			// Each attribute's value ID selects a level-up row, and the first value in that row is
			// shown. If the row is missing, that label is left unchanged.
			int attrValueID = spiritsRec.GetAttrValueIDbyIndex(i);
			Tab_SpiritsAttrLevelup attrLevelRec = TableManager.GetSpiritsAttrLevelupByID(attrValueID, 0);
			if(attrLevelRec != null)
			{
				labelProperties[i].text = GlobeVar.GetCombatAttrNameByType(spiritsRec.GetAttrTypebyIndex(i)) + "+"
					+ attrLevelRec.GetAttrValuebyIndex(0);
				labelProperties[i].gameObject.SetActive(true);
			}
		}
	}

	public void OnClickClose()
	{
		UIManager.CloseUI(UIInfo.ZhenLingTip);
	}
}
