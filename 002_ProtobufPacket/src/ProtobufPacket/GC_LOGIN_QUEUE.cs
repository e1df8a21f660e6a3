using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// The server is full: the client waits in a queue at queuepos, counted from 0.
	/// </summary>
	[global::System.Serializable]
	public class GC_LOGIN_QUEUE
	{
		private bool m_isHave_queuepos;
		private int m_queuepos;
		public bool has_queuepos { get { return m_isHave_queuepos; } }
		public int queuepos
		{
			get { return m_queuepos; }
			set { m_queuepos = value; m_isHave_queuepos = true; }
		}

		public static GC_LOGIN_QUEUE Deserialize(byte[] buffer)
		{
			GC_LOGIN_QUEUE instance = new GC_LOGIN_QUEUE();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static GC_LOGIN_QUEUE Deserialize(Stream stream, GC_LOGIN_QUEUE instance)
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
						instance.queuepos = (int)ProtocolParser.ReadUInt64(stream);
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
		public static void Serialize(Stream stream, GC_LOGIN_QUEUE instance)
		{
			if (instance.has_queuepos)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.queuepos);
			}
		}

		public static byte[] SerializeToBytes(GC_LOGIN_QUEUE instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
