/*
 * Steps a cursor through a stream of 32-bit words and edits a table of packed 16-bit values. The
 * first six methods each read one object pointer from a fixed address and use the cursor kept at
 * its offset 376. Each consumes one command's operand words, changes the flag word at offset 4 or
 * fields at offsets 280 to 292, then moves or redirects the cursor, leaving 1 in V0. func_80016970
 * tests two fields of another object against one bit pattern. func_800169B0 collects records whose
 * key is in a zero-terminated list and unpacks the values they index into a zero-terminated array
 * of 20-byte entries. func_80016D34 walks such an array and packs values back with the same bit
 * layout.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001680C(CpuContext c, IMemory m) {
        // The cursor (offset 376) and a table of word addresses (offset 396) both live in the
        // object read from 9188 below the base. The word after the current one is an index into
        // that table, and the cursor is replaced by the selected entry. With index 3, the new
        // cursor is the word at table+12.
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.V1 = mp.ReadU32(c.V0 - 9188u);
        c.V0 = mp.ReadU32(c.V1 + 376u);
        c.V0 = mp.ReadU32(c.V0 + 4u);
        c.A0 = mp.ReadU32(c.V1 + 396u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = mp.ReadU32(c.V0 + 0u);
        mp.WriteU32(c.V1 + 376u, c.V0);
        c.V0 = 1u;
    }

    /// <summary>
    /// Consumes an 8-byte command. The operand word after the current one is ORed into the flag
    /// word at offset 4, and the cursor moves past both words. Example: flags 0x1 and operand 0x6
    /// give 0x7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016844_tl(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.V1 = mp.ReadU32(c.V0 - 9188u);
        c.A1 = mp.ReadU32(c.V1 + 376u);
        c.A0 = mp.ReadU32(c.V1 + 4u);
        c.V0 = c.A1;
        c.A1 = mp.ReadU32(c.A1 + 4u);
        c.V0 = c.V0 + 8u;
        mp.WriteU32(c.V1 + 376u, c.V0);
        c.V0 = 1u;
        c.A0 = c.A0 | c.A1;
        mp.WriteU32(c.V1 + 4u, c.A0);
    }

    /// <summary>
    /// Counterpart of func_80016844_tl. The operand at cursor+4 is inverted and ANDed into the flag
    /// word, which clears exactly its bits: flags 0x7 and operand 0x6 leave 0x1. An operand of 0
    /// leaves the flags unchanged, and the cursor again advances by 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016878(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.A0 = mp.ReadU32(c.V0 - 9188u);
        c.V1 = mp.ReadU32(c.A0 + 376u);
        c.V0 = c.V1;
        c.V1 = mp.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 + 8u;
        mp.WriteU32(c.A0 + 376u, c.V0);
        c.V0 = mp.ReadU32(c.A0 + 4u);
        c.V1 = ~(0u | c.V1);
        c.V0 = c.V0 & c.V1;
        mp.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = 1u;
    }

    /// <summary>
    /// Stores the operand word at cursor+4 into offset 280 of the object and skips the 8-byte
    /// command.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800168B4_tl(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.V1 = mp.ReadU32(c.V0 - 9188u);
        c.A0 = mp.ReadU32(c.V1 + 376u);
        c.V0 = c.A0;
        c.A0 = mp.ReadU32(c.A0 + 4u);
        c.V0 = c.V0 + 8u;
        mp.WriteU32(c.V1 + 376u, c.V0);
        c.V0 = 1u;
        mp.WriteU32(c.V1 + 280u, c.A0);
    }

    /// <summary>
    /// Consumes a 16-byte command. The halfwords at the start of the three operand words (cursor+4,
    /// +8 and +12) go to offsets 288, 290 and 292. Offset 284 is set to 24, and bit 512 is set in
    /// the flag word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800168E4_tl(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.V1 = mp.ReadU32(c.V0 - 9188u);
        c.A0 = mp.ReadU32(c.V1 + 376u);
        c.V0 = 24u;
        mp.WriteU32(c.V1 + 284u, c.V0);
        c.V0 = mp.ReadU16(c.A0 + 4u);
        mp.WriteU16(c.V1 + 288u, (ushort) c.V0);
        c.V0 = mp.ReadU16(c.A0 + 8u);
        mp.WriteU16(c.V1 + 290u, (ushort) c.V0);
        c.A1 = mp.ReadU16(c.A0 + 12u);
        c.V0 = mp.ReadU32(c.V1 + 4u);
        c.A0 = c.A0 + 16u;
        mp.WriteU32(c.V1 + 376u, c.A0);
        c.V0 = c.V0 | 512u;
        mp.WriteU32(c.V1 + 4u, c.V0);
        c.V0 = 1u;
        mp.WriteU16(c.V1 + 292u, (ushort) c.A1);
    }

    /// <summary>
    /// Replaces the flag state set by func_800168E4_tl: offset 284 becomes 40, bit 512 is cleared
    /// and bit 1024 is set. The command has no operand, so the cursor moves by only 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016938(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.A0 = mp.ReadU32(c.V0 - 9188u);
        c.V0 = 40u;
        mp.WriteU32(c.A0 + 284u, c.V0);
        c.V0 = mp.ReadU32(c.A0 + 4u);
        // 4294966783 has every bit set except 512, so the AND clears just that bit before 1024 is
        // ORed in.
        c.V1 = 4294966783u;
        c.V0 = c.V0 & c.V1;
        c.V1 = mp.ReadU32(c.A0 + 376u);
        c.V0 = c.V0 | 1024u;
        mp.WriteU32(c.A0 + 4u, c.V0);
        c.V0 = 1u;
        c.V1 = c.V1 + 4u;
        mp.WriteU32(c.A0 + 376u, c.V1);
    }

    /// <summary>
    /// Leaves a two-bit result in V0, taken from the object read at 8948 below the base. Bit 0 is
    /// set when the word at offset 1236, masked with 51 (bits 0, 1, 4 and 5), equals 18. Bit 1 is
    /// set the same way for the word at offset 1240. Bits outside the mask are ignored, so 0x12 and
    /// 0xD2 both match, while 0x32 does not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016970(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.V0 = 2148466688u;
        c.V1 = mp.ReadU32(c.V0 - 8948u);
        c.V0 = mp.ReadU32(c.V1 + 1236u);
        c.V0 = c.V0 & 51u;
        // XOR with 18 gives zero only on equality, and the compare against 1 turns that into 1 or
        // 0.
        c.V0 = c.V0 ^ 18u;
        c.A0 = c.V0 < 1 ? 1u : 0u;
        c.V0 = mp.ReadU32(c.V1 + 1240u);
        c.V1 = 18u;
        c.V0 = c.V0 & 51u;
        if (c.V0 == c.V1) {
            c.A0 = c.A0 | 2u;
        }
        c.V0 = c.A0;
    }

    /// <summary>
    /// Takes in A0 a list of signed 16-bit keys ending in 0. Leaves in V0 a new array of 20-byte
    /// entries, or 0 when no record matched. S0 to S3 and RA are saved in a 40-byte frame and
    /// restored before leaving.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800169B0(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.SP = c.SP - 40;
        mp.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        // The first call gets A0 = 1024 and A1 = 0. Its result, S3, serves as a list of record
        // pointers 4 bytes apart, and it is passed to func_800A42B4 on both exits.
        c.A0 = 1024u;
        c.V0 = 2148466688u;
        mp.WriteU32(c.SP + 16u, c.S0);
        c.S0 = mp.ReadU32(c.V0 - 4484u);
        c.A1 = 0u;
        mp.WriteU32(c.SP + 32u, c.RA);
        mp.WriteU32(c.SP + 28u, c.S3);
        mp.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147576288u;
        MediEvil_game.func_800A403C(c, m);
        c.S3 = c.V0;
        // The record count is the sum of the halfwords at offsets 8, 10, 12 and 14 of the
        // structure at offset 100. Records start at the address held in its offset 20 and are 20
        // bytes apart. Its offset 24 holds the base of a table with 8 bytes per entry.
        c.S0 = mp.ReadU32(c.S0 + 100u);
        c.V0 = mp.ReadU16(c.S0 + 8u);
        c.V1 = mp.ReadU16(c.S0 + 10u);
        c.A1 = mp.ReadU32(c.S0 + 20u);
        c.V0 = c.V0 + c.V1;
        c.V1 = mp.ReadU16(c.S0 + 12u);
        c.A0 = mp.ReadU16(c.S0 + 14u);
        c.V0 = c.V0 + c.V1;
        c.S1 = c.V0 + c.A0;
        // With a count of 0 or less, no record is scanned and the pointer list stays empty.
        if ((int)c.S1 <= 0) {
            c.A2 = c.S3;
        } else {
            c.A2 = c.S3;
            while (true) {
                Interrupts.Poll(c, m);
                // A key list whose first key is 0 skips the inner scan for every record.
                c.V0 = (uint)((short)mp.ReadU16(c.S2 + 0u));
                if (c.V0 != 0) {
                    c.A0 = c.S2;
                    do {
                        Interrupts.Poll(c, m);
                        c.V1 = mp.ReadU16(c.A1 + 8u);
                        c.V0 = (uint)((short)mp.ReadU16(c.A0 + 0u));
                        // Every key equal to the record's halfword at offset 8 appends the record
                        // once, so a key listed twice adds the record twice.
                        if (c.V1 == c.V0) {
                            mp.WriteU32(c.A2 + 0u, c.A1);
                            c.A2 = c.A2 + 4u;
                        }
                        c.A0 = c.A0 + 2u;
                        c.V0 = (uint)((short)mp.ReadU16(c.A0 + 0u));
                    } while (c.V0 != 0);
                }
                c.S1 = c.S1 - 1u;
                if ((int)c.S1 <= 0) {
                    break;
                }
                c.A1 = c.A1 + 20u;
            }
            c.A1 = c.A1 + 20u;
        }
        // The byte distance divided by 4 gives the match count n.
        c.V0 = c.A2 - c.S3;
        c.S1 = (uint)((int)c.V0 >> 2);
        if ((int)c.S1 <= 0) {
            c.V0 = c.S1 + 1;
            c.A0 = c.S3;
            c.RA = 2147577108u;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = 0u;
        } else {
            // The output size is (n + 1) * 20 bytes, built from shifts. For n = 3: 4 << 2 = 16,
            // plus 4 gives 20, and << 2 gives 80. The extra entry becomes the terminator.
            c.V0 = c.S1 + 1;
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 2;
            c.A1 = 0u;
            c.RA = 2147576456u;
            MediEvil_game.func_800A403C(c, m);
            c.A2 = c.S3;
            c.S2 = c.V0;
            c.A0 = c.S2;
            // A3 = 0xFFFFFFF8 masks off the low three bits of a byte. A0 walks the output entries
            // and A1 sits at entry+18, so A1 - 14 through A1 + 0 address entry bytes 4 through 18.
            c.A3 = 4294967288u;
            c.A1 = c.S2 + 18u;
            while (true) {
                Interrupts.Poll(c, m);
                // Each entry stores the record pointer at +0. For the record's index halfwords at
                // offsets 0, 2 and 4, the 16-bit value at +6 of table entry index*8 is unpacked
                // into three bytes. These land at entry +4/+5/+6, +8/+9/+10 and +12/+13/+14.
                c.V0 = mp.ReadU32(c.A2 + 0u);
                mp.WriteU32(c.A0 + 0u, c.V0);
                c.V0 = mp.ReadU16(c.V0 + 0u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                // First byte: bits 3 to 7 of the value's low byte.
                c.V0 = mp.ReadU8(c.V0 + 6u);
                c.V0 = c.V0 & c.A3;
                mp.WriteU8(c.A1 - 14u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V0 + 0u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((short)mp.ReadU16(c.V0 + 6u));
                // Second byte: bits 11 to 15 move down to bits 3 to 7. The mask clears the sign
                // extension, so the arithmetic shift gives at most 248.
                c.V0 = c.V0 & 63488u;
                c.V0 = (uint)((int)c.V0 >> 8);
                mp.WriteU8(c.A1 - 13u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V1 = mp.ReadU16(c.V0 + 0u);
                c.V0 = mp.ReadU32(c.S0 + 24u);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.V0;
                c.V0 = mp.ReadU16(c.V1 + 6u);
                c.V1 = mp.ReadU8(c.V1 + 6u);
                // Third byte: bits 8 to 10 become bits 5 to 7, and bits 0 and 1 become bits 3 and
                // 4. Example: the value 0x8318 unpacks to 0x18, 0x80 and 0x60.
                c.V0 = c.V0 & 1792u;
                c.V0 = c.V0 >> 3;
                c.V1 = c.V1 & 3u;
                c.V1 = c.V1 << 3;
                c.V0 = c.V0 | c.V1;
                mp.WriteU8(c.A1 - 12u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V0 + 2u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = mp.ReadU8(c.V0 + 6u);
                c.V0 = c.V0 & c.A3;
                mp.WriteU8(c.A1 - 10u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V0 + 2u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((short)mp.ReadU16(c.V0 + 6u));
                c.V0 = c.V0 & 63488u;
                c.V0 = (uint)((int)c.V0 >> 8);
                mp.WriteU8(c.A1 - 9u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V1 = mp.ReadU16(c.V0 + 2u);
                c.V0 = mp.ReadU32(c.S0 + 24u);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.V0;
                c.V0 = mp.ReadU16(c.V1 + 6u);
                c.V1 = mp.ReadU8(c.V1 + 6u);
                c.V0 = c.V0 & 1792u;
                c.V0 = c.V0 >> 3;
                c.V1 = c.V1 & 3u;
                c.V1 = c.V1 << 3;
                c.V0 = c.V0 | c.V1;
                mp.WriteU8(c.A1 - 8u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V0 + 4u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = mp.ReadU8(c.V0 + 6u);
                c.V0 = c.V0 & c.A3;
                mp.WriteU8(c.A1 - 6u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V0 + 4u);
                c.V1 = mp.ReadU32(c.S0 + 24u);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((short)mp.ReadU16(c.V0 + 6u));
                c.V0 = c.V0 & 63488u;
                c.V0 = (uint)((int)c.V0 >> 8);
                mp.WriteU8(c.A1 - 5u, (byte) c.V0);
                c.V0 = mp.ReadU32(c.A0 + 0u);
                c.V1 = mp.ReadU16(c.V0 + 4u);
                c.V0 = mp.ReadU32(c.S0 + 24u);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.V0;
                c.V0 = mp.ReadU16(c.V1 + 6u);
                c.V1 = mp.ReadU8(c.V1 + 6u);
                c.V0 = c.V0 & 1792u;
                c.V0 = c.V0 >> 3;
                c.V1 = c.V1 & 3u;
                c.V1 = c.V1 << 3;
                c.V0 = c.V0 | c.V1;
                mp.WriteU8(c.A1 - 4u, (byte) c.V0);
                c.V1 = mp.ReadU32(c.A0 + 0u);
                c.V0 = mp.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 & 1u;
                // Bit 0 of the record's halfword at offset 10 marks a fourth index at offset 6,
                // which is unpacked into entry +16/+17/+18. Without that bit, those bytes are not
                // written.
                if (c.V0 != 0) {
                    c.V0 = mp.ReadU16(c.V1 + 6u);
                    c.V1 = mp.ReadU32(c.S0 + 24u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mp.ReadU8(c.V0 + 6u);
                    c.V0 = c.V0 & c.A3;
                    mp.WriteU8(c.A1 - 2u, (byte) c.V0);
                    c.V0 = mp.ReadU32(c.A0 + 0u);
                    c.V0 = mp.ReadU16(c.V0 + 6u);
                    c.V1 = mp.ReadU32(c.S0 + 24u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((short)mp.ReadU16(c.V0 + 6u));
                    c.V0 = c.V0 & 63488u;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    mp.WriteU8(c.A1 - 1u, (byte) c.V0);
                    c.V0 = mp.ReadU32(c.A0 + 0u);
                    c.V1 = mp.ReadU16(c.V0 + 6u);
                    c.V0 = mp.ReadU32(c.S0 + 24u);
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mp.ReadU16(c.V1 + 6u);
                    c.V1 = mp.ReadU8(c.V1 + 6u);
                    c.V0 = c.V0 & 1792u;
                    c.V0 = c.V0 >> 3;
                    c.V1 = c.V1 & 3u;
                    c.V1 = c.V1 << 3;
                    c.V0 = c.V0 | c.V1;
                    mp.WriteU8(c.A1 + 0u, (byte) c.V0);
                }
                c.S1 = c.S1 - 1u;
                c.A2 = c.A2 + 4u;
                c.A1 = c.A1 + 20u;
                if ((int)c.S1 <= 0) {
                    break;
                }
                c.A0 = c.A0 + 20u;
            }
            // The loop stops with A0 on the last filled entry, so one more step of 20 reaches the
            // spare entry, whose +0 is zeroed to end the array.
            c.A0 = c.A0 + 20u;
            mp.WriteU32(c.A0 + 0u, 0u);
            c.A0 = c.S3;
            c.RA = 2147577092u;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = c.S2;
        }
        c.RA = mp.ReadU32(c.SP + 32u);
        c.S3 = mp.ReadU32(c.SP + 28u);
        c.S2 = mp.ReadU32(c.SP + 24u);
        c.S1 = mp.ReadU32(c.SP + 20u);
        c.S0 = mp.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Walks a zero-terminated array of 20-byte entries laid out like those func_800169B0 leaves in
    /// V0, passed in A0. It rewrites the value at +6 of each table entry that the records index.
    /// A1, A2 and A3 carry three values. A fifth argument is read from the caller's stack (old
    /// SP+16, seen here as SP+32) into S0, which selects the mode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D34(CpuContext c, IMemory m) {
        var mp = (PSMemory) m; c.SP = c.SP - 16;
        c.V0 = 2148466688u;
        c.V0 = mp.ReadU32(c.V0 - 4484u);
        c.T4 = c.A0;
        mp.WriteU32(c.SP + 8u, c.S0);
        c.S0 = mp.ReadU32(c.SP + 32u);
        mp.WriteU32(c.SP + 12u, c.S1);
        c.T9 = mp.ReadU32(c.V0 + 100u);
        // Mode 0 packs A1, A2 and A3 once into T8. Any value whose signed low 16 bits are 256 or
        // more becomes 255 first. Example: 255, 128 and 64 pack as 248 | 0x8000 | 512 = 33528.
        if (c.S0 != 0u)
        {
            c.T0 = c.A1;
        }
        else
        {
            c.T0 = c.A1;
            c.V0 = c.A1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 0u, (byte) c.V0);
            } else {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 0u, (byte) c.T0);
            }
            c.V0 = c.A2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 1u, (byte) c.V0);
            } else {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 1u, (byte) c.A2);
            }
            c.V0 = c.A3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 2u, (byte) c.V0);
            } else {
                c.V0 = 255u;
                mp.WriteU8(c.SP + 2u, (byte) c.A3);
            }
            // This packing is the inverse of the unpacking in func_800169B0. The first byte keeps
            // bits 3 to 7 in place, and the second byte's bits 3 to 7 go to bits 11 to 15. The
            // third byte's bits 5 to 7 go to bits 8 to 10, and its bits 3 and 4 go to bits 0 and
            // 1. The low three bits of each byte are lost, so 0x18, 0x80 and 0x60 give back
            // 0x8318.
            c.A0 = mp.ReadU8(c.SP + 2u);
            c.V1 = mp.ReadU8(c.SP + 0u);
            c.V0 = mp.ReadU8(c.SP + 1u);
            c.A1 = c.A0 & 24u;
            c.A1 = c.A1 >> 3;
            c.V1 = c.V1 & 248u;
            c.V0 = c.V0 & 248u;
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 | c.V0;
            c.A0 = c.A0 & 224u;
            c.A0 = c.A0 << 3;
            c.V1 = c.V1 | c.A0;
            c.T8 = c.A1 | c.V1;
        }
        // An array whose first entry is 0 leaves the table untouched.
        c.V0 = mp.ReadU32(c.T4 + 0u);
        if (c.V0 == 0u) {
            c.V0 = c.T0 << 16;
        } else {
            c.V0 = c.T0 << 16;
            // T7, T6 and T5 are the sign-extended low halves of A1, A2 and A3, used as factors in
            // the scaling mode.
            c.T7 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A2 << 16;
            c.T6 = (uint)((int)c.V0 >> 16);
            c.A3 = c.A3 << 16;
            do {
                Interrupts.Poll(c, m);
                c.V1 = mp.ReadU32(c.T4 + 0u);
                c.V0 = mp.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 & 1u;
                // T1 is the last index slot: 2 for three indices, or 3 when bit 0 of the record's
                // offset 10 is set. T3 and T0 start at that slot's halfword in the record and its
                // bytes in the entry. They step back by 2 and 4 until slot 0 is done.
                if (c.V0 == 0u) {
                    c.T1 = 2u;
                } else {
                    c.T1 = 3u;
                }
                c.V0 = c.T1 << 1;
                c.T3 = c.V1 + c.V0;
                if ((int)c.T1 >= 0) {
                    c.T5 = (uint)((int)c.A3 >> 16);
                    c.V0 = c.T1 << 2;
                    c.T0 = c.V0 + c.T4;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mp.ReadU16(c.T3 + 0u);
                        c.V1 = mp.ReadU32(c.T9 + 24u);
                        c.V0 = c.V0 << 3;
                        // Mode 0 writes the same packed T8 to every indexed table entry.
                        if (c.S0 == 0u) {
                            c.T2 = c.V1 + c.V0;
                            mp.WriteU16(c.T2 + 6u, (ushort) c.T8);
                        } else {
                            c.T2 = c.V1 + c.V0;
                            c.V0 = mp.ReadU8(c.T0 + 4u);
                            // The scaling mode multiplies each saved byte by its factor and shifts
                            // right by 7, so a factor of 128 keeps the byte unchanged. A byte of
                            // 200 gives 100 with factor 64, 200 with factor 128, and 400 with
                            // factor 256, which is clamped to 255.
                            long redProduct = (long)(int)c.V0 * (long)(int)c.T7;
                            c.LO = (uint)redProduct;
                            c.HI = (uint)(redProduct >> 32);
                            c.S1 = c.LO;
                            c.A0 = (uint)((int)c.S1 >> 7);
                            c.V0 = (int)c.A0 < 256 ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.V1 = 255u;
                            } else {
                                c.V1 = 255u;
                                c.V1 = c.A0;
                            }
                            mp.WriteU8(c.SP + 0u, (byte) c.V1);
                            c.V0 = mp.ReadU8(c.T0 + 5u);
                            long greenProduct = (long)(int)c.V0 * (long)(int)c.T6;
                            c.LO = (uint)greenProduct;
                            c.HI = (uint)(greenProduct >> 32);
                            c.S1 = c.LO;
                            c.A0 = (uint)((int)c.S1 >> 7);
                            c.V0 = (int)c.A0 < 256 ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.A2 = 255u;
                            } else {
                                c.A2 = 255u;
                                c.A2 = c.A0;
                            }
                            mp.WriteU8(c.SP + 1u, (byte) c.A2);
                            c.V0 = mp.ReadU8(c.T0 + 6u);
                            long blueProduct = (long)(int)c.V0 * (long)(int)c.T5;
                            c.LO = (uint)blueProduct;
                            c.HI = (uint)(blueProduct >> 32);
                            c.S1 = c.LO;
                            c.A0 = (uint)((int)c.S1 >> 7);
                            c.V0 = (int)c.A0 < 256 ? 1u : 0u;
                            if (c.V0 == 0u) {
                                c.A1 = 255u;
                            } else {
                                c.A1 = 255u;
                                c.A1 = c.A0;
                            }
                            // The three scaled bytes are repacked with the mode-0 layout and
                            // written to the table entry. The stack bytes at SP+0 to SP+2 only
                            // hold scratch copies.
                            c.A0 = c.A1 & 24u;
                            c.A0 = c.A0 >> 3;
                            c.V1 = c.V1 & 248u;
                            c.V0 = c.A2 & 248u;
                            c.V0 = c.V0 << 8;
                            c.V1 = c.V1 | c.V0;
                            c.V0 = c.A1 & 224u;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V1 | c.V0;
                            c.A0 = c.A0 | c.V1;
                            mp.WriteU8(c.SP + 2u, (byte) c.A1);
                            mp.WriteU16(c.T2 + 6u, (ushort) c.A0);
                        }
                        c.T0 = c.T0 - 4u;
                        c.T1 = c.T1 - 1u;
                        if ((int)c.T1 < 0) {
                            break;
                        }
                        c.T3 = c.T3 - 2u;
                    }
                    c.T3 = c.T3 - 2u;
                }
                // Moves to the next 20-byte entry; the loop ends at the entry whose +0 is 0.
                c.T4 = c.T4 + 20u;
                c.V0 = mp.ReadU32(c.T4 + 0u);
            } while (c.V0 != 0u);
        }
        // S1 and S0 were saved on entry because the scaling path uses S1 for products and S0 holds
        // the mode.
        c.S1 = mp.ReadU32(c.SP + 12u);
        c.S0 = mp.ReadU32(c.SP + 8u);
        c.SP = c.SP + 16;
    }
}
