/*
 * Holds one optional bool, two repeated int lists, eight optional ints and an optional string, and
 * converts them to and from the protocol buffer wire format. The Deserialize overloads route to
 * Read, which dispatches on field numbers 1 to 12, appending list elements and overwriting single
 * values. Serialize writes the same fields in field-number order. It gates the bool and ints on
 * their presence flags, and the string and the lists on being non-null. SerializeToBytes and
 * SerializeLengthDelimited wrap Serialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNSELTRAGET_ATTR_Handler.ReceivePacket. Fields as used by
	/// TargetPlayerPanelLogic.
	/// </summary>
	[Serializable]
	public class GC_SYNSELTRAGET_ATTR
	{
		private bool m_isHave_IsshowImp;
		private bool m_IsshowImp;
		/// <summary>
		/// The two lists are independent; nothing in this code pairs their entries or keeps their
		/// lengths equal.
		/// </summary>
		private List<int> m_impId = new List<int>();
		private List<int> m_impReTime = new List<int>();
		private bool m_isHave_CurHp;
		private int m_CurHp;
		private bool m_isHave_MaxHP;
		private int m_MaxHP;
		private bool m_isHave_CurMp;
		private int m_CurMp;
		private bool m_isHave_MaxMP;
		private int m_MaxMP;
		private bool m_isHave_CurLev;
		private int m_CurLev;
		/// <summary>
		/// The Name setter raises this flag, but Serialize tests Name for null instead. Assigning
		/// null therefore sets the flag yet writes no field.
		/// </summary>
		private bool m_isHave_Name;
		private string m_Name;
		private bool m_isHave_TeamID;
		private int m_TeamID;
		private bool m_isHave_BelongTeamID;
		private int m_BelongTeamID;
		private bool m_isHave_BelongObjID;
		private int m_BelongObjID;

		public static GC_SYNSELTRAGET_ATTR Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNSELTRAGET_ATTR());
		}

		public static GC_SYNSELTRAGET_ATTR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNSELTRAGET_ATTR());
		}

		public static GC_SYNSELTRAGET_ATTR DeserializeLength(Stream stream, int length)
		{
			// The limit is stream.Position plus length, and Read must end on it exactly.
			return Read(stream, stream.Position + length, new GC_SYNSELTRAGET_ATTR());
		}

		public static GC_SYNSELTRAGET_ATTR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNSELTRAGET_ATTR());
		}

		public static GC_SYNSELTRAGET_ATTR Deserialize(byte[] buffer, GC_SYNSELTRAGET_ATTR instance)
		{
			// No limit is passed, so the message runs to the end of the buffer. An empty array
			// leaves the lists empty and every flag false.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNSELTRAGET_ATTR Deserialize(Stream stream, GC_SYNSELTRAGET_ATTR instance)
		{
			// The instance is filled in place. Its lists keep prior entries, and fields missing
			// from the stream keep their old values.
			return Read(stream, -1, instance);
		}

		public static GC_SYNSELTRAGET_ATTR DeserializeLengthDelimited(Stream stream, GC_SYNSELTRAGET_ATTR instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The varint prefix is consumed first, so the limit counts only the body that follows
			// it.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNSELTRAGET_ATTR DeserializeLength(Stream stream, int length, GC_SYNSELTRAGET_ATTR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNSELTRAGET_ATTR Read(Stream stream, long limit, GC_SYNSELTRAGET_ATTR instance)
		{
			// Both lists may have been set to null through their setters. They are recreated here
			// because the field-2 and field-3 cases call Add directly.
			if (instance.impId == null)
				instance.impId = new List<int>();
			if (instance.impReTime == null)
				instance.impReTime = new List<int>();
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
						instance.IsshowImp = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// Each key carries one element, appended after any already present; field
						// 3 below works the same way.
						instance.impId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.impReTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						// Fields 4 to 8 and 10 to 12 are varints truncated to int. A second
						// occurrence overwrites the first, and the setter raises the flag.
						instance.CurHp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.MaxHP = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.CurMp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.MaxMP = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.CurLev = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						// ReadString takes a varint byte count and decodes that many UTF-8 bytes;
						// a later field-9 key replaces the name.
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 10:
						instance.TeamID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.BelongTeamID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.BelongObjID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers outside 1 to 12 fall through to here and are skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value overrunning the limit leaves Position beyond it, and this check throws
			// instead of returning a partial instance.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNSELTRAGET_ATTR instance)
		{
			if (instance.has_IsshowImp)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.IsshowImp);
			}
			if (instance.impId != null)
			{
				foreach (int v in instance.impId)
				{
					// Every list element gets its own key, 16 for impId and 24 for impReTime. For
					// example, impId [4, 6] becomes 16, 4, 16, 6.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.impReTime != null)
			{
				foreach (int v in instance.impReTime)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_CurHp)
			{
				// Key bytes step by 8 per field number: 32 is field 4 and 64 is field 8, all with
				// wire type 0.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHp);
			}
			if (instance.has_MaxHP)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxHP);
			}
			if (instance.has_CurMp)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMp);
			}
			if (instance.has_MaxMP)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxMP);
			}
			if (instance.has_CurLev)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurLev);
			}
			if (instance.Name != null)
			{
				// 74 is field 9 (72) plus wire type 2; the name follows as a varint length and its
				// UTF-8 bytes.
				stream.WriteByte(74);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
			}
			if (instance.has_TeamID)
			{
				// 80, 88 and 96 are fields 10, 11 and 12 with wire type 0.
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamID);
			}
			if (instance.has_BelongTeamID)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BelongTeamID);
			}
			if (instance.has_BelongObjID)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BelongObjID);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNSELTRAGET_ATTR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNSELTRAGET_ATTR instance)
		{
			// Serialized to a buffer first so the byte count can be written ahead of the body as a
			// varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_IsshowImp { get { return m_isHave_IsshowImp; } }
		public bool IsshowImp { get { return m_IsshowImp; } set { m_IsshowImp = value; m_isHave_IsshowImp = true; } }
		public List<int> impId { get { return m_impId; } set { m_impId = value; } }
		public List<int> impReTime { get { return m_impReTime; } set { m_impReTime = value; } }
		public bool has_CurHp { get { return m_isHave_CurHp; } }
		public int CurHp { get { return m_CurHp; } set { m_CurHp = value; m_isHave_CurHp = true; } }
		public bool has_MaxHP { get { return m_isHave_MaxHP; } }
		public int MaxHP { get { return m_MaxHP; } set { m_MaxHP = value; m_isHave_MaxHP = true; } }
		public bool has_CurMp { get { return m_isHave_CurMp; } }
		public int CurMp { get { return m_CurMp; } set { m_CurMp = value; m_isHave_CurMp = true; } }
		public bool has_MaxMP { get { return m_isHave_MaxMP; } }
		public int MaxMP { get { return m_MaxMP; } set { m_MaxMP = value; m_isHave_MaxMP = true; } }
		public bool has_CurLev { get { return m_isHave_CurLev; } }
		public int CurLev { get { return m_CurLev; } set { m_CurLev = value; m_isHave_CurLev = true; } }
		public bool has_Name { get { return m_isHave_Name; } }
		public string Name { get { return m_Name; } set { m_Name = value; m_isHave_Name = true; } }
		public bool has_TeamID { get { return m_isHave_TeamID; } }
		public int TeamID { get { return m_TeamID; } set { m_TeamID = value; m_isHave_TeamID = true; } }
		public bool has_BelongTeamID { get { return m_isHave_BelongTeamID; } }
		public int BelongTeamID { get { return m_BelongTeamID; } set { m_BelongTeamID = value; m_isHave_BelongTeamID = true; } }
		public bool has_BelongObjID { get { return m_isHave_BelongObjID; } }
		public int BelongObjID { get { return m_BelongObjID; } set { m_BelongObjID = value; m_isHave_BelongObjID = true; } }
	}
}
