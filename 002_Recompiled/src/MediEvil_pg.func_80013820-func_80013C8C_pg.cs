/*
 * Two routines that work on one object, reached through the word stored at 0x1F8000A4, and on the
 * structure that object holds at +0x90. func_80013820 divides the signed halfword at object+0x5A,
 * raised to at least 500, into whole steps of 37 plus a 16.16 fraction of the partial step. From
 * these it fills one byte and one func_800966E8 value per 0x30-byte entry and flips flag bits. It
 * then advances a three-state record at that structure's +0x38. func_80013C8C_pg can return early
 * through func_80046D74 unless bit 0x10 of object+0x50 is set, the bit func_80013820 sets when its
 * step count is 1. Otherwise it advances phase counters, decays an amplitude and writes
 * table-driven offsets into the same entry array, finishing with func_800966E8's neighbour
 * func_80096848.
 */
namespace Recompiled
{
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime;
    using System.Numerics;
    using System.Runtime.CompilerServices;

    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Takes its inputs from memory through the fixed object pointer. It saves ten callee-saved
        /// registers in an 88-byte frame and restores them at L7, so every exit path must go
        /// through L7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013820(CpuContext c, IMemory m){
            PSMemory mem = (PSMemory)m;
            long product;

            c.A3 = 0x1F800000;
            // A0 is the object; S5 below is its structure at +0x90 and S3 the record at S5+0x38,
            // and both stay live across every call.
            c.A0 = mem.ReadU32(c.A3 + 0xA4);
            c.SP = c.SP - 88;
            mem.WriteU32(c.SP + 84, c.RA);
            mem.WriteU32(c.SP + 80, c.FP);
            mem.WriteU32(c.SP + 76, c.S7);
            mem.WriteU32(c.SP + 72, c.S6);
            mem.WriteU32(c.SP + 68, c.S5);
            mem.WriteU32(c.SP + 64, c.S4);
            mem.WriteU32(c.SP + 60, c.S3);
            mem.WriteU32(c.SP + 56, c.S2);
            mem.WriteU32(c.SP + 52, c.S1);
            mem.WriteU32(c.SP + 48, c.S0);
            c.A1 = (uint)(short)mem.ReadU16(c.A0 + 0x5A);
            c.S5 = mem.ReadU32(c.A0 + 0x90);
            c.V0 = ((int)(c.A1) < 650) ? 1u : 0u;
            c.S3 = mem.ReadU32(c.S5 + 0x38);
            // A value of 650 or more whose record word +0xC is exactly 0x100 jumps straight to the
            // state machine at L2, skipping all entry updates.
            if (c.V0 == 0u) {
                c.V0 = ((int)(c.A1) < 500) ? 1u : 0u;
                c.V1 = mem.ReadU32(c.S3 + 0xC);
                c.V0 = 0x100;
                if (c.V1 == c.V0) {
                    c.V0 = ((int)(c.A1) < 500) ? 1u : 0u;
                    goto L2;
                } else {
                    c.V0 = ((int)(c.A1) < 500) ? 1u : 0u;
                }
            } else {
                c.V0 = ((int)(c.A1) < 500) ? 1u : 0u;
            }
            // Clamps the halfword at object+0x5A up to 500, so the subtraction at 64 never goes
            // negative unless it changes between reads.
            if (c.V0 == 0u) {
                c.V0 = 0x1F4;
            } else {
                c.V0 = 0x1F4;
                mem.WriteU16(c.A0 + 0x5A, (ushort)(c.V0));
            }
            c.A0 = mem.ReadU32(c.S5 + 0);
            c.V0 = mem.ReadU32(c.S3 + 0xC);
            c.A2 = mem.ReadU32(c.A0 + 0x4);
            product = (long)((int)(c.A2)) * (long)((int)(c.V0));
            c.LO = (uint)(product);
            c.HI = (uint)(product >> 32);
            c.A1 = mem.ReadU32(c.A3 + 0xA4);
            c.V1 = 0xDD670000;
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x5A);
            c.T0 = c.LO;
            c.V1 = c.V1 | 0xC8A7;
            c.V0 = c.V0 - 0x1F4;
            // Signed divide by 37 with a multiply-high constant. Adding V0 and shifting by 5 gives
            // the floor, and subtracting the sign bit rounds toward zero. Example: 600−500 = 100
            // gives S4 = 2, which matches S4·37 = 74 rebuilt at 105–108.
            product = (long)((int)(c.V0)) * (long)((int)(c.V1));
            c.LO = (uint)(product);
            c.HI = (uint)(product >> 32);
            c.A0 = mem.ReadU32(c.A0 + 0x8);
            c.A2 = c.T0 >> 8;
            c.T0 = mem.ReadU8(c.A0 + 0x2);
            c.V1 = c.HI;
            c.V1 = c.V1 + c.V0;
            c.V1 = (uint)((int)(c.V1) >> 5);
            c.V0 = (uint)((int)(c.V0) >> 31);
            c.S4 = c.V1 - c.V0;
            // A step count of 0 is raised to 1, so the loop below always fills at least one full
            // entry.
            if (c.S4 == 0u) {
                c.V0 = ((uint)(c.S4) < 2) ? 1u : 0u;
                c.S4 = 1;
                c.V0 = ((uint)(c.S4) < 2) ? 1u : 0u;
            } else {
                c.V0 = ((uint)(c.S4) < 2) ? 1u : 0u;
            }
            // With exactly one step, bits 2–3 of byte object+0x34 are cleared and bit 0x10 of
            // object+0x50 is set. With more steps, the bits are set and 0x10 is cleared through
            // mask 0xFFFFFFEF. func_80013C8C_pg tests bit 0x10.
            if (c.V0 == 0u) {
                c.V1 = 0xFFFFFFE0 | 15;
            } else {
                c.V1 = 0xFFFFFFE0 | 15;
                c.V0 = mem.ReadU8(c.A1 + 0x34);
                c.V0 = c.V0 & 0xF3;
                mem.WriteU8(c.A1 + 0x34, (byte)(c.V0));
                c.V1 = mem.ReadU32(c.A3 + 0xA4);
                c.V0 = mem.ReadU32(c.V1 + 0x50);
                c.V0 = c.V0 | 0x10;
                mem.WriteU32(c.V1 + 0x50, c.V0);
                goto L0;
            }
            c.V0 = mem.ReadU8(c.A1 + 0x34);
            c.V0 = c.V0 | 0xC;
            mem.WriteU8(c.A1 + 0x34, (byte)(c.V0));
            c.A0 = mem.ReadU32(c.A3 + 0xA4);
            c.V0 = mem.ReadU32(c.A0 + 0x50);
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 0x50, c.V0);
        L0:
            c.V1 = 0x1F800000;
            // Rebuilds S4·37 as ((S4·8+S4)·4)+S4, so S2 becomes what remains past the last full
            // step. Example: 600 gives 600 − 574 = 26.
            c.V0 = c.S4 << 3;
            c.V0 = c.V0 + c.S4;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S4;
            c.V1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 + 0x1F4;
            c.A1 = (uint)(short)mem.ReadU16(c.V1 + 0x5A);
            c.A0 = mem.ReadU32(c.V1 + 0xC);
            c.S2 = c.A1 - c.V0;
            c.V1 = mem.ReadU32(c.A0 + 0x0);
            // FP = ((word & 0x7FFF) + 0xC000) >> 8, which always lies in 192..319. It is the value
            // passed for full entries.
            c.V0 = 0xC000;
            c.V1 = c.V1 & 0x7FFF;
            c.V1 = c.V1 + c.V0;
            // A remainder of zero or less is forced to 1 so the fraction is never zero or
            // negative.
            if ((int)(c.S2) > 0) {
                c.FP = (uint)((int)(c.V1) >> 8);
            } else {
                c.FP = (uint)((int)(c.V1) >> 8);
                c.S2 = 1;
            }
            c.V0 = 0xDD670000;
            c.V0 = c.V0 | 0xC8A7;
            // S2 = (remainder << 16) / 37, the same divide as at 65, giving a 16.16 fraction.
            // Example: 26 gives 1703936/37 = 46052, about 0.70.
            c.V1 = c.S2 << 16;
            product = (long)((int)(c.V1)) * (long)((int)(c.V0));
            c.LO = (uint)(product);
            c.HI = (uint)(product >> 32);
            c.A1 = mem.ReadU32(c.S5 + 0);
            c.A0 = mem.ReadU32(c.A1 + 0x8);
            c.S7 = mem.ReadU8(c.A0 + 0x3);
            c.T1 = c.HI;
            c.V0 = c.T1 + c.V1;
            c.V0 = (uint)((int)(c.V0) >> 5);
            c.V1 = (uint)((int)(c.V1) >> 31);
            c.S2 = c.V0 - c.V1;
            // S7 is a byte, so S7+1 is at least 1 and the loop runs S7+1 times, for indices 0..S7.
            c.V0 = c.S7 + 1;
            c.V1 = mem.ReadU32(c.A1 + 0x2C);
            if (c.V0 == 0u) {
                c.S0 = 0u;
            } else {
                c.S0 = 0u;
                // S6 = (T0·A2) >> 16 is the byte written for full entries. The partial entry gets
                // S6 scaled by the fraction, kept at SP+0x28.
                product = (long)((int)(c.T0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.T1 = c.LO;
                c.S6 = c.T1 >> 16;
                product = (long)((int)(c.S6)) * (long)((int)(c.S2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.S1 = c.V1 + 0x29;
                c.T1 = c.LO;
                c.T1 = c.T1 >> 16;
                mem.WriteU32(c.SP + 0x28, c.T1);
            L1:
                Interrupts.Poll(c, m);
                // Indices below S4 get byte S6 and value FP. Index S4 gets the scaled byte and
                // FP·fraction >> 16. Later indices get 0.
                c.V0 = ((uint)(c.S0) < (uint)(c.S4)) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.A1 = c.S0;
                } else {
                    c.A1 = c.S0;
                    mem.WriteU8(c.S1, (byte)(c.S6));
                    c.A0 = mem.ReadU32(c.S5 + 0);
                    c.A2 = c.FP;
                    c.RA = 0x80013A10;
                    MediEvil_game.func_800966E8(c, m);
                    c.S0 = c.S0 + 1;
                    goto L3;
                }
                if (c.S0 != c.S4) {
                    product = (long)((int)(c.FP)) * (long)((int)(c.S2));
                    c.LO = (uint)(product);
                    c.HI = (uint)(product >> 32);
                } else {
                    product = (long)((int)(c.FP)) * (long)((int)(c.S2));
                    c.LO = (uint)(product);
                    c.HI = (uint)(product >> 32);
                    c.A1 = c.S0;
                    c.T1 = mem.ReadU8(c.SP + 0x28);
                    mem.WriteU8(c.S1, (byte)(c.T1));
                    c.A0 = mem.ReadU32(c.S5 + 0);
                    c.T1 = c.LO;
                    c.A2 = c.T1 >> 16;
                    c.RA = 0x80013A40;
                    MediEvil_game.func_800966E8(c, m);
                    c.S0 = c.S0 + 1;
                    goto L3;
                }
                // In this branch func_800966E8 is called before the byte is zeroed, while the
                // other two branches write their byte first.
                c.A0 = mem.ReadU32(c.S5 + 0);
                c.A2 = 0;
                c.RA = 0x80013A54;
                MediEvil_game.func_800966E8(c, m);
                mem.WriteU8(c.S1, (byte)(0));
                c.S0 = c.S0 + 1;
            L3:
                c.V0 = c.S7 + 1;
                c.V0 = ((uint)(c.S0) < (uint)(c.V0)) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.S1 = c.S1 + 0x30;
                    goto L1;
                }
                c.S1 = c.S1 + 0x30;
            }
            // func_80096AF4 runs only when bit 16 of object+0x48 equals bit 0 of the word at
            // 0x800EEE1C shifted to bit 16. func_80013C8C_pg makes the same test.
            c.V0 = 0x1F800000;
            c.A2 = mem.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x11E4);
            c.A0 = 0x10000;
            c.V0 = c.V0 & 1;
            c.V1 = mem.ReadU32(c.A2 + 0x48);
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 & c.A0;
            if (c.V1 == c.V0) {
                c.A1 = mem.ReadU32(c.S5 + 0);
                c.A0 = c.A2;
                c.RA = 0x80013AA4;
                MediEvil_game.func_80096AF4(c, m);
            }
        L2:
            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xA);
            if (c.V1 != 0u) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                // State 0 decrements the halfword at record+8. Once it drops below zero, for
                // example from 0 to −1, the state becomes 1 and nothing else is done this call.
                c.V0 = mem.ReadU16(c.S3 + 0x8);
                c.V0 = c.V0 - 1;
                mem.WriteU16(c.S3 + 0x8, (ushort)(c.V0));
                c.V0 = c.V0 << 16;
                if ((int)(c.V0) >= 0) {
                    c.V0 = 0x800F0000;
                } else {
                    c.V0 = 0x800F0000;
                    c.V0 = 1;
                    mem.WriteU16(c.S3 + 0xA, (ushort)(c.V0));
                    goto L7;
                }
                c.A3 = mem.ReadU32(c.V0 - 0x24C4);
                c.V0 = mem.ReadU32(c.A3 + 0x530);
                c.V0 = mem.ReadU32(c.V0 + 0x24);
                // Builds three words at SP+0x10: fields +0x24, +0x28 minus the signed halfword at
                // (+8)+0x58, and +0x2C of the structure at 0x800EDB3C+0x530. func_8003B088 is then
                // called with object+0x24, this vector, output SP+0x20 and A3 = 1.
                mem.WriteU32(c.SP + 0x10, c.V0);
                c.V1 = mem.ReadU32(c.A3 + 0x530);
                c.A1 = c.SP + 0x10;
                c.V0 = mem.ReadU32(c.V1 + 0x8);
                c.A2 = c.SP + 0x20;
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x58);
                c.V0 = mem.ReadU32(c.V1 + 0x28);
                c.S0 = 0x1F800000;
                c.V0 = c.V0 - c.A0;
                mem.WriteU32(c.SP + 0x14, c.V0);
                c.V0 = mem.ReadU32(c.A3 + 0x530);
                c.A3 = 1;
                c.A0 = mem.ReadU32(c.S0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0x2C);
                c.A0 = c.A0 + 0x24;
                mem.WriteU32(c.SP + 0x18, c.V0);
                c.RA = 0x80013B38;
                MediEvil_game.func_8003B088(c, m);
                c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x0);
                c.A1 = (uint)(short)mem.ReadU16(c.SP + 0x20);
                c.A2 = 0x3C;
                c.RA = 0x80013B48;
                // Record halfwords +0 and +2 are each replaced by func_8003BC2C(current, the
                // matching output halfword, 0x3C). func_800A7C4C(record, object+0x10) then runs.
                MediEvil_game.func_8003BC2C(c, m);
                c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
                mem.WriteU16(c.S3 + 0x0, (ushort)(c.V0));
                c.A1 = (uint)(short)mem.ReadU16(c.SP + 0x22);
                c.A2 = 0x3C;
                c.RA = 0x80013B5C;
                MediEvil_game.func_8003BC2C(c, m);
                c.A1 = mem.ReadU32(c.S0 + 0xA4);
                c.A0 = c.S3;
                mem.WriteU16(c.S3 + 0x2, (ushort)(c.V0));
                c.A1 = c.A1 + 0x10;
                c.RA = 0x80013B70;
                MediEvil_game.func_800A7C4C(c, m);
                c.V0 = mem.ReadU32(c.S3 + 0xC);
                // While counting down, record+0xC grows by 8 each call. No upper bound is applied
                // here.
                c.V0 = c.V0 + 8;
                mem.WriteU32(c.S3 + 0xC, c.V0);
                goto L7;
            }
            if (c.V1 != c.V0) {
                c.V0 = 0x1F800000;
            } else {
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 0xA4);
                c.A0 = mem.ReadU32(c.V0 + 0xC);
                c.V0 = mem.ReadU8(c.A0 + 0x10);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x0);
                c.V0 = c.V0 << 4;
                // State 1 compares record halfwords +0 and +2 with bytes +0x10 and +0x11 of the
                // structure at object+0xC, each shifted left by 4. When both match, the state
                // becomes 2 and record+8 is set to 60.
                if (c.V1 != c.V0) {
                    c.S0 = 0x1F800000;
                } else {
                    c.S0 = 0x1F800000;
                    c.V0 = mem.ReadU8(c.A0 + 0x11);
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
                    c.V0 = c.V0 << 4;
                    if (c.V1 != c.V0) {
                        c.V0 = 2;
                    } else {
                        c.V0 = 2;
                        mem.WriteU16(c.S3 + 0xA, (ushort)(c.V0));
                        c.V0 = 0x3C;
                        mem.WriteU16(c.S3 + 0x8, (ushort)(c.V0));
                        goto L7;
                    }
                }
                c.V0 = mem.ReadU32(c.S0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                // When they do not match, both halfwords are moved through func_8003BC2C with 0x19
                // instead of 0x3C, and record+0xC is decayed at L6.
                c.A2 = 0x19;
                c.A1 = mem.ReadU8(c.V0 + 0x10);
                c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x0);
                c.A1 = c.A1 << 4;
                c.RA = 0x80013BF4;
                MediEvil_game.func_8003BC2C(c, m);
                c.V1 = mem.ReadU32(c.S0 + 0xA4);
                mem.WriteU16(c.S3 + 0x0, (ushort)(c.V0));
                c.V0 = mem.ReadU32(c.V1 + 0xC);
                c.A2 = 0x19;
                c.A1 = mem.ReadU8(c.V0 + 0x11);
                c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
                c.A1 = c.A1 << 4;
                c.RA = 0x80013C14;
                MediEvil_game.func_8003BC2C(c, m);
                c.A1 = mem.ReadU32(c.S0 + 0xA4);
                c.A0 = c.S3;
                mem.WriteU16(c.S3 + 0x2, (ushort)(c.V0));
                c.A1 = c.A1 + 0x10;
                c.RA = 0x80013C28;
                MediEvil_game.func_800A7C4C(c, m);
                c.V0 = mem.ReadU32(c.S3 + 0xC);
                c.A0 = 0x100;
                goto L6;
            }
            c.V0 = mem.ReadU32(c.S3 + 0xC);
            // In other states, record+0xC is left alone when it is zero or negative.
            if ((int)(c.V0) <= 0) {
                c.A0 = 0x100;
                goto L7;
            }
            c.A0 = 0x100;
        L6:
            c.V1 = c.V0 - 8;
            c.V0 = ((int)(c.V1) < (int)(c.A0)) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.A0 = c.V1;
            }
            mem.WriteU32(c.S3 + 0xC, c.A0);
        L7:
            c.RA = mem.ReadU32(c.SP + 84);
            c.FP = mem.ReadU32(c.SP + 80);
            c.S7 = mem.ReadU32(c.SP + 76);
            c.S6 = mem.ReadU32(c.SP + 72);
            c.S5 = mem.ReadU32(c.SP + 68);
            c.S4 = mem.ReadU32(c.SP + 64);
            c.S3 = mem.ReadU32(c.SP + 60);
            c.S2 = mem.ReadU32(c.SP + 56);
            c.S1 = mem.ReadU32(c.SP + 52);
            c.S0 = mem.ReadU32(c.SP + 48);
            c.SP = c.SP + 88;
            return;
        }
        /// <summary>
        /// Uses the same object and +0x90 structure as func_80013820 and saves four callee-saved
        /// registers in a 40-byte frame. It returns 0 in V0 on every path through L8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C8C_pg(CpuContext c, IMemory m){
            PSMemory mem = (PSMemory)m;
            long product;

            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x1F800000;
            c.A3 = mem.ReadU32(c.S1 + 0xA4);
            c.A0 = 0;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S0);
            c.A2 = c.A3 + 0x10;
            c.S0 = mem.ReadU32(c.A3 + 0x90);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.S0 + 4;
            c.RA = 0x80013CC4;
            // The call gets A0 = 0, A1 = structure+4, A2 = object+0x10 and A3 = object+0x24. A
            // nonzero result with bit 0x10 of object+0x50 clear calls func_80046D74(4, 1) and
            // returns at once.
            MediEvil_game.func_80048DB8(c, m);
            if (c.V0 != 0u) {
                c.V0 = mem.ReadU32(c.S1 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0x50);
                c.V0 = c.V0 & 0x10;
                if (c.V0 != 0u) {
                    c.A0 = 4;
                } else {
                    c.A0 = 4;
                    c.A1 = 1;
                    c.RA = 0x80013CF0;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                    goto L8;
                }
            }
            // Phase counters +0x28, +0x2C and +0x34 advance by 7, 13 and 3. The old values stay in
            // A1, A0 and A3 to seed the loop.
            c.A1 = mem.ReadU32(c.S0 + 0x28);
            c.A0 = mem.ReadU32(c.S0 + 0x2C);
            c.A3 = mem.ReadU32(c.S0 + 0x34);
            c.V0 = c.A1 + 7;
            mem.WriteU32(c.S0 + 0x28, c.V0);
            c.V0 = c.A0 + 13;
            mem.WriteU32(c.S0 + 0x2C, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 0x30);
            c.V1 = c.A3 + 3;
            // The amplitude at +0x30 is capped at 511 and then lowered by 3 while it is 128 or
            // more. Examples: 600 becomes 511 and then 508, 129 becomes 126, and 127 stays as it
            // is.
            c.V0 = ((uint)(c.V0) < 512u) ? 1u : 0u;
            if (c.V0 != 0u) {
                mem.WriteU32(c.S0 + 0x34, c.V1);
            } else {
                mem.WriteU32(c.S0 + 0x34, c.V1);
                c.V0 = 0x1FF;
                mem.WriteU32(c.S0 + 0x30, c.V0);
            }
            c.V1 = mem.ReadU32(c.S0 + 0x30);
            c.V0 = ((uint)(c.V1) < 128u) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 3;
            } else {
                c.V0 = c.V1 - 3;
                mem.WriteU32(c.S0 + 0x30, c.V0);
            }
            c.V0 = mem.ReadU32(c.S0 + 0);
            c.T0 = 1;
            c.V1 = mem.ReadU32(c.V0 + 0x8);
            c.A2 = mem.ReadU32(c.S0 + 0x30);
            c.S1 = mem.ReadU8(c.V1 + 0x3);
            c.T9 = mem.ReadU16(c.V1 + 0x0);
            // Entry 0 is skipped: T0 runs from 1 to count−1, where the count is byte +3 of the
            // descriptor at (structure[0])+8. With a count of 0 or 1 the loop does not run.
            c.V0 = ((uint)(c.T0) < (uint)(c.S1)) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 0x800E0000;
            } else {
                c.V0 = 0x800E0000;
                // T2 is a table of signed halfwords at 0x800E11E0. T3..T8 are phase indices offset
                // from the old counters, and A3 = 0x30 is entry 1's offset in the array.
                c.T2 = c.V0 + 0x11E0;
                c.T8 = c.A0 + 0x11;
                c.T7 = c.A1 + 0xF;
                c.T6 = c.A0 + 0x40D;
                c.T5 = c.A3 + 7;
                c.T4 = c.A0 + 0x15;
                c.T3 = c.A1 + 0x407;
                c.A3 = 0x30;
            L9:
                Interrupts.Poll(c, m);
                // The weight A1 is min(index, count/2). It rises by one per entry up to half the
                // count and then stays flat.
                c.A1 = c.S1 >> 1;
                c.V0 = ((uint)(c.T0) < (uint)(c.A1)) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = c.T3 & 0xFFF;
                } else {
                    c.V0 = c.T3 & 0xFFF;
                    c.A1 = c.T0;
                }
                // Three lookups use masks that keep each byte offset below 0x4000 from T2. They
                // are (T3 & 0xFFF)·4, (T4·16) & 0x3FF0 and (T5·32) & 0x3FE0, and each result is
                // multiplied by the amplitude.
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T2;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.V0 = c.T4 << 4;
                c.V0 = c.V0 & 0x3FF0;
                c.V0 = c.V0 + c.T2;
                c.T1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.V0 = c.T5 << 5;
                c.V0 = c.V0 & 0x3FE0;
                c.V0 = c.V0 + c.T2;
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.S3 = c.LO;
                // The second and third products are shifted right 16 and multiplied by the weight.
                // The first is shifted right 12 unweighted. All shifts are logical on the uint
                // copy of LO.
                c.V0 = c.V1 >> 16;
                product = (long)((int)(c.V0)) * (long)((int)(c.A1));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.V0 = c.S3 >> 16;
                product = (long)((int)(c.V0)) * (long)((int)(c.A1));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.V0 = mem.ReadU32(c.S0 + 0);
                c.V1 = mem.ReadU32(c.V0 + 0x2C);
                c.V0 = c.T1 >> 12;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.A3 + c.V1;
                c.S3 = c.LO;
                c.V0 = c.V0 + c.S3;
                // Adding the descriptor halfword T9 makes entry+0x20 an offset from that base.
                // Entry+0x22 is built the same way from T6..T8 without T9.
                c.V0 = c.V0 + c.T9;
                mem.WriteU16(c.V1 + 0x20, (ushort)(c.V0));
                c.V0 = c.T6 & 0xFFF;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T2;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.V0 = c.T7 << 4;
                c.V0 = c.V0 & 0x3FF0;
                c.V0 = c.V0 + c.T2;
                c.T1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.V0 = c.T8 << 5;
                c.V0 = c.V0 & 0x3FE0;
                c.V0 = c.V0 + c.T2;
                c.V1 = c.LO;
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0);
                product = (long)((int)(c.V0)) * (long)((int)(c.A2));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.S3 = c.LO;
                c.V0 = c.V1 >> 16;
                product = (long)((int)(c.V0)) * (long)((int)(c.A1));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                c.A0 = c.LO;
                c.V0 = c.S3 >> 16;
                product = (long)((int)(c.V0)) * (long)((int)(c.A1));
                c.LO = (uint)(product);
                c.HI = (uint)(product >> 32);
                // Per entry, T3 and T6 step by 0x400, which moves their lookup by 0x1000 bytes.
                // T4, T5, T7 and T8 step by 8 or 4, which moves their lookup by 128 bytes.
                c.T3 = c.T3 + 0x400;
                c.T0 = c.T0 + 1;
                c.T4 = c.T4 + 8;
                c.T5 = c.T5 + 4;
                c.V0 = mem.ReadU32(c.S0 + 0);
                c.T6 = c.T6 + 0x400;
                c.V1 = mem.ReadU32(c.V0 + 0x2C);
                c.V0 = c.T1 >> 12;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.A3 + c.V1;
                c.S3 = c.LO;
                c.V0 = c.V0 + c.S3;
                mem.WriteU16(c.V1 + 0x22, (ushort)(c.V0));
                c.V0 = mem.ReadU32(c.S0 + 0);
                c.T7 = c.T7 + 8;
                c.V0 = mem.ReadU32(c.V0 + 0x2C);
                c.T8 = c.T8 + 4;
                c.V0 = c.A3 + c.V0;
                // Entry+0x24 is zeroed for every entry the loop fills.
                mem.WriteU16(c.V0 + 0x24, (ushort)(0));
                c.V0 = ((uint)(c.T0) < (uint)(c.S1)) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.A3 = c.A3 + 0x30;
                    goto L9;
                }
                c.A3 = c.A3 + 0x30;
            }
            c.V0 = 0x1F800000;
            c.A2 = mem.ReadU32(c.V0 + 0xA4);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0x62);
            // When halfword object+0x62 is 0, func_80096848 is called without further checks.
            if (c.V0 == 0u) {
                c.A0 = 0x10000;
            } else {
                c.A0 = 0x10000;
                c.V0 = 0x800F0000;
                // Otherwise the call needs bit 16 of object+0x48 to match bit 0 of the word at
                // 0x800EEE1C. It also needs the word at (structure+0x24)+4 to be below twice the
                // word at (object+8)+0x54. Failing either check returns early.
                c.V1 = mem.ReadU32(c.A2 + 0x48);
                c.V0 = mem.ReadU32(c.V0 - 0x11E4);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & 1;
                c.V0 = c.V0 << 16;
                if (c.V1 != c.V0) {
                    c.V0 = 0;
                    goto L8;
                }
                c.V0 = 0;
                c.V0 = mem.ReadU32(c.A2 + 0x8);
                c.V1 = mem.ReadU32(c.S0 + 0x24);
                c.V0 = mem.ReadU32(c.V0 + 0x54);
                c.V1 = mem.ReadU32(c.V1 + 0x4);
                c.V0 = c.V0 << 1;
                c.V1 = ((uint)(c.V1) < (uint)(c.V0)) ? 1u : 0u;
                if (c.V1 == 0u) {
                    c.V0 = 0;
                    goto L8;
                }
                c.V0 = 0;
            }
            // func_80096848 gets structure[0], 1 and object+0x10.
            c.A0 = mem.ReadU32(c.S0 + 0);
            c.A1 = 1;
            c.A2 = c.A2 + 0x10;
            c.RA = 0x80013F68;
            MediEvil_game.func_80096848(c, m);
            c.V0 = 0;
        L8:
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }
    }
}
