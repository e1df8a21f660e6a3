/*
 * Holds an optional type and myRank (fields 1 and 4) and two repeated lists, name strings (field
 * 2) and value integers (field 3), in protobuf form. Read fills the lists by appending one element
 * per occurrence on the wire and overwrites the scalars. Serialize writes type, then every name,
 * then every value, then myRank. Every Deserialize overload routes to Read with either -1 or an
 * absolute byte limit. SerializeLengthDelimited writes the body's size before the body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REBATE_RANKDATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REBATE_RANKDATA
	{
		private bool m_isHave_type;
		private int m_type;
		/// <summary>
		/// name and value are separate lists. Nothing here keeps their counts equal or ties element
		/// i of one to element i of the other.
		/// </summary>
		private List<string> m_name = new List<string>();
		private List<int> m_value = new List<int>();
		private bool m_isHave_myRank;
		private int m_myRank;
		/// <summary>
		/// Reads every field up to end of stream into a new instance.
		/// </summary>
		public static GC_REBATE_RANKDATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REBATE_RANKDATA());
		}

		public static GC_REBATE_RANKDATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REBATE_RANKDATA());
		}

		public static GC_REBATE_RANKDATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_REBATE_RANKDATA());
		}

		public static GC_REBATE_RANKDATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REBATE_RANKDATA());
		}

		public static GC_REBATE_RANKDATA Deserialize(byte[] buffer, GC_REBATE_RANKDATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REBATE_RANKDATA Deserialize(Stream stream, GC_REBATE_RANKDATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REBATE_RANKDATA DeserializeLengthDelimited(Stream stream, GC_REBATE_RANKDATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is read as a 32-bit varint, so one block can declare at most
			// uint.MaxValue bytes.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REBATE_RANKDATA DeserializeLength(Stream stream, int length, GC_REBATE_RANKDATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REBATE_RANKDATA Read(Stream stream, long limit, GC_REBATE_RANKDATA instance)
		{
			// Null lists, which the public setters allow, are replaced before the loop. Lists that
			// already hold items keep them, so a reused instance grows.
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.value == null)
				instance.value = new List<int>();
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
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each field-2 entry appends one string. Three entries on the wire yield
						// three names in arrival order.
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						// Values are taken one varint per key, in the unpacked layout that
						// Serialize produces.
						instance.value.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.myRank = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REBATE_RANKDATA instance)
		{
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			// Each list is written in its own order, so after a round trip element indices within
			// name and within value are unchanged.
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// 18 is field 2 with wire type 2. WriteBytes prefixes each UTF-8 string with
					// its byte count.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.value != null)
			{
				foreach (int v in instance.value)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_myRank)
			{
				// 32 is (4 << 3) | 0, field 4 as a varint.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.myRank);
			}
		}

		public static byte[] SerializeToBytes(GC_REBATE_RANKDATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REBATE_RANKDATA instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// Writing the body directly after its varint length lets DeserializeLengthDelimited
			// stop exactly at the end of this message.
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> value { get { return m_value; } set { m_value = value; } }
		public bool has_myRank { get { return m_isHave_myRank; } }
		public int myRank { get { return m_myRank; } set { m_myRank = value; m_isHave_myRank = true; } }
	}
}
