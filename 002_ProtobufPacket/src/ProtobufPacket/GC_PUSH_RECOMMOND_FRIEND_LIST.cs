/*
 * Converts a message with one optional int, recommondtype, and nine repeated fields to and from
 * protobuf wire bytes. The repeated fields are guid as ulong; Level, Prof, SpaceSex and RealSex as
 * ints; and Name, Birthday, PersonalLocation and LittleHeadPicName as UTF-8 strings. Read makes
 * sure every list exists, then appends each occurrence in wire order, while recommondtype keeps
 * the last value seen. Serialize writes recommondtype if it is set, then each list whole in field
 * order, so all entries of one field sit together on the wire. Nothing here checks that the lists
 * have matching lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PUSH_RECOMMOND_FRIEND_LIST_Handler.ReceivePacket. Fields as
	/// used by TagPushInfosContainer.
	/// </summary>
	[Serializable]
	public class GC_PUSH_RECOMMOND_FRIEND_LIST
	{
		/// <summary>
		/// Only recommondtype has a presence flag; each list is written whenever it is non-null.
		/// </summary>
		private bool m_isHave_recommondtype;
		private int m_recommondtype;
		/// <summary>
		/// Every list starts empty, but the public setters accept null, which Read and Serialize
		/// both handle.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		private List<string> m_Name = new List<string>();
		private List<int> m_Level = new List<int>();
		private List<int> m_Prof = new List<int>();
		private List<string> m_Birthday = new List<string>();
		private List<string> m_PersonalLocation = new List<string>();
		private List<string> m_LittleHeadPicName = new List<string>();
		private List<int> m_SpaceSex = new List<int>();
		private List<int> m_RealSex = new List<int>();

		public static GC_PUSH_RECOMMOND_FRIEND_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PUSH_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PUSH_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PUSH_RECOMMOND_FRIEND_LIST());
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PUSH_RECOMMOND_FRIEND_LIST());
		}

		/// <summary>
		/// Reusing an instance appends this buffer's entries after the ones already in its lists.
		/// </summary>
		public static GC_PUSH_RECOMMOND_FRIEND_LIST Deserialize(byte[] buffer, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST Deserialize(Stream stream, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST DeserializeLengthDelimited(Stream stream, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PUSH_RECOMMOND_FRIEND_LIST DeserializeLength(Stream stream, int length, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PUSH_RECOMMOND_FRIEND_LIST Read(Stream stream, long limit, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			// Swapping null lists for empty ones here lets the cases below call Add without
			// checks.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.Name == null)
				instance.Name = new List<string>();
			if (instance.Level == null)
				instance.Level = new List<int>();
			if (instance.Prof == null)
				instance.Prof = new List<int>();
			if (instance.Birthday == null)
				instance.Birthday = new List<string>();
			if (instance.PersonalLocation == null)
				instance.PersonalLocation = new List<string>();
			if (instance.LittleHeadPicName == null)
				instance.LittleHeadPicName = new List<string>();
			if (instance.SpaceSex == null)
				instance.SpaceSex = new List<int>();
			if (instance.RealSex == null)
				instance.RealSex = new List<int>();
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
						// Field 1 is a scalar, so a second occurrence overwrites the first rather
						// than adding to anything.
						instance.recommondtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						// ReadString consumes a length-delimited UTF-8 value, the counterpart of
						// the WriteBytes calls in Serialize that use key bytes 26, 50, 58 and 66.
						instance.Name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						// Int fields are read as 64-bit varints and truncated; a Level written
						// from -1 reads back as -1.
						instance.Level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.Prof.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.Birthday.Add(ProtocolParser.ReadString(stream));
						continue;
					case 7:
						instance.PersonalLocation.Add(ProtocolParser.ReadString(stream));
						continue;
					case 8:
						instance.LittleHeadPicName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 9:
						instance.SpaceSex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.RealSex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Unknown field numbers, such as 11, are skipped by wire type and leave the
				// instance unchanged.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			// Key bytes for varint fields are the field number << 3: 8 for field 1, 16 for field
			// 2, and 32, 40, 72 and 80 for fields 4, 5, 9 and 10.
			if (instance.has_recommondtype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recommondtype);
			}
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.Name != null)
			{
				foreach (string v in instance.Name)
				{
					// 26 is field 3 with length-delimited wire type (3 << 3 | 2), and the string
					// follows as UTF-8 bytes behind a length. A null element makes
					// Encoding.UTF8.GetBytes throw ArgumentNullException after the earlier fields
					// are already in the stream.
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.Level != null)
			{
				foreach (int v in instance.Level)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Prof != null)
			{
				foreach (int v in instance.Prof)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Birthday != null)
			{
				foreach (string v in instance.Birthday)
				{
					// 50, 58 and 66 are fields 6, 7 and 8 with wire type 2, following the same
					// rule as Name.
					stream.WriteByte(50);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.PersonalLocation != null)
			{
				foreach (string v in instance.PersonalLocation)
				{
					stream.WriteByte(58);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.LittleHeadPicName != null)
			{
				foreach (string v in instance.LittleHeadPicName)
				{
					stream.WriteByte(66);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.SpaceSex != null)
			{
				foreach (int v in instance.SpaceSex)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.RealSex != null)
			{
				foreach (int v in instance.RealSex)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the written bytes, so an instance with no flag set and only
				// empty lists yields a zero-length array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PUSH_RECOMMOND_FRIEND_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body's byte count, which DeserializeLengthDelimited reads back to
			// set its limit; for example, a single empty-string Name gives the body 26 00, so the
			// prefix is 2.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_recommondtype { get { return m_isHave_recommondtype; } }
		public int recommondtype { get { return m_recommondtype; } set { m_recommondtype = value; m_isHave_recommondtype = true; } }
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<string> Name { get { return m_Name; } set { m_Name = value; } }
		public List<int> Level { get { return m_Level; } set { m_Level = value; } }
		public List<int> Prof { get { return m_Prof; } set { m_Prof = value; } }
		public List<string> Birthday { get { return m_Birthday; } set { m_Birthday = value; } }
		public List<string> PersonalLocation { get { return m_PersonalLocation; } set { m_PersonalLocation = value; } }
		public List<string> LittleHeadPicName { get { return m_LittleHeadPicName; } set { m_LittleHeadPicName = value; } }
		public List<int> SpaceSex { get { return m_SpaceSex; } set { m_SpaceSex = value; } }
		public List<int> RealSex { get { return m_RealSex; } set { m_RealSex = value; } }
	}
}
