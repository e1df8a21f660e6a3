/*
 * Converts a server message of five optional int fields to and from protocol buffers bytes: four
 * PrayExp_ values as fields 1 to 4 and NeedMoney as field 5. Every Deserialize overload reaches
 * Read, which dispatches on the field number and assigns through the property setters, so each
 * decoded field gets its has_ flag raised. Serialize emits fields 1 to 5 in ascending order, only
 * those whose flag is set; Read does not depend on that order. A field appearing twice in the
 * input keeps the later value, since each assignment overwrites the previous one.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PRAYEXP_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PRAYEXP_SYNC
	{
		/// <summary>
		/// A flag that stays false means the value was never set, even though the getter then still
		/// returns 0.
		/// </summary>
		private bool m_isHave_PrayExp_Offline_Normal;
		private int m_PrayExp_Offline_Normal;
		private bool m_isHave_PrayExp_Activity_Normal;
		private int m_PrayExp_Activity_Normal;
		private bool m_isHave_PrayExp_Offline_FuFei;
		private int m_PrayExp_Offline_FuFei;
		private bool m_isHave_PrayExp_Activity_FuFei;
		private int m_PrayExp_Activity_FuFei;
		private bool m_isHave_NeedMoney;
		private int m_NeedMoney;

		public static GC_PRAYEXP_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PRAYEXP_SYNC());
		}

		public static GC_PRAYEXP_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PRAYEXP_SYNC());
		}

		public static GC_PRAYEXP_SYNC DeserializeLength(Stream stream, int length)
		{
			// The length counts only message bytes, and the stream must already be positioned at
			// the first key.
			return Read(stream, stream.Position + length, new GC_PRAYEXP_SYNC());
		}

		public static GC_PRAYEXP_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PRAYEXP_SYNC());
		}

		public static GC_PRAYEXP_SYNC Deserialize(byte[] buffer, GC_PRAYEXP_SYNC instance)
		{
			// The buffer is read without a limit, so any trailing bytes after the message are
			// parsed as further fields.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PRAYEXP_SYNC Deserialize(Stream stream, GC_PRAYEXP_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PRAYEXP_SYNC DeserializeLengthDelimited(Stream stream, GC_PRAYEXP_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is read as a uint32 and widened to long, so even 4294967295 cannot
			// overflow the limit sum.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PRAYEXP_SYNC DeserializeLength(Stream stream, int length, GC_PRAYEXP_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PRAYEXP_SYNC Read(Stream stream, long limit, GC_PRAYEXP_SYNC instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// ReadByte returns -1 only at the end of the stream; any other value is a key byte
				// from 0 to 255.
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
						// The cast keeps the low 32 bits of the varint: a value written from int
						// -5 comes back as -5, while 4294967296 written by another encoder would
						// become 0.
						instance.PrayExp_Offline_Normal = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.PrayExp_Activity_Normal = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.PrayExp_Offline_FuFei = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.PrayExp_Activity_FuFei = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.NeedMoney = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Example: with limit 20, a last field ending at Position 22 leads here to an
			// exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PRAYEXP_SYNC instance)
		{
			if (instance.has_PrayExp_Offline_Normal)
			{
				// Keys 8, 16, 24, 32 and 40 are field n << 3 with wire type 0; each fits in one
				// byte because the field numbers stay below 16.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PrayExp_Offline_Normal);
			}
			if (instance.has_PrayExp_Activity_Normal)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PrayExp_Activity_Normal);
			}
			if (instance.has_PrayExp_Offline_FuFei)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PrayExp_Offline_FuFei);
			}
			if (instance.has_PrayExp_Activity_FuFei)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PrayExp_Activity_FuFei);
			}
			if (instance.has_NeedMoney)
			{
				stream.WriteByte(40);
				// A NeedMoney of 300 is written as 28 AC 02: key 40 (0x28) followed by the two
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.NeedMoney);
			}
		}

		public static byte[] SerializeToBytes(GC_PRAYEXP_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PRAYEXP_SYNC instance)
		{
			// The whole message is built first because its length has to be known before the
			// prefix can be written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_PrayExp_Offline_Normal { get { return m_isHave_PrayExp_Offline_Normal; } }
		public int PrayExp_Offline_Normal { get { return m_PrayExp_Offline_Normal; } set { m_PrayExp_Offline_Normal = value; m_isHave_PrayExp_Offline_Normal = true; } }
		public bool has_PrayExp_Activity_Normal { get { return m_isHave_PrayExp_Activity_Normal; } }
		public int PrayExp_Activity_Normal { get { return m_PrayExp_Activity_Normal; } set { m_PrayExp_Activity_Normal = value; m_isHave_PrayExp_Activity_Normal = true; } }
		public bool has_PrayExp_Offline_FuFei { get { return m_isHave_PrayExp_Offline_FuFei; } }
		public int PrayExp_Offline_FuFei { get { return m_PrayExp_Offline_FuFei; } set { m_PrayExp_Offline_FuFei = value; m_isHave_PrayExp_Offline_FuFei = true; } }
		public bool has_PrayExp_Activity_FuFei { get { return m_isHave_PrayExp_Activity_FuFei; } }
		public int PrayExp_Activity_FuFei { get { return m_PrayExp_Activity_FuFei; } set { m_PrayExp_Activity_FuFei = value; m_isHave_PrayExp_Activity_FuFei = true; } }
		public bool has_NeedMoney { get { return m_isHave_NeedMoney; } }
		public int NeedMoney { get { return m_NeedMoney; } set { m_NeedMoney = value; m_isHave_NeedMoney = true; } }
	}
}
