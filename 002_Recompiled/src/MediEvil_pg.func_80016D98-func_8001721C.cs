/*
 * Three routines work on the emulated CPU registers and memory, using the scratch-pad at
 * 0x1F800000 and globals near 0x800F0000 as shared state. func_80016D98 loads a matrix and
 * translation into the GTE and projects each 0x28-byte input record with RTPS. For each record
 * whose depth is in range, it writes a screen-space quad and halved colours into a parallel
 * 0x28-byte output array, and links that entry into a depth-indexed list. func_8001712C flags an
 * object, passes two stack vectors to func_800B2B68 and adds a large enough result into a 12-bit
 * halfword. func_8001721C fills a stack parameter block, sets an identity matrix and a translation
 * in a block returned by func_800A403C, and passes both to func_800534A4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_pg {

    /// <summary>
    /// A0 points to a structure: its word at +8 leads to a header, and its pointer array at +0xC,
    /// indexed by the scratch-pad word at +4, gives the output array S0. A1 is kept in A2 and is
    /// only passed to func_80055954. Nothing is written if bit 0x40 of the header halfword at +0xA
    /// is set, if bit 4 of the halfword at S2+2 is set, or if the record count is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D98(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x40;
        c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
        c.V0 = mem.ReadU32(c.V0 + 0x4u);
        c.A2 = c.A1;
        mem.WriteU32(c.SP + 0x3Cu, c.RA);
        mem.WriteU32(c.SP + 0x38u, c.S4);
        mem.WriteU32(c.SP + 0x34u, c.S3);
        mem.WriteU32(c.SP + 0x30u, c.S2);
        mem.WriteU32(c.SP + 0x2Cu, c.S1);
        mem.WriteU32(c.SP + 0x28u, c.S0);
        c.A1 = mem.ReadU32(c.A0 + 0x8u);
        // Entries are 4 bytes, so an index of 3 reads the pointer at A0+0xC+12.
        c.V0 = c.V0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800F0000u;  // lui v0, 0x800F (disasm literal)
        c.S0 = mem.ReadU32(c.A0 + 0xCu);
        // A0 becomes the base of a word table at 0x800EDD94. The word at S2+0x30 indexes it to
        // give S4, whose bytes +2 and +3 later set the base half-width and half-height.
        c.A0 = mem.ReadU32(c.V0 - 0x226Cu);
        c.V0 = mem.ReadU16(c.A1 + 0xAu);
        c.S2 = mem.ReadU32(c.A1 + 0x2Cu);
        c.V0 = c.V0 & 0x40u;
        // S3 walks the input records and S1 holds their count (the halfword at S2+0x18).
        c.S3 = mem.ReadU32(c.S2 + 0x20u);
        c.V1 = mem.ReadU32(c.S2 + 0x30u);
        c.S1 = mem.ReadU16(c.S2 + 0x18u);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A0;
        c.S4 = mem.ReadU32(c.V1);
        if (c.V0 == 0u) {
            c.V0 = mem.ReadU16(c.S2 + 0x2u);
            c.V0 = c.V0 & 0x4u;
            if (c.V0 != 0u) {
                c.V0 = 0x800F0000u;  // lui v0, 0x800F (disasm literal)
            } else {
                c.V0 = 0x800F0000u;  // lui v0, 0x800F (disasm literal)
                // The word at 0x800EDBA0 chooses how the transform is prepared. Nonzero copies a
                // fixed 0x20-byte block from 0x800EEDFC into the buffer addressed by
                // scratch-pad+0x34. Zero calls func_80055954 with the caller's A1 instead.
                c.V0 = mem.ReadU32(c.V0 - 0x2460u);
                if (c.V0 != 0u) {
                    c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
                } else {
                    c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
                    c.A0 = c.A2;
                    c.RA = 0x80016E30u;
                    MediEvil_game.func_80055954(c, m);
                    c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
                    goto L_800170E0;
                }
                c.V1 = 0x800F0000u;  // lui v1, 0x800F (disasm literal)
                c.A0 = mem.ReadU32(c.V0 + 0x34u);
                c.V0 = mem.ReadU32(c.V1 - 0x1204u);
                c.V1 = c.V1 - 0x1204u;
                mem.WriteU32(c.A0, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x4u);
                mem.WriteU32(c.A0 + 0x4u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x8u);
                mem.WriteU32(c.A0 + 0x8u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0xCu);
                mem.WriteU32(c.A0 + 0xCu, c.V0);
                // Only the low halfword at +0x10 is copied, so the upper half of the word later
                // loaded into control register 4 keeps the buffer's previous contents.
                c.V0 = mem.ReadU16(c.V1 + 0x10u);
                mem.WriteU16(c.A0 + 0x10u, unchecked((ushort)c.V0));
                c.V0 = mem.ReadU32(c.V1 + 0x14u);
                mem.WriteU32(c.A0 + 0x14u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x18u);
                mem.WriteU32(c.A0 + 0x18u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x1Cu);
                mem.WriteU32(c.A0 + 0x1Cu, c.V0);
                c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
            L_800170E0:;
                // Both paths arrive with V0 at the scratch-pad base. The buffer at
                // scratch-pad+0x34 is read as eight words into GTE control registers 0–7: the 3x3
                // rotation matrix (0–4) and the translation vector (5–7) that RTPS uses.
                c.V0 = c.V0 + 0x34u;
                c.T7 = mem.ReadU32(c.V0);
                c.T4 = mem.ReadU32(c.T7);
                c.T5 = mem.ReadU32(c.T7 + 0x4u);
                Gte.WriteControl(0, c.T4, 0x80016EB8u);
                Gte.WriteControl(1, c.T5, 0x80016EBCu);
                c.T4 = mem.ReadU32(c.T7 + 0x8u);
                c.T5 = mem.ReadU32(c.T7 + 0xCu);
                c.T6 = mem.ReadU32(c.T7 + 0x10u);
                Gte.WriteControl(2, c.T4, 0x80016ECCu);
                Gte.WriteControl(3, c.T5, 0x80016ED0u);
                Gte.WriteControl(4, c.T6, 0x80016ED4u);
                c.T4 = mem.ReadU32(c.T7 + 0x14u);
                c.T5 = mem.ReadU32(c.T7 + 0x18u);
                Gte.WriteControl(5, c.T4, 0x80016EE0u);
                c.T6 = mem.ReadU32(c.T7 + 0x1Cu);
                Gte.WriteControl(6, c.T5, 0x80016EE8u);
                Gte.WriteControl(7, c.T6, 0x80016EECu);
                // S1 is decremented before the body and tested before each further decrement, so a
                // count of 3 runs the body three times (S1 goes 2, 1, 0), and a count of 0 skips
                // the loop.
                c.V0 = c.S1;
                if (c.V0 == 0u) {
                    c.S1 = c.S1 - 0x1u;
                } else {
                    c.S1 = c.S1 - 0x1u;
                    // T2 and T3 split a list word into its low 24-bit link and its top byte.
                    c.T2 = 0xFF0000u;
                    c.T2 = c.T2 | 0xFFFFu;
                    c.T3 = 0xFF000000u;
                    // Four cursors advance together by 0x28 per record: S3 and T0 (S3+0x20) in the
                    // input, S0 and A2 (S0+0x1A) in the output. Stores relative to A2 therefore
                    // land at fixed offsets in the current output entry.
                    c.A2 = c.S0 + 0x1Au;
                    c.T0 = c.S3 + 0x20u;
                    while (true) {
                        // Interrupts are polled once per record, including records that are
                        // skipped.
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.T0);
                        // A zero word at input +0x20 skips the record. The same word later shrinks
                        // the quad.
                        if (c.V0 != 0u) {
                            // The vertex is assembled on the stack from the signed halfwords at
                            // input +2, +6 and +0xA, then loaded as GTE data registers 0 (x, y)
                            // and 1 (z).
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x2u);
                            mem.WriteU16(c.SP + 0x10u, unchecked((ushort)c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 0x1Au);
                            mem.WriteU16(c.SP + 0x12u, unchecked((ushort)c.V0));
                            c.V0 = (uint)(short)mem.ReadU16(c.T0 - 0x16u);
                            mem.WriteU16(c.SP + 0x14u, unchecked((ushort)c.V0));
                            c.V0 = c.SP + 0x10u;
                            uint __verbW_0 = mem.ReadU32(c.V0);
                            Gte.Write(0, __verbW_0);
                            uint __verbW_1 = mem.ReadU32(c.V0 + 0x4u);
                            Gte.Write(1, __verbW_1);
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 0x20u;
                            // Data register 19 read back after RTPS is SZ3, the transformed depth.
                            uint __verbR_2 = Gte.Read(19);
                            mem.WriteU32(c.V0, __verbR_2);
                            c.V0 = mem.ReadU32(c.SP + 0x20u);
                            // The depth is biased by -50. It is kept only if it is at least 3 and,
                            // compared signed, below the halfword limit at scratch-pad+0x8E. For
                            // example, SZ3 = 100 gives 50, which passes when the limit exceeds 50.
                            // The biased value is stored either way and later indexes the link
                            // table.
                            c.A1 = c.V0 - 0x32u;
                            c.V0 = (uint)((int)c.A1 < 0x3 ? 1 : 0);
                            if (c.V0 != 0u) {
                                mem.WriteU32(c.SP + 0x20u, c.A1);
                            } else {
                                mem.WriteU32(c.SP + 0x20u, c.A1);
                                c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
                                c.V0 = mem.ReadU16(c.V0 + 0x8Eu);
                                c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    // Half-width T1 = (S4 byte +2 + input byte +0x27 + 2) × word
                                    // at S2+0x2C ÷ biased depth, multiplied signed but divided
                                    // unsigned. The depth is at least 3 here, so the zero guard
                                    // never trips. For example, 10 + 4 + 2 = 16, with scale 200
                                    // and depth 100, gives 32.
                                    c.A3 = mem.ReadU8(c.T0 + 0x7u);
                                    c.V0 = mem.ReadU8(c.S4 + 0x2u);
                                    c.A0 = mem.ReadU32(c.S2 + 0x2Cu);
                                    c.V1 = c.A3 + 0x2u;
                                    c.V0 = c.V0 + c.V1;
                                    long __mulDW0 = (long)(int)c.V0 * (long)(int)c.A0;
                                    c.LO = (uint)__mulDW0;
                                    c.HI = (uint)(__mulDW0 >> 32);
                                    c.V0 = c.LO;
                                    if (c.A1 != 0u) { c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1; }
                                    c.T1 = c.LO;
                                    c.V0 = c.T1 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    // The sign-extended low 16 bits of the half-width must be
                                    // below 0x60 (96); otherwise nothing is written for this
                                    // record.
                                    c.V0 = (uint)((int)c.V0 < 0x60 ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        // Half-height uses S4 byte +3 plus the same input byte,
                                        // without the +2, scaled the same way.
                                        c.V0 = mem.ReadU8(c.S4 + 0x3u);
                                        c.V0 = c.V0 + c.A3;
                                        long __mulDW1 = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)__mulDW1;
                                        c.HI = (uint)(__mulDW1 >> 32);
                                        c.V0 = c.LO;
                                        if (c.A1 != 0u) { c.LO = c.V0 / c.A1; c.HI = c.V0 % c.A1; }
                                        c.A0 = c.LO;
                                        c.V0 = c.SP + 0x18u;
                                        // Data register 14 is SXY2, the projected screen x and y.
                                        // It is stored to SP+0x18 and also passed to
                                        // NativeProjection.Store.
                                        uint __verbR_3 = Gte.Read(14);
                                        uint __verbA_3 = c.V0;
                                        mem.WriteU32(__verbA_3, __verbR_3);
                                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, __verbA_3, __verbR_3, false);
                                        // The colour bytes at input +0x24..+0x26 are halved into
                                        // output +4..+6.
                                        c.V0 = mem.ReadU8(c.T0 + 0x4u);
                                        c.V0 = c.V0 >>> 1;
                                        mem.WriteU8(c.A2 - 0x16u, unchecked((byte)c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 0x5u);
                                        c.V0 = c.V0 >>> 1;
                                        mem.WriteU8(c.A2 - 0x15u, unchecked((byte)c.V0));
                                        c.V0 = mem.ReadU8(c.T0 + 0x6u);
                                        c.V0 = c.V0 >>> 1;
                                        mem.WriteU8(c.A2 - 0x14u, unchecked((byte)c.V0));
                                        // Shrink factor = ((halfword at S2+0x1E − 2 × input word
                                        // +0x20) >>> 5) + 1, in unsigned arithmetic. For example,
                                        // 100 and 10 give (80 >>> 5) + 1 = 3. Both half-extents
                                        // are multiplied by it. When twice the word exceeds the
                                        // halfword, the difference wraps to a large value.
                                        c.V1 = mem.ReadU32(c.T0);
                                        c.V0 = mem.ReadU16(c.S2 + 0x1Eu);
                                        c.V1 = c.V1 << 1;
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 >>> 5;
                                        c.V0 = c.V0 + 0x1u;
                                        long __mulDW2 = (long)(int)c.T1 * (long)(int)c.V0;
                                        c.LO = (uint)__mulDW2;
                                        c.HI = (uint)(__mulDW2 >> 32);
                                        c.V1 = c.LO;
                                        long __mulDW3 = (long)(int)c.A0 * (long)(int)c.V0;
                                        c.LO = (uint)__mulDW3;
                                        c.HI = (uint)(__mulDW3 >> 32);
                                        // The corners go to four x,y halfword pairs 8 bytes apart
                                        // at output +8, +0x10, +0x18 and +0x20: (x−w, y−h), (x+w,
                                        // y−h), (x−w, y+h), (x+w, y+h), where w and h are the
                                        // scaled half-extents.
                                        c.V0 = mem.ReadU16(c.SP + 0x18u);
                                        c.V0 = c.V0 - c.V1;
                                        mem.WriteU16(c.A2 - 0x12u, unchecked((ushort)c.V0));
                                        mem.WriteU16(c.A2 - 0x2u, unchecked((ushort)c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 0x18u);
                                        c.V0 = c.V0 + c.V1;
                                        mem.WriteU16(c.A2 - 0xAu, unchecked((ushort)c.V0));
                                        mem.WriteU16(c.A2 + 0x6u, unchecked((ushort)c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 0x1Au);
                                        c.A0 = c.LO;
                                        c.V0 = c.V0 - c.A0;
                                        mem.WriteU16(c.A2 - 0x10u, unchecked((ushort)c.V0));
                                        mem.WriteU16(c.A2 - 0x8u, unchecked((ushort)c.V0));
                                        c.V0 = mem.ReadU16(c.SP + 0x1Au);
                                        c.V0 = c.V0 + c.A0;
                                        mem.WriteU16(c.A2 + 0x8u, unchecked((ushort)c.V0));
                                        mem.WriteU16(c.A2 + 0x0u, unchecked((ushort)c.V0));
                                        c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
                                        // The output entry is linked at the head of the list for
                                        // its depth. The table at scratch-pad+0x9C is indexed by
                                        // biased depth × 4. The entry's first word keeps its top
                                        // byte and takes the slot's old 24-bit link. The slot then
                                        // keeps its top byte and takes the low 24 bits of S0's
                                        // address.
                                        c.A0 = mem.ReadU32(c.SP + 0x20u);
                                        c.V0 = mem.ReadU32(c.V0 + 0x9Cu);
                                        c.V1 = mem.ReadU32(c.S0);
                                        c.A0 = c.A0 << 2;
                                        c.A0 = c.A0 + c.V0;
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T3;
                                        c.V0 = c.V0 & c.T2;
                                        c.V1 = c.V1 | c.V0;
                                        mem.WriteU32(c.S0, c.V1);
                                        c.V0 = mem.ReadU32(c.A0);
                                        c.V1 = c.S0 & c.T2;
                                        c.V0 = c.V0 & c.T3;
                                        c.V0 = c.V0 | c.V1;
                                        mem.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        c.T0 = c.T0 + 0x28u;
                        c.S3 = c.S3 + 0x28u;
                        c.A2 = c.A2 + 0x28u;
                        c.S0 = c.S0 + 0x28u;
                        c.V0 = c.S1;
                        if (c.V0 == 0u) break;
                        c.S1 = c.S1 - 0x1u;
                    }
                    // This decrement leaves S1 at 0xFFFFFFFF, which the epilogue overwrites from
                    // the stack.
                    c.S1 = c.S1 - 0x1u;
                }
            }
        }
        // The saved registers are reloaded and the 0x40-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 0x3Cu);
        c.S4 = mem.ReadU32(c.SP + 0x38u);
        c.S3 = mem.ReadU32(c.SP + 0x34u);
        c.S2 = mem.ReadU32(c.SP + 0x30u);
        c.S1 = mem.ReadU32(c.SP + 0x2Cu);
        c.S0 = mem.ReadU32(c.SP + 0x28u);
        c.SP = c.SP + 0x40u;
    }

    /// <summary>
    /// Works on the object whose pointer sits at +0x530 of the structure addressed by the word at
    /// 0x800EDB3C. If its flag word at +0x50 has bit 0x800 or 0x100000 set, it returns at once.
    /// Otherwise it sets bits 0x800 and 0x10, so later calls exit early while bit 0x800 stays set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001712C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x800F0000u;  // lui v0, 0x800F (disasm literal)
        c.A0 = mem.ReadU32(c.V0 - 0x24C4u);
        c.SP = c.SP - 0x28u;
        mem.WriteU32(c.SP + 0x24u, c.RA);
        mem.WriteU32(c.SP + 0x20u, c.S0);
        c.S0 = mem.ReadU32(c.A0 + 0x530u);
        c.V1 = 0x100000u;
        c.V0 = mem.ReadU32(c.S0 + 0x50u);
        c.V1 = c.V1 | 0x800u;
        c.V0 = c.V0 & c.V1;
        c.V1 = c.S0;
        if (c.V0 != 0u) goto L_800171B0;
        c.V0 = mem.ReadU32(c.V1 + 0x50u);
        c.V0 = c.V0 | 0x810u;
        mem.WriteU32(c.V1 + 0x50u, c.V0);
        // Two three-halfword vectors are built on the stack. SP+0x10 holds the object's halfwords
        // at +0x14, +0x1A and +0x20. SP+0x18 holds the halfwords at +4, +0xA and +0x10 of the
        // structure addressed by the word at 0x800EDC18. A0 and A1 point at them for
        // func_800B2B68.
        c.V0 = mem.ReadU16(c.S0 + 0x14u);
        mem.WriteU16(c.SP + 0x10u, unchecked((ushort)c.V0));
        c.V0 = mem.ReadU16(c.S0 + 0x1Au);
        mem.WriteU16(c.SP + 0x12u, unchecked((ushort)c.V0));
        c.V0 = 0x800F0000u;  // lui v0, 0x800F (disasm literal)
        c.A0 = mem.ReadU16(c.S0 + 0x20u);
        c.V1 = mem.ReadU32(c.V0 - 0x23E8u);
        mem.WriteU16(c.SP + 0x14u, unchecked((ushort)c.A0));
        c.V0 = mem.ReadU16(c.V1 + 0x4u);
        c.A1 = c.SP + 0x18u;
        mem.WriteU16(c.SP + 0x18u, unchecked((ushort)c.V0));
        c.V0 = mem.ReadU16(c.V1 + 0xAu);
        c.A0 = 0x800F0000u;  // lui a0, 0x800F (disasm literal)
        mem.WriteU16(c.SP + 0x1Au, unchecked((ushort)c.V0));
        c.V1 = mem.ReadU16(c.V1 + 0x10u);
        c.V0 = 0x1u;
        // The word at 0x800EDC10 is set to 1 before the call.
        mem.WriteU32(c.A0 - 0x23F0u, c.V0);
        c.A0 = c.SP + 0x10u;
        mem.WriteU16(c.SP + 0x1Cu, unchecked((ushort)c.V1));
        c.RA = 0x800171C4u;
        MediEvil_game.func_800B2B68(c, m);
        c.A0 = c.V0;
        // The result is applied only if its low 16 bits, read signed, are at least 0x201 (513).
        // Smaller and negative results leave the object unchanged.
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 0x201 ? 1 : 0);
        if (c.V0 != 0u) goto L_800171B0;
        // The result is added to the halfword at +0x42 of the structure addressed by object+0x80
        // and wrapped to 12 bits. For example, 0xF80 + 0x300 = 0x1280 becomes 0x280.
        c.V1 = mem.ReadU32(c.S0 + 0x80u);
        c.V0 = mem.ReadU16(c.V1 + 0x42u);
        c.V0 = c.V0 + c.A0;
        mem.WriteU16(c.V1 + 0x42u, unchecked((ushort)c.V0));
        c.V1 = mem.ReadU32(c.S0 + 0x80u);
        c.V0 = mem.ReadU16(c.V1 + 0x42u);
        c.V0 = c.V0 & 0xFFFu;
        mem.WriteU16(c.V1 + 0x42u, unchecked((ushort)c.V0));
    L_800171B0:;
        c.RA = mem.ReadU32(c.SP + 0x24u);
        c.S0 = mem.ReadU32(c.SP + 0x20u);
        c.SP = c.SP + 0x28u;
    }

    /// <summary>
    /// Builds a parameter block in the stack frame, calls func_800A403C with A0 = 0x6C and A1 = 0,
    /// and fills the block it returns before passing both to func_800534A4. Only RA is saved, since
    /// no callee-saved register is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001721C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 0x28u;
        c.A0 = 0x6Cu;  // 'l'
        c.A1 = 0x0u;
        c.V0 = 0xEu;  // 14
        // Stack block at SP+0x10: a byte at +0, three zero bytes, a word at +4, equal bytes at +8
        // and +9, and a byte at +0xA.
        mem.WriteU8(c.SP + 0x10u, unchecked((byte)c.V0));
        c.V0 = 0xAu;  // 10
        mem.WriteU32(c.SP + 0x14u, c.V0);
        c.V0 = 0x19u;  // 25
        mem.WriteU8(c.SP + 0x18u, unchecked((byte)c.V0));
        mem.WriteU8(c.SP + 0x19u, unchecked((byte)c.V0));
        c.V0 = 0x32u;  // 50
        mem.WriteU32(c.SP + 0x20u, c.RA);
        mem.WriteU8(c.SP + 0x11u, unchecked((byte)0x0u));
        mem.WriteU8(c.SP + 0x12u, unchecked((byte)0x0u));
        mem.WriteU8(c.SP + 0x13u, unchecked((byte)0x0u));
        mem.WriteU8(c.SP + 0x1Au, unchecked((byte)c.V0));
        c.RA = 0x80017260u;
        MediEvil_game.func_800A403C(c, m);
        // A1 keeps the returned pointer through to func_800534A4, which also receives A2 = pointer
        // + 0x4C.
        c.A1 = c.V0;
        c.V0 = 0x8u;  // 8
        c.V1 = 0x1000u;
        mem.WriteU16(c.A1 + 0x0u, unchecked((ushort)c.V0));
        c.V0 = 0x1F800000u;  // TEMP/SCRATCH-PAD BASE
        // A0 is the object addressed by scratch-pad+0xA4. Its words supply the translation written
        // at returned +0x60, +0x64 and +0x68.
        c.A0 = mem.ReadU32(c.V0 + 0xA4u);
        c.A2 = c.A1 + 0x4Cu;
        // The matrix at +0x4C uses the five-word layout that func_80016D98 loads into GTE control
        // registers 0–4. It has 0x1000 (1.0 in 4.12 fixed point) on the three diagonal halfwords
        // and zero elsewhere, which makes it the identity.
        mem.WriteU32(c.A1 + 0x4Cu, c.V1);
        mem.WriteU32(c.A2 + 0x4u, 0x0u);
        mem.WriteU32(c.A2 + 0x8u, c.V1);
        mem.WriteU32(c.A2 + 0xCu, 0x0u);
        mem.WriteU16(c.A2 + 0x10u, unchecked((ushort)c.V1));
        c.V0 = mem.ReadU32(c.A0 + 0x80u);
        // The middle translation word is chosen three ways. With no pointer at object+0x80, or
        // with bit 0x20 of object+0x50 set, it is object+0x28. Otherwise it is the sign-extended
        // halfword at +0x90 of the structure that object+0x80 points to.
        if (c.V0 != 0u) goto L_80017298;
        c.V0 = mem.ReadU32(c.A0 + 0x24u);
        mem.WriteU32(c.A2 + 0x14u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x28u);
        mem.WriteU32(c.A2 + 0x18u, c.V0);
        goto L_800172E4;
    L_80017298:;
        c.V0 = mem.ReadU32(c.A0 + 0x50u);
        c.V0 = c.V0 & 0x20u;
        if (c.V0 == 0u) goto L_800172B8;
        c.V0 = mem.ReadU32(c.A0 + 0x24u);
        mem.WriteU32(c.A2 + 0x14u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x28u);
        mem.WriteU32(c.A2 + 0x18u, c.V0);
        goto L_800172E4;
    L_800172B8:;
        c.V0 = mem.ReadU32(c.A0 + 0x24u);
        mem.WriteU32(c.A2 + 0x14u, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x80u);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x90u);
        mem.WriteU32(c.A2 + 0x18u, c.V0);
    L_800172E4:;
        c.V0 = mem.ReadU32(c.A0 + 0x2Cu);
        mem.WriteU32(c.A2 + 0x1Cu, c.V0);
        // A0 passes the stack block, while A1 and A2 still hold the returned pointer and its +0x4C
        // matrix.
        c.A0 = c.SP + 0x10u;
        c.RA = 0x80017300u;
        MediEvil_game.func_800534A4(c, m);
        // RA is reloaded and the 0x28-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 0x20u);
        c.SP = c.SP + 0x28u;
    }

}
}
