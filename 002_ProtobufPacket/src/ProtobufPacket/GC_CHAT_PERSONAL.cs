using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHAT_PERSONAL_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHAT_PERSONAL
	{
		private bool m_isHave_Content;
		private string m_Content;
		private bool m_isHave_SenderGuid;
		private ulong m_SenderGuid;
		private bool m_isHave_ReciverGuid;
		private ulong m_ReciverGuid;

		public static GC_CHAT_PERSONAL Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHAT_PERSONAL());
		}

		public static GC_CHAT_PERSONAL Deserialize(byte[] buffer, GC_CHAT_PERSONAL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHAT_PERSONAL Deserialize(Stream stream, GC_CHAT_PERSONAL instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHAT_PERSONAL DeserializeLengthDelimited(Stream stream, GC_CHAT_PERSONAL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHAT_PERSONAL DeserializeLength(Stream stream, int length, GC_CHAT_PERSONAL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHAT_PERSONAL Read(Stream stream, long limit, GC_CHAT_PERSONAL instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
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
						instance.Content = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.SenderGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.ReciverGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHAT_PERSONAL instance)
		{
			if (instance.Content != null)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
			}
			if (instance.has_SenderGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.SenderGuid);
			}
			if (instance.has_ReciverGuid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.ReciverGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_CHAT_PERSONAL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHAT_PERSONAL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Content { get { return m_isHave_Content; } }
		public string Content { get { return m_Content; } set { m_Content = value; m_isHave_Content = true; } }
		public bool has_SenderGuid { get { return m_isHave_SenderGuid; } }
		public ulong SenderGuid { get { return m_SenderGuid; } set { m_SenderGuid = value; m_isHave_SenderGuid = true; } }
		public bool has_ReciverGuid { get { return m_isHave_ReciverGuid; } }
		public ulong ReciverGuid { get { return m_ReciverGuid; } set { m_ReciverGuid = value; m_isHave_ReciverGuid = true; } }
	}
}
