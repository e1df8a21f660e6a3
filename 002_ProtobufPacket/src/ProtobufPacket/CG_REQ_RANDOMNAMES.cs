using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Asks the server for names nobody has taken, for the role creation screen.
	/// </summary>
	[global::System.Serializable]
	public class CG_REQ_RANDOMNAMES
	{
		public static CG_REQ_RANDOMNAMES Deserialize(byte[] buffer)
		{
			CG_REQ_RANDOMNAMES instance = new CG_REQ_RANDOMNAMES();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static CG_REQ_RANDOMNAMES Deserialize(Stream stream, CG_REQ_RANDOMNAMES instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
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
		public static void Serialize(Stream stream, CG_REQ_RANDOMNAMES instance)
		{
		}

		public static byte[] SerializeToBytes(CG_REQ_RANDOMNAMES instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
