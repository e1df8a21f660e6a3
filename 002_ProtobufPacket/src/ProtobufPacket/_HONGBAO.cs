/*
 * Holds one record and converts it to and from protobuf wire format. The record has eight scalar
 * fields (a 64-bit id, two UTF-8 strings and five ints) plus three repeated fields kept in lists.
 * Every Deserialize overload funnels into Read with -1 for an unbounded read or with an absolute
 * end position. Scalar setters raise has_ flags that Serialize checks, the two strings are written
 * when non-null, and each list element is written as its own keyed field. The lists are filled and
 * written independently, so nothing here keeps robberGuid, robberName and robberMoney the same
 * length or in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_HONGBAO_LIST and GC_HONGBAO_UPDATE. Fields as used by HongBaoData.
	/// Its fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class _HONGBAO
	{
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_senderName;
		private string m_senderName;
		private bool m_isHave_desc;
		private string m_desc;
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_channel;
		private int m_channel;
		private bool m_isHave_moneyType;
		private int m_moneyType;
		private bool m_isHave_money;
		private int m_money;
		private bool m_isHave_maxCount;
		private int m_maxCount;
		/// <summary>
		/// The lists start empty and have public setters that may assign null; Read replaces a null
		/// list and Serialize skips one.
		/// </summary>
		private List<ulong> m_robberGuid = new List<ulong>();
		private List<string> m_robberName = new List<string>();
		private List<int> m_robberMoney = new List<int>();

		public static _HONGBAO Deserialize(Stream stream)
		{
			return Read(stream, -1, new _HONGBAO());
		}

		public static _HONGBAO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _HONGBAO());
		}

		public static _HONGBAO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _HONGBAO());
		}

		public static _HONGBAO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _HONGBAO());
		}

		public static _HONGBAO Deserialize(byte[] buffer, _HONGBAO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _HONGBAO Deserialize(Stream stream, _HONGBAO instance)
		{
			return Read(stream, -1, instance);
		}

		public static _HONGBAO DeserializeLengthDelimited(Stream stream, _HONGBAO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _HONGBAO DeserializeLength(Stream stream, int length, _HONGBAO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _HONGBAO Read(Stream stream, long limit, _HONGBAO instance)
		{
			// A caller may have set a list to null through its setter, and the cases below call
			// Add without a check, so each null list is replaced first.
			if (instance.robberGuid == null)
				instance.robberGuid = new List<ulong>();
			if (instance.robberName == null)
				instance.robberName = new List<string>();
			if (instance.robberMoney == null)
				instance.robberMoney = new List<int>();
			// A negative limit reads to the end of the stream; otherwise the loop stops when the
			// position reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// End of stream only ends an unbounded read cleanly; under a limit it means
					// the message was cut short.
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
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.senderName = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.desc = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// Ints come as 64-bit varints cast down to 32 bits, so a value written
						// from -1 with all 64 bits set reads back as -1.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.channel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.moneyType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.money = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.maxCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						// Each occurrence of field 9, 10 or 11 appends one element, so reading
						// into an instance that already holds entries adds to them: two reads of a
						// record with three robbers leave six.
						instance.robberGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.robberName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 11:
						instance.robberMoney.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Only unmatched field numbers get here; SkipKey consumes their values by wire
				// type so the next key lines up.
				ProtocolParser.SkipKey(stream, key);
			}
			// A last value can overrun the limit without the loop noticing, so the end position
			// must match exactly.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _HONGBAO instance)
		{
			if (instance.has_guid)
			{
				// Key bytes are field number times 8 plus wire type: 8 is field 1 as a varint, 18
				// and 26 are fields 2 and 3 length-delimited, and 32 to 64 are fields 4 to 8 as
				// varints.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			// Strings are tested for null rather than their has_ flags, so a string set to null
			// writes no field though its flag is raised.
			if (instance.senderName != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.senderName));
			}
			if (instance.desc != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.desc));
			}
			if (instance.has_type)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_channel)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.channel);
			}
			if (instance.has_moneyType)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.moneyType);
			}
			if (instance.has_money)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.money);
			}
			if (instance.has_maxCount)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxCount);
			}
			if (instance.robberGuid != null)
			{
				// Repeated fields are not packed: each element gets its own key, 72 for field 9 as
				// a varint, so three guids write three keys.
				foreach (ulong v in instance.robberGuid)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.robberName != null)
			{
				foreach (string v in instance.robberName)
				{
					// 82 is field 10 length-delimited (80 + 2); each name gets a length prefix
					// before its UTF-8 bytes.
					stream.WriteByte(82);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.robberMoney != null)
			{
				foreach (int v in instance.robberMoney)
				{
					// 88 is field 11 as a varint; a negative int sign-extends through the ulong
					// cast and so takes ten bytes.
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(_HONGBAO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _HONGBAO instance)
		{
			// The body is built in its own buffer so its length is known before the prefix is
			// written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_senderName { get { return m_isHave_senderName; } }
		public string senderName { get { return m_senderName; } set { m_senderName = value; m_isHave_senderName = true; } }
		public bool has_desc { get { return m_isHave_desc; } }
		public string desc { get { return m_desc; } set { m_desc = value; m_isHave_desc = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_channel { get { return m_isHave_channel; } }
		public int channel { get { return m_channel; } set { m_channel = value; m_isHave_channel = true; } }
		public bool has_moneyType { get { return m_isHave_moneyType; } }
		public int moneyType { get { return m_moneyType; } set { m_moneyType = value; m_isHave_moneyType = true; } }
		public bool has_money { get { return m_isHave_money; } }
		public int money { get { return m_money; } set { m_money = value; m_isHave_money = true; } }
		public bool has_maxCount { get { return m_isHave_maxCount; } }
		public int maxCount { get { return m_maxCount; } set { m_maxCount = value; m_isHave_maxCount = true; } }
		public List<ulong> robberGuid { get { return m_robberGuid; } set { m_robberGuid = value; } }
		public List<string> robberName { get { return m_robberName; } set { m_robberName = value; } }
		public List<int> robberMoney { get { return m_robberMoney; } set { m_robberMoney = value; } }
	}
}
