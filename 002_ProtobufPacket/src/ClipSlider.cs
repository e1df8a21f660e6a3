using UnityEngine;

/// <summary>
/// Loading bar of the scene change: the bar sprite is filled to the progress (0..1) given.
/// </summary>
public class ClipSlider : MonoBehaviour
{
	public UISprite m_Foreground;

	public float Progress
	{
		get { return m_Foreground.fillAmount; }
	}

	public void SetNextProgress(float fProgress)
	{
		m_Foreground.fillAmount = Mathf.Clamp01(fProgress);
	}

	public void Reset()
	{
		m_Foreground.fillAmount = 0;
	}
}
