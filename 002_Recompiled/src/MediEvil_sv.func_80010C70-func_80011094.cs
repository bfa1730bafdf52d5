/*
 * Updates an object found through the word at 528482304 + 0xa4, together with a record that object
 * points to at +0x90. func_80011094 sets it up: it stores two values from func_800A43B8, reduced
 * by 300 and by 30, and fills a block at the object's +0x8c. func_80010CF8_sv counts the record's
 * halfword at +2 down. While that counter is positive, it places five parts using a lookup table
 * at 2148401152 + 0x11e0, indexed from the object's field 0x62 and a phase that steps by 0x333.
 * func_80010D94_sv and func_80010DD8_sv split that same loop body into dispatch entries, and both
 * depend on the frame and registers func_80010CF8_sv sets up. func_80010F2C and func_80010C70 test
 * state reached from 2148466688 - 0x24cc and -0x24d8, then issue calls with fixed codes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_sv
    {
        /// <summary>
        /// Reads a pointer P from 2148466688 - 0x24d8. If P's halfword is 1 and P+4 equals word
        /// +0x530 of the object at 2148466688 - 0x24cc, it calls func_80046D74(15, 1) and skips the
        /// rest. Otherwise it calls func_80048548(35, 1) only when P's halfword is 1, and then
        /// calls func_80047210 with A0 = 35.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C70(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            bool handled = false;

            c.V0 = 2148466688;
            c.A0 = memory.ReadU32(c.V0 - 0x24D8);
            // Opens a 0x18-byte frame that saves only RA, at SP+0x10; RA is reloaded from there
            // before SP is popped.
            c.SP -= 0x18;
            memory.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = memory.ReadU16(c.A0);
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
                c.V0 = 2148466688;
            }
            else {
                c.V0 = 2148466688;
                c.V0 = 2148466688;
                c.V0 = memory.ReadU32(c.V0 - 0x24cc);
                c.V1 = memory.ReadU32(c.A0 + 0x4);
                c.V0 = memory.ReadU32(c.V0 + 0x530);
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688;
                }
                else {
                    c.V0 = 2148466688;
                    c.A0 = 15;
                    c.A1 = 1;
                    // RA is set to this call site's return address in guest space before each
                    // call, so callees see the value they expect.
                    c.RA = 2147552440;
                    MediEvil_game.func_80046D74(c, m);
                    handled = true;
                }
            }
            // Every path into this block reloads V0 with 2148466688 on the mismatch arms, so the
            // pointer at -0x24d8 is fetched again here rather than reused from A0.
            if (!handled) {
                c.V0 = memory.ReadU32(c.V0 - 0x24D8);
                c.V1 = memory.ReadU16(c.V0);
                c.V0 = 0x1;
                if (c.V1 != c.V0) {
                    c.A0 = 35;
                }
                else {
                    c.A0 = 35;
                    c.A1 = c.V0;
                    c.RA = 2147552480;
                    MediEvil_game.func_80048548(c, m);
                }
                // Reached with A0 = 35 whether or not func_80048548 ran; A1 is not reloaded before
                // this call.
                c.RA = 2147552488;
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// Decrements the 16-bit counter at record+2, where record is word +0x90 of the object at
        /// 528482304 + 0xa4, and stores the new value on both arms. If the counter was positive
        /// before the decrement, it repositions five parts. Otherwise it calls func_80046D74(1, 1),
        /// sets bit 0x100 in halfword +0xa of five linked objects and zeroes record+0xe0. Returns 0
        /// in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CF8_sv(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.A0 = 528482304;
            c.V0 = memory.ReadU32(c.A0 + 0xa4);
            // The 0x48-byte frame holds RA and S0-S5 at SP+0x28..0x40, a three-word position at
            // SP+0x10..0x18 and three halfwords at SP+0x20..0x24. func_80010D94_sv and
            // func_80010DD8_sv rely on this same layout.
            c.SP -= 0x48;
            memory.WriteU32(c.SP + 0x40, c.RA);
            memory.WriteU32(c.SP + 0x3c, c.S5);
            memory.WriteU32(c.SP + 0x38, c.S4);
            memory.WriteU32(c.SP + 0x34, c.S3);
            memory.WriteU32(c.SP + 0x30, c.S2);
            memory.WriteU32(c.SP + 0x2c, c.S1);
            memory.WriteU32(c.SP + 0x28, c.S0);
            c.S3 = memory.ReadU32(c.V0 + 0x90);
            c.V0 = memory.ReadU16(c.S3 + 0x2);
            c.S2 = 0;
            c.V1 = c.V0 - 0x1;
            // Moving the halfword into the top 16 bits turns the signed test into a test of the
            // counter as a signed 16-bit value. 0x0003 becomes 0x00030000 and passes; 0 and
            // anything from 0x8000 to 0xffff go to the else arm.
            c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
            if ((int)c.V0 > 0) {
                // The decrement is stored on both arms. A counter at 0 therefore becomes 0xffff
                // and stays on the non-positive path.
                memory.WriteU16(c.S3 + 0x2, (ushort)c.V1);
                // S0 counts parts 0 to 4 and S1 walks the record in 0x20-byte strides. S2 is the
                // phase, starting at 0. S4 is the lookup table base and S5 keeps the base address
                // across calls.
                c.S0 = 0;
                c.S5 = c.A0;
                c.V0 = 2148401152;
                c.S4 = c.V0 + 0x11e0;
                c.S1 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // func_8003B394 gets the object and two zero arguments. Words +0x14, +0x18 and
                    // +0x1c of the pointer it returns in V0 are copied to SP+0x10..0x18 as the
                    // starting position.
                    c.A1 = 0;
                    c.A0 = memory.ReadU32(c.S5 + 0xa4);
                    c.A2 = c.A1;
                    c.RA = 2147552676;
                    MediEvil_game.func_8003B394(c, m);
                    c.V1 = memory.ReadU32(c.V0 + 0x14);
                    c.A3 = memory.ReadU32(c.S5 + 0xa4);
                    memory.WriteU32(c.SP + 0x10, c.V1);
                    c.A0 = memory.ReadU32(c.V0 + 0x18);
                    memory.WriteU32(c.SP + 0x14, c.A0);
                    c.A2 = memory.ReadU32(c.V0 + 0x1c);
                    // A1 is the phase sign-extended from its low 16 bits. The phases here are 0,
                    // 819, 1638, 2457 and 3276, all below 0x8000, so A1 equals S2.
                    c.A1 = (uint)((c.S2 & 0xffffu) << (0x10));
                    memory.WriteU32(c.SP + 0x18, c.A2);
                    // The index (field 0x62 * 64 + phase) & 0xfff picks one of 4096 four-byte
                    // entries. The signed halfword there, shifted right by 7 through the <<16 and
                    // >>23 pair, is added to the first word. Example: field 0x62 = 2 and phase 819
                    // give index 947, offset 3788, and an entry of 0x0400 adds 8.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
                    c.A1 = (uint)((int)c.A1 >> 0x10);
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 & 0xfff;
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
                    c.V0 = c.V0 + c.S4;
                    c.V0 = memory.ReadU16(c.V0);
                    c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
                    c.V0 = (uint)((int)c.V0 >> 0x17);
                    c.V1 = c.V1 + c.V0;
                    memory.WriteU32(c.SP + 0x10, c.V1);
                    // The second word uses field 0x62 * 128 instead of * 64. It subtracts 0x20
                    // plus the signed entry shifted right by 9, so an entry of 0x0400 lowers the
                    // word by 0x22.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x7));
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 & 0xfff;
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
                    c.V0 = c.V0 + c.S4;
                    c.V0 = memory.ReadU16(c.V0);
                    c.A0 = c.A0 - 0x20;
                    c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
                    c.V0 = (uint)((int)c.V0 >> 0x19);
                    c.A0 = c.A0 - c.V0;
                    memory.WriteU32(c.SP + 0x14, c.A0);
                    // The third word adds the signed halfword at +2 of the entry used for the
                    // first word, shifted right by 7.
                    c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
                    c.A0 = c.SP + 0x20;
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 & 0xfff;
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
                    c.V0 = c.V0 + c.S4;
                    c.A1 = (uint)((c.S0 & 0xffffffffu) << (0x5));
                    c.V0 = memory.ReadU16(c.V0 + 0x2);
                    c.A1 = c.A1 + 0x40;
                    // Builds halfwords 0, (phase + field 0x62 * 64) & 0xfff and 0 at SP+0x20.
                    // Field 0x62 is read unsigned here, but after the shift and the 0xfff mask the
                    // low 12 bits are the same either way.
                    memory.WriteU16(c.SP + 0x20, 0x0);
                    c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
                    c.V0 = (uint)((int)c.V0 >> 0x17);
                    c.A2 = c.A2 + c.V0;
                    memory.WriteU32(c.SP + 0x18, c.A2);
                    c.V0 = memory.ReadU16(c.A3 + 0x62);
                    c.A1 = c.S3 + c.A1;
                    memory.WriteU16(c.SP + 0x24, 0x0);
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
                    c.V0 = c.S2 + c.V0;
                    c.V0 = c.V0 & 0xfff;
                    memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    // func_800A7A3C receives A0 = SP+0x20 and A1 = record + 0x40 + part * 32,
                    // which is this part's 32-byte slot.
                    c.RA = 2147552908;
                    MediEvil_game.func_800A7A3C(c, m);
                    // The next phase is phase + 0x333 (819), so five steps run from 0 to 3276,
                    // just short of the 0x1000 wrap.
                    c.A1 = c.S2 + 0x333;
                    // Word +0x14 of the pointer at record + 0x18 + part * 4 receives (signed entry
                    // << 4) + 0xc000. Its index (field 0x62 * 128 + new phase) is masked to 0x7ff,
                    // so only the first 2048 entries are reached. Example: an entry of 0x0010
                    // gives 0xc100.
                    c.A0 = c.S0 << 2;
                    c.A0 = c.S3 + c.A0;
                    c.V0 = memory.ReadU32(c.S5 + 0xa4);
                    c.A0 = memory.ReadU32(c.A0 + 0x18);
                    c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x62);
                    c.V0 = (uint)((c.A1 & 0xffff) << (0x10));
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x7));
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 & 0x7ff;
                    c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x2));
                    c.V1 = c.V1 + c.S4;
                    c.V0 = (uint)(short)memory.ReadU16(c.V1);
                    c.V1 = 0xc000;
                    c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x4));
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU32(c.A0 + 0x14, c.V0);
                    // The adjusted position is written to S1+0x54..0x5c, which is +0x14..+0x1c of
                    // the same slot that was passed to func_800A7A3C.
                    c.V0 = memory.ReadU32(c.SP + 0x10);
                    memory.WriteU32(c.S1 + 0x54, c.V0);
                    c.V0 = memory.ReadU32(c.SP + 0x14);
                    c.S2 = c.A1;
                    memory.WriteU32(c.S1 + 0x58, c.V0);
                    c.V0 = memory.ReadU32(c.SP + 0x18);
                    c.S0 = c.S0 + 0x1;
                    memory.WriteU32(c.S1 + 0x5c, c.V0);
                    c.V0 = (int)c.S0 < 0x5 ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S1 = c.S1 + 0x20;
                }
                c.S1 = c.S1 + 0x20;
            } else {
                // This arm runs when the counter is not positive. After func_80046D74(1, 1), it
                // sets bit 0x100 in halfword +0xa of each object pointed to by the five words at
                // record+4..record+0x14.
                memory.WriteU16(c.S3 + 0x2, (ushort)c.V1);
                c.A0 = 0x1;
                c.A1 = c.A0;
                c.RA = 2147552588;
                MediEvil_game.func_80046D74(c, m);
                c.S0 = 0;
                c.A0 = c.S3;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.A0 + 0x4);
                    c.V1 = memory.ReadU16(c.V0 + 0xa);
                    c.S0 = c.S0 + 0x1;
                    c.V1 = c.V1 | 0x100;
                    memory.WriteU16(c.V0 + 0xa, (ushort)c.V1);
                    c.V0 = (int)c.S0 < 0x5 ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = c.A0 + 0x4;
                }
                c.A0 = c.A0 + 0x4;
                // record+0xe0 is cleared only on this exhausted path.
                memory.WriteU32(c.S3 + 0xe0, 0);
            }
            // Restores S0-S5 and RA from the frame, sets V0 to 0 and pops 0x48 bytes.
            c.RA = memory.ReadU32(c.SP + 0x40);
            c.S5 = memory.ReadU32(c.SP + 0x3c);
            c.S4 = memory.ReadU32(c.SP + 0x38);
            c.S3 = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2c);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.V0 = 0;
            c.SP += 0x48;
        }

        /// <summary>
        /// Runs the first half of func_80010CF8_sv's loop body as a separate entry, using the same
        /// return address for func_8003B394. It expects S0, S2, S5 and the 0x48-byte frame to be
        /// set already. It leaves field 0x62 * 64 + phase, still unmasked, in V0 and jumps to
        /// 2147552728 (0x80010DD8) through the dispatcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010D94_sv(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.A1 = 0;
            c.A0 = memory.ReadU32(c.S5 + 0xa4);
            c.A2 = c.A1;
            c.RA = 2147552676;
            MediEvil_game.func_8003B394(c, m);
            c.V1 = memory.ReadU32(c.V0 + 0x14);
            c.A3 = memory.ReadU32(c.S5 + 0xa4);
            memory.WriteU32(c.SP + 0x10, c.V1);
            c.A0 = memory.ReadU32(c.V0 + 0x18);
            memory.WriteU32(c.SP + 0x14, c.A0);
            c.A2 = memory.ReadU32(c.V0 + 0x1c);
            c.A1 = (uint)((c.S2 & 0xffffu) << (0x10));
            memory.WriteU32(c.SP + 0x18, c.A2);
            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
            c.A1 = (uint)((int)c.A1 >> 0x10);
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
            c.V0 = c.V0 + c.A1;
            // On this hand-off, V1, A0 and A2 hold the three position words, A1 the sign-extended
            // phase and A3 the object.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147552728u);
        }

        /// <summary>
        /// Finishes one loop iteration starting from the unmasked index in V0. It repeats the table
        /// arithmetic, the func_800A7A3C call and the slot stores. It also expects S1, S3 and S4 as
        /// func_80010CF8_sv sets them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8_sv(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.V0 = c.V0 & 0xfff;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
            c.V0 = c.V0 + c.S4;
            c.V0 = memory.ReadU16(c.V0);
            c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
            c.V0 = (uint)((int)c.V0 >> 0x17);
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.SP + 0x10, c.V1);
            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x7));
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 & 0xfff;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
            c.V0 = c.V0 + c.S4;
            c.V0 = memory.ReadU16(c.V0);
            c.A0 = c.A0 - 0x20;
            c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
            c.V0 = (uint)((int)c.V0 >> 0x19);
            c.A0 = c.A0 - c.V0;
            memory.WriteU32(c.SP + 0x14, c.A0);
            c.V0 = (uint)(short)memory.ReadU16(c.A3 + 0x62);
            c.A0 = c.SP + 0x20;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 & 0xfff;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x2));
            c.V0 = c.V0 + c.S4;
            c.A1 = (uint)((c.S0 & 0xffffffffu) << (0x5));
            c.V0 = memory.ReadU16(c.V0 + 0x2);
            c.A1 = c.A1 + 0x40;
            memory.WriteU16(c.SP + 0x20, 0x0);
            c.V0 = (uint)((c.V0 & 0xffff) << (0x10));
            c.V0 = (uint)((int)c.V0 >> 0x17);
            c.A2 = c.A2 + c.V0;
            memory.WriteU32(c.SP + 0x18, c.A2);
            c.V0 = memory.ReadU16(c.A3 + 0x62);
            c.A1 = c.S3 + c.A1;
            memory.WriteU16(c.SP + 0x24, 0x0);
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x6));
            c.V0 = c.S2 + c.V0;
            c.V0 = c.V0 & 0xfff;
            memory.WriteU16(c.SP + 0x22, (ushort)c.V0);
            c.RA = 2147552908;
            MediEvil_game.func_800A7A3C(c, m);
            c.A1 = c.S2 + 0x333;
            c.A0 = c.S0 << 2;
            c.A0 = c.S3 + c.A0;
            c.V0 = memory.ReadU32(c.S5 + 0xa4);
            c.A0 = memory.ReadU32(c.A0 + 0x18);
            c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x62);
            c.V0 = (uint)((c.A1 & 0xffff) << (0x10));
            c.V0 = (uint)((int)c.V0 >> 0x10);
            c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x7));
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 & 0x7ff;
            c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x2));
            c.V1 = c.V1 + c.S4;
            c.V0 = (uint)(short)memory.ReadU16(c.V1);
            c.V1 = 0xc000;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x4));
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.A0 + 0x14, c.V0);
            c.V0 = memory.ReadU32(c.SP + 0x10);
            memory.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = memory.ReadU32(c.SP + 0x14);
            c.S2 = c.A1;
            memory.WriteU32(c.S1 + 0x58, c.V0);
            c.V0 = memory.ReadU32(c.SP + 0x18);
            c.S0 = c.S0 + 0x1;
            memory.WriteU32(c.S1 + 0x5c, c.V0);
            c.V0 = (int)c.S0 < 0x5 ? 1u : 0u;
            // While fewer than five parts are done, S1 moves to the next slot and control returns
            // to 2147552660 (0x80010D94). The immediate return means the epilogue below runs only
            // after the fifth part.
            if (c.V0 != 0) {
                c.S1 = c.S1 + 0x20;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147552660u);
                return;
            }
            c.S1 = c.S1 + 0x20;
            c.RA = memory.ReadU32(c.SP + 0x40);
            c.S5 = memory.ReadU32(c.SP + 0x3c);
            c.S4 = memory.ReadU32(c.SP + 0x38);
            c.S3 = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2c);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.V0 = 0;
            c.SP += 0x48;
        }

        /// <summary>
        /// Keeps a flag at record+0xe4 that is 1 when the object matches the entry reached from
        /// 2148466688 - 0x24cc, directly or through that entry's table. It calls func_80048548(129,
        /// 1) only when the flag goes from 0 to 1. Before that, it may fill record+0xe8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010F2C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.SP -= 0x28;
            memory.WriteU32(c.SP + 0x20, c.S2);
            c.S2 = 528482304;
            c.V0 = memory.ReadU32(c.S2 + 0xa4);
            memory.WriteU32(c.SP + 0x24, c.RA);
            memory.WriteU32(c.SP + 0x1c, c.S1);
            memory.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 0x90);
            // A value of 0xffffffff at record+0xe8 lets func_800A43B8 be consulted. The request
            // goes ahead only when the result's low six bits are zero.
            c.V1 = memory.ReadU32(c.S0 + 0xe8);
            c.V0 = 0xffffffff;
            if (c.V1 != c.V0) {
                c.S1 = 0;
            }
            else {
                c.S1 = 0;
                c.RA = 2147553128;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x3f;
                if (c.V0 != 0) {
                    c.V0 = 0xf;
                }
                else {
                    c.V0 = 0xf;
                    c.A2 = memory.ReadU32(c.S2 + 0xa4);
                    // The object's byte +0x5c is read signed, and a value of 15 skips the request.
                    c.V1 = (uint)(sbyte)memory.ReadU8(c.A2 + 0x5c);
                    if (c.V1 == c.V0) {
                        c.A0 = 0x9b;
                    }
                    else {
                        // func_80066E28 gets 0x9b, 0, object+0x24, the address of record+0xe8 and
                        // a zero fifth argument at SP+0x10. Its return value overwrites the
                        // 0xffffffff at record+0xe8.
                        c.A0 = 0x9b;
                        c.A1 = c.S1;
                        c.A2 = c.A2 + 0x24;
                        c.A3 = c.S0 + 0xe8;
                        memory.WriteU32(c.SP + 0x10, 0);
                        c.RA = 2147553184;
                        MediEvil_game.func_80066E28(c, m);
                        memory.WriteU32(c.S0 + 0xe8, c.V0);
                    }
                }
            }
            // func_8003E824 is called on every path before the match test.
            c.RA = 2147553196;
            MediEvil_game.func_8003E824(c, m);
            c.V0 = 528482304;
            c.A2 = memory.ReadU32(c.V0 + 0xa4);
            // V1 is word +4 of the block at object+0x7c. If bit 0 of its halfword +0xae is set, S1
            // stays 0 and the flag clears.
            c.V0 = memory.ReadU32(c.A2 + 0x7c);
            c.V1 = memory.ReadU32(c.V0 + 0x4);
            c.V0 = memory.ReadU16(c.V1 + 0xae);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) {
                c.V0 = 1;
            }
            else {
                c.V0 = 1;
                c.V0 = 2148466688;
                c.V0 = memory.ReadU32(c.V0 - 0x24cc);
                // A direct match is when V1's word +0xa8 equals word +0x530 of the object at
                // 2148466688 - 0x24cc.
                c.V1 = memory.ReadU32(c.V1 + 0xa8);
                c.A1 = memory.ReadU32(c.V0 + 0x530);
                bool matched = c.V1 == c.A1;
                if (!matched) {
                    // Otherwise it scans that entry's table. The count is halfword +0x46 of the
                    // object at entry+8, and elements start at word +4 of the block at entry+0x7c,
                    // 0x60 bytes apart. An element matches when its +0x48 word is this object and
                    // its +0x4c halfword is 1; a count of 0 means no match.
                    c.V0 = memory.ReadU32(c.A1 + 0x8);
                    c.V1 = memory.ReadU32(c.A1 + 0x7c);
                    c.V0 = memory.ReadU16(c.V0 + 0x46);
                    c.V1 = memory.ReadU32(c.V1 + 0x4);
                    if (c.V0 == 0) {
                        c.A0 = 0;
                    }
                    else {
                        c.A0 = 0;
                        c.A3 = 1;
                        c.A1 = c.V0;
                        c.V1 = c.V1 + 0x4c;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = memory.ReadU32(c.V1 - 0x4);
                            if (c.V0 == c.A2) {
                                c.V0 = memory.ReadU16(c.V1);
                                if (c.V0 == c.A3) {
                                    matched = true;
                                    break;
                                }
                            }
                            c.A0 = c.A0 + 0x1;
                            // The unsigned index check ends the scan after exactly count elements.
                            c.V0 = c.A0 < c.A1 ? 1u : 0u;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.V1 = c.V1 + 0x60;
                        }
                        if (!matched) {
                            c.V1 = c.V1 + 0x60;
                        }
                    }
                }
                if (matched) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S1 = 1;
                }
                c.V0 = 1;
            }
            // The call is made only on the rising edge, when S1 is 1 and the stored flag is still
            // 0.
            if (c.S1 == c.V0) {
                c.V0 = memory.ReadU32(c.S0 + 0xe4);
                if (c.V0 != 0) {
                    c.A0 = 129;
                }
                else {
                    c.A0 = 129;
                    c.A1 = 1;
                    c.RA = 2147553400;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // The new flag is stored on every path, so it drops to 0 when bit 0 is set or nothing
            // matched.
            memory.WriteU32(c.S0 + 0xe4, c.S1);
            c.RA = memory.ReadU32(c.SP + 0x24);
            c.S2 = memory.ReadU32(c.SP + 0x20);
            c.S1 = memory.ReadU32(c.SP + 0x1c);
            c.S0 = memory.ReadU32(c.SP + 0x18);
            c.SP += 0x28;
        }

        /// <summary>
        /// Sets up the object at 528482304 + 0xa4 and its block at +0x8c, with S1 holding the
        /// descriptor pointer from the object's +8 word. After func_80047FC8 and func_80046D74(1,
        /// 1), it reduces two results of func_800A43B8 and stores them. It then fills the block
        /// from constants, descriptor fields and the same lookup table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011094(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            c.SP -= 0x20;
            memory.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 528482304;
            c.V0 = memory.ReadU32(c.S0 + 0xa4);
            memory.WriteU32(c.SP + 0x1c, c.RA);
            memory.WriteU32(c.SP + 0x18, c.S2);
            memory.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = memory.ReadU32(c.V0 + 0x8);
            c.RA = 2147553468;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 2147553480;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147553488;
            MediEvil_game.func_800A43B8(c, m);
            // Multiplying by 0x1b4e81b5, keeping the high word, shifting right by 5 and
            // subtracting the sign bit gives q, the signed quotient by 300. The shifts build 5q,
            // 75q and 300q, and the remainder (-299..299) becomes field 0x62. Example: 1000 gives
            // q = 3 and stores 100.
            c.V1 = 458096640;
            c.V1 = c.V1 | 0x81b5;
            long cpuT9 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)(cpuT9);
            c.HI = (uint)((cpuT9) >> 32);
            c.V1 = (uint)((int)c.V0 >> 0x1f);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 0x5);
            c.A0 = c.A0 - c.V1;
            c.V1 = (uint)((c.A0 & 0xffffffffu) << (0x2));
            c.V1 = c.V1 + c.A0;
            c.A0 = (uint)((c.V1 & 0xffffffffu) << (0x4));
            c.A0 = c.A0 - c.V1;
            c.V1 = memory.ReadU32(c.S0 + 0xa4);
            c.A0 = (uint)((c.A0 & 0xffffffffu) << (0x2));
            c.S2 = memory.ReadU32(c.V1 + 0x90);
            c.V0 = c.V0 - c.A0;
            memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.RA = 2147553556;
            MediEvil_game.func_800A43B8(c, m);
            // 0x88888889 is negative as a signed multiplier, so V0 is added to the high word
            // before the >>4, giving the quotient by 30. The shifts form 30q. Example: 100 gives q
            // = 3 and stores 10 in the record's first halfword.
            c.V1 = 0x88880000;
            c.V1 = c.V1 | 0x8889;
            cpuT9 = (long)((int)c.V0) * (long)((int)c.V1);
            c.LO = (uint)(cpuT9);
            c.HI = (uint)((cpuT9) >> 32);
            c.V1 = (uint)((int)c.V0 >> 0x1f);
            c.A3 = c.HI;
            c.A0 = c.A3 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 0x4);
            c.A0 = c.A0 - c.V1;
            c.V1 = (uint)((c.A0 & 0xffffffffu) << (0x4));
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x1));
            c.A0 = memory.ReadU32(c.S0 + 0xa4);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.S2, (ushort)c.V0);
            // Zeroes words 0, +4 and +0x18 of the block, reloading the block pointer from
            // object+0x8c before each access.
            c.V0 = memory.ReadU32(c.A0 + 0x8c);
            memory.WriteU32(c.V0 + 0x18, 0);
            c.V0 = memory.ReadU32(c.A0 + 0x8c);
            memory.WriteU32(c.V0 + 0x4, 0);
            memory.WriteU32(c.V0, 0);
            c.A1 = memory.ReadU32(c.A0 + 0x8c);
            // func_80068788 receives the descriptor byte +0x5b and the address block+0x1c.
            c.A0 = memory.ReadU8(c.S1 + 0x5b);
            c.A1 = c.A1 + 0x1c;
            c.RA = 2147553656;
            MediEvil_game.func_80068788(c, m);
            // The object pointer is re-read after the call. Then +0x28 gets 0x3e, +0x2c gets 0,
            // +0x30 gets descriptor word +0x64 and +0x34 gets 0xf424.
            c.A2 = memory.ReadU32(c.S0 + 0xa4);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.V0 = 0x3e;
            memory.WriteU32(c.V1 + 0x28, c.V0);
            c.V0 = memory.ReadU32(c.A2 + 0x8c);
            c.A1 = 2148401152;
            memory.WriteU32(c.V0 + 0x2c, 0);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.V0 = memory.ReadU32(c.S1 + 0x64);
            c.A1 = c.A1 + 0x11e0;
            memory.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.V0 = 0xf424;
            memory.WriteU32(c.V1 + 0x34, c.V0);
            // Each descriptor halfword v at +0x5e and +0x60 selects table entry (v >> 1) & 0xfff
            // through the offset (v << 1) & 0x3ffc. The +0x60 entry's halfword fills the high half
            // of block+0x38 and the +0x5e entry's fills the low half. Example: v = 0x0802 gives
            // offset 0x1004, entry 0x401.
            c.V1 = memory.ReadU16(c.S1 + 0x5e);
            c.V0 = memory.ReadU16(c.S1 + 0x60);
            c.V1 = (uint)((c.V1 & 0xffffffffu) << (0x1));
            c.V1 = c.V1 & 0x3ffc;
            c.V0 = (uint)((c.V0 & 0xffffffffu) << (0x1));
            c.V0 = c.V0 & 0x3ffc;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = memory.ReadU16(c.V0);
            c.V0 = memory.ReadU16(c.V1);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.A0 = (uint)((c.A0 & 0xffff) << (0x10));
            c.V0 = c.V0 | c.A0;
            // block+0x3c gets descriptor halfword +0x62 ORed with 19922944 (0x01300000).
            // block+0x40 gets byte +0x5a, and block+0x44 is cleared.
            c.A0 = 19922944;
            memory.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = memory.ReadU16(c.S1 + 0x62);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.V0 = c.V0 | c.A0;
            memory.WriteU32(c.V1 + 0x3c, c.V0);
            c.V1 = memory.ReadU32(c.A2 + 0x8c);
            c.V0 = memory.ReadU8(c.S1 + 0x5a);
            memory.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = memory.ReadU32(c.A2 + 0x8c);
            memory.WriteU32(c.V0 + 0x44, 0);
            // Restores S0-S2 and RA and pops the 0x20-byte frame; V0 is left as set by the last
            // steps.
            c.RA = memory.ReadU32(c.SP + 0x1c);
            c.S2 = memory.ReadU32(c.SP + 0x18);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
    }
}
