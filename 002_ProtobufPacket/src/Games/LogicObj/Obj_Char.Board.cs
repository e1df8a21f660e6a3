using System.Collections;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// What the server broadcasts about a character, its force (friend or enemy), its name colour
	/// and the numbers that float over it.
	/// </summary>
	public partial class Obj_Char
	{
		// 势力: the Relation table row that, with the main player's, says friend or enemy.
		protected int m_Force = -1;
		public int Force
		{
			get { return m_Force; }
			set
			{
				if (m_Force != value)
				{
					m_Force = value;
					OnForceChange();
				}
			}
		}

		public virtual void OnForceChange()
		{
			SetNameBoardColor();
		}

		/// <summary>
		/// The NGUI colour tag of the name as the main player sees this character: red for an
		/// enemy, yellow for a neutral one, white otherwise.
		/// </summary>
		public virtual string GetNameBoardColor()
		{
			switch (Reputation.GetObjReputionType(this))
			{
				case REPUTATION_TYPE.REPUTATION_HOSTILE:
					return "[FF0000]";
				case REPUTATION_TYPE.REPUTATION_NEUTRAL:
					return "[FFFF00]";
			}
			return "[FFFFFF]";
		}

		public virtual void SetNameBoardColor()
		{
			if (null == m_HeadInfo)
			{
				return;
			}
			UILabel nameLabel = m_HeadInfo.GetComponentInChildren<UILabel>();
			if (null != nameLabel)
			{
				nameLabel.text = GetNameBoardColor() + m_RoleName;
			}
		}

		/// <summary>
		/// Applies the attributes a broadcast carries; those it does not carry stay.
		/// </summary>
		public virtual void UpdateBroadcastAttr(ProtobufPacket.GC_BROADCAST_ATTR packet)
		{
			if (null == packet)
			{
				return;
			}
			if (packet.has_Name)
			{
				m_RoleName = packet.Name;
				SetNameBoardColor();
			}
			if (packet.has_DataId)
			{
				m_RoleBaseID = packet.DataId;
			}
			if (packet.has_Level)
			{
				m_Level = packet.Level;
			}
			if (packet.has_MoveSpeed)
			{
				MoveSpeed = packet.MoveSpeed;
			}
			if (packet.has_CurForce)
			{
				Force = packet.CurForce;
			}
			if (packet.has_IsInCombat)
			{
				IsInCombat = packet.IsInCombat;
			}
			if (packet.has_bindparent)
			{
				m_BindParent = packet.bindparent;
				UpdateBindChildren(packet.bindchildren);
			}
			if (packet.has_bDie)
			{
				Die = packet.bDie != 0;
			}
		}

		#region 伤害数字

		// Seconds a number floats over the character.
		public const float DamageBoardShowTime = 1f;

		/// <summary>
		/// Floats a number over the character: a gain with "+", a loss with "-".
		/// </summary>
		public void ShowDamageBoard(DAMAGEBOARD_TYPE type, int nValue)
		{
			if (!PlayerPreferenceData.SystemDamageBoardEnable)
			{
				return;
			}
			GameObject board = DamageBoardManager.GetDamageBoard();
			if (null == board)
			{
				return;
			}
			UILabel label = board.GetComponentInChildren<UILabel>();
			if (null != label)
			{
				label.text = GetDamageBoardText(type, nValue);
			}
			board.transform.position = Position + Vector3.up * 2f;
			StartCoroutine(RecycleDamageBoard(board));
		}

		static string GetDamageBoardText(DAMAGEBOARD_TYPE type, int nValue)
		{
			switch (type)
			{
				case DAMAGEBOARD_TYPE.PLAYER_HP_UP:
				case DAMAGEBOARD_TYPE.PLAYER_XP_UP:
				case DAMAGEBOARD_TYPE.PLAYER_MP_UP:
				case DAMAGEBOARD_TYPE.PLAYER_ADD_EXP:
					return "+" + nValue;
				case DAMAGEBOARD_TYPE.PLAYER_HP_DOWN:
				case DAMAGEBOARD_TYPE.PLAYER_XP_DOWN:
				case DAMAGEBOARD_TYPE.PLAYER_MP_DOWN:
				case DAMAGEBOARD_TYPE.TARGET_HPDOWN_PARTNER:
				case DAMAGEBOARD_TYPE.TARGET_HPDOWN_PLAYER:
					return "-" + nValue;
			}
			if (type >= DAMAGEBOARD_TYPE.ATTR_0_ADD && type <= DAMAGEBOARD_TYPE.ATTR_49_ADD)
			{
				return "+" + nValue;
			}
			if (type >= DAMAGEBOARD_TYPE.ATTR_0_DEC && type <= DAMAGEBOARD_TYPE.ATTR_49_DEC)
			{
				return "-" + nValue;
			}
			return nValue.ToString();
		}

		IEnumerator RecycleDamageBoard(GameObject board)
		{
			yield return new WaitForSeconds(DamageBoardShowTime);
			DamageBoardManager.RecycleDamageBoard(board);
		}

		#endregion
	}
}
