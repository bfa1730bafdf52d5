/*
 * Moves one object through a motion sequence, recomputes values derived from its table of points,
 * and sets flags in shared state. Every method gets the shared block from the word at 0x1F8000A4,
 * and most take the current object from offset 0x90 of that block. func_8007B638 and func_8007B80C
 * step a 16.16 counter at object offset 0x20 and turn it into an offset along the three signed
 * direction halves at 0x1AC..0x1B0. func_8007B80C also runs a falling value (0x1C0) with its rate
 * (0x1C4) and calls func_8007BBD4 to rebuild the derived point entries at object+136. Arguments,
 * results and saved registers use the CpuContext registers and the emulated stack, so callers must
 * set A0..A3 and SP before each call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Lowers the counter at object+0x20 by 0x68000 and scales the direction by the counter's
        /// new integer part. It adds the base position at shared+0x24..0x2C and passes the result
        /// on, clamping the middle component to the limit at object+0x1B4. It then copies the
        /// shared block's 0x10..0x2C range into the object's first 0x20 bytes. Always returns 0 in
        /// V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007B638(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // A1 holds the shared block and S0 the current object for the rest of the method; S0
            // is callee-saved, so its old value goes on the stack first.
            c.A1 = 0x1F800000;
            c.A1 = a.ReadU32((c.A1 + 0x00A4));
            // Reserves a 0x30-byte frame. RA and S0 are saved at 0x2C and 0x28, and SP+0x10..0x18
            // holds the three-component point built below.
            c.SP = c.SP - 0x30;
            a.WriteU32((c.SP + 0x002C), c.RA);
            a.WriteU32((c.SP + 0x0028), c.S0);
            c.S0 = a.ReadU32((c.A1 + 0x0090));
            // 0xFFF90000 | 0x8000 = 0xFFF98000, which is -0x68000, so the add subtracts 6.5 in
            // 16.16 units. For example, 0x100000 becomes 0x98000, and its integer part 0x9 is used
            // as the scale.
            c.V1 = 0xFFF90000;
            c.V0 = a.ReadU32((c.S0 + 0x0020));
            c.V1 = c.V1 | 0x00008000;
            c.V0 = c.V0 + c.V1;
            // The arithmetic shift keeps the counter's sign, so a counter that has gone below zero
            // gives a negative scale and pushes the point the other way.
            c.V1 = (uint)(short)a.ReadU16((c.S0 + 0x01AC));
            c.A0 = (uint)((int)c.V0 >> 16);
            // Each direction half is multiplied by the integer scale and shifted right by 12, so
            // the halves act as values over 4096. A half of 4096 with scale 9 gives 9; a half of
            // 2048 gives 4.
            long a0 = (long)(int)c.A0 * (long)(int)c.V1;
            c.LO = (uint)a0;
            c.HI = (uint)(a0 >> 32);
            a.WriteU32((c.S0 + 0x0020), c.V0);
            c.T0 = c.LO;
            c.A3 = (uint)((int)c.T0 >> 12);
            a.WriteU32((c.SP + 0x0010), c.A3);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01AE));
            long a1 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)a1;
            c.HI = (uint)(a1 >> 32);
            c.T0 = c.LO;
            c.A2 = (uint)((int)c.T0 >> 12);
            a.WriteU32((c.SP + 0x0014), c.A2);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01B0));
            long a2 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)a2;
            c.HI = (uint)(a2 >> 32);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            a.WriteU32((c.SP + 0x0018), c.V1);
            // The scaled offset is added to the base point at shared+0x24/0x28/0x2C, and each sum
            // is written back to the stack slot, so SP+0x10..0x18 holds the final point.
            c.V0 = a.ReadU32((c.A1 + 0x0024));
            c.A0 = c.A3 + c.V0;
            a.WriteU32((c.SP + 0x0010), c.A0);
            c.V0 = a.ReadU32((c.A1 + 0x0028));
            c.A2 = c.A2 + c.V0;
            a.WriteU32((c.SP + 0x0014), c.A2);
            c.V0 = a.ReadU32((c.A1 + 0x002C));
            c.V1 = c.V1 + c.V0;
            a.WriteU32((c.SP + 0x0018), c.V1);
            // The middle component (A2) is compared as signed against the limit at object+0x1B4.
            // At or above the limit takes the first branch; below it takes the second.
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01B4));
            c.V0 = (uint)((int)c.A2 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                // The A1 = A2 copy is overwritten at once, so func_80046D74 gets A0=3 and A1=1.
                c.A1 = c.A2;
                c.A0 = 0x3;
                c.A1 = 0x1;
                c.RA = 0x8007B74C;
                func_80046D74(c, m);

                // Repeats the call with the stored first and third components, but puts the limit
                // half in place of the middle component. A value past the limit is therefore
                // passed as the limit itself.
                c.A0 = a.ReadU32((c.SP + 0x0010));
                c.A1 = (uint)(short)a.ReadU16((c.S0 + 0x01B4));
                c.A2 = a.ReadU32((c.SP + 0x0018));
                c.A3 = 0x1;
                c.RA = 0x8007B760;
                func_800485EC(c, m);

                // In this branch the three halves at object+0x1B8..0x1BC are copied unchanged into
                // SP+0x20..0x24, and A0 points at them for func_8007B068.
                c.V0 = a.ReadU16((c.S0 + 0x01B8));
                a.WriteU16((c.SP + 0x0020), (ushort)c.V0);
                c.V0 = a.ReadU16((c.S0 + 0x01BA));
                a.WriteU16((c.SP + 0x0022), (ushort)c.V0);
                c.V0 = a.ReadU16((c.S0 + 0x01BC));
                c.A0 = c.SP + 32;
                a.WriteU16((c.SP + 0x0024), (ushort)c.V0);
            }
            else
            {
                // Below the limit, the point goes to func_800485EC as is: A0 is still the first
                // component from the sum above, and A1/A2 are the middle and third.
                c.A1 = c.A2;
                c.A2 = c.V1;
                c.A3 = 0x1;
                c.RA = 0x8007B6FC;
                func_800485EC(c, m);

                // Only the low byte of each func_800A43B8 result is used. Subtracting 0x80 and
                // adding that byte leaves the half within -128..+127 of its field at object+0x1B8.
                // The middle half is copied without change.
                c.RA = 0x8007B704;
                func_800A43B8(c, m);

                c.V1 = a.ReadU16((c.S0 + 0x01B8));
                // The masked byte is in 0..255; with a field of 1000, a byte of 0 gives 872 and a
                // byte of 255 gives 1127.
                c.V0 = c.V0 & 0xFF;
                c.V1 = c.V1 - 0x80;
                c.V1 = c.V1 + c.V0;
                a.WriteU16((c.SP + 0x0020), (ushort)c.V1);
                c.V0 = a.ReadU16((c.S0 + 0x01BA));
                a.WriteU16((c.SP + 0x0022), (ushort)c.V0);
                c.RA = 0x8007B724;
                func_800A43B8(c, m);

                // A0 is set up here, before the final store, so that func_8007B068 receives the
                // address of the three halves at SP+0x20.
                c.A0 = c.SP + 32;
                c.V1 = a.ReadU16((c.S0 + 0x01BC));
                c.V0 = c.V0 & 0xFF;
                c.V1 = c.V1 - 0x80;
                c.V1 = c.V1 + c.V0;
                a.WriteU16((c.SP + 0x0024), (ushort)c.V1);
            }
            // Both branches reach here with A0 = SP+0x20, which holds three 16-bit values.
            c.RA = 0x8007B78C;
            func_8007B068(c, m);

            // The shared block is read again rather than taken from A1, because A1 was overwritten
            // by the calls above.
            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32((c.V1 + 0x00A4));
            // Copies four words, one half, and three more words from shared+0x10..0x2C to
            // object+0x00..0x1C. The half at shared+0x20 lands at object+0x10, so the layout
            // shifts past that field.
            c.V0 = a.ReadU32((c.V1 + 0x10));
            a.WriteU32((c.S0 + 0x0000), c.V0);
            c.V0 = a.ReadU32((c.V1 + 0x0014));
            a.WriteU32((c.S0 + 0x0004), c.V0);
            c.V0 = a.ReadU32((c.V1 + 0x0018));
            a.WriteU32((c.S0 + 0x0008), c.V0);
            c.V0 = a.ReadU32((c.V1 + 0x001C));
            a.WriteU32((c.S0 + 0x000C), c.V0);
            c.V0 = a.ReadU16((c.V1 + 0x0020));
            a.WriteU16((c.S0 + 0x0010), (ushort)c.V0);
            c.V0 = a.ReadU32((c.V1 + 0x0024));
            a.WriteU32((c.S0 + 0x0014), c.V0);
            c.V0 = a.ReadU32((c.V1 + 0x0028));
            a.WriteU32((c.S0 + 0x0018), c.V0);
            c.V1 = a.ReadU32((c.V1 + 0x002C));
            a.WriteU32((c.S0 + 0x001C), c.V1);
            // Restores RA and S0, sets the return value V0 to 0, and releases the frame.
            c.RA = a.ReadU32((c.SP + 0x002C));
            c.S0 = a.ReadU32((c.SP + 0x0028));
            c.V0 = 0x0;
            c.SP = c.SP + 0x30;
        }

        /// <summary>
        /// Advances the object's falling value and counter each step, and rebuilds its derived
        /// points while the value is not negative. The first time the value goes below zero, its
        /// rate is reversed and halved once. The counter at object+0x20 drops by one unit per call
        /// and moves the point at object+0x14..0x1C while it stays positive. When the counter runs
        /// out after that first reversal, the method calls func_80046D74(4,1), releases the two
        /// handles at object+0x1CC/0x1D0, sets flag 0x40 in shared state, and clears the counter.
        /// Returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007B80C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((c.V0 + 0x00A4));
            c.SP = c.SP - 0x28;
            a.WriteU32((c.SP + 0x0024), c.RA);
            a.WriteU32((c.SP + 0x0020), c.S0);
            // The signed half at shared+0x62 is a one-shot trigger. When it is negative,
            // func_8007CE50 runs and the half is reset to 0x7FFF, so later calls skip it until
            // something stores a negative value again.
            c.V1 = (uint)(short)a.ReadU16((c.V0 + 0x0062));
            c.S0 = a.ReadU32((c.V0 + 0x0090));
            if ((int)c.V1 < 0)
            {
                c.RA = 0x8007B838;
                func_8007CE50(c, m);

                c.V1 = 0x1F800000;
                c.V1 = a.ReadU32((c.V1 + 0x00A4));
                c.V0 = 0x7FFF;
                a.WriteU16((c.V1 + 0x0062), (ushort)c.V0);
            }
            // Integrates the value: object+0x1C0 += object+0x1C4. The rate then loses 0x20 in
            // every path, so it keeps decreasing step by step.
            c.V0 = a.ReadU32((c.S0 + 0x01C0));
            c.V1 = a.ReadU32((c.S0 + 0x01C4));
            c.V0 = c.V0 + c.V1;
            a.WriteU32((c.S0 + 0x01C0), c.V0);
            c.V0 = c.V1;
            c.V1 = a.ReadU32((c.S0 + 0x01C0));
            c.V0 = c.V0 - 0x20;
            // A value below zero means it has fallen past its floor. Only the first such step
            // reverses the rate, and object+0x1C8 marks that it has happened.
            if ((int)c.V1 < 0)
            {
                a.WriteU32((c.S0 + 0x01C4), c.V0);
                c.V0 = a.ReadU32((c.S0 + 0x01C8));
                // Once 0x1C8 is set, further negative steps only store the lowered rate, and the
                // value keeps decreasing.
                if (c.V0 != 0)
                {
                    c.V1 = 0x1;
                }
                else
                {
                    // On the first crossing, the value is clamped to 0 and the flag is set. The
                    // lowered rate, read back from 0x1C4, is negated and shifted right by 1
                    // (V1=1). A rate of -100 becomes 50.
                    c.V1 = 0x1;
                    c.V0 = a.ReadU32((c.S0 + 0x01C4));
                    a.WriteU32((c.S0 + 0x01C0), 0);
                    a.WriteU32((c.S0 + 0x01C8), c.V1);
                    c.V0 = 0x0 - c.V0;
                    c.V0 = (uint)((int)c.V0 >> (int)(c.V1 & 0x1f));
                    a.WriteU32((c.S0 + 0x01C4), c.V0);
                }
            }
            else
            {
                // While the value is still at or above zero, func_8007BEAC runs first. Then
                // func_8007BBD4 rebuilds 8 quads (A0=8) of derived points from the object's point
                // table.
                a.WriteU32((c.S0 + 0x01C4), c.V0);
                c.RA = 0x8007B878;
                func_8007BEAC(c, m);

                c.A0 = 0x8;
                c.RA = 0x8007B880;
                func_8007BBD4(c, m);

            }
            // Steps the 16.16 counter down by one unit (0x10000). The new value goes to
            // object+0x20 and the old one to object+0x24. The integer part of the new value scales
            // the direction halves, as in func_8007B638.
            c.V1 = a.ReadU32((c.S0 + 0x0020));
            c.V0 = 0xFFFF0000;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01AC));
            c.A0 = (uint)((int)c.V1 >> 16);
            long a0 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)a0;
            c.HI = (uint)(a0 >> 32);
            // This read happens before the store below, so object+0x24 receives the counter as it
            // was before this call.
            c.V0 = a.ReadU32((c.S0 + 0x0020));
            a.WriteU32((c.S0 + 0x0020), c.V1);
            a.WriteU32((c.S0 + 0x0024), c.V0);
            c.A2 = c.LO;
            c.V1 = (uint)((int)c.A2 >> 12);
            a.WriteU32((c.SP + 0x0010), c.V1);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01AE));
            long a1 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)a1;
            c.HI = (uint)(a1 >> 32);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.A2 >> 12);
            a.WriteU32((c.SP + 0x0014), c.V0);
            c.V0 = (uint)(short)a.ReadU16((c.S0 + 0x01B0));
            long a2 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)a2;
            c.HI = (uint)(a2 >> 32);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.A2 >> 12);
            a.WriteU32((c.SP + 0x0018), c.V0);
            // While the new counter is positive, the scaled offsets are added to the position at
            // object+0x14/0x18/0x1C. V1 still holds the first component from the shift above.
            c.V0 = a.ReadU32((c.S0 + 0x0020));
            if ((int)c.V0 > 0)
            {
                c.V0 = a.ReadU32((c.S0 + 0x0014));
                c.V0 = c.V0 + c.V1;
                a.WriteU32((c.S0 + 0x0014), c.V0);
                c.V0 = a.ReadU32((c.S0 + 0x0018));
                c.V1 = a.ReadU32((c.SP + 0x0014));
                c.V0 = c.V0 + c.V1;
                a.WriteU32((c.S0 + 0x0018), c.V0);
                c.V0 = a.ReadU32((c.S0 + 0x001C));
                c.V1 = a.ReadU32((c.SP + 0x0018));
                c.V0 = c.V0 + c.V1;
                a.WriteU32((c.S0 + 0x001C), c.V0);
            }
            else
            {
                // With the counter at or below zero, the cleanup runs only if the falling value is
                // negative here. After the bounce above, that can only happen once 0x1C8 is
                // already set.
                c.V0 = a.ReadU32((c.S0 + 0x01C0));
                if ((int)c.V0 >= 0)
                {
                    c.A0 = 0x4;
                }
                else
                {
                    // Calls func_80046D74 with A0=4 and A1=1, the same argument pattern
                    // func_8007B638 uses with 3.
                    c.A0 = 0x4;
                    c.A1 = 0x1;
                    c.RA = 0x8007B974;
                    func_80046D74(c, m);

                    // Each handle is passed to func_800A4B40 and then zeroed. Later calls, and
                    // func_8007BB2C's nonzero checks, then find nothing to pass.
                    c.A0 = a.ReadU32((c.S0 + 0x01CC));
                    c.RA = 0x8007B980;
                    func_800A4B40(c, m);

                    c.A0 = a.ReadU32((c.S0 + 0x01D0));
                    c.RA = 0x8007B98C;
                    func_800A4B40(c, m);

                    c.V0 = 0x1F800000;
                    c.V0 = a.ReadU32((c.V0 + 0x00A4));
                    a.WriteU32((c.S0 + 0x01CC), 0);
                    a.WriteU32((c.S0 + 0x01D0), 0);
                    // Follows the pointer at shared+0x70 to a structure and sets bit 0x40 in its
                    // halfword at offset 0xA, as func_8007B9D4 does. Other bits are kept.
                    c.V0 = a.ReadU32((c.V0 + 0x0070));
                    c.V1 = a.ReadU32((c.V0 + 0));
                    c.V0 = a.ReadU16((c.V1 + 0x0A));
                    c.V0 = c.V0 | 0x0040;
                    a.WriteU16((c.V1 + 0xA), (ushort)c.V0);
                    // Zeroing the counter keeps later calls from moving the point along the
                    // positive-counter path until the counter is set again.
                    a.WriteU32((c.S0 + 0x0020), 0);
                }
            }
            c.RA = a.ReadU32((c.SP + 0x0024));
            c.S0 = a.ReadU32((c.SP + 0x0020));
            c.V0 = 0x0;
            c.SP = c.SP + 0x28;
        }

        /// <summary>
        /// Sets bit 0x40 in the halfword at offset 0xA of the structure reached through
        /// shared+0x70, keeps the other bits, and returns 0. It needs no frame because it makes no
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007B9D4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((c.V0 + 0x00A4));
            c.V0 = a.ReadU32((c.V0 + 0x0070));
            c.V1 = a.ReadU32((c.V0 + 0));
            c.V0 = a.ReadU16((c.V1 + 0x0A));
            c.V0 = c.V0 | 0x0040;
            a.WriteU16((c.V1 + 0xA), (ushort)c.V0);
            c.V0 = 0x0;
        }

        /// <summary>
        /// Calls func_80072D84 with the shared block's 0x10 range, two addresses inside the
        /// structure at [GP+0x5E0], and a word taken from shared+0x70. It then queries
        /// func_8009A4C8. Only when that returns nonzero does it pass the object's point table
        /// (object+40), the derived entries (object+136) and the word at object+0x1A8 to
        /// func_80073224.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007BA08(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((c.V0 + 0x00A4));
            // A2 first holds the base read from GP+0x5E0. Its offsets 0x12C and 0x14C become A1
            // and A2. A1 is computed before A2 is overwritten, which is why A1 is set earlier.
            c.A2 = a.ReadU32((c.GP + 0x05E0));
            c.SP = c.SP - 0x20;
            a.WriteU32((c.SP + 0x001C), c.RA);
            a.WriteU32((c.SP + 0x0018), c.S0);
            // A0 = shared+16 is the same 0x10..0x2C range that func_8007B638 copies into the
            // object's first 0x20 bytes.
            c.A0 = c.V0 + 16;
            c.A1 = c.A2 + 0x012C;
            c.V1 = a.ReadU32((c.V0 + 0x0070));
            c.A3 = a.ReadU32((c.V1 + 0x0004));
            c.S0 = a.ReadU32((c.V0 + 0x0090));
            c.A2 = c.A2 + 0x014C;
            c.RA = 0x8007BA40;
            func_80072D84(c, m);

            // 0x800E0000 - 0x23C0 forms the address 0x800DDC40, passed with the stack buffer at
            // SP+0x10.
            c.A0 = 0x800E0000;
            c.A0 = c.A0 - 0x23C0;
            c.A1 = c.SP + 16;
            c.RA = 0x8007BA50;
            func_8009A4C8(c, m);

            // A zero result skips func_80073224; that branch only sets A0, which the method does
            // not use afterwards.
            if (c.V0 == 0)
            {
                c.A0 = c.S0 + 40;
            }
            else
            {
                c.A0 = c.S0 + 40;
                c.A1 = c.S0 + 136;
                c.A2 = a.ReadU32((c.S0 + 0x01A8));
                c.A3 = 0x1;
                c.RA = 0x8007BA68;
                func_80073224(c, m);

            }
            c.RA = a.ReadU32((c.SP + 0x001C));
            c.S0 = a.ReadU32((c.SP + 0x0018));
            c.SP = c.SP + 0x20;
        }

        /// <summary>
        /// Calls func_80046D74(2,1) only when the halfword at [GP+0x554] equals 1 and the signed
        /// byte at shared+0x5C equals 1. Certain pointer and value tests between them can skip the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007BA78(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            bool skip = false;

            // A0 points at a record whose first halfword selects the path. Any value other than 1
            // returns without further reads.
            c.A0 = a.ReadU32((c.GP + 0x0554));
            c.SP = c.SP - 0x18;
            a.WriteU32((c.SP + 0x0010), c.RA);
            c.V1 = a.ReadU16((c.A0 + 0x0));
            c.V0 = 0x1;
            // The word at record+4 is compared with the word at offset 0x530 of the structure at
            // [GP+0x568]. If they match, the extra checks are skipped and only the shared+0x5C
            // test remains.
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32((c.GP + 0x0568));
                c.V1 = a.ReadU32((c.A0 + 0x0004));
                c.A0 = a.ReadU32((c.V0 + 0x0530));
                // If the entry's word at 0x3C matches that value, the extra checks are skipped as
                // well.
                if (c.V1 != c.A0)
                {
                    c.V0 = a.ReadU32((c.V1 + 0x003C));
                    if (c.V0 != c.A0)
                    {
                        // Otherwise the call is allowed only when the halfword at offset 4 of the
                        // entry's sub-structure (entry+0xC) equals 0xF. The byte at offset 6 of
                        // the structure at shared+0xC must also be zero.
                        c.V0 = a.ReadU32((c.V1 + 0x000C));
                        c.V1 = a.ReadU16((c.V0 + 0x0004));
                        c.V0 = 0xF;
                        if (c.V1 != c.V0)
                        {
                            skip = true;
                        }
                        else
                        {
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32((c.V0 + 0x00A4));
                            c.V0 = a.ReadU32((c.V0 + 0x000C));
                            c.V0 = a.ReadU8((c.V0 + 0x0006));
                            if (c.V0 != 0)
                            {
                                skip = true;
                            }
                        }
                    }
                }
                // skip starts false, so every path that did not set it reaches this test.
                if (!skip)
                {
                    c.V0 = 0x1F800000;
                    c.V0 = a.ReadU32((c.V0 + 0x00A4));
                    // The byte is sign-extended before the compare, so only a stored value of 1
                    // matches; 0xFF reads as -1.
                    c.V1 = (uint)(sbyte)a.ReadU8((c.V0 + 0x005C));
                    c.V0 = 0x1;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 0x2;
                    }
                    else
                    {
                        // V0 is still 1 from the compare, so func_80046D74 gets A0=2 and A1=1.
                        c.A0 = 0x2;
                        c.A1 = c.V0;
                        c.RA = 0x8007BB1C;
                        func_80046D74(c, m);

                    }
                }
            }
            c.RA = a.ReadU32((c.SP + 0x0010));
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Sets bit 0x100 in the halfword at offset 0xA of the structure reached through
        /// shared+0x70. It then passes each nonzero handle at object+0x1CC and object+0x1D0 to
        /// func_800A4B5C. The handle fields are not cleared here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007BB2C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V1 = 0x1F800000;
            c.V1 = a.ReadU32((c.V1 + 0x00A4));
            c.SP = c.SP - 0x18;
            a.WriteU32((c.SP + 0x0014), c.RA);
            a.WriteU32((c.SP + 0x0010), c.S0);
            // The OR keeps the other bits, including the 0x40 bit that func_8007B9D4 and
            // func_8007B80C set.
            c.V0 = a.ReadU32((c.V1 + 0x0070));
            c.A0 = a.ReadU32((c.V0 + 0));
            c.V0 = a.ReadU16((c.A0 + 0x000A));
            c.S0 = a.ReadU32((c.V1 + 0x0090));
            c.V0 = c.V0 | 0x0100;
            a.WriteU16((c.A0 + 0xA), (ushort)c.V0);
            // A zero handle is skipped, so after func_8007B80C clears both fields this method only
            // sets the flag.
            c.A0 = a.ReadU32((c.S0 + 0x01CC));
            if (c.A0 != 0)
            {
                c.RA = 0x8007BB78;
                func_800A4B5C(c, m);

            }
            c.A0 = a.ReadU32((c.S0 + 0x01D0));
            if (c.A0 != 0)
            {
                c.RA = 0x8007BB90;
                func_800A4B5C(c, m);

            }
            c.RA = a.ReadU32((c.SP + 0x0014));
            c.S0 = a.ReadU32((c.SP + 0x0010));
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Passes the word at object+0x1A8 to func_80072D64. func_8007BA08 passes the same field to
        /// func_80073224.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007BBA0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((c.V0 + 0x00A4));
            c.SP = c.SP - 0x18;
            a.WriteU32((c.SP + 0x0010), c.RA);
            c.V0 = a.ReadU32((c.V0 + 0x0090));
            // The object pointer is held in V0 rather than S0, so no callee-saved register needs
            // saving; only RA goes on the stack.
            c.A0 = a.ReadU32((c.V0 + 0x01A8));
            c.RA = 0x8007BBC4;
            func_80072D64(c, m);

            c.RA = a.ReadU32((c.SP + 0x0010));
            c.SP = c.SP + 0x18;
        }

        /// <summary>
        /// Rebuilds derived points for A0 quads. Each quad is four byte indices read from the table
        /// at 0x800DDC80, and each index selects an 8-byte point at object+40+8*index. For each
        /// quad the method builds two edge vectors from its first point, combines them with
        /// func_800A88F0 into a vector quartered by shifting, and takes the average of the four
        /// points. Each of the four points then gets a derived vector, centroid minus point plus
        /// the quartered vector, written through func_800A4B88 to object+136+8*slot. Here slot runs
        /// 4*quad..4*quad+3, so A0 quads fill 4*A0 entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8007BBD4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32((c.V0 + 0x00A4));
            c.SP = c.SP - 0x80;
            a.WriteU32((c.SP + 0x0074), c.S7);
            // S7 keeps the quad count for the whole loop. S1..S7 are callee-saved, so all of them
            // go into the 0x80-byte frame first and are restored at the end.
            c.S7 = c.A0;
            a.WriteU32((c.SP + 0x0068), c.S4);
            a.WriteU32((c.SP + 0x0078), c.RA);
            a.WriteU32((c.SP + 0x0070), c.S6);
            a.WriteU32((c.SP + 0x006C), c.S5);
            a.WriteU32((c.SP + 0x0064), c.S3);
            a.WriteU32((c.SP + 0x0060), c.S2);
            a.WriteU32((c.SP + 0x005C), c.S1);
            a.WriteU32((c.SP + 0x0058), c.S0);
            c.S2 = a.ReadU32((c.V0 + 0x0090));
            // A count of zero skips the loop entirely. The outer loop tests only at its bottom, so
            // without this check it would run before the compare.
            if (c.S7 == 0)
            {
                c.S4 = 0x0;
            }
            else
            {
                c.S4 = 0x0;
                // 0x800E0000 - 9088 = 0x800DDC80, the index table base. S5 = SP+0x40 holds the
                // combined vector, S3 = SP+0x20 is scratch, and S1 is the byte offset of the
                // current quad, advancing by 4.
                c.V0 = 0x800E0000;
                c.S6 = c.V0 - 9088;
                c.S5 = c.SP + 64;
                c.S3 = c.SP + 32;
                c.S1 = c.S4;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The interrupt poll runs at the top of every pass of both loops, before any
                    // memory is touched.
                    c.V0 = c.S1 + c.S6;
                    c.A2 = a.ReadU8((c.V0 + 0x0000));
                    // Each index byte is scaled by 8 and offset by 40 into the object. Index 3
                    // gives object+64. The four pointers go to SP+0x10..0x1C for the inner loop.
                    c.A2 = c.A2 << 3;
                    c.A2 = c.A2 + 40;
                    c.A2 = c.S2 + c.A2;
                    a.WriteU32((c.SP + 0x0010), c.A2);
                    c.A0 = a.ReadU8((c.V0 + 0x0001));
                    c.A0 = c.A0 << 3;
                    c.A0 = c.A0 + 40;
                    c.A0 = c.S2 + c.A0;
                    a.WriteU32((c.SP + 0x0014), c.A0);
                    c.A1 = a.ReadU8((c.V0 + 0x0002));
                    c.A1 = c.A1 << 3;
                    c.A1 = c.A1 + 40;
                    c.A1 = c.S2 + c.A1;
                    a.WriteU32((c.SP + 0x0018), c.A1);
                    c.V0 = a.ReadU8((c.V0 + 0x0003));
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + 40;
                    c.V0 = c.S2 + c.V0;
                    a.WriteU32((c.SP + 0x001C), c.V0);
                    // Edge vectors from the first point: SP+0x20..0x28 = p1 - p0 and SP+0x30..0x38
                    // = p2 - p0, each from sign-extended 16-bit components. p3 is not used here.
                    c.V0 = (uint)(short)a.ReadU16((c.A0 + 0x0000));
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0000));
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0020), c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A0 + 0x0002));
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0002));
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0024), c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A0 + 0x0004));
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0004));
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0028), c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A1 + 0x0000));
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0000));
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0030), c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A1 + 0x0002));
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0002));
                    c.A0 = c.SP + 32;
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0034), c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A1 + 0x0004));
                    c.A1 = c.SP + 48;
                    c.V1 = (uint)(short)a.ReadU16((c.A2 + 0x0004));
                    c.A2 = c.S5;
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32((c.SP + 0x0038), c.V0);
                    // func_800A88F0 is called with the two edges (A0=SP+0x20, A1=SP+0x30) and
                    // A2=SP+0x40. Its three results are read from SP+0x40..0x48 afterwards.
                    c.RA = 0x8007BD0C;
                    func_800A88F0(c, m);

                    c.A0 = c.S5;
                    c.A1 = c.S5;
                    // Each component is arithmetically shifted right by 2, a signed quarter; -7
                    // becomes -2.
                    c.V0 = a.ReadU32((c.SP + 0x0040));
                    c.V1 = a.ReadU32((c.SP + 0x0048));
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU32((c.SP + 0x0040), c.V0);
                    c.V0 = a.ReadU32((c.SP + 0x0044));
                    c.V1 = (uint)((int)c.V1 >> 2);
                    a.WriteU32((c.SP + 0x0048), c.V1);
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU32((c.SP + 0x0044), c.V0);
                    c.RA = 0x8007BD3C;
                    // The same SP+0x40 address is passed in both A0 and A1.
                    func_800A4B9C(c, m);

                    // The point pointers are reloaded from the stack, because A0..A3 were
                    // overwritten by the calls.
                    c.A3 = a.ReadU32((c.SP + 0x0010));
                    c.T0 = a.ReadU32((c.SP + 0x0014));
                    c.A1 = a.ReadU32((c.SP + 0x0018));
                    c.V0 = (uint)(short)a.ReadU16((c.A3 + 0x0000));
                    c.V1 = (uint)(short)a.ReadU16((c.T0 + 0x0000));
                    c.A2 = a.ReadU32((c.SP + 0x001C));
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16((c.A1 + 0x0000));
                    c.A0 = (uint)(short)a.ReadU16((c.A2 + 0x0000));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    // Averages the four points per component by summing sign-extended halves and
                    // shifting right by 2. Points with x of 10, 20, 30 and 41 give 101 >> 2 = 25.
                    // The three averages are kept as halves at SP+0x50..0x54.
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU16((c.SP + 0x0050), (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A3 + 0x0002));
                    c.V1 = (uint)(short)a.ReadU16((c.T0 + 0x0002));
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16((c.A1 + 0x0002));
                    c.A0 = (uint)(short)a.ReadU16((c.A2 + 0x0002));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU16((c.SP + 0x0052), (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16((c.A3 + 0x0004));
                    c.V1 = (uint)(short)a.ReadU16((c.T0 + 0x0004));
                    c.S0 = 0x0;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)(short)a.ReadU16((c.A1 + 0x0004));
                    c.A0 = (uint)(short)a.ReadU16((c.A2 + 0x0004));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    a.WriteU16((c.SP + 0x0054), (ushort)c.V0);
                    // S0 counts the quad's four points (0..3); V0 = S0*4 is the offset of that
                    // point's pointer in SP+0x10..0x1C.
                    c.V0 = c.S0 << 2;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // SP+0x20..0x28 becomes centroid minus the current point, with the
                        // centroid halves sign-extended first.
                        c.A1 = c.SP + 16;
                        c.A1 = c.A1 + c.V0;
                        c.V1 = a.ReadU32((c.A1 + 0x0000));
                        c.V0 = (uint)(short)a.ReadU16((c.SP + 0x0050));
                        c.V1 = (uint)(short)a.ReadU16((c.V1 + 0x0000));
                        c.V0 = c.V0 - c.V1;
                        a.WriteU32((c.SP + 0x0020), c.V0);
                        c.V1 = a.ReadU32((c.A1 + 0x0000));
                        c.V0 = (uint)(short)a.ReadU16((c.SP + 0x0052));
                        c.V1 = (uint)(short)a.ReadU16((c.V1 + 0x0002));
                        c.A0 = c.S3;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU32((c.SP + 0x0024), c.V0);
                        c.V1 = a.ReadU32((c.A1 + 0x0000));
                        c.V0 = (uint)(short)a.ReadU16((c.SP + 0x0054));
                        c.V1 = (uint)(short)a.ReadU16((c.V1 + 0x0004));
                        c.A1 = c.S3;
                        c.V0 = c.V0 - c.V1;
                        a.WriteU32((c.SP + 0x0028), c.V0);
                        // SP+0x20 is passed in both A0 and A1, as with the call on the combined
                        // vector above.
                        c.RA = 0x8007BE18;
                        func_800A4B9C(c, m);

                        c.A0 = c.S3;
                        // The output slot uses S0 before it is incremented: the quad's byte offset
                        // S1 (4*quad) plus the point number. With S1=8 and S0=2, the slot is 10
                        // and the address is object+136+80.
                        c.A1 = c.S1 + c.S0;
                        c.A1 = c.A1 << 3;
                        c.A1 = c.A1 + 136;
                        c.A1 = c.S2 + c.A1;
                        c.S0 = c.S0 + 1;
                        c.V0 = a.ReadU32((c.SP + 0x0020));
                        c.V1 = a.ReadU32((c.SP + 0x0040));
                        c.A2 = a.ReadU32((c.SP + 0x0044));
                        c.A3 = a.ReadU32((c.SP + 0x0048));
                        // Adds the quartered combined vector from SP+0x40..0x48 to each component,
                        // so every point in the quad gets the same shared term.
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32((c.SP + 0x0020), c.V0);
                        c.V0 = a.ReadU32((c.SP + 0x0024));
                        c.V1 = a.ReadU32((c.SP + 0x0028));
                        c.V0 = c.V0 + c.A2;
                        c.V1 = c.V1 + c.A3;
                        a.WriteU32((c.SP + 0x0024), c.V0);
                        a.WriteU32((c.SP + 0x0028), c.V1);
                        c.RA = 0x8007BE64;
                        // func_800A4B88 receives SP+0x20 in A0 and the output entry in A1.
                        func_800A4B88(c, m);

                        // Unsigned compare: the inner loop ends after exactly four points.
                        c.V0 = (uint)(c.S0 < 4 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V0 = c.S0 << 2;
                    }
                    c.V0 = c.S0 << 2;
                    c.S4 = c.S4 + 1;
                    // The quad counter S4 is compared unsigned against the count. A count of 8
                    // gives 8 passes and writes 32 entries at object+136.
                    c.V0 = (uint)(c.S4 < c.S7 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 + 4;
                }
                c.S1 = c.S1 + 4;
            }
            // Restores RA and S0..S7 from the frame and releases the 0x80 bytes. No return value
            // is set in V0.
            c.RA = a.ReadU32((c.SP + 0x0078));
            c.S7 = a.ReadU32((c.SP + 0x0074));
            c.S6 = a.ReadU32((c.SP + 0x0070));
            c.S5 = a.ReadU32((c.SP + 0x006C));
            c.S4 = a.ReadU32((c.SP + 0x0068));
            c.S3 = a.ReadU32((c.SP + 0x0064));
            c.S2 = a.ReadU32((c.SP + 0x0060));
            c.S1 = a.ReadU32((c.SP + 0x005C));
            c.S0 = a.ReadU32((c.SP + 0x0058));
            c.SP = c.SP + 0x80;
        }
    }
}
