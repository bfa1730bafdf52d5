using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#pragma warning disable 0162
namespace Recompiled
{
    public static partial class MediEvil_la
    {
        /// <summary>
        /// Address: 0x80011298
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011298_la(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory makes the
            // cast throw InvalidCastException before any register changes.
            PSMemory mem = (PSMemory)m;
            // LO still holds the result of whatever multiply or divide the caller ran last, so the
            // value added to A0 depends entirely on the caller's state.
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            // RA is set to the address that follows the call so that the callee sees the same
            // return address it would see in the emulated program.
            c.RA = 0x800112A4;
            MediEvil_game.func_8009B1AC(c, m);
            // This makes the arithmetic shift divide by 32 rounding toward zero. For example, -33
            // becomes -2, and -2 >> 5 gives -1, which matches -33 / 32 truncated; without the +31
            // the result would be -2.
            if ((int)c.V0 < 0L) { c.V0 = c.V0 + 31U; }
            c.V0 = (uint)((int)c.V0 >> 5);
            // Both branches store the quotient at S0+36, but a zero quotient is overwritten with
            // 1. The word later used as the divisor is therefore never zero, although it can still
            // be negative.
            if (c.V0 != 0x0)
            {
                mem.WriteU32(c.S0 + 36U, c.V0);
            }
            else
            {
                mem.WriteU32(c.S0 + 36U, c.V0);
                // Instruction: addiu $v0, $zero, 0x1
                c.V0 = unchecked((uint)((int)0x00000000 + 0x1));
                mem.WriteU32(c.S0 + 36U, c.V0);
            }
            // Each stack word is multiplied by 65536 through the 16-bit shift and then divided by
            // the count at S0+36. For example, 3 with a count of 2 gives 196608 / 2 = 98304, which
            // is stored at S0+68.
            c.V0 = mem.ReadU32(c.SP + 16U);
            c.V1 = mem.ReadU32(c.S0 + 36U);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0)
            {
                // This mirrors the CPU's divide. The INT_MIN / -1 case is written out because C#
                // integer division would throw OverflowException for it, and a zero divisor leaves
                // LO and HI as they were.
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            // If the divisor were zero, LO would still hold the earlier value and that value would
            // be stored here.
            c.V0 = c.LO;
            mem.WriteU32(c.S0 + 68U, c.V0);
            c.V0 = mem.ReadU32(c.SP + 20U);
            c.V1 = mem.ReadU32(c.S0 + 36U);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.S0 + 36U);
            // 0x08000000 divided by the same count goes to S0+40 through A0. The word from SP+20
            // keeps its quotient in V0 until the store at S0+72.
            c.A0 = 0x08000000;
            if (c.V1 != 0)
            {
                if (c.A0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V1);
                    c.HI = (uint)((int)c.A0 % (int)c.V1);
                }
            }
            c.A0 = c.LO;
            mem.WriteU32(c.S0 + 72U, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24U);
            c.V1 = mem.ReadU32(c.S0 + 36U);
            c.V0 = c.V0 << 16;
            if (c.V1 != 0)
            {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0x0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // V1 now points to the object read from S1+164, and the remaining stores copy its
            // state into the record at S0.
            c.V1 = mem.ReadU32(c.S1 + 164U);
            // The words at S0+44 and S0+48 are cleared on every call, whatever they held before.
            mem.WriteU32(c.S0 + 44U, 0x0);
            mem.WriteU32(c.S0 + 48U, 0x0);
            mem.WriteU32(c.S0 + 40U, c.A0);
            mem.WriteU32(c.S0 + 76U, c.V0);
            // The object's words at +36, +40 and +44 are each multiplied by 65536 and stored at
            // S0+52, S0+56 and S0+60.
            c.V0 = mem.ReadU32(c.V1 + 36U);
            c.A1 = c.S2;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 52U, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 40U);
            c.A3 = 0x0;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 56U, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 44U);
            c.A0 = c.V1 + 36U;
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 60U, c.V0);
            // Arguments for func_8003B088 are A0 = object+36, A1 = S2, A2 = the pointer at
            // object+128 plus 64, and A3 = 0.
            c.A2 = mem.ReadU32(c.V1 + 128U);
            c.V0 = mem.ReadU32(c.V1 + 80U);
            c.A2 = c.A2 + 64U;
            // Bit 0x800 of the object's word at +80 is set before the call, so func_8003B088
            // already sees it set.
            c.V0 = c.V0 | 0x800;
            mem.WriteU32(c.V1 + 80U, c.V0);
            c.RA = 0x80011378;
            MediEvil_game.func_8003B088(c, m);
            // func_80048548 is called with the fixed arguments 0x7A and 1.
            c.A0 = 0x7A;
            c.A1 = 0x1;
            c.RA = 0x80011384;
            MediEvil_game.func_80048548(c, m);
            // Control moves to 0x800113D4. func_800113D4_la carries that address and pops the
            // 64-byte frame the caller built, so the saved RA, S0, S1 and S2 come back here.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800113D4U);
        }

        /// <summary>
        /// Clears bit 0x08 in the object's byte at +52. If bit 0x20 of its word at +72 is set, it
        /// also sets bits 0xE0 in the word at +80. It then unwinds the caller's 64-byte frame in
        /// the same way as func_800113D4_la.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001138C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.A0 + 164U);
            c.V0 = mem.ReadU8(c.V1 + 52U);
            c.V0 = c.V0 & 0xF7;
            mem.WriteU8(c.V1 + 52U, (byte)c.V0);
            // The object pointer is read again after the byte write rather than reused from V1.
            c.V1 = mem.ReadU32(c.A0 + 164U);
            c.V0 = mem.ReadU32(c.V1 + 72U);
            c.V0 = c.V0 & 0x20;
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.V1 + 80U);
                c.V0 = c.V0 | 0xE0;
                mem.WriteU32(c.V1 + 80U, c.V0);
            }
            // The saved registers are loaded from the top of a frame this method did not push, so
            // it depends on the caller having built that 64-byte layout.
            c.RA = mem.ReadU32(c.SP + 60U);
            c.S2 = mem.ReadU32(c.SP + 56U);
            c.S1 = mem.ReadU32(c.SP + 52U);
            c.S0 = mem.ReadU32(c.SP + 48U);
            c.SP = c.SP + 64U;
        }

        /// <summary>
        /// Address: 0x800113D4
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800113D4_la(CpuContext c, IMemory m)
        {
            // Loads RA, S2, S1 and S0 from offsets 60 down to 48 and pops 64 bytes. It must run
            // only when the current frame was built with that layout.
            PSMemory mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + 60U);
            c.S2 = mem.ReadU32(c.SP + 56U);
            c.S1 = mem.ReadU32(c.SP + 52U);
            c.S0 = mem.ReadU32(c.SP + 48U);
            c.SP = c.SP + 64U;
        }

        /// <summary>
        /// Address: 0x800113EC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800113EC(CpuContext c, IMemory m)
        {
            // Pushes a 56-byte frame holding RA, S1 and S0. It works on the object read from
            // base+164, with S1 pointing to the record stored at object+144.
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164U);
            c.SP = c.SP - 56U;
            mem.WriteU32(c.SP + 48U, c.RA);
            mem.WriteU32(c.SP + 44U, c.S1);
            mem.WriteU32(c.SP + 40U, c.S0);
            c.V0 = mem.ReadU32(c.V1 + 128U);
            // A0 is the signed halfword at offset 122 of the structure pointed to by object+128.
            // It is compared below with the object's word at +40.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 122U);
            c.S1 = mem.ReadU32(c.V1 + 144U);
            // The block at L_8001142C runs only when A0 is nonzero and the word at +40 is zero or
            // has the opposite sign. For example, A0 = 5 with +40 = -3 runs it, while A0 = 5 with
            // +40 = 7 skips straight to L_800114B0, as does A0 = 0.
            if ((int)c.A0 > 0L)
            {
                c.V0 = mem.ReadU32(c.V1 + 40U);
                if ((int)c.V0 <= 0L)
                {
                    c.V0 = 0x1F800000;
                    goto L_8001142C;
                }
                c.V0 = 0x1F800000;
            }
            if ((int)c.A0 >= 0L)
            {
                c.S0 = 0x1F800000;
                goto L_800114B0;
            }
            c.S0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V1 + 40U);
            if ((int)c.V0 < 0L)
            {
                c.V0 = 0x1F800000;
                goto L_800114B0;
            }
            c.V0 = 0x1F800000;
        L_8001142C:
            c.V0 = mem.ReadU32(c.V0 + 164U);
            c.V1 = mem.ReadU32(c.V0 + 36U);
            // Builds a three-word vector at SP+24 holding (object+36, 0, object+44) and passes its
            // address in A0.
            mem.WriteU32(c.SP + 28U, 0x0);
            mem.WriteU32(c.SP + 24U, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 44U);
            c.A0 = c.SP + 24U;
            mem.WriteU32(c.SP + 32U, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 8U);
            c.A2 = 0x7;
            c.A1 = mem.ReadU16(c.V0 + 88U);
            c.A3 = 0x0;
            // Shifting left by 16 and then arithmetically right by 18 sign-extends the halfword
            // and divides it by 4, rounding down. For example, 256 becomes 64 and 0xFFF8 (-8)
            // becomes -2.
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 18);
            c.RA = 0x80011480;
            MediEvil_game.func_8002BAEC(c, m);
            c.S0 = 0x1F800000;
        L_800114B0:
            c.A0 = mem.ReadU32(c.S0 + 164U);
            c.V0 = mem.ReadU32(c.A0 + 116U);
            c.V0 = mem.ReadU32(c.V0 + 8U);
            c.V0 = mem.ReadU32(c.V0 + 20U);
            c.V1 = mem.ReadU32(c.A0 + 40U);
            // A2 is the word reached through the pointer chain object+116, then +8, then +20, then
            // +0. Its word at +16 is written on both branches below.
            c.A2 = mem.ReadU32(c.V0 + 0U);
            if ((int)c.V1 < 0L)
            {
                // 0xFFFFFFEF is the mask that clears bit 0x10. It is applied to the word at +80 in
                // the negative case that follows the closing of this branch.
                c.V1 = 0xFFFFFFEF;
            }
            else
            {
                c.V1 = 0xFFFFFFEF;
                c.V0 = mem.ReadU8(c.A0 + 52U);
                c.V0 = c.V0 & 0xF7;
                mem.WriteU8(c.A0 + 52U, (byte)c.V0);
                c.A1 = mem.ReadU32(c.S0 + 164U);
                c.A0 = 0x60;
                c.V1 = mem.ReadU32(c.A1 + 40U);
                c.V0 = mem.ReadU32(c.A1 + 80U);
                c.V1 = (uint)((int)c.V1 >> 2);
                // The value is 0x60 minus a quarter of the word at +40, clamped to the range
                // 0..96. For example, 100 gives 96 - 25 = 71, and 500 gives 96 - 125 = -29, which
                // is clamped to 0.
                c.A0 = c.A0 - c.V1;
                c.V0 = c.V0 | 0x10;
                if ((int)c.A0 >= 0L)
                {
                    mem.WriteU32(c.A1 + 80U, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A1 + 80U, c.V0);
                    c.A0 = 0x0;
                }
                c.V0 = (uint)((int)c.A0 < 97 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    // Instruction: addiu $a0, $zero, 0x60
                    c.A0 = unchecked((uint)((int)0x00000000 + 0x60));
                }
                // The clamped byte is written into three bytes at SP+16..18. The word assembled
                // there is then copied to A2+16, and its fourth byte is whatever the stack already
                // held.
                mem.WriteU8(c.SP + 18U, (byte)c.A0);
                mem.WriteU8(c.SP + 17U, (byte)c.A0);
                mem.WriteU8(c.SP + 16U, (byte)c.A0);
                c.V0 = mem.ReadU32(c.SP + 16U);
                mem.WriteU32(c.A2 + 16U, c.V0);
                c.V0 = mem.ReadU8(c.A1 + 92U);
                // The subtraction and unsigned compare test whether the byte at +92 is 16 or 17 in
                // a single check. Either value skips the rest of this block.
                c.V0 = c.V0 - 0x10;
                c.V0 = (uint)(c.V0 < 2U ? 1 : 0);
                if (c.V0 != 0x0)
                {
                    goto L_80011628;
                }
                c.V0 = mem.ReadU32(c.A1 + 8U);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 88U);
                c.V1 = mem.ReadU32(c.A1 + 40U);
                c.V0 = c.V0 << 1;
                // func_8004847C(object, 3) is called only when twice the signed halfword at offset
                // 88 of the structure at object+8 is less than the word at +40.
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    c.A0 = c.A1;
                    goto L_80011628;
                }
                c.A0 = c.A1;
                c.A1 = 0x3;
                c.RA = 0x80011550;
                MediEvil_game.func_8004847C(c, m);
                c.A1 = mem.ReadU32(c.S0 + 164U);
                c.V0 = mem.ReadU32(c.A1 + 12U);
                c.V1 = mem.ReadU8(c.V0 + 6U);
                c.V0 = 0x1;
                // If the byte at offset 6 of the structure at object+12 equals 1, the code sets
                // bit 0x80 of word +76 and clears bit 0x400 of that structure's word at +40.
                // Otherwise it sets bit 0x8000 of word +76.
                if (c.V1 != c.V0)
                {
                    c.V1 = 0xFFFFFBFF;
                }
                else
                {
                    c.V1 = 0xFFFFFBFF;
                    c.V0 = mem.ReadU32(c.A1 + 76U);
                    c.A0 = mem.ReadU32(c.A1 + 12U);
                    c.V0 = c.V0 | 0x80;
                    mem.WriteU32(c.A1 + 76U, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 40U);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 40U, c.V0);
                    goto L_80011628;
                }
                c.V0 = mem.ReadU32(c.A1 + 76U);
                c.V0 = c.V0 | 0x8000;
                mem.WriteU32(c.A1 + 76U, c.V0);
                goto L_80011628;
            }
            // This branch handles a negative word at +40. It sets bit 0x08 of byte +52, clears bit
            // 0x10 of word +80, and copies a fixed word from 0x800F0000 - 0x293C into A2+16.
            c.V0 = mem.ReadU8(c.A0 + 52U);
            c.V0 = c.V0 | 0x8;
            mem.WriteU8(c.A0 + 52U, (byte)c.V0);
            c.A0 = mem.ReadU32(c.S0 + 164U);
            c.V0 = mem.ReadU32(c.A0 + 80U);
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80U, c.V0);
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x293CU);
            mem.WriteU32(c.A2 + 16U, c.V0);
        L_80011628:
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28U);
            c.V1 = mem.ReadU16(c.S1 + 28U);
            if ((int)c.V0 <= 0L)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                mem.WriteU16(c.S1 + 28U, (ushort)c.V0);
            }
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164U);
            c.V1 = (uint)((sbyte)mem.ReadU8(c.V0 + 92U));
            // This three-way test sends only byte values 2, 4, 5 and 12 at object+92 to
            // L_80011684. Every other value goes to the epilogue.
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    // Instruction: addiu $v0, $zero, 0x2
                    c.V0 = unchecked((uint)((int)0x00000000 + 0x2));
                    goto L_80011684;
                }
                // Instruction: addiu $v0, $zero, 0x2
                c.V0 = unchecked((uint)((int)0x00000000 + 0x2));
                if (c.V1 != c.V0)
                {
                    goto L_80011724;
                }
                goto L_80011684;
            }
            c.V0 = 0xC;
            if (c.V1 != c.V0)
            {
                goto L_80011724;
            }
        L_80011684:
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28U);
            // func_8004C550 is called only once the countdown at S1+28 has reached exactly zero.
            // If it returns nonzero, func_80046E14(0xF, 1) follows.
            if (c.V0 != 0x0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.A3 = mem.ReadU32(c.V0 + 164U);
                c.A0 = 0x0;
                // The arguments are A0 = 0, A1 = the pointer at object+140 plus 40, A2 = object+16
                // and A3 = object+36. func_80011688_la uses the same set.
                c.A2 = c.A3 + 16U;
                c.A1 = mem.ReadU32(c.A3 + 140U);
                c.A3 = c.A3 + 36U;
                c.A1 = c.A1 + 40U;
                c.RA = 0x80011664;
                MediEvil_game.func_8004C550(c, m);
                if (c.V0 == 0x0)
                {
                    c.A0 = 0xF;
                }
                else
                {
                    // Instruction: addiu $a0, $zero, 0xF
                    c.A0 = unchecked((uint)((int)0x00000000 + 0xF));
                    c.A1 = 0x1;
                    c.RA = 0x80011674;
                    MediEvil_game.func_80046E14(c, m);
                }
            }
        L_80011724:
            c.RA = mem.ReadU32(c.SP + 48U);
            c.S1 = mem.ReadU32(c.SP + 44U);
            c.S0 = mem.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Address: 0x80011590
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_la(CpuContext c, IMemory m)
        {
            // Starts inside func_800113EC's flag handling. It expects A0, A1 and V0 to be set and
            // S1 and the 56-byte frame to have been prepared by the code that reaches it. It then
            // runs the same countdown and type tail.
            PSMemory mem = (PSMemory)m;
            // V0 must already hold the masked word for A0+40. Bit 0x8000 of A1+76 is then set as
            // on the non-1 path of func_800113EC.
            mem.WriteU32(c.A0 + 40U, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 76U);
            c.V0 = c.V0 | 0x8000;
            mem.WriteU32(c.A1 + 76U, c.V0);
            // As in func_800113EC, the counter at S1+28 is decremented only while positive.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28U);
            c.V1 = mem.ReadU16(c.S1 + 28U);
            if ((int)c.V0 <= 0L)
            {
                c.V0 = c.V1 - 1;
            }
            else
            {
                c.V0 = c.V1 - 1;
                mem.WriteU16(c.S1 + 28U, (ushort)c.V0);
            }
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164U);
            c.V1 = (uint)((sbyte)mem.ReadU8(c.V0 + 92U));
            // Only the byte values 2, 4, 5 and 12 reach L_80011684 here as well.
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0x0)
            {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0x0)
                {
                    // Instruction: addiu $v0, $zero, 0x2
                    c.V0 = unchecked((uint)((int)0x00000000 + 0x2));
                    goto L_80011684;
                }
                // Instruction: addiu $v0, $zero, 0x2
                c.V0 = unchecked((uint)((int)0x00000000 + 0x2));
                if (c.V1 != c.V0)
                {
                    goto L_80011724;
                }
                goto L_80011684;
            }
            c.V0 = 0xC;
            if (c.V1 != c.V0)
            {
                goto L_80011724;
            }
        L_80011684:
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28U);
            if (c.V0 != 0x0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.A3 = mem.ReadU32(c.V0 + 164U);
                c.A0 = 0x0;
                c.A2 = c.A3 + 16U;
                c.A1 = mem.ReadU32(c.A3 + 140U);
                c.A3 = c.A3 + 36U;
                c.A1 = c.A1 + 40U;
                c.RA = 0x80011664;
                MediEvil_game.func_8004C550(c, m);
                if (c.V0 == 0x0)
                {
                    c.A0 = 0xF;
                }
                else
                {
                    // Instruction: addiu $a0, $zero, 0xF
                    c.A0 = unchecked((uint)((int)0x00000000 + 0xF));
                    c.A1 = 0x1;
                    c.RA = 0x80011674;
                    MediEvil_game.func_80046E14(c, m);
                }
            }
        L_80011724:
            c.RA = mem.ReadU32(c.SP + 48U);
            c.S1 = mem.ReadU32(c.SP + 44U);
            c.S0 = mem.ReadU32(c.SP + 40U);
            c.SP = c.SP + 56U;
        }

        /// <summary>
        /// Address: 0x80011688
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011688_la(CpuContext c, IMemory m)
        {
            // Pushes a 72-byte frame saving S0-S3 and RA. S2 holds the base, S1 a table pointer
            // loaded from 0x800F0000 - 0x1688, S0 the record at object+144, and S3 the pointer at
            // object+8. V0 is the method's result.
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 72U;
            mem.WriteU32(c.SP + 56U, c.S2);
            c.S2 = 0x1F800000;
            c.V0 = mem.ReadU32(c.S2 + 164U);
            c.V1 = 0x800F0000;
            mem.WriteU32(c.SP + 52U, c.S1);
            c.S1 = mem.ReadU32(c.V1 - 0x1688U);
            c.A0 = 0x0;
            mem.WriteU32(c.SP + 64U, c.RA);
            mem.WriteU32(c.SP + 60U, c.S3);
            mem.WriteU32(c.SP + 48U, c.S0);
            c.A2 = c.V0 + 16U;
            c.A3 = c.V0 + 36U;
            c.A1 = mem.ReadU32(c.V0 + 140U);
            c.S0 = mem.ReadU32(c.V0 + 144U);
            c.S3 = mem.ReadU32(c.V0 + 8U);
            c.A1 = c.A1 + 40U;
            c.RA = 0x800116D0;
            // If func_8004C550 returns nonzero, the method calls func_80046E14(0xF, 1) and returns
            // 1. Every other path below returns the result of func_8003FC08 or 0.
            MediEvil_game.func_8004C550(c, m);
            if (c.V0 == 0x0)
            {
                c.A0 = 0xF;
            }
            else
            {
                c.A0 = 0xF;
                c.A1 = 0x1;
                c.RA = 0x800116E0;
                MediEvil_game.func_80046E14(c, m);
                // Instruction: addiu $v0, $zero, 0x1
                c.V0 = unchecked((uint)((int)0x00000000 + 0x1));
                goto L_80011A20;
            }
            c.V1 = mem.ReadU32(c.S0 + 0U);
            c.V0 = 0xFFFFFFFF;
            // A first word of -1 in the record at S0 selects func_8003FC08, whose V0 becomes the
            // result.
            if (c.V1 == c.V0)
            {
                c.RA = 0x80011700;
                MediEvil_game.func_8003FC08(c, m);
            }
            else
            {
                c.A3 = mem.ReadU32(c.S2 + 164U);
                c.V0 = (uint)(short)mem.ReadU16(c.A3 + 98U);
                // A negative signed halfword at object+98 leads straight to func_80046D74(1, 1). A
                // value of zero or more runs func_80048DB8 with A0 = 0.
                if ((int)c.V0 >= 0L)
                {
                    // Instruction: addiu $a0, $zero, 0x0
                    c.A0 = unchecked((uint)((int)0x00000000 + 0x0));
                    goto L_80011734;
                }
                // Instruction: addiu $a0, $zero, 0x0
                c.A0 = unchecked((uint)((int)0x00000000 + 0x0));
                // Instruction: addiu $a0, $zero, 0x1
                c.A0 = unchecked((uint)((int)0x00000000 + 0x1));
            // This tail polls interrupts, calls func_80046D74 with the A0 prepared by the path
            // that led here and A1 = 1, and returns 0.
            L_80011724:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Instruction: addiu $a1, $zero, 0x1
                c.A1 = unchecked((uint)((int)0x00000000 + 0x1));
                c.RA = 0x8001172C;
                MediEvil_game.func_80046D74(c, m);
                // Instruction: addiu $v0, $zero, 0x0
                c.V0 = unchecked((uint)((int)0x00000000 + 0x0));
                goto L_80011A20;
            L_80011734:
                c.A2 = c.A3 + 16U;
                c.A1 = mem.ReadU32(c.A3 + 140U);
                c.A3 = c.A3 + 36U;
                c.A1 = c.A1 + 40U;
                c.RA = 0x80011748;
                // The result of func_80048DB8 is stored at word 0 of the structure at object+140
                // on both branches.
                MediEvil_game.func_80048DB8(c, m);
                c.A1 = mem.ReadU32(c.S2 + 164U);
                c.V1 = mem.ReadU32(c.A1 + 140U);
                if (c.V0 == 0x0)
                {
                    mem.WriteU32(c.V1 + 0U, c.V0);
                }
                else
                {
                    // When the result is nonzero, its words at +36, +40 and +44 are copied into
                    // +8, +12 and +16 of that structure. func_8004084C's result is then passed as
                    // A0 to func_80046D74.
                    mem.WriteU32(c.V1 + 0U, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 140U);
                    c.V0 = mem.ReadU32(c.V1 + 0U);
                    c.V0 = mem.ReadU32(c.V0 + 36U);
                    mem.WriteU32(c.V1 + 8U, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 140U);
                    c.V0 = mem.ReadU32(c.V1 + 0U);
                    c.V0 = mem.ReadU32(c.V0 + 40U);
                    mem.WriteU32(c.V1 + 12U, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 140U);
                    c.V0 = mem.ReadU32(c.V1 + 0U);
                    c.V0 = mem.ReadU32(c.V0 + 44U);
                    mem.WriteU32(c.V1 + 16U, c.V0);
                    c.RA = 0x800117B0;
                    MediEvil_game.func_8004084C(c, m);
                    c.A0 = c.V0;
                    goto L_80011724;
                }
                c.A3 = mem.ReadU32(c.A1 + 140U);
                c.V0 = mem.ReadU32(c.A3 + 24U);
                // The path depends on the word at +24 of the structure at object+140. Zero means
                // the distance test against the record's point, and nonzero means the entry-table
                // step.
                if (c.V0 == 0x0)
                {
                    c.V0 = mem.ReadU32(c.A1 + 36U);
                    c.V1 = mem.ReadU32(c.S0 + 8U);
                    c.V0 = c.V0 - c.V1;
                    // Only the low 32 bits of each square are added, through LO. A sum below 2501,
                    // meaning a distance of at most 50 since 50² = 2500, moves the record's index.
                    long deltaXSquared = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)deltaXSquared;
                    c.HI = (uint)(deltaXSquared >> 32);
                    c.V0 = mem.ReadU32(c.A1 + 44U);
                    c.V1 = mem.ReadU32(c.S0 + 16U);
                    c.A0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    long deltaZSquared = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)deltaZSquared;
                    c.HI = (uint)(deltaZSquared >> 32);
                    c.V1 = c.LO;
                    c.V0 = c.A0 + c.V1;
                    c.V0 = (uint)(c.V0 < 2501U ? 1 : 0);
                    if (c.V0 == 0x0)
                    {
                        c.V1 = 0x10000;
                    }
                    else
                    {
                        c.V1 = 0x10000;
                        // If bit 0x10000 of word +72 is set, the index at S0+4 is incremented and
                        // wraps to 0 when it reaches the count for list S0+0 in the word table at
                        // 0x8001662C. For example, with a count of 5, index 4 becomes 5 and is
                        // then reset to 0.
                        c.V0 = mem.ReadU32(c.A1 + 72U);
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0x0)
                        {
                            c.V1 = 0x80010000;
                        }
                        else
                        {
                            c.V1 = 0x80010000;
                            c.V1 = c.V1 + 0x662CU;
                            c.A0 = mem.ReadU32(c.S0 + 4U);
                            c.V0 = mem.ReadU32(c.S0 + 0U);
                            c.A0 = c.A0 + 1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            mem.WriteU32(c.S0 + 4U, c.A0);
                            c.V0 = mem.ReadU32(c.V0 + 0U);
                            if (c.A0 != c.V0)
                            {
                                goto L_80011940;
                            }
                            mem.WriteU32(c.S0 + 4U, 0x0);
                            goto L_80011940;
                        }
                        // Otherwise the index is decremented, and a negative result is replaced by
                        // that count minus 1. For example, 0 becomes -1 and then 4 when the count
                        // is 5.
                        c.V0 = mem.ReadU32(c.S0 + 4U);
                        c.V0 = c.V0 - 1;
                        if ((int)c.V0 >= 0L)
                        {
                            mem.WriteU32(c.S0 + 4U, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.S0 + 4U, c.V0);
                            c.V1 = 0x80010000;
                            c.V0 = mem.ReadU32(c.S0 + 0U);
                            c.V1 = c.V1 + 0x662CU;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = mem.ReadU32(c.V0 + 0U);
                            c.V0 = c.V0 - 1;
                            mem.WriteU32(c.S0 + 4U, c.V0);
                        }
                    L_80011940:
                        c.V0 = mem.ReadU32(c.S0 + 0U);
                        c.V1 = mem.ReadU32(c.S0 + 4U);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.S1 + c.V0;
                        c.V0 = mem.ReadU32(c.V0 + 0U);
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU32(c.V1 + 0U);
                        c.V1 = mem.ReadU32(c.S0 + 0U);
                        c.V1 = c.V1 << 2;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0U);
                        c.V1 = c.S1 + c.V1;
                        mem.WriteU32(c.S0 + 8U, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 4U);
                        c.V1 = mem.ReadU32(c.V1 + 0U);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU32(c.S0 + 0U);
                        c.V0 = mem.ReadU32(c.V0 + 0U);
                        c.V1 = c.V1 << 2;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2U);
                        c.V1 = c.S1 + c.V1;
                        mem.WriteU32(c.S0 + 12U, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 4U);
                        c.V1 = mem.ReadU32(c.V1 + 0U);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = mem.ReadU32(c.V0 + 0U);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4U);
                        mem.WriteU32(c.S0 + 16U, c.V0);
                        goto L_80011A1C;
                    }
                    // Outside the 50-unit range, func_8004A184 receives the record's point, the
                    // word at S3+104, 0x9C4 and the structure+28. Its result is stored at
                    // structure+24 after the branch.
                    c.A0 = c.S0 + 8U;
                    c.A2 = 0x9C4;
                    c.A1 = mem.ReadU32(c.S3 + 104U);
                    c.A3 = c.A3 + 28U;
                    c.RA = 0x80011928;
                    MediEvil_game.func_8004A184(c, m);
                }
                else
                {
                    // The halfword at +32 selects an 8-byte entry in the array at +36. The entry's
                    // three signed halfwords form a vector at SP+32, and S1 is repointed to that
                    // vector.
                    c.V0 = mem.ReadU16(c.A3 + 32U);
                    c.V1 = mem.ReadU32(c.A3 + 36U);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0U);
                    mem.WriteU32(c.SP + 32U, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 140U);
                    c.V0 = mem.ReadU16(c.V1 + 32U);
                    c.V1 = mem.ReadU32(c.V1 + 36U);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2U);
                    mem.WriteU32(c.SP + 36U, c.V0);
                    c.V1 = mem.ReadU32(c.A1 + 140U);
                    c.V0 = mem.ReadU16(c.V1 + 32U);
                    c.V1 = mem.ReadU32(c.V1 + 36U);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4U);
                    c.S1 = c.SP + 32U;
                    mem.WriteU32(c.SP + 40U, c.V0);
                    c.V0 = mem.ReadU32(c.A1 + 128U);
                    c.A2 = c.S1;
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 66U);
                    c.A1 = c.A1 + 36U;
                    c.RA = 0x800119A8;
                    MediEvil_game.func_8003B218(c, m);
                    // func_8003B218 receives the signed halfword at offset 66 of the object+128
                    // structure, object+36 and the vector. A signed result of 1537 or more takes
                    // the branch below instead of func_8004A2E0.
                    c.V0 = (uint)((int)c.V0 < 1537 ? 1 : 0);
                    if (c.V0 != 0x0)
                    {
                        c.A0 = c.S0 + 8U;
                    }
                    else
                    {
                        // A0 is overwritten, and func_8003B088 receives object+36, the vector and
                        // SP+24. The signed halfword left at SP+26 is stored at S0+24 before
                        // func_80046E14(0xE, 1) is called and the method returns 0.
                        c.A0 = c.S0 + 8U;
                        c.A1 = c.S1;
                        c.A2 = c.SP + 24U;
                        c.A0 = mem.ReadU32(c.S2 + 164U);
                        c.A3 = 0x0;
                        c.A0 = c.A0 + 36U;
                        c.RA = 0x800119CC;
                        MediEvil_game.func_8003B088(c, m);
                        c.A0 = 0xE;
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 26U);
                        c.A1 = 0x1;
                        mem.WriteU32(c.S0 + 24U, c.V0);
                        c.RA = 0x800119E0;
                        MediEvil_game.func_80046E14(c, m);
                        c.V0 = 0x0;
                        goto L_80011A20;
                    }
                    c.V0 = mem.ReadU32(c.S2 + 164U);
                    c.A2 = 0x9C4;
                    c.A3 = mem.ReadU32(c.V0 + 140U);
                    c.V0 = 0x1;
                    // The word at SP+16 is the fifth argument slot, set to 1 for func_8004A2E0. A2
                    // is 0x9C4, which is 2500 in decimal.
                    mem.WriteU32(c.SP + 16U, c.V0);
                    c.A1 = mem.ReadU32(c.S3 + 112U);
                    c.A3 = c.A3 + 28U;
                    c.RA = 0x80011A08;
                    MediEvil_game.func_8004A2E0(c, m);
                }
                c.V1 = mem.ReadU32(c.S2 + 164U);
                c.V1 = mem.ReadU32(c.V1 + 140U);
                // The result of func_8004A184 or func_8004A2E0 is stored at +24 of the object+140
                // structure, which selects the branch at the +24 test on later calls.
                mem.WriteU32(c.V1 + 24U, c.V0);
            L_80011A1C:
                // Instruction: addiu $v0, $zero, 0x0
                c.V0 = unchecked((uint)((int)0x00000000 + 0x0));
            }
        L_80011A20:
            c.RA = mem.ReadU32(c.SP + 64U);
            c.S3 = mem.ReadU32(c.SP + 60U);
            c.S2 = mem.ReadU32(c.SP + 56U);
            c.S1 = mem.ReadU32(c.SP + 52U);
            c.S0 = mem.ReadU32(c.SP + 48U);
            c.SP = c.SP + 72U;
        }

        /// <summary>
        /// Address: 0x80011724
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011724(CpuContext c, IMemory m)
        {
            // Starts at the same point as the L_80011724 tail of func_80011688_la, with A0 already
            // set by the caller. It calls func_80046D74(A0, 1), sets V0 to 0, and continues in
            // func_80011A20.
            c.A1 = 0x1;
            c.RA = 0x8001172C;
            MediEvil_game.func_80046D74(c, m);
            // Instruction: addiu $v0, $zero, 0x0
            c.V0 = unchecked((uint)((int)0x00000000 + 0x0));
            func_80011A20(c, m);
        }
    }
}
