/*
 * Converts a message of two floats, fields 1 and 2, between a class instance and protocol buffer
 * wire bytes. Deserialize overloads route to Read, which reads each float as four raw bytes.
 * Serialize writes each flagged float after its key byte. Unlike the integer messages, these
 * values use the fixed 32-bit wire type rather than varints.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_DEBUGSYNCPOS_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_DEBUGSYNCPOS
	{
		/// <summary>
		/// Set by the targetPosX setter; Serialize writes field 1 only when this is true, so an
		/// explicitly assigned 0.0 is still sent.
		/// </summary>
		private bool m_isHave_targetPosX;
		private float m_targetPosX;
		private bool m_isHave_targetPosZ;
		private float m_targetPosZ;

		public static GC_DEBUGSYNCPOS Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_DEBUGSYNCPOS());
		}

		public static GC_DEBUGSYNCPOS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_DEBUGSYNCPOS());
		}

		public static GC_DEBUGSYNCPOS DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_DEBUGSYNCPOS());
		}

		public static GC_DEBUGSYNCPOS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_DEBUGSYNCPOS());
		}

		public static GC_DEBUGSYNCPOS Deserialize(byte[] buffer, GC_DEBUGSYNCPOS instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_DEBUGSYNCPOS Deserialize(Stream stream, GC_DEBUGSYNCPOS instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_DEBUGSYNCPOS DeserializeLengthDelimited(Stream stream, GC_DEBUGSYNCPOS instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix bounds the body; two present floats make it ten bytes.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_DEBUGSYNCPOS DeserializeLength(Stream stream, int length, GC_DEBUGSYNCPOS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_DEBUGSYNCPOS Read(Stream stream, long limit, GC_DEBUGSYNCPOS instance)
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
						// Field 1 holds a fixed32 value, and ReadSingle takes four little-endian
						// bytes. The reader is not disposed, because disposing a BinaryReader
						// closes the stream it wraps.
						instance.targetPosX = new BinaryReader(stream).ReadSingle();
						continue;
					case 2:
						instance.targetPosZ = new BinaryReader(stream).ReadSingle();
						continue;
				}
				// Other field numbers are skipped by wire type, so unexpected fields do not break
				// the float reads.
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit, Position must land exactly on it, which holds only when every value
			// ended inside the body.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_DEBUGSYNCPOS instance)
		{
			if (instance.has_targetPosX)
			{
				// 13 is field 1 with wire type 5, fixed32; 21 below is field 2 with the same type.
				stream.WriteByte(13);
				// BinaryWriter writes the float as four little-endian bytes, so each present float
				// adds five bytes including its key. The writer is left undisposed, so the stream
				// stays open.
				new BinaryWriter(stream).Write(instance.targetPosX);
			}
			if (instance.has_targetPosZ)
			{
				stream.WriteByte(21);
				new BinaryWriter(stream).Write(instance.targetPosZ);
			}
		}

		public static byte[] SerializeToBytes(GC_DEBUGSYNCPOS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_DEBUGSYNCPOS instance)
		{
			// With both fields set the body is ten bytes, so the prefix is the single byte 0A.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_targetPosX { get { return m_isHave_targetPosX; } }
		public float targetPosX { get { return m_targetPosX; } set { m_targetPosX = value; m_isHave_targetPosX = true; } }
		public bool has_targetPosZ { get { return m_isHave_targetPosZ; } }
		public float targetPosZ { get { return m_targetPosZ; } set { m_targetPosZ = value; m_isHave_targetPosZ = true; } }
	}
}
