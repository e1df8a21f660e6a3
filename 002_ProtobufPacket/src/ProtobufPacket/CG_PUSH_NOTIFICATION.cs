using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// What the server needs to push news to this device while the game is closed: the device
	/// token and the notification groups the player has switched on.
	/// </summary>
	[global::System.Serializable]
	public class CG_PUSH_NOTIFICATION
	{
		private bool m_isHave_devicetoken;
		private string m_devicetoken = string.Empty;
		public bool has_devicetoken { get { return m_isHave_devicetoken; } }
		public string devicetoken
		{
			get { return m_devicetoken; }
			set { m_devicetoken = value; m_isHave_devicetoken = true; }
		}

		private List<int> m_opengroup = new List<int>();
		public List<int> opengroup { get { return m_opengroup; } set { m_opengroup = value; } }

		public static CG_PUSH_NOTIFICATION Deserialize(byte[] buffer)
		{
			CG_PUSH_NOTIFICATION instance = new CG_PUSH_NOTIFICATION();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static CG_PUSH_NOTIFICATION Deserialize(Stream stream, CG_PUSH_NOTIFICATION instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 1:
						instance.devicetoken = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.opengroup.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 0:
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Writes the fields that were set, and every element of the lists.
		/// </summary>
		public static void Serialize(Stream stream, CG_PUSH_NOTIFICATION instance)
		{
			if (instance.has_devicetoken)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.devicetoken));
			}
			foreach (int elem in instance.opengroup)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
		}

		public static byte[] SerializeToBytes(CG_PUSH_NOTIFICATION instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
