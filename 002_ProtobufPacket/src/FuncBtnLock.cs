using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Lock of one menu button: locked while the main player is below the button's unlock level,
/// shown by the lock sprite; the menu re-checks on every level up.
/// </summary>
public class FuncBtnLock : MonoBehaviour
{
	public int m_UnlockLevel = 0;
	public GameObject m_LockSprite;

	public bool Locked
	{
		get { return ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < m_UnlockLevel; }
	}

	void OnEnable()
	{
		HandlePlayerLevelUp();
	}

	public void HandlePlayerLevelUp()
	{
		if (m_LockSprite != null)
		{
			m_LockSprite.SetActive(Locked);
		}
	}
}
