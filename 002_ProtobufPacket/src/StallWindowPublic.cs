using UnityEngine;

/// <summary>
/// Publish (sell) page of the stall market in the shopping mall: each opening of the mall starts
/// with nothing chosen to sell.
/// </summary>
public class StallWindowPublic : MonoBehaviour
{
	public static bool m_bOpenFirstTime = false;

	public GameObject m_ChooseItemRoot;
	public UIInput m_PriceInput;

	void OnEnable()
	{
		if (m_bOpenFirstTime)
		{
			m_bOpenFirstTime = false;
			m_ChooseItemRoot.SetActive(false);
			m_PriceInput.value = string.Empty;
		}
	}
}
