/*
 * Converts a two-field chat message between its object form and protocol buffer wire bytes. Every
 * Deserialize overload ends in Read, and every serializer ends in Serialize. Each field has a
 * presence flag that its setter raises and that nothing clears.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_NPC_PAOPAOCHAT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_NPC_PAOPAOCHAT
	{
		/// <summary>
		/// Presence flag for serverid, raised by its setter. Serialize writes the field only when
		/// this flag is true, so an unset serverid of 0 is omitted, while one explicitly set to 0
		/// is written as key 8 followed by value 0.
		/// </summary>
		private bool m_isHave_serverid;
		private int m_serverid;
		private bool m_isHave_paopaoContent;
		private string m_paopaoContent;

		public static GC_NPC_PAOPAOCHAT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_NPC_PAOPAOCHAT());
		}

		public static GC_NPC_PAOPAOCHAT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_NPC_PAOPAOCHAT());
		}

		public static GC_NPC_PAOPAOCHAT DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position, so the stream must support Position. With the
			// stream at 20 and a length of 6, Read must end at exactly 26.
			return Read(stream, stream.Position + length, new GC_NPC_PAOPAOCHAT());
		}

		public static GC_NPC_PAOPAOCHAT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_NPC_PAOPAOCHAT());
		}

		public static GC_NPC_PAOPAOCHAT Deserialize(byte[] buffer, GC_NPC_PAOPAOCHAT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_NPC_PAOPAOCHAT Deserialize(Stream stream, GC_NPC_PAOPAOCHAT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_NPC_PAOPAOCHAT DeserializeLengthDelimited(Stream stream, GC_NPC_PAOPAOCHAT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_NPC_PAOPAOCHAT DeserializeLength(Stream stream, int length, GC_NPC_PAOPAOCHAT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_NPC_PAOPAOCHAT Read(Stream stream, long limit, GC_NPC_PAOPAOCHAT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// An exhausted stream ends an unbounded read normally. Before a limit is
					// reached it means the length promised more bytes than arrived, so the read
					// throws instead of returning a partial message.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A repeated field-1 entry overwrites the earlier value, so the last
						// occurrence in the stream wins.
						instance.serverid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.paopaoContent = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_NPC_PAOPAOCHAT instance)
		{
			if (instance.has_serverid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.serverid);
			}
			// Unlike serverid, the content is written whenever it is non-null, and the presence
			// flag is not consulted. A setter call with null raises the flag yet writes nothing.
			if (instance.paopaoContent != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.paopaoContent));
			}
		}

		public static byte[] SerializeToBytes(GC_NPC_PAOPAOCHAT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_NPC_PAOPAOCHAT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_serverid { get { return m_isHave_serverid; } }
		public int serverid { get { return m_serverid; } set { m_serverid = value; m_isHave_serverid = true; } }
		public bool has_paopaoContent { get { return m_isHave_paopaoContent; } }
		public string paopaoContent { get { return m_paopaoContent; } set { m_paopaoContent = value; m_isHave_paopaoContent = true; } }
	}
}
