/*
 * Fills Step1 of the profession-change wizard. It lists every profession except the player's
 * current one, and shows a description and a rotatable preview model for the chosen one. On Next
 * it checks the player's level and the required tool item before calling
 * ChangeProfession.ShowStep2. The preview model is found and removed by the fixed name
 * FAKEOBJ_NAME, and ChangeProfession calls DestroyFakeObj when it is disabled.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

public class ChangeProfessionStep1 : MonoBehaviour 
{
	private const int mToolId = 22701;

	public UILabel m_CurProfession;
	public ChangeProfessionItem[] m_SelectList;
	public UILabel m_Desc;
	
	public UIViewport m_ModelView;
	public SpinWithMouse m_FakeObjSpin;
	public UnityEngine.Transform m_FakeTopLeft;
	public UnityEngine.Transform m_FakeBottomRight;
	public static string FAKEOBJ_NAME = "ChangeProfession_fakeobj";

	private Obj_Fake m_FakeObj;
	/// <summary>
	/// Stays -1 until an entry is chosen. OnEnable selects the first entry, so it is set whenever
	/// the main player exists.
	/// </summary>
	private int m_CurSelPro = -1;
	private int m_SexType = -1;

	public int CurSelPro{
		get{return m_CurSelPro;}
	}
	// Use this for initialization
	void OnEnable () 
	{
		if(ObjManager.MainPlayer != null)
		{
			m_SexType = ObjManager.MainPlayer.SexType;
			m_CurProfession.text = Utils.GetProfessionName(ObjManager.MainPlayer.Profession);
			int pos = 0;
			// Walks professions 0 to 4, skipping the current one. With current profession 2 the
			// list gets 0, 1, 3 and 4 in that order; any entries beyond those are left untouched.
			for(int i = 0; i < 5; i++)
			{
				if(i == ObjManager.MainPlayer.Profession)
				{
					continue;
				}
				if(pos >= 0 && pos < m_SelectList.Length)
				{
					m_SelectList[pos].InitProfession(i, this);
					pos ++;
				}
			}
			if(m_SelectList.Length > 0)
			{
				// Selecting the first entry at once builds the description and preview model
				// without a click.
				m_SelectList[0].OnClickSelect();
			}
		}
	}

	public void OnClickNext()
	{
		if(ObjManager.MainPlayer == null)
		{
			return;
		}
		if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nChangeProMinLevel)
		{
			Utils.CentreNotice("#{8119}");
			return;
		}

		// With no tool item in the backpack, the message box buttons get custom text and an
		// OK/Cancel box offers the shop. Both callbacks restore the default button text.
		if(GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mToolId) <= 0)
		{
			MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(535), StrDictionary.GetDicByID(18));
			string msg = StrDictionary.GetClientDictionaryString("#{8720}");
			MessageBoxController.OpenOKCancelBox(msg, string.Empty, new MessageBoxController.OnOKClick(OnClickBuy), new MessageBoxController.OnCancelClick(OpCancel));
			return;
		}
		if(ChangeProfession.Instance() != null)
		{
			this.gameObject.SetActive(false);
			ChangeProfession.Instance().ShowStep2();
		}
	}

	private void OpCancel()
	{
		MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
	}

	private void OnClickBuy()
	{
		MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
		
		// A temporary Item carrying only the data id is built to get the name used as the shop
		// search words.
		Item item = new Item();
		item.DataID = mToolId;
		YuanBaoShopWindow.SetDefaultGoodsId(YuanBaoShopTool.FindFirstGoodsIdByItemId(mToolId));
		YuanBaoShopWindow.SetDefaultSearchWords(item.GetName());
		ShoppingMallController.ShowShangCheng(YuanBaoShopWindow.GoodsTab.Precious);
	}

	public void ChangeSelectPro(int pro)
	{
		m_CurSelPro = pro;
		for(int index = 0; index < m_SelectList.Length; index++)
		{
			if(m_SelectList[index].ProfessionId == pro)
			{
				continue;
			}
			m_SelectList[index].m_NormalIcon.gameObject.SetActive(true);
			m_SelectList[index].m_SelectedIcon.gameObject.SetActive(false);
		}
		m_Desc.text = Utils.GetProDescForChangeProfession(m_CurSelPro);
		CreateFakeObj();
	}

	private void CreateFakeObj()
	{
		// Any model named FAKEOBJ_NAME is removed before a new one is built or the current one is
		// updated.
		DestroyFakeObj();

		// Without a viewport or an active scene nothing is built. Otherwise the preview renders
		// through the active scene's UI camera.
		if(m_ModelView == null)
			return;	
		
		if(GameManager.CurActiveScene == null)
			return;	
		
		m_ModelView.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();
		
		AvatarLoadInfo info = new AvatarLoadInfo();
		
		info.m_BodyId = Obj_Char.GetModelID(0, m_CurSelPro, m_SexType, "Body");
		info.m_FaceId = Obj_Char.GetModelID(5, m_CurSelPro, m_SexType, "Face");
		info.m_HairId = Obj_Char.GetModelID(94, m_CurSelPro, m_SexType, "Hair");
		info.m_WeaponId = Obj_Char.GetModelID(3, m_CurSelPro, m_SexType, "Weapon");
		info.m_TalismanId = Obj_Char.GetModelID(1, m_CurSelPro, m_SexType, "Talisman");
		
		info.m_WeaponRefineEffect_RHand = Obj_Char.GetEffectIdByVisual(5, m_CurSelPro, m_SexType, true);
		info.m_WeaponRefineEffect_LHand = Obj_Char.GetEffectIdByVisual(5, m_CurSelPro, m_SexType, false);
		
		info.m_WeaponPolishEffect_RHand = Obj_Char.GetEffectIdByVisual(-1, m_CurSelPro, m_SexType, true);
		info.m_WeaponPolishEffect_LHand = Obj_Char.GetEffectIdByVisual(-1, m_CurSelPro, m_SexType, false);
		
		info.m_BodyColorEffect = Obj_Char.GetEffectIdByVisual(-1, m_CurSelPro, m_SexType, true);

        int fakeObjId = Obj_Char.GetPlayerFakeObjId(m_CurSelPro, m_SexType);

		// If m_FakeObj compares null, a new model is created. Otherwise only the parts whose ids
		// differ from the current avatar are changed.
		if(m_FakeObj == null)
		{
            m_FakeObj = ObjManager.CreateFakeObj(fakeObjId, info, m_CurSelPro, FAKEOBJ_NAME, GameManager.CurActiveScene.FakeObjModelRoot, m_ModelView.gameObject.layer, m_SexType);
		}else
		{
			m_FakeObj.Profession = m_CurSelPro;
			m_FakeObj.SexType = m_SexType;
			
			if(info.m_BodyId != m_FakeObj.FakeAvatar.BodyId)
			{
				m_FakeObj.ChangeBodyVisual(info.m_BodyId);
			}
			if(info.m_FaceId != m_FakeObj.FakeAvatar.FaceId)
			{
				m_FakeObj.ChangeFaceVisual(info.m_FaceId);
			}
			if(info.m_WeaponId != m_FakeObj.FakeAvatar.WeaponId)
			{
				m_FakeObj.ChangeWeaponVisual(info.m_WeaponId);
			}
			if(info.m_TalismanId != m_FakeObj.FakeAvatar.TalismanId)
			{
				m_FakeObj.ChangeTalismanVisual(info.m_TalismanId);
			}
			if(info.m_WeaponRefineEffect_RHand != m_FakeObj.FakeAvatar.WeaponRefineEffect_RHand || info.m_WeaponRefineEffect_LHand != m_FakeObj.FakeAvatar.WeaponRefineEffect_LHand)
			{
				m_FakeObj.ChangeWeaponRefineVisual(info.m_WeaponRefineEffect_RHand);
			}
			if(info.m_BodyColorEffect != m_FakeObj.FakeAvatar.BodyColorEffect)
			{
				m_FakeObj.ChangeBodyColorEffectVisual(info.m_BodyColorEffect);
			}
		}
		GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
		// Points the spin control at the model so that dragging rotates it.
		m_FakeObjSpin.target = m_FakeObj.transform;
	}

	public void DestroyFakeObj()
	{
		ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
	}
}
