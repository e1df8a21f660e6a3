/*
 * Holds a client request made of an int Type code and a 64-bit Guid, encoded as protocol buffer
 * fields 1 and 2. Each setter also raises a presence flag, and Serialize writes only flagged
 * fields, so a field never assigned stays off the wire and reads back with its has_ property
 * false. All Deserialize overloads end in Read, which either reads to end of stream or stops at an
 * exact byte limit taken from a length argument or a varint prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MASTER_PROCESS_PAK carries it to the server. Fields as used by MasterData.
	/// </summary>
	[Serializable]
	public class CG_MASTER_PROCESS
	{
		/// <summary>
		/// The flags are never cleared, so filling a reused instance leaves earlier values in place
		/// for fields the new bytes lack.
		/// </summary>
		private bool m_isHave_Type;
		private int m_Type;
		private bool m_isHave_Guid;
		private ulong m_Guid;

		public static CG_MASTER_PROCESS Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MASTER_PROCESS());
		}

		public static CG_MASTER_PROCESS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MASTER_PROCESS());
		}

		public static CG_MASTER_PROCESS DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_MASTER_PROCESS());
		}

		public static CG_MASTER_PROCESS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MASTER_PROCESS());
		}

		public static CG_MASTER_PROCESS Deserialize(byte[] buffer, CG_MASTER_PROCESS instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MASTER_PROCESS Deserialize(Stream stream, CG_MASTER_PROCESS instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MASTER_PROCESS DeserializeLengthDelimited(Stream stream, CG_MASTER_PROCESS instance)
		{
			// The prefix is read first, so the limit is measured from the first body byte.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MASTER_PROCESS DeserializeLength(Stream stream, int length, CG_MASTER_PROCESS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MASTER_PROCESS Read(Stream stream, long limit, CG_MASTER_PROCESS instance)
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
						// Cast from the 64-bit varint to int keeps the low 32 bits, so a negative
						// Type written by Serialize reads back as the same number.
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Stored without a cast, so the whole unsigned 64-bit range is kept.
						instance.Guid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MASTER_PROCESS instance)
		{
			if (instance.has_Type)
			{
				// Key 8 is field 1 as a varint, and 16 is field 2 as a varint. A Type of 1 with a
				// Guid of 5 encodes as 8, 1, 16, 5, while a Type of -1 is widened to the largest
				// ulong values and takes ten varint bytes after its key.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
			}
			if (instance.has_Guid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.Guid);
			}
		}

		public static byte[] SerializeToBytes(CG_MASTER_PROCESS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MASTER_PROCESS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The uint prefix holds the body length, which is known only after SerializeToBytes
			// has built the body.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Type { get { return m_isHave_Type; } }
		public int Type { get { return m_Type; } set { m_Type = value; m_isHave_Type = true; } }
		public bool has_Guid { get { return m_isHave_Guid; } }
		public ulong Guid { get { return m_Guid; } set { m_Guid = value; m_isHave_Guid = true; } }
	}
}
