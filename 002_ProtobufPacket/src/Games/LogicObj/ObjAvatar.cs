namespace Games.LogicObj
{
	/// <summary>
	/// The model ids a character's look is made of: body, face, hair, weapon, talisman, and the
	/// effect ids of the weapon's refine and polish glow in each hand and of the body colour.
	/// -1 is "none".
	/// </summary>
	public class ObjAvatar
	{
		public int BodyId = -1;
		public int FaceId = -1;
		public int HairId = -1;
		public int WeaponId = -1;
		public int TalismanId = -1;
		public int MountId = -1;
		public int WeaponRefineEffect_RHand = -1;
		public int WeaponRefineEffect_LHand = -1;
		public int WeaponPolishEffect_RHand = -1;
		public int WeaponPolishEffect_LHand = -1;
		public int BodyColorEffect = -1;

		public void Load(AvatarLoadInfo info)
		{
			if (null == info)
			{
				return;
			}
			BodyId = info.m_BodyId;
			FaceId = info.m_FaceId;
			HairId = info.m_HairId;
			WeaponId = info.m_WeaponId;
			TalismanId = info.m_TalismanId;
			MountId = info.m_MountId;
			WeaponRefineEffect_RHand = info.m_WeaponRefineEffect_RHand;
			WeaponRefineEffect_LHand = info.m_WeaponRefineEffect_LHand;
			WeaponPolishEffect_RHand = info.m_WeaponPolishEffect_RHand;
			WeaponPolishEffect_LHand = info.m_WeaponPolishEffect_LHand;
			BodyColorEffect = info.m_BodyColorEffect;
		}
	}
}
