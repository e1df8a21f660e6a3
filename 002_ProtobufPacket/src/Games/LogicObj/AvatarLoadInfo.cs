namespace Games.LogicObj
{
    public class AvatarLoadInfo
    {
        public int m_BodyId = -1;
        public int m_WeaponId = -1;
        public int m_TalismanId = -1;
        public int m_FaceId = -1;
        public int m_HairId = -1;
        public int m_MountId = -1;
        public int m_WeaponRefineEffect_RHand = -1;
        public int m_WeaponRefineEffect_LHand = -1;
        public int m_WeaponPolishEffect_RHand = -1;
        public int m_WeaponPolishEffect_LHand = -1;
        public int m_BodyColorEffect = -1;
    }
}
