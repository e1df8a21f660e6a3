/*
 * Decodes a protocol-buffer encoded GC_SYNC_GAMECONFIG message from a stream by filling in the
 * fields of an instance the caller supplies. A single loop reads one key byte at a time. Keys for
 * fields 1 to 15 with the Varint wire type fit in one byte and are matched directly. Every other
 * key is completed through ProtocolParser.ReadKey and then dispatched on its field number and
 * checked against its wire type. Values are decoded with the ProtocolParser varint, boolean and
 * string readers, except two float fields that a BinaryReader on the same stream reads. Unknown
 * field numbers are skipped with SkipKey, field 0 throws, and the loop ends only when the stream
 * reports end of data.
 */
using ProtocolBuffers = SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
    public partial class GC_SYNC_GAMECONFIG {
        /// <summary>
        /// Merges into instance rather than building a new object. Fields present in the stream
        /// overwrite the instance's values, and absent fields keep whatever the instance already
        /// held, so passing a freshly constructed object gives a plain decode. If a field appears
        /// twice, the later occurrence wins, because each case only assigns. An empty stream
        /// returns instance untouched, even when it is null. A null instance with any handled field
        /// present fails at the first assignment with a NullReferenceException. The same reference
        /// is returned, so the argument and the result are one object.
        /// </summary>
        public static GC_SYNC_GAMECONFIG Deserialize(global::System.IO.Stream stream, GC_SYNC_GAMECONFIG instance) {
              // The BinaryReader reads from the same stream object, so its four-byte float reads
              // and the ProtocolParser calls move one shared position forward, in stream order.
              // The reader is never disposed here. Disposing a BinaryReader closes its underlying
              // stream by default, which would cut off a stream the caller still owns.
              // Constructing it with a null stream throws ArgumentNullException before any byte is
              // read.
              global::System.IO.BinaryReader br = new global::System.IO.BinaryReader(stream);
              // Each pass consumes one field: its key, then its value. The loop has no length
              // bound. A message embedded in a longer stream must therefore arrive as a stream
              // that ends where the message ends; otherwise the bytes that follow are decoded as
              // more fields of this message.
              while (true)
              {
                      // ReadByte returns the next byte as 0 to 255, or -1 at end of stream, which
                      // is why the result is kept as an int rather than a byte. This first byte is
                      // either a whole key or the low seven bits of a longer varint key.
                      int keyByte = stream.ReadByte();
                      // End of stream is checked only here, between fields, so this is the one
                      // normal exit and a well-formed message simply stops after its last value.
                      // Running out of data partway through a value is left to the ProtocolParser
                      // readers called below.
                      if (keyByte == -1)
                              break;
                      
                      // This is the fast path. A protobuf key is the field number times 8 plus the
                      // wire type. For fields 1 to 15 with wire type Varint (0), that value stays
                      // below 128, so it fits in one byte with no continuation bit. Matching these
                      // byte values directly avoids building a Key. Any other byte, including
                      // every value of 128 or above, falls to the default branch.
                      switch (keyByte)
                      {
                  // Key 8 is field 1 with wire type 0 (1 * 8 + 0). ReadBool decodes the varint
                  // that follows it as a boolean.
                  case 8:
              // The assignment replaces any earlier value, so if field 1 occurs twice in the
              // stream, the second occurrence is the one that stays.
              instance.dailydraw = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              // In a switch nested inside a loop, continue jumps straight to the next while
              // iteration. A handled field therefore skips the break statements at the end of the
              // default branch.
              continue;
            // Key 16 = 2 * 8 + 0, which is field 2 as a varint. ReadUInt64 assembles the value
            // seven bits per byte, low group first, while the high bit says more bytes follow. For
            // example, bytes 0xAC 0x02 give 0x2C + 2 * 128 = 44 + 256 = 300.
            case 16:
              // In C#'s default unchecked context, the cast to int keeps only the low 32 bits. A
              // decoded 3000000000 becomes 3000000000 - 4294967296 = -1294967296. A negative int
              // written as the ten-byte varint 18446744073709551615 comes back as -1.
              instance.ddfreetime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 24 = 3 * 8, field 3. The integer fields from here through field 9 use the same
            // read-then-truncate pattern as field 2.
            case 24:
              instance.ddcd = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 32 = 4 * 8 + 0. Byte 33 is field 4 with wire type 1 (Fixed64), so it does not
            // match here. It goes to the default branch, which has no case for field 4, and is
            // skipped there.
            case 32:
              instance.ddcost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 40:
              instance.ddchangepoolcost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 48 = 6 * 8. A value of 0 is written as the single byte 0x00, and it still
            // overwrites a nonzero value already held by instance, because every present field is
            // assigned.
            case 48:
              instance.liveshowopen = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            case 56:
              instance.liveshowpresentopen = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 64 = 8 * 8. A value of 4294967296 (2 to the 32nd power) has all-zero low 32
            // bits, so after the int cast it lands as 0.
            case 64:
              instance.liveshowrosecost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 72 = 9 * 8. This is the last integer field on the single-byte path.
            case 72:
              instance.liveshoweggcost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
              continue;
            // Key 80 = 10 * 8. Fields 10 through 15 on this path are all booleans.
            case 80:
              instance.openvip = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
            // Key 88 = 11 * 8 = 0x58. A boolean written as 0 or 1 takes one varint byte, so this
            // field costs two bytes in total, for example 0x58 0x01.
            case 88:
              instance.opengem = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
            case 96:
              instance.openfellow = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
            case 104:
              instance.openfellowskill = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
            case 112:
              instance.openfellowfly = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
            // Key 120 = 15 * 8 + 0 is the largest single-byte varint key. Field 16 already needs
            // 16 * 8 = 128, which sets the continuation bit and is written as the two bytes 0x80
            // 0x01.
            case 120:
              instance.openfellowpoint = ProtocolBuffers.ProtocolParser.ReadBool(stream);
              continue;
                      // This branch is reached by any byte not matched above. That includes a byte
                      // with the continuation bit set (any field above 15), a byte whose wire type
                      // is not Varint (for example 10, which is field 1 with wire type 2), and a
                      // byte from 0 to 7, which names field 0.
                      default:
                              // ReadKey is handed the byte already taken from the stream, so that
                              // byte is not lost. When its high bit is set, further bytes complete
                              // the varint. The cast cannot lose data, because -1 has already left
                              // the loop and keyByte is 0 to 255 here. For 0x80 0x01 the value is
                              // 0 + 1 * 128 = 128, giving field 128 >> 3 = 16 and wire type 128 &
                              // 7 = 0.
                              ProtocolBuffers.Key key = ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                              // The inner switch dispatches on the field number alone, and each
                              // case checks the wire type itself. Its labels are field numbers,
                              // not key bytes, so inner case 80 means field 80, while outer case
                              // 80 meant field 10. Fields 1 to 15 have no case here. Any of them
                              // arriving with a non-varint wire type reaches the inner default and
                              // is skipped.
                              switch (key.Field)
                              {
                                  // Field 0 is not a legal protobuf field number. Any single byte
                                  // from 0 to 7 decodes to field 0, so a stray zero byte, such as
                                  // padding after the message, ends decoding with this exception
                                  // rather than being read as data.
                                  case 0:
                                      throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                  // From field 16 upward, every key handled here is two bytes long. The first byte
                  // is 128 + 8 * (field mod 16) + wire type, and the second is field / 16 using
                  // integer division. This holds for every field below 2048, which covers every
                  // case in this switch. Field 16 as a varint is therefore 0x80 0x01.
                  case 16:
                    // If the wire type is not the one this field is read with, break leaves the
                    // inner switch without assigning the field, and control reaches the outer
                    // break.
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    // Field 16's key is 16 * 8 = 128, and that needs a continuation bit. This is
                    // why it cannot use the single-byte path, even though its value is a boolean
                    // like those of fields 10 to 15.
                    instance.openfellowtrain = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 17's key bytes are 0x88 0x01: 128 + 8 * 1 + 0 = 136, and 17 / 16 = 1.
                  case 17:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openfellowstar = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 18's key bytes are 0x90 0x01: 128 + 8 * 2 = 144, then 1.
                  case 18:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openfellowkiss = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 19:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openfellowpicture = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 20's key bytes are 0xA0 0x01. Unlike its boolean neighbours, this field
                  // goes through ReadUInt64 and the int cast, so values of 2 or more are kept as
                  // numbers.
                  case 20:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.forrefineopenscore = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 21:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.opensamsara = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 22:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openRefine = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 23:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPerfusion = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 24:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openInherit = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 25:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openEquipLevelUp = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 26:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanFunction = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 27:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanJuqi = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 28:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanGuanmo = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 29:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanBloodRefine = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 30:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanCollcet = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 31:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openTalismanInherit = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 32 starts a new second key byte: 32 / 16 = 2 and the first byte is 128 +
                  // 0, so the key is 0x80 0x02. Each multiple of 16 raises the second byte by one.
                  case 32:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openLiveSkill = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 33:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openSelfDefinitionPhoto = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 34:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openMonthCardSign = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 35's key bytes are 0x98 0x02 (128 + 8 * 3 = 152, then 2). It is an
                  // integer field among booleans and takes the 32-bit truncation.
                  case 35:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFellowStarLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 36:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.opensamsarashow = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 37:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openbindphone = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 38:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openworldboss = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 39:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openheptaduel = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 40:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openguildinfall = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 41:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openguildrush = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 42:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSNSFashion = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 43's key bytes are 0xD8 0x02 (128 + 8 * 11 = 216, then 2).
                  case 43:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    // The long cast keeps all 64 bits. A value of 5000000000 stays 5000000000,
                    // whereas the int cast used elsewhere would turn it into 705032704. A raw
                    // 18446744073709551615 becomes -1.
                    instance.SNSFashionStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 44:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    // Field 44 uses the same 64-bit cast as field 43. The two values are assigned
                    // independently, and nothing here compares them.
                    instance.SNSFashionEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 45:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSNSShare = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 46:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenCDKEY = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 47:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPrayExp = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 48's key bytes are 0x80 0x03, since 48 / 16 = 3.
                  case 48:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenOldAccountPacket = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 49:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenZhenMoGuDong = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 50:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenFriendPointMileStone = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 51:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openGuild = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 52:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openGuildCity = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // No case exists between 52 and 54. A varint key for field 53, 0xA8 0x03 (128 +
                  // 8 * 5, then 3), therefore falls to the inner default and is skipped without
                  // changing instance.
                  case 54:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFamily = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 55:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPAMonthAccrual = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 56:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPAForeverAccrual = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 57:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPAGrowUp = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 58's key bytes are 0xD0 0x03 (128 + 8 * 10 = 208, then 3). Fields 58 to
                  // 60 are read into ints.
                  case 58:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HongBaoMaxRobGcoinDaily = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 59:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HongBaoMaxSendGcoinWeek = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 60:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.HongBaoMaxRobBindYuanBaoDaily = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 61:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openDailySign = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 62:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFellowSkillLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 63:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFellowTrainLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 64's key bytes are 0x80 0x04.
                  case 64:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFellowKissLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 65:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openFellowTrainTabPageLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 66 is checked against wire type Fixed32 (5), not Varint. Its key is 0x95
                  // 0x04: 128 + 8 * 2 + 5 = 149, and 66 / 16 = 4. A varint-typed key for field 66
                  // (0x90 0x04) fails this check.
                  case 66:
                    if(key.WireType != ProtocolBuffers.Wire.Fixed32)
                      break;
                    // ReadSingle takes exactly four bytes, little-endian, as an IEEE 754 single,
                    // so 00 00 80 3F reads as 1.0. It reads through br, which advances the same
                    // stream the ProtocolParser calls use, so the next key is read right after
                    // these four bytes.
                    instance.TeamFactorScope = br.ReadSingle();
                    continue;
                  case 67:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.dailydrawyuanbao = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 68 and 69 are integers, read with ReadUInt64 and truncated to 32 bits
                  // like field 2.
                  case 68:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsCardConvCount = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 69:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsFragConvCount = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 70:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenShouChongWindow = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 71:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenAppScore = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 72:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openGuildAddtionLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 73:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ShowTimeGoods = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 74:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BuyStaminaNeedYuanBao = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 75:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenFamilyFriendPointFactor = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 76:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.dailydrawchangepool = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 77:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openSNS = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 78:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MaxGemLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 79:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openHuZhu = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 80's key bytes are 0x80 0x05, because 80 / 16 = 5. This inner case 80 is
                  // a different field from outer case 80, which handles the single byte 0x50 for
                  // field 10.
                  case 80:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.dailydrawtentimes = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 81:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.appPushNotification = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 82:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.dailydrawtentimescost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 83:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openSwitchSkillLev = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 84 and 85 are read as integers, not booleans, so any nonnegative value
                  // that fits in 32 bits is kept as it is.
                  case 84:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openMaster = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 85:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openMasterMission = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 86:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGuildBox = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 87 to 91 are integers. Each is truncated to its low 32 bits on its own,
                  // and they are not checked against each other.
                  case 87:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxStartDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 88:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxStartTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 89:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxEndDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 90:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxEndTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 91:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxActiveTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 92 is the second Fixed32 field. Its key is 0xE5 0x05: 128 + 8 * 12 + 5 =
                  // 229, and 92 / 16 = 5.
                  case 92:
                    if(key.WireType != ProtocolBuffers.Wire.Fixed32)
                      break;
                    // Like field 66, this value is read through br as four little-endian bytes. No
                    // check follows the read, so whatever float those bytes encode, including NaN
                    // or infinity, is stored.
                    instance.GuildBoxFullMoneyRefix = br.ReadSingle();
                    continue;
                  case 93:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    // Fields 93 and 94 are stored independently; nothing here checks whether one
                    // is smaller than the other.
                    instance.GuildBoxSendMoneyBoxMin = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 94:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxSendMoneyBoxMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 95:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterMissionMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 96's key bytes are 0x80 0x06.
                  case 96:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ApprenticeMissionMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 97:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isOpenMasterAndpupilLb = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 98:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterAndPupilPurPageCount = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 99:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OrnamentRefineMinLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 100:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildWarWinCon = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 101:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildWarDrawCon = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 102:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildWarLoseCon = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 103:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSupDrawing = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 104:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsZhuanSupDraw = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 105:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterAndPrenticeDifLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 106:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.PremasterMissionMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 107 returns to booleans after the integer run from 93 to 106.
                  case 107:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGemSplit = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 108:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenTalismanCastVigour = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 109:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPowerUpTips = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 110:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpeniOSLiveShow = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 111:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenActivityMis = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 112's key bytes are 0x80 0x07. As with field 80, this inner label is
                  // unrelated to the outer single-byte case 112, which is field 14.
                  case 112:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ActivityMisStartTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 113:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ActivityMisEndTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 114:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ActivityMaxCircleNum = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 115:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenAutoAgreeCp = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 116 to 123 are integers, each truncated to 32 bits by its own cast.
                  case 116:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.monthaccrual_itemid = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 117:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.monthaccrual_itemnum = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 118:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemid1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 119:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemnum1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 120:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemid2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 121:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemnum2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 122:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemid3 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 123:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.foreveraccrual_itemnum3 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 124:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopendaycard1 = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 125:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopendaycard2 = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 126:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopenreviewbindphone = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 127:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.reviewbindphoneseries = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 128's key bytes are 0x80 0x08, since 128 / 16 = 8. Field 129 has no
                  // case, so it goes to SkipKey like every other unlisted number.
                  case 128:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopenrefinelucky = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 130's key bytes are 0x90 0x08 (128 + 8 * 2, then 8).
                  case 130:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.maxrefineluckyval = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 131:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildBoxOpenSuccessDayMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 132:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopenxiaojijoystick = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 133:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopensecpassword = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 134:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopenrevertrefine = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 135 and 136 are integers read with the 32-bit truncation.
                  case 135:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.revertrefinecost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 136:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.moonboxusecd = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 137:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPASamsaraGrowUp = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 138:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openPASamsaraGrowUp_Show = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 139:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPullBack = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 140:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackActiveDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 141:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackItemId = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 142:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLoginDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 143's key bytes are 0xF8 0x08: 143 mod 16 = 15, giving 128 + 120 = 248.
                  // Fields 143 to 167 are all integers read with the same 32-bit truncation.
                  case 143:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_Gold = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 144's key bytes are 0x80 0x09.
                  case 144:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_Silver = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 145:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_BindYB = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 146:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_ItemId1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 147:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_ItemCount1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 148:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_Gold = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 149:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_Silver = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 150:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_BindYB = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 151:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_ItemId1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 152:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_ItemCount1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 153:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_Gold = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 154:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_Silver = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 155:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_BindYB = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 156:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_ItemId1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 157:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_ItemCount1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 158:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_Gold = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 159:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_Silver = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 160's key bytes are 0x80 0x0A, since 160 / 16 = 10.
                  case 160:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_BindYB = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 161:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_ItemId1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 162:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_ItemCount1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 163:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_Gold = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 164:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_Silver = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 165:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_BindYB = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 166:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_ItemId1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 167:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_ItemCount1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 168 to 170 are booleans, between two integer runs.
                  case 168:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openmanualchangetobigworld = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 169:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openSoarPreheat = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 170:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openequippolish = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 171 to 180 are all integers again. Their key bytes run from 0xD8 0x0A
                  // for field 171 up to 0xA0 0x0B for field 180.
                  case 171:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_ItemId2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 172:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin1_ItemCount2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 173:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_ItemId2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 174:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin2_ItemCount2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 175:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_ItemId2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 176:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin3_ItemCount2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 177:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_ItemId2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 178:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin4_ItemCount2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 179:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_ItemId2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 180:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BackLogin5_ItemCount2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 181 is a boolean. Fields 182 to 188 that follow are integers.
                  case 181:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openswordteam = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 182:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPOpenDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 183:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPStartTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 184:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPPrepareTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 185:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPVerifyTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 186:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPSignUpTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 187:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPMatchTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 188:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPPEndTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 189:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openBWPP = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 190:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPVPNeedLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 191:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenMoShenJiangLin = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 192's key bytes are 0x80 0x0C. Fields 192 and 193 take the 64-bit cast,
                  // so values above 2147483647 keep their full size.
                  case 192:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.YanHuaRankStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 193:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.YanHuaRankEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 194:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openbigworldcopyscene = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 195:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ActivityMisLowLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 196:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.istodayshowpreheatred = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 197:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.StallReviewGMTime_Review = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 198:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.StallReviewGMTime_ReviewFail = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 199:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.StallReviewGMTime_Appeal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 200's key bytes are 0xC0 0x0C (128 + 8 * 8, then 12). Fields 201 to 206
                  // have no case and go to SkipKey.
                  case 200:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.StallReviewGMTime_AppealFail = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 207's key bytes are 0xF8 0x0C: 207 mod 16 = 15 and 207 / 16 = 12.
                  case 207:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.refineluckyequiplv = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 208:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.refineluckyplayerlv = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 209 to 212 have no case and are skipped. Field 213's key is 0xA8 0x0D
                  // (128 + 8 * 5 = 168, and 213 / 16 = 13).
                  case 213:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenFellowReceiveItemReplaceLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 214:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    // Field 214 is a boolean. Field 215 after it is an integer, and field 216 is a
                    // boolean again.
                    instance.TreasureOpen = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 215:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsMatrixActiveCountMax = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 216:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenBigWorldSceneBoss = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 217:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BigWorldSceneBossCreateTime1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 218:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BigWorldSceneBossCreateTime2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 219:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenCopySceneMasterPoint = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 220:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterPointPerCopyScene = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 221:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterPointPerYaoShou = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 222:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MasterPointYaoShouTimes = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 223 to 228 all use the 64-bit cast. A raw varint above
                  // 9223372036854775807 comes back negative, for example 18446744073709551615
                  // becomes -1.
                  case 223:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.RechargeScoreStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 224:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.RechargeScoreEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 225:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.RechargeScoreShopStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 226:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.RechargeScoreShopEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 227:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpringFestivalStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 228:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpringFestivalEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 229:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenMonsterNian = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 230:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenHongBaoSpringFestival = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 231 to 233 are also read as 64-bit values. Each is assigned on its own
                  // with no ordering check.
                  case 231:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ValentineStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 232:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ValentineEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 233:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ValentineRankEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 234:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenValentine = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 235:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isopendaycard3 = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 236:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openBWDragon = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 237 to 240 are integers with the 32-bit truncation.
                  case 237:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWDragonOpenDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 238:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWDragonStartTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 239:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWDragonEndTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 240:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWDragonMinLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 241:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.openItemCompensate = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 242:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGemSet = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 243 and 244 are 64-bit, while field 246 is read into an int. A value
                  // above 2147483647 written for field 246 is therefore not kept as written.
                  case 243:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.LanternFestivalStartDate = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 244:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.LanternFestivalEndDate = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 245:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenLanternFestival = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 246:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.LanternFestivalStartTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 247:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGemSlotLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 248:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ItemCompensateActiveness1 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 249:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ItemCompensateActiveness2 = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 250:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.LanternExamAnswerTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 251:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.LanternExamRefreshTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 252:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MaxLanternEaxmPerDay = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 253:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenForceGuildDigUpTheHatchet = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 254:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGetInfo = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 255:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenQRFunc = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 256's key bytes are 0x80 0x10, since 256 / 16 = 16.
                  case 256:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenRechargeScore = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 257:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenRechargeScoreShop = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 258:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenFashionColor = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 259:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenTransStone = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 260:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenCoupleCopyScene = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 261:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenTalismanFVElem = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 262:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.TalismanFVElemOpenLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 263:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ItemCompensateOpenLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 264:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.TalismanFVESwithCost = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 265:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenEquipGem = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 266:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenEquipGemLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 267:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSpiritsMultiMatrix = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 268:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsMultiMatrixOpenLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 269 and 270 take the 64-bit cast, like the other paired start and end
                  // fields above.
                  case 269:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.TreasureStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 270:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.TreasureEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 271:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWWildSceneShowPet = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 272:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenChangeSex = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 273:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChangeSexNeedMoney = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 274:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.BWPVPFinalNeedRound = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 275:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPetIllusion = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 276:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPetIllusionLv = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 277:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPetInherit = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 278:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenPetInheritLv = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 279:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenFamilyRecruit = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 280:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenFamilyUnion = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 281:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ProApprenticeCD = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 282:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ShowForbidAddFriend = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 283:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ShowRealeaseProbability = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 284:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenGuildStuffFight = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 285 to 290 are all integers read with the 32-bit truncation.
                  case 285:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightOpenDayOfWeekPre = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 286:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightBeginTimePre = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 287:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightEndTimePre = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 288:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightAwardTimePre = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 289:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightNeedLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 290:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightNoticeTimePre = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 291:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChangeProMinLv = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 292:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChangeProCD = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 293:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenSoulBody = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 294:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSoulBodyLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Fields 295 to 300 are all integers as well, each stored independently.
                  case 295:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightOpenDayOfWeekFinal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 296:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightBeginTimeFinal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 297:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightEndTimeFinal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 298:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightAwardTimeFinal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 299:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightNoticeTimeFinal = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 300:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChangeToNewPro = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 301:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenChangeToNewPro = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 302:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ShowOpenBoxKeyBtn = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 303 is the only length-delimited field here, with wire type 2. Its key
                  // bytes are 0xFA 0x12: 128 + 8 * 15 + 2 = 250, and 303 / 16 = 18.
                  case 303:
                    if(key.WireType != ProtocolBuffers.Wire.LengthDelimited)
                      break;
                    // ReadString reads a varint byte count and then that many bytes as UTF-8 text,
                    // so the length prefix also marks where the next key begins. For example, 0x02
                    // 0x61 0x62 yields "ab".
                    instance.RealeaseProbabilityUrl = ProtocolBuffers.ProtocolParser.ReadString(stream);
                    continue;
                  case 304:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.verifyCodeAnsTime = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 305:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.isOpenGemSlotLevelup = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 306:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.GuildStuffFightNeedItem = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 307:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenAnchor = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 308:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.AnchorEnterLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 309:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.AnchorSendGiftLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 310:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenChangePro = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 311:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SoulBodyGuijieMaxLockNum = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 312:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenBigWorldPvPView = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 313:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenChangeScenePKNotice = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Field 314 is read with the 64-bit cast, so values beyond the int range are
                  // kept.
                  case 314:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.AnchorGameId = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 315:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenSpiritsPairedActivity = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 316 and 317 also use the 64-bit cast. Field 318 that follows is an int.
                  case 316:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsPairedActivityStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 317:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsPairedActivityEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 318 closes this run. Fields 319 to 357 have no case and are passed to
                  // SkipKey.
                  case 318:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.SpiritsPairedActivityLevelLimit = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 358's key bytes are 0xB0 0x16: 128 + 8 * 6 = 176, and 358 / 16 = 22.
                  case 358:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenChessBoard = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  // Fields 359 and 360 are read as 64-bit values. Field 361 after them is an int.
                  case 359:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChessBoardStartTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 360:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChessBoardEndTime = (long) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 361:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.ChessBoardOpenLevel = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 362:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.OpenJusticeOrEvilActivity = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 363:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.JusticeOrEvilActivityLevelLimit = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 364:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsOpenMoneyTreeActivity = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                  case 365:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MoneyTreeActivityLevelLimit = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  case 366:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.MoneyTreeActivityTimesLimit = (int) ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                  // Field 367 is the highest field number handled. Its key bytes are 0xF8 0x16,
                  // since 367 mod 16 = 15 and 367 / 16 = 22.
                  case 367:
                    if(key.WireType != ProtocolBuffers.Wire.Varint)
                      break;
                    instance.IsStarPvPServer = ProtocolBuffers.ProtocolParser.ReadBool(stream);
                    continue;
                                  // SkipKey discards the value using the wire type from the key. A
                                  // varint is read through, Fixed64 and Fixed32 skip 8 and 4
                                  // bytes, and LengthDelimited skips its length prefix plus that
                                  // many bytes. This lets a message carry field numbers this
                                  // method has no case for.
                                  default:
                                      ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                      // This break leaves only the inner switch; the outer break
                                      // below finishes the step.
                                      break;
                              }
                              
                              // This ends the outer default branch. No code follows the outer
                              // switch, so the while loop goes straight on to read the next key
                              // byte.
                              break;
                      }
              }
            // Reached only through the end-of-stream break. The caller's object comes back with
            // every field decoded from the stream assigned.
            return instance;
            }
        }
}
