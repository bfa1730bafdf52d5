/*
 * Three routines work on one set of 40-byte records reached through the word at offset 44 of an
 * object. That header holds the record base at +32, the record count at +24 and a wrap-around
 * cursor at +52. func_80014C88 fills two or three records in turn with 16.16 positions, a ranged
 * value at +32 and scaled values at +16..+24. func_80014F7C projects every record whose +32 is
 * nonzero through the GTE, writes a quad around the projected point into a parallel 40-byte output
 * block and links it into a depth-indexed table. func_80014AC4 adjusts some records, gathers the
 * integer coordinates of alternate active records into a buffer for func_80039AAC, and ends with
 * func_8005250C. Each method saves the callee-saved registers it uses to a stack frame in emulated
 * memory, restores them on exit, and polls interrupts on every loop pass.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;
using static ZalriVel.Runtime.Hle.NativeProjection;

namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Takes an object in A0 and a mode in the low byte of A1. Mode 1 fills three records and
        /// mode 2 fills two. Any other mode fills none, though the lazy setup and the func_8003B27C
        /// call still run. Filled records are taken in order from the cursor at header+52, wrapping
        /// at the count in +24. Positions come from the block func_8003B27C returns, the +32 value
        /// from func_800A43B8 reduced into the range at +28..+30, and the +16..+24 values from
        /// func_800A43B8 scaled by the source fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C88(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 40;
            mem.WriteU32(c.SP + 32, c.S4);
            c.S4 = c.A1;
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // S2 is the record-set header: +56 is passed to func_8003B27C and +60 caches the
            // result of func_800A403C.
            c.S2 = mem.ReadU32(c.A0 + 44);
            c.V0 = mem.ReadU32(c.S2 + 60);
            c.S0 = mem.ReadU32(c.S2 + 56);
            // The cache at +60 is filled only when it is zero, so func_800A403C runs at most once
            // while that word stays nonzero. A1 is copied from the just-zeroed A0, so both
            // arguments are 0.
            if (c.V0 != 0)
            {
                c.S3 = 0;
            }
            else
            {
                c.S3 = 0;
                c.A0 = 0;
                c.A1 = c.A0;
                c.RA = 0x80014CCC;
                MediEvil_game.func_800A403C(c, m);
                mem.WriteU32(c.S2 + 60, c.V0);
            }
            // The block returned by func_8003B27C(header+56, 4, 0) stays in S0 for the whole loop.
            // Its fields +2..+28 supply every position and scale written below.
            c.A0 = c.S0;
            c.A1 = 4;
            c.A2 = 0;
            c.RA = 0x80014CE0;
            MediEvil_game.func_8003B27C(c, m);
            c.S0 = c.V0;
            c.V1 = c.S4 & 0xFF;
            c.V0 = 1;
            if (c.V1 == c.V0)
            {
                c.V0 = 2;
            }
            else
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S3 - 1;
                    goto L_3;
                }
                c.V0 = c.S3 - 1;
                c.S3 = c.V0;
                goto L_6;
            }
            c.S3 = 3;
            goto L_2;
        L_3:
            c.S3 = 2;
        L_2:
            c.V0 = c.S3 - 1;
            c.S3 = c.V0;
        L_6:
            c.V0 = c.V0 & 0xFFFF;
            c.V1 = 0xFFFF;
            // Each pass ends by decrementing S3, and the loop stops once its low halfword reaches
            // 0xFFFF, which is right after the pass with S3 = 0.
            if (c.V0 != c.V1)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    // S1 = record base + cursor * 40, with the shift-add forming cursor*5 and then
                    // *8. The cursor is stored as cursor+1 and reset to 0 when that equals the
                    // count. For example, with cursor 4 and count 5, record 4 is filled and the
                    // cursor becomes 0.
                    c.V1 = mem.ReadU16(c.S2 + 52);
                    c.A0 = c.V1 + 1;
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = mem.ReadU32(c.S2 + 32);
                    c.V0 = c.V0 << 3;
                    mem.WriteU16(c.S2 + 52, (ushort)(c.A0));
                    c.S1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU16(c.S2 + 24);
                    c.A0 = c.A0 & 0xFFFF;
                    if (c.A0 == c.V0)
                    {
                        mem.WriteU16(c.S2 + 52, (ushort)(0));
                    }
                    c.RA = 0x80014D68;
                    // The func_800A43B8 result is reduced by signed remainder over the span (+30 −
                    // +28) and offset by +28, then stored at record+32. For example, with +28 =
                    // 10, +30 = 50 and a result of 123: 123 % 40 = 3, so 13 is stored. A negative
                    // result gives a negative remainder and a value below +28.
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = mem.ReadU16(c.S2 + 28);
                    c.V1 = mem.ReadU16(c.S2 + 30);
                    c.V1 = c.V1 - c.A0;
                    if (c.V1 != 0)
                    {
                        // This special case gives the emulated CPU's divide result for
                        // int.MinValue / −1 and avoids the OverflowException that C# integer
                        // division throws there.
                        if (c.V0 == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                        {
                            c.LO = 0x80000000U;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.A0 = c.A0 + c.V1;
                    mem.WriteU32(c.S1 + 32, c.A0);
                    // Each axis forms a 16.16 position. It takes the word at +20 (+24, +28), adds
                    // −(halfword +2 (+8, +14)) arithmetically shifted right by 6, adds 11 times
                    // the sign-extended high byte of halfword +4 (+10, +16), then shifts left 16.
                    // For example, halfword +2 = 128 gives −2, word +20 = 100, and halfword +4 =
                    // 0x0300 gives 3*11 = 33, so the result is 131 << 16 = 0x00830000 at record+0.
                    c.V0 = (uint)(short)(mem.ReadU16(c.S0 + 2));
                    c.A0 = mem.ReadU32(c.S0 + 20);
                    c.V1 = mem.ReadU16(c.S0 + 4);
                    c.V0 = 0 - c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 6);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)(((int)c.V1) >> 24);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 16;
                    mem.WriteU32(c.S1 + 0, c.A0);
                    c.V0 = (uint)(short)(mem.ReadU16(c.S0 + 8));
                    c.A0 = mem.ReadU32(c.S0 + 24);
                    c.V1 = mem.ReadU16(c.S0 + 10);
                    c.V0 = 0 - c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 6);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)(((int)c.V1) >> 24);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 16;
                    mem.WriteU32(c.S1 + 4, c.A0);
                    c.V0 = (uint)(short)(mem.ReadU16(c.S0 + 14));
                    c.A0 = mem.ReadU32(c.S0 + 28);
                    c.V1 = mem.ReadU16(c.S0 + 16);
                    c.V0 = 0 - c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 6);
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)(((int)c.V1) >> 24);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.A0 = c.A0 + c.V0;
                    c.A0 = c.A0 << 16;
                    // The mode is rechecked on every pass. Mode 1 falls through with a multiplier
                    // of 256 plus a random 0..127, and mode 2 jumps to L_50 with 512 plus 0..127.
                    // The record+8 store is repeated on both branches, so it happens for every
                    // mode.
                    c.V1 = c.S4 & 0xFF;
                    c.V0 = 1;
                    if (c.V1 == c.V0)
                    {
                        mem.WriteU32(c.S1 + 8, c.A0);
                    }
                    else
                    {
                        mem.WriteU32(c.S1 + 8, c.A0);
                        c.V0 = 2;
                        if (c.V1 == c.V0)
                        {
                            c.V1 = c.S3 - 1;
                            goto L_50;
                        }
                        c.V1 = c.S3 - 1;
                        c.S3 = c.V1;
                        goto L_52;
                    }
                    // For each axis, the value stored is (−source_halfword × 256 × k) >> 8, with
                    // only the low 32 bits of the product kept, so large magnitudes wrap. For
                    // example, source 10 and random 5 in mode 1 give k = 261, −2560 × 261 =
                    // −668160, and >> 8 gives −2610 at record+16.
                    c.RA = 0x80014E68;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 2));
                    c.V0 = c.V0 + 256;
                    c.V1 = 0 - c.V1;
                    c.V1 = c.V1 << 8;
                    long mult1 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)mult1;
                    c.HI = (uint)(mult1 >> 32);
                    c.A3 = c.LO;
                    c.V0 = (uint)(((int)c.A3) >> 8);
                    mem.WriteU32(c.S1 + 16, c.V0);
                    c.RA = 0x80014E90;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 8));
                    c.V0 = c.V0 + 256;
                    c.V1 = 0 - c.V1;
                    c.V1 = c.V1 << 8;
                    long mult2 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)mult2;
                    c.HI = (uint)(mult2 >> 32);
                    c.A3 = c.LO;
                    c.V0 = (uint)(((int)c.A3) >> 8);
                    mem.WriteU32(c.S1 + 20, c.V0);
                    c.RA = 0x80014EB8;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 14));
                    c.V0 = c.V0 + 256;
                    goto L_44;
                L_50:
                    c.RA = 0x80014ED0;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 2));
                    c.V0 = c.V0 + 512;
                    c.V1 = 0 - c.V1;
                    c.V1 = c.V1 << 8;
                    long mult3 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)mult3;
                    c.HI = (uint)(mult3 >> 32);
                    c.A3 = c.LO;
                    c.V0 = (uint)(((int)c.A3) >> 8);
                    mem.WriteU32(c.S1 + 16, c.V0);
                    c.RA = 0x80014EF8;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 8));
                    c.V0 = c.V0 + 512;
                    c.V1 = 0 - c.V1;
                    c.V1 = c.V1 << 8;
                    long mult4 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)mult4;
                    c.HI = (uint)(mult4 >> 32);
                    c.A3 = c.LO;
                    c.V0 = (uint)(((int)c.A3) >> 8);
                    mem.WriteU32(c.S1 + 20, c.V0);
                    c.RA = 0x80014F20;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 0x7F;
                    c.V1 = (uint)(short)(mem.ReadU16(c.S0 + 14));
                    c.V0 = c.V0 + 512;
                // The two mode paths rejoin here to finish the third axis at record+24 and to
                // decrement S3 before the loop test.
                L_44:
                    c.V1 = 0 - c.V1;
                    c.V1 = c.V1 << 8;
                    long mult5 = (long)((int)c.V1) * (long)((int)c.V0);
                    c.LO = (uint)mult5;
                    c.HI = (uint)(mult5 >> 32);
                    c.A3 = c.LO;
                    c.V0 = (uint)(((int)c.A3) >> 8);
                    mem.WriteU32(c.S1 + 24, c.V0);
                    c.V1 = c.S3 - 1;
                    c.S3 = c.V1;
                L_52:
                    c.V1 = c.V1 & 0xFFFF;
                    c.V0 = 0xFFFF;
                } while (c.V1 != c.V0);
            }
            // The saved registers are restored in reverse of the prologue, so the caller sees
            // S0–S4 and RA unchanged.
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 40;
        }

        /// <summary>
        /// Builds one quad per active record for an object in A0, with A1 as a context block (S6).
        /// It returns early, writing nothing, if bit 0x40 of the object's halfword +10 is set, if
        /// bit 4 of header+2 is set, or if header+60 is zero. Otherwise it loads a transform into
        /// the GTE. It then projects each record's integer position, sizes the quad inversely to
        /// depth, fills three bytes and four corner pairs in the output block, and links it into
        /// the depth slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F7C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 80;
            mem.WriteU32(c.SP + 76, c.RA);
            mem.WriteU32(c.SP + 72, c.FP);
            mem.WriteU32(c.SP + 68, c.S7);
            mem.WriteU32(c.SP + 64, c.S6);
            mem.WriteU32(c.SP + 60, c.S5);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            // The header's +48 indexes a pointer table found through the word at 0x800F0000 −
            // 8812. Bytes +2 and +3 of the selected entry, times header+44, give FP = (byte2 + 2)
            // × size and S7 = byte3 × size. These numerators set the quad's half-width and
            // half-height.
            c.A3 = mem.ReadU32(c.A0 + 8);
            c.A2 = mem.ReadU32(c.A3 + 44);
            c.V1 = 0x800F0000U;
            c.V0 = mem.ReadU32(c.A2 + 48);
            c.V1 = mem.ReadU32(c.V1 - 8812);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.V0);
            c.S6 = c.A1;
            c.V0 = mem.ReadU8(c.V1 + 2);
            c.A1 = mem.ReadU32(c.A2 + 44);
            c.V0 = c.V0 + 2;
            long mult1 = (long)((int)c.V0) * (long)((int)c.A1);
            c.LO = (uint)mult1;
            c.HI = (uint)(mult1 >> 32);
            c.FP = c.LO;
            c.V1 = mem.ReadU8(c.V1 + 3);
            long mult2 = (long)((int)c.V1) * (long)((int)c.A1);
            c.LO = (uint)mult2;
            c.HI = (uint)(mult2 >> 32);
            c.S5 = mem.ReadU32(c.A2 + 32);
            // The word at 0x1F800000 + 4 selects which output pointer (A0 + 12 + index*4) becomes
            // S4. S4 then advances 40 bytes per record, in step with the record cursor S5.
            c.V0 = 0x1F800000U;
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.S3 = mem.ReadU16(c.A2 + 24);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A3 + 10);
            c.S4 = mem.ReadU32(c.A0 + 12);
            c.V0 = c.V0 & 0x40;
            c.V1 = mem.ReadU32(c.A2 + 60);
            c.S7 = c.LO;
            if (c.V0 == 0)
            {
                c.V0 = mem.ReadU16(c.A2 + 2);
                c.V0 = c.V0 & 0x4;
                if (c.V0 == 0)
                {
                    if (c.V1 == 0)
                    {
                        c.S2 = c.S6 + 160;
                    }
                    else
                    {
                        // The object's +12 word is parked at 0x1F800000 + 56 before
                        // func_800A4E3C(S6+160, that word, *(0x1F800000+52)), so it can be
                        // reloaded after the call.
                        c.S2 = c.S6 + 160;
                        c.A0 = c.S2;
                        c.S1 = 0x1F800000;
                        c.A1 = mem.ReadU32(c.A3 + 12);
                        c.A2 = mem.ReadU32(c.S1 + 52);
                        c.S0 = 0x1F800000;
                        mem.WriteU32(c.S0 + 56, c.A1);
                        c.RA = 0x8001505C;
                        MediEvil_game.func_800A4E3C(c, m);
                        // Three halfwords are built at SP+16..20. They are fields +20, +24 and +28
                        // of the parked pointer minus +116, +120 and +124 of the block at S6+124.
                        // They go to func_800A4880 along with S6+160 and *(0x1F800000+52)+20.
                        c.A2 = mem.ReadU32(c.S0 + 56);
                        c.V1 = mem.ReadU32(c.S6 + 124);
                        c.V0 = mem.ReadU16(c.A2 + 20);
                        c.V1 = mem.ReadU16(c.V1 + 116);
                        c.A0 = c.S2;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 16, (ushort)(c.V0));
                        c.V1 = mem.ReadU32(c.S6 + 124);
                        c.V0 = mem.ReadU16(c.A2 + 24);
                        c.V1 = mem.ReadU16(c.V1 + 120);
                        c.A1 = c.SP + 16;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 18, (ushort)(c.V0));
                        c.V1 = mem.ReadU32(c.S6 + 124);
                        c.V0 = mem.ReadU16(c.A2 + 28);
                        c.A2 = mem.ReadU32(c.S1 + 52);
                        c.V1 = mem.ReadU16(c.V1 + 124);
                        c.A2 = c.A2 + 20;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                        c.RA = 0x800150B0;
                        MediEvil_game.func_800A4880(c, m);
                        // Eight words from the block at *(0x1F800000+52) fill GTE control
                        // registers 0–7: the rotation matrix (0–4) and the translation (5–7) that
                        // Rtps uses below. They are read after func_800A4880 returns.
                        c.S1 = c.S1 + 52;
                        c.T7 = mem.ReadU32(c.S1);
                        c.T4 = mem.ReadU32(c.T7);
                        c.T5 = mem.ReadU32(c.T7 + 4);
                        Gte.WriteControl(0, c.T4, 0x800150C4);
                        Gte.WriteControl(1, c.T5, 0x800150C8);
                        c.T4 = mem.ReadU32(c.T7 + 8);
                        c.T5 = mem.ReadU32(c.T7 + 12);
                        c.T6 = mem.ReadU32(c.T7 + 16);
                        Gte.WriteControl(2, c.T4, 0x800150D8);
                        Gte.WriteControl(3, c.T5, 0x800150DC);
                        Gte.WriteControl(4, c.T6, 0x800150E0);
                        c.T4 = mem.ReadU32(c.T7 + 20);
                        c.T5 = mem.ReadU32(c.T7 + 24);
                        Gte.WriteControl(5, c.T4, 0x800150EC);
                        c.T6 = mem.ReadU32(c.T7 + 28);
                        Gte.WriteControl(6, c.T5, 0x800150F4);
                        Gte.WriteControl(7, c.T6, 0x800150F8);
                        // A count of zero skips the loop. Otherwise it runs exactly count times,
                        // with S3 going from count−1 down to 0. T2 (0x00FFFFFF) and T3
                        // (0xFF000000) split a word into its low 24 bits and its high byte for the
                        // linking step.
                        c.V0 = c.S3;
                        if (c.V0 == 0)
                        {
                            c.S3 = c.S3 - 1;
                        }
                        else
                        {
                            c.S3 = c.S3 - 1;
                            c.T2 = 0xFF0000;
                            c.T2 = c.T2 | 0xFFFF;
                            c.T3 = 0xFF000000;
                            c.A2 = c.S4 + 26;
                            c.T0 = c.S5 + 32;
                            do
                            {
                                Interrupts.Poll(c, m);
                                // Only records whose word +32 is nonzero are drawn. Inactive
                                // records leave their output block untouched.
                                c.V0 = mem.ReadU32(c.T0);
                                if (c.V0 != 0)
                                {
                                    // Halfwords +2, +6 and +10 are the upper halves of the
                                    // little-endian 16.16 words at +0, +4 and +8, so the projected
                                    // vector is the integer part of the position.
                                    c.V0 = (uint)(short)(mem.ReadU16(c.S5 + 2));
                                    mem.WriteU16(c.SP + 16, (ushort)(c.V0));
                                    c.V0 = (uint)(short)(mem.ReadU16(c.T0 - 26));
                                    mem.WriteU16(c.SP + 18, (ushort)(c.V0));
                                    c.V0 = (uint)(short)(mem.ReadU16(c.T0 - 22));
                                    mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                                    c.V0 = c.SP + 16;
                                    uint vxy0 = mem.ReadU32(c.V0);
                                    Gte.Write(0, vxy0);
                                    uint vz0 = mem.ReadU32(c.V0 + 4);
                                    Gte.Write(1, vz0);
                                    Rtps(12, false);
                                    c.V0 = c.SP + 32;
                                    uint sz = Gte.Read(19);
                                    mem.WriteU32(c.V0, sz);
                                    c.V1 = 0x1F800000;
                                    // The depth index is (SZ − 1) arithmetically shifted right by
                                    // the halfword at 0x1F800000 + 140. A quad is produced only if
                                    // the index is above 0 and below the halfword at +142. For
                                    // example, SZ = 1025 with shift 2 gives index 256.
                                    c.V0 = mem.ReadU32(c.SP + 32);
                                    c.V1 = mem.ReadU16(c.V1 + 140);
                                    c.V0 = c.V0 - 1;
                                    c.V1 = (uint)(((int)c.V0) >> ((int)c.V1 & 0x1f));
                                    mem.WriteU32(c.SP + 32, c.V0);
                                    if ((int)c.V1 <= 0)
                                    {
                                        mem.WriteU32(c.SP + 32, c.V1);
                                    }
                                    else
                                    {
                                        mem.WriteU32(c.SP + 32, c.V1);
                                        c.V0 = 0x1F800000;
                                        c.V0 = mem.ReadU16(c.V0 + 142);
                                        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            if (c.V1 != 0)
                                            {
                                                // A3 = FP / index is the half-width, so farther
                                                // points give smaller quads. Because the index is
                                                // positive here, the zero-divisor skip never
                                                // applies. For example, FP = 800 at index 40 gives
                                                // 20.
                                                if (c.FP == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                                                {
                                                    c.LO = 0x80000000U;
                                                    c.HI = 0;
                                                }
                                                else
                                                {
                                                    c.LO = (uint)((int)c.FP / (int)c.V1);
                                                    c.HI = (uint)((int)c.FP % (int)c.V1);
                                                }
                                            }
                                            c.A3 = c.LO;
                                            c.V0 = c.A3 << 16;
                                            c.V0 = (uint)(((int)c.V0) >> 16);
                                            // The quad is dropped when the sign-extended low
                                            // halfword of the half-width is 96 or more.
                                            c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = c.SP + 24;
                                            }
                                            else
                                            {
                                                c.V0 = c.SP + 24;
                                                if (c.V1 != 0)
                                                {
                                                    if (c.S7 == 0x80000000U && c.V1 == 0xFFFFFFFFU)
                                                    {
                                                        c.LO = 0x80000000U;
                                                        c.HI = 0;
                                                    }
                                                    else
                                                    {
                                                        // T1 = S7 / index is the half-height, derived the
                                                        // same way as the half-width.
                                                        c.LO = (uint)((int)c.S7 / (int)c.V1);
                                                        c.HI = (uint)((int)c.S7 % (int)c.V1);
                                                    }
                                                }
                                                c.T1 = c.LO;
                                                // GTE register 14 (screen XY) is stored at SP+24,
                                                // with X at +24 and Y at +26, and is also handed to
                                                // NativeProjection.Store.
                                                uint sxy = Gte.Read(14);
                                                uint sxyAddress = c.V0;
                                                mem.WriteU32(sxyAddress, sxy);
                                                NativeProjection.Store(14, sxyAddress, sxy, false);
                                                // A1 = (106 − record+32) × 4. It is forced to 0 when
                                                // bit 13 of (106 − v) is set, which holds for v from
                                                // 107 through 8298. For example, v = 100 gives 24.
                                                c.V1 = mem.ReadU16(c.T0);
                                                c.V0 = 106;
                                                c.V0 = c.V0 - c.V1;
                                                c.V1 = c.V0 << 2;
                                                c.V0 = c.V0 << 18;
                                                if ((int)c.V0 >= 0)
                                                {
                                                    c.A0 = c.S3 & 15;
                                                }
                                                else
                                                {
                                                    c.A0 = c.S3 & 15;
                                                    c.V1 = 0;
                                                }
                                                // With n = S3 & 15, the bytes at S4+4, +5 and +6
                                                // become (55n >> 3) − (A1 − 16), (5n >> 1) − (A1 −
                                                // 8) and (5n >> 3) − (A1 − 4). Each is clamped at 0
                                                // and then truncated to a byte. For example, n = 3
                                                // and A1 = 24 give 12, 0 and 0.
                                                c.V0 = c.A0 << 3;
                                                c.V0 = c.V0 - c.A0;
                                                c.V0 = c.V0 << 3;
                                                c.V0 = c.V0 - c.A0;
                                                c.V0 = c.V0 << 9;
                                                c.V0 = (uint)(((int)c.V0) >> 12);
                                                c.V1 = c.V1 << 16;
                                                c.A1 = (uint)(((int)c.V1) >> 16);
                                                c.V1 = c.A1 - 16;
                                                c.V0 = c.V0 - c.V1;
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = 0;
                                                }
                                                mem.WriteU8(c.A2 - 22, (byte)(c.V0));
                                                c.V0 = c.A0 << 2;
                                                c.A0 = c.V0 + c.A0;
                                                c.V1 = c.A0 >> 1;
                                                c.V0 = c.A1 - 8;
                                                c.V1 = c.V1 - c.V0;
                                                if ((int)c.V1 < 0)
                                                {
                                                    c.V1 = 0;
                                                }
                                                mem.WriteU8(c.A2 - 21, (byte)(c.V1));
                                                c.V1 = c.A0 >> 3;
                                                c.V0 = c.A1 - 4;
                                                c.V1 = c.V1 - c.V0;
                                                if ((int)c.V1 < 0)
                                                {
                                                    c.V1 = 0;
                                                }
                                                mem.WriteU8(c.A2 - 20, (byte)(c.V1));
                                                // The four corner pairs are written as (S4+8,+10) =
                                                // (x − w, y − h), (S4+16,+18) = (x + w, y − h),
                                                // (S4+24,+26) = (x − w, y + h) and (S4+32,+34) = (x
                                                // + w, y + h), with w = A3 and h = T1.
                                                c.V0 = mem.ReadU16(c.SP + 24);
                                                c.V0 = c.V0 - c.A3;
                                                mem.WriteU16(c.A2 - 18, (ushort)(c.V0));
                                                mem.WriteU16(c.A2 - 2, (ushort)(c.V0));
                                                c.V0 = mem.ReadU16(c.SP + 24);
                                                c.V0 = c.V0 + c.A3;
                                                mem.WriteU16(c.A2 - 10, (ushort)(c.V0));
                                                mem.WriteU16(c.A2 + 6, (ushort)(c.V0));
                                                c.V0 = mem.ReadU16(c.SP + 26);
                                                c.V0 = c.V0 - c.T1;
                                                mem.WriteU16(c.A2 - 16, (ushort)(c.V0));
                                                mem.WriteU16(c.A2 - 8, (ushort)(c.V0));
                                                c.V0 = mem.ReadU16(c.SP + 26);
                                                c.V0 = c.V0 + c.T1;
                                                mem.WriteU16(c.A2 + 8, (ushort)(c.V0));
                                                mem.WriteU16(c.A2 + 0, (ushort)(c.V0));
                                                // The block is linked into slot *(0x1F800000+156) +
                                                // index*4. Word 0 of the block keeps its high byte
                                                // and takes the slot's low 24 bits. The slot then
                                                // keeps its high byte and takes S4's low 24 bits.
                                                // The slot must be read for the block before it is
                                                // overwritten.
                                                c.V0 = 0x1F800000;
                                                c.A0 = mem.ReadU32(c.SP + 32);
                                                c.V0 = mem.ReadU32(c.V0 + 156);
                                                c.V1 = mem.ReadU32(c.S4 + 0);
                                                c.A0 = c.A0 << 2;
                                                c.A0 = c.A0 + c.V0;
                                                c.V0 = mem.ReadU32(c.A0);
                                                c.V1 = c.V1 & c.T3;
                                                c.V0 = c.V0 & c.T2;
                                                c.V1 = c.V1 | c.V0;
                                                mem.WriteU32(c.S4 + 0, c.V1);
                                                c.V0 = mem.ReadU32(c.A0);
                                                c.V1 = c.S4 & c.T2;
                                                c.V0 = c.V0 & c.T3;
                                                c.V0 = c.V0 | c.V1;
                                                mem.WriteU32(c.A0, c.V0);
                                            }
                                        }
                                    }
                                }
                                // All four cursors (T0, S5, A2, S4) move 40 bytes together,
                                // keeping record and output block aligned. The loop breaks after
                                // the pass where S3 is 0.
                                c.T0 = c.T0 + 40;
                                c.S5 = c.S5 + 40;
                                c.A2 = c.A2 + 40;
                                c.S4 = c.S4 + 40;
                                c.V0 = c.S3;
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.S3 = c.S3 - 1;
                            } while (true);
                            c.S3 = c.S3 - 1;
                        }
                    }
                }
            }
            // The saved registers are restored from the 80-byte frame, including FP and S5–S7,
            // which hold the numerators and cursors.
            c.RA = mem.ReadU32(c.SP + 76);
            c.FP = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP += 80;
        }

        /// <summary>
        /// Takes an object in A0 and makes three passes over its record set, then always calls
        /// func_8005250C with that same object. The first pass adjusts records. The second packs
        /// integer positions of alternate active records into a buffer at 0x80020000 − 16000. When
        /// any are packed, func_80039AAC processes them and func_800483F8 is called for selected
        /// results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014AC4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 48;
            mem.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A0;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            // Both record passes start with S0 = count − 2 and run count − 1 times, so the last
            // record is never visited. A count of 1 skips the pass.
            c.A1 = mem.ReadU32(c.S3 + 44);
            c.V0 = mem.ReadU16(c.A1 + 24);
            c.V1 = mem.ReadU32(c.A1 + 32);
            c.S0 = c.V0 - 2;
            c.V0 = c.V0 - 1;
            if (c.V0 == 0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.A0 = c.V1 + 24;
                do
                {
                    Interrupts.Poll(c, m);
                    // A record is changed only when +32 is nonzero, +4 is above zero (signed,
                    // against A2, which stays 0) and +20 is above zero. Then +20 becomes −(+20) >>
                    // 1, and +16 and +24 are arithmetically halved. For example, +20 = 100, +16 =
                    // −30 and +24 = 7 become −50, −15 and 3.
                    c.V0 = mem.ReadU32(c.A0 + 8);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A0 - 20);
                        c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(c.A0 - 4);
                            if ((int)c.V0 <= 0)
                            {
                                c.V0 = 0 - c.V0;
                            }
                            else
                            {
                                c.V0 = 0 - c.V0;
                                c.V0 = (uint)(((int)c.V0) >> 1);
                                mem.WriteU32(c.A0 - 4, c.V0);
                                c.V0 = mem.ReadU32(c.A0 - 8);
                                c.V1 = mem.ReadU32(c.A0 + 0);
                                c.V0 = (uint)(((int)c.V0) >> 1);
                                c.V1 = (uint)(((int)c.V1) >> 1);
                                mem.WriteU32(c.A0 - 8, c.V0);
                                mem.WriteU32(c.A0 + 0, c.V1);
                            }
                        }
                    }
                    c.A0 = c.A0 + 40;
                    c.V0 = c.S0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                } while (true);
                c.S0 = c.S0 - 1;
            }
            // The second pass takes records with nonzero +32 and an even S0, where S0 runs from
            // count − 2 down to 0. With count 5, that selects records 1 and 3. Each selected
            // record adds a 16-byte entry of three sign-extended ints from halfwords +2, +6 and
            // +10, and A0 counts the entries.
            c.V0 = mem.ReadU16(c.A1 + 24);
            c.V1 = mem.ReadU32(c.A1 + 32);
            c.S0 = c.V0 - 2;
            c.V0 = c.V0 - 1;
            if (c.V0 == 0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                c.A2 = c.V1 + 8;
                c.V0 = 0x80020000;
                c.A1 = c.V0 - 16000;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A2 + 24);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0 & 1;
                    }
                    else
                    {
                        c.V0 = c.S0 & 1;
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)(short)(mem.ReadU16(c.V1 + 2));
                            mem.WriteU32(c.A1 + 0, c.V0);
                            c.V0 = (uint)(short)(mem.ReadU16(c.A2 - 2));
                            mem.WriteU32(c.A1 + 4, c.V0);
                            c.V0 = (uint)(short)(mem.ReadU16(c.A2 + 2));
                            c.A0 = c.A0 + 1;
                            mem.WriteU32(c.A1 + 8, c.V0);
                            c.A1 = c.A1 + 16;
                        }
                    }
                    c.A2 = c.A2 + 40;
                    c.V1 = c.V1 + 40;
                    c.V0 = c.S0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                } while (true);
                c.S0 = c.S0 - 1;
            }
            // When entries were packed, func_80039AAC receives the count, the input buffer, an
            // output buffer at 0x80020000 − 15200 (800 bytes after the input) and 1. S0 takes the
            // number of 28-byte results it reports.
            if ((int)c.A0 <= 0)
            {
                c.A1 = 0x80020000;
            }
            else
            {
                c.A1 = 0x80020000;
                c.A1 = c.A1 - 16000;
                c.V0 = 0x80020000;
                c.S1 = c.V0 - 15200;
                c.A2 = c.S1;
                c.A3 = 1;
                c.RA = 0x80014C00;
                MediEvil_game.func_80039AAC(c, m);
                c.S0 = c.V0;
                if (c.V0 == 0)
                {
                    c.S0 = c.S0 - 1;
                }
                else
                {
                    // The results are walked from last to first, starting at base + (n − 1) × 28.
                    // For each result whose pointer's +12 block has a zero halfword at +4,
                    // func_800483F8 is called with that pointer, the constant 0x0A0A0F0A, two
                    // zeros and a zero stack word at SP+16.
                    c.S0 = c.S0 - 1;
                    c.V0 = c.S0 << 3;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 2;
                    c.S1 = c.V0 + c.S1;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S1);
                        c.V0 = mem.ReadU32(c.V0 + 12);
                        c.V0 = mem.ReadU16(c.V0 + 4);
                        if (c.V0 != 0)
                        {
                            c.S2 = c.S0;
                        }
                        else
                        {
                            c.S2 = c.S0;
                            c.A1 = 0x0A0A0000;
                            c.A1 = c.A1 | 0xF0A;
                            c.A2 = 0;
                            mem.WriteU32(c.SP + 16, 0);
                            c.A0 = mem.ReadU32(c.S1);
                            c.A3 = c.A2;
                            c.RA = 0x80014C58;
                            MediEvil_game.func_800483F8(c, m);
                        }
                        c.S1 = c.S1 - 28;
                        // S2 holds this pass's S0, so the loop ends right after handling the first
                        // result and runs exactly n times.
                        if (c.S2 == 0)
                        {
                            break;
                        }
                        c.S0 = c.S0 - 1;
                    } while (true);
                    c.S0 = c.S0 - 1;
                }
            }
            // func_8005250C gets the original A0 kept in S3 on every path, including when no
            // entries were packed.
            c.A0 = c.S3;
            c.RA = 0x80014C6C;
            MediEvil_game.func_8005250C(c, m);
            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 48;
        }
    }
}
