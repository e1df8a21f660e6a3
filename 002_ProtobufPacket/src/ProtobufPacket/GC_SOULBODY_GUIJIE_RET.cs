/*
 * Holds an integer soulbodyindex and a repeated list of _SOULBODYATTR entries, and converts them
 * to and from protobuf bytes. Each list entry travels as its own length-delimited field 2. Entries
 * are read through _SOULBODYATTR.DeserializeLengthDelimited, and each is written by serializing it
 * to a scratch stream first to learn its size. The short reader overloads create an instance and
 * hand off to three core readers that share the field switch and differ in where they stop. Each
 * core reader first makes sure the list is non-null, because the setter accepts null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[global::System.Serializable]
	public class GC_SOULBODY_GUIJIE_RET {
		public GC_SOULBODY_GUIJIE_RET() {
		}
		
		private bool m_isHave_soulbodyindex;
		private int m_soulbodyindex;
		public bool has_soulbodyindex{ get{ return m_isHave_soulbodyindex; } }
		public int soulbodyindex {
			get {
				return m_soulbodyindex;
			}
			set{
				m_soulbodyindex = value;
				m_isHave_soulbodyindex = true;
			}
		}

		private bool m_isHave_attr;
		/// <summary>
		/// Starts as an empty list. has_attr tracks only assignment through the setter, not whether
		/// the list has items.
		/// </summary>
		private List<_SOULBODYATTR> m_attr = new List<_SOULBODYATTR>();
		public bool has_attr{ get{ return m_isHave_attr; } }
		public List<_SOULBODYATTR> attr {
			get {
				return m_attr;
			}
			set {
				m_attr = value;
				m_isHave_attr = true;
			}
		}


		public static GC_SOULBODY_GUIJIE_RET Deserialize(Stream stream){
			GC_SOULBODY_GUIJIE_RET instance = new GC_SOULBODY_GUIJIE_RET();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_SOULBODY_GUIJIE_RET DeserializeLengthDelimited(Stream stream){
			GC_SOULBODY_GUIJIE_RET instance = new GC_SOULBODY_GUIJIE_RET();
			GC_SOULBODY_GUIJIE_RET.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_SOULBODY_GUIJIE_RET DeserializeLength(Stream stream, int length){
			GC_SOULBODY_GUIJIE_RET instance = new GC_SOULBODY_GUIJIE_RET();
			GC_SOULBODY_GUIJIE_RET.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_SOULBODY_GUIJIE_RET Deserialize(byte[] buffer){
			GC_SOULBODY_GUIJIE_RET instance = new GC_SOULBODY_GUIJIE_RET();
			using (var ms = new MemoryStream(buffer))
				GC_SOULBODY_GUIJIE_RET.Deserialize(ms, instance);
			return instance;
		}
		
		public static GC_SOULBODY_GUIJIE_RET Deserialize(byte[] buffer, GC_SOULBODY_GUIJIE_RET instance){
			using (var ms = new MemoryStream(buffer))
				GC_SOULBODY_GUIJIE_RET.Deserialize(ms, instance);
			return instance;
		}

		public static GC_SOULBODY_GUIJIE_RET Deserialize(Stream stream, GC_SOULBODY_GUIJIE_RET instance) {
			// Restores a list if a caller assigned null. This assignment goes through the setter,
			// so it also sets has_attr.
			if(instance.attr == null)
				instance.attr = new List<_SOULBODYATTR>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// Key 18 is field 2 with wire type 2, and each occurrence adds one entry.
						// Entries therefore pile up onto any already in a reused instance. The Add
						// goes through the getter, so has_attr is left unchanged.
						instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		public static GC_SOULBODY_GUIJIE_RET DeserializeLengthDelimited(Stream stream, GC_SOULBODY_GUIJIE_RET instance) {
			if(instance.attr == null)
				instance.attr = new List<_SOULBODYATTR>();
			long limit = ProtocolParser.ReadUInt32(stream);
			// The absolute end of this message. Nested entries read their own prefixes, and if one
			// runs past this end, the check below throws.
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}
		
		public static GC_SOULBODY_GUIJIE_RET DeserializeLength(Stream stream, int length, GC_SOULBODY_GUIJIE_RET instance) {
			if(instance.attr == null)
				instance.attr = new List<_SOULBODYATTR>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		
		public static void Serialize(Stream stream, GC_SOULBODY_GUIJIE_RET instance) {
			// soulbodyindex is written even when unset, so an instance with no data still produces
			// 08 00.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.soulbodyindex);

			// A null list writes nothing for field 2, and so does an empty list, so the two cannot
			// be told apart once read back.
			if(instance.attr != null)
			{
				foreach (_SOULBODYATTR item in instance.attr)
				{
					stream.WriteByte(18);
					using (var ms = new MemoryStream())
					{
					_SOULBODYATTR.Serialize(ms, item);
					// The entry's length becomes its varint prefix. For example, an entry of 5
					// bytes is written as 12 05 followed by those 5 bytes.
					uint bytesPerElement = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, bytesPerElement);
					// GetBuffer returns the stream's internal array, which may be longer than the
					// data it holds, so the count limits the write to the serialized bytes.
					stream.Write(ms.GetBuffer(), 0, (int)bytesPerElement);
					}
				}
			}
		}
		
		public static byte[] SerializeToBytes(GC_SOULBODY_GUIJIE_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, GC_SOULBODY_GUIJIE_RET instance)
		{
			byte[] protobuf = GC_SOULBODY_GUIJIE_RET.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	}
	
}
