/*
 * Converts one protocol-buffers message between its wire bytes and an object with singular fields
 * and repeated lists, using ProtocolParser for varints, strings and keys. Three readers each hold
 * their own copy of the same key-dispatch loop. Deserialize reads until the stream ends,
 * DeserializeLengthDelimited first reads a varint byte count, and DeserializeLength takes that
 * count from the caller; the byte-array and no-instance overloads call into these. Serialize
 * writes all fields in ascending field-number order, and SerializeLengthDelimited puts the
 * output's length in front, which is the layout DeserializeLengthDelimited reads. Each property
 * keeps an m_isHave_ flag that its setter turns on, and repeated values are appended one element
 * per key, so reading into an existing instance merges with what it already holds.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using ProtobufPacket;

namespace ProtobufPacket
{
    [global::System.Serializable]
  public class GC_FAMILY_RET_INFO
  {

        /// <summary>
        /// Takes everything left in the stream as one message, because the loop only stops when
        /// ReadByte reports end of stream; for a message followed by more data in the same stream
        /// use the length-bounded readers.
        /// </summary>
        public static GC_FAMILY_RET_INFO Deserialize(Stream stream)
        {
            GC_FAMILY_RET_INFO instance = new GC_FAMILY_RET_INFO();
            Deserialize(stream, instance);
            return instance;
        }

          /// <summary>
          /// Expects a varint byte count before the message body, which is what
          /// SerializeLengthDelimited writes.
          /// </summary>
          public static GC_FAMILY_RET_INFO DeserializeLengthDelimited(Stream stream)
          {
          GC_FAMILY_RET_INFO instance = new GC_FAMILY_RET_INFO();
          DeserializeLengthDelimited(stream, instance);
          return instance;
          }

          /// <summary>
          /// The caller supplies the body length, for example from an outer framing header, and no
          /// prefix is read from the stream.
          /// </summary>
          public static GC_FAMILY_RET_INFO DeserializeLength(Stream stream, int length)
          {
              GC_FAMILY_RET_INFO instance = new GC_FAMILY_RET_INFO();
              DeserializeLength(stream, length, instance);
           return instance;
          }

           /// <summary>
           /// The whole buffer is treated as one message; the using block disposes the MemoryStream
           /// after reading, and the returned instance holds no reference to it.
           /// </summary>
           public static GC_FAMILY_RET_INFO Deserialize(byte[] buffer)
           {
               GC_FAMILY_RET_INFO instance = new GC_FAMILY_RET_INFO();
               using (MemoryStream ms = new MemoryStream(buffer))
                   Deserialize(ms, instance);
               return instance;
           }

          /// <summary>
          /// Merges into the given instance rather than starting fresh: scalar fields that appear
          /// are overwritten, while list elements are added after whatever the lists already
          /// contain.
          /// </summary>
          public static GC_FAMILY_RET_INFO Deserialize(byte[] buffer, GC_FAMILY_RET_INFO instance)
          {
            using (MemoryStream ms = new MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
          }
        
    /// <summary>
    /// Each loop pass reads one key byte. Keys for field numbers 1 to 15 fit in a single byte and
    /// are matched whole in the outer switch; field numbers 16 and up need a second varint byte and
    /// are decoded through ReadKey in the default branch. The method returns on a clean end of
    /// stream.
    /// </summary>
    public static GC_FAMILY_RET_INFO Deserialize(Stream stream, GC_FAMILY_RET_INFO instance)
    {
    // Lists start non-null from their field initializers, but a caller may have set one to null;
    // assigning through the setter here also turns on that list's has_ flag, which a list that was
    // never null does not get.
    if(instance.memberGuid == null)
    instance.memberGuid = new List<ulong>();
    if(instance.memberName == null)
    instance.memberName = new List<string>();
    if(instance.memberVIP == null)
    instance.memberVIP = new List<int>();
    if(instance.memberProf == null)
    instance.memberProf = new List<int>();
    if(instance.memberLevel == null)
    instance.memberLevel = new List<int>();
    if(instance.memberLastLogout == null)
    instance.memberLastLogout = new List<int>();
    if(instance.memberState == null)
    instance.memberState = new List<int>();
    if(instance.memberJob == null)
    instance.memberJob = new List<int>();
    if(instance.combatval == null)
    instance.combatval = new List<int>();
    if(instance.BodyId == null)
    instance.BodyId = new List<int>();
    if(instance.FaceId == null)
    instance.FaceId = new List<int>();
    if(instance.WeaponId == null)
    instance.WeaponId = new List<int>();
    if(instance.TalismanId == null)
    instance.TalismanId = new List<int>();
    if(instance.PlayerSex == null)
    instance.PlayerSex = new List<int>();
    if(instance.isTempMember == null)
    instance.isTempMember = new List<bool>();
    if(instance.WeaponRefineVisual == null)
    instance.WeaponRefineVisual = new List<int>();
    if(instance.HairId == null)
    instance.HairId = new List<int>();
    if(instance.weaponPolishVisual == null)
    instance.weaponPolishVisual = new List<int>();
    if(instance.personlocation == null)
    instance.personlocation = new List<string>();
    if(instance.ispersonallow == null)
    instance.ispersonallow = new List<int>();
    if(instance.BodyColorEffectVisual == null)
    instance.BodyColorEffectVisual = new List<int>();
    if(instance.recuitProfession == null)
    instance.recuitProfession = new List<bool>();
    if(instance.unionFamilyGuid == null)
    instance.unionFamilyGuid = new List<ulong>();
    while (true)
    {
        // -1 means end of stream, which for this unbounded reader is the normal end of the message
        // rather than an error.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
              break;

        switch (keyByte)
        {
    	     // A key byte is field number << 3 | wire type, so 8 = 1<<3|0 is field 1 as a varint.
    	     // If the same singular key appears twice, the later value overwrites the earlier one.
    	     case 8:
    		    instance.familyGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     // 18 = 2<<3|2: field 2 with the length-delimited wire type, read as a UTF-8 string.
    	     case 18:
    		    instance.familyName = ProtocolParser.ReadString(stream);
               continue;
    	     // 24 = 3<<3|0, a whole key byte; this is unrelated to the inner case 24 further down,
    	     // which is a field number.
    	     case 24:
    		    instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 34:
    		    instance.familyColor = ProtocolParser.ReadString(stream);
               continue;
    	     case 42:
    		    instance.familyNotice = ProtocolParser.ReadString(stream);
               continue;
    	     // 48 = 6<<3|0. The varint is read as 64 bits and narrowed to int unchecked, so a
    	     // negative int that Serialize sign-extended comes back intact, e.g. -1 ->
    	     // 0xFFFFFFFFFFFFFFFF -> -1.
    	     case 48:
    		    instance.creatDay = (int)ProtocolParser.ReadUInt64(stream);
               continue;
    	     // 56 = 7<<3|0. Repeated fields arrive one element per key, the unpacked form
    	     // Serialize writes, and each occurrence is appended in stream order.
    	     case 56:
    		    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
               continue;
    	     // 66 = 8<<3|2: one memberName string per key, appended like the varint lists.
    	     case 66:
    		    instance.memberName.Add(ProtocolParser.ReadString(stream));
               continue;
    	     case 72:
    		    instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 80:
    		    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 88:
    		    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 96:
    		    instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 104:
    		    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 112:
    		    instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     // 120 = 15<<3|0 is the highest key that fits in one byte; field 16 as a varint needs
    	     // key 128, whose high bit marks a continuation byte, so it can never match a case
    	     // above.
    	     case 120:
    		    instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
                default:

                    // Any byte not matched above is either the first byte of a multi-byte key or a
                    // key with an unlisted wire type; ReadKey is handed the already consumed byte
                    // and finishes decoding the field number and wire type from the stream.
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field)
                    {
                        // Field number 0 is never valid in protobuf, so seeing it means the reader
                        // has lost its place in the data.
                        case 0:
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
    			// Inner case labels are field numbers, not key bytes: field 16 with wire type 0 is
    			// key 128, which arrives as bytes 0x80 0x01.
    			case 16:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 17:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			// Field 18 here is WeaponId; the outer case 18 is the key byte of field 2,
    			// familyName.
    			case 18:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 19:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 20:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 21:
    			    if (key.WireType != Wire.Varint)
    				break;
                    // ReadBool decodes a varint as a boolean, and isTempMember gets one entry per
                    // key.
                    instance.isTempMember.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 22:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 23:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			// Field 24 is a singular int, so unlike the appearance fields around it the value
    			// is assigned, not appended.
    			case 24:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.minFriendpointvalue = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 25:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			// Field 26 is the only inner case holding strings, so it checks for the
    			// length-delimited wire type instead of varint.
    			case 26:
    			    if (key.WireType != Wire.LengthDelimited)
    				break;
                    instance.personlocation.Add(ProtocolParser.ReadString(stream));
    				continue;
    			case 27:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 28:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 29:
    			    if (key.WireType != Wire.Varint)
    				break;
    				// openRecuit and recuitCombat are singular, so only the last occurrence in the
    				// stream is kept.
    				instance.openRecuit = (bool)ProtocolParser.ReadBool(stream);
    				continue;
    			case 30:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.recuitCombat = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 31:
    			    if (key.WireType != Wire.Varint)
    				break;
                    // Repeated bools, appended per key in the same way as isTempMember.
                    instance.recuitProfession.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 32:
    			    if (key.WireType != Wire.Varint)
    				break;
                    // Read as full 64-bit values with no narrowing, like memberGuid.
                    instance.unionFamilyGuid.Add(ProtocolParser.ReadUInt64(stream));
    				continue;
                        default:
                            // Field numbers this class does not know are passed to SkipKey with
                            // their key, and it steps over the value by wire type, so extra fields
                            // in the data do not stop the read.
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                // Reached after the inner switch exits; this leaves the outer switch so the while
                // loop goes on to read the next key.
                break;
                }
        }


            // The only normal way out of the loop is end of stream; every other exit is an
            // exception.
            return instance;
        } 

          /// <summary>
          /// Uses the same field dispatch as Deserialize but is bounded by a length read from the
          /// stream. The bound is measured against stream.Position, so the stream must support
          /// reading Position.
          /// </summary>
          public static GC_FAMILY_RET_INFO DeserializeLengthDelimited(Stream stream, GC_FAMILY_RET_INFO instance)
          { 
    if(instance.memberGuid == null)
    instance.memberGuid = new List<ulong>();
    if(instance.memberName == null)
    instance.memberName = new List<string>();
    if(instance.memberVIP == null)
    instance.memberVIP = new List<int>();
    if(instance.memberProf == null)
    instance.memberProf = new List<int>();
    if(instance.memberLevel == null)
    instance.memberLevel = new List<int>();
    if(instance.memberLastLogout == null)
    instance.memberLastLogout = new List<int>();
    if(instance.memberState == null)
    instance.memberState = new List<int>();
    if(instance.memberJob == null)
    instance.memberJob = new List<int>();
    if(instance.combatval == null)
    instance.combatval = new List<int>();
    if(instance.BodyId == null)
    instance.BodyId = new List<int>();
    if(instance.FaceId == null)
    instance.FaceId = new List<int>();
    if(instance.WeaponId == null)
    instance.WeaponId = new List<int>();
    if(instance.TalismanId == null)
    instance.TalismanId = new List<int>();
    if(instance.PlayerSex == null)
    instance.PlayerSex = new List<int>();
    if(instance.isTempMember == null)
    instance.isTempMember = new List<bool>();
    if(instance.WeaponRefineVisual == null)
    instance.WeaponRefineVisual = new List<int>();
    if(instance.HairId == null)
    instance.HairId = new List<int>();
    if(instance.weaponPolishVisual == null)
    instance.weaponPolishVisual = new List<int>();
    if(instance.personlocation == null)
    instance.personlocation = new List<string>();
    if(instance.ispersonallow == null)
    instance.ispersonallow = new List<int>();
    if(instance.BodyColorEffectVisual == null)
    instance.BodyColorEffectVisual = new List<int>();
    if(instance.recuitProfession == null)
    instance.recuitProfession = new List<bool>();
    if(instance.unionFamilyGuid == null)
    instance.unionFamilyGuid = new List<ulong>();
    // The prefix is the byte count of the body, and limit becomes the absolute position just past
    // it. Example: prefix bytes 0xAC 0x02 decode to 300, and with the stream then at position 2
    // the limit is 302.
    long limit = ProtocolParser.ReadUInt32(stream);
    limit += stream.Position;
    while (stream.Position < limit)    {
        // Unlike the unbounded reader, end of stream before the limit is an error, because the
        // prefix said more bytes would follow.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
            throw new EndOfStreamException();

        switch (keyByte)
        {
    	     case 8:
    		    instance.familyGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 18:
    		    instance.familyName = ProtocolParser.ReadString(stream);
               continue;
    	     case 24:
    		    instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 34:
    		    instance.familyColor = ProtocolParser.ReadString(stream);
               continue;
    	     case 42:
    		    instance.familyNotice = ProtocolParser.ReadString(stream);
               continue;
    	     case 48:
    		    instance.creatDay = (int)ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 56:
    		    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 66:
    		    instance.memberName.Add(ProtocolParser.ReadString(stream));
               continue;
    	     case 72:
    		    instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 80:
    		    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 88:
    		    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 96:
    		    instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 104:
    		    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 112:
    		    instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 120:
    		    instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
                default:

                    // Multi-byte keys are decoded exactly as in Deserialize; the inner case labels
                    // are again field numbers.
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field)
                    {
                        case 0:
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
    			case 16:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 17:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 18:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 19:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 20:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 21:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.isTempMember.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 22:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 23:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 24:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.minFriendpointvalue = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 25:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 26:
    			    if (key.WireType != Wire.LengthDelimited)
    				break;
                    instance.personlocation.Add(ProtocolParser.ReadString(stream));
    				continue;
    			case 27:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 28:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 29:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.openRecuit = (bool)ProtocolParser.ReadBool(stream);
    				continue;
    			case 30:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.recuitCombat = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 31:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.recuitProfession.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 32:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.unionFamilyGuid.Add(ProtocolParser.ReadUInt64(stream));
    				continue;
                        default:
                            // Unknown fields are skipped here too, and the loop goes on while
                            // Position is still below the limit.
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                break;
                }
        }

        // The loop stops at the first key that would start at or after the limit, but the last
        // value may run past it. Any overrun leaves Position greater than limit, and that is
        // rejected here.
        if (stream.Position != limit)
            throw new System.InvalidOperationException("Read past max limit");

            return instance;
        } 

        /// <summary>
        /// Like DeserializeLengthDelimited, except the caller gives the body length and the limit
        /// is measured from the current position.
        /// </summary>
        public static GC_FAMILY_RET_INFO DeserializeLength(Stream stream, int length, GC_FAMILY_RET_INFO instance)
          { 
    if(instance.memberGuid == null)
    instance.memberGuid = new List<ulong>();
    if(instance.memberName == null)
    instance.memberName = new List<string>();
    if(instance.memberVIP == null)
    instance.memberVIP = new List<int>();
    if(instance.memberProf == null)
    instance.memberProf = new List<int>();
    if(instance.memberLevel == null)
    instance.memberLevel = new List<int>();
    if(instance.memberLastLogout == null)
    instance.memberLastLogout = new List<int>();
    if(instance.memberState == null)
    instance.memberState = new List<int>();
    if(instance.memberJob == null)
    instance.memberJob = new List<int>();
    if(instance.combatval == null)
    instance.combatval = new List<int>();
    if(instance.BodyId == null)
    instance.BodyId = new List<int>();
    if(instance.FaceId == null)
    instance.FaceId = new List<int>();
    if(instance.WeaponId == null)
    instance.WeaponId = new List<int>();
    if(instance.TalismanId == null)
    instance.TalismanId = new List<int>();
    if(instance.PlayerSex == null)
    instance.PlayerSex = new List<int>();
    if(instance.isTempMember == null)
    instance.isTempMember = new List<bool>();
    if(instance.WeaponRefineVisual == null)
    instance.WeaponRefineVisual = new List<int>();
    if(instance.HairId == null)
    instance.HairId = new List<int>();
    if(instance.weaponPolishVisual == null)
    instance.weaponPolishVisual = new List<int>();
    if(instance.personlocation == null)
    instance.personlocation = new List<string>();
    if(instance.ispersonallow == null)
    instance.ispersonallow = new List<int>();
    if(instance.BodyColorEffectVisual == null)
    instance.BodyColorEffectVisual = new List<int>();
    if(instance.recuitProfession == null)
    instance.recuitProfession = new List<bool>();
    if(instance.unionFamilyGuid == null)
    instance.unionFamilyGuid = new List<ulong>();
    // Example: Position 10 and length 5 give limit 15. A length of 0 reads nothing and returns the
    // instance with only its lists prepared. A negative length skips the loop and then fails the
    // final check because Position is not equal to limit.
    long limit = stream.Position + length;
    while (stream.Position < limit)    {
        int keyByte = stream.ReadByte();
        // End of stream before the given length is used up is an error here as well.
        if (keyByte == -1)
            throw new EndOfStreamException();

        switch (keyByte)
        {
    	     case 8:
    		    instance.familyGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 18:
    		    instance.familyName = ProtocolParser.ReadString(stream);
               continue;
    	     case 24:
    		    instance.familyChiefGuid = ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 34:
    		    instance.familyColor = ProtocolParser.ReadString(stream);
               continue;
    	     case 42:
    		    instance.familyNotice = ProtocolParser.ReadString(stream);
               continue;
    	     case 48:
    		    instance.creatDay = (int)ProtocolParser.ReadUInt64(stream);
               continue;
    	     case 56:
    		    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 66:
    		    instance.memberName.Add(ProtocolParser.ReadString(stream));
               continue;
    	     case 72:
    		    instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 80:
    		    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 88:
    		    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 96:
    		    instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 104:
    		    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 112:
    		    instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
    	     case 120:
    		    instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
               continue;
                default:

                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field)
                    {
                        case 0:
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
    			case 16:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 17:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 18:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 19:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 20:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 21:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.isTempMember.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 22:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 23:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 24:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.minFriendpointvalue = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 25:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 26:
    			    if (key.WireType != Wire.LengthDelimited)
    				break;
                    instance.personlocation.Add(ProtocolParser.ReadString(stream));
    				continue;
    			case 27:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.ispersonallow.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 28:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
    				continue;
    			case 29:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.openRecuit = (bool)ProtocolParser.ReadBool(stream);
    				continue;
    			case 30:
    			    if (key.WireType != Wire.Varint)
    				break;
    				instance.recuitCombat = (int)ProtocolParser.ReadUInt64(stream);
    				continue;
    			case 31:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.recuitProfession.Add((bool)ProtocolParser.ReadBool(stream));
    				continue;
    			case 32:
    			    if (key.WireType != Wire.Varint)
    				break;
                    instance.unionFamilyGuid.Add(ProtocolParser.ReadUInt64(stream));
    				continue;
                        default:
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                break;
                }
        }

        // Same overrun check as in the prefixed reader: ending anywhere other than exactly at the
        // limit throws.
        if (stream.Position != limit)
            throw new System.InvalidOperationException("Read past max limit");

            return instance;
        } 

        /// <summary>
        /// Writes every field in ascending field-number order. Singular numeric and bool fields are
        /// written whether or not their has_ flag is set, so an unset one goes out as 0 or false.
        /// Lists are written one key per element, and null or empty lists write nothing.
        /// </summary>
        public static void Serialize(Stream stream, GC_FAMILY_RET_INFO instance)
        {
          // Key 8 followed by the varint; familyGuid is written even if it was never set.
          stream.WriteByte(8);
          ProtocolParser.WriteUInt64(stream, instance.familyGuid);
          // A null required string throws before its key byte is written, but the fields before it
          // are already in the stream. SerializeToBytes catches such partial output in its own
          // MemoryStream.
          if(instance.familyName == null)
              throw new ArgumentNullException("familyName", "Required by proto specification.");
          stream.WriteByte(18);
              // The string is encoded as UTF-8 and written under the length-delimited key 18;
              // protobuf requires a byte count before such a payload, which is what ReadString
              // reads back.
              ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.familyName));
          stream.WriteByte(24);
          ProtocolParser.WriteUInt64(stream, instance.familyChiefGuid);
          if(instance.familyColor == null)
              throw new ArgumentNullException("familyColor", "Required by proto specification.");
          stream.WriteByte(34);
              ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.familyColor));
          if(instance.familyNotice == null)
              throw new ArgumentNullException("familyNotice", "Required by proto specification.");
          stream.WriteByte(42);
              ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.familyNotice));
          stream.WriteByte(48);
          // The int is cast to ulong so a negative value sign-extends and takes ten varint bytes;
          // the readers' int narrowing restores the original value.
          ProtocolParser.WriteUInt64(stream, (ulong)instance.creatDay);
      	    if(instance.memberGuid != null)
            {
            	// One key per element, the unpacked form the readers accept; list order is kept on
            	// the wire.
            	foreach(ulong element in instance.memberGuid)
        	    {
    		        stream.WriteByte(56);
                    ProtocolParser.WriteUInt64(stream, element);
              
        	    }
            }
      	    if(instance.memberName != null)
            {
            	foreach(string element in instance.memberName)
        	    {
    		        stream.WriteByte(66);
                        // Each name gets its own key 66 and its own length-prefixed UTF-8 payload.
                        ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(element));
              
        	    }
            }
      	    if(instance.memberVIP != null)
            {
            	foreach(int element in instance.memberVIP)
        	    {
    		        stream.WriteByte(72);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.memberProf != null)
            {
            	foreach(int element in instance.memberProf)
        	    {
    		        stream.WriteByte(80);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.memberLevel != null)
            {
            	foreach(int element in instance.memberLevel)
        	    {
    		        stream.WriteByte(88);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.memberLastLogout != null)
            {
            	foreach(int element in instance.memberLastLogout)
        	    {
    		        stream.WriteByte(96);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.memberState != null)
            {
            	foreach(int element in instance.memberState)
        	    {
    		        stream.WriteByte(104);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.memberJob != null)
            {
            	foreach(int element in instance.memberJob)
        	    {
    		        stream.WriteByte(112);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.combatval != null)
            {
            	foreach(int element in instance.combatval)
        	    {
    		        stream.WriteByte(120);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.BodyId != null)
            {
            	foreach(int element in instance.BodyId)
        	    {
				// Fields 16 and up need a two-byte key: 16<<3|0 = 128 is encoded as the varint
				// bytes 0x80 0x01, so both bytes are written at once instead of with WriteByte.
				stream.Write(new byte[]{128,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.FaceId != null)
            {
            	foreach(int element in instance.FaceId)
        	    {
				// 17<<3 = 136: the low seven bits are 8, plus the continuation bit, giving 136,
				// followed by 136 >> 7 = 1.
				stream.Write(new byte[]{136,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.WeaponId != null)
            {
            	foreach(int element in instance.WeaponId)
        	    {
				stream.Write(new byte[]{144,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.TalismanId != null)
            {
            	foreach(int element in instance.TalismanId)
        	    {
				stream.Write(new byte[]{152,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.PlayerSex != null)
            {
            	foreach(int element in instance.PlayerSex)
        	    {
				stream.Write(new byte[]{160,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.isTempMember != null)
            {
            	foreach(bool element in instance.isTempMember)
        	    {
				stream.Write(new byte[]{168,1}, 0, 2);
                    // WriteBool is the counterpart of ReadBool in the readers; each element is
                    // preceded by its own two-byte key.
                    ProtocolParser.WriteBool(stream, element);
              
        	    }
            }
      	    if(instance.WeaponRefineVisual != null)
            {
            	foreach(int element in instance.WeaponRefineVisual)
        	    {
				stream.Write(new byte[]{176,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.HairId != null)
            {
            	foreach(int element in instance.HairId)
        	    {
				stream.Write(new byte[]{184,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
			  // minFriendpointvalue (field 24, key 192 = 0xC0 0x01) is placed between fields 23
			  // and 25 to keep the field order, and it is written even when
			  // has_minFriendpointvalue is false.
			  stream.Write(new byte[]{192,1}, 0, 2);
              ProtocolParser.WriteUInt64(stream, (ulong)instance.minFriendpointvalue);
      	    if(instance.weaponPolishVisual != null)
            {
            	foreach(int element in instance.weaponPolishVisual)
        	    {
				stream.Write(new byte[]{200,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.personlocation != null)
            {
            	foreach(string element in instance.personlocation)
        	    {
				// 26<<3|2 = 210 is encoded 0xD2 0x01; this is the only two-byte key here with the
				// length-delimited wire type, followed by the UTF-8 string.
				stream.Write(new byte[]{210,1}, 0, 2);
                        ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(element));
              
        	    }
            }
      	    if(instance.ispersonallow != null)
            {
            	foreach(int element in instance.ispersonallow)
        	    {
				stream.Write(new byte[]{216,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
      	    if(instance.BodyColorEffectVisual != null)
            {
            	foreach(int element in instance.BodyColorEffectVisual)
        	    {
				stream.Write(new byte[]{224,1}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, (ulong)element);
              
        	    }
            }
			  // Fields 29 and 30 are singular and always written: 232 = 29<<3 and 240 = 30<<3,
			  // each followed by the continuation byte 0x01.
			  stream.Write(new byte[]{232,1}, 0, 2);
              ProtocolParser.WriteBool(stream, instance.openRecuit);
			  stream.Write(new byte[]{240,1}, 0, 2);
              ProtocolParser.WriteUInt64(stream, (ulong)instance.recuitCombat);
      	    if(instance.recuitProfession != null)
            {
            	foreach(bool element in instance.recuitProfession)
        	    {
				stream.Write(new byte[]{248,1}, 0, 2);
                    ProtocolParser.WriteBool(stream, element);
              
        	    }
            }
      	    if(instance.unionFamilyGuid != null)
            {
            	foreach(ulong element in instance.unionFamilyGuid)
        	    {
				// 32<<3 = 256 needs 0x80 0x02: the low seven bits are 0 with the continuation bit
				// set, then 256 >> 7 = 2.
				stream.Write(new byte[]{128,2}, 0, 2);
                    ProtocolParser.WriteUInt64(stream, element);
              
        	    }
            }
        }

          /// <summary>
          /// Builds the message in a fresh MemoryStream and returns a copy of its bytes; if
          /// Serialize throws, the caller gets no partial bytes.
          /// </summary>
          public static byte[] SerializeToBytes(GC_FAMILY_RET_INFO instance)
          {
              using (MemoryStream ms = new MemoryStream())
              {
                  Serialize(ms, instance);
                  return ms.ToArray();
              }
          }

          /// <summary>
          /// The body is serialized first so its byte count is known. The count is written as a
          /// varint, then the body, which is exactly the layout DeserializeLengthDelimited reads; a
          /// 300-byte body gets the prefix 0xAC 0x02.
          /// </summary>
          public static void SerializeLengthDelimited(Stream stream, GC_FAMILY_RET_INFO instance)
          {
              byte[] data = SerializeToBytes(instance);
              ProtocolParser.WriteUInt32(stream, (uint)data.Length);
              stream.Write(data, 0, data.Length);
          }
        /// <summary>
        /// True once the familyGuid setter has run, including during deserialization; nothing in
        /// this class clears it.
        /// </summary>
        public bool has_familyGuid
        {
            get { return m_isHave_familyGuid; }
        }

        /// <summary>
        /// Setting any value, even 0, marks the field as present.
        /// </summary>
        public ulong familyGuid
        {
            get { return m_familyGuid; }
        set 
        {
            m_familyGuid = value;
            m_isHave_familyGuid = true;
        }
        }

        bool m_isHave_familyGuid;
        ulong m_familyGuid;

        public bool has_familyName
        {
            get { return m_isHave_familyName; }
        }

        /// <summary>
        /// Serialize throws if this is null when it writes, so set it before serializing even when
        /// the text is empty.
        /// </summary>
        public string familyName
        {
            get { return m_familyName; }
        set 
        {
            m_familyName = value;
            m_isHave_familyName = true;
        }
        }

        bool m_isHave_familyName;
        string m_familyName;

        public bool has_familyChiefGuid
        {
            get { return m_isHave_familyChiefGuid; }
        }

        public ulong familyChiefGuid
        {
            get { return m_familyChiefGuid; }
        set 
        {
            m_familyChiefGuid = value;
            m_isHave_familyChiefGuid = true;
        }
        }

        bool m_isHave_familyChiefGuid;
        ulong m_familyChiefGuid;

        public bool has_familyColor
        {
            get { return m_isHave_familyColor; }
        }

        /// <summary>
        /// Also needed by Serialize: a null value here throws after fields 1 to 3 have already been
        /// written.
        /// </summary>
        public string familyColor
        {
            get { return m_familyColor; }
        set 
        {
            m_familyColor = value;
            m_isHave_familyColor = true;
        }
        }

        bool m_isHave_familyColor;
        string m_familyColor;

        public bool has_familyNotice
        {
            get { return m_isHave_familyNotice; }
        }

        /// <summary>
        /// The third string that Serialize rejects when null.
        /// </summary>
        public string familyNotice
        {
            get { return m_familyNotice; }
        set 
        {
            m_familyNotice = value;
            m_isHave_familyNotice = true;
        }
        }

        bool m_isHave_familyNotice;
        string m_familyNotice;

        public bool has_creatDay
        {
            get { return m_isHave_creatDay; }
        }

        /// <summary>
        /// Stored as int but carried as field 6, a 64-bit varint, so a negative value takes ten
        /// bytes on the wire.
        /// </summary>
        public int creatDay
        {
            get { return m_creatDay; }
        set 
        {
            m_creatDay = value;
            m_isHave_creatDay = true;
        }
        }

        bool m_isHave_creatDay;
        int m_creatDay;

        /// <summary>
        /// For a list, the flag only shows whether the list setter has run. Elements added through
        /// the getter, as the readers do, leave it unchanged, so use Count to see whether any
        /// elements were read.
        /// </summary>
        public bool has_memberGuid
        {
            get { return m_isHave_memberGuid; }
        }

        /// <summary>
        /// The setter replaces the whole list and may store null; the readers replace a null with a
        /// new list, and Serialize skips it.
        /// </summary>
        public List<ulong> memberGuid
        {
            get { return m_memberGuid; }
            set { m_memberGuid = value;m_isHave_memberGuid = true; }
        }

        bool m_isHave_memberGuid;
        /// <summary>
        /// Starts as an empty list so the readers can call Add directly and Serialize has a list to
        /// loop over without the null branch.
        /// </summary>
        List<ulong> m_memberGuid = new List<ulong>();

        public bool has_memberName
        {
            get { return m_isHave_memberName; }
        }

        public List<string> memberName
        {
            get { return m_memberName; }
            set { m_memberName = value;m_isHave_memberName = true; }
        }

        bool m_isHave_memberName;
        List<string> m_memberName = new List<string>();

        public bool has_memberVIP
        {
            get { return m_isHave_memberVIP; }
        }

        public List<int> memberVIP
        {
            get { return m_memberVIP; }
            set { m_memberVIP = value;m_isHave_memberVIP = true; }
        }

        bool m_isHave_memberVIP;
        List<int> m_memberVIP = new List<int>();

        public bool has_memberProf
        {
            get { return m_isHave_memberProf; }
        }

        public List<int> memberProf
        {
            get { return m_memberProf; }
            set { m_memberProf = value;m_isHave_memberProf = true; }
        }

        bool m_isHave_memberProf;
        List<int> m_memberProf = new List<int>();

        public bool has_memberLevel
        {
            get { return m_isHave_memberLevel; }
        }

        public List<int> memberLevel
        {
            get { return m_memberLevel; }
            set { m_memberLevel = value;m_isHave_memberLevel = true; }
        }

        bool m_isHave_memberLevel;
        List<int> m_memberLevel = new List<int>();

        public bool has_memberLastLogout
        {
            get { return m_isHave_memberLastLogout; }
        }

        public List<int> memberLastLogout
        {
            get { return m_memberLastLogout; }
            set { m_memberLastLogout = value;m_isHave_memberLastLogout = true; }
        }

        bool m_isHave_memberLastLogout;
        List<int> m_memberLastLogout = new List<int>();

        public bool has_memberState
        {
            get { return m_isHave_memberState; }
        }

        public List<int> memberState
        {
            get { return m_memberState; }
            set { m_memberState = value;m_isHave_memberState = true; }
        }

        bool m_isHave_memberState;
        List<int> m_memberState = new List<int>();

        public bool has_memberJob
        {
            get { return m_isHave_memberJob; }
        }

        public List<int> memberJob
        {
            get { return m_memberJob; }
            set { m_memberJob = value;m_isHave_memberJob = true; }
        }

        bool m_isHave_memberJob;
        List<int> m_memberJob = new List<int>();

        public bool has_combatval
        {
            get { return m_isHave_combatval; }
        }

        public List<int> combatval
        {
            get { return m_combatval; }
            set { m_combatval = value;m_isHave_combatval = true; }
        }

        bool m_isHave_combatval;
        List<int> m_combatval = new List<int>();

        public bool has_BodyId
        {
            get { return m_isHave_BodyId; }
        }

        /// <summary>
        /// BodyId begins the block of repeated fields 16 to 23, whose keys take two bytes on the
        /// wire.
        /// </summary>
        public List<int> BodyId
        {
            get { return m_BodyId; }
            set { m_BodyId = value;m_isHave_BodyId = true; }
        }

        bool m_isHave_BodyId;
        List<int> m_BodyId = new List<int>();

        public bool has_FaceId
        {
            get { return m_isHave_FaceId; }
        }

        public List<int> FaceId
        {
            get { return m_FaceId; }
            set { m_FaceId = value;m_isHave_FaceId = true; }
        }

        bool m_isHave_FaceId;
        List<int> m_FaceId = new List<int>();

        public bool has_WeaponId
        {
            get { return m_isHave_WeaponId; }
        }

        public List<int> WeaponId
        {
            get { return m_WeaponId; }
            set { m_WeaponId = value;m_isHave_WeaponId = true; }
        }

        bool m_isHave_WeaponId;
        List<int> m_WeaponId = new List<int>();

        public bool has_TalismanId
        {
            get { return m_isHave_TalismanId; }
        }

        public List<int> TalismanId
        {
            get { return m_TalismanId; }
            set { m_TalismanId = value;m_isHave_TalismanId = true; }
        }

        bool m_isHave_TalismanId;
        List<int> m_TalismanId = new List<int>();

        public bool has_PlayerSex
        {
            get { return m_isHave_PlayerSex; }
        }

        public List<int> PlayerSex
        {
            get { return m_PlayerSex; }
            set { m_PlayerSex = value;m_isHave_PlayerSex = true; }
        }

        bool m_isHave_PlayerSex;
        List<int> m_PlayerSex = new List<int>();

        public bool has_isTempMember
        {
            get { return m_isHave_isTempMember; }
        }

        public List<bool> isTempMember
        {
            get { return m_isTempMember; }
            set { m_isTempMember = value;m_isHave_isTempMember = true; }
        }

        bool m_isHave_isTempMember;
        List<bool> m_isTempMember = new List<bool>();

        public bool has_WeaponRefineVisual
        {
            get { return m_isHave_WeaponRefineVisual; }
        }

        public List<int> WeaponRefineVisual
        {
            get { return m_WeaponRefineVisual; }
            set { m_WeaponRefineVisual = value;m_isHave_WeaponRefineVisual = true; }
        }

        bool m_isHave_WeaponRefineVisual;
        List<int> m_WeaponRefineVisual = new List<int>();

        public bool has_HairId
        {
            get { return m_isHave_HairId; }
        }

        public List<int> HairId
        {
            get { return m_HairId; }
            set { m_HairId = value;m_isHave_HairId = true; }
        }

        bool m_isHave_HairId;
        List<int> m_HairId = new List<int>();

        public bool has_minFriendpointvalue
        {
            get { return m_isHave_minFriendpointvalue; }
        }

        /// <summary>
        /// Singular int, field 24, placed among repeated fields; unlike them it is always written
        /// by Serialize.
        /// </summary>
        public int minFriendpointvalue
        {
            get { return m_minFriendpointvalue; }
        set 
        {
            m_minFriendpointvalue = value;
            m_isHave_minFriendpointvalue = true;
        }
        }

        bool m_isHave_minFriendpointvalue;
        int m_minFriendpointvalue;

        public bool has_weaponPolishVisual
        {
            get { return m_isHave_weaponPolishVisual; }
        }

        public List<int> weaponPolishVisual
        {
            get { return m_weaponPolishVisual; }
            set { m_weaponPolishVisual = value;m_isHave_weaponPolishVisual = true; }
        }

        bool m_isHave_weaponPolishVisual;
        List<int> m_weaponPolishVisual = new List<int>();

        public bool has_personlocation
        {
            get { return m_isHave_personlocation; }
        }

        /// <summary>
        /// Field 26, the only repeated string list with a two-byte key.
        /// </summary>
        public List<string> personlocation
        {
            get { return m_personlocation; }
            set { m_personlocation = value;m_isHave_personlocation = true; }
        }

        bool m_isHave_personlocation;
        List<string> m_personlocation = new List<string>();

        public bool has_ispersonallow
        {
            get { return m_isHave_ispersonallow; }
        }

        public List<int> ispersonallow
        {
            get { return m_ispersonallow; }
            set { m_ispersonallow = value;m_isHave_ispersonallow = true; }
        }

        bool m_isHave_ispersonallow;
        List<int> m_ispersonallow = new List<int>();

        public bool has_BodyColorEffectVisual
        {
            get { return m_isHave_BodyColorEffectVisual; }
        }

        public List<int> BodyColorEffectVisual
        {
            get { return m_BodyColorEffectVisual; }
            set { m_BodyColorEffectVisual = value;m_isHave_BodyColorEffectVisual = true; }
        }

        bool m_isHave_BodyColorEffectVisual;
        List<int> m_BodyColorEffectVisual = new List<int>();

        public bool has_openRecuit
        {
            get { return m_isHave_openRecuit; }
        }

        /// <summary>
        /// Field 29, written as a varint bool whether or not it was set.
        /// </summary>
        public bool openRecuit
        {
            get { return m_openRecuit; }
        set 
        {
            m_openRecuit = value;
            m_isHave_openRecuit = true;
        }
        }

        bool m_isHave_openRecuit;
        bool m_openRecuit;

        public bool has_recuitCombat
        {
            get { return m_isHave_recuitCombat; }
        }

        /// <summary>
        /// Field 30, singular and always written, as a possibly sign-extended varint.
        /// </summary>
        public int recuitCombat
        {
            get { return m_recuitCombat; }
        set 
        {
            m_recuitCombat = value;
            m_isHave_recuitCombat = true;
        }
        }

        bool m_isHave_recuitCombat;
        int m_recuitCombat;

        public bool has_recuitProfession
        {
            get { return m_isHave_recuitProfession; }
        }

        /// <summary>
        /// Field 31: one bool per key on the wire.
        /// </summary>
        public List<bool> recuitProfession
        {
            get { return m_recuitProfession; }
            set { m_recuitProfession = value;m_isHave_recuitProfession = true; }
        }

        bool m_isHave_recuitProfession;
        List<bool> m_recuitProfession = new List<bool>();

        public bool has_unionFamilyGuid
        {
            get { return m_isHave_unionFamilyGuid; }
        }

        /// <summary>
        /// Field 32, whose key is the bytes 0x80 0x02; values stay full 64-bit unsigned integers in
        /// both directions.
        /// </summary>
        public List<ulong> unionFamilyGuid
        {
            get { return m_unionFamilyGuid; }
            set { m_unionFamilyGuid = value;m_isHave_unionFamilyGuid = true; }
        }

        bool m_isHave_unionFamilyGuid;
        List<ulong> m_unionFamilyGuid = new List<ulong>();
    }}
