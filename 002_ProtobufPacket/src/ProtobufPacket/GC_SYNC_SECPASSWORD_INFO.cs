/*
 * Converts three optional fields, two bools and one int, between protobuf bytes and an object
 * whose setters record which fields were assigned. The Deserialize overloads differ only in how
 * they bound the input, and all hand off to Read. Serialize writes fields 1 to 3 in order, each
 * only when it is flagged present. The length-delimited writer serializes to a byte array first
 * and puts its length in front.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_SECPASSWORD_INFO_Handler.ReceivePacket. Fields as used by
	/// SecPasswordData: 1 isSecPasswordSetted, 2 isTodayRedPointReaded, 3 forceLockReleaseDurTime (the
	/// server time the forced release ends, 0 when none runs).
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_SYNC_SECPASSWORD_INFO
	{
		/// <summary>
		/// Flags start false, so a message that leaves out a field keeps its has_ property false
		/// and its value at the default.
		/// </summary>
		private bool m_isHave_isSecPasswordSetted;
		private bool m_isSecPasswordSetted;
		private bool m_isHave_isTodayRedPointReaded;
		private bool m_isTodayRedPointReaded;
		private bool m_isHave_forceLockReleaseDurTime;
		private int m_forceLockReleaseDurTime;

		public static GC_SYNC_SECPASSWORD_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_SECPASSWORD_INFO());
		}

		public static GC_SYNC_SECPASSWORD_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_SECPASSWORD_INFO());
		}

		public static GC_SYNC_SECPASSWORD_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_SECPASSWORD_INFO());
		}

		public static GC_SYNC_SECPASSWORD_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_SECPASSWORD_INFO());
		}

		public static GC_SYNC_SECPASSWORD_INFO Deserialize(byte[] buffer, GC_SYNC_SECPASSWORD_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// With no limit, Read consumes until end of stream, so any bytes after this message would
		/// be parsed as more fields.
		/// </summary>
		public static GC_SYNC_SECPASSWORD_INFO Deserialize(Stream stream, GC_SYNC_SECPASSWORD_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_SECPASSWORD_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_SECPASSWORD_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is the Position after the prefix plus the prefixed length.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_SECPASSWORD_INFO DeserializeLength(Stream stream, int length, GC_SYNC_SECPASSWORD_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_SECPASSWORD_INFO Read(Stream stream, long limit, GC_SYNC_SECPASSWORD_INFO instance)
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
						// A later occurrence of the same field overwrites an earlier one.
						instance.isSecPasswordSetted = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.isTodayRedPointReaded = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						// The varint is read as unsigned 64-bit and truncated to 32 bits.
						instance.forceLockReleaseDurTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers other than 1 to 3, whose bodies are skipped
				// according to their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that runs past the limit leaves Position beyond it and fails here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_SECPASSWORD_INFO instance)
		{
			if (instance.has_isSecPasswordSetted)
			{
				// Keys 8, 16 and 24 are fields 1, 2 and 3 with varint wire type; with
				// isSecPasswordSetted true and forceLockReleaseDurTime 0 the output is 08 01 18
				// 00.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isSecPasswordSetted);
			}
			if (instance.has_isTodayRedPointReaded)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.isTodayRedPointReaded);
			}
			if (instance.has_forceLockReleaseDurTime)
			{
				stream.WriteByte(24);
				// A value of 0 is still written when the flag is set, since only the flag decides;
				// -1 becomes ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.forceLockReleaseDurTime);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_SECPASSWORD_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_SECPASSWORD_INFO instance)
		{
			// Built first so its byte count can be written ahead of it as an unsigned varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isSecPasswordSetted { get { return m_isHave_isSecPasswordSetted; } }
		public bool isSecPasswordSetted { get { return m_isSecPasswordSetted; } set { m_isSecPasswordSetted = value; m_isHave_isSecPasswordSetted = true; } }
		public bool has_isTodayRedPointReaded { get { return m_isHave_isTodayRedPointReaded; } }
		public bool isTodayRedPointReaded { get { return m_isTodayRedPointReaded; } set { m_isTodayRedPointReaded = value; m_isHave_isTodayRedPointReaded = true; } }
		public bool has_forceLockReleaseDurTime { get { return m_isHave_forceLockReleaseDurTime; } }
		/// <summary>
		/// The setter is the only place the presence flag is raised, so Serialize writes exactly
		/// the fields that were assigned.
		/// </summary>
		public int forceLockReleaseDurTime { get { return m_forceLockReleaseDurTime; } set { m_forceLockReleaseDurTime = value; m_isHave_forceLockReleaseDurTime = true; } }
	}
}
