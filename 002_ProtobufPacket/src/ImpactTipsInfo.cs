/*
 * Shows the tooltip for an impact id. ShowTip opens the ImpactTips window with the id as
 * parameter, and the show callback casts it back to int and fills icon, name and description from
 * the impact table row.
 */
using UnityEngine;


public class ImpactTipsInfo : UIControllerBase<ImpactTipsInfo>
{
	public UILabel m_Label_Name;		
	public UILabel m_Label_Desc;			
	public UISprite m_Sprite_Icon;



	
	private int m_nImpactId = -1;          

	void Awake()
	{
		SetInstance(this);
	}

	public void CloseWindow()
	{
        UIManager.CloseUI(UIInfo.ImpactTips);
	}

	public static void ShowTip(int nImpactId)
    {
        // Ids of zero or below open nothing.
        if (nImpactId <= 0) return;
        UIManager.ShowUI(UIInfo.ImpactTips, OnShowImpactTip, nImpactId);

	}
    private static void OnShowImpactTip(bool bSuccess, object param)
    {
        if (!bSuccess) return;
        if (param == null) return;
        if (Instance() != null)
        {
            Instance().ShowTooltips((int)param);
        }
    }

	public void ShowTooltips(int nImpactId)
	{
		m_nImpactId = nImpactId;

		Games.Table.Tab_Impact impact = Games.Table.TableManager.GetImpactByID(m_nImpactId, 0);
		// An unknown id leaves the previous labels in place.
		if (impact != null)
		{
			m_Sprite_Icon.spriteName = impact.ImpactIcon;
			m_Label_Name.text = impact.Name;
			m_Label_Desc.text =impact.ImpactDec;
		}
	}
}
