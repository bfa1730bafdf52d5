/*
 * Routines that work on one shared structure whose pointer is the word at 0x1F800000+0xA4 (called
 * P below). Each method loads P on entry and some reload it after calls. Arguments and results
 * travel in CpuContext registers and in stack slots at SP. func_80019140 fills the [P+0x90]
 * structure and the block at [P+0x8C]: a 0x12 tag in mode 1, a handle at +0x74, and an optional
 * attached object at +0x78. func_800194D8 and func_80019694 read those fields back. func_80018FE0
 * steps the first word of [P+0x90] each call, clamps the derived value against a limit, passes it
 * on, and lets func_800190FC mirror P's words +0x24..+0x2C into a linked record.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using Recompiled;
namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        /// <summary>
        /// Adds 0x40000 to the first word of the [P+0x90] structure and adds its upper 16 bits to
        /// P+0x28, clamped to the signed halfword at [P+0xC]+0x16. V0 is 0 on every exit. When that
        /// structure's pointer at +4 is null, or the pointed object's signed byte +0x36 is
        /// negative, it only calls func_8004847C(P, 3).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018FE0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A3 = a.ReadU32(c.V0 + 0xA4);
            // Allocates a 0x18-byte frame with RA at +0x14 and S0 at +0x10; func_800190B4_dc
            // unwinds this same layout.
            c.SP = c.SP - 0x18;
            a.WriteU32(c.SP + 0x14, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.A1 = a.ReadU32(c.A3 + 0x90);
            c.V0 = a.ReadU32(c.A1 + 0x4);
            // A null pointer and a negative byte both reach the same early exit. A0 is set to P in
            // both arms because every path needs it.
            if (c.V0 == 0)
            {
                c.A0 = c.A3;
            }
            else
            {
                c.A0 = c.A3;
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 0x36);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 0x40000;
                    goto L0;
                }
                c.V0 = 0x40000;
                c.A0 = c.A3;
            }
            // Early exit: func_8004847C receives P and 3, and V0 is cleared before the shared
            // epilogue.
            c.A1 = 3;
            c.RA = 0x80019028;
            MediEvil_game.func_8004847C(c, m);
            c.V0 = 0;
            goto L3;
            L0:
            c.V1 = a.ReadU32(c.A1);
            // Example: a stored 0x00010000 becomes 0x00050000, so V1 = 5. A negative word stays
            // negative through the arithmetic shift.
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A1, c.V1);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = a.ReadU32(c.A3 + 0xC);
            c.A0 = a.ReadU32(c.A3 + 0x28);
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 0x16);
            c.S0 = c.A0 + c.V1;
            // Below the limit, S0 passes through unchanged. At or above it, S0 is clamped: base
            // 100 plus 5 is 105, which against a limit of 103 gives 103.
            c.V0 = (uint)((int)c.S0 < (int)c.A2 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V1 = (uint)(sbyte)a.ReadU8(c.A3 + 0x5C);
                c.V0 = 1;
                // When P's signed byte +0x5C equals 1, the clamp is followed only by
                // func_80046D74(2, 1). Otherwise the halfword counter at +8 of the [P+0x90]
                // structure decides the next step.
                if (c.V1 != c.V0)
                {
                    c.S0 = c.A2;
                }
                else
                {
                    c.S0 = c.A2;
                    c.A0 = 2;
                    c.A1 = c.V0;
                    c.RA = 0x8001907C;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0x1F800000;
                    goto L2;
                }
                c.V0 = a.ReadU16(c.A1 + 0x8);
                c.V0 = c.V0 + 1;
                a.WriteU16(c.A1 + 0x8, (ushort)c.V0);
                c.V0 = c.V0 & 0xFFFF;
                // The new 16-bit count is below 2 only if it was 0 before the increment, or
                // 0xFFFF, which wraps to 0. So the reversal below happens on the first clamp, and
                // later clamps call func_8004847C(P, 3) instead.
                c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.A0 = c.A3;
                }
                else
                {
                    c.A0 = c.A3;
                    c.V0 = a.ReadU32(c.A1);
                    // Halves and negates the accumulator: 0x50000 becomes 0x28000 and then
                    // -0x28000. Later calls start from a negative offset and climb back by 0x40000
                    // each time.
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V0 = 0 - c.V0;
                    a.WriteU32(c.A1, c.V0);
                    goto L1;
                }
                c.A1 = 3;
                c.RA = 0x800190C4;
                MediEvil_game.func_8004847C(c, m);
                L1:
                c.V0 = 0x1F800000;
            }
            // Every path reaching here calls func_800485EC with P+0x24 in A0, the clamped value in
            // A1, P+0x2C in A2 and 1 in A3. It then mirrors P's three words into the linked record
            // through func_800190FC.
            L2:
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.V0 + 0x24);
            c.A2 = a.ReadU32(c.V0 + 0x2C);
            c.A3 = 1;
            c.RA = 0x800190E0;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 0x800190E8;
            func_800190FC(c, m);
            c.V0 = 0;
            L3:
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Stores V0 at address A1, then runs the same tail as func_80018FE0 from L2 onward. It
        /// allocates no frame, so it must be entered with SP already at the 0x18-byte frame
        /// func_80018FE0 builds, and with the clamped value in S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800190B4_dc(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.A1, c.V0);
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.A1 = c.S0;
            c.A0 = a.ReadU32(c.V0 + 0x24);
            c.A2 = a.ReadU32(c.V0 + 0x2C);
            c.A3 = 1;
            c.RA = 0x800190E0;
            MediEvil_game.func_800485EC(c, m);
            c.RA = 0x800190E8;
            func_800190FC(c, m);
            c.V0 = 0;
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Copies the consecutive words P+0x24, P+0x28 and P+0x2C to offsets 0, 4 and 8 of the
        /// record whose pointer sits at +0x90 of the object at [[P+0x90]+4]. Only A0, V0 and V1
        /// change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800190FC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.A0 + 0x90);
            c.V0 = a.ReadU32(c.V0 + 0x4);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.A0 + 0x24);
            a.WriteU32(c.V1, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x28);
            a.WriteU32(c.V1 + 0x4, c.V0);
            c.V0 = a.ReadU32(c.A0 + 0x2C);
            a.WriteU32(c.V1 + 0x8, c.V0);
        }

        /// <summary>
        /// Resets and fills the block at [P+0x8C] and issues func_80046D74 calls chosen by bytes
        /// under [P+0xC]. It creates an object through func_8002B980 and keeps it at +0x74 of the
        /// [P+0x90] structure (S2). When the global word at 0x800EEE2C equals 0x14, it also
        /// attaches an object from func_80026408 at S2+0x78.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019140(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x48;
            a.WriteU32(c.SP + 0x38, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU32(c.SP + 0x44, c.RA);
            a.WriteU32(c.SP + 0x40, c.S2);
            a.WriteU32(c.SP + 0x3C, c.S1);
            // S1 keeps [P+8] and S2 keeps [P+0x90] across every call below; they are the sources
            // and targets of most fields.
            c.S1 = a.ReadU32(c.V0 + 0x8);
            c.S2 = a.ReadU32(c.V0 + 0x90);
            c.RA = 0x8001916C;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80019178;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80019180;
            MediEvil_game.func_800A43B8(c, m);
            // V1 becomes 0x1B4E81B5. The high word of the signed product, shifted right 5 and
            // minus the sign bit, is q = V0 / 300. The shifts and adds below rebuild q*300 as
            // q*5*15*4. Example: V0 = 1000 gives HI = 106 and q = 3, so 1000 - 900 = 100 is
            // stored.
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 0x81B5;
            long b = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 0xA4);
            c.A0 = c.A0 << 2;
            c.A1 = a.ReadU32(c.V1 + 0x8C);
            c.V0 = c.V0 - c.A0;
            // The remainder goes to the halfword at P+0x62. The quotient rounds toward zero, so a
            // negative V0 yields a non-positive remainder: -1000 gives -100.
            a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            // Zeroes words 0, 4 and 0x18 of the [P+0x8C] block. func_80068788 then receives the
            // byte S1+0x5B and a pointer to the block's +0x1C.
            a.WriteU32(c.A1 + 0x18, 0);
            c.V0 = a.ReadU32(c.V1 + 0x8C);
            a.WriteU32(c.V0 + 0x4, 0);
            a.WriteU32(c.V0, 0);
            c.A1 = a.ReadU32(c.V1 + 0x8C);
            c.A0 = a.ReadU8(c.S1 + 0x5B);
            c.A1 = c.A1 + 0x1C;
            c.RA = 0x800191E4;
            MediEvil_game.func_80068788(c, m);
            // P is reloaded into A2 after the call, and the block pointer at P+0x8C is refetched
            // before each store.
            c.A2 = a.ReadU32(c.S0 + 0xA4);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.V0 = 0x3E;
            a.WriteU32(c.V1 + 0x28, c.V0);
            c.V0 = a.ReadU32(c.A2 + 0x8C);
            c.A1 = 0x800E0000;
            a.WriteU32(c.V0 + 0x2C, 0);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.V0 = a.ReadU32(c.S1 + 0x64);
            c.A1 = c.A1 + 0x11E0;
            a.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.V0 = 0xF424;
            a.WriteU32(c.V1 + 0x34, c.V0);
            c.V1 = a.ReadU16(c.S1 + 0x5E);
            c.V0 = a.ReadU16(c.S1 + 0x60);
            // Each halfword index is doubled and masked with 0x3FFC, giving an even byte offset
            // into the halfword table at 0x800E11E0. An odd index rounds down: 5 becomes offset 8,
            // the entry for index 4. Index bits above 0x1FFF are dropped.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 0x3FFC;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 0x3FFC;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = a.ReadU16(c.V0);
            c.V0 = a.ReadU16(c.V1);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.A0 = c.A0 << 16;
            // Packs the entry for S1+0x60 into the high half and the entry for S1+0x5E into the
            // low half of the word at block+0x38.
            c.V0 = c.V0 | c.A0;
            c.A0 = 0x1280000;
            a.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = a.ReadU16(c.S1 + 0x62);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 0x3C, c.V0);
            c.V1 = a.ReadU32(c.A2 + 0x8C);
            c.V0 = a.ReadU8(c.S1 + 0x5A);
            a.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = a.ReadU32(c.A2 + 0x8C);
            a.WriteU32(c.V0 + 0x44, 0);
            // Only when bit 0x8000 of P+0x48 is set does the byte at [P+0xC]+0x30 pick a call. A
            // value of 2 gives func_80046D74(0x10, 1), 4 gives func_80046D74(0x11, 1), and other
            // values give none.
            c.V0 = a.ReadU32(c.A2 + 0x48);
            c.V0 = c.V0 & 0x8000;
            if (c.V0 == 0)
            {
                c.S0 = 0x1F800000;
            }
            else
            {
                c.S0 = 0x1F800000;
                c.V0 = a.ReadU32(c.A2 + 0xC);
                c.V1 = a.ReadU8(c.V0 + 0x30);
                c.V0 = 2;
                if (c.V1 != c.V0)
                {
                    c.V0 = 4;
                }
                else
                {
                    c.V0 = 4;
                    c.A0 = 0x10;
                    goto L0;
                }
                if (c.V1 != c.V0)
                {
                    c.S0 = 0x1F800000;
                    goto L1;
                }
                c.S0 = 0x1F800000;
                c.A0 = 0x11;
                L0:
                c.A1 = 1;
                c.RA = 0x800192D0;
                MediEvil_game.func_80046D74(c, m);
                c.S0 = 0x1F800000;
            }
            L1:
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = a.ReadU8(c.V0 + 0x6);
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
                    c.V0 = 0xF0000;
                    goto L2;
                }
                c.V0 = 0xF0000;
                c.V0 = c.V0 | 0x4240;
                goto L4;
            }
            // Mode 1 tags S2 with 0x12, which func_800194D8 and func_80019694 test, and calls
            // func_80046D74(0x15, 1). It also zeroes the halfword S2+0x72 and clears bit 0 of the
            // byte reached through [[[P+0x74]+4]+0x20]+0x14.
            c.A0 = 0x15;
            c.A1 = 1;
            c.V0 = 0x12;
            a.WriteU32(c.S2, c.V0);
            c.RA = 0x80019318;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU16(c.S2 + 0x72, (ushort)0);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU32(c.V0 + 0x20);
            c.V1 = a.ReadU32(c.V0 + 0x14);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 & 0xFE;
            a.WriteU8(c.V1, (byte)c.V0);
            goto L3;
            // Mode 2 only calls func_80046D74(0x13, 1) before joining the common path.
            L2:
            c.A0 = 0x13;
            c.A1 = 1;
            c.RA = 0x80019360;
            MediEvil_game.func_80046D74(c, m);
            L3:
            c.V0 = 0xF0000;
            c.V0 = c.V0 | 0x4240;
            L4:
            c.A0 = 5;
            c.A1 = 0x1E;
            a.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = 0xA;
            a.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = c.S2 + 0x4C;
            c.A2 = 0x25;
            c.A3 = 0;
            a.WriteU32(c.SP + 0x14, 0);
            a.WriteU32(c.SP + 0x18, 0);
            a.WriteU32(c.SP + 0x1C, 0);
            a.WriteU32(c.SP + 0x24, c.V0);
            c.RA = 0x8001939C;
            MediEvil_game.func_8003C344(c, m);
            // Builds a parameter block at SP+0x28 for func_8002B980. It holds bytes 0, 3, 0 and
            // 0x46 at +0x28..+0x2B, -1 at +0x2C, and three bytes at +0x30..+0x32 chosen by the
            // global word at 0x800EEE2C.
            c.V0 = 3;
            a.WriteU8(c.SP + 0x29, (byte)c.V0);
            c.V0 = 0x46;
            a.WriteU8(c.SP + 0x2B, (byte)c.V0);
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.SP + 0x2C, c.V0);
            c.V0 = 0x800F0000;
            c.V1 = a.ReadU32(c.V0 - 0x11D4);
            c.V0 = 0x14;
            a.WriteU8(c.SP + 0x28, (byte)0);
            // When that word equals 0x14, the three bytes are 0x8C, 0x14 and 0x32; the 0x14 comes
            // from V1, which still holds the compared value. Otherwise they are 0xA0, 0x78 and
            // 0x28.
            if (c.V1 != c.V0)
            {
                a.WriteU8(c.SP + 0x2A, (byte)0);
            }
            else
            {
                a.WriteU8(c.SP + 0x2A, (byte)0);
                c.V0 = 0x8C;
                a.WriteU8(c.SP + 0x30, (byte)c.V0);
                c.V0 = 0x32;
                a.WriteU8(c.SP + 0x31, (byte)c.V1);
                goto L5;
            }
            c.V0 = 0xA0;
            a.WriteU8(c.SP + 0x30, (byte)c.V0);
            c.V0 = 0x78;
            a.WriteU8(c.SP + 0x31, (byte)c.V0);
            c.V0 = 0x28;
            L5:
            a.WriteU8(c.SP + 0x32, (byte)c.V0);
            c.A0 = c.SP + 0x28;
            c.RA = 0x80019400;
            MediEvil_game.func_8002B980(c, m);
            // The result of func_8002B980 is kept at S2+0x74; func_800194D8 later passes it as the
            // first argument to func_80053CC0.
            a.WriteU32(c.S2 + 0x74, c.V0);
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.S2 + 0x9C, c.V0);
            c.V0 = 0x800F0000;
            c.V1 = a.ReadU32(c.V0 - 0x11D4);
            c.V0 = 0x14;
            // The same global test gates the attached object. func_80026408 is called with
            // 0x8001D7BC, and its result R is stored at S2+0x78. R+0xC is pointed at S2+0x7C, bit
            // 8 is set in R+4, and R's halfword +8 is cleared.
            if (c.V1 != c.V0)
            {
                c.A0 = 0x80020000;
            }
            else
            {
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x2844;
                c.RA = 0x80019428;
                MediEvil_game.func_80026408(c, m);
                c.A1 = c.S2 + 0x7C;
                a.WriteU32(c.S2 + 0x78, c.V0);
                a.WriteU32(c.V0 + 0xC, c.A1);
                c.V1 = a.ReadU32(c.S2 + 0x78);
                c.A2 = 0x800F0000;
                c.V0 = a.ReadU32(c.V1 + 0x4);
                c.A0 = c.A2 + 0x39C4;
                c.V0 = c.V0 | 0x8;
                a.WriteU32(c.V1 + 0x4, c.V0);
                c.V0 = a.ReadU32(c.S2 + 0x78);
                c.V1 = 0x1000;
                a.WriteU16(c.V0 + 0x8, (ushort)0);
                c.V0 = 0x1770;
                // Fills S2+0x7C..+0x8C with 0x1000, 0, 0x1000, 0 and a halfword 0x1000. It also
                // writes halfwords 0x1000, 0x1770 and 0x1000 at 0x800F39C4, +8 and +0x10;
                // 0x800F39C4 is the address passed in A0 to func_800A4F4C.
                a.WriteU32(c.S2 + 0x7C, c.V1);
                a.WriteU32(c.S2 + 0x80, 0);
                a.WriteU32(c.S2 + 0x84, c.V1);
                a.WriteU32(c.S2 + 0x88, 0);
                a.WriteU16(c.S2 + 0x8C, (ushort)c.V1);
                a.WriteU16(c.A2 + 0x39C4, (ushort)c.V1);
                a.WriteU16(c.A0 + 0x8, (ushort)c.V0);
                a.WriteU16(c.A0 + 0x10, (ushort)c.V1);
                c.RA = 0x80019480;
                MediEvil_game.func_800A4F4C(c, m);
                // After that call, P is reloaded and its words +0x24..+0x2C are copied to
                // S2+0x90..+0x98. The bit with value 2 in P+0x50 is then set.
                c.V0 = 0x1F800000;
                c.V1 = a.ReadU32(c.V0 + 0xA4);
                c.V0 = a.ReadU32(c.V1 + 0x24);
                a.WriteU32(c.S2 + 0x90, c.V0);
                c.V0 = a.ReadU32(c.V1 + 0x28);
                a.WriteU32(c.S2 + 0x94, c.V0);
                c.V0 = a.ReadU32(c.V1 + 0x2C);
                a.WriteU32(c.S2 + 0x98, c.V0);
                c.V0 = a.ReadU32(c.V1 + 0x50);
                c.V0 = c.V0 | 0x2;
                a.WriteU32(c.V1 + 0x50, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 0x44);
            c.S2 = a.ReadU32(c.SP + 0x40);
            c.S1 = a.ReadU32(c.SP + 0x3C);
            c.S0 = a.ReadU32(c.SP + 0x38);
            c.SP = c.SP + 0x48;
        }

        /// <summary>
        /// Dispatches on the byte at [P+0xC]+6. Value 1 drives func_8004B820 from the [P+0x90]
        /// structure (S1). Values 0, 2 and 3 may place an object through func_80053CC0 using the
        /// handle at S1+0x74. Values from 4 up only return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800194D8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x38;
            a.WriteU32(c.SP + 0x28, c.S0);
            c.S0 = 0x1F800000;
            c.A2 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU32(c.SP + 0x30, c.RA);
            a.WriteU32(c.SP + 0x2C, c.S1);
            c.V0 = a.ReadU32(c.A2 + 0xC);
            c.V1 = 1;
            c.A3 = a.ReadU8(c.V0 + 0x6);
            c.S1 = a.ReadU32(c.A2 + 0x90);
            // The byte is unsigned, so a value below 2 that is not 1 must be 0, which goes to L0;
            // 2 and 3 also reach L0.
            if (c.A3 == c.V1)
            {
                c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.A3 < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                    if (c.A3 == 0)
                    {
                        c.V0 = 0x1F800000;
                        goto L0;
                    }
                    c.V0 = 0x1F800000;
                    goto L1;
                }
                if (c.V0 == 0)
                {
                    c.V0 = 0x1F800000;
                    goto L1;
                }
                c.V0 = 0x1F800000;
                L0:
                c.A0 = a.ReadU32(c.V0 + 0xA4);
                c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 0x5C);
                c.V0 = 0x11;
                // When P's signed byte +0x5C equals 0x11, 0x13 or 0xB, the placement is skipped
                // entirely.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x13;
                    goto L1;
                }
                c.V0 = 0x13;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xB;
                    goto L1;
                }
                c.V0 = 0xB;
                if (c.V1 == c.V0)
                {
                    goto L1;
                }
                // func_8003B27C(P, 0, 0) returns an object kept in S0; the scratch base is not
                // needed again on this path. func_800A4880 then fills three words at SP+0x18,
                // given that object and 0x8001D7F4.
                c.A1 = 0;
                c.A2 = c.A1;
                c.RA = 0x8001955C;
                MediEvil_game.func_8003B27C(c, m);
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.A1 = 0x80020000;
                c.A1 = c.A1 - 0x280C;
                c.A2 = c.SP + 0x18;
                c.RA = 0x80019574;
                MediEvil_game.func_800A4880(c, m);
                // Adds the object's words +0x14, +0x18 and +0x1C to the three words at SP+0x18.
                // The resulting point goes by address to func_80053CC0, along with the handle from
                // S1+0x74, zeros in A2 and A3, and a zero stack argument.
                c.V0 = a.ReadU32(c.SP + 0x18);
                c.V1 = a.ReadU32(c.S0 + 0x14);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 0x18, c.V0);
                c.V0 = a.ReadU32(c.SP + 0x1C);
                c.V1 = a.ReadU32(c.S0 + 0x18);
                c.A1 = c.SP + 0x18;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 0x1C, c.V0);
                c.V0 = a.ReadU32(c.SP + 0x20);
                c.V1 = a.ReadU32(c.S0 + 0x1C);
                c.A2 = 0;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.SP + 0x20, c.V0);
                a.WriteU32(c.SP + 0x10, 0);
                c.A0 = a.ReadU32(c.S1 + 0x74);
                c.A3 = c.A2;
                c.RA = 0x800195C0;
                MediEvil_game.func_80053CC0(c, m);
                goto L1;
            }
            // On the mode 1 path, a structure already tagged 0x12 is left alone. Otherwise
            // func_8004B820 receives S1+0xC, S1+0x2C, P (still in A2), the word P+0x74, and 1 as a
            // stack argument.
            c.V1 = a.ReadU32(c.S1);
            c.V0 = 0x12;
            if (c.V1 == c.V0)
            {
                c.A0 = c.S1 + 0xC;
            }
            else
            {
                c.A0 = c.S1 + 0xC;
                a.WriteU32(c.SP + 0x10, c.A3);
                c.A3 = a.ReadU32(c.A2 + 0x74);
                c.A1 = c.S1 + 0x2C;
                c.RA = 0x800195E8;
                MediEvil_game.func_8004B820(c, m);
                c.V1 = a.ReadU32(c.S1 + 0x8);
                // If S1+8 holds a non-zero pointer, its words +0x10 and +0x14 are copied from the
                // record at [[[[P+0x74]+8]+0x14]].
                if (c.V1 != 0)
                {
                    c.V0 = a.ReadU32(c.S0 + 0xA4);
                    c.V0 = a.ReadU32(c.V0 + 0x74);
                    c.V0 = a.ReadU32(c.V0 + 0x8);
                    c.V0 = a.ReadU32(c.V0 + 0x14);
                    c.A0 = a.ReadU32(c.V0);
                    c.V0 = a.ReadU32(c.A0 + 0x10);
                    a.WriteU32(c.V1 + 0x10, c.V0);
                    c.V1 = a.ReadU32(c.S1 + 0x8);
                    c.V0 = a.ReadU32(c.A0 + 0x14);
                    a.WriteU32(c.V1 + 0x14, c.V0);
                }
            }
            L1:
            c.RA = a.ReadU32(c.SP + 0x30);
            c.S1 = a.ReadU32(c.SP + 0x2C);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x38;
        }

        /// <summary>
        /// Calls func_800482FC(0) only when A0 is 1 and P's signed byte +0x5C equals 0x15. Any
        /// other input returns after saving and restoring RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019650(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x18;
            c.V0 = 1;
            if (c.A0 != c.V0)
            {
                a.WriteU32(c.SP + 0x10, c.RA);
            }
            else
            {
                a.WriteU32(c.SP + 0x10, c.RA);
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32(c.V0 + 0xA4);
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 0x5C);
                c.V0 = 0x15;
                if (c.V1 == c.V0)
                {
                    c.A0 = 0;
                    c.RA = 0x80019684;
                    MediEvil_game.func_800482FC(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Calls func_80048214 first. Then, only in mode 1 (byte [P+0xC]+6 equal to 1) and when the
        /// [P+0x90] structure is not tagged 0x12, it passes that structure's word +4 to
        /// func_800A8EB4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019694(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 0x20;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x14, c.S1);
            // S1 is fetched before func_80048214 and P is reloaded after it, so the tag test reads
            // the structure found at entry.
            c.S1 = a.ReadU32(c.V0 + 0x90);
            c.RA = 0x800196B8;
            MediEvil_game.func_80048214(c, m);
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = a.ReadU8(c.V0 + 0x6);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x12;
            }
            else
            {
                c.V0 = 0x12;
                c.V1 = a.ReadU32(c.S1);
                if (c.V1 != c.V0)
                {
                    c.A0 = a.ReadU32(c.S1 + 0x4);
                    c.RA = 0x800196F4;
                    MediEvil_game.func_800A8EB4(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x20;
        }
    }
}
