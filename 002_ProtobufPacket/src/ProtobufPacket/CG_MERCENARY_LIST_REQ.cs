/*
 * Encodes a client request of five int values, sceneclass, diffcult, targetId, minLv and maxLv, as
 * protocol buffer varint fields 1 to 5. Each setter raises a presence flag, and Serialize writes
 * only flagged fields in number order, so a value left unset is absent from the bytes rather than
 * sent as zero. Nothing here checks that minLv is not above maxLv; any values set are sent as
 * given. Every Deserialize overload hands Read its byte source and an optional exact limit.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MERCENARY_LIST_REQ_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_MERCENARY_LIST_REQ
	{
		/// <summary>
		/// Flags turn true on assignment and stay true, so reusing an instance for Deserialize
		/// keeps earlier values wherever the new bytes omit a field.
		/// </summary>
		private bool m_isHave_sceneclass;
		private int m_sceneclass;
		private bool m_isHave_diffcult;
		private int m_diffcult;
		private bool m_isHave_targetId;
		private int m_targetId;
		private bool m_isHave_minLv;
		private int m_minLv;
		private bool m_isHave_maxLv;
		private int m_maxLv;

		public static CG_MERCENARY_LIST_REQ Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MERCENARY_LIST_REQ());
		}

		public static CG_MERCENARY_LIST_REQ DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MERCENARY_LIST_REQ());
		}

		public static CG_MERCENARY_LIST_REQ DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: with Position 20 and length 8, Read has to finish at exactly
			// 28.
			return Read(stream, stream.Position + length, new CG_MERCENARY_LIST_REQ());
		}

		public static CG_MERCENARY_LIST_REQ Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MERCENARY_LIST_REQ());
		}

		public static CG_MERCENARY_LIST_REQ Deserialize(byte[] buffer, CG_MERCENARY_LIST_REQ instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MERCENARY_LIST_REQ Deserialize(Stream stream, CG_MERCENARY_LIST_REQ instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MERCENARY_LIST_REQ DeserializeLengthDelimited(Stream stream, CG_MERCENARY_LIST_REQ instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MERCENARY_LIST_REQ DeserializeLength(Stream stream, int length, CG_MERCENARY_LIST_REQ instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MERCENARY_LIST_REQ Read(Stream stream, long limit, CG_MERCENARY_LIST_REQ instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// End of stream before the limit means a truncated message, unlike the
					// unlimited case where it just ends the loop.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each value is read as 64 bits and cast to int, keeping the low 32 bits,
						// so negative values written by Serialize return unchanged and a repeated
						// field keeps its last value.
						instance.sceneclass = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.diffcult = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.minLv = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.maxLv = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only unknown field numbers get here; SkipKey steps over their value using the
				// key's wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that overran the limit leaves Position beyond it, and that is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MERCENARY_LIST_REQ instance)
		{
			if (instance.has_sceneclass)
			{
				// Keys are the field number shifted left 3 with wire type 0: 8, 16, 24, 32 and 40
				// for fields 1 to 5. A minLv of 10 and maxLv of 20 alone encode as 32, 10, 40, 20.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneclass);
			}
			if (instance.has_diffcult)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.diffcult);
			}
			if (instance.has_targetId)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.targetId);
			}
			if (instance.has_minLv)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.minLv);
			}
			if (instance.has_maxLv)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxLv);
			}
		}

		public static byte[] SerializeToBytes(CG_MERCENARY_LIST_REQ instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MERCENARY_LIST_REQ instance)
		{
			// The body is serialized first so its byte count can precede it as a varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_sceneclass { get { return m_isHave_sceneclass; } }
		public int sceneclass { get { return m_sceneclass; } set { m_sceneclass = value; m_isHave_sceneclass = true; } }
		public bool has_diffcult { get { return m_isHave_diffcult; } }
		public int diffcult { get { return m_diffcult; } set { m_diffcult = value; m_isHave_diffcult = true; } }
		public bool has_targetId { get { return m_isHave_targetId; } }
		public int targetId { get { return m_targetId; } set { m_targetId = value; m_isHave_targetId = true; } }
		public bool has_minLv { get { return m_isHave_minLv; } }
		public int minLv { get { return m_minLv; } set { m_minLv = value; m_isHave_minLv = true; } }
		public bool has_maxLv { get { return m_isHave_maxLv; } }
		public int maxLv { get { return m_maxLv; } set { m_maxLv = value; m_isHave_maxLv = true; } }
	}
}
