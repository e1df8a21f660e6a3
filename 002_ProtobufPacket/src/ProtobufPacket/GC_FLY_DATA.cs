/*
 * Converts a message with an integer serverid, a boolean flystat and two floats, posx and poxz,
 * between objects and the protocol buffer wire format. The integer and the boolean travel as
 * varints; the floats travel as 32-bit fixed values (wire type 5), read and written with
 * BinaryReader and BinaryWriter. Every Deserialize overload ends in Read with either -1 (read
 * until the stream ends) or an absolute end position. Serialize writes only the fields whose has_
 * flag was raised by a setter.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FLY_DATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FLY_DATA
	{
		private bool m_isHave_serverid;
		private int m_serverid;
		private bool m_isHave_flystat;
		/// <summary>
		/// flystat has its own presence flag, so an explicit false is still serialized once
		/// assigned.
		/// </summary>
		private bool m_flystat;
		private bool m_isHave_posx;
		private float m_posx;
		/// <summary>
		/// poxz is the field number 4 float; Read and Serialize both use this name.
		/// </summary>
		private bool m_isHave_poxz;
		private float m_poxz;

		public static GC_FLY_DATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FLY_DATA());
		}

		public static GC_FLY_DATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FLY_DATA());
		}

		public static GC_FLY_DATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FLY_DATA());
		}

		public static GC_FLY_DATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FLY_DATA());
		}

		public static GC_FLY_DATA Deserialize(byte[] buffer, GC_FLY_DATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FLY_DATA Deserialize(Stream stream, GC_FLY_DATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FLY_DATA DeserializeLengthDelimited(Stream stream, GC_FLY_DATA instance)
		{
			// The length prefix is a varint read ahead of the body; the limit is measured from the
			// position after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FLY_DATA DeserializeLength(Stream stream, int length, GC_FLY_DATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FLY_DATA Read(Stream stream, long limit, GC_FLY_DATA instance)
		{
			// With limit -1, the short-circuit keeps Position from being read.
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
						instance.serverid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadBool reads a varint and returns it as a boolean; WriteBool in
						// Serialize writes the matching form under key 16.
						instance.flystat = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						// BinaryReader reads four bytes as a little-endian single. It is not
						// disposed, because disposing it would also close the shared stream.
						instance.posx = new BinaryReader(stream).ReadSingle();
						continue;
					case 4:
						instance.poxz = new BinaryReader(stream).ReadSingle();
						continue;
				}
				// An unrecognized field is skipped using its wire type, so a 32-bit field with
				// another number advances four bytes.
				ProtocolParser.SkipKey(stream, key);
			}
			// A fixed float that crosses the limit leaves Position past it, which this check
			// reports.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FLY_DATA instance)
		{
			if (instance.has_serverid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.serverid);
			}
			if (instance.has_flystat)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.flystat);
			}
			if (instance.has_posx)
			{
				// 29 is (3 << 3) | 5 and 37 is (4 << 3) | 5, fixed 32-bit fields 3 and 4, so each
				// float takes the key byte plus four bytes.
				stream.WriteByte(29);
				// The writer is left undisposed for the same reason as the reader in Read:
				// disposing it would close the stream.
				new BinaryWriter(stream).Write(instance.posx);
			}
			if (instance.has_poxz)
			{
				stream.WriteByte(37);
				new BinaryWriter(stream).Write(instance.poxz);
			}
		}

		public static byte[] SerializeToBytes(GC_FLY_DATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FLY_DATA instance)
		{
			// The body length must be known before the prefix, so the body is encoded into a
			// buffer first.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_serverid { get { return m_isHave_serverid; } }
		public int serverid { get { return m_serverid; } set { m_serverid = value; m_isHave_serverid = true; } }
		public bool has_flystat { get { return m_isHave_flystat; } }
		public bool flystat { get { return m_flystat; } set { m_flystat = value; m_isHave_flystat = true; } }
		public bool has_posx { get { return m_isHave_posx; } }
		public float posx { get { return m_posx; } set { m_posx = value; m_isHave_posx = true; } }
		public bool has_poxz { get { return m_isHave_poxz; } }
		public float poxz { get { return m_poxz; } set { m_poxz = value; m_isHave_poxz = true; } }
	}
}
