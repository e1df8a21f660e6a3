/*
 * Decodes and encodes a message holding up to three optional nested messages, _ITEM, _FELLOW and
 * _CHATLINK_TITLE. Each is carried as a length-delimited sub-message. Read hands the nested bytes
 * to the nested type's own DeserializeLengthDelimited. Serialize writes a key byte and then calls
 * the nested type's SerializeLengthDelimited, which prefixes the body with its length. Presence
 * flags are kept by the setters, but Serialize decides what to write by checking for null.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHATLINK_DOWNLOAD_Handler.ReceivePacket. Fields as used by
	/// ChatTool.
	/// </summary>
	[Serializable]
	public class GC_CHATLINK_DOWNLOAD
	{
		private bool m_isHave_LinkItem;
		/// <summary>
		/// Nested values are held by reference, so a caller that keeps a reference sees any later
		/// changes made to them.
		/// </summary>
		private _ITEM m_LinkItem;
		private bool m_isHave_LinkFellow;
		private _FELLOW m_LinkFellow;
		private bool m_isHave_LinkTitle;
		private _CHATLINK_TITLE m_LinkTitle;

		public static GC_CHATLINK_DOWNLOAD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHATLINK_DOWNLOAD());
		}

		public static GC_CHATLINK_DOWNLOAD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHATLINK_DOWNLOAD());
		}

		public static GC_CHATLINK_DOWNLOAD DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHATLINK_DOWNLOAD());
		}

		public static GC_CHATLINK_DOWNLOAD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHATLINK_DOWNLOAD());
		}

		public static GC_CHATLINK_DOWNLOAD Deserialize(byte[] buffer, GC_CHATLINK_DOWNLOAD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHATLINK_DOWNLOAD Deserialize(Stream stream, GC_CHATLINK_DOWNLOAD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHATLINK_DOWNLOAD DeserializeLengthDelimited(Stream stream, GC_CHATLINK_DOWNLOAD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHATLINK_DOWNLOAD DeserializeLength(Stream stream, int length, GC_CHATLINK_DOWNLOAD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHATLINK_DOWNLOAD Read(Stream stream, long limit, GC_CHATLINK_DOWNLOAD instance)
		{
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
				// Each nested read moves the stream past its own length prefix and body, so the
				// outer loop resumes at the next outer key.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each occurrence of field 1 builds a new _ITEM and replaces the previous
						// one; the occurrences are not merged.
						instance.LinkItem = _ITEM.DeserializeLengthDelimited(stream);
						continue;
					case 2:
						instance.LinkFellow = _FELLOW.DeserializeLengthDelimited(stream);
						continue;
					case 3:
						instance.LinkTitle = _CHATLINK_TITLE.DeserializeLengthDelimited(stream);
						continue;
				}
				// Unknown fields, including unrecognised nested messages, are skipped whole by
				// their length.
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested message whose declared length runs past this message's limit is caught
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHATLINK_DOWNLOAD instance)
		{
			// Serialize uses a null check, not has_LinkItem, so assigning null sets the flag yet
			// nothing is written.
			if (instance.LinkItem != null)
			{
				// 10, 18 and 26 are fields 1, 2 and 3 with wire type 2, the length-delimited type
				// used for sub-messages.
				stream.WriteByte(10);
				_ITEM.SerializeLengthDelimited(stream, instance.LinkItem);
			}
			if (instance.LinkFellow != null)
			{
				stream.WriteByte(18);
				_FELLOW.SerializeLengthDelimited(stream, instance.LinkFellow);
			}
			if (instance.LinkTitle != null)
			{
				stream.WriteByte(26);
				_CHATLINK_TITLE.SerializeLengthDelimited(stream, instance.LinkTitle);
			}
		}

		public static byte[] SerializeToBytes(GC_CHATLINK_DOWNLOAD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHATLINK_DOWNLOAD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_LinkItem { get { return m_isHave_LinkItem; } }
		/// <summary>
		/// Any assignment sets the flag, including null, so has_LinkItem being true does not
		/// guarantee LinkItem is non-null.
		/// </summary>
		public _ITEM LinkItem { get { return m_LinkItem; } set { m_LinkItem = value; m_isHave_LinkItem = true; } }
		public bool has_LinkFellow { get { return m_isHave_LinkFellow; } }
		public _FELLOW LinkFellow { get { return m_LinkFellow; } set { m_LinkFellow = value; m_isHave_LinkFellow = true; } }
		public bool has_LinkTitle { get { return m_isHave_LinkTitle; } }
		public _CHATLINK_TITLE LinkTitle { get { return m_LinkTitle; } set { m_LinkTitle = value; m_isHave_LinkTitle = true; } }
	}
}
