/*
 * Projects one point for an object and writes its screen position into a batch of 28-byte
 * primitive packets, then links them into an ordering-table slot. func_800113D8_tl skips
 * everything when the word at A0+4 is zero. Otherwise it loads the rotation and translation into
 * the GTE, runs RTPS, and offsets SXY2 by half of two stored halfwords. It scales three colour
 * bytes and fills each packet with colour and three coordinate pairs. Finally it chains the
 * packets and one extra packet into the OT entry chosen by a shared index. func_80011590_tl
 * repeats the loop and tail and needs the same registers and stack frame already set up.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Hand-translated functions for MediEvil_tl that drive the GTE and
    /// link primitive packets into the ordering table.</summary>
    public static partial class MediEvil_tl
    {
        // ---- 0x800113D8 ----
        // GTE-heavy: loads the world matrix into GTE control registers, runs
        // RTPS, then fills the primitive packets and links them into the OT.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800113D8_tl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 0x30 frame keeps S0, S1, S2 and RA at SP+0x20..0x2C. SP+0x10..0x1B holds locals:
            // a difference vector at 0x10..0x14 and the projected X/Y at 0x18/0x1A.
            c.SP -= 0x30;
            a.WriteU32(c.SP + 0x28, c.S2);
            // S2 keeps the object pointer for the whole function because A0 is reused for other
            // pointers and as an argument.
            c.S2 = c.A0;  // a0 param
            a.WriteU32(c.SP + 0x2C, c.RA);
            a.WriteU32(c.SP + 0x24, c.S1);
            a.WriteU32(c.SP + 0x20, c.S0);
            // A zero word at object+4 skips straight to the epilogue. That word is also the colour
            // multiplier used below.
            c.V0 = a.ReadU32(c.S2 + 0x4);
            if (c.V0 == 0)
            {
                c.S1 = 0x80100000;
            }
            else
            {
                c.S1 = 0x80100000;
                c.A0 = a.ReadU32(c.S1 - 0x244C);

                // Each halfword subtraction wraps to 16 bits when stored. For example, 0x0010 -
                // 0x0020 stores 0xFFF0, which reads as -16 signed.
                c.V0 = a.ReadU16(c.S2 + 0x60);
                c.A0 = c.A0 + 0xA0;
                c.V1 = a.ReadU16(c.A0 + 0x14);
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 0x10, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 0x62);
                c.V1 = a.ReadU16(c.A0 + 0x18);
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 0x12, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S2 + 0x64);
                c.V1 = a.ReadU16(c.A0 + 0x1C);
                c.V0 = c.V0 - c.V1;
                a.WriteU16(c.SP + 0x14, (ushort)c.V0);

                // GTE control regs <- world matrix
                c.T4 = a.ReadU32(c.A0);
                c.T5 = a.ReadU32(c.A0 + 0x4);
                // In GTE order, the five words fill rotation registers 0-4, packing the 3x3 matrix
                // as 16-bit pairs with the last entry alone in register 4.
                Gte.WriteControl(0, c.T4, 0x8001144C);
                Gte.WriteControl(1, c.T5, 0x80011450);
                c.T4 = a.ReadU32(c.A0 + 0x8);
                c.T5 = a.ReadU32(c.A0 + 0xC);
                c.T6 = a.ReadU32(c.A0 + 0x10);
                Gte.WriteControl(2, c.T4, 0x80011460);
                Gte.WriteControl(3, c.T5, 0x80011464);
                Gte.WriteControl(4, c.T6, 0x80011468);

                c.V0 = 0x1F800000;          // scratchpad base
                c.S0 = c.V0 + 0x34;
                // S0 keeps the scratchpad slot address, not its value, so the pointer is read
                // again after the call. The translation reads at S0+0x14..0x1C must stay after the
                // call so they see whatever it stored there.
                c.A1 = a.ReadU32(c.V0 + 0x34);
                c.A0 = c.SP + 0x10;   // $a0 = SP + 16
                c.A1 = c.A1 + 0x14;
                // RA is set to the address after the call so the callee sees the return address it
                // would expect. The real return address is already saved at SP+0x2C.
                c.RA = 0x80011484;
                MediEvil_game.func_800A4E0C(c, m);
                c.S0 = a.ReadU32(c.S0);
                c.T4 = a.ReadU32(c.S0 + 0x14);
                c.T5 = a.ReadU32(c.S0 + 0x18);
                Gte.WriteControl(5, c.T4, 0x80011494);
                c.T6 = a.ReadU32(c.S0 + 0x1C);
                Gte.WriteControl(6, c.T5, 0x8001149C);
                Gte.WriteControl(7, c.T6, 0x800114A0);
                c.T8 = 0x80100000;
                c.T8 = c.T8 - 0x263C;
                uint gp1F = a.ReadU32(c.T8);
                // Data registers 0 and 1 take the input vector VXY0 and VZ0 for RTPS, loaded from
                // the two words at 0x80100000-0x263C.
                Gte.Write(0, gp1F);
                uint gp1 = a.ReadU32(c.T8 + 4);
                Gte.Write(1, gp1);
                Gte.Rtps(12, false);   // shf=12, lm=off
                c.V0 = c.SP + 0x18;    // $v0 = SP + 24
                // Register 14 is SXY2, with X in the low halfword and Y in the high halfword.
                // Because memory is little-endian, X lands at SP+0x18 and Y at SP+0x1A.
                uint GP4 = Gte.Read(14);
                a.WriteU32(c.V0, GP4);  // SXY2 to local[24..27]
                c.A0 = a.ReadU32(c.S1 - 0x244C);
                c.V0 = a.ReadU16(c.A0 + 0x10);
                c.V1 = a.ReadU16(c.SP + 0x18);
                // Shifting left 16 and then arithmetic right 17 sign-extends the halfword and
                // halves it, rounding toward negative. For example, 320 gives 160, so an SXY2 X of
                // 400 becomes 240.
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.V1 = c.V1 - c.V0;
                a.WriteU16(c.SP + 0x18, (ushort)c.V1);
                c.V0 = a.ReadU16(c.A0 + 0x12);
                c.V1 = a.ReadU16(c.SP + 0x1A);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.V1 = c.V1 - c.V0;
                a.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                c.V0 = a.ReadU8(c.S2);
                c.A0 = a.ReadU32(c.S2 + 0x4);
                // Each colour byte is multiplied by the word at object+4 and signed-divided by the
                // word at object+8. For example, 200*128/256 gives 100. If the divisor is zero, LO
                // keeps the raw product. The INT_MIN/-1 case matches the MIPS result.
                long U6LL1 = (long)(int)(uint)c.V0 * (int)(uint)c.A0;
                c.LO = (uint)U6LL1; c.HI = (uint)(U6LL1 >> 32);
                c.A2 = c.LO;
                c.V1 = a.ReadU32(c.S2 + 0x8);
                if (c.V1 != 0) {
                    // Only the low byte of each quotient is later written to a packet, so results
                    // above 255 wrap.
                    if (c.A2 == 0x80000000 && c.V1 == unchecked((uint)-1)) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = unchecked((uint)((int)c.A2 / (int)c.V1)); c.HI = unchecked((uint)((int)c.A2 % (int)c.V1)); }
                }
                c.A2 = c.LO;
                c.V0 = a.ReadU8(c.S2 + 0x1);
                long U6LL2 = (long)(int)(uint)c.V0 * (int)(uint)c.A0;
                c.LO = (uint)U6LL2; c.HI = (uint)(U6LL2 >> 32);
                c.A3 = c.LO;
                if (c.V1 != 0) {
                    if (c.A3 == 0x80000000 && c.V1 == unchecked((uint)-1)) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = unchecked((uint)((int)c.A3 / (int)c.V1)); c.HI = unchecked((uint)((int)c.A3 % (int)c.V1)); }
                }
                c.A1 = c.LO;
                c.V0 = a.ReadU8(c.S2 + 0x2);
                long U6LL3 = (long)(int)(uint)c.V0 * (int)(uint)c.A0;
                c.LO = (uint)U6LL3; c.HI = (uint)(U6LL3 >> 32);
                c.A3 = c.LO;
                if (c.V1 != 0) {
                    if (c.A3 == 0x80000000 && c.V1 == unchecked((uint)-1)) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = unchecked((uint)((int)c.A3 / (int)c.V1)); c.HI = unchecked((uint)((int)c.A3 % (int)c.V1)); }
                }
                c.V1 = c.LO;
                // The word at object+0xC is the packet count. T2 counts down and A1 takes its
                // value before each decrement.
                c.T2 = a.ReadU32(c.S2 + 0xC);
                c.V0 = 0x1F800000;
                c.V0 = a.ReadU32(c.V0 + 0x4);
                // A3 walks the coordinate source, six halfwords (12 bytes) per packet. It adds
                // SXY2 X to even slots and Y to odd slots.
                c.A3 = a.ReadU32(c.S2 + 0x5C);
                c.V0 = c.V0 << 2;
                c.V0 = c.S2 + c.V0;
                // The scratchpad word at +4 selects one of the words at object+0x54 as the packet
                // base. For example, index 1 reads object+0x58.
                c.T1 = a.ReadU32(c.V0 + 0x54);
                c.V0 = c.T2;                     // v0 = count
                c.T2 = c.T2 - 1;
                c.T7 = c.A1;
                // A zero count skips the loop. Otherwise the loop runs exactly count times: with a
                // count of 3, A1 is 2, 1, 0, and the loop breaks after the third packet.
                if (c.V0 == 0) {
                    c.T6 = c.V1;
                } else {
                    c.T6 = c.V1;
                    c.V0 = 0x80100000;
                    c.T5 = c.V0 - 0x1240;
                    // T3 keeps the low 24 address bits of a link and T4 keeps the top byte. Each
                    // packet header and OT entry stores its next pointer in the low 24 bits and
                    // another value in the top byte.
                    c.T3 = 0xFF0000;  c.T3 = c.T3 | 0xFFFF;   // mask
                    c.T4 = 0xFF000000;
                    // T0 sits at packet+0x1A, so its negative offsets reach packet+4..6 (colour
                    // bytes) and +8, +0xA, +0x10, +0x12, +0x18, +0x1A (coordinates). T0 and T1
                    // both advance 0x1C, which keeps them on the same packet.
                    c.T0 = c.T1 + 0x1A;

                    // ---- Packet fill + OT link, 28 bytes per packet ----
                    while (true) {
                        // Polling on every packet lets pending interrupts be serviced during a
                        // long batch.
                        Interrupts.Poll(c, m);
                        a.WriteU8(c.T0 - 0x16, (byte)c.A2);
                        a.WriteU8(c.T0 - 0x15, (byte)c.T7);
                        a.WriteU8(c.T0 - 0x14, (byte)c.T6);

                        c.V0 = a.ReadU16(c.A3); c.A3 = c.A3 + 2;
                        c.A1 = c.T2;
                        c.V1 = a.ReadU16(c.SP + 0x18);
                        c.T2 = c.T2 - 1;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0 - 0x12, (ushort)c.V0);

                        c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0 - 0x10, (ushort)c.V0);

                        c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x18); c.A3 = c.A3 + 2;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0 - 0xA, (ushort)c.V0);

                        c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0 - 0x8, (ushort)c.V0);

                        c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x18); c.A3 = c.A3 + 2;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0 - 0x2, (ushort)c.V0);

                        c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.T0, (ushort)c.V0);

                        c.T0 = c.T0 + 0x1C;
                        c.V0 = 0x1F800000;
                        // The OT entry address is the base word at (scratchpad+0x88)+0x78 plus
                        // index*4 minus 8, with the index read from (0x80100000-0x1240)+0x2C. For
                        // example, index 10 gives base+0x20.
                        c.A0 = a.ReadU32(c.V0 + 0x88);
                        c.V0 = a.ReadU32(c.T5 + 0x2C);
                        c.V1 = a.ReadU32(c.A0 + 0x78);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        // The packet header takes the current OT entry's 24-bit link as its next
                        // pointer but keeps its own top byte, so the packet goes to the head of
                        // the chain.
                        c.V1 = a.ReadU32(c.T1);
                        c.V0 = a.ReadU32(c.V0 - 0x8);
                        c.V1 = c.V1 & c.T4;
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32(c.T1, c.V1);
                        c.V1 = a.ReadU32(c.T5 + 0x2C);
                        c.V0 = a.ReadU32(c.A0 + 0x78);
                        // The new OT entry value points at this packet and keeps the entry's own
                        // top byte. It is written inside the loop unless this was the last packet.
                        c.A0 = c.T1 & c.T3;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1 - 0x8);
                        c.T1 = c.T1 + 0x1C;
                        c.V0 = c.V0 & c.T4;
                        c.V0 = c.V0 | c.A0;
                        if (c.A1 == 0) break;
                        a.WriteU32(c.V1 - 0x8, c.V0);
                    }

                    // The last packet's OT write happens after the break, so every packet,
                    // including the final one, updates the entry.
                    a.WriteU32(c.V1 - 0x8, c.V0);
                }

                // ---- Second OT insertion ----
                c.A2 = 0xFF0000;
                c.V0 = 0x1F800000;
                c.A2 = c.A2 | 0xFFFF;
                // The same scratchpad index selects a 32-byte record inside the object. Its packet
                // starts at object+index*32+0x14; for example, index 2 gives object+0x54.
                c.A0 = a.ReadU32(c.V0 + 0x4);
                c.V0 = 0x1F800000;
                c.A1 = 0x80100000;
                c.A1 = c.A1 - 0x1240;
                c.A3 = 0xFF000000;
                c.T0 = a.ReadU32(c.V0 + 0x88);
                c.V0 = a.ReadU32(c.A1 + 0x2C);
                c.A0 = c.A0 << 5;
                c.T1 = c.A0 + c.S2;
                c.V0 = c.V0 << 2;
                c.A0 = c.A0 + 0x14;
                c.V1 = a.ReadU32(c.T0 + 0x78);
                c.A0 = c.S2 + c.A0;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.T1 + 0x14);
                c.V0 = a.ReadU32(c.V0 - 0x8);
                c.V1 = c.V1 & c.A3;
                c.V0 = c.V0 & c.A2;
                c.V1 = c.V1 | c.V0;
                // This packet is linked after the loop, so the OT entry ends up pointing at it
                // first, with the loop's packets following along the chain.
                a.WriteU32(c.T1 + 0x14, c.V1);
                c.V1 = a.ReadU32(c.A1 + 0x2C);
                c.V0 = a.ReadU32(c.T0 + 0x78);
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1 - 0x8);
                c.A0 = c.A0 & c.A2;
                c.V0 = c.V0 & c.A3;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.V1 - 0x8, c.V0);
            }

            // S1, S2 and S0 get their caller's values back from the frame slots written in the
            // prologue.
            c.RA = a.ReadU32(c.SP + 0x2C);
            c.S2 = a.ReadU32(c.SP + 0x28);
            c.S1 = a.ReadU32(c.SP + 0x24);
            c.S0 = a.ReadU32(c.SP + 0x20);
            c.SP += 0x30;
        }

        // ---- 0x80011590 — packet loop and OT insert of 113D8 ----
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_tl(CpuContext c, IMemory m)
        {
            // No frame is allocated here, yet the epilogue restores four registers and pops 0x30.
            // Callers must already have the frame and SP+0x18/0x1A filled, and must set T1, T2,
            // A2, T7, V1, A3 and S2 as the loop expects.
            PSMemory a = (PSMemory)m;
            c.T6 = c.V1;
            c.V0 = 0x80100000;
            c.T5 = c.V0 - 0x1240;
            c.T3 = 0xFF0000;  c.T3 = c.T3 | 0xFFFF;  // OT mask
            c.T4 = 0xFF000000;
            c.T0 = c.T1 + 0x1A;
            // Unlike the main function, there is no zero-count check, so a T2 of 0 still fills and
            // links one packet before the break.
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU8(c.T0 - 0x16, (byte)c.A2);
                a.WriteU8(c.T0 - 0x15, (byte)c.T7);
                a.WriteU8(c.T0 - 0x14, (byte)c.T6);
                c.V0 = a.ReadU16(c.A3); c.A3 = c.A3 + 2;
                c.A1 = c.T2;
                c.V1 = a.ReadU16(c.SP + 0x18);
                c.T2 = c.T2 - 1;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0 - 0x12, (ushort)c.V0);

                c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0 - 0x10, (ushort)c.V0);

                c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x18); c.A3 = c.A3 + 2;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0 - 0xA, (ushort)c.V0);

                c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0 - 0x8, (ushort)c.V0);

                c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x18); c.A3 = c.A3 + 2;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0 - 0x2, (ushort)c.V0);

                c.V0 = a.ReadU16(c.A3); c.V1 = a.ReadU16(c.SP + 0x1A); c.A3 = c.A3 + 2;
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.T0, (ushort)c.V0);

                c.T0 = c.T0 + 0x1C;
                c.V0 = 0x1F800000;
                c.A0 = a.ReadU32(c.V0 + 0x88);
                c.V0 = a.ReadU32(c.T5 + 0x2C);
                c.V1 = a.ReadU32(c.A0 + 0x78);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.T1);
                c.V0 = a.ReadU32(c.V0 - 0x8);
                c.V1 = c.V1 & c.T4;
                c.V0 = c.V0 & c.T3;
                c.V1 = c.V1 | c.V0;
                a.WriteU32(c.T1, c.V1);
                c.V1 = a.ReadU32(c.T5 + 0x2C); c.V0 = a.ReadU32(c.A0 + 0x78); c.A0 = c.T1 & c.T3;
                c.V1 = c.V1 << 2; c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1 - 0x8);
                c.T1 = c.T1 + 0x1C; c.V0 = c.V0 & c.T4; c.V0 = c.V0 | c.A0;
                if (c.A1 == 0) break;
                a.WriteU32(c.V1 - 0x8, c.V0);
            }
            // As in the main loop, the final packet's OT entry write happens after the break.
            a.WriteU32(c.V1 - 0x8, c.V0);

            // The tail matches the main function: the indexed 32-byte record's packet at
            // object+index*32+0x14 goes to the head of the same OT entry.
            c.A2 = 0xFF0000;
            c.V0 = 0x1F800000;
            c.A2 = c.A2 | 0xFFFF;
            c.A0 = a.ReadU32(c.V0 + 0x4);  c.V0 = 0x1F800000;
            c.A1 = 0x80100000;  c.A1 = c.A1 - 0x1240; c.A3 = 0xFF000000;
            c.T0 = a.ReadU32(c.V0 + 0x88);
            c.V0 = a.ReadU32(c.A1 + 0x2C);
            c.A0 = c.A0 << 5; c.T1 = c.A0 + c.S2;
            c.V0 = c.V0 << 2; c.A0 = c.A0 + 0x14;
            c.V1 = a.ReadU32(c.T0 + 0x78);
            c.A0 = c.S2 + c.A0; c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.T1 + 0x14);
            c.V0 = a.ReadU32(c.V0 - 0x8);
            c.V1 = c.V1 & c.A3;
            c.V0 = c.V0 & c.A2;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.T1 + 0x14, c.V1);
            c.V1 = a.ReadU32(c.A1 + 0x2C);
            c.V0 = a.ReadU32(c.T0 + 0x78);
            c.V1 = c.V1 << 2; c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 - 0x8);
            c.A0 = c.A0 & c.A2; c.V0 = c.V0 & c.A3;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 - 0x8, c.V0);

            // Restoring from SP+0x20..0x2C relies on the prologue of func_800113D8_tl having saved
            // these registers.
            c.RA = a.ReadU32(c.SP + 0x2C);
            c.S2 = a.ReadU32(c.SP + 0x28);
            c.S1 = a.ReadU32(c.SP + 0x24);
            c.S0 = a.ReadU32(c.SP + 0x20);
            c.SP += 0x30;
        }

        // ---- 0x80011730 (small) — calls MediEvil_game.func_800A42B4 ----
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011730(CpuContext c, IMemory m)
        {
            // A small 0x18 frame keeps only RA, because the call to func_800A42B4 overwrites it.
            PSMemory a = (PSMemory)m;
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            // RA is set to the address after the call for the callee. The saved value is restored
            // afterward so this function returns to its own caller.
            c.RA = 0x80011740;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

    }
}
