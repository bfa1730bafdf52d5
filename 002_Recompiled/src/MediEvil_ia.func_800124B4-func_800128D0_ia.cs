/*
 * Routines that run on an emulated CPU and share one structure, P, whose pointer is read from
 * 0x1F800000+0xA4; arguments and results travel in CpuContext registers, and saved registers sit
 * on a stack in PSMemory. func_800124B4 checks a signed halfword counter at P+0x62 and either
 * calls func_80046D74 or fills the +0x18 slot of the block at P+0x8C through func_8007ABCC or
 * func_8007AAA0. func_800125D0 and func_80012738_ia reseed that counter from func_800A43B8.
 * func_800125D0 then resets the +0x8C block, while func_80012738_ia dispatches on the byte at
 * P+0x5C through an address table. func_80012600_ia and the methods after func_80012738_ia start
 * partway through one of those two methods and depend on the stack frame and S registers it has
 * already set up. func_8001257C sets one flag bit and forwards to func_8003F4EC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using static ZalriVel.Runtime.Context.CpuContext;

namespace Recompiled
{
    /// <summary> Auto-generated recompiled functions. </summary>
    public static partial class MediEvil_ia
    {
        /// <summary>
        /// V0 is 0 only when the +0x18 slot of the P+0x8C block was already nonzero; in that case
        /// the slot is overwritten with func_8007ABCC's result. In every other path V0 is 1. RA and
        /// S0 are saved in a 0x28-byte frame and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124B4(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V0 = 0x1F800000U;
            c.V0 = psm.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x28;
            psm.WriteU32(c.SP + 0x24, c.RA);
            psm.WriteU32(c.SP + 0x20, c.S0);
            c.A1 = psm.ReadU32(c.V0 + 0x08);
            // The counter is sign-extended, so any halfword of 0x8000 or more counts as negative
            // and takes the first branch.
            c.V1 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x62));
            c.S0 = psm.ReadU32(c.V0 + 0x8c);
            // A negative counter skips the +0x18 slot entirely and calls func_80046D74 with A0=2
            // and A1=1.
            if ((int)c.V1 < 0) {
                c.A0 = unchecked((uint)0x2);
                c.A1 = unchecked((uint)0x1);
                c.RA = unchecked((uint)0x8001254C);
                MediEvil_game.func_80046D74(c, m);
                // V0 is set after the call, so whatever func_80046D74 returned is discarded.
                c.V0 = unchecked((uint)0x1);
            } else {
                c.A0 = unchecked((uint)0x2);
                c.V0 = psm.ReadU32(c.S0 + 0x18);
                // A nonzero word at +0x18 selects func_8007ABCC. Its arguments are 0x401, the word
                // at [P+0x08]+0x6C, 100 and 800, and its result replaces the slot.
                if (c.V0 != unchecked((uint)0x0)) {
                    c.A0 = unchecked((uint)0x401);
                    c.A2 = unchecked((uint)0x64);
                    c.A1 = psm.ReadU32(c.A1 + 0x6c);
                    c.A3 = unchecked((uint)0x320);
                    c.RA = unchecked((uint)0x80012564);
                    MediEvil_game.func_8007ABCC(c, m);
                    psm.WriteU32(c.S0 + 0x18, c.V0);
                    c.V0 = unchecked((uint)0x0);
                } else {
                    c.A0 = unchecked((uint)0x401);
                    // Builds three consecutive words at SP+0x10..0x18 from the words at +0x24,
                    // +0x28 and +0x2C of the structure the block's first word points to. A0 then
                    // points at this stack array for func_8007AAA0.
                    c.V0 = psm.ReadU32(c.S0 + 0x0);
                    c.V0 = psm.ReadU32(c.V0 + 0x24);
                    psm.WriteU32(c.SP + 0x10, c.V0);
                    c.V0 = psm.ReadU32(c.S0 + 0x0);
                    c.V0 = psm.ReadU32(c.V0 + 0x28);
                    // The middle word is lowered by 0xC8 (200) as a signed value; for example,
                    // 1000 becomes 800.
                    c.V0 = (uint)((int)c.V0 - unchecked((short)0xc8));
                    psm.WriteU32(c.SP + 0x14, c.V0);
                    c.V0 = psm.ReadU32(c.S0 + 0x0);
                    c.A0 = c.SP + 0x10;
                    c.V0 = psm.ReadU32(c.V0 + 0x2c);
                    c.A2 = unchecked((uint)0x64);
                    psm.WriteU32(c.SP + 0x18, c.V0);
                    c.A1 = psm.ReadU32(c.A1 + 0x6c);
                    c.A3 = unchecked((uint)0x320);
                    c.RA = unchecked((uint)0x80012538);
                    MediEvil_game.func_8007AAA0(c, m);
                    psm.WriteU32(c.S0 + 0x18, c.V0);
                    // A zero result is still stored. It then triggers the same func_80046D74(2,1)
                    // call as the negative-counter branch, and V0 ends as 1 either way.
                    if (c.V0 == unchecked((uint)0x0)) {
                        c.A0 = unchecked((uint)0x2);
                        c.A1 = unchecked((uint)0x1);
                        c.RA = unchecked((uint)0x8001254C);
                        MediEvil_game.func_80046D74(c, m);
                    }
                    c.V0 = unchecked((uint)0x1);
                }
            }
            // Restores the caller's RA and S0 from the frame, then pops it.
            c.RA = psm.ReadU32(c.SP + 0x24);
            c.S0 = psm.ReadU32(c.SP + 0x20);
            c.SP += 0x28;
        }
        /// <summary>
        /// When bit 0x100000 of the word at P+0x50 is set, this sets bit 0 of the word that P+0x80
        /// points to. It then calls func_8003F4EC with A0 still holding P, and V0 is left as that
        /// call returns it. Only RA is saved, in a 0x18-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001257C(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V0 = 0x1F800000U;
            c.A0 = psm.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x18;
            psm.WriteU32(c.SP + 0x10, c.RA);
            c.V0 = psm.ReadU32(c.A0 + 0x50);
            c.V1 = unchecked((uint)0x100000);
            // For example, a word of 0x00140000 passes this test and 0x00040000 does not.
            c.V0 &= c.V1;
            if (c.V0 != unchecked((uint)0x0)) {
                c.V1 = psm.ReadU32(c.A0 + 0x80);
                c.V0 = psm.ReadU32(c.V1 + 0x0);
                // This is a read-modify-write: only bit 0 is forced on and the other bits of the
                // target word are kept.
                c.V0 |= unchecked((uint)0x1);
                psm.WriteU32(c.V1 + 0x0, c.V0);
            }
            c.RA = unchecked((uint)0x800125C0);
            MediEvil_game.func_8003F4EC(c, m);
            c.RA = psm.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }
        /// <summary>
        /// Calls func_80047FC8 and func_80046D74(1,1), then stores a fresh counter at P+0x62,
        /// zeroes words of the P+0x8C block, calls func_80068788 and fills block words
        /// +0x28..+0x44. RA and S0..S2 are saved in a 0x20-byte frame. func_80012600_ia pops the
        /// same layout, so the slots at SP+0x10..0x1C must not move.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125D0(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.SP -= 0x20;
            psm.WriteU32(c.SP + 0x10, c.S0);
            // S0 keeps the base address so P can be re-read after each call. S2 and S1 keep the
            // pointers from P+0x90 and P+0x08 across the calls.
            c.S0 = 0x1F800000U;
            c.V0 = psm.ReadU32(c.S0 + 0xa4);
            psm.WriteU32(c.SP + 0x1c, c.RA);
            psm.WriteU32(c.SP + 0x18, c.S2);
            psm.WriteU32(c.SP + 0x14, c.S1);
            c.S2 = psm.ReadU32(c.V0 + 0x90);
            c.S1 = psm.ReadU32(c.V0 + 0x08);
            c.RA = unchecked((uint)0x800125FC);
            MediEvil_game.func_80047FC8(c, m);
            // A0=1 is copied into A1, so func_80046D74 receives (1,1).
            c.A0 = unchecked((uint)0x1);
            c.A1 = c.A0;
            c.RA = unchecked((uint)0x80012608);
            MediEvil_game.func_80046D74(c, m);
            c.RA = unchecked((uint)0x80012610);
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by 0x1B4E81B5, taking the high word and shifting right by 5 divides V0
            // by 300. Subtracting V1, which holds the sign (0 or -1), makes the quotient q round
            // toward zero.
            c.V1 = unchecked((uint)0x1B4E0000);
            c.V1 |= unchecked((uint)0x81B5);
            long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
            c.LO = unchecked((uint)lmulRes);
            c.HI = unchecked((uint)(lmulRes >> 32));
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.A3 = c.HI;
            c.A0 = unchecked((uint)((int)c.A3 >> 5));
            c.A0 -= c.V1;
            // These steps build q*5, then q*75, and the shift below gives q*300, so V0 minus that
            // is V0 mod 300. For example, V0=1000 gives q=3 and a remainder of 1000-900=100.
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.V1 = psm.ReadU32(c.S0 + 0xa4);
            c.A0 <<= 2;
            c.A1 = psm.ReadU32(c.V1 + 0x8c);
            c.V0 -= c.A0;
            // Only the low 16 bits are stored. A non-negative input gives 0..299, which
            // func_800124B4 later reads as a signed halfword.
            psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            // Clears the +0x18 slot that func_800124B4 tests, plus the block's first two words.
            psm.WriteU32(c.A1 + 0x18, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.V1 + 0x8c);
            psm.WriteU32(c.V0 + 0x0, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.V1 + 0x8c);
            psm.WriteU32(c.V0 + 0x4, unchecked((uint)0x0));
            c.A1 = psm.ReadU32(c.V1 + 0x8c);
            // func_80068788 receives the byte at S1+0x5B and a pointer to offset 0x1C inside the
            // block.
            c.A0 = psm.ReadU8(c.S1 + 0x5b);
            c.A1 += unchecked((uint)0x1c);
            c.RA = unchecked((uint)0x8001267C);
            MediEvil_game.func_80068788(c, m);
            // P and the block pointer are read again after the call rather than kept in registers.
            c.A2 = psm.ReadU32(c.S0 + 0xa4);
            // Clears the halfword that S2 (the P+0x90 pointer) points to.
            psm.WriteU16(c.S2 + 0x0, (ushort)0);
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            psm.WriteU32(c.V0 + 0x28, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            c.A1 = unchecked((uint)0x800E0000);
            psm.WriteU32(c.V0 + 0x2c, unchecked((uint)0x0));
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.V0 = psm.ReadU32(c.S1 + 0x64);
            c.A1 += unchecked((uint)0x11e0);
            psm.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            // Stores the constant 0xF424 (62500) into block word +0x34.
            c.V0 = unchecked((uint)0xf424);
            psm.WriteU32(c.V1 + 0x34, c.V0);
            // Both halfwords index a 16-bit table at 0x800E11E0. The expression (h<<1)&0x3FFC
            // equals (h&0x1FFE)*2, so only even entries 0..0x1FFE can be reached; for example,
            // h=0x0403 gives byte offset 0x804.
            c.V1 = psm.ReadU16(c.S1 + 0x5e);
            c.V0 = psm.ReadU16(c.S1 + 0x60);
            c.V1 <<= 1;
            c.V1 &= unchecked((uint)0x3ffc);
            c.V0 <<= 1;
            c.V0 &= unchecked((uint)0x3ffc);
            c.V0 += c.A1;
            c.V1 += c.A1;
            c.A0 = psm.ReadU16(c.V0 + 0x0);
            c.V0 = psm.ReadU16(c.V1 + 0x0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            // The entry chosen by S1+0x60 fills the upper 16 bits of block word +0x38, and the one
            // chosen by S1+0x5E fills the lower 16 bits.
            c.A0 <<= 16;
            c.V0 |= c.A0;
            c.A0 = unchecked((uint)0x40000);
            psm.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = psm.ReadU16(c.S1 + 0x62);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            // Stores the halfword at S1+0x62 with bit 18 (0x40000) added; for example, 0x0010
            // becomes 0x00040010.
            c.V0 |= c.A0;
            psm.WriteU32(c.V1 + 0x3c, c.V0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            // The byte at S1+0x5A is zero-extended into block word +0x40.
            c.V0 = psm.ReadU8(c.S1 + 0x5a);
            psm.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            psm.WriteU32(c.V0 + 0x44, unchecked((uint)0x0));
            // Restores RA and S0..S2 in the same slot order they were saved, then pops the
            // 0x20-byte frame.
            c.RA = psm.ReadU32(c.SP + 0x1c);
            c.S2 = psm.ReadU32(c.SP + 0x18);
            c.S1 = psm.ReadU32(c.SP + 0x14);
            c.S0 = psm.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
        /// <summary>
        /// Continues func_800125D0 from its func_80046D74 call onward, passing the caller's A0 as
        /// both arguments. The 0x20-byte frame must already be pushed with RA and S0..S2 saved at
        /// SP+0x1C..0x10. S0 must hold 0x1F800000, S1 the P+0x08 pointer and S2 the P+0x90 pointer,
        /// because this method reads them and pops that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_ia(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // Duplicates the single argument, as func_800125D0 does with its constant 1.
            c.A1 = c.A0;
            c.RA = unchecked((uint)0x80012608);
            MediEvil_game.func_80046D74(c, m);
            c.RA = unchecked((uint)0x80012610);
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = unchecked((uint)0x1B4E0000);
            c.V1 |= unchecked((uint)0x81B5);
            // This is the same divide-by-300 remainder as in func_800125D0.
            long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
            c.LO = unchecked((uint)lmulRes);
            c.HI = unchecked((uint)(lmulRes >> 32));
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.A3 = c.HI;
            c.A0 = unchecked((uint)((int)c.A3 >> 5));
            c.A0 -= c.V1;
            c.V1 = c.A0 << 2;
            c.V1 += c.A0;
            c.A0 = c.V1 << 4;
            c.A0 -= c.V1;
            c.V1 = psm.ReadU32(c.S0 + 0xa4);
            c.A0 <<= 2;
            c.A1 = psm.ReadU32(c.V1 + 0x8c);
            c.V0 -= c.A0;
            psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            psm.WriteU32(c.A1 + 0x18, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.V1 + 0x8c);
            psm.WriteU32(c.V0 + 0x0, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.V1 + 0x8c);
            psm.WriteU32(c.V0 + 0x4, unchecked((uint)0x0));
            c.A1 = psm.ReadU32(c.V1 + 0x8c);
            c.A0 = psm.ReadU8(c.S1 + 0x5b);
            c.A1 += unchecked((uint)0x1c);
            c.RA = unchecked((uint)0x8001267C);
            MediEvil_game.func_80068788(c, m);
            // From here on this matches func_800125D0: the cleared halfword at S2, the table
            // lookup into +0x38 and the fields +0x30..+0x44.
            c.A2 = psm.ReadU32(c.S0 + 0xa4);
            psm.WriteU16(c.S2 + 0x0, (ushort)0);
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            psm.WriteU32(c.V0 + 0x28, unchecked((uint)0x0));
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            c.A1 = unchecked((uint)0x800E0000);
            psm.WriteU32(c.V0 + 0x2c, unchecked((uint)0x0));
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.V0 = psm.ReadU32(c.S1 + 0x64);
            c.A1 += unchecked((uint)0x11e0);
            psm.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.V0 = unchecked((uint)0xf424);
            psm.WriteU32(c.V1 + 0x34, c.V0);
            c.V1 = psm.ReadU16(c.S1 + 0x5e);
            c.V0 = psm.ReadU16(c.S1 + 0x60);
            c.V1 <<= 1;
            c.V1 &= unchecked((uint)0x3ffc);
            c.V0 <<= 1;
            c.V0 &= unchecked((uint)0x3ffc);
            c.V0 += c.A1;
            c.V1 += c.A1;
            c.A0 = psm.ReadU16(c.V0 + 0x0);
            c.V0 = psm.ReadU16(c.V1 + 0x0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.A0 <<= 16;
            c.V0 |= c.A0;
            c.A0 = unchecked((uint)0x40000);
            psm.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = psm.ReadU16(c.S1 + 0x62);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.V0 |= c.A0;
            psm.WriteU32(c.V1 + 0x3c, c.V0);
            c.V1 = psm.ReadU32(c.A2 + 0x8c);
            c.V0 = psm.ReadU8(c.S1 + 0x5a);
            psm.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = psm.ReadU32(c.A2 + 0x8c);
            psm.WriteU32(c.V0 + 0x44, unchecked((uint)0x0));
            // Pops the frame the caller pushed, so SP must point at that frame's base on entry.
            c.RA = psm.ReadU32(c.SP + 0x1c);
            c.S2 = psm.ReadU32(c.SP + 0x18);
            c.S1 = psm.ReadU32(c.SP + 0x14);
            c.S0 = psm.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
        /// <summary>
        /// Reseeds the counter at P+0x62, clears bit 0x4 of a flag halfword and copies the word at
        /// [P+0x08]+0x34 to S3+0x68. It then uses the byte at P+0x5C to pick an address from a
        /// 16-entry table at 0x80010060 and runs the matching case. RA and S0..S3 are saved in a
        /// 0x40-byte frame, which func_80012874, func_8001287C and func_800128A4 also pop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012738_ia(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.SP -= 0x40;
            psm.WriteU32(c.SP + 0x30, c.S2);
            c.S2 = 0x1F800000U;
            c.V1 = psm.ReadU32(c.S2 + 0xa4);
            psm.WriteU32(c.SP + 0x38, c.RA);
            psm.WriteU32(c.SP + 0x34, c.S3);
            psm.WriteU32(c.SP + 0x2c, c.S1);
            psm.WriteU32(c.SP + 0x28, c.S0);
            c.V0 = psm.ReadU32(c.V1 + 0x7c);
            c.A0 = unchecked((uint)0x8);
            c.V0 = psm.ReadU32(c.V0 + 0x4);
            c.S0 = psm.ReadU32(c.V1 + 0x90);
            // S1 points to the halfword at +0x4E of the structure whose pointer is at +4 of the
            // P+0x7C object.
            c.S1 = c.V0 + unchecked((uint)0x4e);
            // The byte at P+0x5C is read sign-extended here. The value 8 selects a divisor of 37
            // instead of 300.
            c.V0 = unchecked((uint)(sbyte)psm.ReadU8(c.V1 + 0x5c));
            c.S3 = psm.ReadU32(c.V1 + 0x80);
            if (c.V0 == c.A0) {
                c.RA = unchecked((uint)0x80012784);
                MediEvil_game.func_800A43B8(c, m);
                // This divides by 37. The high word plus V0, shifted right by 5, minus the sign
                // gives the truncated quotient q, and q*9*4+q = 37q is subtracted to leave V0 mod
                // 37. For example, 100 gives q=2 and 100-74=26.
                c.V1 = unchecked((uint)0xDD670000);
                c.V1 |= unchecked((uint)0xC8A7);
                long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
                c.LO = unchecked((uint)lmulRes);
                c.HI = unchecked((uint)(lmulRes >> 32));
                c.V1 = unchecked((uint)((int)c.V0 >> 31));
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = unchecked((uint)((int)c.A0 >> 5));
                c.A0 -= c.V1;
                c.V1 = c.A0 << 3;
                c.V1 += c.A0;
                c.V1 <<= 2;
                c.V1 += c.A0;
                c.A0 = psm.ReadU32(c.S2 + 0xa4);
                c.V0 -= c.V1;
                psm.WriteU16(c.A0 + 0x62, (ushort)c.V0);
            } else {
                c.RA = unchecked((uint)0x800127CC);
                MediEvil_game.func_800A43B8(c, m);
                // For any other byte, the divide-by-300 remainder from func_800125D0 is used.
                c.V1 = unchecked((uint)0x1B4E0000);
                c.V1 |= unchecked((uint)0x81B5);
                long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
                c.LO = unchecked((uint)lmulRes);
                c.HI = unchecked((uint)(lmulRes >> 32));
                c.V1 = unchecked((uint)((int)c.V0 >> 31));
                c.T0 = c.HI;
                c.A0 = unchecked((uint)((int)c.T0 >> 5));
                c.A0 -= c.V1;
                c.V1 = c.A0 << 2;
                c.V1 += c.A0;
                c.A0 = c.V1 << 4;
                c.A0 -= c.V1;
                c.A0 <<= 2;
                c.V1 = psm.ReadU32(c.S2 + 0xa4);
                c.V0 -= c.A0;
                psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            }
            c.V0 = psm.ReadU16(c.S1 + 0x0);
            // Clears bit 2 (0x4) of the flag halfword before any case runs; the 0x800128A4 case
            // sets it again.
            c.V0 &= unchecked((uint)0xfffb);
            psm.WriteU16(c.S1 + 0x0, (ushort)c.V0);
            c.V0 = unchecked((uint)0x1F800000);
            c.V1 = psm.ReadU32(c.V0 + 0xa4);
            c.V0 = psm.ReadU32(c.V1 + 0x08);
            c.V0 = psm.ReadU32(c.V0 + 0x34);
            // This is the default value for S3+0x68; the 0x800128A4 case overwrites it.
            psm.WriteU32(c.S3 + 0x68, c.V0);
            // The table index is the byte at P+0x5C minus 1, sign-extended from 8 bits. The
            // unsigned compare with 16 admits only bytes 1..16. A byte of 0 becomes -1, which is
            // huge when unsigned, so it skips the table.
            c.V0 = psm.ReadU8(c.V1 + 0x5c);
            c.V0--;
            c.V0 <<= 24;
            c.V1 = unchecked((uint)((int)c.V0 >> 24));
            c.V0 = (c.V1 < unchecked((uint)0x10)) ? 1U : 0U;
            if (c.V0 == unchecked((uint)0x0)) {
                c.V0 = unchecked((uint)0x80010000);
            } else {
                // The entry address is 0x80010060 + index*4. For example, byte 3 gives index 2 and
                // reads the word at 0x80010068.
                c.V0 = unchecked((uint)0x80010000);
                c.V0 += unchecked((uint)0x60);
                c.V1 <<= 2;
                c.V1 += c.V0;
                c.V0 = psm.ReadU32(c.V1 + 0x0);
                // Set by the cases that end in the shared func_80048548 call with A1=1. A0 carries
                // the code each case chose.
                bool playSound = false;
                switch (c.V0) {
                // The 0x80012874 entry uses A0=0xDB.
                case unchecked((uint)0x80012874):
                    c.A0 = unchecked((uint)0xdb);
                    playSound = true;
                    break;
                case unchecked((uint)0x8001287C):
                    // func_8003B088 gets P+0x24, S0+4, the stack buffer at SP+0x10 and 0. The
                    // halfword it leaves at SP+0x12 is copied into the halfword at S0.
                    c.A1 = c.S0 + unchecked((uint)0x4);
                    c.A2 = c.SP + 0x10;
                    c.V0 = unchecked((uint)0x1F800000);
                    c.A0 = psm.ReadU32(c.V0 + 0xa4);
                    c.A3 = unchecked((uint)0x0);
                    c.A0 += unchecked((uint)0x24);
                    c.RA = unchecked((uint)0x80012898);
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = psm.ReadU16(c.SP + 0x12);
                    psm.WriteU16(c.S0 + 0x0, (ushort)c.V0);
                    break;
                case unchecked((uint)0x800128A4):
                    // S0 is reused for the base address here; the frame restores the caller's S0
                    // at the end.
                    c.S0 = unchecked((uint)0x1F800000);
                    c.V0 = psm.ReadU32(c.S0 + 0xa4);
                    c.V0 = psm.ReadU32(c.V0 + 0x8);
                    c.V0 = psm.ReadU32(c.V0 + 0x34);
                    // Shifting right by 3 divides the unsigned word by 8 (for example, 800 becomes
                    // 100), replacing the value stored before the switch.
                    c.V0 >>= 3;
                    psm.WriteU32(c.S3 + 0x68, c.V0);
                    c.RA = unchecked((uint)0x800128CC);
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = unchecked((uint)0xDD670000);
                    c.V1 |= unchecked((uint)0xC8A7);
                    long lmulRes2 = unchecked((long)((int)c.V0 * (long)(int)c.V1));
                    c.LO = unchecked((uint)lmulRes2);
                    c.HI = unchecked((uint)(lmulRes2 >> 32));
                    c.V1 = unchecked((uint)((int)c.V0 >> 31));
                    c.T0 = c.HI;
                    c.A0 = c.T0 + c.V0;
                    c.A0 = unchecked((uint)((int)c.A0 >> 5));
                    c.A0 -= c.V1;
                    c.V1 = c.A0 << 3;
                    c.V1 += c.A0;
                    c.V1 <<= 2;
                    c.V1 += c.A0;
                    c.V0 -= c.V1;
                    c.V1 = psm.ReadU32(c.S0 + 0xa4);
                    // Adds 0x96 (150) to the mod-37 remainder, so a non-negative input gives
                    // 150..186. For example, 100 gives 26+150=176.
                    c.V0 += unchecked((uint)0x96);
                    psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    c.V0 = psm.ReadU16(c.S1 + 0x0);
                    c.V0 |= unchecked((uint)0x4);
                    psm.WriteU16(c.S1 + 0x0, (ushort)c.V0);
                    c.RA = unchecked((uint)0x80012920);
                    MediEvil_game.func_800A43B8(c, m);
                    // The low bit of a second func_800A43B8 result picks A0 = 0xD5 or 0xD6.
                    c.V0 &= unchecked((uint)0x1);
                    c.A0 = c.V0 + unchecked((uint)0xd5);
                    playSound = true;
                    break;
                case unchecked((uint)0x8001292C):
                    c.S1 = unchecked((uint)0x1F800000);
                    c.A0 = psm.ReadU32(c.S1 + 0xa4);
                    c.V0 = psm.ReadU32(c.A0 + 0x8c);
                    // Clears the block's +0x18 slot, then takes the sum of squared differences
                    // between the words at P+0x24 and P+0x2C and the signed halfwords at +0x14 and
                    // +0x18 of the P+0x0C object.
                    psm.WriteU32(c.V0 + 0x18, unchecked((uint)0x0));
                    c.V1 = psm.ReadU32(c.A0 + 0xc);
                    c.V0 = psm.ReadU32(c.A0 + 0x24);
                    c.A2 = unchecked((uint)(short)psm.ReadU16(c.V1 + 0x14));
                    c.V0 -= c.A2;
                    // Only the low 32 bits (LO) of each square are kept, and the sum is compared
                    // unsigned. For example, differences of 30 and 40 give 900+1600=2500.
                    long lmulRes3 = unchecked((long)((int)c.V0 * (long)(int)c.V0));
                    c.LO = unchecked((uint)lmulRes3);
                    c.HI = unchecked((uint)(lmulRes3 >> 32));
                    c.V1 = unchecked((uint)(short)psm.ReadU16(c.V1 + 0x18));
                    c.V0 = psm.ReadU32(c.A0 + 0x2c);
                    c.A1 = c.LO;
                    c.V0 -= c.V1;
                    long lmulRes4 = unchecked((long)((int)c.V0 * (long)(int)c.V0));
                    c.LO = unchecked((uint)lmulRes4);
                    c.HI = unchecked((uint)(lmulRes4 >> 32));
                    c.V0 = psm.ReadU32(c.A0 + 0x8);
                    c.V0 = psm.ReadU32(c.V0 + 0x74);
                    c.V1 = c.LO;
                    c.V1 = c.A1 + c.V1;
                    // When the word at [P+0x08]+0x74 is below that sum, the signed halfwords at
                    // +0x14, +0x16 and +0x18 of the P+0x0C object are copied as words to S0+4,
                    // S0+8 and S0+0xC.
                    c.V0 = (c.V0 < c.V1) ? 1U : 0U;
                    if (c.V0 != unchecked((uint)0x0)) {
                        psm.WriteU32(c.S0 + 0x4, c.A2);
                        c.V0 = psm.ReadU32(c.A0 + 0xc);
                        c.V0 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x16));
                        psm.WriteU32(c.S0 + 0x8, c.V0);
                        c.V0 = psm.ReadU32(c.A0 + 0xc);
                        c.V0 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x18));
                        psm.WriteU32(c.S0 + 0xc, c.V0);
                    }
                    c.A1 = psm.ReadU16(c.S3 + 0x42);
                    c.V0 = psm.ReadU32(c.S1 + 0xa4);
                    // Takes the halfword at S3+0x42 minus 0x800, kept to 12 bits. For example,
                    // 0x300 wraps to 0xB00.
                    c.A1 -= unchecked((uint)0x800);
                    c.A1 &= unchecked((uint)0xfff);
                    c.V1 = psm.ReadU32(c.V0 + 0x8);
                    c.A2 = psm.ReadU32(c.V0 + 0x8c);
                    c.A0 = psm.ReadU8(c.V1 + 0x5b);
                    c.A2 += unchecked((uint)0x1c);
                    c.RA = unchecked((uint)0x800129E4);
                    // func_8004A62C gets the byte at [P+0x08]+0x5B, that 12-bit value and a
                    // pointer to +0x1C of the block. Its V0 becomes the new +0x18 slot.
                    MediEvil_game.func_8004A62C(c, m);
                    c.V1 = psm.ReadU32(c.S1 + 0xa4);
                    c.V1 = psm.ReadU32(c.V1 + 0x8c);
                    psm.WriteU32(c.V1 + 0x18, c.V0);
                    break;
                case unchecked((uint)0x800129F8):
                    // Builds three words at SP+0x18..0x20 from the signed halfwords at +0x28,
                    // +0x2A and +0x2C of the P+0x7C object. They are passed to func_8003B088
                    // together with P+0x24, SP+0x10 and 0.
                    c.V0 = unchecked((uint)0x1F800000);
                    c.A0 = psm.ReadU32(c.V0 + 0xa4);
                    c.V0 = psm.ReadU32(c.A0 + 0x7c);
                    c.V0 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x28));
                    psm.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = psm.ReadU32(c.A0 + 0x7c);
                    c.A1 = c.SP + 0x18;
                    c.V0 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x2a));
                    c.A2 = c.SP + 0x10;
                    psm.WriteU32(c.SP + 0x1c, c.V0);
                    c.V0 = psm.ReadU32(c.A0 + 0x7c);
                    c.A3 = unchecked((uint)0x0);
                    c.V0 = unchecked((uint)(short)psm.ReadU16(c.V0 + 0x2c));
                    c.A0 += unchecked((uint)0x24);
                    psm.WriteU32(c.SP + 0x20, c.V0);
                    c.RA = unchecked((uint)0x80012A44);
                    MediEvil_game.func_8003B088(c, m);
                    c.RA = unchecked((uint)0x80012A4C);
                    MediEvil_game.func_800A43B8(c, m);
                    // Takes the halfword at SP+0x12 plus the low byte of func_800A43B8's result,
                    // minus 0x880, masked to 12 bits. For example, 0x100+0x40-0x880 wraps to
                    // 0x8C0.
                    c.V1 = psm.ReadU16(c.SP + 0x12);
                    c.V0 &= unchecked((uint)0xff);
                    c.V1 += c.V0;
                    c.V1 -= unchecked((uint)0x880);
                    c.V1 &= unchecked((uint)0xfff);
                    psm.WriteU16(c.S0 + 0x0, (ushort)c.V1);
                    break;
                case unchecked((uint)0x80012A68):
                    // The 0x80012A68 entry uses A0=0xD8.
                    c.A0 = unchecked((uint)0xd8);
                    playSound = true;
                    break;
                case unchecked((uint)0x80012A70):
                    c.RA = unchecked((uint)0x80012A78);
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 &= unchecked((uint)0x1);
                    // ORing in the low bit gives A0 = 0xDA or 0xDB.
                    c.A0 = c.V0 | unchecked((uint)0xda);
                    playSound = true;
                    break;
                // The 0x80012A88 entry does nothing beyond the common epilogue.
                case unchecked((uint)0x80012A88):
                    break;
                default:
                    // Any other table value is called through Dispatcher, and this method returns
                    // at once without restoring registers or SP. The dispatched code is left to
                    // pop the 0x40-byte frame.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                if (playSound) {
                    c.A1 = unchecked((uint)0x1);
                    c.RA = unchecked((uint)0x80012A88);
                    // Shared tail for the cases that set playSound: func_80048548 with the chosen
                    // A0 and A1=1.
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // Restores RA and S0..S3 from SP+0x38..0x28 and pops the 0x40-byte frame.
            c.RA = psm.ReadU32(c.SP + 0x38);
            c.S3 = psm.ReadU32(c.SP + 0x34);
            c.S2 = psm.ReadU32(c.SP + 0x30);
            c.S1 = psm.ReadU32(c.SP + 0x2c);
            c.S0 = psm.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }
        /// <summary>
        /// Runs the 0x80012874 case on its own: it calls func_80048548(0xDB, 1), then restores RA
        /// and S0..S3 from SP+0x28..0x38 and pops 0x40 bytes. It pushes nothing itself, so the
        /// frame of func_80012738_ia must already be on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012874(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.A0 = unchecked((uint)0xdb);
            c.A1 = unchecked((uint)0x1);
            c.RA = unchecked((uint)0x80012A88);
            MediEvil_game.func_80048548(c, m);
            c.RA = psm.ReadU32(c.SP + 0x38);
            c.S3 = psm.ReadU32(c.SP + 0x34);
            c.S2 = psm.ReadU32(c.SP + 0x30);
            c.S1 = psm.ReadU32(c.SP + 0x2c);
            c.S0 = psm.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }
        /// <summary>
        /// Runs the 0x8001287C case on its own. It needs S0 holding the P+0x90 pointer and the
        /// 0x40-byte frame of func_80012738_ia, whose SP+0x10 area serves as func_8003B088's output
        /// buffer before the frame is popped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001287C(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.A1 = c.S0 + unchecked((uint)0x4);
            c.A2 = c.SP + 0x10;
            c.V0 = unchecked((uint)0x1F800000);
            c.A0 = psm.ReadU32(c.V0 + 0xa4);
            c.A3 = unchecked((uint)0x0);
            c.A0 += unchecked((uint)0x24);
            c.RA = unchecked((uint)0x80012898);
            MediEvil_game.func_8003B088(c, m);
            c.V0 = psm.ReadU16(c.SP + 0x12);
            psm.WriteU16(c.S0 + 0x0, (ushort)c.V0);
            c.RA = psm.ReadU32(c.SP + 0x38);
            c.S3 = psm.ReadU32(c.SP + 0x34);
            c.S2 = psm.ReadU32(c.SP + 0x30);
            c.S1 = psm.ReadU32(c.SP + 0x2c);
            c.S0 = psm.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }
        /// <summary>
        /// Runs the 0x800128A4 case on its own: it writes one eighth of [P+0x08]+0x34 to S3+0x68,
        /// stores a mod-37 value plus 150 at P+0x62, sets bit 0x4 at S1, calls func_80048548 with
        /// 0xD5 or 0xD6 and pops the frame. S1 and S3 must already hold the pointers
        /// func_80012738_ia loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128A4(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.S0 = 0x1F800000U;
            c.V0 = psm.ReadU32(c.S0 + 0xa4);
            c.V0 = psm.ReadU32(c.V0 + 0x8);
            c.V0 = psm.ReadU32(c.V0 + 0x34);
            c.V0 >>= 3;
            psm.WriteU32(c.S3 + 0x68, c.V0);
            c.RA = unchecked((uint)0x800128CC);
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = unchecked((uint)0xDD670000);
            c.V1 |= unchecked((uint)0xC8A7);
            long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
            c.LO = unchecked((uint)lmulRes);
            c.HI = unchecked((uint)(lmulRes >> 32));
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = unchecked((uint)((int)c.A0 >> 5));
            c.A0 -= c.V1;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 2;
            c.V1 += c.A0;
            c.V0 -= c.V1;
            c.V1 = psm.ReadU32(c.S0 + 0xa4);
            c.V0 += unchecked((uint)0x96);
            psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 = psm.ReadU16(c.S1 + 0x0);
            c.V0 |= unchecked((uint)0x4);
            psm.WriteU16(c.S1 + 0x0, (ushort)c.V0);
            c.RA = unchecked((uint)0x80012920);
            MediEvil_game.func_800A43B8(c, m);
            c.V0 &= unchecked((uint)0x1);
            c.A0 = c.V0 + unchecked((uint)0xd5);
            c.A1 = unchecked((uint)0x1);
            c.RA = unchecked((uint)0x80012A88);
            MediEvil_game.func_80048548(c, m);
            c.RA = psm.ReadU32(c.SP + 0x38);
            c.S3 = psm.ReadU32(c.SP + 0x34);
            c.S2 = psm.ReadU32(c.SP + 0x30);
            c.S1 = psm.ReadU32(c.SP + 0x2c);
            c.S0 = psm.ReadU32(c.SP + 0x28);
            c.SP += 0x40;
        }
        /// <summary>
        /// Starts inside the mod-37 computation. On entry, V1 must already hold 0xDD670000 in its
        /// upper half, V0 the func_800A43B8 result, S0 0x1F800000, and S1 and S3 the pointers
        /// func_80012738_ia loaded. It repeats the rest of the 0x800128A4 case but does not set A1.
        /// Instead of calling func_80048548, it hands off through Dispatcher to 0x80012A80 with A0
        /// = 0xD5 or 0xD6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_ia(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // ORing in the low half completes the divisor constant only if the upper half was
            // loaded before entry.
            c.V1 |= unchecked((uint)0xC8A7);
            long lmulRes = unchecked((long)((int)c.V0 * (long)(int)c.V1));
            c.LO = unchecked((uint)lmulRes);
            c.HI = unchecked((uint)(lmulRes >> 32));
            c.V1 = unchecked((uint)((int)c.V0 >> 31));
            c.T0 = c.HI;
            c.A0 = c.T0 + c.V0;
            c.A0 = unchecked((uint)((int)c.A0 >> 5));
            c.A0 -= c.V1;
            c.V1 = c.A0 << 3;
            c.V1 += c.A0;
            c.V1 <<= 2;
            c.V1 += c.A0;
            c.V0 -= c.V1;
            c.V1 = psm.ReadU32(c.S0 + 0xa4);
            c.V0 += unchecked((uint)0x96);
            psm.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 = psm.ReadU16(c.S1 + 0x0);
            c.V0 |= unchecked((uint)0x4);
            psm.WriteU16(c.S1 + 0x0, (ushort)c.V0);
            c.RA = unchecked((uint)0x80012920);
            MediEvil_game.func_800A43B8(c, m);
            c.V0 &= unchecked((uint)0x1);
            c.A0 = c.V0 + unchecked((uint)0xd5);
            // Nothing runs after this dispatch; the frame and the saved registers are left for the
            // dispatched code to restore.
            Dispatcher.Call(c, m, unchecked((uint)0x80012A80));
        }
    }
}
