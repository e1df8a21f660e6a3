using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Chain-lightning effect: stretched each frame from where it hangs (on the caster) to its
/// target character; hidden while the target is not in the scene.
/// </summary>
public class LightingChain : MonoBehaviour
{
	// The bolt ends at the target's chest, not its feet.
	public float m_TargetHeight = 1.0f;

	private int m_TargetServerID = -1;

	public void InitData(int nTargetServerID)
	{
		m_TargetServerID = nTargetServerID;
		UpdateChain();
	}

	void Update()
	{
		UpdateChain();
	}

	private void UpdateChain()
	{
		Obj_Char target = m_TargetServerID >= 0 ? ObjManager.FindObjCharInScene(m_TargetServerID) : null;
		if (target == null)
		{
			transform.localScale = Vector3.zero;
			return;
		}
		Vector3 delta = target.transform.position + Vector3.up * m_TargetHeight - transform.position;
		float fYaw = Mathf.Atan2(delta.x, delta.z) * Mathf.Rad2Deg;
		transform.rotation = Quaternion.Euler(0f, fYaw, 0f);
		transform.localScale = new Vector3(1f, 1f, delta.magnitude);
	}
}
