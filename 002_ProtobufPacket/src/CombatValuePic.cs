using UnityEngine;

/// <summary>
/// A combat value drawn with digit sprites ("Num_0".."Num_9"), most significant digit first.
/// </summary>
public class CombatValuePic : MonoBehaviour
{
	public UISprite[] m_NumSprites;

	public void SetCombat(int nCombat)
	{
		Utils.SetSpriteNumber(nCombat, m_NumSprites);
	}
}
