/*
 * Updates the object whose pointer is held at 0x1F800000 + 164 (offset 164 of the PlayStation
 * scratchpad). It sets a halfword at +98 and resets several fields, picks an action from a jump
 * table indexed by the kind byte at +92, and ends with a shared tail that either steps byte +32 of
 * the record at +116 or may set bit 13 of word +72. func_8001203C_ps through func_800121C8 each
 * repeat one of those actions followed by the same tail. They restore S0 and RA from SP+24 and
 * SP+28 and pop 32 bytes without pushing anything, so they rely on the frame func_80011F44 builds.
 * func_80012290 keeps its own frame: it stores the result of func_80048DB8 in the record at +140
 * and, when that result is nonzero, copies three words from it and makes two fixed calls. All
 * state passes through emulated memory and CpuContext registers, and RA is set to the address
 * after each call site before the call.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Runs the full update for the current object: it writes the +98 value, resets fields,
    /// dispatches on the kind byte at +92 and runs the shared tail. It pushes a 32-byte frame with
    /// S0 at SP+24 and RA at SP+28, and the tail's epilogue pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011F44(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // SP+16..SP+19 of this frame also serve as the output buffer for the func_8003B088 case.
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 24, c.S0);
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        c.V0 = mem.ReadU8(c.V1 + 92);
        c.V0 = c.V0 - 8;
        // Subtracting 8 and comparing unsigned is true only for kind bytes 8 and 9, because any
        // lower byte wraps to a huge value; those two kinds get a fixed 5 and all others get a
        // value derived from func_800A43B8.
        c.V0 = (uint)((c.V0 < 2) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = 5;
        }
        else
        {
            c.V0 = 5;
            c.RA = 0x80011F78;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 33205;
            // Signed division by 150 via multiply-high: 0x1B4E81B5 is 2^36/150 rounded up, so HI
            // >> 4 is the floor quotient, and subtracting the sign bit (V0 >> 31) rounds negative
            // inputs toward zero.
            var t8 = ((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)t8;
            c.HI = (uint)(t8 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)(uint)((int)c.T0) >> 4);
            c.A0 = c.A0 - c.V1;
            // Rebuilds quotient * 150 with shifts: q*5, then *16 minus *1 gives q*75, then *2. For
            // example, V0 = 400 gives q = 2, A0 = 300 and a remainder of 100.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            // V1 was used by the division, so the object pointer is reloaded for the store below,
            // which both branches share.
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = c.V0 - c.A0;
        }
        // The halfword at +98 ends up 5 for kinds 8 and 9; otherwise it is 0..149 for a
        // non-negative call result, and a negative result keeps its sign.
        mem.WriteU16(c.V1 + 98, (ushort)(c.V0));
        c.A0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.A0 + 164);
        // Clears word +24 of the record at +140, sets byte +52 to 30 (0b11110) and clears bit 1 of
        // word +80. Several cases below adjust these same fields, so this reset has to come first.
        c.V0 = mem.ReadU32(c.V1 + 140);
        mem.WriteU32(c.V0 + 24, 0);
        c.V0 = (uint)((int)30);
        mem.WriteU8(c.V1 + 52, (byte)(c.V0));
        c.A0 = mem.ReadU32(c.A0 + 164);
        c.V0 = mem.ReadU32(c.A0 + 80);
        c.V1 = 0xFFFFFFFD;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 80, (uint)(c.V0));
        // Copies word +52 of the record at +8 into word +104 of the record at +128; one case may
        // then raise that copy to 150.
        c.V0 = mem.ReadU32(c.A0 + 8);
        c.V1 = mem.ReadU32(c.A0 + 128);
        c.V0 = mem.ReadU32(c.V0 + 52);
        mem.WriteU32(c.V1 + 104, (uint)(c.V0));
        c.V0 = mem.ReadU8(c.A0 + 92);
        // Subtracting 5, sign-extending from 8 bits and comparing unsigned accepts only kind bytes
        // 5 to 15 (index 0..10). A byte of 0..4 goes negative and wraps high, and 16 or more fails
        // the bound, so both go straight to the tail.
        c.V0 = c.V0 - 5;
        c.V0 = c.V0 << 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)((c.V1 < 11) ? 1 : 0);
        if (c.V0 == 0)
        {
            c.V0 = 0x80010000;
        }
        else
        {
            c.V0 = 0x80010000;
            // The table at 0x80010090 holds one 4-byte code address per index; for example, kind 7
            // gives index 2 and reads the word at 0x80010098.
            c.V0 = c.V0 + 144;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            // Each listed address runs the matching block below, and 0x800121F8 is the tail
            // itself. Any other address is passed to the runtime dispatcher, and this method
            // returns right after that call.
            switch (c.V0)
            {
                case 0x8001203C: goto L0;
                case 0x8001207C: goto L1;
                case 0x8001209C: goto L2;
                case 0x800120BC: goto L3;
                case 0x80012130: goto L4;
                case 0x80012184: goto L5;
                case 0x800121C8: goto L6;
                case 0x800121F8: goto glabel_break_switch;
                default: ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
            }
            // Clears bits 2 and 3 of byte +52 (mask 243), turning the 30 set above into 18, then
            // sets bit 9 (512) of word +40 in the record at +12.
            L0:
            c.A0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.A0 + 164);
            c.V0 = mem.ReadU8(c.V1 + 52);
            c.V0 = c.V0 & 243;
            mem.WriteU8(c.V1 + 52, (byte)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 12);
            c.V0 = mem.ReadU32(c.V1 + 40);
            c.V0 = c.V0 | 512;
            mem.WriteU32(c.V1 + 40, (uint)(c.V0));
            goto glabel_break_switch;
            // Only clears bits 2 and 3 of byte +52.
            L1:
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU8(c.V1 + 52);
            c.V0 = c.V0 & 243;
            mem.WriteU8(c.V1 + 52, (byte)(c.V0));
            goto glabel_break_switch;
            // Sets bit 1 of word +80 again, reversing the clear done before the switch.
            L2:
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 80);
            c.V0 = c.V0 | 2;
            mem.WriteU32(c.V1 + 80, (uint)(c.V0));
            goto glabel_break_switch;
            // Copies words +36, +40 and +44 of the record at +1328 of the global pointer at
            // 0x800EDB3C into words +8, +12 and +16 of the +140 record.
            L3:
            c.S0 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A0 = mem.ReadU32(c.V0 - 9412);
            c.A1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.A0 + 1328);
            c.V1 = mem.ReadU32(c.A1 + 140);
            c.V0 = mem.ReadU32(c.V0 + 36);
            mem.WriteU32(c.V1 + 8, (uint)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 1328);
            c.V1 = mem.ReadU32(c.A1 + 140);
            c.V0 = mem.ReadU32(c.V0 + 40);
            c.A2 = c.SP + 16;
            mem.WriteU32(c.V1 + 12, (uint)(c.V0));
            c.V0 = mem.ReadU32(c.A0 + 1328);
            c.V1 = mem.ReadU32(c.A1 + 140);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A3 = 0;
            mem.WriteU32(c.V1 + 16, (uint)(c.V0));
            // Call arguments: A0 = the three copied words at (+140)+8, A1 = object+36, A2 = the
            // SP+16 buffer, A3 = 0.
            c.A0 = mem.ReadU32(c.A1 + 140);
            c.A1 = c.A1 + 36;
            c.A0 = c.A0 + 8;
            c.RA = 0x80012118;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 140);
            // Takes the halfword at SP+18 from the buffer func_8003B088 filled and stores it at
            // +78 of the +140 record.
            c.V0 = mem.ReadU16(c.SP + 18);
            mem.WriteU16(c.V1 + 78, (ushort)(c.V0));
            goto glabel_break_switch;
            // Byte +32 of the +116 record becomes 25 when bit 13 (8192) of word +72 is set.
            // Otherwise it becomes 24, but only when byte +6 of the +12 record is zero; if that
            // byte is nonzero it is left unchanged.
            L4:
            c.V0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 & 8192;
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)25);
            }
            else
            {
                c.V0 = (uint)((int)25);
                c.V1 = mem.ReadU32(c.V1 + 116);
                mem.WriteU8(c.V1 + 32, (byte)(c.V0));
                goto glabel_break_switch;
            }
            c.V0 = mem.ReadU32(c.V1 + 12);
            c.V0 = mem.ReadU8(c.V0 + 6);
            if (c.V0 != 0)
            {
                c.S0 = 0x1F800000;
                goto glabel_callex;
            }
            c.S0 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.V0 = (uint)((int)24);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto glabel_callex;
            // Writes 33 to byte +32 of the +116 record when func_800A43B8 returns an odd value,
            // else 34.
            L5:
            c.RA = 0x8001218C;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V1 = mem.ReadU32(c.V0 + 116);
                c.V0 = (uint)((int)33);
                mem.WriteU8(c.V1 + 32, (byte)(c.V0));
                goto glabel_break_switch;
            }
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 116);
            c.V0 = (uint)((int)34);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto glabel_break_switch;
            // Raises word +104 of the +128 record to at least 150 using an unsigned compare; for
            // example, 90 becomes 150 and 200 stays 200.
            L6:
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A0 = mem.ReadU32(c.V0 + 128);
            c.V1 = mem.ReadU32(c.A0 + 104);
            c.V0 = (uint)((c.V1 < 150) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V1 = (uint)((int)150);
            }
            mem.WriteU32(c.A0 + 104, (uint)(c.V1));
        }
        // In the shared tail, when bit 13 of word +72 is set, byte +32 of the +116 record steps
        // from 4 to 15 and from 10 to 11, and any other value is left alone. When bit 13 is clear,
        // func_800A43B8 is called and the bit is set only if the low five bits of its result are
        // zero.
        glabel_break_switch:
        c.S0 = 0x1F800000;
        // The 25/24 case enters here with S0 already holding the scratchpad base.
        glabel_callex:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            // V0 holds 4 at this compare and 10 at the next; the assignments after each compare
            // preload the value that will be stored.
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L9;
                }
                c.V0 = (uint)((int)11);
                goto L10;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L10;
            L9:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L10;
        }
        // Reached only with bit 13 clear; for example, a result of 0x40 has low bits 0 and sets
        // the bit, while 0x41 does not.
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L10:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }

    /// <summary>
    /// Repeats the first table action (clear bits 2 and 3 of byte +52, set bit 9 of word +40 in the
    /// +12 record) followed by the shared tail. It pushes no frame but restores S0 and RA from
    /// SP+24 and SP+28 and adds 32 to SP, so it must run with func_80011F44's frame already on the
    /// stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001203C_ps(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.A0 + 164);
        c.V0 = mem.ReadU8(c.V1 + 52);
        c.V0 = c.V0 & 243;
        mem.WriteU8(c.V1 + 52, (byte)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 12);
        c.V0 = mem.ReadU32(c.V1 + 40);
        c.V0 = c.V0 | 512;
        mem.WriteU32(c.V1 + 40, (uint)(c.V0));
        // The shared tail and epilogue, the same as at the end of func_80011F44.
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L0;
                }
                c.V0 = (uint)((int)11);
                goto L1;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
            L0:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L1:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Clears bits 2 and 3 of byte +52, then runs the shared tail; like the other entry points, it
    /// pops a 32-byte frame it did not push.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001207C_ps(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU8(c.V1 + 52);
        c.V0 = c.V0 & 243;
        mem.WriteU8(c.V1 + 52, (byte)(c.V0));
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L0;
                }
                c.V0 = (uint)((int)11);
                goto L1;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
            L0:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L1:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Sets bit 1 of word +80, then runs the shared tail and pops the caller-built 32-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001209C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 80);
        c.V0 = c.V0 | 2;
        mem.WriteU32(c.V1 + 80, (uint)(c.V0));
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L0;
                }
                c.V0 = (uint)((int)11);
                goto L1;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
            L0:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L1:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Copies three words from the global record, calls func_8003B088 and keeps the halfword it
    /// leaves at SP+18. SP+16..SP+19 belong to the existing 32-byte frame, so that frame must
    /// already be in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800120BC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.S0 = 0x1F800000;
        c.V0 = 0x800F0000;
        c.A0 = mem.ReadU32(c.V0 - 9412);
        c.A1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 36);
        mem.WriteU32(c.V1 + 8, (uint)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 40);
        c.A2 = c.SP + 16;
        mem.WriteU32(c.V1 + 12, (uint)(c.V0));
        c.V0 = mem.ReadU32(c.A0 + 1328);
        c.V1 = mem.ReadU32(c.A1 + 140);
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.A3 = 0;
        mem.WriteU32(c.V1 + 16, (uint)(c.V0));
        c.A0 = mem.ReadU32(c.A1 + 140);
        c.A1 = c.A1 + 36;
        c.A0 = c.A0 + 8;
        c.RA = 0x80012118;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 140);
        c.V0 = mem.ReadU16(c.SP + 18);
        mem.WriteU16(c.V1 + 78, (ushort)(c.V0));
        // The shared tail follows; S0 is set again before it reads the object pointer.
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L0;
                }
                c.V0 = (uint)((int)11);
                goto L1;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
            L0:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L1:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Sets byte +32 of the +116 record to 25 or 24 based on bit 13 of word +72 and byte +6 of the
    /// +12 record, then runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012130(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)25);
        }
        else
        {
            c.V0 = (uint)((int)25);
            c.V1 = mem.ReadU32(c.V1 + 116);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L0;
        }
        c.V0 = mem.ReadU32(c.V1 + 12);
        c.V0 = mem.ReadU8(c.V0 + 6);
        if (c.V0 != 0)
        {
            c.S0 = 0x1F800000;
            goto L1;
        }
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.V1 + 116);
        c.V0 = (uint)((int)24);
        mem.WriteU8(c.V1 + 32, (byte)(c.V0));
        goto L1;
        // S0 is set on every path into L1 because the tail reads the object pointer through it.
        L0:
        c.S0 = 0x1F800000;
        L1:
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L2;
                }
                c.V0 = (uint)((int)11);
                goto L3;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L3;
            L2:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L3;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L3:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Writes 33 or 34 depending on the low bit of func_800A43B8's result; this call comes before
    /// the tail's own call to the same routine, so the routine may run twice.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012184(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.RA = 0x8001218C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 1;
        if (c.V0 == 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 116);
            c.V0 = (uint)((int)33);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L0;
        }
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.V1 = mem.ReadU32(c.V0 + 116);
        c.V0 = (uint)((int)34);
        mem.WriteU8(c.V1 + 32, (byte)(c.V0));
        L0:
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L1;
                }
                c.V0 = (uint)((int)11);
                goto L2;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L2;
            L1:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L2;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L2:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Raises word +104 of the +128 record to at least 150, then runs the shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800121C8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 164);
        c.A0 = mem.ReadU32(c.V0 + 128);
        c.V1 = mem.ReadU32(c.A0 + 104);
        c.V0 = (uint)((c.V1 < 150) ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V1 = (uint)((int)150);
        }
        mem.WriteU32(c.A0 + 104, (uint)(c.V1));
        c.S0 = 0x1F800000;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 == 0)
        {
            c.V0 = (uint)((int)4);
        }
        else
        {
            c.V0 = (uint)((int)4);
            c.V1 = mem.ReadU32(c.V1 + 116);
            c.A0 = mem.ReadU8(c.V1 + 32);
            if (c.A0 == c.V0)
            {
                c.V0 = (uint)((int)10);
            }
            else
            {
                c.V0 = (uint)((int)10);
                if (c.A0 == c.V0)
                {
                    c.V0 = (uint)((int)11);
                    goto L0;
                }
                c.V0 = (uint)((int)11);
                goto L1;
            }
            c.V0 = (uint)((int)15);
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
            L0:
            mem.WriteU8(c.V1 + 32, (byte)(c.V0));
            goto L1;
        }
        c.RA = 0x8001225C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31;
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.V1 + 72);
            c.V0 = c.V0 | 8192;
            mem.WriteU32(c.V1 + 72, (uint)(c.V0));
        }
        L1:
        c.RA = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Builds its own 24-byte frame, with S0 at SP+16 and RA at SP+20, so unlike the entry points
    /// above it needs no prior frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012290(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.A3 = mem.ReadU32(c.S0 + 164);
        // Arguments to func_80048DB8: A0 = 4, A1 = (+140 record)+40, A2 = object+16, A3 =
        // object+36.
        c.A0 = 4;
        mem.WriteU32(c.SP + 20, c.RA);
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 = c.A3 + 36;
        c.A1 = c.A1 + 40;
        c.RA = 0x800122BC;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A0 + 140);
        // The result is stored at word 0 of the +140 record on both branches; a zero result skips
        // the copy and both follow-up calls.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.V1, (uint)(c.V0));
            goto L0;
        }
        mem.WriteU32(c.V1, (uint)(c.V0));
        // Treats the stored result as a pointer and copies its words +36, +40 and +44 into +8, +12
        // and +16, the same layout the func_8003B088 case fills from the global record.
        c.V1 = mem.ReadU32(c.A0 + 140);
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = mem.ReadU32(c.V0 + 36);
        mem.WriteU32(c.V1 + 8, (uint)(c.V0));
        c.V1 = mem.ReadU32(c.A0 + 140);
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = mem.ReadU32(c.V0 + 40);
        mem.WriteU32(c.V1 + 12, (uint)(c.V0));
        c.V1 = mem.ReadU32(c.A0 + 140);
        c.V0 = mem.ReadU32(c.V1);
        c.A1 = 1;
        c.V0 = mem.ReadU32(c.V0 + 44);
        c.A0 = 14;
        mem.WriteU32(c.V1 + 16, (uint)(c.V0));
        // Then calls func_80046D74 with (14, 1) and func_80048548 with (214, 1).
        c.RA = 0x80012328;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 214;
        c.A1 = 1;
        c.RA = 0x80012334;
        MediEvil_game.func_80048548(c, m);
        L0:
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        // V0 is cleared, so this method returns 0 whatever func_80048DB8 returned.
        c.V0 = 0;
        c.SP = c.SP + 24;
    }
}
