namespace Games.GlobeDefine
{
	/// <summary>
	/// Codes shared with the server for chat rooms, common commands and copy scenes.
	/// </summary>
	public class GloableDefine
	{
		/// <summary>
		/// Kinds of chat room, as GC_CHATROOM_INFO.roomtype.
		/// </summary>
		public enum ChatRoomType
		{
			PublicType = 0,
			PrivateType = 1,
		}

		/// <summary>
		/// Member slots of a chat room: slot 0 is the host, slot 1 the second host, the rest viewers.
		/// </summary>
		public enum ChatRoomIndex
		{
			Host = 0,
			FHost = 1,
		}

		/// <summary>
		/// Command kinds of GC_COMMONCOMMAND.type.
		/// </summary>
		public enum CommandType
		{
			MissionCommand = 0,
			TransforDurationCommand = 1,
			WeddingCameraModel = 2,
			ChannelHongBao = 3,
			WhileFabaoFlyInnerCopyScene = 4,
			ApproveToOpenCopyScene = 5,
			ApproveToAcceptMisRefineFail = 6,
			ApproveToAcceptMisCollectFellow = 7,
			NewTreasureMapTip = 8,
			NewMyTreasureMapTip = 9,
			ApproveToAcceptMisJiuYangchi = 10,
		}

		/// <summary>
		/// On/off parameter of a common command.
		/// </summary>
		public enum ParamOpt
		{
			Off = 0,
			On = 1,
		}

		/// <summary>
		/// Difficulty mode of a copy scene.
		/// </summary>
		public enum CopySceneMode
		{
			Normal = 0,
			Difficult1 = 1,
		}
	}
}
