/*
 * Converts a message of one 64-bit id, guid, and four int values between objects and protobuf wire
 * bytes. Each field pairs a value with a presence flag that its setter sets. Read fills the fields
 * from field numbers 1 to 5 in whatever order they arrive. Serialize writes back only the flagged
 * ones, in field-number order. All Deserialize overloads share Read and differ only in where the
 * input comes from and whether reading is bounded by a length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TRAIN_FELLOW_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TRAIN_FELLOW_RET
	{
		/// <summary>
		/// Set when guid is assigned, either by a caller or by Read, and never reset, so has_guid
		/// tells an explicit 0 apart from an absent field.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_zzdouzhi;
		/// <summary>
		/// Each int field below follows the same flag-plus-value pattern as guid.
		/// </summary>
		private int m_zzdouzhi;
		private bool m_isHave_zzjianti;
		private int m_zzjianti;
		private bool m_isHave_zzzhongxin;
		private int m_zzzhongxin;
		private bool m_isHave_zzlingdong;
		private int m_zzlingdong;
		public static GC_TRAIN_FELLOW_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TRAIN_FELLOW_RET());
		}

		public static GC_TRAIN_FELLOW_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TRAIN_FELLOW_RET());
		}

		public static GC_TRAIN_FELLOW_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TRAIN_FELLOW_RET());
		}

		public static GC_TRAIN_FELLOW_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TRAIN_FELLOW_RET());
		}

		public static GC_TRAIN_FELLOW_RET Deserialize(byte[] buffer, GC_TRAIN_FELLOW_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TRAIN_FELLOW_RET Deserialize(Stream stream, GC_TRAIN_FELLOW_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TRAIN_FELLOW_RET DeserializeLengthDelimited(Stream stream, GC_TRAIN_FELLOW_RET instance)
		{
			// The length prefix bounds this message inside a larger stream. With a prefix of 7
			// read at offset 20, the prefix occupies one byte and reading stops at 21 + 7 = 28.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TRAIN_FELLOW_RET DeserializeLength(Stream stream, int length, GC_TRAIN_FELLOW_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TRAIN_FELLOW_RET Read(Stream stream, long limit, GC_TRAIN_FELLOW_RET instance)
		{
			// With limit -1 only end of stream ends the loop. Otherwise the loop runs while
			// Position is short of the limit and the check after it catches overshoot.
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
						// guid keeps the full 64-bit varint with no cast, unlike fields 2 to 5,
						// which are cut to their low 32 bits.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.zzdouzhi = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.zzjianti = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.zzzhongxin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.zzlingdong = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// A field number above 5, such as 6, is skipped according to its wire type,
				// leaving the values already read untouched.
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when a field's bytes carried Position past the end the length prefix
			// announced.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TRAIN_FELLOW_RET instance)
		{
			if (instance.has_guid)
			{
				// Each key byte is the field number times 8, with wire type 0 for varint: 8, 16,
				// 24, 32 and 40 for fields 1 to 5.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_zzdouzhi)
			{
				stream.WriteByte(16);
				// A negative int is sign-extended to 64 bits here. The int cast in Read restores
				// the original value.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzdouzhi);
			}
			if (instance.has_zzjianti)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzjianti);
			}
			if (instance.has_zzzhongxin)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzzhongxin);
			}
			if (instance.has_zzlingdong)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzlingdong);
			}
		}

		public static byte[] SerializeToBytes(GC_TRAIN_FELLOW_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TRAIN_FELLOW_RET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		/// <summary>
		/// Each has_ property only reports its flag. No member clears a flag once set.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_zzdouzhi { get { return m_isHave_zzdouzhi; } }
		public int zzdouzhi { get { return m_zzdouzhi; } set { m_zzdouzhi = value; m_isHave_zzdouzhi = true; } }
		public bool has_zzjianti { get { return m_isHave_zzjianti; } }
		public int zzjianti { get { return m_zzjianti; } set { m_zzjianti = value; m_isHave_zzjianti = true; } }
		public bool has_zzzhongxin { get { return m_isHave_zzzhongxin; } }
		public int zzzhongxin { get { return m_zzzhongxin; } set { m_zzzhongxin = value; m_isHave_zzzhongxin = true; } }
		public bool has_zzlingdong { get { return m_isHave_zzlingdong; } }
		public int zzlingdong { get { return m_zzlingdong; } set { m_zzlingdong = value; m_isHave_zzlingdong = true; } }
	}
}
