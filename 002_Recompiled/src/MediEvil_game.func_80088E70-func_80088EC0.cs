/*
 * Fills a run of 40-byte slots in a ring buffer with values built from func_800A43B8 results and
 * from a source block, using the CpuContext registers and PSMemory for all of its inputs and
 * outputs. func_80088E70 builds a 48-byte stack frame and saves S0–S5 and RA. It takes the buffer
 * header from the word at A0+44, the source block from A1 and a mode from A2, then loops twice
 * when the mode is nonzero and six times when it is zero. Each pass claims the next slot and
 * writes a ranged value at slot+32. For modes 0–8 it uses a table entry to pick one of three fill
 * patterns, a skip, or a dispatched call. func_80088EC0 is the same loop entered with S2–S5 and
 * the frame already in place, ending with the same restore, so it depends on that setup existing.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        // Translated function: func_80088E70
        // Original VRAM: 0x80088E70
        // Stack size: 48 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80088E70(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is not a PSMemory; the typed reference
            // is used for every read and write below.
            PSMemory p = (PSMemory)m;
            // Reserves a 48-byte frame; S0–S5 and RA go to SP+16 through SP+40 and are read back
            // from the same slots just before SP is raised again at the end.
            c.SP = c.SP - 48;
            p.WriteU32(c.SP + 24, c.S2);
            // A1 (source block) and A2 (mode) are moved into S2 and S5, saved registers that this
            // method restores on exit, so both stay available through the loop and its calls.
            c.S2 = c.A1;
            p.WriteU32(c.SP + 36, c.S5);
            c.S5 = c.A2;
            p.WriteU32(c.SP + 40, c.RA);
            p.WriteU32(c.SP + 32, c.S4);
            p.WriteU32(c.SP + 28, c.S3);
            p.WriteU32(c.SP + 20, c.S1);
            p.WriteU32(c.SP + 16, c.S0);
            // S3 is the buffer header: halfword +52 is the next slot index, halfword +24 the slot
            // count, word +32 the slot base address, and halfwords +28 and +30 the low and high
            // ends of a range.
            c.S3 = p.ReadU32(c.A0 + 44);
            // Pass count: S4 becomes 2 when the mode in S5 is nonzero and 6 when it is zero; it is
            // then stored as one less and counted down below.
            if (c.S5 != 0u)
            {
                c.S4 = 2;
            }
            else
            {
                c.S4 = 2;
                c.S4 = 6;
            }
            // S4 is kept as passes-1 and the loop stops once its low 16 bits reach 0xFFFF; with a
            // count of 2 this runs 1 → pass, 0 → pass, 0xFFFF → stop, so two passes.
            c.V0 = c.S4 - 1;
            c.S4 = c.V0;
            c.V0 = c.V0 & 65535u;
            c.V1 = 65535;
            // Only a starting count of 0 would give 0xFFFF here and skip the loop; the counts set
            // above are 2 or 6.
            if (c.V0 != c.V1)
            {
                do
                {
                // Interrupts are polled once at the top of every pass, before any buffer state is
                // touched.
                Interrupts.Poll(c, m);


                // The slot address is base + index*40, built as ((index<<2)+index)<<3; index 3
                // gives offset 120.
                c.V1 = p.ReadU16(c.S3 + 52);
                c.A0 = c.V1 + 1;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = p.ReadU32(c.S3 + 32);
                c.V0 = c.V0 << 3;
                // The incremented index is stored before the wrap test and cleared when it equals
                // the slot count: with a count of 4, index 3 is used now and the stored index
                // becomes 0.
                p.WriteU16(c.S3 + 52, (ushort)c.A0);
                c.S1 = c.V1 + c.V0;
                c.V0 = p.ReadU16(c.S3 + 24);
                // The 16-bit mask makes 0xFFFF+1 compare as 0, matching what WriteU16 stored.
                c.A0 = c.A0 & 65535u;
                if (c.A0 == c.V0)
                {
                    p.WriteU16(c.S3 + 52, (ushort)0u /* Hex 0x0000 */);
                }
                c.RA = 2148044544u;
                // The V0 this call leaves is the dividend for the range step below.
                func_800A43B8(c, m);


                c.A0 = p.ReadU16(c.S3 + 28);
                c.V1 = p.ReadU16(c.S3 + 30);
                // V1 is high minus low. When the span is zero the division is skipped and HI keeps
                // whatever it already held, so slot+32 gets low plus that leftover.
                c.V1 = c.V1 - c.A0;
                if (c.V1 != 0u)
                {
                    // int.MinValue / -1 would throw OverflowException in C#, so this pair gets the
                    // fixed result LO=0x80000000, HI=0 instead of being divided.
                    if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        // The C# remainder takes the sign of the dividend: low 10, high 20, V0 23
                        // gives HI 3 and 13 at slot+32, while V0 -7 gives HI -7 and 3, below the
                        // low end.
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }

                c.V1 = c.HI;
                // The test is unsigned, so any mode of 9 or more, including values that are
                // negative as int, only gets slot+32 and goes straight to the count-down.
                c.V0 = c.S5 < 9 ? 1u : 0u;
                c.A0 = c.A0 + c.V1;
                if (c.V0 == 0u)
                {
                    p.WriteU32(c.S1 + 32, c.A0);
                }
                else
                {
                    p.WriteU32(c.S1 + 32, c.A0);
                    // The table address is a fixed base plus 26684 plus mode*4; each 4-byte entry
                    // selects the handling for one mode from 0 to 8.
                    c.V0 = 2148270080u;
                    c.V0 = c.V0 + 26684;
                    c.V1 = c.S5 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = p.ReadU32(c.V1);
                    // Entries are matched against the four handled targets. L0 fills every slot
                    // field with wide jitter, L1 fills the words at +0, +4 and +8 with narrow
                    // jitter and clears the rest, L2 builds the slot from products of source
                    // halfwords, and L5 writes nothing more.
                    uint __dest = c.V0;
                    if (__dest <= 2148044952u)
                    {
                        if (__dest == 2148044616u)
                        {
                            goto L0;
                        }
                        else if (__dest == 2148044952u)
                        {
                            goto L1;
                        }
                    }
                    else
                    {
                        if (__dest == 2148045072u)
                        {
                            goto L2;
                        }
                        else if (__dest == 2148045388u)
                        {
                            goto L5;
                        }
                    }
                    // Any other entry is passed to Dispatcher.Call as a target address, and this
                    // method returns as soon as that call does, ending the loop.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L0:


                    c.RA = 2148044624u;
                    // Each of the three offsets below is ((r & 8191) - 4096) >> 7, an arithmetic
                    // shift that maps r into -32..31; r=5000 gives (5000-4096)>>7 = 7.
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 20);
                    c.V0 = (uint)((int)c.V0 >> 7);
                    c.V1 = c.V1 + c.V0;
                    // The source word plus the offset is moved into the upper 16 bits, leaving the
                    // low half zero; the same form is used for slot+4 and slot+8.
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1, c.V1);
                    c.RA = 2148044656u;
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 24);
                    c.V0 = (uint)((int)c.V0 >> 7);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1 + 4, c.V1);
                    c.RA = 2148044688u;
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 28);
                    c.V0 = (uint)((int)c.V0 >> 7);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1 + 8, c.V1);
                    c.RA = 2148044720u;
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    // slot+36 gets r & 8191, a value in 0..8191; the non-7 path below ORs 0x8000
                    // into this same word.
                    p.WriteU32(c.S1 + 36, c.V0);
                    c.V0 = 7;
                    // Mode 7 skips the random factor: slot+16, +20 and +24 take the sign-extended
                    // halfwords at source+4, +10 and +16 shifted left by 7, with the last one
                    // stored through L4.
                    if (c.S5 == c.V0)
                    {
                        c.V0 = (uint)(short)p.ReadU16(c.S2 + 4);
                        c.V0 = c.V0 << 7;
                        p.WriteU32(c.S1 + 16, c.V0);
                        c.V0 = (uint)(short)p.ReadU16(c.S2 + 10);
                        c.V0 = c.V0 << 7;
                        p.WriteU32(c.S1 + 20, c.V0);
                        c.V0 = (uint)(short)p.ReadU16(c.S2 + 16);
                        c.V0 = c.V0 << 7;
                        goto L4;
                    }


                    c.RA = 2148044792u;
                    func_800A43B8(c, m);


                    // S0 = (r & 15) + 16 is a shared factor in 16..31, used for all three products
                    // that follow.
                    c.S0 = c.V0 & 15u;
                    c.S0 = c.S0 + 16;
                    c.RA = 2148044804u;
                    func_800A43B8(c, m);


                    // Each of slot+16, +20 and +24 is (((a - b) * S0) + (r & 127) - 58) << 2, with
                    // a and b the halfword pairs at source+0/+4, +6/+10 and +12/+16; a=100, b=90,
                    // S0=20, r&127=60 gives (200+2)<<2 = 808.
                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 4);
                    c.V1 = (uint)(short)p.ReadU16(c.S2);
                    c.V1 = c.V1 - c.A0;
                    // Only the low 32 bits of the 64-bit product, held in LO, are used.
                    long __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V0 = c.V0 & 127u;
                    c.A3 = c.LO;
                    c.V0 = c.A3 + c.V0;
                    c.V0 = c.V0 - 58;
                    c.V0 = c.V0 << 2;
                    p.WriteU32(c.S1 + 16, c.V0);
                    c.RA = 2148044852u;
                    func_800A43B8(c, m);


                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 10);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 6);
                    c.V1 = c.V1 - c.A0;
                    __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V0 = c.V0 & 127u;
                    c.A3 = c.LO;
                    c.V0 = c.A3 + c.V0;
                    c.V0 = c.V0 - 58;
                    c.V0 = c.V0 << 2;
                    p.WriteU32(c.S1 + 20, c.V0);
                    c.RA = 2148044900u;
                    func_800A43B8(c, m);


                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 16);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 12);
                    c.V1 = c.V1 - c.A0;
                    __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = p.ReadU32(c.S1 + 36);
                    c.V0 = c.V0 & 127u;
                    // The 0x8000 bit is added to slot+36 only on this path; mode 7 leaves the
                    // plain r & 8191 there.
                    c.V1 = c.V1 | 32768u;
                    p.WriteU32(c.S1 + 36, c.V1);
                    c.A3 = c.LO;
                    c.V0 = c.A3 + c.V0;
                    c.V0 = c.V0 - 58;
                    // L3 applies the final <<2 and L4 stores slot+24; the L2 path shares both
                    // steps.
                    goto L3;
                    L1:




                    c.RA = 2148044960u;
                    // This uses the same offset recipe as L0 but with shifts of 9, 6 and 9, so the
                    // +0 and +8 words move by -8..7 and the +4 word by -64..63.
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 20);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1, c.V1);
                    c.RA = 2148044992u;
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 24);
                    c.V0 = (uint)((int)c.V0 >> 6);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1 + 4, c.V1);
                    c.RA = 2148045024u;
                    func_800A43B8(c, m);


                    c.V0 = c.V0 & 8191u;
                    c.V0 = c.V0 - 4096;
                    c.V1 = p.ReadU32(c.S2 + 28);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    // This path clears slot+16, +20, +24 and +36 and skips the L3/L4 store, so no
                    // value from an earlier fill of this slot stays in them.
                    p.WriteU32(c.S1 + 36, 0u /* Hex 0x0000 */);
                    p.WriteU32(c.S1 + 16, 0u /* Hex 0x0000 */);
                    p.WriteU32(c.S1 + 20, 0u /* Hex 0x0000 */);
                    p.WriteU32(c.S1 + 24, 0u /* Hex 0x0000 */);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 16;
                    p.WriteU32(c.S1 + 8, c.V1);
                    goto L5;
                    L2:
                    c.RA = 2148045080u;
                    // Here r & 1008 keeps bits 4–9, giving a multiple of 16 from 0 to 1008 that is
                    // used as one scale for all three words.
                    func_800A43B8(c, m);


                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 4);
                    c.V0 = c.V0 & 1008u;
                    c.V1 = (uint)(0 - c.V1);
                    // Each word is (source word << 16) + (-halfword * scale), with the product
                    // added without masking so it can carry into the upper half: base 5, halfword
                    // 2, scale 16 gives (5<<16) - 32.
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = p.ReadU32(c.S2 + 20);
                    c.V1 = c.V1 << 16;
                    c.T0 = c.LO;
                    c.V1 = c.V1 + c.T0;
                    p.WriteU32(c.S1, c.V1);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 10);
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = p.ReadU32(c.S2 + 24);
                    c.V1 = c.V1 << 16;
                    c.T0 = c.LO;
                    c.V1 = c.V1 + c.T0;
                    p.WriteU32(c.S1 + 4, c.V1);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 16);
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V0 = p.ReadU32(c.S2 + 28);
                    // slot+36 is cleared on this path before the second pair of factors is drawn.
                    p.WriteU32(c.S1 + 36, 0u /* Hex 0x0000 */);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.LO;
                    c.V0 = c.V0 + c.V1;
                    p.WriteU32(c.S1 + 8, c.V0);
                    c.RA = 2148045204u;
                    func_800A43B8(c, m);


                    // S0 and the next V0 are each (r & 63) - 31, a signed factor in -31..32.
                    c.S0 = c.V0 & 63u;
                    c.S0 = c.S0 - 31;
                    c.RA = 2148045216u;
                    func_800A43B8(c, m);


                    // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword;
                    // for -31..32 the value is unchanged.
                    c.S0 = c.S0 << 16;
                    c.V1 = (uint)(short)p.ReadU16(c.S2);
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V1 = (uint)(0 - c.V1);
                    // slot+16, +20 and +24 are ((-h0*S0) + (-h1*V0)) << 2 over the halfword pairs
                    // at source+0/+2, +6/+8 and +12/+14; h0=4, h1=-3, S0=5, V0=2 gives (-20+6)<<2
                    // = -56.
                    __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V0 = c.V0 & 63u;
                    c.V0 = c.V0 - 31;
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 2);
                    c.A0 = c.LO;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = c.LO;
                    c.V1 = c.A0 + c.V1;
                    c.V1 = c.V1 << 2;
                    p.WriteU32(c.S1 + 16, c.V1);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 6);
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 8);
                    c.A0 = c.LO;
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = c.LO;
                    c.V1 = c.A0 + c.V1;
                    c.V1 = c.V1 << 2;
                    p.WriteU32(c.S1 + 20, c.V1);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 12);
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = (uint)(short)p.ReadU16(c.S2 + 14);
                    c.A0 = c.LO;
                    c.V1 = (uint)(0 - c.V1);
                    __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)__multResult;
                    c.HI = (uint)(__multResult >> 32);
                    c.V1 = c.LO;
                    // The third sum reaches slot+24 through the shared L3 shift and L4 store.
                    c.V0 = c.A0 + c.V1;
                    L3:
                    c.V0 = c.V0 << 2;
                    L4:
                    p.WriteU32(c.S1 + 24, c.V0);
                }
                // L5 is the per-pass tail for every path that does not end in Dispatcher.Call: it
                // decrements S4 and repeats until the low 16 bits reach 0xFFFF.
                L5:
                    c.V1 = c.S4 - 1;
                    c.S4 = c.V1;
                    c.V1 = c.V1 & 65535u;
                    c.V0 = 65535;
                }while (c.V1 != c.V0);
            }
            // Restores RA and S0–S5 from the slots written at entry and releases the 48-byte
            // frame, so the caller sees its own register values again.
            c.RA = p.ReadU32(c.SP + 40);
            c.S5 = p.ReadU32(c.SP + 36);
            c.S4 = p.ReadU32(c.SP + 32);
            c.S3 = p.ReadU32(c.SP + 28);
            c.S2 = p.ReadU32(c.SP + 24);
            c.S1 = p.ReadU32(c.SP + 20);
            c.S0 = p.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
        }

        // Translated function: func_80088EC0
        // Original VRAM: 0x80088EC0
        // Stack size: 48 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80088EC0(CpuContext c, IMemory m)
        {
            // This relies on S2–S5 and SP being as func_80088E70 sets them: S2 the source block,
            // S3 the buffer header, S5 the mode, S4 the remaining count, and a 48-byte frame
            // holding saved registers.
            PSMemory p = (PSMemory)m;
            // Unlike the guarded loop in func_80088E70, this do-while runs its body before any
            // count check: S4=1 gives two passes, S4=0 one, and S4=0xFFFF gives 0x10000.
            do
            {
            Interrupts.Poll(c, m);


            // Slot selection, the wrap at the header's count and the range write at slot+32 follow
            // the same rules as in func_80088E70.
            c.V1 = p.ReadU16(c.S3 + 52);
            c.A0 = c.V1 + 1;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = p.ReadU32(c.S3 + 32);
            c.V0 = c.V0 << 3;
            p.WriteU16(c.S3 + 52, (ushort)c.A0);
            c.S1 = c.V1 + c.V0;
            c.V0 = p.ReadU16(c.S3 + 24);
            c.A0 = c.A0 & 65535u;
            if (c.A0 == c.V0)
            {
                p.WriteU16(c.S3 + 52, (ushort)0u /* Hex 0x0000 */);
            }
            c.RA = 2148044544u;
            func_800A43B8(c, m);


            c.A0 = p.ReadU16(c.S3 + 28);
            c.V1 = p.ReadU16(c.S3 + 30);
            c.V1 = c.V1 - c.A0;
            if (c.V1 != 0u)
            {
                // This has the same int.MinValue / -1 guard, and a zero span again leaves HI as it
                // was.
                if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
                {
                    c.LO = 2147483648u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }

            c.V1 = c.HI;
            // Modes 9 and up stop after slot+32, as in the first method.
            c.V0 = c.S5 < 9 ? 1u : 0u;
            c.A0 = c.A0 + c.V1;
            if (c.V0 == 0u)
            {
                p.WriteU32(c.S1 + 32, c.A0);
            }
            else
            {
                p.WriteU32(c.S1 + 32, c.A0);
                c.V0 = 2148270080u;
                c.V0 = c.V0 + 26684;
                c.V1 = c.S5 << 2;
                c.V1 = c.V1 + c.V0;
                // The entry lookup and the four handled targets match the first method's table.
                c.V0 = p.ReadU32(c.V1);
                uint __dest = c.V0;
                if (__dest <= 2148044952u)
                {
                    if (__dest == 2148044616u)
                    {
                        goto L0;
                    }
                    else if (__dest == 2148044952u)
                    {
                        goto L1;
                    }
                }
                else
                {
                    if (__dest == 2148045072u)
                    {
                        goto L2;
                    }
                    else if (__dest == 2148045388u)
                    {
                        goto L5;
                    }
                }
                // Unmatched entries go to Dispatcher.Call, and the method returns right after it.
                Dispatcher.Call(c, m, c.V0);
                return;
                L0:


                c.RA = 2148044624u;
                // L0 repeats the -32..31 jitter around source words +20, +24 and +28, followed by
                // the r & 8191 write to slot+36.
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 20);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1, c.V1);
                c.RA = 2148044656u;
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 24);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1 + 4, c.V1);
                c.RA = 2148044688u;
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 28);
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1 + 8, c.V1);
                c.RA = 2148044720u;
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                p.WriteU32(c.S1 + 36, c.V0);
                c.V0 = 7;
                // Mode 7 again copies the source halfwords at +4, +10 and +16, shifted by 7,
                // instead of the random products.
                if (c.S5 == c.V0)
                {
                    c.V0 = (uint)(short)p.ReadU16(c.S2 + 4);
                    c.V0 = c.V0 << 7;
                    p.WriteU32(c.S1 + 16, c.V0);
                    c.V0 = (uint)(short)p.ReadU16(c.S2 + 10);
                    c.V0 = c.V0 << 7;
                    p.WriteU32(c.S1 + 20, c.V0);
                    c.V0 = (uint)(short)p.ReadU16(c.S2 + 16);
                    c.V0 = c.V0 << 7;
                    goto L4;
                }


                c.RA = 2148044792u;
                func_800A43B8(c, m);


                // This draws a factor in 16..31, then forms products of source halfword
                // differences plus (r & 127) - 58, each shifted left by 2, with 0x8000 ORed into
                // slot+36.
                c.S0 = c.V0 & 15u;
                c.S0 = c.S0 + 16;
                c.RA = 2148044804u;
                func_800A43B8(c, m);


                c.A0 = (uint)(short)p.ReadU16(c.S2 + 4);
                c.V1 = (uint)(short)p.ReadU16(c.S2);
                c.V1 = c.V1 - c.A0;
                long __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V0 = c.V0 & 127u;
                c.A3 = c.LO;
                c.V0 = c.A3 + c.V0;
                c.V0 = c.V0 - 58;
                c.V0 = c.V0 << 2;
                p.WriteU32(c.S1 + 16, c.V0);
                c.RA = 2148044852u;
                func_800A43B8(c, m);


                c.A0 = (uint)(short)p.ReadU16(c.S2 + 10);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 6);
                c.V1 = c.V1 - c.A0;
                __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V0 = c.V0 & 127u;
                c.A3 = c.LO;
                c.V0 = c.A3 + c.V0;
                c.V0 = c.V0 - 58;
                c.V0 = c.V0 << 2;
                p.WriteU32(c.S1 + 20, c.V0);
                c.RA = 2148044900u;
                func_800A43B8(c, m);


                c.A0 = (uint)(short)p.ReadU16(c.S2 + 16);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 12);
                c.V1 = c.V1 - c.A0;
                __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = p.ReadU32(c.S1 + 36);
                c.V0 = c.V0 & 127u;
                c.V1 = c.V1 | 32768u;
                p.WriteU32(c.S1 + 36, c.V1);
                c.A3 = c.LO;
                c.V0 = c.A3 + c.V0;
                c.V0 = c.V0 - 58;
                goto L3;
                L1:




                c.RA = 2148044960u;
                func_800A43B8(c, m);


                // L1 applies narrow jitter with shifts of 9, 6 and 9, clears the slot fields, and
                // goes straight to the count-down.
                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 20);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1, c.V1);
                c.RA = 2148044992u;
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 24);
                c.V0 = (uint)((int)c.V0 >> 6);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1 + 4, c.V1);
                c.RA = 2148045024u;
                func_800A43B8(c, m);


                c.V0 = c.V0 & 8191u;
                c.V0 = c.V0 - 4096;
                c.V1 = p.ReadU32(c.S2 + 28);
                c.V0 = (uint)((int)c.V0 >> 9);
                p.WriteU32(c.S1 + 36, 0u /* Hex 0x0000 */);
                p.WriteU32(c.S1 + 16, 0u /* Hex 0x0000 */);
                p.WriteU32(c.S1 + 20, 0u /* Hex 0x0000 */);
                p.WriteU32(c.S1 + 24, 0u /* Hex 0x0000 */);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 16;
                p.WriteU32(c.S1 + 8, c.V1);
                goto L5;
                L2:
                c.RA = 2148045080u;
                func_800A43B8(c, m);


                c.V1 = (uint)(short)p.ReadU16(c.S2 + 4);
                // L2 uses a scale of r & 1008 for the three words at +0, +4 and +8 and clears
                // slot+36.
                c.V0 = c.V0 & 1008u;
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = p.ReadU32(c.S2 + 20);
                c.V1 = c.V1 << 16;
                c.T0 = c.LO;
                c.V1 = c.V1 + c.T0;
                p.WriteU32(c.S1, c.V1);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 10);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = p.ReadU32(c.S2 + 24);
                c.V1 = c.V1 << 16;
                c.T0 = c.LO;
                c.V1 = c.V1 + c.T0;
                p.WriteU32(c.S1 + 4, c.V1);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 16);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V0 = p.ReadU32(c.S2 + 28);
                p.WriteU32(c.S1 + 36, 0u /* Hex 0x0000 */);
                c.V0 = c.V0 << 16;
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.S1 + 8, c.V0);
                c.RA = 2148045204u;
                func_800A43B8(c, m);


                // Two signed factors in -31..32 weight the halfword pairs for slot+16, +20 and
                // +24.
                c.S0 = c.V0 & 63u;
                c.S0 = c.S0 - 31;
                c.RA = 2148045216u;
                func_800A43B8(c, m);


                c.S0 = c.S0 << 16;
                c.V1 = (uint)(short)p.ReadU16(c.S2);
                c.S0 = (uint)((int)c.S0 >> 16);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V0 = c.V0 & 63u;
                c.V0 = c.V0 - 31;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 2);
                c.A0 = c.LO;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = c.LO;
                c.V1 = c.A0 + c.V1;
                c.V1 = c.V1 << 2;
                p.WriteU32(c.S1 + 16, c.V1);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 6);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 8);
                c.A0 = c.LO;
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = c.LO;
                c.V1 = c.A0 + c.V1;
                c.V1 = c.V1 << 2;
                p.WriteU32(c.S1 + 20, c.V1);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 12);
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.S0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = (uint)(short)p.ReadU16(c.S2 + 14);
                c.A0 = c.LO;
                c.V1 = (uint)(0 - c.V1);
                __multResult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__multResult;
                c.HI = (uint)(__multResult >> 32);
                c.V1 = c.LO;
                c.V0 = c.A0 + c.V1;
                L3:
                c.V0 = c.V0 << 2;
                L4:
                p.WriteU32(c.S1 + 24, c.V0);
            }
            // This count-down is shared by every path that does not end in Dispatcher.Call.
            L5:
                c.V1 = c.S4 - 1;
                c.S4 = c.V1;
                c.V1 = c.V1 & 65535u;
                c.V0 = 65535;
            }while (c.V1 != c.V0);
            // Restores RA and S0–S5 from the SP+16..40 layout used by func_80088E70, then raises
            // SP by 48.
            c.RA = p.ReadU32(c.SP + 40);
            c.S5 = p.ReadU32(c.SP + 36);
            c.S4 = p.ReadU32(c.SP + 32);
            c.S3 = p.ReadU32(c.SP + 28);
            c.S2 = p.ReadU32(c.SP + 24);
            c.S1 = p.ReadU32(c.SP + 20);
            c.S0 = p.ReadU32(c.SP + 16);
            c.SP = c.SP + 48;
        }

    }
}
