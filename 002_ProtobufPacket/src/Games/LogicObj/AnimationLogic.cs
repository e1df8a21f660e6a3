using UnityEngine;

namespace Games.LogicObj
{
	/// <summary>
	/// The animation player of a character's model: which action (an id of the animation table) it
	/// plays. There is no drawing; the current action is what the game reads back.
	/// </summary>
	public class AnimationLogic : MonoBehaviour
	{
		private int m_CurAnimId = -1;
		public int CurAnimId
		{
			get { return m_CurAnimId; }
		}

		public bool IsPlaying
		{
			get { return m_CurAnimId != -1; }
		}

		public void Play(int nAnimId)
		{
			m_CurAnimId = nAnimId;
		}

		public void Stop()
		{
			m_CurAnimId = -1;
		}
	}
}
