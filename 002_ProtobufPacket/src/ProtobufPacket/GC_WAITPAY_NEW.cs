/*
 * Carries two 64-bit identifiers, two integer counts and a name string, and moves them to and from
 * protocol buffer bytes through ProtocolParser. The Deserialize overloads differ only in the stop
 * point they give Read: stream end, a caller-given length, or a varint prefix. Serialize writes
 * fields 1 to 5 in order, each only when its has_ flag is set, and writes the name only when it is
 * also non-null. SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_WAITPAY_NEW_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_WAITPAY_NEW
	{
		/// <summary>
		/// Each m_isHave_ flag is raised by the matching setter and is never cleared in this class,
		/// so once a value is assigned it appears in every later Serialize.
		/// </summary>
		private bool m_isHave_Guid;
		private ulong m_Guid;
		private bool m_isHave_GoodsId;
		private int m_GoodsId;
		private bool m_isHave_GoodsCount;
		private int m_GoodsCount;
		private bool m_isHave_FriendGuid;
		private ulong m_FriendGuid;
		private bool m_isHave_FriendName;
		private string m_FriendName;

		public static GC_WAITPAY_NEW Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_WAITPAY_NEW());
		}

		public static GC_WAITPAY_NEW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_WAITPAY_NEW());
		}

		public static GC_WAITPAY_NEW DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_WAITPAY_NEW());
		}

		public static GC_WAITPAY_NEW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_WAITPAY_NEW());
		}

		/// <summary>
		/// Overwrites only the fields found in the buffer, so an instance reused across messages
		/// keeps earlier values for fields that a later message leaves out.
		/// </summary>
		public static GC_WAITPAY_NEW Deserialize(byte[] buffer, GC_WAITPAY_NEW instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_WAITPAY_NEW Deserialize(Stream stream, GC_WAITPAY_NEW instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_WAITPAY_NEW DeserializeLengthDelimited(Stream stream, GC_WAITPAY_NEW instance)
		{
			// Reads the length prefix in the form SerializeLengthDelimited writes it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_WAITPAY_NEW DeserializeLength(Stream stream, int length, GC_WAITPAY_NEW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_WAITPAY_NEW Read(Stream stream, long limit, GC_WAITPAY_NEW instance)
		{
			// A bounded read stops on reaching the limit; an unbounded one runs until end of
			// stream.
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
						// Guid and FriendGuid are read as full unsigned 64-bit varints, whereas
						// GoodsId and GoodsCount are truncated to int.
						instance.Guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Truncation keeps the low 32 bits, which restores negative values that
						// Serialize sign-extended to 64 bits.
						instance.GoodsId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.GoodsCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.FriendGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// Field 5 is length-delimited text, read as a byte count followed by its
						// content, matching how Serialize writes it.
						instance.FriendName = ProtocolParser.ReadString(stream);
						continue;
				}
				// Unknown field numbers are skipped by their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond the limit means the last value overran the bounded range.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_WAITPAY_NEW instance)
		{
			if (instance.has_Guid)
			{
				// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints; for example, GoodsCount = 5
				// emits the bytes 24 and 5.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.Guid);
			}
			if (instance.has_GoodsId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.GoodsId);
			}
			if (instance.has_GoodsCount)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.GoodsCount);
			}
			if (instance.has_FriendGuid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.FriendGuid);
			}
			// Assigning null to FriendName still raises has_FriendName, so the null check keeps a
			// null name from reaching Encoding.UTF8.GetBytes, which rejects null; tag 42 is field
			// 5 with wire type 2.
			if (instance.has_FriendName && instance.FriendName != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.FriendName));
			}
		}

		public static byte[] SerializeToBytes(GC_WAITPAY_NEW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_WAITPAY_NEW instance)
		{
			// The body is built first so that its length can be written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Guid { get { return m_isHave_Guid; } }
		public ulong Guid { get { return m_Guid; } set { m_Guid = value; m_isHave_Guid = true; } }
		public bool has_GoodsId { get { return m_isHave_GoodsId; } }
		/// <summary>
		/// Setting 0 still marks the field present, so a 0 is written explicitly.
		/// </summary>
		public int GoodsId { get { return m_GoodsId; } set { m_GoodsId = value; m_isHave_GoodsId = true; } }
		public bool has_GoodsCount { get { return m_isHave_GoodsCount; } }
		public int GoodsCount { get { return m_GoodsCount; } set { m_GoodsCount = value; m_isHave_GoodsCount = true; } }
		public bool has_FriendGuid { get { return m_isHave_FriendGuid; } }
		public ulong FriendGuid { get { return m_FriendGuid; } set { m_FriendGuid = value; m_isHave_FriendGuid = true; } }
		public bool has_FriendName { get { return m_isHave_FriendName; } }
		public string FriendName { get { return m_FriendName; } set { m_FriendName = value; m_isHave_FriendName = true; } }
	}
}
