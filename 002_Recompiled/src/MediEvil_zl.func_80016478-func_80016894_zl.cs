/*
 * Routines that act on one shared object whose address is the word at 528482304+164; the
 * slot-walking methods reach a sub-object through its word at +144. That sub-object holds pointer
 * slots 4 bytes apart from +80 and a slot count in its halfword at +40. func_80016480_zl and
 * func_80016478 run the same sequence. That sequence updates an angle, table-driven values and a
 * scale through calls into MediEvil_game, then walks the slots of the object in S3. The two differ
 * in the S4 factor, which sets the slot count and a final halfword. func_8001676C and
 * func_80016820 run one routine over each slot, and func_80016894_zl finds an entry in an 8-entry
 * table at a fixed address and links the sub-object to it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_zl {
        /// <summary>
        /// Runs the same steps as func_80016480_zl after its clamp step, with S4 fixed at 4096. It
        /// reads S3, S5 and S6 without setting them. It expects SP to point at a 56-byte frame
        /// whose words at SP+24 to SP+52 it reloads into S0–S6 and RA before popping. With S4 =
        /// 4096 the slot count is (4096*5)&gt;&gt;11 = 10 and the final halfword is
        /// (4096*255)&gt;&gt;12 = 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016478(CpuContext c, IMemory m) {
            // m must be a PSMemory at run time, or this cast throws InvalidCastException.
            var memory = (PSMemory)m;
            // S4 is the factor for the slot count and the halfword written at the end; nothing
            // changes it until the epilogue reloads it.
            c.S4 = 4096;
            c.S1 = 528482304;
            // A1 becomes the shared object's address plus 16, and A0 points 64 bytes into the
            // object at its +128, as the arguments to func_800A7A3C.
            c.A1 = memory.ReadU32(c.S1 + 164);
            c.V1 = memory.ReadU32(c.A1 + 128);
            c.A1 = c.A1 + 16;
            c.V0 = memory.ReadU16(c.V1 + 66);
            c.A0 = c.V1 + 64;
            // Advances the halfword at +66 by 17 and wraps it to 0..4095, e.g. 4090 + 17 = 4107,
            // masked to 11.
            c.V0 = (uint)(int)c.V0 + (uint)(int)17;
            c.V0 = c.V0 & 4095;
            memory.WriteU16(c.V1 + 66, (ushort)c.V0);
            c.RA = 2147575032;
            Recompiled.MediEvil_game.func_800A7A3C(c, m);
            // Reloads the object pointer after the call, then copies its halfword +48 into three
            // halfwords 8 bytes apart from 2148466688+14788. A0 is left at the first of these and
            // A1 at the object's +16 for func_800A4F4C.
            c.A1 = memory.ReadU32(c.S1 + 164);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A0 = 2148466688;
            memory.WriteU16(c.A0 + 14788, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A0 = c.A0 + 14788;
            memory.WriteU16(c.A0 + 8, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A1 = c.A1 + 16;
            memory.WriteU16(c.A0 + 16, (ushort)c.V0);
            c.RA = 2147575080;
            Recompiled.MediEvil_game.func_800A4F4C(c, m);
            // S0 is the base of a halfword table that the next steps index with different masks
            // and strides; the slot loop later reuses S0 for each slot pointer.
            c.S0 = 2148401152;
            c.S0 = c.S0 + 4576;
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.A1 = memory.ReadU32(c.S3 + 12);
            // Negates the signed halfword at +98 and keeps its low 6 bits, an index 0..63 into the
            // table in 256-byte steps.
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 98);
            c.A0 = c.V1 + 36;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 & 63;
            c.V0 = c.V0 << 8;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.V0 = memory.ReadU16(c.V0);
            c.A2 = memory.ReadU32(c.A0 + 8);
            // Shifting left 16 and then arithmetically right 24 gives the signed high byte of the
            // table halfword, e.g. 0x0500 gives 5 and 0xFB00 gives -5.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 24);
            // That byte minus 125 is added to the word at S3+12 and stored at the object's +40,
            // since A0 is object+36. Then func_800485EC gets A0 = the word at +36, A2 = the word
            // at +44 and A3 = 1.
            c.V0 = (uint)(int)c.V0 - (uint)(int)125;
            c.A1 = (uint)(int)c.A1 + (uint)(int)c.V0;
            memory.WriteU32(c.A0 + 4, c.A1);
            c.A0 = memory.ReadU32(c.V1 + 36);
            c.A3 = 1;
            c.RA = 2147575160;
            Recompiled.MediEvil_game.func_800485EC(c, m);
            c.V0 = memory.ReadU32(c.S1 + 164);
            // Here the halfword at +98 is not negated: shifting left 9 and masking with 15872
            // keeps its low 5 bits as an index 0..31 in 512-byte steps.
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 98);
            c.V0 = c.V0 << 9;
            c.V0 = c.V0 & 15872;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.V0 = memory.ReadU16(c.V0);
            c.V1 = memory.ReadU32(c.S3 + 28);
            // Left 16 then arithmetic right 23 takes the signed top 9 bits of the table halfword,
            // and 196 is added, e.g. 0x0100 gives 2 and then 198.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 23);
            c.V0 = (uint)(int)c.V0 + (uint)(int)196;
            {
                // Only the low 32 bits (LO) feed the next step. Scaling by the word at S3+28 and
                // shifting right 12 treats 4096 there as 1: 198 * 4096 >> 12 = 198.
                var r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
            }
            c.A0 = 0;
            c.A1 = (uint)(int)c.SP + (uint)(int)16;
            c.A2 = c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            // The result's low byte goes into three consecutive bytes at SP+16..18, and
            // func_8004B54C gets A1 pointing at them with A0 and A2 zero.
            memory.WriteU8(c.SP + 18, (byte)c.V0);
            memory.WriteU8(c.SP + 17, (byte)c.V0);
            memory.WriteU8(c.SP + 16, (byte)c.V0);
            c.RA = 2147575248;
            Recompiled.MediEvil_game.func_8004B54C(c, m);
            // The word at S3+32 advances by 3 on every call; its low 7 bits, times 64, pick a
            // table halfword a.
            c.V0 = memory.ReadU32(c.S3 + 32);
            c.V0 = (uint)(int)c.V0 + (uint)(int)3;
            memory.WriteU32(c.S3 + 32, c.V0);
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 & 8128;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.A0 = (uint)(short)memory.ReadU16(c.V0);
            // The global word at 2148466688-4580 is read here and again inside the loop; its low 9
            // bits, times 32, pick a second halfword b.
            c.V0 = 2148466688;
            c.V0 = memory.ReadU32(c.V0 - 4580);
            c.V1 = c.A0 << 1;
            c.V1 = (uint)(int)c.V1 + (uint)(int)c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 16352;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.A0 = (uint)(short)memory.ReadU16(c.V0);
            // The sum is (3a)>>1 + (3b)>>3 + 6144, e.g. a = 100 and b = 80 give 150 + 30 + 6144 =
            // 6324. It is stored at +44 of the object pointed to by the word at +44 of the object
            // at S3+36.
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 = c.A0 << 1;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.A0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.A0 = memory.ReadU32(c.S3 + 36);
            c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
            c.V0 = memory.ReadU32(c.A0 + 44);
            c.V1 = (uint)(int)c.V1 + (uint)(int)6144;
            memory.WriteU32(c.V0 + 44, c.V1);
            // The same word is then scaled by S3+28 with a logical shift right 12, so 4096 leaves
            // 6324 unchanged. Unlike the earlier scaling, this shift does not keep the sign.
            c.V0 = memory.ReadU32(c.S3 + 36);
            c.A0 = memory.ReadU32(c.V0 + 44);
            c.V0 = memory.ReadU32(c.S3 + 28);
            c.V1 = memory.ReadU32(c.A0 + 44);
            {
                var r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
            }
            c.T0 = c.LO;
            c.V0 = c.T0 >> 12;
            memory.WriteU32(c.A0 + 44, c.V0);
            // The slot count is (S4*5)>>11, stored as a halfword at S3+40; with S4 = 4096 it is
            // 10, and a count of 0 skips the loop.
            c.V0 = c.S4 << 2;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S4;
            c.V0 = (uint)((int)c.V0 >> 11);
            memory.WriteU16(c.S3 + 40, (ushort)c.V0);
            c.V0 = c.V0 & 65535;
            if (c.V0 == 0) {
                c.S1 = 0;
            } else {
                c.S1 = 0;
                c.S2 = c.S3;
                // Walks the pointer slots from S3+80, 4 bytes apart, with S1 as the index. The
                // count at S3+40 is re-read each pass and compared signed, so a callee that
                // changes it changes how many slots are visited.
                while (true) {
                    // Poll runs once per pass, so interrupts are serviced while the loop runs.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 2148466688;
                    c.V0 = memory.ReadU32(c.V0 - 4580);
                    c.S0 = memory.ReadU32(c.S2 + 80);
                    // Only when the low 4 bits of the global word are zero, one value in 16, are
                    // the slot's three words rewritten.
                    c.V0 = c.V0 & 15;
                    if (c.V0 == 0) {
                        c.RA = 2147575452;
                        // The three words come from S5, from S5+4 minus S6, and from S5+8. Each
                        // has 15 subtracted and the low 5 bits of func_800A43B8's result added, an
                        // offset from -15 to +16, and is stored at the slot's +76, +80 and +84.
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 76, c.V1);
                        c.RA = 2147575476;
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5 + 4);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)c.S6;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 80, c.V1);
                        c.RA = 2147575504;
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5 + 8);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 84, c.V1);
                    }
                    // func_800574F0 runs for every visited slot, whether or not its words were
                    // rewritten.
                    c.A0 = c.S0;
                    c.RA = 2147575532;
                    Recompiled.MediEvil_game.func_800574F0(c, m);
                    c.V0 = memory.ReadU16(c.S3 + 40);
                    c.S1 = (uint)(int)c.S1 + (uint)(int)1;
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S2 = (uint)(int)c.S2 + (uint)(int)4;
                }
                c.S2 = (uint)(int)c.S2 + (uint)(int)4;
            }
            // After the loop, the three words from S5 are copied to S3+64, +68 and +72, with S6
            // subtracted from the second.
            c.V0 = memory.ReadU32(c.S5);
            memory.WriteU32(c.S3 + 64, c.V0);
            c.V0 = memory.ReadU32(c.S5 + 4);
            c.V1 = memory.ReadU32(c.S3 + 76);
            c.V0 = (uint)(int)c.V0 - (uint)(int)c.S6;
            memory.WriteU32(c.S3 + 68, c.V0);
            c.V0 = memory.ReadU32(c.S5 + 8);
            memory.WriteU32(c.S3 + 72, c.V0);
            // (S4*255)>>12, which is 255 when S4 is 4096, goes into halfword +8 of the object at
            // S3+76, and 2 goes into its halfword +10.
            c.V0 = c.S4 << 8;
            c.V0 = (uint)(int)c.V0 - (uint)(int)c.S4;
            c.V0 = (uint)((int)c.V0 >> 12);
            memory.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.V1 = memory.ReadU32(c.S3 + 76);
            c.V0 = 2;
            memory.WriteU16(c.V1 + 10, (ushort)c.V0);
            // Reloads RA and S0–S6 from the caller-built frame and pops 56 bytes.
            c.RA = memory.ReadU32(c.SP + 52);
            c.S6 = memory.ReadU32(c.SP + 48);
            c.S5 = memory.ReadU32(c.SP + 44);
            c.S4 = memory.ReadU32(c.SP + 40);
            c.S3 = memory.ReadU32(c.SP + 36);
            c.S2 = memory.ReadU32(c.SP + 32);
            c.S1 = memory.ReadU32(c.SP + 28);
            c.S0 = memory.ReadU32(c.SP + 24);
            c.SP = (uint)(int)c.SP + (uint)(int)56;
            return;
        }

        /// <summary>
        /// Clamps halfword +48 of the shared object, then runs the same steps as func_80016478 with
        /// S4 = 0. It relies on S3, S5, S6 and the 56-byte frame in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016480_zl(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.A1 = memory.ReadU32(c.V0 + 164);
            // The sign test uses the signed reading minus 68, while the stored value comes from
            // the unsigned one; a negative result stores 0, so 50 becomes 0 and 100 becomes 32.
            c.V0 = (uint)(short)memory.ReadU16(c.A1 + 48);
            c.V1 = memory.ReadU16(c.A1 + 48);
            c.V0 = (uint)(int)c.V0 - (uint)(int)68;
            if ((int)c.V0 >= 0) {
                c.V1 = (uint)(int)c.V1 - (uint)(int)68;
            } else {
                c.V1 = (uint)(int)c.V1 - (uint)(int)68;
                c.V1 = 0;
            }
            c.V0 = 528482304;
            c.A0 = memory.ReadU32(c.V0 + 164);
            memory.WriteU16(c.A1 + 48, (ushort)c.V1);
            // When the stored value is 0, func_8004847C is called with A0 = the shared object and
            // A1 = 3. S4 ends up 0 on both paths.
            c.V0 = (uint)(short)memory.ReadU16(c.A0 + 48);
            if (c.V0 != 0) {
                c.S4 = 0;
            } else {
                c.S4 = 0;
                c.A1 = 3;
                c.RA = 2147574984;
                Recompiled.MediEvil_game.func_8004847C(c, m);
                c.S4 = 0;
            }
            c.S1 = 528482304;
            c.A1 = memory.ReadU32(c.S1 + 164);
            c.V1 = memory.ReadU32(c.A1 + 128);
            c.A1 = c.A1 + 16;
            // Same wrap as in func_80016478: +66 advances by 17 modulo 4096.
            c.V0 = memory.ReadU16(c.V1 + 66);
            c.A0 = c.V1 + 64;
            c.V0 = (uint)(int)c.V0 + (uint)(int)17;
            c.V0 = c.V0 & 4095;
            memory.WriteU16(c.V1 + 66, (ushort)c.V0);
            c.RA = 2147575032;
            Recompiled.MediEvil_game.func_800A7A3C(c, m);
            c.A1 = memory.ReadU32(c.S1 + 164);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A0 = 2148466688;
            memory.WriteU16(c.A0 + 14788, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A0 = c.A0 + 14788;
            memory.WriteU16(c.A0 + 8, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.A1 + 48);
            c.A1 = c.A1 + 16;
            memory.WriteU16(c.A0 + 16, (ushort)c.V0);
            c.RA = 2147575080;
            Recompiled.MediEvil_game.func_800A4F4C(c, m);
            c.S0 = 2148401152;
            c.S0 = c.S0 + 4576;
            c.V1 = memory.ReadU32(c.S1 + 164);
            c.A1 = memory.ReadU32(c.S3 + 12);
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 98);
            c.A0 = c.V1 + 36;
            c.V0 = 0 - c.V0;
            c.V0 = c.V0 & 63;
            c.V0 = c.V0 << 8;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.V0 = memory.ReadU16(c.V0);
            c.A2 = memory.ReadU32(c.A0 + 8);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(int)c.V0 - (uint)(int)125;
            c.A1 = (uint)(int)c.A1 + (uint)(int)c.V0;
            memory.WriteU32(c.A0 + 4, c.A1);
            c.A0 = memory.ReadU32(c.V1 + 36);
            c.A3 = 1;
            c.RA = 2147575160;
            Recompiled.MediEvil_game.func_800485EC(c, m);
            c.V0 = memory.ReadU32(c.S1 + 164);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 98);
            c.V0 = c.V0 << 9;
            c.V0 = c.V0 & 15872;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.V0 = memory.ReadU16(c.V0);
            c.V1 = memory.ReadU32(c.S3 + 28);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 23);
            c.V0 = (uint)(int)c.V0 + (uint)(int)196;
            {
                var r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
            }
            c.A0 = 0;
            c.A1 = (uint)(int)c.SP + (uint)(int)16;
            c.A2 = c.A0;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 12);
            memory.WriteU8(c.SP + 18, (byte)c.V0);
            memory.WriteU8(c.SP + 17, (byte)c.V0);
            memory.WriteU8(c.SP + 16, (byte)c.V0);
            c.RA = 2147575248;
            Recompiled.MediEvil_game.func_8004B54C(c, m);
            c.V0 = memory.ReadU32(c.S3 + 32);
            c.V0 = (uint)(int)c.V0 + (uint)(int)3;
            memory.WriteU32(c.S3 + 32, c.V0);
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 & 8128;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.A0 = (uint)(short)memory.ReadU16(c.V0);
            c.V0 = 2148466688;
            c.V0 = memory.ReadU32(c.V0 - 4580);
            c.V1 = c.A0 << 1;
            c.V1 = (uint)(int)c.V1 + (uint)(int)c.A0;
            c.V0 = c.V0 << 5;
            c.V0 = c.V0 & 16352;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S0;
            c.A0 = (uint)(short)memory.ReadU16(c.V0);
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V0 = c.A0 << 1;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.A0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.A0 = memory.ReadU32(c.S3 + 36);
            c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
            c.V0 = memory.ReadU32(c.A0 + 44);
            c.V1 = (uint)(int)c.V1 + (uint)(int)6144;
            memory.WriteU32(c.V0 + 44, c.V1);
            c.V0 = memory.ReadU32(c.S3 + 36);
            c.A0 = memory.ReadU32(c.V0 + 44);
            c.V0 = memory.ReadU32(c.S3 + 28);
            c.V1 = memory.ReadU32(c.A0 + 44);
            {
                var r = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)r;
                c.HI = (uint)(r >> 32);
            }
            c.T0 = c.LO;
            c.V0 = c.T0 >> 12;
            memory.WriteU32(c.A0 + 44, c.V0);
            // With S4 = 0 the count (0*5)>>11 is 0, so the branch always skips the slot loop. The
            // post-loop writes still run and put 0 into halfword +8 of the S3+76 object.
            c.V0 = c.S4 << 2;
            c.V0 = (uint)(int)c.V0 + (uint)(int)c.S4;
            c.V0 = (uint)((int)c.V0 >> 11);
            memory.WriteU16(c.S3 + 40, (ushort)c.V0);
            c.V0 = c.V0 & 65535;
            if (c.V0 == 0) {
                c.S1 = 0;
            } else {
                c.S1 = 0;
                c.S2 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 2148466688;
                    c.V0 = memory.ReadU32(c.V0 - 4580);
                    c.S0 = memory.ReadU32(c.S2 + 80);
                    c.V0 = c.V0 & 15;
                    if (c.V0 == 0) {
                        c.RA = 2147575452;
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 76, c.V1);
                        c.RA = 2147575476;
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5 + 4);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)c.S6;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 80, c.V1);
                        c.RA = 2147575504;
                        Recompiled.MediEvil_game.func_800A43B8(c, m);
                        c.V1 = memory.ReadU32(c.S5 + 8);
                        c.V0 = c.V0 & 31;
                        c.V1 = (uint)(int)c.V1 - (uint)(int)15;
                        c.V1 = (uint)(int)c.V1 + (uint)(int)c.V0;
                        memory.WriteU32(c.S0 + 84, c.V1);
                    }
                    c.A0 = c.S0;
                    c.RA = 2147575532;
                    Recompiled.MediEvil_game.func_800574F0(c, m);
                    c.V0 = memory.ReadU16(c.S3 + 40);
                    c.S1 = (uint)(int)c.S1 + (uint)(int)1;
                    c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S2 = (uint)(int)c.S2 + (uint)(int)4;
                }
                c.S2 = (uint)(int)c.S2 + (uint)(int)4;
            }
            c.V0 = memory.ReadU32(c.S5);
            memory.WriteU32(c.S3 + 64, c.V0);
            c.V0 = memory.ReadU32(c.S5 + 4);
            c.V1 = memory.ReadU32(c.S3 + 76);
            c.V0 = (uint)(int)c.V0 - (uint)(int)c.S6;
            memory.WriteU32(c.S3 + 68, c.V0);
            c.V0 = memory.ReadU32(c.S5 + 8);
            memory.WriteU32(c.S3 + 72, c.V0);
            c.V0 = c.S4 << 8;
            c.V0 = (uint)(int)c.V0 - (uint)(int)c.S4;
            c.V0 = (uint)((int)c.V0 >> 12);
            memory.WriteU16(c.V1 + 8, (ushort)c.V0);
            c.V1 = memory.ReadU32(c.S3 + 76);
            c.V0 = 2;
            memory.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.RA = memory.ReadU32(c.SP + 52);
            c.S6 = memory.ReadU32(c.SP + 48);
            c.S5 = memory.ReadU32(c.SP + 44);
            c.S4 = memory.ReadU32(c.SP + 40);
            c.S3 = memory.ReadU32(c.SP + 36);
            c.S2 = memory.ReadU32(c.SP + 32);
            c.S1 = memory.ReadU32(c.SP + 28);
            c.S0 = memory.ReadU32(c.SP + 24);
            c.SP = (uint)(int)c.SP + (uint)(int)56;
            return;
        }

        /// <summary>
        /// Calls func_800576A8 once per in-use slot of the sub-object at +144, with A0 set to the
        /// slot's pointer. The count at +40 is re-read after each call and compared signed; a count
        /// of 0 means no call. RA and S0–S2 are kept in a 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001676C(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = (uint)(int)c.SP - (uint)(int)32;
            memory.WriteU32(c.SP + 28, c.RA);
            memory.WriteU32(c.SP + 24, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            memory.WriteU32(c.SP + 16, c.S0);
            c.S2 = memory.ReadU32(c.V0 + 144);
            c.V0 = memory.ReadU16(c.S2 + 40);
            if (c.V0 == 0) {
                c.S0 = 0;
            } else {
                c.S0 = 0;
                c.S1 = c.S2;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = memory.ReadU32(c.S1 + 80);
                    // S1 advances before the call, so the next pass reads the next slot.
                    c.S1 = (uint)(int)c.S1 + (uint)(int)4;
                    c.RA = 2147575728;
                    Recompiled.MediEvil_game.func_800576A8(c, m);
                    c.V0 = memory.ReadU16(c.S2 + 40);
                    c.S0 = (uint)(int)c.S0 + (uint)(int)1;
                    c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                } while (c.V0 != 0);
            }
            c.RA = memory.ReadU32(c.SP + 28);
            c.S2 = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = (uint)(int)c.SP + (uint)(int)32;
            return;
        }

        /// <summary>
        /// Sets bit 256 in halfword +10 of the object at +36 of the sub-object, then calls
        /// func_80048214 with A0–A3 as the caller left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800167DC(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = (uint)(int)c.SP - (uint)(int)24;
            memory.WriteU32(c.SP + 16, c.RA);
            c.V0 = memory.ReadU32(c.V0 + 144);
            c.V1 = memory.ReadU32(c.V0 + 36);
            c.V0 = memory.ReadU16(c.V1 + 10);
            c.V0 = c.V0 | 256;
            memory.WriteU16(c.V1 + 10, (ushort)c.V0);
            c.RA = 2147575824;
            Recompiled.MediEvil_game.func_80048214(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            c.SP = (uint)(int)c.SP + (uint)(int)24;
            return;
        }

        /// <summary>
        /// Calls func_80057BAC on exactly 10 slot pointers, from +80 to +116 of the sub-object,
        /// ignoring the count at +40. It then sets bit 16 in the word at +4 of the object at +76.
        /// RA and S0–S2 are kept in a 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016820(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.SP = (uint)(int)c.SP - (uint)(int)32;
            memory.WriteU32(c.SP + 28, c.RA);
            memory.WriteU32(c.SP + 24, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            memory.WriteU32(c.SP + 16, c.S0);
            c.S2 = memory.ReadU32(c.V0 + 144);
            c.S1 = 0;
            c.S0 = c.S2;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = memory.ReadU32(c.S0 + 80);
                c.S0 = (uint)(int)c.S0 + (uint)(int)4;
                c.S1 = (uint)(int)c.S1 + (uint)(int)1;
                c.RA = 2147575896;
                Recompiled.MediEvil_game.func_80057BAC(c, m);
                // The do-while has a fixed bound of 10, so it makes 10 calls even when fewer slots
                // are in use.
                c.V0 = (uint)((int)c.S1 < 10 ? 1 : 0);
            } while (c.V0 != 0);
            c.V1 = memory.ReadU32(c.S2 + 76);
            c.V0 = memory.ReadU32(c.V1 + 4);
            c.V0 = c.V0 | 16;
            memory.WriteU32(c.V1 + 4, c.V0);
            c.RA = memory.ReadU32(c.SP + 28);
            c.S2 = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = (uint)(int)c.SP + (uint)(int)32;
            return;
        }

        /// <summary>
        /// Links the sub-object at +144 to one entry of a fixed table and clears its other fields.
        /// After func_80047FC8, the byte at +6 of the structure at +12 picks the first argument of
        /// func_80046D74 (13 if nonzero, 1 if zero; A1 = 1). That byte also picks which half of the
        /// table is searched. RA, S0 and S1 are kept in a 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016894_zl(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.SP = (uint)(int)c.SP - (uint)(int)32;
            memory.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304;
            c.V0 = memory.ReadU32(c.S0 + 164);
            memory.WriteU32(c.SP + 24, c.RA);
            memory.WriteU32(c.SP + 20, c.S1);
            c.S1 = memory.ReadU32(c.V0 + 144);
            c.RA = 2147575992;
            Recompiled.MediEvil_game.func_80047FC8(c, m);
            c.V0 = memory.ReadU32(c.S0 + 164);
            c.V0 = memory.ReadU32(c.V0 + 12);
            c.V0 = memory.ReadU8(c.V0 + 6);
            if (c.V0 != 0) {
                c.A0 = 13;
            } else {
                c.A0 = 13;
                c.A0 = 1;
            }
            c.A1 = 1;
            c.RA = 2147576036;
            Recompiled.MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304;
            c.V0 = memory.ReadU32(c.V0 + 164);
            c.A1 = memory.ReadU32(c.V0 + 12);
            c.V0 = memory.ReadU8(c.A1 + 6);
            c.A0 = 0;
            // With the flag zero the search starts at 2147614720-14000 and matches the halfword at
            // +50. Otherwise it starts at -13904, 96 bytes later, eight 12-byte entries, and
            // matches the word at +0.
            if (c.V0 == 0) {
                c.V0 = 2147614720;
                c.V1 = (uint)(int)c.V0 - (uint)(int)14000;
                c.A1 = memory.ReadU16(c.A1 + 50);
            } else {
                c.V0 = 2147614720;
                c.V1 = (uint)(int)c.V0 - (uint)(int)13904;
                c.A1 = memory.ReadU32(c.A1);
            }
            bool found = false;
            // Compares the first halfword of up to 8 entries, 12 bytes apart, with the key. The
            // read is 16 bits, so a 32-bit key matches only when its upper 16 bits are zero.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = memory.ReadU16(c.V1);
                if (c.V0 == c.A1) {
                    c.A0 = (uint)(int)c.A0 + (uint)(int)1;
                    found = true;
                    break;
                }
                c.A0 = (uint)(int)c.A0 + (uint)(int)1;
                c.V0 = (uint)(c.A0 < 8 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = (uint)(int)c.V1 + (uint)(int)12;
            }
            // On a match the entry's address goes into the sub-object's word +0; with no match
            // that word keeps what it held.
            if (found) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                memory.WriteU32(c.S1, c.V1);
            } else {
                c.V1 = (uint)(int)c.V1 + (uint)(int)12;
            }
            c.S0 = 528482304;
            // Word +0 is then used as an entry pointer, matched or not, and the shared object's
            // address is stored at its +8. Halfword +4 and words +8, +12 and +16 of the sub-object
            // are cleared.
            c.V1 = memory.ReadU32(c.S1);
            c.V0 = memory.ReadU32(c.S0 + 164);
            memory.WriteU16(c.S1 + 4, (ushort)0);
            memory.WriteU32(c.S1 + 8, 0);
            memory.WriteU32(c.S1 + 12, 0);
            memory.WriteU32(c.S1 + 16, 0);
            memory.WriteU32(c.V1 + 8, c.V0);
            c.V0 = memory.ReadU32(c.V0 + 12);
            c.V0 = memory.ReadU8(c.V0 + 6);
            // When the flag byte is zero, the low 8 bits of func_800A43B8's result are subtracted
            // from halfword +90 of the shared object; it wraps on underflow, e.g. 10 - 20 gives
            // 65526.
            if (c.V0 == 0) {
                c.RA = 2147576232;
                Recompiled.MediEvil_game.func_800A43B8(c, m);
                c.V1 = memory.ReadU32(c.S0 + 164);
                c.A0 = memory.ReadU16(c.V1 + 90);
                c.V0 = c.V0 & 255;
                c.A0 = (uint)(int)c.A0 - (uint)(int)c.V0;
                memory.WriteU16(c.V1 + 90, (ushort)c.A0);
            }
            c.RA = memory.ReadU32(c.SP + 24);
            c.S1 = memory.ReadU32(c.SP + 20);
            c.S0 = memory.ReadU32(c.SP + 16);
            c.SP = (uint)(int)c.SP + (uint)(int)32;
            return;
        }
    }
}
