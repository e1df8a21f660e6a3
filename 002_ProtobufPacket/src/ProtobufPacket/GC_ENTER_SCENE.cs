/*
 * Decodes and encodes a message with seven optional scalar fields, numbered 1 to 7, plus repeated
 * int field 8. Read fills the instance field by field: a later occurrence of a scalar overwrites
 * an earlier one, and each field-8 value is appended to a list. Serialize writes the set scalars
 * in number order, then one key and one varint per list element. Floats use a fixed 4-byte
 * encoding, while the ints and the long use varints. Presence flags raised by the setters decide
 * which scalars are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ENTER_SCENE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ENTER_SCENE
	{
		/// <summary>
		/// Each scalar has a presence flag raised only by its setter. The list has no flag; an
		/// empty or null list simply writes no field-8 entries.
		/// </summary>
		private bool m_isHave_sceneclass;
		private int m_sceneclass;
		private bool m_isHave_posX;
		private float m_posX;
		private bool m_isHave_posZ;
		private float m_posZ;
		private bool m_isHave_mainplayerserverid;
		private int m_mainplayerserverid;
		private bool m_isHave_shenwutier;
		private int m_shenwutier;
		private bool m_isHave_createroletime;
		private long m_createroletime;
		private bool m_isHave_sceneinst;
		private int m_sceneinst;
		/// <summary>
		/// Read appends to whatever list the instance holds, so decoding into a reused instance
		/// adds to the old entries instead of replacing them.
		/// </summary>
		private List<int> m_sceneactiveinst = new List<int>();

		public static GC_ENTER_SCENE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ENTER_SCENE());
		}

		public static GC_ENTER_SCENE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ENTER_SCENE());
		}

		public static GC_ENTER_SCENE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ENTER_SCENE());
		}

		public static GC_ENTER_SCENE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ENTER_SCENE());
		}

		public static GC_ENTER_SCENE Deserialize(byte[] buffer, GC_ENTER_SCENE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ENTER_SCENE Deserialize(Stream stream, GC_ENTER_SCENE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ENTER_SCENE DeserializeLengthDelimited(Stream stream, GC_ENTER_SCENE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ENTER_SCENE DeserializeLength(Stream stream, int length, GC_ENTER_SCENE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ENTER_SCENE Read(Stream stream, long limit, GC_ENTER_SCENE instance)
		{
			// This guards the Add in case 8 against a list that was set to null through the
			// property.
			if (instance.sceneactiveinst == null)
				instance.sceneactiveinst = new List<int>();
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
						instance.sceneclass = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Reads exactly 4 little-endian bytes as a float. The BinaryReader is not
						// disposed, because disposing it would by default close the stream.
						instance.posX = new BinaryReader(stream).ReadSingle();
						continue;
					case 3:
						instance.posZ = new BinaryReader(stream).ReadSingle();
						continue;
					case 4:
						instance.mainplayerserverid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.shenwutier = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// The 64-bit varint is reinterpreted as signed, so any long written by
						// Serialize, negatives included, reads back unchanged.
						instance.createroletime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.sceneinst = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						// Unlike fields 1 to 7, repeated occurrences of field 8 accumulate: two
						// entries with values 3 and 4 give the list [3, 4].
						instance.sceneactiveinst.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last field decoded ends past the limit, for example a 4-byte float that
			// starts one byte before it, Position overshoots and this throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ENTER_SCENE instance)
		{
			if (instance.has_sceneclass)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneclass);
			}
			if (instance.has_posX)
			{
				// 21 and 29 are (2 << 3) | 5 and (3 << 3) | 5, the keys for fields 2 and 3 with
				// the 32-bit wire type that the float reads expect.
				stream.WriteByte(21);
				new BinaryWriter(stream).Write(instance.posX);
			}
			if (instance.has_posZ)
			{
				stream.WriteByte(29);
				new BinaryWriter(stream).Write(instance.posZ);
			}
			if (instance.has_mainplayerserverid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.mainplayerserverid);
			}
			if (instance.has_shenwutier)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.shenwutier);
			}
			if (instance.has_createroletime)
			{
				stream.WriteByte(48);
				// The long is reinterpreted as ulong bit for bit, so a negative value takes ten
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.createroletime);
			}
			if (instance.has_sceneinst)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneinst);
			}
			if (instance.sceneactiveinst != null)
			{
				foreach (int v in instance.sceneactiveinst)
				{
					// 64 is (8 << 3) | 0, field 8 as a varint. Each element gets its own key, so a
					// list of 3 values writes 3 keys.
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_ENTER_SCENE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ENTER_SCENE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix counts only the bytes of the message body, which is what
			// DeserializeLengthDelimited adds to the position after reading the prefix.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_sceneclass { get { return m_isHave_sceneclass; } }
		public int sceneclass { get { return m_sceneclass; } set { m_sceneclass = value; m_isHave_sceneclass = true; } }
		public bool has_posX { get { return m_isHave_posX; } }
		public float posX { get { return m_posX; } set { m_posX = value; m_isHave_posX = true; } }
		public bool has_posZ { get { return m_isHave_posZ; } }
		public float posZ { get { return m_posZ; } set { m_posZ = value; m_isHave_posZ = true; } }
		public bool has_mainplayerserverid { get { return m_isHave_mainplayerserverid; } }
		public int mainplayerserverid { get { return m_mainplayerserverid; } set { m_mainplayerserverid = value; m_isHave_mainplayerserverid = true; } }
		public bool has_shenwutier { get { return m_isHave_shenwutier; } }
		public int shenwutier { get { return m_shenwutier; } set { m_shenwutier = value; m_isHave_shenwutier = true; } }
		public bool has_createroletime { get { return m_isHave_createroletime; } }
		public long createroletime { get { return m_createroletime; } set { m_createroletime = value; m_isHave_createroletime = true; } }
		/// <summary>
		/// The line (instance) of the scene the main player enters, and the lines of it that are open.
		/// </summary>
		public bool has_sceneinst { get { return m_isHave_sceneinst; } }
		public int sceneinst { get { return m_sceneinst; } set { m_sceneinst = value; m_isHave_sceneinst = true; } }
		public List<int> sceneactiveinst { get { return m_sceneactiveinst; } set { m_sceneactiveinst = value; } }
	}
}
