/*
 * Steps a pool of 32-byte records owned by the block passed in A0. While the signed count at
 * offset 14 is positive, it tries to fill free slots in ring order, up to the number in settings
 * byte 4. Each new record gets a start point, a per-frame step and a lifetime. Every live record
 * is then moved and aged. Points gathered on the way go to func_80039AAC, and the structure that
 * call reports decides a few further calls. Start points and steps come from the 16-bit table
 * entries pointed to by offset 16, scaled in 1/4096 units and added to that table's words at 20,
 * 24 and 28, while optional probes set the life at which a record swaps to a second step. State
 * carried between calls lives only in the block: call counter at 0, ring index at 12, pending
 * count at 14, and the flag halfword at settings offset 24, which this method both reads and
 * changes.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Input is A0 = the block; results are written into that block, its records, its output
        /// list and the calls near the end rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8008D5B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Reserve a 168-byte frame: 128..164 keep the spilled callee-saved registers and RA,
            // 16 and 20 are outgoing stack-argument slots, and 24..120 hold locals used below.
            c.SP = c.SP - 168u;
            mem.WriteU32(c.SP + 156u, c.S7);
            // S7 keeps the block for the whole call because A0 is reused for every call's first
            // argument.
            c.S7 = c.A0;
            mem.WriteU32(c.SP + 164u, c.RA);
            mem.WriteU32(c.SP + 160u, c.FP);
            mem.WriteU32(c.SP + 152u, c.S6);
            mem.WriteU32(c.SP + 148u, c.S5);
            mem.WriteU32(c.SP + 144u, c.S4);
            mem.WriteU32(c.SP + 140u, c.S3);
            mem.WriteU32(c.SP + 136u, c.S2);
            mem.WriteU32(c.SP + 132u, c.S1);
            mem.WriteU32(c.SP + 128u, c.S0);
            // The halfword at offset 0 is bumped once per call; the rate limit on func_8003CB50
            // near the end is measured against it.
            c.V0 = mem.ReadU16(c.S7);
            // From here addresses are relative to S7, S2 (settings block at S7 + 20), S3 (table
            // pointed to by offset 16) or S5 (S3 + 20, the table's three 32-bit words at 20, 24,
            // 28); none of these change during the call.
            c.S2 = c.S7 + 20u;
            // SP+116 counts entries appended to the output list in the update pass and doubles as
            // the index of the next entry, so it must start at zero.
            mem.WriteU32(c.SP + 116u, 0u);
            c.S3 = mem.ReadU32(c.S7 + 16u);
            c.V0 = c.V0 + 1u;
            c.S5 = c.S3 + 20u;
            mem.WriteU16(c.S7, (ushort)c.V0);
            // FP holds the settings mask at offset 32, which cuts fresh values down to 0..mask;
            // SP+112 keeps half of it (arithmetic shift) so the jitter can be centred. Example:
            // mask 15 gives 0..15 minus 7, so -7..8.
            c.FP = mem.ReadU32(c.S2 + 32u);
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 14u);
            c.T0 = (uint)((int)c.FP >> 1);
            // Spawning runs only while the signed count at offset 14 is positive; that count drops
            // by one per call below, not per record filled.
            if ((int)c.V0 <= 0)
            {
                mem.WriteU32(c.SP + 112u, c.T0);
            }
            else
            {
                mem.WriteU32(c.SP + 112u, c.T0);
                // Probe point at SP+24..28 in 16 bits: each axis is the table halfword at 20/24/28
                // plus (entry at 4/10/16 times settings byte 9) >> 12, so the entries act as 4.12
                // fixed point. Example: entry 4096 and byte 9 = 64 put the probe 64 units along
                // that axis.
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                c.V0 = mem.ReadU8(c.S2 + 9u);
                // Each multiply keeps the HI/LO split of the 64-bit product, but only LO is used
                // afterwards.
                long hilo_product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)hilo_product; c.HI = (uint)(hilo_product >> 32);
                c.V0 = mem.ReadU16(c.S3 + 20u);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                c.V0 = mem.ReadU8(c.S2 + 9u);
                long hilo_product2 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)hilo_product2; c.HI = (uint)(hilo_product2 >> 32);
                c.V0 = mem.ReadU16(c.S5 + 4u);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                c.V0 = mem.ReadU8(c.S2 + 9u);
                long hilo_product3 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)hilo_product3; c.HI = (uint)(hilo_product3 >> 32);
                c.V0 = mem.ReadU16(c.S5 + 8u);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 12);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                // Settings flag 256 skips both probes and leaves S6, the switch life, at -1, so
                // records spawned this call never swap steps.
                c.V0 = mem.ReadU16(c.S2 + 24u);
                c.V0 = c.V0 & 256u;
                if (c.V0 != 0u)
                {
                    c.S6 = 4294967295u;
                }
                else
                {
                    c.S6 = 4294967295u;
                    // func_800344A0 gets the 16-bit probe point and the constants 0, 49152, 1024.
                    // A nonzero result sets the switch life to settings byte 1 minus 1. Records
                    // start at byte 1 plus 1, so with byte 1 = 20 life goes 21→20 in this call's
                    // update pass and 20→19 in the next, where the swap happens.
                    c.A0 = c.SP + 24u;
                    c.A1 = 0u;
                    c.A2 = 49152u;
                    c.A3 = 1024u;
                    c.RA = 2148062892u;
                    func_800344A0(c, m);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.S5;
                        c.V0 = mem.ReadU8(c.S2 + 1u);
                        c.S6 = c.V0 - 1u;
                    }
                    else
                    {
                        // Otherwise a far point is built in 32 bits at SP+32..40, using the same
                        // entries but the 16-bit distance at settings offset 10. Base (S5), far
                        // point, the buffer at SP+48 and a count of 3 then go to func_80049420.
                        c.A0 = c.S5;
                        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                        c.V0 = mem.ReadU16(c.S2 + 10u);
                        long hilo_product4 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)hilo_product4; c.HI = (uint)(hilo_product4 >> 32);
                        c.V0 = mem.ReadU32(c.S3 + 20u);
                        c.T0 = c.LO;
                        c.V1 = (uint)((int)c.T0 >> 12);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.SP + 32u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                        c.V0 = mem.ReadU16(c.S2 + 10u);
                        long hilo_product5 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)hilo_product5; c.HI = (uint)(hilo_product5 >> 32);
                        c.V0 = mem.ReadU32(c.S5 + 4u);
                        c.T0 = c.LO;
                        c.V1 = (uint)((int)c.T0 >> 12);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.SP + 36u, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                        c.V0 = mem.ReadU16(c.S2 + 10u);
                        long hilo_product6 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)hilo_product6; c.HI = (uint)(hilo_product6 >> 32);
                        c.A1 = c.SP + 32u;
                        c.A2 = c.SP + 48u;
                        c.A3 = 3u;
                        c.V0 = mem.ReadU32(c.S5 + 8u);
                        c.T0 = c.LO;
                        c.V1 = (uint)((int)c.T0 >> 12);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.SP + 40u, c.V0);
                        c.RA = 2148063036u;
                        func_80049420(c, m);
                        // A zero result keeps S6 at -1; a nonzero one means the three words at
                        // SP+48 are read back as a point.
                        if (c.V0 == 0u)
                        {
                            c.S6 = 4294967295u;
                        }
                        else
                        {
                            c.S6 = 4294967295u;
                            // Differences from the base are stored at SP+64..72 and their squares
                            // summed into A0 for func_8009B1AC. Each square and the sum keep only
                            // 32 bits, so large differences overflow.
                            c.V0 = mem.ReadU32(c.SP + 48u);
                            c.V1 = mem.ReadU32(c.S3 + 20u);
                            c.V0 = c.V0 - c.V1;
                            long hilo_product7 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product7; c.HI = (uint)(hilo_product7 >> 32);
                            mem.WriteU32(c.SP + 64u, c.V0);
                            c.V0 = mem.ReadU32(c.SP + 52u);
                            c.V1 = mem.ReadU32(c.S5 + 4u);
                            c.A1 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long hilo_product8 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product8; c.HI = (uint)(hilo_product8 >> 32);
                            mem.WriteU32(c.SP + 68u, c.V0);
                            c.V1 = mem.ReadU32(c.S5 + 8u);
                            c.V0 = mem.ReadU32(c.SP + 56u);
                            c.A0 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            long hilo_product9 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product9; c.HI = (uint)(hilo_product9 >> 32);
                            mem.WriteU32(c.SP + 72u, c.V0);
                            c.A0 = c.A1 + c.A0;
                            c.V1 = c.LO;
                            c.A0 = c.A0 + c.V1;
                            c.RA = 2148063140u;
                            func_8009B1AC(c, m);
                            // The result is divided by settings byte 9, the same scale as the
                            // first probe, and the switch life becomes byte 1 minus that quotient.
                            // Example: result 640, byte 9 = 64, byte 1 = 30 gives 30 - 10 = 20.
                            c.V1 = mem.ReadU8(c.S2 + 9u);
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                                {
                                    c.LO = 2147483648u; c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V0 = c.LO;
                            c.A0 = mem.ReadU8(c.S2 + 1u);
                            c.V1 = mem.ReadU8(c.S2 + 1u);
                            c.V0 = c.A0 - c.V0;
                            c.S6 = c.V0;
                            // When the low 16 bits of that value, read signed, exceed settings
                            // byte 1, the switch life is clamped to byte 1 minus 1.
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                            if (c.V1 != 0u)
                            {
                                c.S6 = c.A0 - 1u;
                            }
                        }
                    }
                }
                // S4 is settings byte 4, the number of spawn attempts this call; SP+120 keeps the
                // sign-extended switch life so the loop can test it against -1.
                c.S4 = mem.ReadU8(c.S2 + 4u);
                if ((int)c.S4 <= 0)
                {
                    c.V0 = c.S6 << 16;
                }
                else
                {
                    c.V0 = c.S6 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    mem.WriteU32(c.SP + 120u, c.V0);
                    do
                    {
                        Interrupts.Poll(c, m);
                        // S1 is the record at the ring index (offset 12) in the 32-byte array at
                        // offset 4. A slot is free when its life at +24 is zero. A busy slot
                        // neither advances the index nor stays off the attempt count, so every
                        // remaining attempt this call finds the same busy slot.
                        c.V0 = (uint)(short)mem.ReadU16(c.S7 + 12u);
                        c.V1 = mem.ReadU32(c.S7 + 4u);
                        c.V0 = c.V0 << 5;
                        c.S1 = c.V1 + c.V0;
                        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 24u);
                        if (c.V0 == 0u)
                        {
                            // Life starts one above settings byte 1 because the update pass later
                            // in this same call takes one off straight away.
                            c.V0 = mem.ReadU8(c.S2 + 1u);
                            c.V0 = c.V0 + 1u;
                            mem.WriteU16(c.S1 + 24u, (ushort)c.V0);
                            c.RA = 2148063272u;
                            // Each func_800A43B8 result is used as a new value. This one, modulo
                            // settings byte 7, is added to byte 6 to give the speed S0. Example:
                            // result 100, byte 7 = 8, byte 6 = 10 gives 10 + 4 = 14.
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU8(c.S2 + 7u);
                            if (c.V1 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                                {
                                    c.LO = 2147483648u; c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            c.V1 = c.HI;
                            c.S0 = mem.ReadU8(c.S2 + 6u);
                            c.S0 = c.S0 + c.V1;
                            c.RA = 2148063300u;
                            func_800A43B8(c, m);
                            // Step bytes at +16/+17/+18 are (entry at 4/10/16 times S0) >> 12 plus
                            // a jitter of (new value & mask) - mask/2. Only 8 bits are stored, so
                            // steps outside -128..127 wrap. Example: entry 4096, speed 14, mask 15
                            // gives 7..22.
                            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                            long hilo_product10 = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)hilo_product10; c.HI = (uint)(hilo_product10 >> 32);
                            c.T0 = mem.ReadU32(c.SP + 112u);
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 - c.T0;
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU8(c.S1 + 16u, (byte)c.V1);
                            c.RA = 2148063344u;
                            func_800A43B8(c, m);
                            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                            long hilo_product11 = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)hilo_product11; c.HI = (uint)(hilo_product11 >> 32);
                            c.T0 = mem.ReadU32(c.SP + 112u);
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 - c.T0;
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU8(c.S1 + 17u, (byte)c.V1);
                            c.RA = 2148063388u;
                            func_800A43B8(c, m);
                            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                            long hilo_product12 = (long)(int)c.V1 * (long)(int)c.S0;
                            c.LO = (uint)hilo_product12; c.HI = (uint)(hilo_product12 >> 32);
                            // The 32-bit drift accumulator at +28, which the update pass adds to
                            // y, starts at zero.
                            mem.WriteU32(c.S1 + 28u, 0u);
                            c.T0 = mem.ReadU32(c.SP + 112u);
                            c.V0 = c.V0 & c.FP;
                            c.V0 = c.V0 - c.T0;
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU8(c.S1 + 18u, (byte)c.V1);
                            c.RA = 2148063436u;
                            // One more value modulo settings byte 8 gives the start offset along
                            // the same entries, in the same 4.12 units as the probes.
                            func_800A43B8(c, m);
                            c.V1 = mem.ReadU16(c.S2 + 24u);
                            c.A0 = mem.ReadU8(c.S2 + 8u);
                            c.V1 = c.V1 & 4096u;
                            if (c.A0 != 0u)
                            {
                                if (c.V0 == 2147483648u && c.A0 == 4294967295u)
                                {
                                    c.LO = 2147483648u; c.HI = 0u;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                                }
                            }
                            c.A0 = c.HI;
                            // Settings flag 4096 puts the record at 0,0,0 and leaves +8..+13 as
                            // they were; otherwise it starts at base plus entries times offset,
                            // and that point is also copied into +8..+13.
                            if (c.V1 != 0u)
                            {
                                mem.WriteU32(c.S1, 0u);
                                mem.WriteU16(c.S1 + 4u, (ushort)(0u & 0xFFFFu));
                            }
                            else
                            {
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                                long hilo_product13 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)hilo_product13; c.HI = (uint)(hilo_product13 >> 32);
                                c.V0 = mem.ReadU16(c.S5);
                                c.T0 = c.LO;
                                c.V1 = (uint)((int)c.T0 >> 12);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU16(c.S1, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                                long hilo_product14 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)hilo_product14; c.HI = (uint)(hilo_product14 >> 32);
                                c.V0 = mem.ReadU16(c.S5 + 4u);
                                c.T0 = c.LO;
                                c.V1 = (uint)((int)c.T0 >> 12);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                                long hilo_product15 = (long)(int)c.V0 * (long)(int)c.A0;
                                c.LO = (uint)hilo_product15; c.HI = (uint)(hilo_product15 >> 32);
                                c.V0 = mem.ReadU16(c.S5 + 8u);
                                c.T0 = c.LO;
                                c.V1 = (uint)((int)c.T0 >> 12);
                                c.V0 = c.V0 + c.V1;
                                mem.WriteU16(c.S1 + 4u, (ushort)c.V0);
                                c.V0 = mem.ReadU32(c.S1);
                                c.V1 = mem.ReadU16(c.S1 + 4u);
                                mem.WriteU32(c.S1 + 8u, c.V0);
                                mem.WriteU16(c.S1 + 12u, (ushort)c.V1);
                            }
                            // The switch life goes into +26; the update pass swaps in the bytes at
                            // +20..+22 when remaining life equals it.
                            mem.WriteU16(c.S1 + 26u, (ushort)c.S6);
                            c.T0 = mem.ReadU32(c.SP + 120u);
                            c.V0 = 4294967295u;
                            // The second step is computed only when a switch life exists: life
                            // never falls below 0, so with -1 the swap could not happen.
                            if (c.T0 != c.V0)
                            {
                                c.RA = 2148063616u;
                                func_800A43B8(c, m);
                                // Two offsets a and b are each (new value & byte 6) - byte 6/2,
                                // sign-extended from 16 bits. Then +20 = (e0*a + e6*b) >> 12, +21
                                // = (e2*a + e8*b) >> 12 and +22 = (e4*a + e10*b) >> 12, where eN
                                // is the table halfword at N. Example: byte 6 = 15, e0 = 4096, e6
                                // = 0 makes +20 equal a, in -7..8.
                                c.S0 = mem.ReadU8(c.S2 + 6u);
                                c.V1 = c.S0 >> 1;
                                c.S0 = c.S0 & c.V0;
                                c.S0 = c.S0 - c.V1;
                                c.RA = 2148063640u;
                                func_800A43B8(c, m);
                                c.S0 = c.S0 << 16;
                                c.V1 = (uint)(short)mem.ReadU16(c.S3);
                                c.S0 = (uint)((int)c.S0 >> 16);
                                long hilo_product16 = (long)(int)c.V1 * (long)(int)c.S0;
                                c.LO = (uint)hilo_product16; c.HI = (uint)(hilo_product16 >> 32);
                                c.V1 = mem.ReadU8(c.S2 + 6u);
                                c.A0 = c.V1 >> 1;
                                c.V1 = c.V1 & c.V0;
                                c.V1 = c.V1 - c.A0;
                                c.V1 = c.V1 << 16;
                                c.A1 = c.LO;
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 6u);
                                c.V1 = (uint)((int)c.V1 >> 16);
                                long hilo_product17 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)hilo_product17; c.HI = (uint)(hilo_product17 >> 32);
                                c.T1 = c.LO;
                                c.V0 = c.A1 + c.T1;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                mem.WriteU8(c.S1 + 20u, (byte)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                                long hilo_product18 = (long)(int)c.V0 * (long)(int)c.S0;
                                c.LO = (uint)hilo_product18; c.HI = (uint)(hilo_product18 >> 32);
                                c.A0 = c.LO;
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 8u);
                                long hilo_product19 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)hilo_product19; c.HI = (uint)(hilo_product19 >> 32);
                                c.T1 = c.LO;
                                c.V0 = c.A0 + c.T1;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                mem.WriteU8(c.S1 + 21u, (byte)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                                long hilo_product20 = (long)(int)c.V0 * (long)(int)c.S0;
                                c.LO = (uint)hilo_product20; c.HI = (uint)(hilo_product20 >> 32);
                                c.A0 = c.LO;
                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                                long hilo_product21 = (long)(int)c.V0 * (long)(int)c.V1;
                                c.LO = (uint)hilo_product21; c.HI = (uint)(hilo_product21 >> 32);
                                c.V1 = c.LO;
                                c.V0 = c.A0 + c.V1;
                                c.V0 = (uint)((int)c.V0 >> 12);
                                mem.WriteU8(c.S1 + 22u, (byte)c.V0);
                            }
                            // Advance the ring index and reset it to 0 once it reaches settings
                            // byte 0, the pool size. Example: size 8 and index 7 give 8, which is
                            // not below 8, so the index becomes 0.
                            c.V0 = mem.ReadU16(c.S7 + 12u);
                            c.V0 = c.V0 + 1u;
                            mem.WriteU16(c.S7 + 12u, (ushort)c.V0);
                            c.V0 = c.V0 << 16;
                            c.V1 = mem.ReadU8(c.S2);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                mem.WriteU16(c.S7 + 12u, (ushort)(0u & 0xFFFFu));
                            }
                        }
                        c.S4 = c.S4 - 1u;
                    } while ((int)c.S4 > 0);
                }
                // The pending count at offset 14 drops once per call, however many slots were
                // filled.
                c.V0 = mem.ReadU16(c.S7 + 14u);
                c.V0 = c.V0 - 1u;
                mem.WriteU16(c.S7 + 14u, (ushort)c.V0);
            }
            // Flag 512 is set here and cleared by any live record below, so after the pass it
            // stays set only when no record was alive.
            c.V0 = mem.ReadU16(c.S2 + 24u);
            c.S4 = mem.ReadU8(c.S2);
            c.V0 = c.V0 | 512u;
            mem.WriteU16(c.S2 + 24u, (ushort)c.V0);
            c.S1 = mem.ReadU32(c.S7 + 4u);
            // The update pass covers all settings byte 0 records. S1 points at a record and S0 at
            // its +4, so S0 - 2 is y, S0 + 20 life, S0 + 22 switch life, S0 + 24 the accumulator
            // and S0 + 26 its high half.
            if ((int)c.S4 > 0)
            {
                c.S0 = c.S1 + 4u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Records with life 0 are skipped. Live ones lose one life first, so a record
                    // reaching 0 is free for the next spawn pass.
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 20u);
                    c.V1 = mem.ReadU16(c.S0 + 20u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V1 - 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 - 1u;
                        mem.WriteU16(c.S0 + 20u, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.S2 + 24u);
                        c.V0 = c.V0 & 65023u;
                        mem.WriteU16(c.S2 + 24u, (ushort)c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 20u);
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 22u);
                        // When remaining life equals the switch life, the word at +20 (second step
                        // bytes plus +23) overwrites the step at +16.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = mem.ReadU32(c.S0 + 16u);
                            mem.WriteU32(c.S0 + 12u, c.V0);
                        }
                        c.V0 = mem.ReadU16(c.S2 + 24u);
                        c.V0 = c.V0 & 2048u;
                        // Without flag 2048, +8..+13 keeps the coordinates from before this move;
                        // with it, that field is recomputed after the move below.
                        if (c.V0 == 0u)
                        {
                            c.V0 = mem.ReadU32(c.S1);
                            c.V1 = mem.ReadU16(c.S0);
                            mem.WriteU32(c.S0 + 4u, c.V0);
                            mem.WriteU16(c.S0 + 8u, (ushort)c.V1);
                        }
                        // Each step byte is sign-extended and added to its 16-bit coordinate: +16
                        // to x at +0, +17 to y at +2, +18 to z at +4.
                        c.V0 = mem.ReadU8(c.S0 + 12u);
                        c.V1 = mem.ReadU16(c.S1);
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        c.V1 = c.V1 + c.V0;
                        mem.WriteU16(c.S1, (ushort)c.V1);
                        c.A0 = mem.ReadU8(c.S0 + 13u);
                        c.A1 = mem.ReadU8(c.S0 + 14u);
                        c.V0 = mem.ReadU16(c.S0 - 2u);
                        c.V1 = mem.ReadU16(c.S0);
                        c.A0 = c.A0 << 24;
                        c.A0 = (uint)((int)c.A0 >> 24);
                        c.A1 = c.A1 << 24;
                        c.A1 = (uint)((int)c.A1 >> 24);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.V1 + c.A1;
                        mem.WriteU16(c.S0 - 2u, (ushort)c.V0);
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        c.V0 = mem.ReadU16(c.S2 + 24u);
                        c.V0 = c.V0 & 2048u;
                        // Flag 2048 puts the negated step in SP+32..40, with y also including the
                        // accumulator's high half. func_800A4B9C gets that address as both A0 and
                        // A1. The words read back, times the settings word at offset 36 and
                        // shifted right by 12, are added to the new coordinates and stored in
                        // +8..+13.
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.SP + 32u;
                        }
                        else
                        {
                            c.A0 = c.SP + 32u;
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 12u);
                            c.V0 = 0u - c.V0;
                            mem.WriteU32(c.SP + 32u, c.V0);
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 13u);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 26u);
                            c.V0 = c.V0 + c.V1;
                            c.V0 = 0u - c.V0;
                            mem.WriteU32(c.SP + 36u, c.V0);
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 14u);
                            c.A1 = c.A0;
                            c.V0 = 0u - c.V0;
                            mem.WriteU32(c.SP + 40u, c.V0);
                            c.RA = 2148064160u;
                            func_800A4B9C(c, m);
                            c.V1 = mem.ReadU32(c.SP + 32u);
                            c.V0 = mem.ReadU32(c.S2 + 36u);
                            long hilo_product22 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product22; c.HI = (uint)(hilo_product22 >> 32);
                            c.V0 = mem.ReadU16(c.S1);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
                            c.V1 = mem.ReadU32(c.SP + 36u);
                            c.V0 = mem.ReadU32(c.S2 + 36u);
                            long hilo_product23 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product23; c.HI = (uint)(hilo_product23 >> 32);
                            c.V0 = mem.ReadU16(c.S0 - 2u);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
                            c.V1 = mem.ReadU32(c.SP + 40u);
                            c.V0 = mem.ReadU32(c.S2 + 36u);
                            long hilo_product24 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)hilo_product24; c.HI = (uint)(hilo_product24 >> 32);
                            c.V0 = mem.ReadU16(c.S0);
                            c.T0 = c.LO;
                            c.V1 = (uint)((int)c.T0 >> 12);
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU16(c.S0 + 8u, (ushort)c.V0);
                        }
                        // The settings word at offset 28 is a 16.16 drift added to the accumulator
                        // every update, and y moves by the accumulator's whole part. Example:
                        // 32768 gives 0.5, 1.0, 1.5, 2.0 and y steps of 0, 1, 1, 2.
                        c.V1 = mem.ReadU32(c.S2 + 28u);
                        if (c.V1 != 0u)
                        {
                            c.V0 = mem.ReadU32(c.S0 + 24u);
                            c.V0 = c.V0 + c.V1;
                            c.V1 = mem.ReadU16(c.S0 - 2u);
                            mem.WriteU32(c.S0 + 24u, c.V0);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU16(c.S0 - 2u, (ushort)c.V1);
                        }
                        // Flag 1 lists records reached while the countdown S4 is even (every other
                        // record) whose remaining life exceeds settings byte 3. Example: pool size
                        // 8 lists records 0, 2, 4, 6.
                        c.V0 = mem.ReadU16(c.S2 + 24u);
                        c.V0 = c.V0 & 1u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.S4 & 1u;
                        }
                        else
                        {
                            c.V0 = c.S4 & 1u;
                            if (c.V0 == 0u)
                            {
                                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 20u);
                                c.V0 = mem.ReadU8(c.S2 + 3u);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                if (c.V0 != 0u)
                                {
                                    // The entry is list base (offset 8) + count*16, holding x, y,
                                    // z as sign-extended 32-bit words; the fourth word is left as
                                    // it was.
                                    c.T0 = mem.ReadU32(c.SP + 116u);
                                    c.A0 = c.T0 << 4;
                                    c.T0 = c.T0 + 1u;
                                    mem.WriteU32(c.SP + 116u, c.T0);
                                    c.V0 = mem.ReadU32(c.S7 + 8u);
                                    c.V1 = (uint)(short)mem.ReadU16(c.S1);
                                    c.V0 = c.A0 + c.V0;
                                    mem.WriteU32(c.V0, c.V1);
                                    c.V0 = mem.ReadU32(c.S7 + 8u);
                                    c.V1 = (uint)(short)mem.ReadU16(c.S0 - 2u);
                                    c.V0 = c.A0 + c.V0;
                                    mem.WriteU32(c.V0 + 4u, c.V1);
                                    c.V0 = mem.ReadU32(c.S7 + 8u);
                                    c.V1 = (uint)(short)mem.ReadU16(c.S0);
                                    c.A0 = c.A0 + c.V0;
                                    mem.WriteU32(c.A0 + 8u, c.V1);
                                }
                            }
                        }
                    }
                    // S0 moves to the next record before the exit test and S1 after it, which
                    // keeps S0 = S1 + 4 on every pass.
                    c.S4 = c.S4 - 1u;
                    c.S0 = c.S0 + 32u;
                    if ((int)c.S4 <= 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 32u;
                }
                c.S1 = c.S1 + 32u;
            }
            // Only when at least one point was listed, func_80039AAC gets the count, the list and
            // SP+80 as an output slot. A nonzero result means SP+80 holds a pointer to a structure
            // examined below.
            c.T0 = mem.ReadU32(c.SP + 116u);
            if (c.T0 == 0u)
            {
                c.A0 = c.T0;
            }
            else
            {
                c.A0 = c.T0;
                c.A1 = mem.ReadU32(c.S7 + 8u);
                c.A2 = c.SP + 80u;
                c.A3 = 0u;
                c.RA = 2148064484u;
                func_80039AAC(c, m);
                if (c.V0 != 0u)
                {
                    // A structure equal to the word at address 528482304 + 164 takes no further
                    // action.
                    c.A1 = mem.ReadU32(c.SP + 80u);
                    c.A2 = 528482304u;
                    c.A2 = mem.ReadU32(c.A2 + 164u);
                    if (c.A1 != c.A2)
                    {
                        bool hit = false;
                        // A match needs either flag 2 with bit 32 set in that structure's byte at
                        // +52, or flag 4 or 8 with that byte equal to 30.
                        c.A0 = mem.ReadU16(c.S2 + 24u);
                        c.V0 = c.A0 & 2u;
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A0 & 12u;
                        }
                        else
                        {
                            c.V0 = c.A0 & 12u;
                            c.V0 = mem.ReadU8(c.A1 + 52u);
                            c.V0 = c.V0 & 32u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = c.A0 & 12u;
                                hit = true;
                            }
                            else
                            {
                                c.V0 = c.A0 & 12u;
                            }
                        }
                        if (!hit)
                        {
                            if (c.V0 == 0u)
                            {
                                c.V0 = 30u;
                            }
                            else
                            {
                                c.V0 = 30u;
                                c.V1 = mem.ReadU8(c.A1 + 52u);
                                if (c.V1 == c.V0)
                                {
                                    hit = true;
                                }
                            }
                        }
                        if (!hit)
                        {
                            c.V0 = c.A0 & 4u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = c.A0 & 8u;
                            }
                            else
                            {
                                c.V0 = c.A0 & 8u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 30u;
                                }
                                else
                                {
                                    c.V0 = 30u;
                                    c.V1 = mem.ReadU8(c.A1 + 52u);
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = mem.ReadU32(c.A2 + 12u);
                                        c.V1 = mem.ReadU32(c.A1 + 12u);
                                        c.A0 = mem.ReadU16(c.V0 + 4u);
                                        c.V0 = mem.ReadU16(c.V1 + 4u);
                                        hit = c.A0 != c.V0;
                                    }
                                }
                            }
                        }
                        if (hit)
                        {
                            // On a match, func_800483F8 gets the structure, the constant built in
                            // A1, zeros in A2 and A3, and a zero in the stack-argument slot at
                            // SP+16.
                            c.A1 = 134742016u;
                            c.A1 = c.A1 | 2056u;
                            c.A2 = 0u;
                            mem.WriteU32(c.SP + 16u, 0u);
                            c.A0 = mem.ReadU32(c.SP + 80u);
                            c.A3 = c.A2;
                            c.RA = 2148064672u;
                            func_800483F8(c, m);
                            // If the structure's word at +128 is nonzero and flag 8192 is set,
                            // func_8003C74C also gets the table entries at 4, 10, 16 and stack
                            // arguments 1 and 0.
                            c.V0 = mem.ReadU32(c.SP + 80u);
                            c.V0 = mem.ReadU32(c.V0 + 128u);
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU16(c.S2 + 24u);
                                c.V0 = c.V0 & 8192u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = 1u;
                                }
                                else
                                {
                                    c.V0 = 1u;
                                    c.A1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                                    c.A2 = (uint)(short)mem.ReadU16(c.S3 + 10u);
                                    c.A3 = (uint)(short)mem.ReadU16(c.S3 + 16u);
                                    mem.WriteU32(c.SP + 16u, c.V0);
                                    mem.WriteU32(c.SP + 20u, 0u);
                                    c.A0 = mem.ReadU32(c.SP + 80u);
                                    c.RA = 2148064748u;
                                    func_8003C74C(c, m);
                                }
                            }
                            // Flag 64 rate-limits func_8003CB50 through the signed halfword at
                            // offset 2. It fires only when the call counter exceeds that halfword,
                            // then sets the halfword to the counter plus 7. Example: counter 10
                            // with 5 stored fires and stores 17; counters 11..17 are skipped and
                            // 18 fires.
                            c.V0 = mem.ReadU16(c.S2 + 24u);
                            c.V0 = c.V0 & 64u;
                            if (c.V0 != 0u)
                            {
                                c.V1 = mem.ReadU16(c.S7);
                                c.V0 = (uint)(short)mem.ReadU16(c.S7 + 2u);
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = c.V1 + 7u;
                                }
                                else
                                {
                                    c.V0 = c.V1 + 7u;
                                    mem.WriteU16(c.S7 + 2u, (ushort)c.V0);
                                    c.A0 = mem.ReadU32(c.SP + 80u);
                                    c.RA = 2148064808u;
                                    func_8003CB50(c, m);
                                }
                            }
                        }
                    }
                }
            }
            // Reload the spilled registers and release the frame so the caller gets S0–S7, FP, RA
            // and SP back unchanged.
            c.RA = mem.ReadU32(c.SP + 164u);
            c.FP = mem.ReadU32(c.SP + 160u);
            c.S7 = mem.ReadU32(c.SP + 156u);
            c.S6 = mem.ReadU32(c.SP + 152u);
            c.S5 = mem.ReadU32(c.SP + 148u);
            c.S4 = mem.ReadU32(c.SP + 144u);
            c.S3 = mem.ReadU32(c.SP + 140u);
            c.S2 = mem.ReadU32(c.SP + 136u);
            c.S1 = mem.ReadU32(c.SP + 132u);
            c.S0 = mem.ReadU32(c.SP + 128u);
            c.SP = c.SP + 168u;
        }
    }
}
