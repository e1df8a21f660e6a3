/*
 * Converts a movement message between this object and protocol buffer bytes: an object id, a
 * target X and Z position, and two further integers. The Deserialize overloads pick a source and
 * stopping point and call Read, and Serialize writes back only the fields whose presence flags
 * their setters have set. The two positions are 32-bit floats sent as fixed four-byte values
 * through BinaryReader and BinaryWriter, while the integers travel as varints.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TELEMOVE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TELEMOVE
	{
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_targetPosX;
		/// <summary>
		/// Carried as wire type 5, a fixed four bytes, rather than as a varint.
		/// </summary>
		private float m_targetPosX;
		private bool m_isHave_targetPosZ;
		private float m_targetPosZ;
		private bool m_isHave_needChangeFaceto;
		private int m_needChangeFaceto;
		private bool m_isHave_animaId;
		private int m_animaId;

		public static GC_TELEMOVE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TELEMOVE());
		}

		public static GC_TELEMOVE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TELEMOVE());
		}

		public static GC_TELEMOVE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TELEMOVE());
		}

		public static GC_TELEMOVE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TELEMOVE());
		}

		public static GC_TELEMOVE Deserialize(byte[] buffer, GC_TELEMOVE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TELEMOVE Deserialize(Stream stream, GC_TELEMOVE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TELEMOVE DeserializeLengthDelimited(Stream stream, GC_TELEMOVE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TELEMOVE DeserializeLength(Stream stream, int length, GC_TELEMOVE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TELEMOVE Read(Stream stream, long limit, GC_TELEMOVE instance)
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
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Serialize writes key 21, field 2 with wire type 5, for this value.
						// BinaryReader.ReadSingle takes the next four bytes as a little-endian
						// IEEE float, matching that fixed-width encoding. The fresh reader is not
						// disposed, so the stream stays open for the rest of the loop.
						instance.targetPosX = new BinaryReader(stream).ReadSingle();
						continue;
					case 3:
						// Field 3 is the Z position; the message carries no Y coordinate.
						instance.targetPosZ = new BinaryReader(stream).ReadSingle();
						continue;
					case 4:
						instance.needChangeFaceto = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.animaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TELEMOVE instance)
		{
			if (instance.has_objId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_targetPosX)
			{
				// 21 is 2 times 8 plus 5, which marks field 2 as a fixed 32-bit value; 29 below
				// marks field 3 the same way.
				stream.WriteByte(21);
				// BinaryWriter writes the float's four little-endian bytes, so a value of 1.0f
				// follows its key as 0 0 128 63.
				new BinaryWriter(stream).Write(instance.targetPosX);
			}
			if (instance.has_targetPosZ)
			{
				stream.WriteByte(29);
				new BinaryWriter(stream).Write(instance.targetPosZ);
			}
			if (instance.has_needChangeFaceto)
			{
				// Back to varint fields: 32 is field 4 and 40 is field 5, both with wire type 0.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.needChangeFaceto);
			}
			if (instance.has_animaId)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.animaId);
			}
		}

		public static byte[] SerializeToBytes(GC_TELEMOVE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TELEMOVE instance)
		{
			// With only objId 7 and targetPosX set, the body is 8 7, then 21, then four float
			// bytes, seven bytes in all, so the prefix is 7.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_targetPosX { get { return m_isHave_targetPosX; } }
		public float targetPosX { get { return m_targetPosX; } set { m_targetPosX = value; m_isHave_targetPosX = true; } }
		public bool has_targetPosZ { get { return m_isHave_targetPosZ; } }
		public float targetPosZ { get { return m_targetPosZ; } set { m_targetPosZ = value; m_isHave_targetPosZ = true; } }
		public bool has_needChangeFaceto { get { return m_isHave_needChangeFaceto; } }
		public int needChangeFaceto { get { return m_needChangeFaceto; } set { m_needChangeFaceto = value; m_isHave_needChangeFaceto = true; } }
		public bool has_animaId { get { return m_isHave_animaId; } }
		public int animaId { get { return m_animaId; } set { m_animaId = value; m_isHave_animaId = true; } }
	}
}
