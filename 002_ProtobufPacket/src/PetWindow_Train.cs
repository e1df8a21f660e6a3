using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Train tab of the pet window: the selected fellow's four aptitudes and, after a training, the
/// trained aptitudes the server rolled (GC_TRAIN_FELLOW_RET) next to them until they are applied
/// or dropped (GC_APPLY_FELLOW_TRAIN_RET hides them).
/// </summary>
public class PetWindow_Train : MonoBehaviour
{
	public UILabel m_DouzhiLabel;
	public UILabel m_JiantiLabel;
	public UILabel m_ZhongxinLabel;
	public UILabel m_LingdongLabel;
	public GameObject m_TrainDataRoot;
	public UILabel m_TrainDouzhiLabel;
	public UILabel m_TrainJiantiLabel;
	public UILabel m_TrainZhongxinLabel;
	public UILabel m_TrainLingdongLabel;

	private static PetWindow_Train m_Instance = null;
	public static PetWindow_Train Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	void OnEnable()
	{
		HideTrainData();
		UpdateFellowZizhi();
		PetController.delFellowClick += UpdateFellowZizhi;
	}

	void OnDisable()
	{
		PetController.delFellowClick -= UpdateFellowZizhi;
	}

	private Fellow GetCurFellow()
	{
		return PetController.Instance() != null ? PetController.Instance().m_CurSelectFellow : null;
	}

	public void UpdateFellowZizhi()
	{
		Fellow fellow = GetCurFellow();
		if (fellow == null)
		{
			return;
		}
		m_DouzhiLabel.text = fellow.Zizhi_Douzhi.ToString();
		m_JiantiLabel.text = fellow.Zizhi_Jianti.ToString();
		m_ZhongxinLabel.text = fellow.Zizhi_Zhongxin.ToString();
		m_LingdongLabel.text = fellow.Zizhi_Lingdong.ToString();
	}

	// A result for another fellow than the one shown is not shown.
	public void HandleTrainPacket(GC_TRAIN_FELLOW_RET packet)
	{
		Fellow fellow = GetCurFellow();
		if (fellow == null || fellow.Guid != packet.guid)
		{
			return;
		}
		m_TrainDouzhiLabel.text = GetTrainText(packet.zzdouzhi, fellow.Zizhi_Douzhi);
		m_TrainJiantiLabel.text = GetTrainText(packet.zzjianti, fellow.Zizhi_Jianti);
		m_TrainZhongxinLabel.text = GetTrainText(packet.zzzhongxin, fellow.Zizhi_Zhongxin);
		m_TrainLingdongLabel.text = GetTrainText(packet.zzlingdong, fellow.Zizhi_Lingdong);
		m_TrainDataRoot.SetActive(true);
	}

	// The trained value, green when above the current one, red when below.
	private static string GetTrainText(int nTrain, int nCur)
	{
		string strColor = nTrain > nCur ? "[00FF00]" : (nTrain < nCur ? "[FF0000]" : string.Empty);
		return strColor + nTrain;
	}

	public void HideTrainData()
	{
		m_TrainDataRoot.SetActive(false);
		UpdateFellowZizhi();
	}
}
