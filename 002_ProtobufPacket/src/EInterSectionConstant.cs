/// <summary>
/// Cross-server constants.
/// </summary>
public enum EInterSectionConstant
{
	/// <summary>
	/// These members have no explicit values, so they are numbered 0 to 4 in order, and inserting
	/// one renumbers every member after it.
	/// </summary>
	ApplyOne2BigWorld_OriginNeedConf,
	ApplyOne2BigWorld_OriginNeedConf_GunFinalKingCrossType,
	ApplyOne2BigWorld_OriginNeedConf_QingGongKing,
	ApplyOne2BigWorld_Req3v3MatchStart,
	ApplyOne2BigWorld_Sign_IngNeedTransfer,
}
