/*
 * Holds one item record as optional fields plus a repeated integer list, and converts it to and
 * from protocol buffers wire format through SilentOrbit's ProtocolParser. Every Deserialize
 * overload ends in Read, and they differ only in the limit they pass: -1 to read to the end of the
 * stream, or the current position plus a byte count. Serialize writes each field whose has_ flag
 * is set, then one key and varint per list entry. The length-delimited pair frames that output
 * with a varint byte count so several records can follow one another in a single stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_CHATLINK_DOWNLOAD, GC_RET_VIEWOTHERROLEINFO, GC_UPDATEITEM. Fields as
	/// used by OtherRoleViewController.
	/// </summary>
	[Serializable]
	public class _ITEM
	{
		/// <summary>
		/// Each m_isHave_ flag is raised only by its property setter or by Read, and nothing lowers
		/// it. Serialize writes a field only when its flag is true, so a field explicitly set to
		/// zero is still sent.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_dataid;
		private int m_dataid;
		private bool m_isHave_stackcount;
		private int m_stackcount;
		private bool m_isHave_bindflag;
		private bool m_bindflag;
		private bool m_isHave_refinelevel;
		private int m_refinelevel;
		private bool m_isHave_createtime;
		private int m_createtime;
		/// <summary>
		/// Starts as an empty list so Read can append and Serialize can iterate, though the setter
		/// can still replace it with null.
		/// </summary>
		private List<int> m_dynamicdata = new List<int>();

		public static _ITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new _ITEM());
		}

		public static _ITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _ITEM());
		}

		public static _ITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _ITEM());
		}

		public static _ITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _ITEM());
		}

		/// <summary>
		/// Fields absent from the buffer keep what the passed instance already held, and list
		/// entries are added after any existing ones.
		/// </summary>
		public static _ITEM Deserialize(byte[] buffer, _ITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _ITEM Deserialize(Stream stream, _ITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static _ITEM DeserializeLengthDelimited(Stream stream, _ITEM instance)
		{
			// The limit is taken after the prefix has been read, so it covers only the body that
			// follows.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _ITEM DeserializeLength(Stream stream, int length, _ITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _ITEM Read(Stream stream, long limit, _ITEM instance)
		{
			// Puts back a list if a caller assigned null, since case 7 appends to it.
			if (instance.dynamicdata == null)
				instance.dynamicdata = new List<int>();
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
						// Any key byte from 0 to 7 decodes to field 0, which valid data does not
						// use, so the stream is treated as corrupt.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The varint is read as 64 bits and cut to int. A negative int that
						// Serialize sign-extended to ten bytes comes back as its low 32 bits, so
						// -1 round-trips as -1.
						instance.dataid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.stackcount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.bindflag = ProtocolParser.ReadBool(stream);
						continue;
					case 5:
						instance.refinelevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.createtime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.dynamicdata.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that crosses the limit leaves the position past it. For example, with limit
			// 14, a varint ending at 15 fails here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _ITEM instance)
		{
			if (instance.has_guid)
			{
				// Each key byte is the field number times eight plus wire type 0 (varint): 8 is
				// field 1, 16 is field 2, and so on up to 56 for field 7.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_dataid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dataid);
			}
			if (instance.has_stackcount)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.stackcount);
			}
			if (instance.has_bindflag)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteBool(stream, instance.bindflag);
			}
			if (instance.has_refinelevel)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.refinelevel);
			}
			if (instance.has_createtime)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.createtime);
			}
			if (instance.dynamicdata != null)
			{
				foreach (int v in instance.dynamicdata)
				{
					// Values are written unpacked, one key per entry, which is the form case 7
					// reads.
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(_ITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _ITEM instance)
		{
			// Building the body first gives the byte count that has to precede it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_dataid { get { return m_isHave_dataid; } }
		public int dataid { get { return m_dataid; } set { m_dataid = value; m_isHave_dataid = true; } }
		public bool has_stackcount { get { return m_isHave_stackcount; } }
		public int stackcount { get { return m_stackcount; } set { m_stackcount = value; m_isHave_stackcount = true; } }
		public bool has_bindflag { get { return m_isHave_bindflag; } }
		public bool bindflag { get { return m_bindflag; } set { m_bindflag = value; m_isHave_bindflag = true; } }
		public bool has_refinelevel { get { return m_isHave_refinelevel; } }
		public int refinelevel { get { return m_refinelevel; } set { m_refinelevel = value; m_isHave_refinelevel = true; } }
		public bool has_createtime { get { return m_isHave_createtime; } }
		public int createtime { get { return m_createtime; } set { m_createtime = value; m_isHave_createtime = true; } }
		public List<int> dynamicdata { get { return m_dynamicdata; } set { m_dynamicdata = value; } }
	}
}
