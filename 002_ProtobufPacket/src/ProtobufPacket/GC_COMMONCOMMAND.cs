/*
 * Converts a protobuf message that holds an optional int type and a repeated int list param. The
 * Deserialize overloads set where reading ends and call Read. Read makes sure param exists, sets
 * type through its flagging setter, and adds every field 2 value to param. Serialize writes type
 * only when it is flagged and writes each param element as its own key and varint, so an empty or
 * null list adds nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_COMMONCOMMAND_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_COMMONCOMMAND
	{
		private bool m_isHave_type;
		private int m_type;
		/// <summary>
		/// Starts as an empty list and, unlike type, has no presence flag: its contents alone
		/// decide what is written.
		/// </summary>
		private List<int> m_param = new List<int>();

		public static GC_COMMONCOMMAND Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_COMMONCOMMAND());
		}

		public static GC_COMMONCOMMAND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_COMMONCOMMAND());
		}

		public static GC_COMMONCOMMAND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_COMMONCOMMAND());
		}

		public static GC_COMMONCOMMAND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_COMMONCOMMAND());
		}

		public static GC_COMMONCOMMAND Deserialize(byte[] buffer, GC_COMMONCOMMAND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_COMMONCOMMAND Deserialize(Stream stream, GC_COMMONCOMMAND instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_COMMONCOMMAND DeserializeLengthDelimited(Stream stream, GC_COMMONCOMMAND instance)
		{
			// The varint body length is read first, so Position then marks where the body starts.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_COMMONCOMMAND DeserializeLength(Stream stream, int length, GC_COMMONCOMMAND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_COMMONCOMMAND Read(Stream stream, long limit, GC_COMMONCOMMAND instance)
		{
			// The param setter accepts null, so Read puts a list back before adding to it.
			if (instance.param == null)
				instance.param = new List<int>();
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
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Read never clears the list: an instance already holding [1], read from a
						// stream carrying 2 and 3, ends with [1, 2, 3].
						instance.param.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_COMMONCOMMAND instance)
		{
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.param != null)
			{
				// Each value gets its own key rather than one packed block, so [5, 7] is written
				// as 16, 5, 16, 7.
				foreach (int v in instance.param)
				{
					stream.WriteByte(16);
					// Negative elements are sign-extended by the cast and take ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_COMMONCOMMAND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_COMMONCOMMAND instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public List<int> param { get { return m_param; } set { m_param = value; } }
	}
}
