using UnityEngine;

/// <summary>
/// Picture book tab of the pet window: a grid of fellow pictures (PetPictureItem); clicking one
/// selects it and shows that fellow's name and where it is caught.
/// </summary>
public class PetWindow_Picture : MonoBehaviour
{
	public PetPictureItem[] m_PictureItems;
	public UILabel m_NameLabel;
	public UILabel m_CatchDescLabel;

	private static PetWindow_Picture m_Instance = null;
	public static PetWindow_Picture Instance()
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

	public void OnClickFellowPicture(int nFellowId)
	{
		foreach (PetPictureItem item in m_PictureItems)
		{
			item.SetChoose(item.GetFellowId() == nFellowId);
		}
		Fellow fellow = new Fellow();
		fellow.DataId = nFellowId;
		m_NameLabel.text = fellow.GetDefaultName();
		m_CatchDescLabel.text = fellow.GetCatchDesc();
	}
}
