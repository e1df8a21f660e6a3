using UnityEngine;

/// <summary>
/// Sky box of the scene camera: kept at its normal size, or enlarged so it stays around the
/// camera while the scene is being left.
/// </summary>
public class CullShort : MonoBehaviour
{
	public Transform m_SkyBox;
	public float m_EnlargeScale = 10f;

	private static CullShort m_Instance = null;
	private Vector3 m_NormalScale = Vector3.one;

	void Awake()
	{
		m_Instance = this;
		if (m_SkyBox != null)
		{
			m_NormalScale = m_SkyBox.localScale;
		}
	}

	void OnDestroy()
	{
		if (m_Instance == this)
		{
			m_Instance = null;
		}
	}

	public static void EnlargeSkyBox(bool bEnlarge)
	{
		if (m_Instance == null || m_Instance.m_SkyBox == null)
		{
			return;
		}
		m_Instance.m_SkyBox.localScale = bEnlarge ? m_Instance.m_NormalScale * m_Instance.m_EnlargeScale : m_Instance.m_NormalScale;
	}
}
