using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Closeness (kiss) tab of the pet window: the selected fellow's closeness level and value, and
/// the gain of the last closeness item used on it (GC_CLOSE_FELLOW_RET).
/// </summary>
public class PetWindow_Kiss : MonoBehaviour
{
	public UILabel m_CloseLevelLabel;
	public UILabel m_CloseValueLabel;
	public UILabel m_AddValueLabel;

	private static PetWindow_Kiss m_Instance = null;
	public static PetWindow_Kiss Instance()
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
		m_AddValueLabel.text = string.Empty;
		UpdateCloseInfo();
		PetController.delFellowClick += UpdateCloseInfo;
	}

	void OnDisable()
	{
		PetController.delFellowClick -= UpdateCloseInfo;
	}

	private Fellow GetCurFellow()
	{
		return PetController.Instance() != null ? PetController.Instance().m_CurSelectFellow : null;
	}

	public void UpdateCloseInfo()
	{
		Fellow fellow = GetCurFellow();
		if (fellow == null)
		{
			return;
		}
		m_CloseLevelLabel.text = fellow.GetCloseLevel() + "/" + fellow.GetMaxCloseLevel();
		m_CloseValueLabel.text = fellow.CloseValue + "/" + fellow.GetCloseValueByCloseLevel(fellow.GetNextCloseLevel());
	}

	// The fellow's new closeness arrives with its update; this shows what the item added.
	public void HandleCloseResultPacket(GC_CLOSE_FELLOW_RET packet)
	{
		Fellow fellow = GetCurFellow();
		if (fellow == null || fellow.Guid != packet.guid)
		{
			return;
		}
		m_AddValueLabel.text = "+" + packet.addvalue;
		UpdateCloseInfo();
	}
}
