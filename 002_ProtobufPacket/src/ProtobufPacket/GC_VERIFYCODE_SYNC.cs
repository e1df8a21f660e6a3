/*
 * Carries an integer type id, a question string and a list of _VERIFYNODE entries, and converts
 * them to and from protocol buffer bytes through ProtocolParser. All Deserialize overloads end in
 * Read, and they differ only in the stop point they pass to it. Each list entry is stored as its
 * own length-delimited nested message. Read and Serialize therefore hand entries to _VERIFYNODE's
 * DeserializeLengthDelimited and SerializeLengthDelimited. SerializeToBytes and
 * SerializeLengthDelimited are layered on Serialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_VERIFYCODE_SYNC_Handler.ReceivePacket. Fields as used by
	/// VerifyCodeData.
	/// </summary>
	[Serializable]
	public class GC_VERIFYCODE_SYNC
	{
		private bool m_isHave_typeId;
		private int m_typeId;
		private bool m_isHave_question;
		private string m_question;
		/// <summary>
		/// Starts empty rather than null so Read can Add to it on a new instance; the public setter
		/// can still replace it with null.
		/// </summary>
		private List<_VERIFYNODE> m_verifyNode = new List<_VERIFYNODE>();

		public static GC_VERIFYCODE_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_VERIFYCODE_SYNC());
		}

		public static GC_VERIFYCODE_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_VERIFYCODE_SYNC());
		}

		public static GC_VERIFYCODE_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_VERIFYCODE_SYNC());
		}

		public static GC_VERIFYCODE_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_VERIFYCODE_SYNC());
		}

		/// <summary>
		/// The whole buffer is read as one message, and the MemoryStream is disposed once Read
		/// returns.
		/// </summary>
		public static GC_VERIFYCODE_SYNC Deserialize(byte[] buffer, GC_VERIFYCODE_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_VERIFYCODE_SYNC Deserialize(Stream stream, GC_VERIFYCODE_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_VERIFYCODE_SYNC DeserializeLengthDelimited(Stream stream, GC_VERIFYCODE_SYNC instance)
		{
			// Reads the varint length prefix written by SerializeLengthDelimited and bounds the
			// parse to that many bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_VERIFYCODE_SYNC DeserializeLength(Stream stream, int length, GC_VERIFYCODE_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_VERIFYCODE_SYNC Read(Stream stream, long limit, GC_VERIFYCODE_SYNC instance)
		{
			// Replaces a null list that a caller may have set, so the Add in case 3 always has a
			// list; an existing list is kept and new entries go after the old ones.
			if (instance.verifyNode == null)
				instance.verifyNode = new List<_VERIFYNODE>();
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
						// Field 0 is invalid in protocol buffers, so this means corrupt or
						// misaligned input.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.typeId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.question = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						// Each occurrence of field 3 adds one entry; the entry's own length prefix
						// limits its parse, keeping its fields separate from this message's
						// fields.
						instance.verifyNode.Add(_VERIFYNODE.DeserializeLengthDelimited(stream));
						continue;
				}
				// Unknown field numbers are stepped over by wire type instead of causing a
				// failure.
				ProtocolParser.SkipKey(stream, key);
			}
			// Also catches a nested entry whose bytes ran past the outer limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_VERIFYCODE_SYNC instance)
		{
			if (instance.has_typeId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.typeId);
			}
			// Presence is judged by null here, not by has_question; tag 18 is field 2 with wire
			// type 2.
			if (instance.question != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.question));
			}
			if (instance.verifyNode != null)
			{
				foreach (_VERIFYNODE v in instance.verifyNode)
				{
					// Tag 26 (field 3, wire type 2) is written before every entry, giving one
					// tagged, length-prefixed block per list item; an empty list writes nothing.
					stream.WriteByte(26);
					_VERIFYNODE.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_VERIFYCODE_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_VERIFYCODE_SYNC instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_typeId { get { return m_isHave_typeId; } }
		public int typeId { get { return m_typeId; } set { m_typeId = value; m_isHave_typeId = true; } }
		public bool has_question { get { return m_isHave_question; } }
		public string question { get { return m_question; } set { m_question = value; m_isHave_question = true; } }
		public List<_VERIFYNODE> verifyNode { get { return m_verifyNode; } set { m_verifyNode = value; } }
	}
}
