/*
 * Steps one 24-byte entry of a backward walk, adjusting a signed 16-bit level stored at S0+6 and
 * reporting it. Each method changes the level its own way and sets the S1 and S2 flags: it halves
 * toward S7 or follows a 64-slot table at S6, eases by quarters toward 127 or 45, or decays to
 * zero. They then share one tail. When S1 equals S5 it scales the level by the bytes at offsets
 * 8–10 of the struct addressed by the word at S3 and calls func_80016D34. When S2 equals S5 it
 * calls func_80017B24. Finally it moves to the previous entry, or restores the saved registers
 * once S4 goes negative.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_tl
{
    /// <summary>
    /// Moves the level toward S7 until it arrives, then drives it from a looping table. It always
    /// calls func_80016D34 once, with channel values capped for bytes of 128 or more, before the
    /// shared tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017748(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Bit value 2 of the word at S0-12 records that the level has reached S7. While it is set,
        // the level comes from the table path at L0.
        c.V0 = mem.ReadU32((uint)((int)c.S0 - 12));
        c.V0 = c.V0 & 2u;
        if (c.V0 != 0u) goto L0;
        // Halves the signed distance from the level to S7 with an arithmetic shift. Example: level
        // 40 and S7 100 give step 30 and a new level 70, then 15 to 85.
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.V0 = (uint)((int)c.S7 - (int)c.V0);
        c.A1 = (uint)((int)c.V0 >> 1);
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
        // The step is zero only when the level equals S7 or sits one below it. In that case the
        // level is set to S7 exactly and bit 2 is raised, so later calls take the table path.
        if (c.A1 == 0u) goto L1;
        c.V0 = c.V0 + c.A1;
        goto L0_0;
        L1:
        c.V0 = c.V0 + c.A1;
        // The flags word is read again so the OR keeps its other bits while adding bit value 2.
        c.V0 = mem.ReadU32((uint)((int)c.S0 - 12));
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.S7));
        c.V0 = c.V0 | 2u;
        mem.WriteU32((uint)((int)c.S0 - 12), c.V0);
        goto L1_0;
        L0:
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 4));
        c.V0 = c.V0 + 1u;
        mem.WriteU16((uint)((int)c.S0 + 4), (ushort)(c.V0));
        c.V0 = c.V0 << 7;
        c.V0 = c.V0 & 8064u;
        c.V0 = c.V0 + c.S6;
        c.V0 = mem.ReadU16(c.V0);
        // Shifting up 16 and arithmetically down 20 reads the halfword as signed and divides it by
        // 16, and 127 is then added. Example: counter 3 reads S6+384, and a halfword of 256 gives
        // 16 + 127 = 143.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 20);
        c.V0 = c.V0 + 127u;
        L0_0:
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        L1_0:
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.V0 + 8);
        c.V1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A0 = c.V0 << 1;
        c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
        if (c.V0 == 0u) goto L2;
        // Example: level 64 and byte 100 give 64 × 200 = 12800, and 12800 >> 8 = 50, which is
        // level × byte / 128.
        long func_80017748_m1 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m1);
        c.HI = unchecked((uint)(func_80017748_m1 >> 32));
        c.T0 = c.LO;
        c.V0 = c.T0 << 8;
        goto L3;
        // A byte of 128 or more caps the channel at level × 255 / 256, built by shift and
        // subtract. Example: level 64 gives 16320 >> 8 = 63.
        L2:
        long func_80017748_m2 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m2);
        c.HI = unchecked((uint)(func_80017748_m2 >> 32));
        c.V0 = c.V1 << 8;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 8;
        L3:
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.V0 + 9);
        c.V1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A0 = c.V0 << 1;
        c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
        if (c.V0 == 0u) goto L4;
        long func_80017748_m3 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m3);
        c.HI = unchecked((uint)(func_80017748_m3 >> 32));
        c.T0 = c.LO;
        c.V0 = c.T0 << 8;
        goto L5;
        L4:
        long func_80017748_m4 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m4);
        c.HI = unchecked((uint)(func_80017748_m4 >> 32));
        c.V0 = c.V1 << 8;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 8;
        L5:
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.V0 + 10);
        c.V1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A0 = c.V0 << 1;
        c.V0 = (uint)((int)c.A0 < 256 ? 1 : 0);
        if (c.V0 == 0u) goto L6;
        long func_80017748_m5 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m5);
        c.HI = unchecked((uint)(func_80017748_m5 >> 32));
        c.T0 = c.LO;
        c.V0 = c.T0 << 8;
        goto L7;
        L6:
        long func_80017748_m6 = (long)((int)c.V1 * (int)c.A0);
        c.LO = unchecked((uint)func_80017748_m6);
        c.HI = unchecked((uint)(func_80017748_m6 >> 32));
        c.V0 = c.V1 << 8;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 8;
        L7:
        c.A3 = (uint)((int)c.V0 >> 16);
        // Bit 0 of the word at offset 12 of the same struct chooses the fifth argument in stack
        // slot SP+16: S5 when set, otherwise 0.
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u) goto L8;
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        goto L9;
        L8:
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        L9:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        c.RA = 0x80017A24;
        func_80016D34(c, m);
        // S1 is not assigned in this method, so this second report runs only if the incoming S1
        // equals S5. It uses the uncapped formula below and then clears S1.
        if (c.S1 != c.S5) goto LA;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        // When bit value 2 of the struct's offset-12 word is set, the level is offset by 127
        // before scaling.
        if (c.V0 == 0u) goto LB;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto LC;
        LB:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        LC:
        c.A0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.A0 + 8);
        // Each channel here is (A1 × byte) >> 8 as signed 16 bits, with no cap for large bytes.
        // Example: A1 = 100 and byte 128 give 12800 >> 8 = 50.
        long func_80017748_m7 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017748_m7);
        c.HI = unchecked((uint)(func_80017748_m7 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_80017748_m8 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017748_m8);
        c.HI = unchecked((uint)(func_80017748_m8 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_80017748_m9 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017748_m9);
        c.HI = unchecked((uint)(func_80017748_m9 >> 32));
        // The product for byte 10 stays in LO across the flag read and becomes A3 after the same
        // shift pair.
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // The stack argument follows the same rule as the first call: S5 when bit 0 is set, 0
        // otherwise.
        if (c.V0 != 0u) goto LE;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto LF;
        LE:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto L9_0;
        LF:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        L9_0:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        // S1 is cleared before the call so this request is consumed.
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        LA:
        if (c.S2 != c.S5) goto L10;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto L11;
        L10:
        c.A0 = c.S4;
        L11:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        // While S4 is non-negative, control passes to 0x80017690 with S0, S3 and S4 already
        // pointing at the next entry. S4 going from 0 to -1 ends the walk.
        if ((int)c.S4 < 0) goto L12;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        L12:
        c.S3 = (uint)((int)c.S3 - 24);
        // Restores RA and S0–S7 from SP+24 through SP+56 and releases the 64-byte frame, so the
        // caller gets its saved registers back.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Eases the level a quarter of the way toward 127 each call and snaps it to 127 when the step
    /// reaches zero, setting S2. S1 is always set to 1, so the report through func_80016D34 runs
    /// exactly when S5 is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800178A8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 127u;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        // The step is (127 - level) >> 2. Example: level 27 steps by 25 to 52, then by 18 to 70.
        c.V0 = (uint)((int)c.V1 - (int)c.V0);
        c.A1 = (uint)((int)c.V0 >> 2);
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
        // The step is zero when the level is 124 to 127. The level is then stored as 127 and S2 is
        // raised to request func_80017B24.
        if (c.A1 != 0u) goto L0;
        c.V0 = c.V0 + c.A1;
        goto L1;
        L0:
        c.V0 = c.V0 + c.A1;
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        goto L1_0;
        L1:
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V1));
        c.S2 = 1u;
        L1_0:
        c.S1 = 1u;
        if (c.S1 != c.S5) goto L2;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L3;
        // Bit value 2 of the struct's offset-12 word adds 127 to the level before it is
        // multiplied.
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto L4;
        L3:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        L4:
        c.A0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.A0 + 8);
        // Each channel is (A1 × byte) >> 8 as signed 16 bits. Example: A1 = 127 and byte 255 give
        // 32385 >> 8 = 126.
        long func_800178A8_m1 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178A8_m1);
        c.HI = unchecked((uint)(func_800178A8_m1 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_800178A8_m2 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178A8_m2);
        c.HI = unchecked((uint)(func_800178A8_m2 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_800178A8_m3 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178A8_m3);
        c.HI = unchecked((uint)(func_800178A8_m3 >> 32));
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // Stack slot SP+16 gets S5 when bit 0 of the flags is set, otherwise 0.
        if (c.V0 != 0u) goto L5;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto L6;
        L5:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto L7;
        L6:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        L7:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        // S1 is cleared so the report request is consumed.
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        L2:
        if (c.S2 != c.S5) goto L8;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto L9;
        L8:
        c.A0 = c.S4;
        L9:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        if ((int)c.S4 < 0) goto LA;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        LA:
        c.S3 = (uint)((int)c.S3 - 24);
        // Once S4 is negative, the saved registers are reloaded and the 64-byte frame is popped.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Works like the easing toward 127, but the target is 45. Example: level 5 steps by (45 - 5)
    /// &gt;&gt; 2 = 10 to 15.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800178B0_tl(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = 45u;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.V0 = (uint)((int)c.V1 - (int)c.V0);
        c.A1 = (uint)((int)c.V0 >> 2);
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
        // The step is zero when the level is 42 to 45. The level is then set to 45 and S2 is
        // raised.
        if (c.A1 != 0u) goto L0;
        c.V0 = c.V0 + c.A1;
        goto L1;
        L0:
        c.V0 = c.V0 + c.A1;
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        goto L1_0;
        L1:
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V1));
        c.S2 = 1u;
        L1_0:
        c.S1 = 1u;
        if (c.S1 != c.S5) goto L2;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L3;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto L4;
        L3:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        L4:
        c.A0 = mem.ReadU32(c.S3);
        // Channel values are (A1 × byte) >> 8 as signed 16 bits. Example: level 45 and byte 128
        // give 5760 >> 8 = 22.
        c.V0 = mem.ReadU8(c.A0 + 8);
        long func_800178B0_tl_m1 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178B0_tl_m1);
        c.HI = unchecked((uint)(func_800178B0_tl_m1 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_800178B0_tl_m2 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178B0_tl_m2);
        c.HI = unchecked((uint)(func_800178B0_tl_m2 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_800178B0_tl_m3 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178B0_tl_m3);
        c.HI = unchecked((uint)(func_800178B0_tl_m3 >> 32));
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // The fifth argument is S5 when bit 0 is set, otherwise 0.
        if (c.V0 != 0u) goto L5;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto L6;
        L5:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto L7;
        L6:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        L7:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        L2:
        if (c.S2 != c.S5) goto L8;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto L9;
        L8:
        c.A0 = c.S4;
        L9:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        if ((int)c.S4 < 0) goto LA;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        LA:
        c.S3 = (uint)((int)c.S3 - 24);
        // Reloads RA and S0–S7 and releases the 64-byte frame.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Decays the level toward zero by (level + 3) &gt;&gt; 2 per call. Example: level 100 drops by
    /// 25 to 75, while levels 1 to 3 drop by 1, so a positive level reaches 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800178E0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
        // Adding 3 before the shift rounds the decrement up, so small positive levels still move.
        c.V1 = c.V1 + 3u;
        c.V1 = (uint)((int)c.V1 >> 2);
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        // The stored halfword is read back as signed. At zero, S2 is set as well as S1, so
        // func_80017B24 also runs for this entry when S5 is 1.
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        if (c.V0 == 0u) goto L0;
        c.S1 = 1u;
        goto L1;
        L0:
        c.S1 = 1u;
        c.S2 = 1u;
        L1:
        if (c.S1 != c.S5) goto L2;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L3;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto L4;
        L3:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        L4:
        c.A0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.A0 + 8);
        // Channels are (A1 × byte) >> 8 as signed 16 bits, so a level of 0 reports 0 on every
        // channel unless bit value 2 adds 127.
        long func_800178E0_m1 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178E0_m1);
        c.HI = unchecked((uint)(func_800178E0_m1 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_800178E0_m2 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178E0_m2);
        c.HI = unchecked((uint)(func_800178E0_m2 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_800178E0_m3 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178E0_m3);
        c.HI = unchecked((uint)(func_800178E0_m3 >> 32));
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // The stack argument is S5 or 0, chosen by bit 0 of the struct's offset-12 word.
        if (c.V0 != 0u) goto L5;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto L6;
        L5:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto L7;
        L6:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        L7:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        L2:
        if (c.S2 != c.S5) goto L8;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto L9;
        L8:
        c.A0 = c.S4;
        L9:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        if ((int)c.S4 < 0) goto LA;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        LA:
        c.S3 = (uint)((int)c.S3 - 24);
        // Restores the saved registers and pops the 64-byte frame.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Decays the level by a quarter while it is 128 or more, and by a flat 5 below that, stopping
    /// at 0. Example: 200 → 150 → 113 → 108 … → 3 → 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800178F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU16((uint)((int)c.S0 + 6));
        // A1 holds the level in its upper halfword, so A1 >> 18 is the signed level divided by 4,
        // rounded down.
        c.A1 = c.A0 << 16;
        c.V1 = (uint)((int)c.A1 >> 16);
        c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0);
        if (c.V0 == 0u) goto L0;
        c.V0 = (uint)((int)c.A1 >> 18);
        goto L1;
        L0:
        c.V0 = (uint)((int)c.A1 >> 18);
        c.V0 = (uint)((int)c.A0 - (int)c.V0);
        goto L2;
        L1:
        c.V0 = (uint)((int)c.V1 - 5);
        if ((int)c.V0 < 0) goto L3;
        c.V0 = (uint)((int)c.A0 - 5);
        goto L4;
        L3:
        c.V0 = (uint)((int)c.A0 - 5);
        c.V0 = 0u;
        L2:
        L4:
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        // Reaching zero sets S2 in addition to S1.
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        if (c.V0 == 0u) goto L5;
        c.S1 = 1u;
        goto L6;
        L5:
        c.S1 = 1u;
        c.S2 = 1u;
        L6:
        if (c.S1 != c.S5) goto L7;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L8;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto L9;
        L8:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        L9:
        c.A0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.A0 + 8);
        // Channels are (A1 × byte) >> 8 as signed 16 bits.
        long func_800178F8_m1 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178F8_m1);
        c.HI = unchecked((uint)(func_800178F8_m1 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_800178F8_m2 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178F8_m2);
        c.HI = unchecked((uint)(func_800178F8_m2 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_800178F8_m3 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_800178F8_m3);
        c.HI = unchecked((uint)(func_800178F8_m3 >> 32));
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // The fifth argument is S5 when bit 0 is set, otherwise 0.
        if (c.V0 != 0u) goto LA;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto LB;
        LA:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto LC;
        LB:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        LC:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        L7:
        if (c.S2 != c.S5) goto LD;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto LE;
        LD:
        c.A0 = c.S4;
        LE:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        if ((int)c.S4 < 0) goto LF;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        LF:
        c.S3 = (uint)((int)c.S3 - 24);
        // Reloads RA and S0–S7 and pops the 64-byte frame.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Decays the level by (level + 3) &gt;&gt; 2 like the zero-decay above. On reaching zero it
    /// sets S2, and for entry index 21 it first calls func_80017E54.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017948(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.V0 = mem.ReadU16((uint)((int)c.S0 + 6));
        c.V1 = c.V1 + 3u;
        c.V1 = (uint)((int)c.V1 >> 2);
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        mem.WriteU16((uint)((int)c.S0 + 6), (ushort)(c.V0));
        // Only the low 16 bits of the new value, the part that was stored, are tested for zero.
        c.V0 = c.V0 << 16;
        if (c.V0 == 0u) goto L0;
        c.S1 = 1u;
        goto L1;
        L0:
        c.S1 = 1u;
        c.V0 = 21u;
        // Entry 21 calls func_80017E54. S2 and S1 are assigned 1 again after the call, so they
        // hold 1 whatever the callee leaves in those registers.
        if (c.S4 == c.V0) goto L2;
        c.S2 = 1u;
        goto L1_0;
        L2:
        c.S2 = 1u;
        c.RA = 0x80017980;
        func_80017E54(c, m);
        c.S2 = 1u;
        c.S1 = 1u;
        L1:
        L1_0:
        if (c.S1 != c.S5) goto L3;
        c.V0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = c.V0 & 2u;
        if (c.V0 == 0u) goto L4;
        c.V0 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        c.A1 = c.V0 + 127u;
        goto L5;
        L4:
        c.A1 = (uint)((short)mem.ReadU16((uint)((int)c.S0 + 6)));
        L5:
        c.A0 = mem.ReadU32(c.S3);
        c.V0 = mem.ReadU8(c.A0 + 8);
        // Each channel is (A1 × byte) >> 8 as signed 16 bits.
        long func_80017948_m1 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017948_m1);
        c.HI = unchecked((uint)(func_80017948_m1 >> 32));
        c.T1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 9);
        long func_80017948_m2 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017948_m2);
        c.HI = unchecked((uint)(func_80017948_m2 >> 32));
        c.V1 = c.LO;
        c.V0 = mem.ReadU8(c.A0 + 10);
        long func_80017948_m3 = (long)((int)c.A1 * (int)c.V0);
        c.LO = unchecked((uint)func_80017948_m3);
        c.HI = unchecked((uint)(func_80017948_m3 >> 32));
        c.V0 = c.T1 << 8;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V1 << 8;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = mem.ReadU32(c.A0 + 12);
        c.V0 = c.V0 & 1u;
        c.A3 = c.LO;
        c.V1 = c.A3 << 8;
        // The stack argument is S5 when bit 0 of the flags is set, otherwise 0.
        if (c.V0 != 0u) goto L6;
        c.A3 = (uint)((int)c.V1 >> 16);
        goto L7;
        L6:
        c.A3 = (uint)((int)c.V1 >> 16);
        mem.WriteU32((uint)((int)c.SP + 16), c.S5);
        goto L8;
        L7:
        mem.WriteU32((uint)((int)c.SP + 16), (uint)(0));
        L8:
        c.A0 = mem.ReadU32((uint)((int)c.S0 - 8));
        c.S1 = 0u;
        c.RA = 0x80017AD0;
        func_80016D34(c, m);
        L3:
        if (c.S2 != c.S5) goto L9;
        c.A0 = c.S4;
        c.A1 = mem.ReadU32(c.S0);
        c.A2 = 1u;
        c.S2 = 0u;
        c.RA = 0x80017AE8;
        func_80017B24(c, m);
        goto LA;
        L9:
        c.A0 = c.S4;
        LA:
        c.S4 = c.S4 - 1u;
        c.S0 = (uint)((int)c.S0 - 24);
        if ((int)c.S4 < 0) goto LB;
        c.S3 = (uint)((int)c.S3 - 24);
        Dispatcher.Call(c, m, 0x80017690u);
        return;
        LB:
        c.S3 = (uint)((int)c.S3 - 24);
        // Restores RA and S0–S7 from SP+24 through SP+56 and releases the 64-byte frame.
        c.RA = mem.ReadU32((uint)((int)c.SP + 56));
        c.S7 = mem.ReadU32((uint)((int)c.SP + 52));
        c.S6 = mem.ReadU32((uint)((int)c.SP + 48));
        c.S5 = mem.ReadU32((uint)((int)c.SP + 44));
        c.S4 = mem.ReadU32((uint)((int)c.SP + 40));
        c.S3 = mem.ReadU32((uint)((int)c.SP + 36));
        c.S2 = mem.ReadU32((uint)((int)c.SP + 32));
        c.S1 = mem.ReadU32((uint)((int)c.SP + 28));
        c.S0 = mem.ReadU32((uint)((int)c.SP + 24));
        c.SP = c.SP + 64;
    }
}
