/*
 * Drives the fellow star tab. It shows the selected fellow's four attributes with the star-level
 * bonus, the star item and silver coin costs, and a rotatable preview model. It then asks the
 * server to raise the star level after one or two confirmations. While the panel is enabled,
 * fellow selection refreshes the attributes, cost and model, and backpack changes refresh the cost
 * labels. The preview object is found by FAKEOBJ_NAME, so it is destroyed when a fellow is
 * cleared, when a new one is built, and when the panel is disabled.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Item;

public class PetWindow_Star : MonoBehaviour
{
	//======= 以下由MonoDeveloper代码生成 Begin =======//
	public UILabel m_DouzhiAttr;
	public UILabel m_JiantiAttr;
	public UILabel m_ZhongxinAttr;
	public UILabel m_LingdongAttr;
	public UILabel m_StarItemCurNum;
	public UILabel m_StarItemLeftNum;
	public SpinWithMouse m_FakeObjSpin;
	public Transform m_FakeTopLeft;
	public Transform m_FakeBottomRight;
	public PetStarLevel m_StarLevel;
	public UILabel m_CurCoin;
	public UILabel m_NeedCoin;
	public static string FAKEOBJ_NAME = "petstar_fakeobj";
	public TweenRotation m_StarItemTween;
	public UILabel m_ModelChangeNotice;
	//======= 以上由MonoDeveloper代码生成 End =======//

	Fellow m_CurFellow = null;
	Obj_Fake m_FakeObj = null;

	private static PetWindow_Star m_Instance;
	public static PetWindow_Star Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnEnable()
	{
		UpdateFellowAttr();
		UpdateStarItem();

		PetController.delFellowClick += UpdateFellowAttr;
		PlayerData.delegateBackPackItemChanged += UpdateStarItem;
	}

	void OnDisable()
	{
		ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
		PetController.delFellowClick -= UpdateFellowAttr;
		PlayerData.delegateBackPackItemChanged -= UpdateStarItem;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	public void UpdateFellowAttr()
	{
		if (PetController.Instance() != null)
		{
			Fellow fellow = PetController.Instance().m_CurSelectFellow;
			if (fellow != null)
			{
				m_CurFellow = fellow;
				// The :P format shows the bonus fraction as a percentage, so 0.15 appears as 15
				// percent next to each attribute.
				m_DouzhiAttr.text = string.Format("{0} (+{1:P})", fellow.GetAttr_Douzhi(), fellow.GetStarLevelAttrRefix());
				m_JiantiAttr.text = string.Format("{0} (+{1:P})", fellow.GetAttr_Jianti(), fellow.GetStarLevelAttrRefix());
				m_ZhongxinAttr.text = string.Format("{0} (+{1:P})", fellow.GetAttr_Zhongxin(), fellow.GetStarLevelAttrRefix());
				m_LingdongAttr.text = string.Format("{0} (+{1:P})", fellow.GetAttr_Lingdong(), fellow.GetStarLevelAttrRefix());
				m_StarLevel.SetStarLevel(fellow.StarLevel);
				// Each fellow has its own item and coin costs, so changing the fellow also
				// refreshes the cost labels.
				UpdateStarItem();
				UpdateFakeObj(fellow);
			}
			else
			{
				m_CurFellow = null;
				m_DouzhiAttr.text = string.Empty;
				m_JiantiAttr.text = string.Empty;
				m_ZhongxinAttr.text = string.Empty;
				m_LingdongAttr.text = string.Empty;
				m_StarLevel.SetStarLevel(0);
				ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
			}
		}
	}

	public void UpdateStarItem()
	{
		if (m_CurFellow != null)
		{
			int curNum = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_STAR_ITEM_ID);
			int needNum = m_CurFellow.GetStarNeedItemNum();
			m_StarItemCurNum.text = StrDictionary.GetClientDictionaryString("#{861}", curNum, needNum);
			m_NeedCoin.text = StrDictionary.GetClientDictionaryString("#{833}", m_CurFellow.GetStarNeedSilverCoinNum());
		}
		else
		{
			m_StarItemCurNum.text = string.Empty;
			m_NeedCoin.text = string.Empty;
		}

		// Each remaining claim is counted as 5 items, so 2 claims show as 10. The tween plays only
		// while that number is above 0.
		int itemLeftNum = GameManager.PlayerDataPool.FellowStarItemLeftTimes * 5;
		m_StarItemLeftNum.text = StrDictionary.GetClientDictionaryString("#{862}", itemLeftNum);
		if (itemLeftNum > 0)
		{
			m_StarItemTween.enabled = true;
		}
		else
		{
			m_StarItemTween.enabled = false;
		}

		m_CurCoin.text = StrDictionary.GetClientDictionaryString("#{832}",
			Utils.GetCurrencyStringForShow(Games.GlobeDefine.CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN));
	}

	public void UpdateFakeObj(Fellow fellow)
	{
		if (fellow == null)
		{
			return;
		}

			if (GameManager.CurActiveScene == null)
		{
			return;
		}

		// The old preview is destroyed first so that only one object with this name exists. The
		// spin target and view area are set only when creation succeeds.
		ObjManager.DestroyFakeObj(FAKEOBJ_NAME);

		int fakeId = fellow.GetChangeModelFakeObjId();
		AvatarLoadInfo info = new AvatarLoadInfo();
		info.m_BodyId = fellow.GetChangeModelId();
		m_FakeObj = ObjManager.CreateFakeObj(fakeId, info, -1, FAKEOBJ_NAME);
		if (m_FakeObj != null)
		{
			m_FakeObjSpin.target = m_FakeObj.transform;
			GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
		}

		if (fellow.IsNoNewFakeObj())
		{
			m_ModelChangeNotice.gameObject.SetActive(false);
		}
		else
		{
			m_ModelChangeNotice.gameObject.SetActive(true);
		}
	}

	public void OnClickStar()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		// The star cap depends on the fellow's samsara value: 15 at 0 and 18 at 1. No cap is
		// checked here for any other value.
		if (m_CurFellow.GetSamsara() == 0 && m_CurFellow.StarLevel >= 15)
		{
			Utils.CentreNotice(1013);
			return;
		}
		else if (m_CurFellow.GetSamsara() == 1 && m_CurFellow.StarLevel >= 18)
		{
			Utils.CentreNotice(793);
			return;
		}

        int starLevel = m_CurFellow.StarLevel + 1;
        int needItemNum = m_CurFellow.GetStarNeedItemNum();
        int needSCNum = m_CurFellow.GetStarNeedSilverCoinNum();
        string content = StrDictionary.GetClientDictionaryString("#{1014}",
            starLevel, needItemNum, needSCNum);
		MessageBoxController.OpenOKCancelBox(content, string.Empty, OnClickStarOK);
	}

	public void OnClickStarOK()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		int needSC = m_CurFellow.GetStarNeedSilverCoinNum();
		// Gold coins are offered only when silver alone falls short but the total available covers
		// the cost. The shortfall is converted at 100 silver per gold, rounded up. For example, a
		// cost of 1050 with 800 silver gives a delta of 250, so 3 gold is asked and 300 is shown.
		// In every other case the packet is sent without any conversion prompt.
		if (GameManager.PlayerDataPool.GetMoney_SilverCoin() < needSC
			&& GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin() >= needSC)
		{
			long delta = needSC - GameManager.PlayerDataPool.GetMoney_SilverCoin();
			long needGC = (delta % 100 == 0) ? (delta / 100) : (delta / 100 + 1);	// 向上取整

			if (needGC <= GameManager.PlayerDataPool.GetMoney_GoldCoin())
			{
				string content = StrDictionary.GetClientDictionaryString("#{394}", needGC, needGC * 100);
				MessageBoxController.OpenOKCancelBox(content, string.Empty, OnClickStarOKOK);
			}
			else
			{
				Utils.CentreNotice(149);
			}
		}
		else
		{
			OnClickStarOKOK();
		}
	}

	public void OnClickStarOKOK()
	{
		if (m_CurFellow != null)
		{
			CG_UPGRADE_FELLOW_STARLEVEL_PAK pak = new CG_UPGRADE_FELLOW_STARLEVEL_PAK();
			pak.data.fellowguid = m_CurFellow.Guid;
			pak.SendPacket();
		}
	}

	public void OnClickGetStarItem()
	{
		CG_GET_FELLOW_STARITEM_PAK pak = new CG_GET_FELLOW_STARITEM_PAK();
		pak.SendPacket();
	}

	public void OnClickFakeObj()
	{
		if (m_FakeObj != null)
		{
			m_FakeObj.PlayAnimation(91);
		}
	}

	public void OnClickOpenDesc()
	{
		if (PetController.Instance() != null)
		{
			PetController.Instance().ShowExplain(StrDictionary.GetClientDictionaryString("#{1170}")
                , StrDictionary.GetClientDictionaryString("#{3808}"));
		}
	}

	public void OnClickBuyStarItem()
	{
		// A temporary Item is built only so that GetName can supply the star item's name as the
		// shop search text.
		Item item = new Item();
		item.DataID = GlobeVar.FELLOW_STAR_ITEM_ID;		
		YuanBaoShopWindow.SetDefaultSearchWords(item.GetName());

		ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
		// Before the mall opens, the star tab and current fellow guid are written to
		// PetController's static fields, and PetController.OpenUIWithTab is handed to
		// UIManager.m_delAfterStart.
		PetController.s_tabpage = PetController.TABPAGE.STAR;
		if (m_CurFellow != null)
		{
			PetController.s_selectguid = m_CurFellow.Guid;
		}
		UIManager.m_delAfterStart = PetController.OpenUIWithTab;
	}
}
