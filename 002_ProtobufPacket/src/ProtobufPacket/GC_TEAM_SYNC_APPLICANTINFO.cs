/*
 * Converts a message made of eleven repeated fields between this object and protocol buffer bytes:
 * a 64-bit guid list, a name list and nine integer lists. Each Deserialize overload picks a byte
 * source and stopping point and hands off to Read, which appends each occurrence of a field to
 * that field's own list. Serialize writes the lists in field order, giving every element its own
 * key. Nothing in the code ties the lists together, so matching entries by index depends on the
 * sender writing them in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TEAM_SYNC_APPLICANTINFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TEAM_SYNC_APPLICANTINFO
	{
		/// <summary>
		/// Holds unsigned 64-bit values read without truncation. The int lists, by contrast, keep
		/// only the low 32 bits of each varint.
		/// </summary>
		private List<ulong> m_memberGuid = new List<ulong>();
		/// <summary>
		/// Elements must be non-null for Serialize, because Encoding.UTF8.GetBytes throws on a null
		/// string.
		/// </summary>
		private List<string> m_memberName = new List<string>();
		private List<int> m_memberLevel = new List<int>();
		private List<int> m_memberProf = new List<int>();
		private List<int> m_memberSex = new List<int>();
		private List<int> m_memberBodyId = new List<int>();
		private List<int> m_memberFaceId = new List<int>();
		private List<int> m_memberHairId = new List<int>();
		private List<int> m_memberWeaponId = new List<int>();
		private List<int> m_memberTalismanId = new List<int>();
		private List<int> m_memberWeaponRefineVisual = new List<int>();

		public static GC_TEAM_SYNC_APPLICANTINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TEAM_SYNC_APPLICANTINFO());
		}

		public static GC_TEAM_SYNC_APPLICANTINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TEAM_SYNC_APPLICANTINFO());
		}

		public static GC_TEAM_SYNC_APPLICANTINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TEAM_SYNC_APPLICANTINFO());
		}

		public static GC_TEAM_SYNC_APPLICANTINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TEAM_SYNC_APPLICANTINFO());
		}

		public static GC_TEAM_SYNC_APPLICANTINFO Deserialize(byte[] buffer, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TEAM_SYNC_APPLICANTINFO Deserialize(Stream stream, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TEAM_SYNC_APPLICANTINFO DeserializeLengthDelimited(Stream stream, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TEAM_SYNC_APPLICANTINFO DeserializeLength(Stream stream, int length, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TEAM_SYNC_APPLICANTINFO Read(Stream stream, long limit, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			// Each list is re-created only if a caller nulled it through its setter. Lists that
			// already hold data are kept, so reading into a used instance appends to the earlier
			// entries.
			if (instance.memberGuid == null)
				instance.memberGuid = new List<ulong>();
			if (instance.memberName == null)
				instance.memberName = new List<string>();
			if (instance.memberLevel == null)
				instance.memberLevel = new List<int>();
			if (instance.memberProf == null)
				instance.memberProf = new List<int>();
			if (instance.memberSex == null)
				instance.memberSex = new List<int>();
			if (instance.memberBodyId == null)
				instance.memberBodyId = new List<int>();
			if (instance.memberFaceId == null)
				instance.memberFaceId = new List<int>();
			if (instance.memberHairId == null)
				instance.memberHairId = new List<int>();
			if (instance.memberWeaponId == null)
				instance.memberWeaponId = new List<int>();
			if (instance.memberTalismanId == null)
				instance.memberTalismanId = new List<int>();
			if (instance.memberWeaponRefineVisual == null)
				instance.memberWeaponRefineVisual = new List<int>();
			// Fields may arrive in any order and may be interleaved. Each case appends only to its
			// own list, so the order of a field's occurrences in the stream sets its element
			// order.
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
						// There is no cast here, so the guid keeps all 64 bits, whereas the int
						// fields below go through an (int) cast.
						instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// ReadString consumes a length-prefixed run of bytes. Its counterpart in
						// Serialize writes UTF-8 bytes under key 18.
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.memberSex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.memberBodyId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.memberFaceId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.memberHairId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.memberWeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.memberTalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.memberWeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Reached for field numbers above 11 and any other number the switch does not
				// list.
				ProtocolParser.SkipKey(stream, key);
			}
			// A length-limited read must stop exactly on the limit. A field straddling the limit
			// makes this throw instead of returning partly filled lists.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			if (instance.memberGuid != null)
			{
				foreach (ulong v in instance.memberGuid)
				{
					// 8 is field 1 as a varint; a guid of 300 is written as the bytes 8 172 2.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.memberName != null)
			{
				foreach (string v in instance.memberName)
				{
					// 18 is field 2 (length-delimited), so the name "abc" becomes the bytes 18 3
					// 97 98 99.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.memberLevel != null)
			{
				foreach (int v in instance.memberLevel)
				{
					stream.WriteByte(24);
					// Keys for the int lists step by 8 from 24 up to 88, each being the field
					// number times 8 with wire type 0, so field 11 uses 88.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberProf != null)
			{
				foreach (int v in instance.memberProf)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberSex != null)
			{
				foreach (int v in instance.memberSex)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberBodyId != null)
			{
				foreach (int v in instance.memberBodyId)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberFaceId != null)
			{
				foreach (int v in instance.memberFaceId)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberHairId != null)
			{
				foreach (int v in instance.memberHairId)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberWeaponId != null)
			{
				foreach (int v in instance.memberWeaponId)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberTalismanId != null)
			{
				foreach (int v in instance.memberTalismanId)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberWeaponRefineVisual != null)
			{
				foreach (int v in instance.memberWeaponRefineVisual)
				{
					stream.WriteByte(88);
					// A list of three values here produces three separate entries keyed 88, never
					// one packed block.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TEAM_SYNC_APPLICANTINFO instance)
		{
			// The whole message is built first so its length is known. With only a level of 5
			// present, the body is 24 5 and the prefix is 2.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> memberGuid { get { return m_memberGuid; } set { m_memberGuid = value; } }
		public List<string> memberName { get { return m_memberName; } set { m_memberName = value; } }
		public List<int> memberLevel { get { return m_memberLevel; } set { m_memberLevel = value; } }
		public List<int> memberProf { get { return m_memberProf; } set { m_memberProf = value; } }
		public List<int> memberSex { get { return m_memberSex; } set { m_memberSex = value; } }
		public List<int> memberBodyId { get { return m_memberBodyId; } set { m_memberBodyId = value; } }
		public List<int> memberFaceId { get { return m_memberFaceId; } set { m_memberFaceId = value; } }
		public List<int> memberHairId { get { return m_memberHairId; } set { m_memberHairId = value; } }
		public List<int> memberWeaponId { get { return m_memberWeaponId; } set { m_memberWeaponId = value; } }
		public List<int> memberTalismanId { get { return m_memberTalismanId; } set { m_memberTalismanId = value; } }
		public List<int> memberWeaponRefineVisual { get { return m_memberWeaponRefineVisual; } set { m_memberWeaponRefineVisual = value; } }
	}
}
