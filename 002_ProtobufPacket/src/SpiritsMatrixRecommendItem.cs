/*
 * Fills one slot of the recommended-formation view with a spirit's icon, quality frame and name
 * from the spirits table. SetSpiritsData stores the formation ID and slot position, and
 * OnItemClick passes them back to the recommend window it was given.
 */
using UnityEngine;

public class SpiritsMatrixRecommendItem : MonoBehaviour {

	public UISprite sprQuality;
	public UITexture texIcon;
	public UILabel labelName;
	public GameObject objNameBack;
	private SpiritsMatrixRecommend m_recommendWindow = null;//上阵推荐界面
	private int m_spiritsID = -1;               //精灵ID
	private int m_curRecommendMatrixID = -1;    //上阵方式
	private int m_spiritsIndexInRecommendTable = -1;  //精灵在上阵方式中的排列位置
	private int m_spiritsIndex = -1;           //精灵在上阵方式中的站位

	public void OnItemClick()
	{
		// Uses the formation ID and slot stored by SetSpiritsData, so that call must come first;
		// m_recommendWindow starts as null.
		m_recommendWindow.ShowSpiritsTip(m_curRecommendMatrixID, m_spiritsIndex);
	}

	public void SetSpiritsData(SpiritsMatrixRecommend recommendWindow, int spiritsID, int matrixID, int spiritsIndex)
	{
		m_spiritsID = spiritsID;
		m_curRecommendMatrixID = matrixID;
		m_recommendWindow = recommendWindow;
		m_spiritsIndex = spiritsIndex;
		m_spiritsIndexInRecommendTable = spiritsIndex;
		//如果没有精灵,就隐藏精灵头像
		if(-1 == spiritsID)
		{
			texIcon.gameObject.SetActive(false);
			sprQuality.gameObject.SetActive(false);
			this.objNameBack.SetActive(false);
		}

		// Any row found here switches the icon, frame and name back on, so the hiding above lasts
		// only when this lookup returns null.
		Games.Table.Tab_Spirits spiritsData = Games.Table.TableManager.GetSpiritsByID(spiritsID, 0);
		if (null == spiritsData)
			return;

		// The icon stays inactive while its texture loads, then is shown again and sized to the
		// texture's pixel size.
		texIcon.gameObject.SetActive(false);
		SpiritsData.LoadSpiritsTex(texIcon, spiritsData.IconTexName);
		texIcon.gameObject.SetActive(true);
		texIcon.MakePixelPerfect();

		sprQuality.spriteName = SpiritsData.GetHeadQualityFrameName(spiritsData.Quality);
		sprQuality.gameObject.SetActive(true);

		this.objNameBack.SetActive(true);
		this.labelName.text = spiritsData.Name;
	}
}
