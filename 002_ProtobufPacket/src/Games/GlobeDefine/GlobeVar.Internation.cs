namespace Games.GlobeDefine
{
	public partial class GlobeVar
	{
		/// <summary>
		/// The editions (InternationType) under the names some screens compare TYPE_INTERNATION with.
		/// </summary>
		public static class INTERNATION_TYPE
		{
			public const InternationType INTER_CN = InternationType.CN;
		}
	}
}
