/*
 * Serializes and parses a message made of three optional int fields (equipslot, gemindex and
 * targetgemid as fields 1 to 3) and two repeated int fields (materialid and materialnum as fields
 * 4 and 5). Read turns each occurrence of field 4 or 5 into one appended list element. Serialize
 * writes every list element with its own key and varint, so the repeated fields are never packed.
 * The two lists are filled and written independently; nothing in this class compares their lengths
 * or pairs their entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LEVELUP_GEM_PAK carries it to the server. Fields as used by GemLevelUp.
	/// </summary>
	[Serializable]
	public class CG_LEVELUP_GEM
	{
		private bool m_isHave_equipslot;
		private int m_equipslot;
		private bool m_isHave_gemindex;
		private int m_gemindex;
		private bool m_isHave_targetgemid;
		private int m_targetgemid;
		/// <summary>
		/// The lists start empty, but the public setters accept null. Serialize treats a null list
		/// as empty, and Read replaces it with a new list.
		/// </summary>
		private List<int> m_materialid = new List<int>();
		private List<int> m_materialnum = new List<int>();

		public static CG_LEVELUP_GEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LEVELUP_GEM());
		}

		public static CG_LEVELUP_GEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LEVELUP_GEM());
		}

		public static CG_LEVELUP_GEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_LEVELUP_GEM());
		}

		public static CG_LEVELUP_GEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LEVELUP_GEM());
		}

		public static CG_LEVELUP_GEM Deserialize(byte[] buffer, CG_LEVELUP_GEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LEVELUP_GEM Deserialize(Stream stream, CG_LEVELUP_GEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LEVELUP_GEM DeserializeLengthDelimited(Stream stream, CG_LEVELUP_GEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LEVELUP_GEM DeserializeLength(Stream stream, int length, CG_LEVELUP_GEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LEVELUP_GEM Read(Stream stream, long limit, CG_LEVELUP_GEM instance)
		{
			// Needed because the Add calls below would fail on a null list if the caller supplied
			// an instance whose list had been set to null.
			if (instance.materialid == null)
				instance.materialid = new List<int>();
			if (instance.materialnum == null)
				instance.materialnum = new List<int>();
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
						instance.equipslot = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.gemindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.targetgemid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Appends rather than replaces, so deserializing into an instance that
						// already holds entries keeps the old ones ahead of the new ones.
						instance.materialid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.materialnum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LEVELUP_GEM instance)
		{
			if (instance.has_equipslot)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.equipslot);
			}
			if (instance.has_gemindex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.gemindex);
			}
			if (instance.has_targetgemid)
			{
				// Key 24 is field 3 with the varint wire type. For example, targetgemid 300 writes
				// 18 AC 02: 300 splits into the seven-bit groups 44 and 2, and the first byte
				// carries the continuation bit.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.targetgemid);
			}
			if (instance.materialid != null)
			{
				foreach (int v in instance.materialid)
				{
					// Key 32 precedes every element, so materialid [5, 6] writes 20 05 20 06.
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.materialnum != null)
			{
				foreach (int v in instance.materialnum)
				{
					// All materialnum entries are written after all materialid entries, whatever
					// order the caller filled them in.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(CG_LEVELUP_GEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LEVELUP_GEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_equipslot { get { return m_isHave_equipslot; } }
		public int equipslot { get { return m_equipslot; } set { m_equipslot = value; m_isHave_equipslot = true; } }
		public bool has_gemindex { get { return m_isHave_gemindex; } }
		public int gemindex { get { return m_gemindex; } set { m_gemindex = value; m_isHave_gemindex = true; } }
		public bool has_targetgemid { get { return m_isHave_targetgemid; } }
		public int targetgemid { get { return m_targetgemid; } set { m_targetgemid = value; m_isHave_targetgemid = true; } }
		public List<int> materialid { get { return m_materialid; } set { m_materialid = value; } }
		public List<int> materialnum { get { return m_materialnum; } set { m_materialnum = value; } }
	}
}
