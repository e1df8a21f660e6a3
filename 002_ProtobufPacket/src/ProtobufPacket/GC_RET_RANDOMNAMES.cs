using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Free names for new roles, for men and for women.
	/// </summary>
	[global::System.Serializable]
	public class GC_RET_RANDOMNAMES
	{
		private List<string> m_malenames = new List<string>();
		public List<string> malenames { get { return m_malenames; } set { m_malenames = value; } }

		private List<string> m_femalenames = new List<string>();
		public List<string> femalenames { get { return m_femalenames; } set { m_femalenames = value; } }

		public static GC_RET_RANDOMNAMES Deserialize(byte[] buffer)
		{
			GC_RET_RANDOMNAMES instance = new GC_RET_RANDOMNAMES();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static GC_RET_RANDOMNAMES Deserialize(Stream stream, GC_RET_RANDOMNAMES instance)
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
						instance.malenames.Add(ProtocolParser.ReadString(stream));
						continue;
					case 2:
						instance.femalenames.Add(ProtocolParser.ReadString(stream));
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
		public static void Serialize(Stream stream, GC_RET_RANDOMNAMES instance)
		{
			foreach (string elem in instance.malenames)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(elem));
			}
			foreach (string elem in instance.femalenames)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(elem));
			}
		}

		public static byte[] SerializeToBytes(GC_RET_RANDOMNAMES instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
