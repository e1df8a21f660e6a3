/*
 * Converts a message with nine optional scalar fields between objects and the protocol buffer wire
 * format: three ulong guids (equipguid, toolguid and blessguid) and six int values. All nine
 * travel as varints under field numbers 1 to 9. Every Deserialize overload ends in Read, which
 * reads until the stream ends when given -1 and otherwise stops exactly at an absolute end
 * position. Each setter raises a has_ flag, and Serialize writes a field only when its flag is
 * set, so a field that was never assigned or read is left off the wire entirely.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FORREFINE_RESULT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FORREFINE_RESULT
	{
		/// <summary>
		/// Each of the nine m_isHave_ flags pairs with the value field after it; only the matching
		/// setter sets the flag, and nothing resets it.
		/// </summary>
		private bool m_isHave_equipguid;
		/// <summary>
		/// The guid fields are ulong and round trip with no cast.
		/// </summary>
		private ulong m_equipguid;
		private bool m_isHave_isoperator;
		private int m_isoperator;
		private bool m_isHave_result;
		private int m_result;
		private bool m_isHave_refinelevel;
		private int m_refinelevel;
		private bool m_isHave_toolguid;
		private ulong m_toolguid;
		private bool m_isHave_toolcount;
		private int m_toolcount;
		private bool m_isHave_blessguid;
		private ulong m_blessguid;
		private bool m_isHave_blesscount;
		private int m_blesscount;
		private bool m_isHave_costcoin;
		/// <summary>
		/// costcoin is an int, so values beyond the int range are cut to their low 32 bits by
		/// Read's cast.
		/// </summary>
		private int m_costcoin;

		public static GC_FORREFINE_RESULT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FORREFINE_RESULT());
		}

		public static GC_FORREFINE_RESULT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FORREFINE_RESULT());
		}

		public static GC_FORREFINE_RESULT DeserializeLength(Stream stream, int length)
		{
			// The end position is Position plus length, for example 0 plus 12 gives 12, and the
			// stream must support Position.
			return Read(stream, stream.Position + length, new GC_FORREFINE_RESULT());
		}

		public static GC_FORREFINE_RESULT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FORREFINE_RESULT());
		}

		public static GC_FORREFINE_RESULT Deserialize(byte[] buffer, GC_FORREFINE_RESULT instance)
		{
			// The whole buffer is one message read to its end. A passed-in instance keeps its
			// earlier values for fields the buffer lacks, and their flags stay raised.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FORREFINE_RESULT Deserialize(Stream stream, GC_FORREFINE_RESULT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FORREFINE_RESULT DeserializeLengthDelimited(Stream stream, GC_FORREFINE_RESULT instance)
		{
			// The prefix is read as a varint, and only then is Position taken as the start of the
			// body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FORREFINE_RESULT DeserializeLength(Stream stream, int length, GC_FORREFINE_RESULT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FORREFINE_RESULT Read(Stream stream, long limit, GC_FORREFINE_RESULT instance)
		{
			// No repeated fields exist here, so no list setup is needed. With limit -1, the
			// short-circuit avoids reading Position.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A given limit promises that many bytes, so an early end of stream is an
					// error.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 never occurs; a 0 key byte shows that decoding has lost
						// its place.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The guid is read as a full 64-bit varint with no narrowing, unlike the
						// int fields below.
						instance.equipguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The int cast keeps the low 32 bits: -1, written as 0xFFFFFFFFFFFFFFFF,
						// reads back as -1, and a value of 5 reads as 5.
						instance.isoperator = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.refinelevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.toolguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.toolcount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.blessguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.blesscount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.costcoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// An unknown field number is skipped, whatever its wire type, so newer fields do
				// not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position ends past the limit only when the last varint crossed it, and this check
			// reports that case.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FORREFINE_RESULT instance)
		{
			if (instance.has_equipguid)
			{
				// Key bytes are field << 3 with wire type 0: 8, 16, 24, 32, 40, 48, 56, 64 and 72
				// for fields 1 through 9, each fitting in one byte.
				stream.WriteByte(8);
				// The ulong guid is written directly, so a large guid takes up to ten varint
				// bytes.
				ProtocolParser.WriteUInt64(stream, instance.equipguid);
			}
			if (instance.has_isoperator)
			{
				stream.WriteByte(16);
				// The int is widened with its sign before the ulong cast, so a negative isoperator
				// becomes a ten-byte varint.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isoperator);
			}
			if (instance.has_result)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			}
			if (instance.has_refinelevel)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.refinelevel);
			}
			if (instance.has_toolguid)
			{
				stream.WriteByte(40);
				// The tool and bless guids follow the same uncast ulong path as equipguid.
				ProtocolParser.WriteUInt64(stream, instance.toolguid);
			}
			if (instance.has_toolcount)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.toolcount);
			}
			if (instance.has_blessguid)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, instance.blessguid);
			}
			if (instance.has_blesscount)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.blesscount);
			}
			if (instance.has_costcoin)
			{
				stream.WriteByte(72);
				// Key 72 is (9 << 3) | 0. costcoin is the last field written, though Read accepts
				// the fields in any order.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.costcoin);
			}
		}

		public static byte[] SerializeToBytes(GC_FORREFINE_RESULT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FORREFINE_RESULT instance)
		{
			// The whole body is encoded first, since the varint length prefix must come before it.
			byte[] buffer = SerializeToBytes(instance);
			// The prefix holds the body length in bytes; three one-byte fields, each with its key,
			// make a prefix of 6.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_equipguid { get { return m_isHave_equipguid; } }
		public ulong equipguid { get { return m_equipguid; } set { m_equipguid = value; m_isHave_equipguid = true; } }
		public bool has_isoperator { get { return m_isHave_isoperator; } }
		public int isoperator { get { return m_isoperator; } set { m_isoperator = value; m_isHave_isoperator = true; } }
		public bool has_result { get { return m_isHave_result; } }
		public int result { get { return m_result; } set { m_result = value; m_isHave_result = true; } }
		public bool has_refinelevel { get { return m_isHave_refinelevel; } }
		public int refinelevel { get { return m_refinelevel; } set { m_refinelevel = value; m_isHave_refinelevel = true; } }
		public bool has_toolguid { get { return m_isHave_toolguid; } }
		public ulong toolguid { get { return m_toolguid; } set { m_toolguid = value; m_isHave_toolguid = true; } }
		public bool has_toolcount { get { return m_isHave_toolcount; } }
		public int toolcount { get { return m_toolcount; } set { m_toolcount = value; m_isHave_toolcount = true; } }
		public bool has_blessguid { get { return m_isHave_blessguid; } }
		public ulong blessguid { get { return m_blessguid; } set { m_blessguid = value; m_isHave_blessguid = true; } }
		public bool has_blesscount { get { return m_isHave_blesscount; } }
		public int blesscount { get { return m_blesscount; } set { m_blesscount = value; m_isHave_blesscount = true; } }
		public bool has_costcoin { get { return m_isHave_costcoin; } }
		public int costcoin { get { return m_costcoin; } set { m_costcoin = value; m_isHave_costcoin = true; } }
	}
}
