/*
 * One selectable profession entry in Step1. It shows the name and two icons for its profession. On
 * click it switches itself to the selected icon and tells Step1, which resets the other entries.
 */
using UnityEngine;
using Games.GlobeDefine;

public class ChangeProfessionItem : MonoBehaviour 
{
	public UILabel m_ProfessionName;
	public UISprite m_NormalIcon;
	public UISprite m_SelectedIcon;

	private ChangeProfessionStep1 mStep1 = null;

	private int mProfessionId;
	
	public int ProfessionId{
		get{return mProfessionId;}
	}

	public void InitProfession(int pro, ChangeProfessionStep1 ins)
	{
		mStep1 = ins;
		mProfessionId = pro;
		m_ProfessionName.text = Utils.GetProfessionName(pro);
		m_NormalIcon.spriteName = Utils.GetProfessionIconName(pro);
		m_SelectedIcon.spriteName = Utils.GetProfessionIconNameSelect(pro);
	}

	public void OnClickSelect()
	{
		// A configured new profession is refused with a notice while it is not yet open. A value
		// of -1 in the config turns this check off.
		if(!GlobeVar._GameConfig.m_bIsOpenChangeToNewPro && GlobeVar._GameConfig.m_nChangeToNewPro != -1 
		   && mProfessionId == GlobeVar._GameConfig.m_nChangeToNewPro)
		{
			Utils.CentreNotice(8118);
			return;
		}
		if(mStep1 != null)
		{
			m_NormalIcon.gameObject.SetActive(false);
			m_SelectedIcon.gameObject.SetActive(true);
			mStep1.ChangeSelectPro(mProfessionId);
		}
	}
}
