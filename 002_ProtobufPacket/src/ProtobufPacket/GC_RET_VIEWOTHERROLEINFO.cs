/*
 * Reads and writes a large server message describing another player's role in protocol buffer wire
 * format: integer values, two strings, eleven equipment slots, appearance ids and several repeated
 * lists. Scalars, strings and nested records each have a has-flag raised by their setters, while
 * the repeated fields are plain lists that Read appends to. Nested records (_ROLEVIEWINFO, _ITEM,
 * _SOULBODY and the two spirit types) go through their own length-delimited methods. Serialize
 * writes fields in field-number order, and from field 16 on it writes the keys as varints instead
 * of single bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by OtherRoleSpirits, OtherRoleViewController.
	/// </summary>
	[Serializable]
	public class GC_RET_VIEWOTHERROLEINFO
	{
		/// <summary>
		/// psychicCurSlot and the two psychic lists are fields 36 to 38. They are declared first
		/// here but are read and written last, by field number.
		/// </summary>
		private bool m_isHave_psychicCurSlot;
		private int m_psychicCurSlot;
		/// <summary>
		/// Lists start empty and have no has-flag, so an empty list writes nothing and reads back
		/// the same as a missing field.
		/// </summary>
		private List<int> m_psychicDataId = new List<int>();
		private List<int> m_psychicTotalSlot = new List<int>();
		private bool m_isHave_roleviewinfo;
		private _ROLEVIEWINFO m_roleviewinfo;
		private bool m_isHave_pkvalue;
		private int m_pkvalue;
		private bool m_isHave_bindyuanbao;
		private int m_bindyuanbao;
		private bool m_isHave_yuanbao;
		private int m_yuanbao;
		private bool m_isHave_RefineScore;
		private int m_RefineScore;
		private bool m_isHave_lovername;
		/// <summary>
		/// For both string fields Serialize tests for null rather than the has-flag.
		/// </summary>
		private string m_lovername;
		private bool m_isHave_equipitem0;
		/// <summary>
		/// equipitem0 to equipitem10 are fields 7 to 17 in order, so slot n is field n + 7.
		/// </summary>
		private _ITEM m_equipitem0;
		private bool m_isHave_equipitem1;
		private _ITEM m_equipitem1;
		private bool m_isHave_equipitem2;
		private _ITEM m_equipitem2;
		private bool m_isHave_equipitem3;
		private _ITEM m_equipitem3;
		private bool m_isHave_equipitem4;
		private _ITEM m_equipitem4;
		private bool m_isHave_equipitem5;
		private _ITEM m_equipitem5;
		private bool m_isHave_equipitem6;
		private _ITEM m_equipitem6;
		private bool m_isHave_equipitem7;
		private _ITEM m_equipitem7;
		private bool m_isHave_equipitem8;
		private _ITEM m_equipitem8;
		private bool m_isHave_equipitem9;
		private _ITEM m_equipitem9;
		private bool m_isHave_equipitem10;
		private _ITEM m_equipitem10;
		private bool m_isHave_BodyId;
		private int m_BodyId;
		private bool m_isHave_FaceId;
		private int m_FaceId;
		private bool m_isHave_HairId;
		private int m_HairId;
		private bool m_isHave_WeaponId;
		private int m_WeaponId;
		private bool m_isHave_TalismanId;
		private int m_TalismanId;
		private bool m_isHave_WeaponRefineVisual;
		private int m_WeaponRefineVisual;
		private bool m_isHave_PlayerSex;
		private int m_PlayerSex;
		private bool m_isHave_viplevel;
		private int m_viplevel;
		private bool m_isHave_playername;
		private string m_playername;
		private bool m_isHave_WeaponPolishVisual;
		private int m_WeaponPolishVisual;
		private bool m_isHave_BodyColorEffectVisual;
		private int m_BodyColorEffectVisual;
		/// <summary>
		/// gemid and GemSlotLevel are fields 29 and 30. Each element is written under its own key,
		/// not packed into one block.
		/// </summary>
		private List<int> m_gemid = new List<int>();
		private List<int> m_GemSlotLevel = new List<int>();
		/// <summary>
		/// Each _SOULBODY travels as its own field 31 entry with its own length prefix.
		/// </summary>
		private List<_SOULBODY> m_SoulBody = new List<_SOULBODY>();
		private bool m_isHave_matrixID;
		private int m_matrixID;
		/// <summary>
		/// spiritsMatrix and spiritsData are fields 33 and 34, one length-delimited record per
		/// element.
		/// </summary>
		private List<OtherPlayerSpiritsMatrix> m_spiritsMatrix = new List<OtherPlayerSpiritsMatrix>();
		private List<OtherPlayerSpiritsData> m_spiritsData = new List<OtherPlayerSpiritsData>();
		private List<int> m_matrixAttrLevels = new List<int>();

		public static GC_RET_VIEWOTHERROLEINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RET_VIEWOTHERROLEINFO());
		}

		public static GC_RET_VIEWOTHERROLEINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RET_VIEWOTHERROLEINFO());
		}

		public static GC_RET_VIEWOTHERROLEINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_RET_VIEWOTHERROLEINFO());
		}

		public static GC_RET_VIEWOTHERROLEINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RET_VIEWOTHERROLEINFO());
		}

		public static GC_RET_VIEWOTHERROLEINFO Deserialize(byte[] buffer, GC_RET_VIEWOTHERROLEINFO instance)
		{
			// The MemoryStream is disposed once Read returns, and the filled instance is returned.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RET_VIEWOTHERROLEINFO Deserialize(Stream stream, GC_RET_VIEWOTHERROLEINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RET_VIEWOTHERROLEINFO DeserializeLengthDelimited(Stream stream, GC_RET_VIEWOTHERROLEINFO instance)
		{
			// A prefix of 0 sets the limit to the current Position, so the loop never runs and the
			// instance comes back unchanged.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RET_VIEWOTHERROLEINFO DeserializeLength(Stream stream, int length, GC_RET_VIEWOTHERROLEINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RET_VIEWOTHERROLEINFO Read(Stream stream, long limit, GC_RET_VIEWOTHERROLEINFO instance)
		{
			// The list setters accept null and Read calls Add on these lists, so a null list is
			// replaced before any element is read. A caller-supplied instance keeps whatever its
			// lists already hold, and new elements go after them.
			if (instance.gemid == null)
				instance.gemid = new List<int>();
			if (instance.GemSlotLevel == null)
				instance.GemSlotLevel = new List<int>();
			if (instance.SoulBody == null)
				instance.SoulBody = new List<_SOULBODY>();
			if (instance.spiritsMatrix == null)
				instance.spiritsMatrix = new List<OtherPlayerSpiritsMatrix>();
			if (instance.spiritsData == null)
				instance.spiritsData = new List<OtherPlayerSpiritsData>();
			if (instance.matrixAttrLevels == null)
				instance.matrixAttrLevels = new List<int>();
			if (instance.psychicDataId == null)
				instance.psychicDataId = new List<int>();
			if (instance.psychicTotalSlot == null)
				instance.psychicTotalSlot = new List<int>();
			// With a negative limit Position is never read, and the loop ends only when ReadByte
			// reports end of input.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of input is a clean stop only without a limit; inside a limited block it
				// throws.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte was already taken, so it is passed in. Keys for fields 16 to
				// 38 take two bytes, and ReadKey reads the second.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Nested role view record; a repeated field 1 replaces the earlier record
						// instead of merging with it.
						instance.roleviewinfo = _ROLEVIEWINFO.DeserializeLengthDelimited(stream);
						continue;
					case 2:
						// Each varint is read as 64 bits and cast to int, keeping the low 32 bits,
						// so negative ints written by Serialize come back unchanged.
						instance.pkvalue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.bindyuanbao = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.yuanbao = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.RefineScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// Read as a length-delimited string, matching the UTF-8 bytes Serialize
						// writes; the setter raises has_lovername.
						instance.lovername = ProtocolParser.ReadString(stream);
						continue;
					case 7:
						// Each equipment slot reads its own length prefix through _ITEM, and a
						// repeated key overwrites the slot.
						instance.equipitem0 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 8:
						instance.equipitem1 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 9:
						instance.equipitem2 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 10:
						instance.equipitem3 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 11:
						instance.equipitem4 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 12:
						instance.equipitem5 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 13:
						instance.equipitem6 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 14:
						instance.equipitem7 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 15:
						instance.equipitem8 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 16:
						instance.equipitem9 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 17:
						instance.equipitem10 = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 18:
						// Fields 18 to 25, 27 and 28 are single varint ints; their setters raise
						// their has-flags.
						instance.BodyId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.FaceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.HairId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.WeaponId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						instance.TalismanId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 23:
						instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 25:
						instance.viplevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						// Field 26 is the second string and follows the same rules as lovername.
						instance.playername = ProtocolParser.ReadString(stream);
						continue;
					case 27:
						instance.WeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 28:
						instance.BodyColorEffectVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 29:
						// Each occurrence of field 29 adds one element, so n gems arrive as n
						// keyed entries and keep the order they were sent in.
						instance.gemid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 30:
						instance.GemSlotLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 31:
						// Each field 31 entry is one whole _SOULBODY read with its own length
						// prefix.
						instance.SoulBody.Add(_SOULBODY.DeserializeLengthDelimited(stream));
						continue;
					case 32:
						// matrixID is a scalar between the repeated fields; a second occurrence
						// overwrites the first.
						instance.matrixID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 33:
						// Fields 33 and 34 each append one nested record per occurrence.
						instance.spiritsMatrix.Add(OtherPlayerSpiritsMatrix.DeserializeLengthDelimited(stream));
						continue;
					case 34:
						instance.spiritsData.Add(OtherPlayerSpiritsData.DeserializeLengthDelimited(stream));
						continue;
					case 35:
						instance.matrixAttrLevels.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 36:
						// Fields 36 to 38 follow the same split: one scalar that is overwritten,
						// two lists that are appended to.
						instance.psychicCurSlot = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 37:
						instance.psychicDataId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 38:
						instance.psychicTotalSlot.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers outside 1 to 38 are skipped by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Fails when the last field read ended past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RET_VIEWOTHERROLEINFO instance)
		{
			// Written whenever the reference is non-null; has_roleviewinfo is not consulted.
			if (instance.roleviewinfo != null)
			{
				stream.WriteByte(10);
				_ROLEVIEWINFO.SerializeLengthDelimited(stream, instance.roleviewinfo);
			}
			if (instance.has_pkvalue)
			{
				// Varint keys here are 8 × field number: 16, 24, 32 and 40 are fields 2 to 5. A
				// value of 0 is still written when its has-flag is set.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pkvalue);
			}
			if (instance.has_bindyuanbao)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bindyuanbao);
			}
			if (instance.has_yuanbao)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.yuanbao);
			}
			if (instance.has_RefineScore)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RefineScore);
			}
			if (instance.lovername != null)
			{
				// 50 is field 6 with wire type 2 (6<<3 | 2); WriteBytes puts the byte count before
				// the UTF-8 bytes.
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.lovername));
			}
			if (instance.equipitem0 != null)
			{
				// Slot keys are (n + 7) × 8 + 2 for slot n, so slot 0 gives 58 and slot 8 gives
				// 122, the last key that fits in one byte.
				stream.WriteByte(58);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem0);
			}
			if (instance.equipitem1 != null)
			{
				stream.WriteByte(66);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem1);
			}
			if (instance.equipitem2 != null)
			{
				stream.WriteByte(74);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem2);
			}
			if (instance.equipitem3 != null)
			{
				stream.WriteByte(82);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem3);
			}
			if (instance.equipitem4 != null)
			{
				stream.WriteByte(90);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem4);
			}
			if (instance.equipitem5 != null)
			{
				stream.WriteByte(98);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem5);
			}
			if (instance.equipitem6 != null)
			{
				stream.WriteByte(106);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem6);
			}
			if (instance.equipitem7 != null)
			{
				stream.WriteByte(114);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem7);
			}
			if (instance.equipitem8 != null)
			{
				stream.WriteByte(122);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem8);
			}
			if (instance.equipitem9 != null)
			{
				// Field 16 gives key 16<<3 | 2 = 130, which needs more than 7 bits, so it is
				// written as a varint in two bytes (0x82 0x01) instead of with WriteByte.
				ProtocolParser.WriteUInt32(stream, 130);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem9);
			}
			if (instance.equipitem10 != null)
			{
				ProtocolParser.WriteUInt32(stream, 138);
				_ITEM.SerializeLengthDelimited(stream, instance.equipitem10);
			}
			if (instance.has_BodyId)
			{
				// 144 is field 18 as a varint (18<<3). From here on the keys are 8 × field number
				// for varints and 8 × field number + 2 for strings and records.
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyId);
			}
			if (instance.has_FaceId)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FaceId);
			}
			if (instance.has_HairId)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HairId);
			}
			if (instance.has_WeaponId)
			{
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponId);
			}
			if (instance.has_TalismanId)
			{
				ProtocolParser.WriteUInt32(stream, 176);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TalismanId);
			}
			if (instance.has_WeaponRefineVisual)
			{
				ProtocolParser.WriteUInt32(stream, 184);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponRefineVisual);
			}
			if (instance.has_PlayerSex)
			{
				ProtocolParser.WriteUInt32(stream, 192);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerSex);
			}
			if (instance.has_viplevel)
			{
				ProtocolParser.WriteUInt32(stream, 200);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.viplevel);
			}
			if (instance.playername != null)
			{
				// 210 is field 26 with wire type 2; as with lovername, a null name writes nothing.
				ProtocolParser.WriteUInt32(stream, 210);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.playername));
			}
			if (instance.has_WeaponPolishVisual)
			{
				ProtocolParser.WriteUInt32(stream, 216);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponPolishVisual);
			}
			if (instance.has_BodyColorEffectVisual)
			{
				ProtocolParser.WriteUInt32(stream, 224);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyColorEffectVisual);
			}
			// Lists are null-checked because their setters accept null. Each element gets its own
			// key, so gemid [5, 7] writes E8 01 05 E8 01 07, where E8 01 is key 232.
			if (instance.gemid != null)
			{
				foreach (int v in instance.gemid)
				{
					ProtocolParser.WriteUInt32(stream, 232);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.GemSlotLevel != null)
			{
				foreach (int v in instance.GemSlotLevel)
				{
					ProtocolParser.WriteUInt32(stream, 240);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.SoulBody != null)
			{
				foreach (_SOULBODY v in instance.SoulBody)
				{
					// 250 is field 31 with wire type 2; each _SOULBODY writes its own length
					// prefix.
					ProtocolParser.WriteUInt32(stream, 250);
					_SOULBODY.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.has_matrixID)
			{
				// 256 is field 32 as a varint (32<<3), written whenever has_matrixID is set.
				ProtocolParser.WriteUInt32(stream, 256);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.matrixID);
			}
			if (instance.spiritsMatrix != null)
			{
				foreach (OtherPlayerSpiritsMatrix v in instance.spiritsMatrix)
				{
					// 266 and 274 are fields 33 and 34 with wire type 2, one key per element.
					ProtocolParser.WriteUInt32(stream, 266);
					OtherPlayerSpiritsMatrix.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.spiritsData != null)
			{
				foreach (OtherPlayerSpiritsData v in instance.spiritsData)
				{
					ProtocolParser.WriteUInt32(stream, 274);
					OtherPlayerSpiritsData.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.matrixAttrLevels != null)
			{
				foreach (int v in instance.matrixAttrLevels)
				{
					ProtocolParser.WriteUInt32(stream, 280);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_psychicCurSlot)
			{
				// 288, 296 and 304 are fields 36 to 38 as varints, written last to follow
				// field-number order.
				ProtocolParser.WriteUInt32(stream, 288);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.psychicCurSlot);
			}
			if (instance.psychicDataId != null)
			{
				foreach (int v in instance.psychicDataId)
				{
					ProtocolParser.WriteUInt32(stream, 296);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.psychicTotalSlot != null)
			{
				foreach (int v in instance.psychicTotalSlot)
				{
					ProtocolParser.WriteUInt32(stream, 304);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_RET_VIEWOTHERROLEINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RET_VIEWOTHERROLEINFO instance)
		{
			// The whole body is buffered first so that its length can be written as the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Read runs the setter for every field it finds, so after a read each has-flag means that
		/// field was present in the input, even if its value is 0 or null.
		/// </summary>
		public bool has_roleviewinfo { get { return m_isHave_roleviewinfo; } }
		public _ROLEVIEWINFO roleviewinfo { get { return m_roleviewinfo; } set { m_roleviewinfo = value; m_isHave_roleviewinfo = true; } }
		public bool has_pkvalue { get { return m_isHave_pkvalue; } }
		public int pkvalue { get { return m_pkvalue; } set { m_pkvalue = value; m_isHave_pkvalue = true; } }
		public bool has_bindyuanbao { get { return m_isHave_bindyuanbao; } }
		public int bindyuanbao { get { return m_bindyuanbao; } set { m_bindyuanbao = value; m_isHave_bindyuanbao = true; } }
		public bool has_yuanbao { get { return m_isHave_yuanbao; } }
		public int yuanbao { get { return m_yuanbao; } set { m_yuanbao = value; m_isHave_yuanbao = true; } }
		public bool has_RefineScore { get { return m_isHave_RefineScore; } }
		public int RefineScore { get { return m_RefineScore; } set { m_RefineScore = value; m_isHave_RefineScore = true; } }
		public bool has_lovername { get { return m_isHave_lovername; } }
		public string lovername { get { return m_lovername; } set { m_lovername = value; m_isHave_lovername = true; } }
		public bool has_equipitem0 { get { return m_isHave_equipitem0; } }
		public _ITEM equipitem0 { get { return m_equipitem0; } set { m_equipitem0 = value; m_isHave_equipitem0 = true; } }
		public bool has_equipitem1 { get { return m_isHave_equipitem1; } }
		public _ITEM equipitem1 { get { return m_equipitem1; } set { m_equipitem1 = value; m_isHave_equipitem1 = true; } }
		public bool has_equipitem2 { get { return m_isHave_equipitem2; } }
		public _ITEM equipitem2 { get { return m_equipitem2; } set { m_equipitem2 = value; m_isHave_equipitem2 = true; } }
		public bool has_equipitem3 { get { return m_isHave_equipitem3; } }
		public _ITEM equipitem3 { get { return m_equipitem3; } set { m_equipitem3 = value; m_isHave_equipitem3 = true; } }
		public bool has_equipitem4 { get { return m_isHave_equipitem4; } }
		public _ITEM equipitem4 { get { return m_equipitem4; } set { m_equipitem4 = value; m_isHave_equipitem4 = true; } }
		public bool has_equipitem5 { get { return m_isHave_equipitem5; } }
		public _ITEM equipitem5 { get { return m_equipitem5; } set { m_equipitem5 = value; m_isHave_equipitem5 = true; } }
		public bool has_equipitem6 { get { return m_isHave_equipitem6; } }
		public _ITEM equipitem6 { get { return m_equipitem6; } set { m_equipitem6 = value; m_isHave_equipitem6 = true; } }
		public bool has_equipitem7 { get { return m_isHave_equipitem7; } }
		public _ITEM equipitem7 { get { return m_equipitem7; } set { m_equipitem7 = value; m_isHave_equipitem7 = true; } }
		public bool has_equipitem8 { get { return m_isHave_equipitem8; } }
		public _ITEM equipitem8 { get { return m_equipitem8; } set { m_equipitem8 = value; m_isHave_equipitem8 = true; } }
		public bool has_equipitem9 { get { return m_isHave_equipitem9; } }
		public _ITEM equipitem9 { get { return m_equipitem9; } set { m_equipitem9 = value; m_isHave_equipitem9 = true; } }
		public bool has_equipitem10 { get { return m_isHave_equipitem10; } }
		public _ITEM equipitem10 { get { return m_equipitem10; } set { m_equipitem10 = value; m_isHave_equipitem10 = true; } }
		public bool has_BodyId { get { return m_isHave_BodyId; } }
		public int BodyId { get { return m_BodyId; } set { m_BodyId = value; m_isHave_BodyId = true; } }
		public bool has_FaceId { get { return m_isHave_FaceId; } }
		public int FaceId { get { return m_FaceId; } set { m_FaceId = value; m_isHave_FaceId = true; } }
		public bool has_HairId { get { return m_isHave_HairId; } }
		public int HairId { get { return m_HairId; } set { m_HairId = value; m_isHave_HairId = true; } }
		public bool has_WeaponId { get { return m_isHave_WeaponId; } }
		public int WeaponId { get { return m_WeaponId; } set { m_WeaponId = value; m_isHave_WeaponId = true; } }
		public bool has_TalismanId { get { return m_isHave_TalismanId; } }
		public int TalismanId { get { return m_TalismanId; } set { m_TalismanId = value; m_isHave_TalismanId = true; } }
		public bool has_WeaponRefineVisual { get { return m_isHave_WeaponRefineVisual; } }
		public int WeaponRefineVisual { get { return m_WeaponRefineVisual; } set { m_WeaponRefineVisual = value; m_isHave_WeaponRefineVisual = true; } }
		public bool has_PlayerSex { get { return m_isHave_PlayerSex; } }
		public int PlayerSex { get { return m_PlayerSex; } set { m_PlayerSex = value; m_isHave_PlayerSex = true; } }
		public bool has_viplevel { get { return m_isHave_viplevel; } }
		public int viplevel { get { return m_viplevel; } set { m_viplevel = value; m_isHave_viplevel = true; } }
		public bool has_playername { get { return m_isHave_playername; } }
		public string playername { get { return m_playername; } set { m_playername = value; m_isHave_playername = true; } }
		public bool has_WeaponPolishVisual { get { return m_isHave_WeaponPolishVisual; } }
		public int WeaponPolishVisual { get { return m_WeaponPolishVisual; } set { m_WeaponPolishVisual = value; m_isHave_WeaponPolishVisual = true; } }
		public bool has_BodyColorEffectVisual { get { return m_isHave_BodyColorEffectVisual; } }
		public int BodyColorEffectVisual { get { return m_BodyColorEffectVisual; } set { m_BodyColorEffectVisual = value; m_isHave_BodyColorEffectVisual = true; } }
		/// <summary>
		/// The list properties have no has-flag and accept null; Read and Serialize both guard
		/// against null lists.
		/// </summary>
		public List<int> gemid { get { return m_gemid; } set { m_gemid = value; } }
		public List<int> GemSlotLevel { get { return m_GemSlotLevel; } set { m_GemSlotLevel = value; } }
		public List<_SOULBODY> SoulBody { get { return m_SoulBody; } set { m_SoulBody = value; } }
		public bool has_matrixID { get { return m_isHave_matrixID; } }
		public int matrixID { get { return m_matrixID; } set { m_matrixID = value; m_isHave_matrixID = true; } }
		public List<OtherPlayerSpiritsMatrix> spiritsMatrix { get { return m_spiritsMatrix; } set { m_spiritsMatrix = value; } }
		public List<OtherPlayerSpiritsData> spiritsData { get { return m_spiritsData; } set { m_spiritsData = value; } }
		public List<int> matrixAttrLevels { get { return m_matrixAttrLevels; } set { m_matrixAttrLevels = value; } }
		public bool has_psychicCurSlot { get { return m_isHave_psychicCurSlot; } }
		public int psychicCurSlot { get { return m_psychicCurSlot; } set { m_psychicCurSlot = value; m_isHave_psychicCurSlot = true; } }
		public List<int> psychicDataId { get { return m_psychicDataId; } set { m_psychicDataId = value; } }
		public List<int> psychicTotalSlot { get { return m_psychicTotalSlot; } set { m_psychicTotalSlot = value; } }
	}
}
