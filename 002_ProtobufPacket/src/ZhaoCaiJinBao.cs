using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;

/// <summary>
/// The regular gift packs of the charge window (招财进宝): a monthly pack and a lasting pack, each
/// bought once and paid out daily by the server. What was bought comes with the pay activity data
/// (GC_SYNC_PAYACT_DATA); the red dot lights on the day's first login while a pack is unbought.
/// </summary>
public class ZhaoCaiJinBao : UIControllerBase<ZhaoCaiJinBao>
{
	public GameObject m_MonthBuyBt;
	public GameObject m_MonthBoughtFlag;
	public UILabel m_MonthLeftDays;
	public GameObject m_ForeverBuyBt;
	public GameObject m_ForeverBoughtFlag;

	public static bool bFirstLogin = false;

	void Awake()
	{
		SetInstance(this);
	}

	void OnDestroy()
	{
		SetInstance(null);
	}

	void OnEnable()
	{
		InitThisUI();
		bFirstLogin = false;
		if (ChargeController.Instance() != null)
		{
			ChargeController.Instance().UpdateZhaoCaiJinBaoRedDot();
		}
	}

	public void InitThisUI()
	{
		if (GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.mPayActData == null)
		{
			return;
		}
		GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
		m_MonthBuyBt.SetActive(GlobeVar._GameConfig.m_bOpenPAMonthAccrual && !data.monthAccrual);
		m_MonthBoughtFlag.SetActive(data.monthAccrual);
		m_MonthLeftDays.text = data.monthAccrual ? data.monthAccrualLeftDays.ToString() : string.Empty;
		m_ForeverBuyBt.SetActive(GlobeVar._GameConfig.m_bOpenPAForeverAccrual && !data.foreverAccrual);
		m_ForeverBoughtFlag.SetActive(data.foreverAccrual);
	}

	public static bool IsNeedClickToday()
	{
		if (!bFirstLogin || GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.mPayActData == null)
		{
			return false;
		}
		GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
		return (GlobeVar._GameConfig.m_bOpenPAMonthAccrual && !data.monthAccrual)
			|| (GlobeVar._GameConfig.m_bOpenPAForeverAccrual && !data.foreverAccrual);
	}

	public void OnClickGouMai()
	{
		ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);
	}
}
