/*
 * Decodes one length-bounded, protocol-buffer-encoded GC_SYNC_GAMECONFIG body from a stream into
 * an existing instance, stopping when exactly the given number of bytes has been consumed. A
 * single loop reads one field key at a time. One-byte varint keys for fields 1 to 15 are matched
 * directly in an outer switch. Any other first byte goes to SilentOrbit's ReadKey, which completes
 * the key, and an inner switch then dispatches on the field number. Each known field is decoded
 * with the SilentOrbit readers, or with a BinaryReader over the same stream for 32-bit floats, and
 * written into the passed instance, which is returned.
 */
#pragma warning disable 1591, 0612, 3021

namespace ProtobufPacket {
  public partial class GC_SYNC_GAMECONFIG {
    /// <summary>
    /// The caller must position the stream at the first key byte of the message body and pass the
    /// body's byte count as length. The stream's Position must be readable, because the bound is
    /// computed and checked through it. Fields are written into the given instance in place, so any
    /// field absent from the bytes keeps the value it already had. A field that occurs twice ends
    /// up with the value of its last occurrence. With length 0 the loop ends on its first check and
    /// the instance comes back untouched. A negative length makes the first check throw before any
    /// byte is read.
    /// </summary>
    public static GC_SYNC_GAMECONFIG DeserializeLength(global::System.IO.Stream stream, int length, GC_SYNC_GAMECONFIG instance)
    {
            // Used only for the two fixed32 float fields, which BinaryReader.ReadSingle decodes
            // from four little-endian bytes, as protobuf lays out floats. The reader wraps the
            // same stream, so each float read advances stream.Position by exactly 4, and the limit
            // checks stay accurate. The reader is never disposed here. Disposing a BinaryReader
            // closes its underlying stream by default, which would also close the caller's stream.
            global::System.IO.BinaryReader br = new global::System.IO.BinaryReader(stream);
            // The limit is an absolute stream position, not a remaining count, so nested readers
            // and skipped values need no bookkeeping. For example, with Position 100 and length
            // 25, the limit is 125 and the message ends when Position reaches 125. The sum is a
            // long, so adding an int length to a position near int.MaxValue cannot wrap.
            long limit = stream.Position + length;
            // The only normal exit is the break taken when Position lands exactly on the limit.
            // Every other way out is an exception: overshooting the limit, a premature end of
            // stream, field number 0, or any failure raised inside the SilentOrbit readers.
            while (true)
            {
                // The bound is tested before each key, never inside a value. A field whose value
                // ends exactly on the limit therefore finishes cleanly, and the next pass stops
                // the loop. One whose value runs beyond the limit is only detected at the start of
                // the following pass.
                if (stream.Position >= limit)
                {
                    // Equality means the last field ended exactly on the message boundary.
                    // Position beyond the limit means the last value consumed bytes belonging to
                    // whatever follows the message. With limit 125 and a final string whose bytes
                    // end at 127, this throws "Read past max limit". A negative length also takes
                    // the throwing branch at once, because limit is then below the starting
                    // Position.
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                // ReadByte returns 0 to 255 for a byte, or -1 at end of stream. Reading just one
                // byte first is enough for the common case. Under protobuf's key layout, (field <<
                // 3) | wiretype, a varint key for fields 1 to 15 is at most 120. That fits in one
                // byte whose high bit is clear, so the outer switch can match it without further
                // decoding.
                int keyByte = stream.ReadByte();
                // Reaching the end of the stream while Position is still below the limit means the
                // stream holds fewer bytes than length promised. For example, a length of 50 over
                // a stream with only 30 bytes left ends here with EndOfStreamException rather than
                // returning a partly filled instance silently.
                if(keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                // Each outer case value is a complete one-byte key: the field number times 8, plus
                // wire type 0 (varint). Because the byte itself fixes the wire type, these cases
                // need no separate wire-type check. A field 1 to 15 sent with any other wire type
                // has a different byte, for example 10 for field 1 length-delimited, and falls
                // through to default.
                switch (keyByte)
                {
                    // Key 8 is field 1 with wire type 0 (1 << 3 | 0). The value is decoded with
                    // ReadBool and written to the field named dailydraw. The continue jumps
                    // straight back to the limit check, which C# also needs because a switch
                    // section may not fall through.
                    case 8: instance.dailydraw = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    // Key 16 is field 2 as a varint. The 64-bit varint is cast to int, which in
                    // C#'s default unchecked context keeps only the low 32 bits. A negative int32
                    // is sent as the ten-byte varint of its 64-bit two's complement, so
                    // 0xFFFFFFFFFFFFFFFF comes back as -1. An oversized value such as 4294967297
                    // (2^32 + 1) comes back as 1.
                    case 16: instance.ddfreetime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 24 is field 3 (3 << 3 = 24). Like every int field in this method, it is
                    // read as an unsigned 64-bit varint and narrowed, so 2147483648 arriving here
                    // would be stored as -2147483648.
                    case 24: instance.ddcd = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 32 is field 4, decoded as a varint and narrowed to int for the field
                    // named ddcost.
                    case 32: instance.ddcost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 40 is field 5 (5 × 8 = 40), stored in the field named ddchangepoolcost
                    // after the same unsigned-varint read and int narrowing.
                    case 40: instance.ddchangepoolcost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 48 is field 6. Although the field named liveshowopen is decoded like a
                    // number, it is held as an int, not a bool, so any varint value is accepted
                    // and kept after truncation.
                    case 48: instance.liveshowopen = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 56 is field 7, another int-typed field read through ReadUInt64 and
                    // narrowed.
                    case 56: instance.liveshowpresentopen = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 64 is field 8. Fields 8 and 9 continue the pattern of numeric varints
                    // cast to int.
                    case 64: instance.liveshowrosecost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    case 72: instance.liveshoweggcost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); continue;
                    // Key 80 is field 10, a bool read with ReadBool. From here to field 15 every
                    // outer case decodes a bool.
                    case 80: instance.openvip = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    // Key 88 is field 11 (11 × 8), the bool named opengem.
                    case 88: instance.opengem = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    case 96: instance.openfellow = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    // Key 104 is field 13 (13 × 8), decoded as a bool into the field named
                    // openfellowskill.
                    case 104: instance.openfellowskill = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    case 112: instance.openfellowfly = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    // Key 120 is field 15, the largest field number whose varint key fits in one
                    // byte. Field 16 as a varint has key 128, whose varint form is the two bytes
                    // 0x80 0x01. The first of those bytes does not match any outer case, so every
                    // field from 16 upward is handled through ReadKey in the default branch.
                    case 120: instance.openfellowpoint = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream); continue;
                    // Reached for every first byte that is not one of the fifteen one-byte varint
                    // keys. Two kinds of input arrive here. Multi-byte keys have the high bit set
                    // in their first byte, such as 0x80 for field 16. Fields 1 to 15 sent with a
                    // non-varint wire type also arrive here, such as 10 for field 1
                    // length-delimited.
                    default:
                        // ReadKey treats the byte already consumed as the first byte of the key
                        // varint and reads any continuation bytes from the stream. It then splits
                        // the key into field number (key >> 3) and wire type (key & 7). For bytes
                        // 0x95 0x04 the key is 0x15 + 4 × 128 = 533, which is field 66 with wire
                        // type 5 (fixed32).
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // The switch is on the field number alone, so each case checks the wire
                        // type itself before decoding. All field numbers listed here are between
                        // 16 and 367. Their keys are at most 367 × 8 + 7 = 2943, so each key takes
                        // exactly two bytes, below the three-byte threshold of 16384.
                        switch (key.Field)
                        {
                            // Handles every field number without its own case. This includes
                            // fields 1 to 15 that arrived with a non-varint wire type, since the
                            // inner switch has no cases for them. It also includes the unlisted
                            // numbers 53, 129, 201 to 206, 209 to 212, 319 to 357 and anything
                            // above 367.
                            default:
                                // Protobuf reserves field number 0, so a key decoding to it cannot
                                // belong to a valid message. The commonest way to get here is a
                                // zero byte where a key was expected, for example after a length
                                // prefix that pointed into the middle of a value. Throwing stops
                                // the loop from reading zero bytes as an endless run of empty
                                // fields.
                                if(key.Field == 0)
                                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                                // SkipKey consumes the value according to the key's wire type, so
                                // the next pass starts at the next key. A varint is read through,
                                // a length-delimited value is skipped by its length, and fixed32
                                // or fixed64 values by 4 or 8 bytes. This lets a newer sender add
                                // fields that this reader simply steps over, within the same limit
                                // check.
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                // This break leaves only the inner switch. Control then reaches
                                // the continue after it, which returns to the limit check at the
                                // top of the loop.
                                break;
                            // Field 16 is the first field number that needs a two-byte key: as a
                            // varint, 16 × 8 = 128 is sent as 0x80 0x01. It is the smallest number
                            // in the inner switch.
                            case 16:
                                // Only a key with wire type Varint assigns the field; for any
                                // other wire type the case breaks without writing to the instance.
                                // The field then keeps whatever value it held before this call.
                                // Every inner case follows this pattern, with Fixed32 or
                                // LengthDelimited in place of Varint where the field's type calls
                                // for it.
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The bool read with ReadBool is written to the field named
                                // openfellowtrain. Repeating field 16 later in the same message
                                // overwrites this value, so the last occurrence wins.
                                instance.openfellowtrain = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 17 as a varint has key 17 × 8 = 136, sent as 0x88 0x01 (136 −
                            // 128 = 8, with the continuation bit added).
                            case 17:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openfellowstar = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 18:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openfellowkiss = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 19:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openfellowpicture = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 20 as a varint has key 160, sent as 0xA0 0x01. It is one of
                            // the few fields in the 16 to 30 range that is numeric rather than a
                            // bool.
                            case 20:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The 64-bit varint is narrowed to int for the field named
                                // forrefineopenscore. As with every int field, values above
                                // int.MaxValue are not rejected but wrap to their low 32 bits.
                                instance.forrefineopenscore = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 21:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.opensamsara = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 22:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openRefine = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 23:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPerfusion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 24:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openInherit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 25:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openEquipLevelUp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 26:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanFunction = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 27:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanJuqi = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 28:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanGuanmo = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 29:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanBloodRefine = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 30:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanCollcet = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 31:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openTalismanInherit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 32 as a varint has key 256, whose varint bytes are 0x80 0x02:
                            // low seven bits 0, then 256 >> 7 = 2.
                            case 32:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openLiveSkill = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 33:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openSelfDefinitionPhoto = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 34:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openMonthCardSign = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 35 as a varint has key 280, sent as 0x98 0x02 (280 − 256 = 24,
                            // or 0x18, with the high bit set, then 2).
                            case 35:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The field named openFellowStarLevel is an int, unlike most of
                                // its bool neighbours, so it goes through ReadUInt64 and the
                                // narrowing cast.
                                instance.openFellowStarLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 36:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.opensamsarashow = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 37:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openbindphone = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 38:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openworldboss = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 39:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openheptaduel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 40:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openguildinfall = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 41:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openguildrush = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 42:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSNSFashion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 43 as a varint has key 344, sent as 0xD8 0x02. It is the first
                            // field in the inner switch stored as a 64-bit long.
                            case 43:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // Casting the ulong from ReadUInt64 to long keeps all 64 bits, so
                                // every value up to long.MaxValue arrives unchanged. A negative
                                // int64 sent as its two's-complement varint comes back negative. A
                                // value of 2^63 or more reappears as a negative long, for example
                                // 2^63 becomes long.MinValue.
                                instance.SNSFashionStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 44:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The same full 64-bit cast applies to field 44 (key 352, sent as
                                // 0xE0 0x02). Paired start and end values therefore keep their
                                // full width, unlike the int fields.
                                instance.SNSFashionEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 45:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSNSShare = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 46:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenCDKEY = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 47:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPrayExp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 48:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenOldAccountPacket = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 49:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenZhenMoGuDong = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 50:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenFriendPointMileStone = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 51:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openGuild = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 52:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openGuildCity = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 53 has no case. A field-53 key (varint key 424, sent as 0xA8
                            // 0x03) falls into the inner default and is skipped with SkipKey.
                            // Field 54 is handled here with key 432, sent as 0xB0 0x03.
                            case 54:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openFamily = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 55:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPAMonthAccrual = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 56:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPAForeverAccrual = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 57:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPAGrowUp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 58 as a varint has key 464, sent as 0xD0 0x03. Fields 58 to 60
                            // are int counts read through ReadUInt64.
                            case 58:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The field named HongBaoMaxRobGcoinDaily takes the low 32 bits of
                                // the decoded varint. A sender writing 300 puts the two varint
                                // bytes 0xAC 0x02 after the key, and 300 is stored.
                                instance.HongBaoMaxRobGcoinDaily = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 59:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.HongBaoMaxSendGcoinWeek = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 60:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.HongBaoMaxRobBindYuanBaoDaily = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 61:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openDailySign = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 62:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openFellowSkillLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 63:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openFellowTrainLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 64:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openFellowKissLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 65:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openFellowTrainTabPageLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 66 is one of only two float fields, and it expects wire type
                            // Fixed32 (5) rather than Varint. Its key is 66 × 8 + 5 = 533, sent as
                            // 0x95 0x04. A float sent as a varint does not pass this check.
                            case 66:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                                    break;
                                // The float is read through the BinaryReader over the same stream:
                                // four bytes in little-endian IEEE 754 order, which matches
                                // protobuf's fixed32 float layout. Position moves forward by
                                // exactly 4, so the next limit check still sees the correct
                                // offset.
                                instance.TeamFactorScope = br.ReadSingle();
                                break;
                            case 67:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.dailydrawyuanbao = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 68:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsCardConvCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 69:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsFragConvCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 70:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenShouChongWindow = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 71:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenAppScore = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 72:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openGuildAddtionLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 73:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShowTimeGoods = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 74:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BuyStaminaNeedYuanBao = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 75:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenFamilyFriendPointFactor = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 76:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.dailydrawchangepool = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 77:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openSNS = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 78:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxGemLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 79:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openHuZhu = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 80:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.dailydrawtentimes = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 81:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.appPushNotification = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 82:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.dailydrawtentimescost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 83:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openSwitchSkillLev = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 84:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openMaster = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 85:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openMasterMission = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 86:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGuildBox = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 87:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxStartDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 88:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxStartTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 89:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxEndDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 90:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxEndTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 91:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxActiveTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 92 is the second Fixed32 float. Its key is 92 × 8 + 5 = 741,
                            // sent as 0xE5 0x05. The same field number with a varint wire type
                            // decodes to a different key but still reaches this case, where the
                            // wire-type check stops it from being assigned.
                            case 92:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Fixed32)
                                    break;
                                // Decoded with br.ReadSingle like field 66. For example, the four
                                // bytes 00 00 80 3F give 1.0f.
                                instance.GuildBoxFullMoneyRefix = br.ReadSingle();
                                break;
                            case 93:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxSendMoneyBoxMin = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 94:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxSendMoneyBoxMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 95:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterMissionMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 96:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ApprenticeMissionMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 97:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isOpenMasterAndpupilLb = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 98:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterAndPupilPurPageCount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 99:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OrnamentRefineMinLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 100 as a varint has key 800, sent as 0xA0 0x06. Fields 100 to
                            // 102 are three ints read the same way.
                            case 100:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildWarWinCon = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 101:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildWarDrawCon = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 102:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildWarLoseCon = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 103:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSupDrawing = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 104:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsZhuanSupDraw = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 105:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterAndPrenticeDifLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 106:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.PremasterMissionMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 107:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGemSplit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 108:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenTalismanCastVigour = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 109:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPowerUpTips = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 110:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpeniOSLiveShow = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 111:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenActivityMis = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 112:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ActivityMisStartTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 113:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ActivityMisEndTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 114:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ActivityMaxCircleNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 115:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenAutoAgreeCp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 116:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.monthaccrual_itemid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 117:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.monthaccrual_itemnum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 118:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemid1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 119:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemnum1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 120:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemid2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 121:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemnum2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 122:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemid3 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 123:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.foreveraccrual_itemnum3 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 124:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopendaycard1 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 125:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopendaycard2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 126:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopenreviewbindphone = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 127 as a varint has key 1016, sent as 0xF8 0x07. The second
                            // byte's low bits count up by one for every 16 field numbers, because
                            // each field number adds 8 to the key.
                            case 127:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.reviewbindphoneseries = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 128 as a varint has key 1024, sent as 0x80 0x08. Its value is
                            // decoded as a bool into the field named isopenrefinelucky.
                            case 128:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopenrefinelucky = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 129 has no case, so a field-129 key (varint key 1032, sent as
                            // 0x88 0x08) is skipped by the inner default. Field 130 is handled
                            // here with key 1040, sent as 0x90 0x08.
                            case 130:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.maxrefineluckyval = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 131:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildBoxOpenSuccessDayMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 132:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopenxiaojijoystick = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 133:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopensecpassword = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 134:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopenrevertrefine = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 135:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.revertrefinecost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 136:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.moonboxusecd = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 137:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPASamsaraGrowUp = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 138:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openPASamsaraGrowUp_Show = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 139:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPullBack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 140:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackActiveDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 141:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackItemId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 142:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLoginDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 143:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_Gold = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 144:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_Silver = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 145:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_BindYB = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 146:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_ItemId1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 147:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_ItemCount1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 148:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_Gold = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 149:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_Silver = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 150:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_BindYB = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 151:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_ItemId1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 152:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_ItemCount1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 153:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_Gold = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 154:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_Silver = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 155:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_BindYB = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 156:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_ItemId1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 157:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_ItemCount1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 158:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_Gold = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 159:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_Silver = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 160:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_BindYB = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 161:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_ItemId1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 162:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_ItemCount1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 163:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_Gold = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 164:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_Silver = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 165:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_BindYB = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 166:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_ItemId1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 167:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // Fields 143 to 167 form five groups of five ints, one group per
                                // numbered prefix, and all are read the same way. Field 167, key
                                // 1336 (0xB8 0x0A), closes the last group.
                                instance.BackLogin5_ItemCount1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 168:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openmanualchangetobigworld = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 169:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openSoarPreheat = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 170:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openequippolish = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Fields 171 to 180 add a second item id and count to each of the five
                            // numbered groups. They are numbered after the unrelated fields 168 to
                            // 170, so group members are not contiguous in field-number order.
                            // Field 171's key is 1368, sent as 0xD8 0x0A.
                            case 171:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_ItemId2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 172:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin1_ItemCount2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 173:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_ItemId2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 174:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin2_ItemCount2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 175:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_ItemId2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 176:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin3_ItemCount2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 177:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_ItemId2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 178:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin4_ItemCount2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 179:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_ItemId2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 180:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BackLogin5_ItemCount2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 181:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openswordteam = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 182 as a varint has key 1456, sent as 0xB0 0x0B. Fields 182 to
                            // 188 are seven ints, all narrowed from 64 bits.
                            case 182:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPOpenDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 183:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPStartTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 184:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPPrepareTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 185:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPVerifyTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 186:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPSignUpTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 187:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPMatchTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 188:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPPEndTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 189:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openBWPP = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 190:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPVPNeedLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 191:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenMoShenJiangLin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 192 as a varint has key 1536, sent as 0x80 0x0C. Fields 192
                            // and 193 are stored as long, unlike the int-typed timing fields just
                            // above them.
                            case 192:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // Because this is a long cast, a value that needs more than 32
                                // bits, such as 5000000000, is kept intact here. In any of the int
                                // fields the same value would be cut to its low 32 bits.
                                instance.YanHuaRankStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 193:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.YanHuaRankEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 194:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openbigworldcopyscene = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 195:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ActivityMisLowLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 196:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.istodayshowpreheatred = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 197:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.StallReviewGMTime_Review = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 198:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.StallReviewGMTime_ReviewFail = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 199:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.StallReviewGMTime_Appeal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 200:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.StallReviewGMTime_AppealFail = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Fields 201 to 206 have no cases and are skipped by the inner
                            // default. Field 201, for instance, has varint key 1608, sent as 0xC8
                            // 0x0C. Field 207 is handled here with key 1656, sent as 0xF8 0x0C.
                            case 207:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.refineluckyequiplv = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 208:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.refineluckyplayerlv = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Fields 209 to 212 are likewise absent and skipped. Field 213 resumes
                            // the handled numbers with varint key 1704, sent as 0xA8 0x0D.
                            case 213:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenFellowReceiveItemReplaceLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 214:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TreasureOpen = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 215:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsMatrixActiveCountMax = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 216:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenBigWorldSceneBoss = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 217:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BigWorldSceneBossCreateTime1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 218:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BigWorldSceneBossCreateTime2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 219:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenCopySceneMasterPoint = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 220:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterPointPerCopyScene = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 221:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterPointPerYaoShou = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 222:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MasterPointYaoShouTimes = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 223 as a varint has key 1784, sent as 0xF8 0x0D. It starts a
                            // run of long-typed fields that continues through 228, broken only by
                            // the bools at 229 and 230.
                            case 223:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RechargeScoreStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 224:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RechargeScoreEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 225:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RechargeScoreShopStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 226:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.RechargeScoreShopEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 227:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpringFestivalStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 228:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpringFestivalEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 229:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenMonsterNian = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 230:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenHongBaoSpringFestival = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 231:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ValentineStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 232:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ValentineEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 233:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ValentineRankEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 234:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenValentine = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 235 is handled far from fields 124 and 125, even though its
                            // name follows the same pattern as theirs. Decoding order follows the
                            // byte stream, not field number, so this has no effect on parsing.
                            case 235:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isopendaycard3 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 236:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openBWDragon = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 237:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWDragonOpenDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 238:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWDragonStartTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 239:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWDragonEndTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 240:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWDragonMinLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 241:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.openItemCompensate = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 242:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGemSet = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 243:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LanternFestivalStartDate = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 244:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LanternFestivalEndDate = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 245:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenLanternFestival = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 246:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LanternFestivalStartTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 247 as a varint has key 1976, sent as 0xB8 0x0F. Fields 247 to
                            // 252 are int-typed.
                            case 247:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGemSlotLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 248:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ItemCompensateActiveness1 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 249:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ItemCompensateActiveness2 = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 250:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LanternExamAnswerTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 251:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.LanternExamRefreshTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 252:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MaxLanternEaxmPerDay = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 253:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenForceGuildDigUpTheHatchet = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 254:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGetInfo = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 255:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenQRFunc = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 256 as a varint has key 2048, sent as 0x80 0x10. It is the
                            // first field number above one byte's range, but the key is still two
                            // bytes like every other inner case.
                            case 256:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenRechargeScore = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 257:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenRechargeScoreShop = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 258:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenFashionColor = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 259:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenTransStone = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 260:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenCoupleCopyScene = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 261:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenTalismanFVElem = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 262:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TalismanFVElemOpenLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 263:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ItemCompensateOpenLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 264:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TalismanFVESwithCost = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 265:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenEquipGem = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 266:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenEquipGemLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 267:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSpiritsMultiMatrix = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 268:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsMultiMatrixOpenLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Fields 269 and 270 use the full-width long cast, so they can hold
                            // values outside the int range.
                            case 269:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TreasureStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 270:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.TreasureEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 271:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWWildSceneShowPet = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 272:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenChangeSex = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 273:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChangeSexNeedMoney = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 274:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.BWPVPFinalNeedRound = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 275:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPetIllusion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 276 as a varint has key 2208, sent as 0xA0 0x11. It is an int,
                            // while its neighbour 275 is a bool, so a sender must encode each with
                            // the matching type to get the intended value.
                            case 276:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPetIllusionLv = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 277:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPetInherit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 278:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenPetInheritLv = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 279:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenFamilyRecruit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 280:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenFamilyUnion = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 281:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ProApprenticeCD = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 282:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShowForbidAddFriend = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 283:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShowRealeaseProbability = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 284:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenGuildStuffFight = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 285:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightOpenDayOfWeekPre = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 286:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightBeginTimePre = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 287:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightEndTimePre = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 288:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightAwardTimePre = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 289:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightNeedLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 290:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightNoticeTimePre = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 291 as a varint has key 2328, sent as 0x98 0x12. Fields 291
                            // and 292 are int-typed.
                            case 291:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChangeProMinLv = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 292:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChangeProCD = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 293:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenSoulBody = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 294:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSoulBodyLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 295:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightOpenDayOfWeekFinal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 296:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightBeginTimeFinal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 297:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightEndTimeFinal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 298:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightAwardTimeFinal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 299:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightNoticeTimeFinal = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 300 is held as an int even though its neighbour 301 is a bool.
                            // Any varint value is kept here after truncation to 32 bits.
                            case 300:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChangeToNewPro = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 301:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenChangeToNewPro = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 302:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ShowOpenBoxKeyBtn = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 303 is the only string field, and it expects wire type
                            // LengthDelimited (2). Its key is 303 × 8 + 2 = 2426, sent as 0xFA
                            // 0x12. Any other wire type for this field leaves the string
                            // unassigned.
                            case 303:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                // ReadString reads a varint byte count, then that many bytes, and
                                // decodes them as UTF-8, the encoding protobuf uses for strings. A
                                // count that extends past the limit is caught only by the next
                                // pass's limit check, after the bytes have been read.
                                instance.RealeaseProbabilityUrl = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                break;
                            case 304:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.verifyCodeAnsTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 305:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.isOpenGemSlotLevelup = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 306:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.GuildStuffFightNeedItem = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 307:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenAnchor = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 308:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.AnchorEnterLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 309 as a varint has key 2472, sent as 0xA8 0x13. Fields 308
                            // and 309 are int level values read the same way.
                            case 309:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.AnchorSendGiftLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 310:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenChangePro = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 311:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SoulBodyGuijieMaxLockNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 312:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenBigWorldPvPView = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 313:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenChangeScenePKNotice = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            // Field 314 as a varint has key 2512, sent as 0xD0 0x13. Although it
                            // sits among int and bool fields, it is stored as a long.
                            case 314:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The long cast keeps all 64 bits of the varint. An id larger than
                                // int.MaxValue therefore survives here, where an int field would
                                // truncate it.
                                instance.AnchorGameId = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 315:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenSpiritsPairedActivity = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 316:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsPairedActivityStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 317:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsPairedActivityEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 318:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.SpiritsPairedActivityLevelLimit = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Fields 319 to 357 have no cases. Any of them, for example field 319
                            // with varint key 2552 (0xF8 0x13), is skipped by the inner default.
                            // Field 358 is handled here with key 2864, sent as 0xB0 0x16.
                            case 358:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The bool named OpenChessBoard is read with ReadBool. Fields 359
                                // and 360 that follow are long-typed.
                                instance.OpenChessBoard = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 359:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChessBoardStartTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 360:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChessBoardEndTime = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 361:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.ChessBoardOpenLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 362:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.OpenJusticeOrEvilActivity = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 363:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.JusticeOrEvilActivityLevelLimit = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 364:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsOpenMoneyTreeActivity = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                            case 365:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MoneyTreeActivityLevelLimit = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            case 366:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MoneyTreeActivityTimesLimit = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                break;
                            // Field 367 is the highest field number handled. Its varint key is
                            // 2936, sent as 0xF8 0x16. Anything numbered higher is skipped by the
                            // inner default.
                            case 367:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // Assigned only when the key carried wire type Varint, like every
                                // other bool in the inner switch.
                                instance.IsStarPvPServer = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                break;
                        }
                        // C# forbids a switch section from falling through, so the outer default
                        // must end in a jump. This continue returns to the limit check at the top
                        // of the loop after the inner switch has either assigned a field, skipped
                        // an unknown one, or ignored a wire-type mismatch.
                        continue;
                }
            }
      // The same object that was passed in is returned, now holding every field decoded from the
      // bounded bytes, plus whatever values it already had for fields not present. At this point
      // stream.Position equals the limit, so the caller can read whatever follows the message
      // directly.
      return instance;
      }
  }

}

#pragma warning restore 1591, 0612, 3021
