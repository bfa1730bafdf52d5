/*
 * Six entry points share one body: each ends one pass of a loop that runs in a 0x108-byte frame on
 * the emulated stack. Whether S7 is zero picks one of two callees, which get S5, S4, S1, the word
 * at 0x1F800010 and stack arguments from S6, FP and, when S7 is nonzero, S7 itself. The methods
 * differ only in their callee pairs and the RA values they set. After the call, a nonzero S0 hands
 * control to func_800A1C68. Otherwise two frame cursors advance and a signed 16-bit pass counter
 * is compared with a limit; further passes go to func_800A18D4. Once the counter reaches the
 * limit, flag bits at SP+0xD0 may load coprocessor control registers from a structure pointed to
 * by SP+0x10C, and the frame is popped.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Calls func_800B5DA4 when S7 is nonzero and func_800B0240 when it is zero, then runs the
        /// shared tail. The two early exits return with SP unchanged; only the final path pops the
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1DB8(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            PSMemory ps = (PSMemory)m;
            // S7 both selects the callee and, in the nonzero branch, is stored as an extra stack
            // argument at SP+0x18. The zero branch stores only six argument values.
            if (c.S7 != 0u)
            {
                // S0 is parked in the frame slot at SP+0x74 before the call and read back after
                // it. The post-call S0 test therefore uses the slot's contents rather than
                // whatever the callee leaves in the register.
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                // A3 becomes the 32-bit word at 0x1F800010: the base is loaded into A3 first, and
                // the offset is added inside the read.
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                // Under the MIPS O32 layout the first 16 bytes at SP are home slots for A0 to A3,
                // so extra arguments start at SP+0x10: S6 is the fifth argument and FP the sixth.
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                // RA receives the address just after the call site, the value a jal instruction
                // would leave, so it is available to the callee.
                c.RA = 0x800A1E0Cu;
                func_800B5DA4(c, m);
            }
            else
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1DE0u;
                func_800B0240(c, m);
            }
            // S1 is reloaded from SP+0x70, a slot this method never writes.
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            // A nonzero saved S0 sends control to func_800A1C68. The method then returns with the
            // frame still allocated and no cursor or counter updated.
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            // SP+0xA0 holds a pointer to a record whose halfword at offset 0xA carries flag bit
            // 0x10.
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            // The cursor at SP+0xBC always advances by 0x2C (44) bytes per pass. The one at
            // SP+0xB8 advances by 0x20 (32) only when bit 0x10 is set. After three passes with the
            // bit set only on the second, they have moved 132 and 32 bytes.
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            // The pass counter at SP+0xC8 and the limit at SP+0xB0 are both halfwords. The
            // incremented counter is stored back before the comparison.
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            // Shifting both values left by 16 and comparing them as int compares them as signed
            // 16-bit numbers and drops any carry from the increment. A counter of 4 with a limit
            // of 6 becomes 5 < 6, so another pass follows. A counter of 0xFFFF becomes 0x10000,
            // the shift turns that into 0, and the stored halfword is 0.
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                // While the new count is below the limit, control goes to func_800A18D4. The
                // method returns with the frame intact, skipping the coprocessor updates and the
                // epilogue.
                func_800A18D4(c, m);
                return;
            }
            // The flag word at SP+0xD0 is read from memory again for each bit test.
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            if (c.V0 != 0u)
            {
                // SP+0x10C lies 4 bytes past this 0x108-byte frame, in the caller's area, and
                // holds a base pointer. The five consecutive words from base+0x14C to base+0x15C
                // go to control registers 16 through 20 in that order.
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                // The bytes at base+0x16C, +0x16D and +0x16E are each multiplied by 16 by the
                // shift before going to control registers 13, 14 and 15. For example, 0x80 becomes
                // 0x800, and the largest byte, 0xFF, becomes 0xFF0.
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            // RA, FP and S7 down to S0 come back from the ten words at SP+0xE0 through SP+0x104.
            // These SP-relative reads must come before SP rises by 0x108 and releases the frame.
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            c.SP = c.SP + 0x108u;
            return;
        }
        /// <summary>
        /// Calls func_800B7DBC (RA 0x800A1E68) when S7 is nonzero and func_800B0CB8 (RA 0x800A1E3C)
        /// when it is zero. The rest of the flow matches the other entry points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1E14(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // Both branches store S0 at SP+0x74 and load A0 to A3 the same way. They differ only
            // in the SP+0x18 store, the RA value and the callee.
            if (c.S7 != 0u)
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                c.RA = 0x800A1E68u;
                func_800B7DBC(c, m);
            }
            else
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1E3Cu;
                func_800B0CB8(c, m);
            }
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            // When S0 is zero the pass bookkeeping below runs. The value tested is the one stored
            // at SP+0x74 before the call.
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            // The advanced SP+0xBC cursor is written back before the counter test. It therefore
            // moves on every pass that gets past the S0 check, including passes that then branch
            // to func_800A18D4.
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            // A limit of 0x8000 or more reads as negative. With a limit of 0x8000 (-32768), no
            // counter value compares below it, so this branch is never taken and the pass ends
            // here.
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                func_800A18D4(c, m);
                return;
            }
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            // Bits 0 and 1 of the SP+0xD0 word act independently. A value of 3 runs both loads, 1
            // only the five-word load, 2 only the three-byte load and 0 neither.
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            // After this addition SP is back at the value it had before the 0x108-byte frame was
            // allocated.
            c.SP = c.SP + 0x108u;
            return;
        }
        /// <summary>
        /// Calls func_800B8288 (RA 0x800A1EC4) when S7 is nonzero and func_800B0EA4 (RA 0x800A1E98)
        /// when it is zero. The rest matches the other entry points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1E70(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            if (c.S7 != 0u)
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                // The 0x1F800000 base is rebuilt in A3 on each branch and immediately replaced by
                // the word read at offset 0x10 from it.
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                c.RA = 0x800A1EC4u;
                func_800B8288(c, m);
            }
            else
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1E98u;
                func_800B0EA4(c, m);
            }
            // Both callee paths rejoin here with the same frame layout, so the reload offsets do
            // not depend on which callee ran.
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            // The SP+0xB8 cursor is tied to a per-record bit. With the bit clear on every pass it
            // stays put, while SP+0xBC keeps moving by 0x2C.
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            // With the counter at 0 and a limit of 1, the new count 1 is not below 1. The pass
            // therefore falls through to the flag checks and the epilogue instead of branching to
            // func_800A18D4.
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                func_800A18D4(c, m);
                return;
            }
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            if (c.V0 != 0u)
            {
                // Only the base pointer is kept in T3. V0 then addresses the 20-byte block that is
                // read as five words.
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                // The base pointer is fetched again from SP+0x10C here, so this block works
                // whether or not the bit 0 block ran.
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            c.SP = c.SP + 0x108u;
            return;
        }
        /// <summary>
        /// Calls func_800B6238 (RA 0x800A1F20) when S7 is nonzero and func_800B0458 (RA 0x800A1EF4)
        /// when it is zero, using the shared tail below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1ECC(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            if (c.S7 != 0u)
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                c.RA = 0x800A1F20u;
                func_800B6238(c, m);
            }
            else
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1EF4u;
                func_800B0458(c, m);
            }
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            // The func_800A1C68 exit keeps SP unchanged, so this frame's slots remain addressable
            // at the same offsets afterwards.
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            // Only the low 16 bits of the incremented counter are stored, matching the unsigned
            // halfword read.
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                func_800A18D4(c, m);
                return;
            }
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                // The writes go to control registers 16 to 20 in ascending order, with no other
                // coprocessor access between them.
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            // RA is restored first from SP+0x104, the highest slot, and S0 last from SP+0xE0.
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            c.SP = c.SP + 0x108u;
            return;
        }
        /// <summary>
        /// Calls func_800B6724 (RA 0x800A1F7C) when S7 is nonzero and func_800B065C (RA 0x800A1F50)
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1F28(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            if (c.S7 != 0u)
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                // This store happens only on the nonzero path. When S7 is zero, SP+0x18 keeps
                // whatever it held before.
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                c.RA = 0x800A1F7Cu;
                func_800B6724(c, m);
            }
            else
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1F50u;
                func_800B065C(c, m);
            }
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            // S0 here comes from the SP+0x74 slot, not from the S0 value left by the callee.
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            // Both halfwords are zero-extended by ReadU16. The sign only comes in through the
            // shift before the comparison.
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                func_800A18D4(c, m);
                return;
            }
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            if (c.V0 != 0u)
            {
                // Nothing here checks the pointer read from SP+0x10C before the block at offset
                // 0x14C is read.
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            // The ten restores plus the SP adjustment mirror the frame layout shared by all six
            // entry points.
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            c.SP = c.SP + 0x108u;
            return;
        }
        /// <summary>
        /// Calls func_800B89A8 (RA 0x800A1FD8) when S7 is nonzero and func_800B6E70 (RA 0x800A1FAC)
        /// when it is zero. This is the last of the six entry points sharing this tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A1F84(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            if (c.S7 != 0u)
            {
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                ps.WriteU32((c.SP + 0x18u), (c.S7));
                c.RA = 0x800A1FD8u;
                func_800B89A8(c, m);
            }
            else
            {
                // Apart from the callee and RA, this branch matches its counterpart above, with
                // the SP+0x18 store left out.
                ps.WriteU32((c.SP + 0x74u), (c.S0));
                c.A0 = c.S5;
                c.A1 = c.S4;
                c.A3 = 0x1F800000u;
                c.A3 = ps.ReadU32((c.A3 + 0x10u));
                c.A2 = c.S1;
                ps.WriteU32((c.SP + 0x10u), (c.S6));
                ps.WriteU32((c.SP + 0x14u), (c.FP));
                c.RA = 0x800A1FACu;
                func_800B6E70(c, m);
            }
            c.S1 = ps.ReadU32((c.SP + 0x70u));
            c.S0 = ps.ReadU32((c.SP + 0x74u));
            if (c.S0 != 0u)
            {
                func_800A1C68(c, m);
                return;
            }
            c.T1 = ps.ReadU32((c.SP + 0xA0u));
            c.T2 = ps.ReadU32((c.SP + 0xBCu));
            c.V0 = ps.ReadU16((c.T1 + 0xAu));
            // 0x2C is added to the loaded cursor value, not to SP, so the frame itself does not
            // move.
            c.T2 = (c.T2 + 0x2Cu);
            c.V0 &= (0x10u);
            ps.WriteU32((c.SP + 0xBCu), (c.T2));
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0xB8u));
                c.T3 = (c.T3 + 0x20u);
                ps.WriteU32((c.SP + 0xB8u), (c.T3));
            }
            c.T7 = ps.ReadU16((c.SP + 0xC8u));
            c.T1 = ps.ReadU16((c.SP + 0xB0u));
            c.V0 = (c.T7 + 1u);
            ps.WriteU16((c.SP + 0xC8u), ((ushort)(c.V0)));
            c.V0 = c.V0 << 16;
            c.V1 = c.T1 << 16;
            // The comparison result becomes 1 or 0 in V0, and only that value drives the branch.
            c.V0 = ((int)(c.V0) < (int)(c.V1)) ? 1u : 0u;
            if (c.V0 != 0u)
            {
                func_800A18D4(c, m);
                return;
            }
            c.T2 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T2 & 1u);
            if (c.V0 != 0u)
            {
                c.T3 = ps.ReadU32((c.SP + 0x10Cu));
                c.V0 = c.T3 + 0x14Cu;
                c.T4 = ps.ReadU32((c.V0));
                c.T5 = ps.ReadU32((c.V0 + 0x4u));
                Gte.WriteControl(16, (c.T4));
                Gte.WriteControl(17, (c.T5));
                c.T4 = ps.ReadU32((c.V0 + 0x8u));
                c.T5 = ps.ReadU32((c.V0 + 0xCu));
                c.T6 = ps.ReadU32((c.V0 + 0x10u));
                Gte.WriteControl(18, (c.T4));
                Gte.WriteControl(19, (c.T5));
                Gte.WriteControl(20, (c.T6));
            }
            c.T7 = ps.ReadU32((c.SP + 0xD0u));
            c.V0 = (c.T7 & 2u);
            if (c.V0 != 0u)
            {
                c.T1 = ps.ReadU32((c.SP + 0x10Cu));
                // Each byte is zero-extended, so the shifted values range from 0 to 0xFF0.
                c.T2 = ps.ReadU8((c.T1 + 0x16Cu));
                c.T3 = ps.ReadU8((c.T1 + 0x16Du));
                c.T1 = ps.ReadU8((c.T1 + 0x16Eu));
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, (c.T4));
                Gte.WriteControl(14, (c.T5));
                Gte.WriteControl(15, (c.T6));
            }
            c.RA = ps.ReadU32((c.SP + 0x104u));
            c.FP = ps.ReadU32((c.SP + 0x100u));
            c.S7 = ps.ReadU32((c.SP + 0xFCu));
            c.S6 = ps.ReadU32((c.SP + 0xF8u));
            c.S5 = ps.ReadU32((c.SP + 0xF4u));
            c.S4 = ps.ReadU32((c.SP + 0xF0u));
            c.S3 = ps.ReadU32((c.SP + 0xECu));
            c.S2 = ps.ReadU32((c.SP + 0xE8u));
            c.S1 = ps.ReadU32((c.SP + 0xE4u));
            c.S0 = ps.ReadU32((c.SP + 0xE0u));
            // This is the only exit that pops the frame. The other two leave SP for the code they
            // transfer to.
            c.SP = c.SP + 0x108u;
            return;
        }
    }
}
