using UnityEngine;
using Games.Table;

namespace Games.LogicObj
{
	/// <summary>
	/// The skill a character is using: its table rows, its target, when it began and how many of
	/// its hit points have landed.
	/// </summary>
	public class SkillCore
	{
		private Obj_Char m_Owner = null;

		public SkillCore(Obj_Char owner)
		{
			m_Owner = owner;
		}

		private Tab_SkillEx m_CurSkillExData = null;
		public Tab_SkillEx CurSkillExData
		{
			get { return m_CurSkillExData; }
		}

		private Tab_SkillBase m_CurSkillBaseData = null;
		public Tab_SkillBase CurSkillBaseData
		{
			get { return m_CurSkillBaseData; }
		}

		private Obj_Char m_TargetChar = null;
		public Obj_Char TargetChar
		{
			get { return m_TargetChar; }
		}

		private float m_BeginUseSkillTime = 0f;
		public float BeginUseSkillTime
		{
			get { return m_BeginUseSkillTime; }
		}

		private int m_SkillHitIndex = 0;
		public int SkillHitIndex
		{
			get { return m_SkillHitIndex; }
			set { m_SkillHitIndex = value; }
		}

		public bool IsUsingSkill
		{
			get { return null != m_CurSkillExData; }
		}

		/// <summary>
		/// Starts a skill of the SkillEx table on a target (may be null): the owner faces the target
		/// and plays the skill's action. False when the skill or its base row is unknown.
		/// </summary>
		public bool UseSkill(int nSkillExId, Obj_Char target)
		{
			Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(nSkillExId, 0);
			if (null == tabSkillEx)
			{
				return false;
			}
			Tab_SkillBase tabSkillBase = TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0);
			if (null == tabSkillBase)
			{
				return false;
			}
			m_CurSkillExData = tabSkillEx;
			m_CurSkillBaseData = tabSkillBase;
			m_TargetChar = target;
			m_BeginUseSkillTime = Time.time;
			m_SkillHitIndex = 0;
			if (null != m_Owner)
			{
				if (null != target && target != m_Owner)
				{
					m_Owner.FaceTo(target.Position);
				}
				if (null != m_Owner.AnimLogic)
				{
					m_Owner.AnimLogic.Play(tabSkillEx.GetStartMotionIdbyIndex(0));
				}
			}
			return true;
		}

		/// <summary>
		/// The skill ends: its action stops when it was broken off.
		/// </summary>
		public void FinishSkill(bool bBreak)
		{
			if (!IsUsingSkill)
			{
				return;
			}
			m_CurSkillExData = null;
			m_CurSkillBaseData = null;
			m_TargetChar = null;
			m_SkillHitIndex = 0;
			if (bBreak && null != m_Owner && null != m_Owner.AnimLogic)
			{
				m_Owner.AnimLogic.Stop();
			}
		}

		public void BreakCurSkill()
		{
			FinishSkill(true);
		}
	}
}
