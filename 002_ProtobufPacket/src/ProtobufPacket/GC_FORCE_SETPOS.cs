/*
 * Converts a message with an integer ServerID and two float positions, PosX and PosZ, between
 * objects and the protocol buffer wire format. ServerID travels as a varint, and both floats as
 * four-byte fixed values through BinaryReader and BinaryWriter. Every Deserialize overload ends in
 * Read, which reads until the stream ends when given -1 and otherwise stops exactly at an absolute
 * end position. Serialize writes a field only after its setter raised the matching has_ flag,
 * whether through code or through Read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FORCE_SETPOS_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FORCE_SETPOS
	{
		private bool m_isHave_ServerID;
		private int m_ServerID;
		private bool m_isHave_PosX;
		private float m_PosX;
		/// <summary>
		/// A coordinate of 0 differs from a missing one only through this flag, since the float
		/// alone cannot tell them apart.
		/// </summary>
		private bool m_isHave_PosZ;
		private float m_PosZ;

		public static GC_FORCE_SETPOS Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FORCE_SETPOS());
		}

		public static GC_FORCE_SETPOS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FORCE_SETPOS());
		}

		public static GC_FORCE_SETPOS DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute, so the stream must report Position both here and during Read.
			return Read(stream, stream.Position + length, new GC_FORCE_SETPOS());
		}

		public static GC_FORCE_SETPOS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FORCE_SETPOS());
		}

		public static GC_FORCE_SETPOS Deserialize(byte[] buffer, GC_FORCE_SETPOS instance)
		{
			// The buffer is read to its end; an instance passed in keeps any fields the buffer
			// does not contain.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FORCE_SETPOS Deserialize(Stream stream, GC_FORCE_SETPOS instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FORCE_SETPOS DeserializeLengthDelimited(Stream stream, GC_FORCE_SETPOS instance)
		{
			// The prefix is read as a varint before the body, and the limit is computed from the
			// position after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FORCE_SETPOS DeserializeLength(Stream stream, int length, GC_FORCE_SETPOS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FORCE_SETPOS Read(Stream stream, long limit, GC_FORCE_SETPOS instance)
		{
			// When limit is -1, the short-circuit skips the Position getter, so streams without a
			// position also work.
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
						// Field number 0 never occurs, so a 0 key byte means the stream is
						// misaligned.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.ServerID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Four bytes are read as a little-endian float. The reader is not
						// disposed, since that would close the shared stream.
						instance.PosX = new BinaryReader(stream).ReadSingle();
						continue;
					case 3:
						instance.PosZ = new BinaryReader(stream).ReadSingle();
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reaching the limit exactly is the only accepted end; a float that crosses it trips
			// this check.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FORCE_SETPOS instance)
		{
			if (instance.has_ServerID)
			{
				stream.WriteByte(8);
				// Key 8 is field 1 as a varint; a negative ServerID is widened with its sign to
				// ulong and takes ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerID);
			}
			if (instance.has_PosX)
			{
				// 21 is (2 << 3) | 5 and 29 is (3 << 3) | 5, fixed 32-bit fields 2 and 3. Each
				// writer is left open so the stream stays usable.
				stream.WriteByte(21);
				new BinaryWriter(stream).Write(instance.PosX);
			}
			if (instance.has_PosZ)
			{
				stream.WriteByte(29);
				new BinaryWriter(stream).Write(instance.PosZ);
			}
		}

		public static byte[] SerializeToBytes(GC_FORCE_SETPOS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FORCE_SETPOS instance)
		{
			// The message is encoded first so its byte count can go into the varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ServerID { get { return m_isHave_ServerID; } }
		public int ServerID { get { return m_ServerID; } set { m_ServerID = value; m_isHave_ServerID = true; } }
		public bool has_PosX { get { return m_isHave_PosX; } }
		public float PosX { get { return m_PosX; } set { m_PosX = value; m_isHave_PosX = true; } }
		public bool has_PosZ { get { return m_isHave_PosZ; } }
		public float PosZ { get { return m_PosZ; } set { m_PosZ = value; m_isHave_PosZ = true; } }
	}
}
