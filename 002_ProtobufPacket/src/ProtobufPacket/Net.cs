/*
 * Converts four message types to and from the protocol buffer wire format using the SilentOrbit
 * ProtocolParser helpers. In each class, the static Deserialize overloads funnel into three read
 * loops: one reads to the end of the stream, one reads a varint length prefix first, and one takes
 * the length from the caller. Serialize writes the fields in field-number order, and
 * SerializeToBytes and SerializeLengthDelimited build on it. The list-holding class hands each
 * element to _GSF_GUILDAWARDITEM's own DeserializeLengthDelimited and Serialize. Every property
 * setter marks a has_ flag, but Serialize never consults those flags.
 */
namespace ProtobufPacket
{
	/// <summary>
	/// A message with a single repeated field, number 1, whose elements are _GSF_GUILDAWARDITEM
	/// messages, each stored on the wire as its own length-prefixed body.
	/// </summary>
	[global::System.Serializable]
	public class GC_GSF_GUILDAWARDITEMINFO
	{
		/// <summary>
		/// Set only by the itemInfo setter. Adding to the list does not touch it, so after
		/// deserializing into a fresh instance, has_itemInfo stays false even when items were read.
		/// </summary>
		private bool m_isHave_itemInfo;
		/// <summary>
		/// Starts as an empty list rather than null, so the Deserialize methods normally skip their
		/// null-replacement step.
		/// </summary>
		private global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM> m_itemInfo = new global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM>();

		/// <summary>
		/// Consumes every byte from the current position to the end of the stream as one message
		/// body.
		/// </summary>
		public static GC_GSF_GUILDAWARDITEMINFO Deserialize(global::System.IO.Stream stream)
		{
			var instance = new GC_GSF_GUILDAWARDITEMINFO();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the body, as written by SerializeLengthDelimited.
		/// </summary>
		public static GC_GSF_GUILDAWARDITEMINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new GC_GSF_GUILDAWARDITEMINFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads exactly length bytes with no prefix. A length of 0 returns an empty instance, and
		/// a negative length throws at once because Position already exceeds the limit.
		/// </summary>
		public static GC_GSF_GUILDAWARDITEMINFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new GC_GSF_GUILDAWARDITEMINFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GC_GSF_GUILDAWARDITEMINFO Deserialize(byte[] buffer)
		{
			var instance = new GC_GSF_GUILDAWARDITEMINFO();
			// The MemoryStream only wraps the caller's array for the parse and is disposed right
			// after.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills an existing instance, so elements read here are appended after any already in
		/// itemInfo.
		/// </summary>
		public static GC_GSF_GUILDAWARDITEMINFO Deserialize(byte[] buffer, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_GSF_GUILDAWARDITEMINFO Deserialize(global::System.IO.Stream stream, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			// Going through the setter here marks has_itemInfo true, which only happens when a
			// caller had set the list to null.
			if(instance.itemInfo == null)
				instance.itemInfo = new global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM>();
			while(true)
			{
				// ReadByte returning -1 is the only normal exit, so any trailing bytes of a
				// following message would be parsed as part of this one.
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				// Fast path that compares the raw first byte against complete one-byte keys. Keys
				// for field numbers 16 and up need more than one byte and always fall through to
				// default.
				switch(keyByte)
				{
					// 10 is (1 << 3) | 2, field 1 with the length-delimited wire type. Each
					// occurrence adds one element, so the list keeps the order of the wire.
					case 10:
					{
						instance.itemInfo.Add(_GSF_GUILDAWARDITEM.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						// ReadKey finishes decoding the key varint that begins with keyByte.
						// Unknown fields are then skipped by wire type, so a sender with extra
						// fields still parses.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						// Protobuf field numbers start at 1, so 0 usually means the reader is out
						// of step with the field boundaries.
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static GC_GSF_GUILDAWARDITEMINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			if(instance.itemInfo == null)
				instance.itemInfo = new global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM>();
			// The limit is the prefix value plus the position just after the prefix. Example: a
			// prefix byte 0x05 read at position 0 leaves Position at 1, so the limit is 6. Needs a
			// stream that reports Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Landing past the limit means a field read crossed the declared end. The loop
				// throws rather than carry on into bytes that belong to the next message.
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes is an error, unlike the
				// open-ended Deserialize loop.
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 10:
					{
						instance.itemInfo.Add(_GSF_GUILDAWARDITEM.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static GC_GSF_GUILDAWARDITEMINFO DeserializeLength(global::System.IO.Stream stream, int length, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			if(instance.itemInfo == null)
				instance.itemInfo = new global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM>();
			// The bound comes from the caller, so no prefix is consumed from the stream.
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 10:
					{
						instance.itemInfo.Add(_GSF_GUILDAWARDITEM.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static void Serialize(global::System.IO.Stream stream, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			// A null list and an empty list both produce zero bytes, so a receiver cannot tell
			// them apart.
			if(instance.itemInfo != null)
			{
				foreach(var i in instance.itemInfo)
				{
					// Each element gets its own tag, followed by its length. The length is only
					// known after serializing, which is why a scratch stream is used.
					stream.WriteByte((byte)10);
					using (var msi = new global::System.IO.MemoryStream())
					{
						_GSF_GUILDAWARDITEM.Serialize(msi, i);
						// msi.Length counts the bytes actually written, while GetBuffer may return
						// a larger internal array, so only sizei bytes are copied. Example: an
						// element body of 7 bytes is written as 0x0A, 0x07, then those 7 bytes.
						uint sizei = (uint)msi.Length;
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizei);
						stream.Write(msi.GetBuffer(), 0, (int)sizei);
					}
				}
			}
		}

		/// <summary>
		/// Returns the body without a length prefix. ToArray copies exactly the written bytes.
		/// </summary>
		public static byte[] SerializeToBytes(GC_GSF_GUILDAWARDITEMINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_GUILDAWARDITEMINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is built in memory first, so its size is known for the varint prefix.
			// Example: a 300-byte body gets the two-byte prefix 0xAC 0x02.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Reports only whether the setter has run, not whether the list has elements.
		/// </summary>
		public bool has_itemInfo
		{
			get { return m_isHave_itemInfo; }
		}
		public global::System.Collections.Generic.List<_GSF_GUILDAWARDITEM> itemInfo
		{
			get { return m_itemInfo; }
			// Accepts null. Serialize then writes nothing, and the Deserialize methods replace
			// null with a new list before adding to it.
			set
			{
				m_itemInfo = value;
				m_isHave_itemInfo = true;
			}
		}
	}

}
namespace ProtobufPacket
{
	/// <summary>
	/// A message with no fields. Its body is always empty on the wire.
	/// </summary>
	[global::System.Serializable]
	public class CG_GSF_ASKAWARDINFO
	{

		public static CG_GSF_ASKAWARDINFO Deserialize(global::System.IO.Stream stream)
		{
			var instance = new CG_GSF_ASKAWARDINFO();
			Deserialize(stream, instance);
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new CG_GSF_ASKAWARDINFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new CG_GSF_ASKAWARDINFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO Deserialize(byte[] buffer)
		{
			var instance = new CG_GSF_ASKAWARDINFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO Deserialize(byte[] buffer, CG_GSF_ASKAWARDINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO Deserialize(global::System.IO.Stream stream, CG_GSF_ASKAWARDINFO instance)
		{
			// With no known fields, every key goes to default and is skipped. The loop only checks
			// that the keys and their payloads are well formed.
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				switch(keyByte)
				{
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO DeserializeLengthDelimited(global::System.IO.Stream stream, CG_GSF_ASKAWARDINFO instance)
		{
			// A prefix of 0, the normal case here, gives a limit equal to Position, so the loop
			// exits before reading anything.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static CG_GSF_ASKAWARDINFO DeserializeLength(global::System.IO.Stream stream, int length, CG_GSF_ASKAWARDINFO instance)
		{
			// Same bound rule as the other classes: length 0 returns at once, and a negative
			// length throws on the first check.
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Writes nothing, so SerializeToBytes returns an empty array.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_GSF_ASKAWARDINFO instance)
		{
		}

		public static byte[] SerializeToBytes(CG_GSF_ASKAWARDINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_GSF_ASKAWARDINFO instance)
		{
			// The empty body yields a length prefix of 0, so exactly one byte, 0x00, goes to the
			// stream.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}

}
namespace ProtobufPacket
{
	/// <summary>
	/// A message with two int fields and one bool field, all varint-encoded, as fields 1 to 3.
	/// </summary>
	[global::System.Serializable]
	public class GC_GSF_RETAWARDINFO
	{
		private bool m_isHave_selfPoint;
		private int m_selfPoint;
		private bool m_isHave_guildPoint;
		private int m_guildPoint;
		private bool m_isHave_bForceShowUI;
		private bool m_bForceShowUI;

		public static GC_GSF_RETAWARDINFO Deserialize(global::System.IO.Stream stream)
		{
			var instance = new GC_GSF_RETAWARDINFO();
			Deserialize(stream, instance);
			return instance;
		}

		public static GC_GSF_RETAWARDINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new GC_GSF_RETAWARDINFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GC_GSF_RETAWARDINFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new GC_GSF_RETAWARDINFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GC_GSF_RETAWARDINFO Deserialize(byte[] buffer)
		{
			var instance = new GC_GSF_RETAWARDINFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_GSF_RETAWARDINFO Deserialize(byte[] buffer, GC_GSF_RETAWARDINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_GSF_RETAWARDINFO Deserialize(global::System.IO.Stream stream, GC_GSF_RETAWARDINFO instance)
		{
			// A field that appears more than once is overwritten each time, so the last value on
			// the wire wins.
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				switch(keyByte)
				{
					// 8 is field 1 with the varint wire type. The 64-bit value is cast to int,
					// which keeps only its low 32 bits.
					case 8:
					{
						instance.selfPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					// 16 is field 2, read the same way as field 1.
					case 16:
					{
						instance.guildPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					// 24 is field 3, with the varint read as a bool.
					case 24:
					{
						instance.bForceShowUI = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static GC_GSF_RETAWARDINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_RETAWARDINFO instance)
		{
			// Same limit arithmetic as the other length-prefixed loops: the prefix value plus the
			// position after the prefix.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						instance.selfPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.guildPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 24:
					{
						instance.bForceShowUI = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static GC_GSF_RETAWARDINFO DeserializeLength(global::System.IO.Stream stream, int length, GC_GSF_RETAWARDINFO instance)
		{
			// Uses the caller's length as the bound, with the same rules for zero and negative
			// values.
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						instance.selfPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.guildPoint = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 24:
					{
						instance.bForceShowUI = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Writes all three fields whatever the has_ flags say. A default instance encodes as six
		/// bytes: each key followed by a one-byte zero varint.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GC_GSF_RETAWARDINFO instance)
		{
			stream.WriteByte(8);
			// Casting a negative int to ulong sign-extends it. For example, -1 becomes
			// 0xFFFFFFFFFFFFFFFF, a ten-byte varint, and the (int) cast on read restores -1.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.selfPoint);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.guildPoint);
			stream.WriteByte(24);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.bForceShowUI);
		}

		public static byte[] SerializeToBytes(GC_GSF_RETAWARDINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_RETAWARDINFO instance)
		{
			// The length prefix counts the body bytes only: 6 for an instance holding zeros.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// True only after the setter runs, whether called directly or by one of the Deserialize
		/// loops.
		/// </summary>
		public bool has_selfPoint
		{
			get { return m_isHave_selfPoint; }
		}
		public int selfPoint
		{
			get { return m_selfPoint; }
			set
			{
				m_selfPoint = value;
				m_isHave_selfPoint = true;
			}
		}

		public bool has_guildPoint
		{
			get { return m_isHave_guildPoint; }
		}
		public int guildPoint
		{
			get { return m_guildPoint; }
			set
			{
				m_guildPoint = value;
				m_isHave_guildPoint = true;
			}
		}

		public bool has_bForceShowUI
		{
			get { return m_isHave_bForceShowUI; }
		}
		public bool bForceShowUI
		{
			get { return m_bForceShowUI; }
			set
			{
				m_bForceShowUI = value;
				m_isHave_bForceShowUI = true;
			}
		}
	}

}
namespace ProtobufPacket
{
	/// <summary>
	/// A seven-field message: int and ulong varints plus two UTF-8 string fields, numbered 1 to 7.
	/// </summary>
	[global::System.Serializable]
	public class _FAMILYRECORD
	{
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_ownGuid;
		private ulong m_ownGuid;
		private bool m_isHave_ownName;
		private string m_ownName;
		private bool m_isHave_ownProfession;
		private int m_ownProfession;
		private bool m_isHave_ownSex;
		private int m_ownSex;
		private bool m_isHave_targetName;
		private string m_targetName;
		private bool m_isHave_recordTime;
		private ulong m_recordTime;

		public static _FAMILYRECORD Deserialize(global::System.IO.Stream stream)
		{
			var instance = new _FAMILYRECORD();
			Deserialize(stream, instance);
			return instance;
		}

		public static _FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new _FAMILYRECORD();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static _FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new _FAMILYRECORD();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static _FAMILYRECORD Deserialize(byte[] buffer)
		{
			var instance = new _FAMILYRECORD();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static _FAMILYRECORD Deserialize(byte[] buffer, _FAMILYRECORD instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fields missing from the input keep their current values, and their has_ flags stay false
		/// on a fresh instance.
		/// </summary>
		public static _FAMILYRECORD Deserialize(global::System.IO.Stream stream, _FAMILYRECORD instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				switch(keyByte)
				{
					case 8:
					{
						// Field 1, varint, truncated to int by the cast.
						instance.type = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						// Field 2 keeps the full 64-bit varint with no cast.
						instance.ownGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					// 26 is (3 << 3) | 2, field 3 with the length-delimited type. ReadString reads
					// a varint byte count, then that many UTF-8 bytes.
					case 26:
					{
						instance.ownName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					case 32:
					{
						instance.ownProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.ownSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					// 50 is (6 << 3) | 2, the second string field.
					case 50:
					{
						instance.targetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					// 56 is field 7, varint, stored as ulong without truncation.
					case 56:
					{
						instance.recordTime = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static _FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream, _FAMILYRECORD instance)
		{
			// Same bound rule: the loop ends exactly at the prefix value plus the position after
			// the prefix.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						instance.type = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.ownGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 26:
					{
						instance.ownName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					case 32:
					{
						instance.ownProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.ownSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 50:
					{
						instance.targetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					case 56:
					{
						instance.recordTime = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		public static _FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length, _FAMILYRECORD instance)
		{
			// Caller-supplied bound, with no prefix read.
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						instance.type = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.ownGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 26:
					{
						instance.ownName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					case 32:
					{
						instance.ownProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 40:
					{
						instance.ownSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 50:
					{
						instance.targetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					}
					case 56:
					{
						instance.recordTime = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					}
					default:
					{
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Writes all seven fields in number order, ignoring the has_ flags.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, _FAMILYRECORD instance)
		{
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.ownGuid);
			// Fields 1 and 2 are already on the stream when this throws. Through SerializeToBytes,
			// the partial MemoryStream is simply dropped.
			if(instance.ownName == null)
				throw new global::System.ArgumentNullException("ownName", "Required by proto specification.");
			stream.WriteByte(26);
			// The length prefix is the UTF-8 byte count, not the character count. Example: "ab" is
			// written as 0x1A 0x02 0x61 0x62, while "é" takes 2 bytes.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.ownName));
			stream.WriteByte(32);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ownProfession);
			stream.WriteByte(40);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ownSex);
			// An empty string passes this check and encodes as 0x32 0x00. Only null throws.
			if(instance.targetName == null)
				throw new global::System.ArgumentNullException("targetName", "Required by proto specification.");
			stream.WriteByte(50);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.targetName));
			stream.WriteByte(56);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.recordTime);
		}

		public static byte[] SerializeToBytes(_FAMILYRECORD instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, _FAMILYRECORD instance)
		{
			// Because the body is built in memory first, a null string field throws here before
			// any byte reaches the stream.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_type
		{
			get { return m_isHave_type; }
		}
		public int type
		{
			get { return m_type; }
			set
			{
				m_type = value;
				m_isHave_type = true;
			}
		}

		public bool has_ownGuid
		{
			get { return m_isHave_ownGuid; }
		}
		public ulong ownGuid
		{
			get { return m_ownGuid; }
			set
			{
				m_ownGuid = value;
				m_isHave_ownGuid = true;
			}
		}

		public bool has_ownName
		{
			get { return m_isHave_ownName; }
		}
		/// <summary>
		/// Accepts null, but Serialize then throws for this field.
		/// </summary>
		public string ownName
		{
			get { return m_ownName; }
			set
			{
				m_ownName = value;
				m_isHave_ownName = true;
			}
		}

		public bool has_ownProfession
		{
			get { return m_isHave_ownProfession; }
		}
		public int ownProfession
		{
			get { return m_ownProfession; }
			set
			{
				m_ownProfession = value;
				m_isHave_ownProfession = true;
			}
		}

		public bool has_ownSex
		{
			get { return m_isHave_ownSex; }
		}
		public int ownSex
		{
			get { return m_ownSex; }
			set
			{
				m_ownSex = value;
				m_isHave_ownSex = true;
			}
		}

		public bool has_targetName
		{
			get { return m_isHave_targetName; }
		}
		/// <summary>
		/// Same as ownName: null is stored, but Serialize rejects it.
		/// </summary>
		public string targetName
		{
			get { return m_targetName; }
			set
			{
				m_targetName = value;
				m_isHave_targetName = true;
			}
		}

		public bool has_recordTime
		{
			get { return m_isHave_recordTime; }
		}
		/// <summary>
		/// Stored and sent as an unsigned 64-bit varint, so values above int range survive a round
		/// trip.
		/// </summary>
		public ulong recordTime
		{
			get { return m_recordTime; }
			set
			{
				m_recordTime = value;
				m_isHave_recordTime = true;
			}
		}
	}

}
