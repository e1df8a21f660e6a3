/*
 * Converts an eight-field protobuf message between bytes and an object; it holds varint integers,
 * a ulong Owerguid and three 32-bit floats. The Deserialize overloads decide where reading stops
 * and call Read, which dispatches on field number. Read stores each value through a setter that
 * raises the field's presence flag. Serialize writes only flagged fields, in field order, using
 * varints for integers and four raw little-endian bytes for posX, posZ and facedir. A reused
 * instance keeps its earlier values for any field the stream does not carry.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CREATE_SNARE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CREATE_SNARE
	{
		private bool m_isHave_serverId;
		private int m_serverId;
		private bool m_isHave_Owerguid;
		private ulong m_Owerguid;
		private bool m_isHave_OwerId;
		private int m_OwerId;
		/// <summary>
		/// posX, posZ and facedir are fixed-width on the wire; every other field is a varint.
		/// </summary>
		private bool m_isHave_posX;
		private float m_posX;
		private bool m_isHave_posZ;
		private float m_posZ;
		private bool m_isHave_SnareId;
		private int m_SnareId;
		private bool m_isHave_nState;
		private int m_nState;
		private bool m_isHave_facedir;
		private float m_facedir;

		public static GC_CREATE_SNARE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CREATE_SNARE());
		}

		public static GC_CREATE_SNARE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CREATE_SNARE());
		}

		public static GC_CREATE_SNARE DeserializeLength(Stream stream, int length)
		{
			// Bounded to length bytes from the current Position, so the stream must support
			// Position.
			return Read(stream, stream.Position + length, new GC_CREATE_SNARE());
		}

		public static GC_CREATE_SNARE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CREATE_SNARE());
		}

		public static GC_CREATE_SNARE Deserialize(byte[] buffer, GC_CREATE_SNARE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CREATE_SNARE Deserialize(Stream stream, GC_CREATE_SNARE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CREATE_SNARE DeserializeLengthDelimited(Stream stream, GC_CREATE_SNARE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CREATE_SNARE DeserializeLength(Stream stream, int length, GC_CREATE_SNARE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CREATE_SNARE Read(Stream stream, long limit, GC_CREATE_SNARE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Inside a bounded read, end of data before the limit means the body was
					// truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The low 32 bits of the varint are kept, so a sign-extended -3 reads back
						// as -3.
						instance.serverId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Owerguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.OwerId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// A new BinaryReader reads exactly four little-endian bytes for each
						// float. It is left undisposed, because disposing it would close the
						// caller's stream.
						instance.posX = new BinaryReader(stream).ReadSingle();
						continue;
					case 5:
						instance.posZ = new BinaryReader(stream).ReadSingle();
						continue;
					case 6:
						instance.SnareId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.nState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.facedir = new BinaryReader(stream).ReadSingle();
						continue;
				}
				// Unknown fields are skipped by wire type; a fixed32 field 9, for example, would
				// advance exactly four bytes.
				ProtocolParser.SkipKey(stream, key);
			}
			// Fires when a float or varint crossed the limit, for example a float that starts two
			// bytes before it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CREATE_SNARE instance)
		{
			if (instance.has_serverId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.serverId);
			}
			if (instance.has_Owerguid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.Owerguid);
			}
			if (instance.has_OwerId)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OwerId);
			}
			if (instance.has_posX)
			{
				// 37 is field 4 times 8 plus wire type 5 (fixed32); 45 is 5 times 8 plus 5, for
				// posZ.
				stream.WriteByte(37);
				new BinaryWriter(stream).Write(instance.posX);
			}
			if (instance.has_posZ)
			{
				stream.WriteByte(45);
				new BinaryWriter(stream).Write(instance.posZ);
			}
			if (instance.has_SnareId)
			{
				stream.WriteByte(48);
				// 48 and 56 are fields 6 and 7 times 8, with wire type 0.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SnareId);
			}
			if (instance.has_nState)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nState);
			}
			if (instance.has_facedir)
			{
				// 69 is field 8 times 8 (64) plus wire type 5. It still fits in one byte, as does
				// any key for field numbers up to 15.
				stream.WriteByte(69);
				// A new BinaryWriter writes the float's four bytes straight to the stream and is
				// not disposed, which keeps the stream open.
				new BinaryWriter(stream).Write(instance.facedir);
			}
		}

		public static byte[] SerializeToBytes(GC_CREATE_SNARE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CREATE_SNARE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length prefix is a varint; an instance with no flags set gives body length 0, so
			// the output is the single byte 0.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_serverId { get { return m_isHave_serverId; } }
		public int serverId { get { return m_serverId; } set { m_serverId = value; m_isHave_serverId = true; } }
		public bool has_Owerguid { get { return m_isHave_Owerguid; } }
		public ulong Owerguid { get { return m_Owerguid; } set { m_Owerguid = value; m_isHave_Owerguid = true; } }
		public bool has_OwerId { get { return m_isHave_OwerId; } }
		public int OwerId { get { return m_OwerId; } set { m_OwerId = value; m_isHave_OwerId = true; } }
		public bool has_posX { get { return m_isHave_posX; } }
		public float posX { get { return m_posX; } set { m_posX = value; m_isHave_posX = true; } }
		public bool has_posZ { get { return m_isHave_posZ; } }
		public float posZ { get { return m_posZ; } set { m_posZ = value; m_isHave_posZ = true; } }
		public bool has_SnareId { get { return m_isHave_SnareId; } }
		public int SnareId { get { return m_SnareId; } set { m_SnareId = value; m_isHave_SnareId = true; } }
		public bool has_nState { get { return m_isHave_nState; } }
		public int nState { get { return m_nState; } set { m_nState = value; m_isHave_nState = true; } }
		public bool has_facedir { get { return m_isHave_facedir; } }
		public float facedir { get { return m_facedir; } set { m_facedir = value; m_isHave_facedir = true; } }
	}
}
