using UnityEngine;

/// <summary>
/// Progress bar of a refine press: fills over the given time, then hides and calls back; fading
/// out before it is full cancels it without the call.
/// </summary>
public class RefineProgress : MonoBehaviour
{
	public delegate void OnProgressOver();

	public UISprite m_ProgressBar;

	private float m_fTotalTime = 0;
	private float m_fStartTime = 0;
	private OnProgressOver m_delOver = null;

	public void OnShow(float fTime, OnProgressOver delOver)
	{
		m_fTotalTime = fTime;
		m_fStartTime = Time.time;
		m_delOver = delOver;
		m_ProgressBar.fillAmount = 0;
		gameObject.SetActive(true);
	}

	public void OnFadeOutPlay()
	{
		m_delOver = null;
		gameObject.SetActive(false);
	}

	void Update()
	{
		float fRate = m_fTotalTime > 0 ? (Time.time - m_fStartTime) / m_fTotalTime : 1;
		m_ProgressBar.fillAmount = fRate;
		if (fRate < 1)
		{
			return;
		}
		OnProgressOver delOver = m_delOver;
		m_delOver = null;
		gameObject.SetActive(false);
		if (delOver != null)
		{
			delOver();
		}
	}
}
