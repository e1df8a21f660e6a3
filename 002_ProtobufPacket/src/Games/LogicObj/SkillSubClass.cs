namespace Games.LogicObj
{
	/// <summary>
	/// Skill sub-class bits of the SkillBase table beyond those of GlobeDefine.Skill_SubClass: a skill
	/// that puts a buffer on its target, a passive skill.
	/// </summary>
	public enum SkillSubClass
	{
		SkillSubClass_Buffer = 64,
		SkillSubClass_Passive = 128,
	}
}
