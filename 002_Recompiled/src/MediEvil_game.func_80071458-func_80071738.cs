/*
 * Three routines share a block of words at 0x800F0FDC (0x800F0000 + 4060), called base here.
 * func_80071458 fills base from a chain of calls, builds an array of per-record flags, and presets
 * four 32-byte blocks starting at base+24. func_800716FC passes the two pointers stored at base+16
 * and base+20 to func_800A42B4, so it depends on func_80071458 having run first. func_80071738
 * stores an index and a word looked up from a table into the same block and zeroes several of its
 * fields. Arguments and results travel in CpuContext registers, and each routine that calls out
 * saves RA and its S registers in its own stack frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#pragma warning disable CS0219, CS0164

namespace Recompiled
{
    /// <summary>
    /// Static class containing translated functions.
    /// </summary>
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80071458(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // Opens a 32-byte frame; RA and S0–S2 are saved here and reloaded before returning
            // because this routine changes them.
            c.SP = c.SP - 32u;
            c.A0 = 0x39;
            p.WriteU32(c.SP + 28, c.RA);
            p.WriteU32(c.SP + 24, c.S2);
            p.WriteU32(c.SP + 20, c.S1);
            p.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x80071474;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A1 = 0;
            c.A2 = 0x80;
            c.S0 = 0x800F0000;
            c.A3 = c.A1;
            // The first call's result is kept at base+0 and passed as A0 to func_800A8DC0, with A1
            // and A3 zero and A2 0x80.
            p.WriteU32((uint)(c.S0 + 4060), c.A0);
            c.RA = 0x80071490;
            func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.A2 = 0;
            c.A1 = p.ReadU32((uint)(c.GP + 1504));
            c.S1 = (uint)c.S0 + 4060;
            // Each result feeds the next call: func_800A8DC0's result is kept at base+8 and handed
            // to func_8009F530 along with the word at GP+1504.
            p.WriteU32((uint)(c.S1 + 8), c.A0);
            c.RA = 0x800714A8;
            func_8009F530(c, m);
            c.V1 = p.ReadU32((uint)(c.S1 + 8));
            p.WriteU32((uint)(c.S1 + 12), c.V0);
            // Sets bit 0x40 in the halfword at offset 10 of the object pointed to by base+8,
            // leaving its other bits unchanged.
            c.V0 = p.ReadU16((uint)(c.V1 + 10));
            c.V0 = c.V0 | 0x40;
            p.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
            c.V0 = p.ReadU32((uint)(c.S0 + 4060));
            c.A1 = 0;
            // base+4 points 16 bytes into the object at base+0; its halfwords at +8 and +4 give
            // the flag count S2 and a second count S0.
            c.V0 = c.V0 + 16;
            p.WriteU32((uint)(c.S1 + 4), c.V0);
            c.S2 = p.ReadU16((uint)(c.V0 + 8));
            c.S0 = p.ReadU16((uint)(c.V0 + 4));
            // func_800A403C is called twice with A1 zero: first with S2*4, whose result at base+16
            // is the flag array written below, then with S0*16, whose result is kept at base+20.
            c.A0 = c.S2 << 2;
            c.RA = 0x800714E0;
            func_800A403C(c, m);
            c.A0 = c.S0 << 4;
            c.A1 = 0;
            p.WriteU32((uint)(c.S1 + 16), c.V0);
            c.RA = 0x800714F0;
            func_800A403C(c, m);
            c.V1 = p.ReadU32((uint)(c.S1 + 4));
            p.WriteU32((uint)(c.S1 + 20), c.V0);
            c.A3 = p.ReadU32((uint)(c.V1 + 16));
            // With S2 zero no group is read and the flag index T1 stays 0.
            if (c.S2 == 0)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                c.T4 = uint.MaxValue;
                // The high word of sum*0x55555556, less the sum's sign bit, is sum/3 truncated;
                // the sign bit is always 0 here because three bytes total at most 765.
                c.T3 = 0x55550000;
                c.T3 = c.T3 | 0x5556;
                c.S0 = c.S1;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each group starts with a 4-byte header holding a signed 16-bit type at +0
                    // and a record count at +2; the count is subtracted from S2, and the outer
                    // loop ends when S2 reaches exactly 0.
                    c.V0 = p.ReadU16(c.A3 + 0);
                    c.A0 = p.ReadU16((uint)(c.A3 + 2));
                    c.V1 = (uint)(short)p.ReadU16((uint)(c.A3 + 2));
                    c.S2 = c.S2 - c.V1;
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 4;
                    // Type 4 groups have 16-byte records and use the lower loop; type 5 groups
                    // have 20-byte records; any other type skips only its header.
                    if (c.V1 == c.V0)
                    {
                        c.A3 = c.A3 + 4;
                    }
                    else
                    {
                        c.A3 = c.A3 + 4;
                        c.V0 = 5;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = c.A0 - 1;
                            c.T0 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            // A count of 0 becomes -1 after 16-bit sign extension, so that group
                            // writes no flags.
                            if (c.V0 == c.T4)
                            {
                                continue;
                            }

                            c.T2 = uint.MaxValue;
                            // A2 points at the last of the three bytes at offsets 16–18 of the
                            // current 20-byte record.
                            c.A2 = c.A3 + 18;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = p.ReadU8(c.A2 - 2u);
                                c.V1 = p.ReadU8(c.A2 - 1u);
                                c.A0 = p.ReadU8(c.A2 + 0);
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 + c.A0;
                                // Example: bytes 200, 100 and 90 sum to 390, so HI holds 130; 130
                                // < 129 is false, so the flag becomes 1. An average of 128 or less
                                // gives 0.
                                long _mult_0H_d = (long)(int)c.V0 * (long)(int)c.T3;
                                c.LO = (uint)_mult_0H_d;
                                c.HI = (uint)(_mult_0H_d >> 32);
                                c.A2 = c.A2 + 20;
                                c.A3 = c.A3 + 20;
                                c.A1 = c.T1 << 2;
                                c.T1 = c.T1 + 1;
                                c.V1 = c.T0 - 1;
                                c.T0 = c.V1;
                                c.V0 = (uint)((int)c.V0 >> 31);
                                c.V1 = c.V1 << 16;
                                // Flags land in the array at base+16, indexed by T1, which keeps
                                // counting across groups.
                                c.A0 = p.ReadU32((uint)(c.S0 + 16));
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.A1 = c.A1 + c.A0;
                                c.T5 = (uint)c.HI;
                                c.V0 = c.T5 - c.V0;
                                c.V0 = c.V0 < 129 ? 1u : 0;
                                c.V0 = c.V0 ^ 1;
                                // T0 counts down from count-1; when it passes -1 the loop exits
                                // before writing, and the write after the loop stores that last
                                // flag, so exactly count flags are written.
                                if (c.V1 == c.T2)
                                {
                                    break;
                                }

                                p.WriteU32((uint)c.A1, c.V0);
                            }

                            p.WriteU32((uint)c.A1, c.V0);
                            continue;
                        }
                        c.V0 = c.A0 - 1;
                        continue;
                    }
                    c.V0 = c.A0 - 1;
                    c.T0 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.V0 == c.T4)
                    {
                        continue;
                    }

                    c.T2 = uint.MaxValue;
                    // Same averaging as above, applied to bytes 12–14 of each 16-byte record.
                    c.A2 = c.A3 + 14;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = p.ReadU8(c.A2 - 2u);
                        c.V1 = p.ReadU8(c.A2 - 1u);
                        c.A0 = p.ReadU8(c.A2 + 0);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 + c.A0;
                        long _mult_0A_d = (long)(int)c.V0 * (long)(int)c.T3;
                        c.LO = (uint)_mult_0A_d;
                        c.HI = (uint)(_mult_0A_d >> 32);
                        c.A2 = c.A2 + 16;
                        c.A3 = c.A3 + 16;
                        c.A1 = c.T1 << 2;
                        c.T1 = c.T1 + 1;
                        c.V1 = c.T0 - 1;
                        c.T0 = c.V1;
                        c.V0 = (uint)((int)c.V0 >> 31);
                        c.V1 = c.V1 << 16;
                        c.A0 = p.ReadU32((uint)(c.S0 + 16));
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.A1 = c.A1 + c.A0;
                        c.T5 = (uint)c.HI;
                        c.V0 = c.T5 - c.V0;
                        c.V0 = c.V0 < 129 ? 1u : 0;
                        c.V0 = c.V0 ^ 1;
                        if (c.V1 == c.T2)
                        {
                            break;
                        }

                        p.WriteU32((uint)c.A1, c.V0);
                    }

                    p.WriteU32((uint)c.A1, c.V0);
                } while (c.S2 != 0);
            }

            // A2 takes the values 1 and then 0, giving two passes that each fill two blocks: the
            // first pass fills base+24 +32 and +96, the second +0 and +64.
            c.A2 = 1;
            c.T0 = 7;
            c.A3 = 0x24;
            c.A0 = uint.MaxValue;
            c.T2 = 0x20;
            c.T1 = 0x40;
            c.V0 = 0x800F0000;
            c.V0 = c.V0 + 4084;
            c.V1 = c.V0 + 96;
            c.A1 = c.V0 + 8;
            c.V0 = c.V0 + 32;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Each block gets 7 in byte +3, 0x24 in byte +7, and 0xFFFF in the halfwords at
                // +8, +10, +16, +18, +24 and +26.
                p.WriteU8(c.V0 + 3, (byte)c.T0);
                p.WriteU8(c.V0 + 7, (byte)c.A3);
                p.WriteU16(c.V0 + 8, (ushort)c.A0);
                p.WriteU16(c.V0 + 10, (ushort)c.A0);
                p.WriteU16(c.V0 + 16, (ushort)c.A0);
                p.WriteU16(c.V0 + 18, (ushort)c.A0);
                p.WriteU16(c.V0 + 24, (ushort)c.A0);
                p.WriteU16(c.V0 + 26, (ushort)c.A0);
                // A1 stays 24 bytes below V0 and 88 below V1, so A1+46 and A1+110 are offset 22 of
                // those blocks: 0x20 goes to the lower two blocks and 0x40 to the upper two.
                p.WriteU16(c.A1 + 46, (ushort)c.T2);
                p.WriteU8(c.V1 + 3, (byte)c.T0);
                p.WriteU8(c.V1 + 7, (byte)c.A3);
                p.WriteU16(c.V1 + 8, (ushort)c.A0);
                p.WriteU16(c.V1 + 10, (ushort)c.A0);
                p.WriteU16(c.V1 + 16, (ushort)c.A0);
                p.WriteU16(c.V1 + 18, (ushort)c.A0);
                p.WriteU16(c.V1 + 24, (ushort)c.A0);
                p.WriteU16(c.V1 + 26, (ushort)c.A0);
                c.V1 = c.V1 - 32;
                p.WriteU16(c.A1 + 110, (ushort)c.T1);
                c.A1 = c.A1 - 32;
                c.A2 = c.A2 - 1;
                if ((int)c.A2 < 0)
                {
                    break;
                }

                c.V0 = c.V0 - 32;
            }

            c.V0 = c.V0 - 32;
            c.RA = p.ReadU32((uint)(c.SP + 28));
            c.S2 = p.ReadU32((uint)(c.SP + 24));
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            c.V0 = 0x800F0000;
            // Clears base+152, the same word func_80071738 sets to its index.
            p.WriteU32((uint)(c.V0 + 4212), 0);
            c.SP = c.SP + 32;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800716FC(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x800F0000;
            c.S0 = c.S0 + 4060;
            p.WriteU32(c.SP + 20, c.RA);
            // Passes the pointers at base+16 and base+20 to func_800A42B4, one call each in that
            // order; RA and S0 are kept in the frame across the calls.
            c.A0 = p.ReadU32((uint)(c.S0 + 16));
            c.RA = 0x8007171C;
            func_800A42B4(c, m);
            c.A0 = p.ReadU32((uint)(c.S0 + 20));
            c.RA = 0x80071728;
            func_800A42B4(c, m);
            c.RA = p.ReadU32((uint)(c.SP + 20));
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80071738(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V1 = 0x800F0000;
            c.V1 = c.V1 + 4276;
            // A1 = 0x800F10B4 - 216 = 0x800F0FDC, the same base as above; V0 = 0x800DD6D0 is the
            // start of a word table.
            c.A1 = c.V1 - 216;
            c.V0 = 0x800E0000;
            c.V0 = c.V0 - 10544;
            // The index in A0 is saved at base+152 and then scaled by 4 to select a table word;
            // for A0 = 2 the word at 0x800DD6D8 is read.
            p.WriteU32((uint)(c.A1 + 152), c.A0);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = p.ReadU32(c.A0 + 0);
            // Zeroes a halfword and a word at two places 44 bytes apart: base+248 and +256, then
            // base+204 and +212.
            p.WriteU16(c.V1 + 32, (ushort)0);
            p.WriteU32((uint)(c.V1 + 40), 0);
            c.V1 = c.V1 - 44;
            p.WriteU16(c.V1 + 32, (ushort)0);
            p.WriteU32((uint)(c.V1 + 40), 0);
            p.WriteU16((uint)(c.A1 + 168), (ushort)0);
            p.WriteU16((uint)(c.A1 + 170), (ushort)0);
            p.WriteU8(c.A1 + 278u, (byte)0);
            // The table word goes to both base+156 and base+160, so the two start out equal.
            p.WriteU32((uint)(c.A1 + 156), c.V0);
            p.WriteU32((uint)(c.A1 + 160), c.V0);
        }
    }
}
