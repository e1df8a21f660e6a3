namespace Games.GlobeDefine
{
	/// <summary>
	/// Skill sub class flags (bits of the SkillSubClass column).
	/// </summary>
	public enum Skill_SubClass
	{
		Skill_SubClass_Normal = 64,
		Skill_SubClass_Single = 1,
		Skill_SubClass_AutoNormalSkill = 2,
		Skill_SubClass_NoPublicCD = 4,
		Skill_SubClass_FaBaoSkill = 8,
		Skill_Subclass_EducatedSkill = 16,
		Skill_Subclass_InformalSkill = 32,
	}
}
