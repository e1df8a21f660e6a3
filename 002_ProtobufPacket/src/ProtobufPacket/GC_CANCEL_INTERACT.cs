/*
 * Converts a message whose only field, number 1, is a repeated list of 32-bit integers. Read
 * appends one entry for each field-1 key it meets, so list order matches wire order. Serialize
 * writes each entry back as its own key plus varint. Deserializing into an instance that already
 * holds entries adds to them rather than replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CANCEL_INTERACT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CANCEL_INTERACT
	{
		/// <summary>
		/// Starts as an empty list; the setter accepts null, which Serialize treats as no entries
		/// and Read replaces with a fresh list.
		/// </summary>
		private List<int> m_memberIDList = new List<int>();

		public static GC_CANCEL_INTERACT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CANCEL_INTERACT());
		}

		public static GC_CANCEL_INTERACT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CANCEL_INTERACT());
		}

		public static GC_CANCEL_INTERACT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CANCEL_INTERACT());
		}

		public static GC_CANCEL_INTERACT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CANCEL_INTERACT());
		}

		public static GC_CANCEL_INTERACT Deserialize(byte[] buffer, GC_CANCEL_INTERACT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CANCEL_INTERACT Deserialize(Stream stream, GC_CANCEL_INTERACT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CANCEL_INTERACT DeserializeLengthDelimited(Stream stream, GC_CANCEL_INTERACT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CANCEL_INTERACT DeserializeLength(Stream stream, int length, GC_CANCEL_INTERACT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CANCEL_INTERACT Read(Stream stream, long limit, GC_CANCEL_INTERACT instance)
		{
			// Covers a caller having set the list to null, since the Add below would otherwise
			// throw NullReferenceException.
			if (instance.memberIDList == null)
				instance.memberIDList = new List<int>();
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
						// The 64-bit varint is cut to its low 32 bits, so a negative ID written as
						// ten bytes reads back unchanged: -1 arrives as 0xFFFFFFFFFFFFFFFF and
						// casts to -1.
						instance.memberIDList.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CANCEL_INTERACT instance)
		{
			if (instance.memberIDList != null)
			{
				foreach (int v in instance.memberIDList)
				{
					stream.WriteByte(8);
					// Casting int to ulong sign-extends, so negative IDs take the full ten varint
					// bytes, while 5 takes one byte and gives 08 05.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CANCEL_INTERACT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CANCEL_INTERACT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> memberIDList { get { return m_memberIDList; } set { m_memberIDList = value; } }
	}
}
