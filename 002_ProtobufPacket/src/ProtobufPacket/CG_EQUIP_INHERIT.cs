/*
 * Holds three optional scalars and two repeated int lists for one protobuf message. Scalars follow
 * the presence-flag pattern: they are set through a property and written only once set. The lists
 * are written element by element with one key per value, and an empty or null list writes nothing.
 * Read first replaces any null list with an empty one, then appends each incoming element.
 * Deserializing into an instance that already holds data therefore extends its lists rather than
 * replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_EQUIP_INHERIT_PAK carries it to the server. Fields as used by Obj_MainPlayer.
	/// </summary>
	[Serializable]
	public class CG_EQUIP_INHERIT
	{
		private bool m_isHave_packtype;
		private int m_packtype;
		private bool m_isHave_mainguid;
		private ulong m_mainguid;
		private bool m_isHave_stufguid;
		private ulong m_stufguid;
		/// <summary>
		/// Lists start empty rather than null, but the public setters allow null, which is why Read
		/// and Serialize both check for it.
		/// </summary>
		private List<int> m_mainpos = new List<int>();
		private List<int> m_stufpos = new List<int>();

		public static CG_EQUIP_INHERIT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_EQUIP_INHERIT());
		}

		public static CG_EQUIP_INHERIT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_EQUIP_INHERIT());
		}

		public static CG_EQUIP_INHERIT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_EQUIP_INHERIT());
		}

		public static CG_EQUIP_INHERIT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_EQUIP_INHERIT());
		}

		public static CG_EQUIP_INHERIT Deserialize(byte[] buffer, CG_EQUIP_INHERIT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_EQUIP_INHERIT Deserialize(Stream stream, CG_EQUIP_INHERIT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_EQUIP_INHERIT DeserializeLengthDelimited(Stream stream, CG_EQUIP_INHERIT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_EQUIP_INHERIT DeserializeLength(Stream stream, int length, CG_EQUIP_INHERIT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_EQUIP_INHERIT Read(Stream stream, long limit, CG_EQUIP_INHERIT instance)
		{
			// Needed because a caller may have set the list to null; the Add calls below would
			// otherwise throw.
			if (instance.mainpos == null)
				instance.mainpos = new List<int>();
			if (instance.stufpos == null)
				instance.stufpos = new List<int>();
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
						instance.packtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The guid fields are full 64-bit values and are stored without narrowing,
						// unlike packtype and the list entries.
						instance.mainguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.stufguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Each occurrence of key 4 adds one element, so the values 3 then 7 in the
						// stream produce mainpos = [3, 7] in that order.
						instance.mainpos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.stufpos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// The loop ends either at the limit or at the end of the stream, and only the limited
			// case checks that it stopped exactly on the boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Fields are written in ascending field number; Read accepts them in any order, since it
		/// dispatches on each key separately.
		/// </summary>
		public static void Serialize(Stream stream, CG_EQUIP_INHERIT instance)
		{
			if (instance.has_packtype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packtype);
			}
			if (instance.has_mainguid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.mainguid);
			}
			if (instance.has_stufguid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.stufguid);
			}
			if (instance.mainpos != null)
			{
				foreach (int v in instance.mainpos)
				{
					// 32 is field 4 as a varint (4<<3|0) and 40 below is field 5; mainpos = [3, 7]
					// writes 32, 3, 32, 7.
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.stufpos != null)
			{
				foreach (int v in instance.stufpos)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(CG_EQUIP_INHERIT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_EQUIP_INHERIT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_packtype { get { return m_isHave_packtype; } }
		public int packtype { get { return m_packtype; } set { m_packtype = value; m_isHave_packtype = true; } }
		public bool has_mainguid { get { return m_isHave_mainguid; } }
		public ulong mainguid { get { return m_mainguid; } set { m_mainguid = value; m_isHave_mainguid = true; } }
		public bool has_stufguid { get { return m_isHave_stufguid; } }
		public ulong stufguid { get { return m_stufguid; } set { m_stufguid = value; m_isHave_stufguid = true; } }
		/// <summary>
		/// The lists have no presence flag: only their element count decides what is written.
		/// </summary>
		public List<int> mainpos { get { return m_mainpos; } set { m_mainpos = value; } }
		public List<int> stufpos { get { return m_stufpos; } set { m_stufpos = value; } }
	}
}
