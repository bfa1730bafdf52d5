/*
 * Each method works on an emulated CPU register set (CpuContext) and a PSMemory view of memory.
 * Stack frames are built by lowering SP and saving S registers and RA, then restoring them before
 * SP is raised again. A shared word is reached through the pointer stored 5768 bytes below base
 * 2148466688: func_800100F8 and func_80010148_gs clear it, and func_80010340_gs compares against
 * it so func_80010290 runs only when the requested value changes. func_80010158 scales entries of
 * a 16-bit table at 2148401152 + 4576 and passes them to game routines; func_80010180_gs and
 * func_800101D8_gs enter that same body later and depend on the caller's frame and registers.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_gs
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800100F8(CpuContext c, IMemory m) // 0x800100F8
        {
            var a = (PSMemory)m;
            c.At = (uint)(sbyte)a.ReadU8(5272);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(4572);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(4808);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(4828);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5328);
            c.At = (uint)(sbyte)a.ReadU8(5076);
            c.At = (uint)(sbyte)a.ReadU8(5200);
            c.At = (uint)(sbyte)a.ReadU8(5044);
            c.At = (uint)(sbyte)a.ReadU8(4828);
            c.At = (uint)(sbyte)a.ReadU8(4828);
            // Loads the shared pointer from 2148466688 - 5768 and writes 0 to the word it refers
            // to. After this, the next func_80010340_gs call with any nonzero A0 reaches
            // func_80010290.
            c.V0 = 2148466688;
            c.V0 = (uint)(a.ReadU32(c.V0 - 5768));
            a.WriteU32(c.V0, 0);
        }

        /// <summary>
        /// Performs the same clearing of the shared word as the tail of func_800100F8, without the
        /// byte reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010148_gs(CpuContext c, IMemory m) // 0x80010148
        {
            var a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = (uint)(a.ReadU32(c.V0 - 5768));
            a.WriteU32(c.V0, 0);
            return;
        }

        /// <summary>
        /// Builds a three-halfword vector on the stack from the 16-bit table, indexed by the word
        /// at S2 - 4580. It passes the vector to func_800A7A3C together with a pointer 148 bytes
        /// into the object at S1 - 9660, and stores a third scaled entry at offset 172 of that
        /// object. It then calls func_80046D74(1, 1) only if func_80049B64(46722, 1) returns an
        /// object whose byte at offset 92 is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010158(CpuContext c, IMemory m) // 0x80010158
        {
            var a = (PSMemory)m;
            // Reserves a 40-byte frame with S0, S1, S2 and RA at SP+24..36. The two later entry
            // points restore and pop this same frame, so they need it to exist already.
            c.SP = c.SP - 40;
            // A0 gets its upper half here and its lower half from the OR below, giving the
            // multiplier 1374355456 | 34079. Its product's high word shifted right by 5 yields the
            // entry divided by 100.
            c.A0 = 1374355456;
            a.WriteU32(c.SP + 24, (uint)(c.S0));
            c.S0 = 2148401152;
            a.WriteU32(c.SP + 32, (uint)(c.S2));
            c.S2 = 2148466688;
            c.A2 = (uint)(a.ReadU32(c.S2 - 4580));
            c.S0 = c.S0 + 4576;
            a.WriteU32(c.SP + 36, (uint)(c.RA));
            a.WriteU32(c.SP + 28, (uint)(c.S1));
            // Scales the index by 64 bytes and masks it with 16320, so offsets wrap inside the 16
            // KB table. Index 3 reads at S0 + 192; index 300 wraps to S0 + 2816.
            c.V0 = c.A2 << 6;
            c.V0 = (uint)(c.V0 & 16320);
            c.V0 = c.V0 + c.S0;
            c.V1 = (uint)(a.ReadU16(c.V0));
            c.A0 = c.A0 | 34079;
            // Shifting left 16 and then arithmetic right 16 sign-extends the halfword. V1 keeps
            // the shifted copy so its sign bit can be taken below.
            c.V1 = c.V1 << 16;
            c.V0 = (uint)((int)(c.V1) >> 16);
            {
                long prod = (long)((int)(c.V0)) * ((int)(c.A0));
                c.LO = (uint)(prod & 0xFFFFFFFF);
                c.HI = (uint)((prod >> 32) & 0xFFFFFFFF);
            }
            c.S1 = 2148466688;
            c.A1 = (uint)(a.ReadU32(c.S1 - 9660));
            // The second entry uses a 32-byte stride with mask 16352 and wraps the same way.
            c.A2 = c.A2 << 5;
            c.A2 = (uint)(c.A2 & 16352);
            c.A2 = c.A2 + c.S0;
            c.A1 = c.A1 + 148;
            a.WriteU16(c.SP + 18, (ushort)(0));
            // V1 becomes -1 for a negative entry and 0 otherwise, so subtracting it rounds the
            // quotient toward zero. 250 gives 2; for -250 the floor of -3 is corrected to -2.
            c.V1 = (uint)((int)(c.V1) >> 31);
            c.A3 = c.HI;
            c.V0 = (uint)((int)(c.A3) >> 5);
            c.V0 = c.V0 - c.V1;
            // The vector is x = entry / 100, y = 0 (stored above) and z = second entry >> 7, and
            // A0 points at it for the call.
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU16(c.A2));
            c.A0 = c.SP + 16;
            c.V0 = c.V0 << 16;
            // Shifting left 16 then right 23 sign-extends and divides by 128, rounding down; -200
            // becomes -2.
            c.V0 = (uint)((int)(c.V0) >> 23);
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            // RA is set to the return point before each call, like a jump-and-link. Values needed
            // after the call are kept in S0-S2 or re-read from memory.
            c.RA = 2147549672;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 46722;
            c.V1 = (uint)(a.ReadU32(c.S2 - 4580));
            c.A1 = 1;
            // The third entry is indexed by V1 * 5 * 16, an 80-byte stride, masked with 16368.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = (uint)(c.V0 & 16368);
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(a.ReadU16(c.V0));
            c.V1 = (uint)(a.ReadU32(c.S1 - 9660));
            c.V0 = c.V0 << 16;
            // Shifting left 16 then right 22 divides the sign-extended entry by 64, rounding down.
            // The result is stored as a full word at offset 172 of the object.
            c.V0 = (uint)((int)(c.V0) >> 22);
            a.WriteU32(c.V1 + 172, (uint)(c.V0));
            c.RA = 2147549728;
            MediEvil_game.func_80049B64(c, m);
            // Takes the signed byte at offset 92 of the object returned by func_80049B64; only the
            // value 3 leads to the func_80046D74 call.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 3;
            // Both branches set A0 = 1; only the equal branch also copies it to A1 and makes the
            // call.
            if (c.V1 != c.V0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 2147549752;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = (uint)(a.ReadU32(c.SP + 36));
            c.S2 = (uint)(a.ReadU32(c.SP + 32));
            c.S1 = (uint)(a.ReadU32(c.SP + 28));
            c.S0 = (uint)(a.ReadU32(c.SP + 24));
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Enters func_80010158's body after its frame setup and first loads. The caller must
        /// already have reserved the 40-byte frame with S0..S2 and RA saved. It must also supply A2
        /// (table index), S0 (table base), S2 (base for the index word) and A0's upper half, which
        /// the OR completes into the divide-by-100 multiplier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010180_gs(CpuContext c, IMemory m) // 0x80010180
        {
            var a = (PSMemory)m;
            c.V0 = c.A2 << 6;
            c.V0 = (uint)(c.V0 & 16320);
            c.V0 = c.V0 + c.S0;
            c.V1 = (uint)(a.ReadU16(c.V0));
            c.A0 = c.A0 | 34079;
            c.V1 = c.V1 << 16;
            c.V0 = (uint)((int)(c.V1) >> 16);
            {
                long prod = (long)((int)(c.V0)) * ((int)(c.A0));
                c.LO = (uint)(prod & 0xFFFFFFFF);
                c.HI = (uint)((prod >> 32) & 0xFFFFFFFF);
            }
            c.S1 = 2148466688;
            c.A1 = (uint)(a.ReadU32(c.S1 - 9660));
            c.A2 = c.A2 << 5;
            c.A2 = (uint)(c.A2 & 16352);
            c.A2 = c.A2 + c.S0;
            c.A1 = c.A1 + 148;
            a.WriteU16(c.SP + 18, (ushort)(0));
            c.V1 = (uint)((int)(c.V1) >> 31);
            c.A3 = c.HI;
            c.V0 = (uint)((int)(c.A3) >> 5);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = (uint)(a.ReadU16(c.A2));
            c.A0 = c.SP + 16;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 23);
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.RA = 2147549672;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 46722;
            c.V1 = (uint)(a.ReadU32(c.S2 - 4580));
            c.A1 = 1;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = (uint)(c.V0 & 16368);
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(a.ReadU16(c.V0));
            c.V1 = (uint)(a.ReadU32(c.S1 - 9660));
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 22);
            a.WriteU32(c.V1 + 172, (uint)(c.V0));
            c.RA = 2147549728;
            MediEvil_game.func_80049B64(c, m);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 2147549752;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = (uint)(a.ReadU32(c.SP + 36));
            c.S2 = (uint)(a.ReadU32(c.SP + 32));
            c.S1 = (uint)(a.ReadU32(c.SP + 28));
            c.S0 = (uint)(a.ReadU32(c.SP + 24));
            c.SP = c.SP + 40;
        }

        /// <summary>
        /// Enters the same body at the z-component store. V0 must hold the raw second table entry,
        /// A0 the vector pointer, A1 the object pointer and S0-S2 their bases. The 40-byte frame
        /// must exist, since the tail restores from it and pops it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101D8_gs(CpuContext c, IMemory m) // 0x800101D8
        {
            var a = (PSMemory)m;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 23);
            a.WriteU16(c.SP + 20, (ushort)(c.V0));
            c.RA = 2147549672;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 46722;
            c.V1 = (uint)(a.ReadU32(c.S2 - 4580));
            c.A1 = 1;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = (uint)(c.V0 & 16368);
            c.V0 = c.V0 + c.S0;
            c.V0 = (uint)(a.ReadU16(c.V0));
            c.V1 = (uint)(a.ReadU32(c.S1 - 9660));
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)(c.V0) >> 22);
            a.WriteU32(c.V1 + 172, (uint)(c.V0));
            c.RA = 2147549728;
            MediEvil_game.func_80049B64(c, m);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 3;
            if (c.V1 != c.V0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 2147549752;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = (uint)(a.ReadU32(c.SP + 36));
            c.S2 = (uint)(a.ReadU32(c.SP + 32));
            c.S1 = (uint)(a.ReadU32(c.SP + 28));
            c.S0 = (uint)(a.ReadU32(c.SP + 24));
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Returns 1 in V0 when func_80049B64, called with the caller's A0 and A1 = 4, returns an
        /// object whose signed byte at offset 92 is 19. It returns 0 when the lookup yields 0 or
        /// the byte differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010250_gs(CpuContext c, IMemory m) // 0x80010250
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, (uint)(c.RA));
            c.A1 = 4;
            c.RA = 2147549792;
            MediEvil_game.func_80049B64(c, m);
            if (c.V0 == 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
                // XOR with 19 is zero only on a match, and the unsigned "less than 1" test turns
                // that into 1 or 0.
                c.V0 = c.V0 ^ 19;
                c.V0 = (uint)((c.V0 < 1 ? 1 : 0));
            }
            c.RA = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Copies two 24-byte records, from 2147549184 + 196 and + 220, into stack slots at SP+16
        /// and SP+40. It then calls func_8003C534 with A0 = 661 and A1 pointing at the first copy
        /// when the incoming A0 is 1, otherwise at the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010290(CpuContext c, IMemory m) // 0x80010290
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 72;
            c.V0 = 2147549184;
            a.WriteU32(c.SP + 64, (uint)(c.RA));
            c.T1 = c.V0 + 196;
            c.A2 = (uint)(a.ReadU32(c.T1));
            c.A3 = (uint)(a.ReadU32(c.T1 + 4));
            c.T0 = (uint)(a.ReadU32(c.T1 + 8));
            a.WriteU32(c.SP + 16, (uint)(c.A2));
            a.WriteU32(c.SP + 20, (uint)(c.A3));
            a.WriteU32(c.SP + 24, (uint)(c.T0));
            c.A2 = (uint)(a.ReadU32(c.T1 + 12));
            c.A3 = (uint)(a.ReadU32(c.T1 + 16));
            c.T0 = (uint)(a.ReadU32(c.T1 + 20));
            a.WriteU32(c.SP + 28, (uint)(c.A2));
            a.WriteU32(c.SP + 32, (uint)(c.A3));
            a.WriteU32(c.SP + 36, (uint)(c.T0));
            c.V0 = 2147549184;
            c.V1 = c.SP + 16;
            c.T1 = c.V0 + 220;
            c.A2 = (uint)(a.ReadU32(c.T1));
            c.A3 = (uint)(a.ReadU32(c.T1 + 4));
            c.T0 = (uint)(a.ReadU32(c.T1 + 8));
            a.WriteU32(c.SP + 40, (uint)(c.A2));
            a.WriteU32(c.SP + 44, (uint)(c.A3));
            a.WriteU32(c.SP + 48, (uint)(c.T0));
            c.A2 = (uint)(a.ReadU32(c.T1 + 12));
            c.A3 = (uint)(a.ReadU32(c.T1 + 16));
            c.T0 = (uint)(a.ReadU32(c.T1 + 20));
            a.WriteU32(c.SP + 52, (uint)(c.A2));
            a.WriteU32(c.SP + 56, (uint)(c.A3));
            a.WriteU32(c.SP + 60, (uint)(c.T0));
            c.V0 = 1;
            if (c.A0 != c.V0)
            {
                c.A1 = c.SP + 40;
                c.A0 = 661;
            }
            else
            {
                // The SP+40 assignment is overwritten on the next line, so A0 == 1 selects the
                // SP+16 copy.
                c.A1 = c.SP + 40;
                c.A0 = 661;
                c.A1 = c.V1;
            }
            c.RA = 2147550000;
            MediEvil_game.func_8003C534(c, m);
            c.RA = (uint)(a.ReadU32(c.SP + 64));
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Calls func_80010290 only when A0 differs from the word the shared pointer refers to,
        /// then records A0 there. Repeated requests with the same value do nothing until
        /// func_800100F8 or func_80010148_gs reset the word to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010340_gs(CpuContext c, IMemory m) // 0x80010340
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = 2148466688;
            a.WriteU32(c.SP + 20, (uint)(c.S1));
            c.S1 = (uint)(a.ReadU32(c.V0 - 5768));
            a.WriteU32(c.SP + 24, (uint)(c.RA));
            a.WriteU32(c.SP + 16, (uint)(c.S0));
            c.V0 = (uint)(a.ReadU32(c.S1));
            // func_80010290 overwrites A0 with 661, so the requested value is kept in S0 for the
            // store afterwards.
            c.S0 = c.A0;
            if (c.V0 != c.S0)
            {
                c.RA = 2147550064;
                func_80010290(c, m);
                a.WriteU32(c.S1, (uint)(c.S0));
            }
            c.RA = (uint)(a.ReadU32(c.SP + 24));
            c.S1 = (uint)(a.ReadU32(c.SP + 20));
            c.S0 = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Looks up an object with func_80049B64(45776, 1), follows the pointer at its offset 144
        /// and sets the word at offset 24 there to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010388(CpuContext c, IMemory m) // 0x80010388
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 45776;
            a.WriteU32(c.SP + 16, (uint)(c.RA));
            c.A1 = 1;
            c.RA = 2147550108;
            MediEvil_game.func_80049B64(c, m);
            c.V1 = (uint)(a.ReadU32(c.V0 + 144));
            c.V0 = 1;
            a.WriteU32(c.V1 + 24, (uint)(c.V0));
            c.RA = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Sets up the object whose pointer is stored at 528482304 + 164. It marks that object's
        /// offset-144 block, calls func_80046D74(1, 1), stores a func_800A43B8 result reduced
        /// modulo 300 and calls func_80047FC8. It then fills the offset-140 block from the record
        /// at offset 8 and, under a flag test, sets bits and calls func_80046D74(14, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800103B8(CpuContext c, IMemory m) // 0x800103B8
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32;
            c.A0 = 1;
            a.WriteU32(c.SP + 24, (uint)(c.S2));
            c.S2 = 528482304;
            c.V1 = (uint)(a.ReadU32(c.S2 + 164));
            a.WriteU32(c.SP + 28, (uint)(c.RA));
            a.WriteU32(c.SP + 20, (uint)(c.S1));
            a.WriteU32(c.SP + 16, (uint)(c.S0));
            // S0 and S1 keep the blocks at offsets 144 and 8 across the calls below. The object
            // pointer itself is re-read from S2 + 164 after each call.
            c.S0 = (uint)(a.ReadU32(c.V1 + 144));
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.S0, (uint)(c.V0));
            a.WriteU32(c.S0 + 24, 0);
            c.S1 = (uint)(a.ReadU32(c.V1 + 8));
            c.A1 = c.A0;
            c.RA = 2147550196;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147550204;
            MediEvil_game.func_800A43B8(c, m);
            // With this multiplier, the quotient q = HI >> 5 (corrected toward zero) is rebuilt as
            // ((5q << 4) - 5q) << 2 = 300q. Subtracting leaves V0 modulo 300 with V0's sign; for
            // 1234, q = 4 and 34 is stored.
            c.V1 = 458096640;
            c.V1 = c.V1 | 33205;
            {
                long prod = (long)((int)(c.V0)) * ((int)(c.V1));
                c.LO = (uint)(prod & 0xFFFFFFFF);
                c.HI = (uint)((prod >> 32) & 0xFFFFFFFF);
            }
            c.V1 = (uint)((int)(c.V0) >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)(c.T0) >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = (uint)(a.ReadU32(c.S2 + 164));
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98, (ushort)(c.V0));
            c.RA = 2147550268;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = 2147549184;
            c.V1 = (uint)(a.ReadU32(c.S2 + 164));
            c.V0 = c.V0 + 27008;
            a.WriteU32(c.S0 + 20, (uint)(c.V0));
            // Clears the block at offset 140 at offsets 0, 4 and 24. func_80068788 then gets the
            // byte at record offset 91 in A0 and a pointer 28 bytes into that block in A1.
            c.V0 = (uint)(a.ReadU32(c.V1 + 140));
            a.WriteU32(c.V0 + 24, 0);
            c.V0 = (uint)(a.ReadU32(c.V1 + 140));
            a.WriteU32(c.V0 + 4, 0);
            a.WriteU32(c.V0, 0);
            c.A1 = (uint)(a.ReadU32(c.V1 + 140));
            c.A0 = (uint)(a.ReadU8(c.S1 + 91));
            c.A1 = c.A1 + 28;
            c.RA = 2147550328;
            MediEvil_game.func_80068788(c, m);
            // Reloads A3 after func_80068788, and each field store below goes through a fresh read
            // of the pointer at A3 + 140.
            c.A3 = (uint)(a.ReadU32(c.S2 + 164));
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.V0 = 62;
            a.WriteU32(c.V1 + 40, (uint)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.A3 + 140));
            c.A1 = 2148401152;
            a.WriteU32(c.V0 + 44, 0);
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.V0 = (uint)(a.ReadU32(c.S1 + 100));
            c.A1 = c.A1 + 4576;
            a.WriteU32(c.V1 + 48, (uint)(c.V0));
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.V0 = 62500;
            a.WriteU32(c.V1 + 52, (uint)(c.V0));
            // The halfwords at record offsets 94 and 96 index the same 16-bit table as
            // func_80010158. Index * 2 is masked with 16380, so an odd index reads the even entry
            // below it (3 gives byte offset 4), and offsets wrap within 16 KB. The offset-94 entry
            // becomes the low half and the offset-96 entry the high half of the word at block
            // offset 56.
            c.V1 = (uint)(a.ReadU16(c.S1 + 94));
            c.V0 = (uint)(a.ReadU16(c.S1 + 96));
            c.V1 = c.V1 << 1;
            c.V1 = (uint)(c.V1 & 16380);
            c.V0 = c.V0 << 1;
            c.V0 = (uint)(c.V0 & 16380);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = (uint)(a.ReadU16(c.V0));
            c.V0 = (uint)(a.ReadU16(c.V1));
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            // The word at offset 60 is the halfword at record offset 98 ORed with the fixed upper
            // bits 19136512.
            c.A0 = 19136512;
            a.WriteU32(c.V1 + 56, (uint)(c.V0));
            c.V0 = (uint)(a.ReadU16(c.S1 + 98));
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 60, (uint)(c.V0));
            c.V1 = (uint)(a.ReadU32(c.A3 + 140));
            c.V0 = (uint)(a.ReadU8(c.S1 + 90));
            a.WriteU32(c.V1 + 64, (uint)(c.V0));
            c.V0 = (uint)(a.ReadU32(c.A3 + 140));
            a.WriteU32(c.V0 + 68, 0);
            // The test reads the record at object offset 12. The branch runs when that record's
            // byte at offset 6 is 1, or otherwise when its first word is negative as a signed int;
            // if not, the method just restores and returns.
            c.A0 = (uint)(a.ReadU32(c.A3 + 12));
            c.V1 = (uint)(a.ReadU8(c.A0 + 6));
            c.V0 = 1;
            bool apply = true;
            if (c.V1 != c.V0)
            {
                c.V0 = (uint)(a.ReadU32(c.A0));
                if ((int)(c.V0) >= 0)
                {
                    apply = false;
                }
            }
            if (apply)
            {
                // When taken, halfword 7680 goes to object offset 48 and bit 131072 is set in the
                // word that the object's offset-128 pointer refers to. func_80046D74(14, 1) is
                // then called, and bit 2048 is set at object offset 80 after the object pointer is
                // re-read.
                c.A0 = 14;
                c.A1 = 1;
                c.A2 = (uint)(a.ReadU32(c.A3 + 128));
                c.V0 = 7680;
                a.WriteU16(c.A3 + 48, (ushort)(c.V0));
                c.V0 = (uint)(a.ReadU32(c.A2));
                c.V1 = 131072;
                c.V0 = c.V0 | c.V1;
                a.WriteU32(c.A2, (uint)(c.V0));
                c.RA = 2147550572;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = (uint)(a.ReadU32(c.S2 + 164));
                c.V0 = (uint)(a.ReadU32(c.V1 + 80));
                c.V0 = c.V0 | 2048;
                a.WriteU32(c.V1 + 80, (uint)(c.V0));
            }
            c.RA = (uint)(a.ReadU32(c.SP + 28));
            c.S2 = (uint)(a.ReadU32(c.SP + 24));
            c.S1 = (uint)(a.ReadU32(c.SP + 20));
            c.S0 = (uint)(a.ReadU32(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }

    }
}
