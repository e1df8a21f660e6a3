/*
 * Carries a new profession number and two int lists, perfusionPos and perfusionAttr, as a
 * protocol-buffer message. Field 1 is a single varint; fields 2 and 3 are repeated varints,
 * written one key per element without packing. The Deserialize overloads all reach Read, which
 * fills the instance, while Serialize writes it and SerializeToBytes and SerializeLengthDelimited
 * wrap Serialize. Only newProfession has a has_ flag; the lists are written whenever they are
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CHANGE_PROFESSION_PAK carries it to the server. Fields as used by
	/// ChangeProfessionStep3.
	/// </summary>
	[Serializable]
	public class CG_CHANGE_PROFESSION
	{
		private bool m_isHave_newProfession;
		private int m_newProfession;
		/// <summary>
		/// The lists start empty, but their setters accept null, so Read and Serialize both check
		/// for null before using them.
		/// </summary>
		private List<int> m_perfusionPos = new List<int>();
		private List<int> m_perfusionAttr = new List<int>();

		public static CG_CHANGE_PROFESSION Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CHANGE_PROFESSION());
		}

		public static CG_CHANGE_PROFESSION DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CHANGE_PROFESSION());
		}

		public static CG_CHANGE_PROFESSION DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CHANGE_PROFESSION());
		}

		public static CG_CHANGE_PROFESSION Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CHANGE_PROFESSION());
		}

		public static CG_CHANGE_PROFESSION Deserialize(byte[] buffer, CG_CHANGE_PROFESSION instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CHANGE_PROFESSION Deserialize(Stream stream, CG_CHANGE_PROFESSION instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CHANGE_PROFESSION DeserializeLengthDelimited(Stream stream, CG_CHANGE_PROFESSION instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CHANGE_PROFESSION DeserializeLength(Stream stream, int length, CG_CHANGE_PROFESSION instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CHANGE_PROFESSION Read(Stream stream, long limit, CG_CHANGE_PROFESSION instance)
		{
			// Needed because a setter can leave a list null; without the check, the Add calls
			// below would throw NullReferenceException.
			if (instance.perfusionPos == null)
				instance.perfusionPos = new List<int>();
			if (instance.perfusionAttr == null)
				instance.perfusionAttr = new List<int>();
			// Field numbers outside 0 to 3 fall through the switch to SkipKey, so a newer sender's
			// extra fields do not stop the read.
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
						// A negative int arrives as the varint of its 64-bit two's complement, and
						// the cast keeps the low 32 bits, so -1 comes back as -1.
						instance.newProfession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each stream entry with field 2 adds one element in stream order, so
						// three positions need three separate field-2 entries.
						instance.perfusionPos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.perfusionAttr.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CHANGE_PROFESSION instance)
		{
			if (instance.has_newProfession)
			{
				// Key 8 means field 1 with varint wire type; newProfession 3 goes out as 08 03.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.newProfession);
			}
			if (instance.perfusionPos != null)
			{
				foreach (int v in instance.perfusionPos)
				{
					// Key 16 is (2 << 3) | 0; perfusionPos [1, 2] writes 10 01 10 02, and an empty
					// list writes nothing.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.perfusionAttr != null)
			{
				foreach (int v in instance.perfusionAttr)
				{
					// Key 24 is (3 << 3) | 0; elements go out in list order, which Read restores
					// by appending.
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(CG_CHANGE_PROFESSION instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CHANGE_PROFESSION instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length goes out as a varint before the body so that the
			// DeserializeLengthDelimited overloads can bound their read.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_newProfession { get { return m_isHave_newProfession; } }
		public int newProfession { get { return m_newProfession; } set { m_newProfession = value; m_isHave_newProfession = true; } }
		public List<int> perfusionPos { get { return m_perfusionPos; } set { m_perfusionPos = value; } }
		public List<int> perfusionAttr { get { return m_perfusionAttr; } set { m_perfusionAttr = value; } }
	}
}
