/*
 * Carries a server message made of one nested role view record and two optional integers, and
 * converts it to and from protocol buffer wire format. The nested record is read and written
 * through _ROLEVIEWINFO's own length-delimited methods, so its bytes sit inside this message as a
 * single field. All Deserialize overloads feed Read. SerializeLengthDelimited wraps the output of
 * SerializeToBytes in the length prefix that DeserializeLengthDelimited expects.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by RoleInfoLogic.
	/// </summary>
	[Serializable]
	public class GC_RET_SELFROLEVIEWINFO
	{
		/// <summary>
		/// The selfRoleViewInfo setter raises this flag even when it is given null, and Serialize
		/// does not consult it but tests the reference itself.
		/// </summary>
		private bool m_isHave_selfRoleViewInfo;
		private _ROLEVIEWINFO m_selfRoleViewInfo;
		private bool m_isHave_energyValue;
		private int m_energyValue;
		private bool m_isHave_activeness;
		private int m_activeness;

		public static GC_RET_SELFROLEVIEWINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RET_SELFROLEVIEWINFO());
		}

		public static GC_RET_SELFROLEVIEWINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RET_SELFROLEVIEWINFO());
		}

		public static GC_RET_SELFROLEVIEWINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_RET_SELFROLEVIEWINFO());
		}

		public static GC_RET_SELFROLEVIEWINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RET_SELFROLEVIEWINFO());
		}

		public static GC_RET_SELFROLEVIEWINFO Deserialize(byte[] buffer, GC_RET_SELFROLEVIEWINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RET_SELFROLEVIEWINFO Deserialize(Stream stream, GC_RET_SELFROLEVIEWINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RET_SELFROLEVIEWINFO DeserializeLengthDelimited(Stream stream, GC_RET_SELFROLEVIEWINFO instance)
		{
			// For the bytes 02 10 07 the prefix gives length 2, the limit is Position + 2, and
			// Read sets energyValue to 7.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RET_SELFROLEVIEWINFO DeserializeLength(Stream stream, int length, GC_RET_SELFROLEVIEWINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RET_SELFROLEVIEWINFO Read(Stream stream, long limit, GC_RET_SELFROLEVIEWINFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of input ends the message only when no limit was set; within a delimited
				// block it means the block was cut short.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The byte already read is the key's first byte and is passed on rather than read
				// again.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Field 1 has wire type 2. _ROLEVIEWINFO reads its own length prefix and
						// stops at its end, and a second field 1 replaces the first record instead
						// of merging with it.
						instance.selfRoleViewInfo = _ROLEVIEWINFO.DeserializeLengthDelimited(stream);
						continue;
					case 2:
						// The cast keeps the low 32 bits of the varint, which restores negative
						// ints written by Serialize.
						instance.energyValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.activeness = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers not handled above land here and are skipped according to their
				// wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Fails when the last field read ended past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RET_SELFROLEVIEWINFO instance)
		{
			// Field 1 is written whenever the reference is non-null, whatever has_selfRoleViewInfo
			// says.
			if (instance.selfRoleViewInfo != null)
			{
				// Key byte 10 is field 1 with wire type 2 (1<<3 | 2), and SerializeLengthDelimited
				// supplies the record's length prefix.
				stream.WriteByte(10);
				_ROLEVIEWINFO.SerializeLengthDelimited(stream, instance.selfRoleViewInfo);
			}
			if (instance.has_energyValue)
			{
				// 16 and 24 are fields 2 and 3 as varints; a value of 0 is still written when its
				// has-flag is set.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.energyValue);
			}
			if (instance.has_activeness)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.activeness);
			}
		}

		public static byte[] SerializeToBytes(GC_RET_SELFROLEVIEWINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RET_SELFROLEVIEWINFO instance)
		{
			// The body is buffered so that its length can be written ahead of it as the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_selfRoleViewInfo { get { return m_isHave_selfRoleViewInfo; } }
		public _ROLEVIEWINFO selfRoleViewInfo { get { return m_selfRoleViewInfo; } set { m_selfRoleViewInfo = value; m_isHave_selfRoleViewInfo = true; } }
		public bool has_energyValue { get { return m_isHave_energyValue; } }
		public int energyValue { get { return m_energyValue; } set { m_energyValue = value; m_isHave_energyValue = true; } }
		public bool has_activeness { get { return m_isHave_activeness; } }
		public int activeness { get { return m_activeness; } set { m_activeness = value; m_isHave_activeness = true; } }
	}
}
