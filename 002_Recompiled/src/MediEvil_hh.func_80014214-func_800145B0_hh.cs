using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_hh
{
    /// <summary>
    /// Uses the 0x1F800000 base and the record loaded into S1, and the 40-byte frame saves RA, S1
    /// and S0 at SP+32, +28 and +24. The three halfwords at +112/+116/+120 of [[S1+108]+144] are
    /// passed sign-extended with A3 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014214(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        c.V0 = memory.ReadU32(c.V0 - 9412); // Cause: LW
        c.SP = (uint)(c.SP - 40);
        memory.WriteU32(c.SP + 32, c.RA); // Cause: SW | Source: RA
        memory.WriteU32(c.SP + 28, c.S1); // Cause: SW | Source: S1
        memory.WriteU32(c.SP + 24, c.S0); // Cause: SW | Source: S0
        c.A0 = memory.ReadU32(c.V0 + 1328); // Cause: LW
        c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        c.S1 = memory.ReadU32(c.V0 - 5768); // Cause: LW
        c.S0 = 0x1F800000; // Cause: LUI | Ctx: LUI(21) ORI(33)
        // S0 and S1 are set before this call so that they survive it.
        c.RA = 0x80014240; // Cause: JAL | Sink: RA
        func_80047F60(c, m);
        c.V0 = memory.ReadU32(c.S1 + 108); // Cause: LW
        c.V0 = memory.ReadU32(c.V0 + 144); // Cause: LW
        c.A0 = memory.ReadU16(c.V0 + 112); // Cause: LHU
        // The raw halfwords are also kept at SP+16, +18 and +20, because the address of this
        // vector is passed to func_8003B088 later.
        memory.WriteU16(c.SP + 16, (ushort)c.A0); // Cause: SH | Source: A0
        c.V0 = memory.ReadU32(c.S1 + 108); // Cause: LW
        c.V0 = memory.ReadU32(c.V0 + 144); // Cause: LW
        c.A3 = 1;
        c.A1 = memory.ReadU16(c.V0 + 116); // Cause: LHU
        // Shifting left 16 and then arithmetically right 16 sign-extends the halfword. For example
        // 0xFFF0 becomes −16 and 0x0010 stays 16.
        c.A0 <<= 16; // Cause: signExtend<uint(32), 16>(SLL) | Ctx: SLL(55)
        memory.WriteU16(c.SP + 18, (ushort)c.A1); // Cause: SH | Source: A1
        c.V0 = memory.ReadU32(c.S1 + 108); // Cause: LW
        c.A0 = (uint)((int)c.A0 >> 16); // Cause: signExtend<uint(32), 16>(SRA) | Ctx: SRA(55)
        c.V0 = memory.ReadU32(c.V0 + 144); // Cause: LW
        c.A1 <<= 16; // Cause: signExtend<uint(32), 16>(SLL) | Ctx: SLL(60)
        c.V0 = memory.ReadU16(c.V0 + 120); // Cause: LHU
        c.A1 = (uint)((int)c.A1 >> 16); // Cause: signExtend<uint(32), 16>(SRA) | Ctx: SRA(60)
        c.A2 = c.V0 << 16; // Cause: signExtend<uint(32), 16>(SLL) | Ctx: SLL(62)
        c.A2 = (uint)((int)c.A2 >> 16); // Cause: signExtend<uint(32), 16>(SRA) | Ctx: SRA(62)
        memory.WriteU16(c.SP + 20, (ushort)c.V0); // Cause: SH | Source: V0
        c.RA = 0x800142A0; // Cause: JAL | Sink: RA
        func_800485EC(c, m);
        // The address passed is SP+16, inside this 40-byte frame, below the saved registers at
        // SP+24.
        c.A2 = (uint)(c.SP + 16); // Cause: ADDIU | Type: U32
        c.A3 = 0;
        c.A0 = memory.ReadU32(c.S0 + 164); // Cause: LW
        c.A1 = memory.ReadU32(c.S1 + 108); // Cause: LW
        c.A0 = (uint)(c.A0 + 36); // Cause: ADDIU | Type: U32
        c.A1 = (uint)(c.A1 + 36); // Cause: ADDIU | Type: U32
        c.RA = 0x800142BC; // Cause: JAL | Sink: RA
        func_8003B088(c, m);
        // A0 is reloaded because argument registers are not preserved across func_8003B088. Only
        // S0/S1 and the stack survive calls.
        c.A0 = memory.ReadU32(c.S0 + 164); // Cause: LW
        // Only the middle halfword of the vector at SP+16 is copied back, after func_8003B088 has
        // received its address.
        c.V0 = memory.ReadU16(c.SP + 18); // Cause: LHU
        c.V1 = memory.ReadU32(c.A0 + 128); // Cause: LW
        memory.WriteU16(c.V1 + 66, (ushort)c.V0); // Cause: SH | Source: V0
        c.A0 = memory.ReadU32(c.A0 + 128); // Cause: LW
        c.V0 = memory.ReadU32(c.A0); // Cause: LW
        c.V1 = 0x20000;
        // Read-modify-write: only bit 0x20000 is set and the other bits of the word stay as they
        // were.
        c.V0 |= c.V1; // Cause: OR | Source: V1
        memory.WriteU32(c.A0, (uint)c.V0); // Cause: SW | Source: V0
        c.RA = 0x800142EC; // Cause: JAL | Sink: RA
        func_80047F98(c, m);
        c.RA = memory.ReadU32(c.SP + 32); // Cause: LW
        c.S1 = memory.ReadU32(c.SP + 28); // Cause: LW
        c.S0 = memory.ReadU32(c.SP + 24); // Cause: LW
        c.SP = (uint)(c.SP + 40);
        return;
    }

    /// <summary>
    /// Checks the word at +112 of the record pointed to from 0x800F0000−5768. If it is 1, it sets a
    /// flag and makes three calls in fixed order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014300(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        c.V0 = memory.ReadU32(c.V0 - 5768); // Cause: LW
        c.SP = (uint)(c.SP - 24);
        memory.WriteU32(c.SP + 16, c.RA); // Cause: SW | Source: RA
        c.V1 = memory.ReadU32(c.V0 + 112); // Cause: LW
        c.V0 = 1;
        // All work happens only when the word at +112 equals 1. Any other value returns with no
        // stores.
        if (c.V1 != c.V0)
        {
            c.A1 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ADDIU(19)
        }
        else
        {
            c.A1 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ADDIU(19)
            // A0 takes V0, which still holds 1 from the comparison.
            c.A0 = c.V0;
            c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
            c.V1 = memory.ReadU32(c.V0 - 9192); // Cause: LW
            c.V0 = memory.ReadU32(c.V1 + 32); // Cause: LW
            c.A1 = (uint)(c.A1 - 27000); // Cause: ADDIU | Type: U32
            // Sets bit 0x2000 and leaves the rest of the word intact.
            c.V0 |= 8192; // Cause: ORI | Source: V0
            memory.WriteU32(c.V1 + 32, (uint)c.V0); // Cause: SW | Source: V0
            c.RA = 0x80014344; // Cause: JAL | Sink: RA
            func_8007A5D4(c, m);
            c.A0 = 1;
            c.A1 = 0;
            c.RA = 0x80014350; // Cause: JAL | Sink: RA
            func_8007A578(c, m);
            c.A0 = 0;
            c.RA = 0x80014358; // Cause: JAL | Sink: RA
            func_800141B0(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 16); // Cause: LW
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Calls func_8006226C(1) and, only for a zero argument, resets the record pointed to from
    /// 0x800F0000−5768.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_hh(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        memory.WriteU32(c.SP + 16, c.S0); // Cause: SW | Source: S0
        // The argument is moved into S0 because A0 is overwritten with 1 for func_8006226C and S0
        // is preserved across the call.
        c.S0 = c.A0; // Cause: ADDU/OR | Type: U32
        memory.WriteU32(c.SP + 20, c.RA); // Cause: SW | Source: RA
        c.A0 = 1;
        c.RA = 0x80014380; // Cause: JAL | Sink: RA
        func_8006226C(c, m);
        // A nonzero argument only makes the call. Zero additionally writes 7 to word 0 and clears
        // word +8 of the record.
        if (c.S0 != 0)
        {
            c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        }
        else
        {
            c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
            c.V1 = memory.ReadU32(c.V0 - 5768); // Cause: LW
            c.V0 = 7;
            memory.WriteU32(c.V1, (uint)c.V0); // Cause: SW | Source: V0
            memory.WriteU32(c.V1 + 8, 0); // Cause: SW
        }
        c.RA = memory.ReadU32(c.SP + 20); // Cause: LW
        c.S0 = memory.ReadU32(c.SP + 16); // Cause: LW
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Spawns ten effects around the record at [[0x1F800000+164]+144] and stores their results at
    /// +80..+116 of it. The 200-byte frame holds RA and S0–S6 at 168..196, a parameter block at
    /// SP+56, the per-particle position at SP+40, the vector at SP+32 and a buffer from SP+88.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800143A8(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.SP = (uint)(c.SP - 200);
        memory.WriteU32(c.SP + 168, c.S0); // Cause: SW | Source: S0
        c.S0 = 0x1F800000; // Cause: LUI | Ctx: LUI(18) ORI(33)
        c.V0 = memory.ReadU32(c.S0 + 164); // Cause: LW
        memory.WriteU32(c.SP + 196, c.RA); // Cause: SW | Source: RA
        memory.WriteU32(c.SP + 192, c.S6); // Cause: SW | Source: S6
        memory.WriteU32(c.SP + 188, c.S5); // Cause: SW | Source: S5
        memory.WriteU32(c.SP + 184, c.S4); // Cause: SW | Source: S4
        memory.WriteU32(c.SP + 180, c.S3); // Cause: SW | Source: S3
        memory.WriteU32(c.SP + 176, c.S2); // Cause: SW | Source: S2
        memory.WriteU32(c.SP + 172, c.S1); // Cause: SW | Source: S1
        c.S1 = memory.ReadU32(c.V0 + 144); // Cause: LW
        c.S2 = 0; // Cause: ADDU/OR | Type: U32
        c.RA = 0x800143E0; // Cause: JAL | Sink: RA
        func_80047FC8(c, m);
        c.V0 = memory.ReadU32(c.S0 + 164); // Cause: LW
        c.V1 = memory.ReadU32(c.V0 + 36); // Cause: LW
        // Three words starting at [S0+164]+36 are copied to S1+8..16 before any of them is
        // changed.
        memory.WriteU32(c.S1 + 8, (uint)c.V1); // Cause: SW | Source: V1
        c.V1 = memory.ReadU32(c.V0 + 40); // Cause: LW
        c.S4 = (uint)(c.SP + 40); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 12, (uint)c.V1); // Cause: SW | Source: V1
        c.V1 = memory.ReadU32(c.V0 + 44); // Cause: LW
        c.A1 = memory.ReadU32(c.S1 + 12); // Cause: LW
        c.A3 = 1;
        memory.WriteU32(c.S1 + 16, (uint)c.V1); // Cause: SW | Source: V1
        c.A0 = memory.ReadU32(c.V0 + 36); // Cause: LW
        c.A2 = memory.ReadU32(c.V0 + 44); // Cause: LW
        // The second coordinate is passed 125 lower than the copy stored at S1+12.
        c.A1 = (uint)(c.A1 - 125); // Cause: ADDIU | Type: U32
        c.RA = 0x80014420; // Cause: JAL | Sink: RA
        func_800485EC(c, m);
        c.A1 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ORI(16) ADDIU(19)
        c.V0 = memory.ReadU32(c.S0 + 164); // Cause: LW
        c.A1 = (uint)(c.A1 - 25704); // Cause: ADDIU | Type: U32
        c.V0 = memory.ReadU32(c.V0 + 112); // Cause: LW
        c.A2 = 2;
        c.A0 = memory.ReadU32(c.V0); // Cause: LW
        // S2 is still 0 here, so A3 is 0. The loop reuses S2 as its counter from 0.
        c.A3 = c.S2; // Cause: ADDU/OR | Type: U32
        c.RA = 0x80014440; // Cause: JAL | Sink: RA
        func_80010088(c, m);
        c.V1 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ORI(16) ADDIU(19)
        c.S5 = (uint)(c.V1 - 25428); // Cause: ADDIU | Type: U32
        // S6 points at the halfword in each 8-byte entry of the table at S5.
        c.S6 = (uint)(c.S5 + 4); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 36, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 4096;
        memory.WriteU32(c.S1 + 28, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 6;
        memory.WriteU8(c.SP + 56, (byte)c.V0); // Cause: SB | Source: V0
        c.V0 = 18;
        memory.WriteU8(c.SP + 58, (byte)c.V0); // Cause: SB | Source: V0
        c.V0 = 8;
        memory.WriteU16(c.SP + 60, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 256;
        memory.WriteU16(c.SP + 62, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 24;
        memory.WriteU16(c.SP + 64, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 32768;
        memory.WriteU32(c.SP + 76, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        c.V0 = memory.ReadU32(c.V0 - 8812); // Cause: LW
        c.V1 = 2;
        memory.WriteU8(c.SP + 57, (byte)c.V1); // Cause: SB | Source: V1
        memory.WriteU8(c.SP + 59, (byte)c.V1); // Cause: SB | Source: V1
        c.V1 = memory.ReadU32(c.S0 + 164); // Cause: LW
        c.V0 = memory.ReadU32(c.V0 + 17540); // Cause: LW
        // S3 points at three words at [S0+164]+36. They serve as the origin for every particle and
        // for S1+64..72.
        c.S3 = (uint)(c.V1 + 36); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.SP + 80, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU16(c.S1 + 40, (ushort)0); // Cause: SH
        c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        while (true)
        {
            Interrupts.Poll(c, m);
            // V0 is rebuilt as 0x66666667 so that the high word of the product is S2 × 0x66666667
            // / 2^32. Shifting it right by 1 gives S2 / 5. For S2 = 7 the high word is 2, and 2 >>
            // 1 = 1.
            c.V0 = c.V0 | 26215; // Cause: ORI
            c.LO = unchecked((uint)((long)unchecked((int)c.S2) * (long)unchecked((int)c.V0))); // Cause: MULT
            c.HI = unchecked((uint)(((long)unchecked((int)c.S2) * (long)unchecked((int)c.V0)) >> 32)); // Cause: MULT
            c.V0 = (uint)((int)c.S2 >> 31); // Cause: signExtend<uint(32), 5>(SRA) | Ctx: SLL(179) SRA(180)
            c.T0 = c.HI; // Cause: MFHI
            // Subtracting S2's sign bit (0 or -1) makes the quotient round toward zero like signed
            // division. For a non-negative S2 it changes nothing.
            c.V1 = (uint)((int)c.T0 >> 1); // Cause: signExtend<uint(32), 1>(SRA) | Ctx: SRA(228)
            c.V1 = (uint)(c.V1 - c.V0); // Cause: SUBU
            c.V0 = c.V1 << 2; // Cause: SLL(231)
            c.V0 = (uint)(c.V0 + c.V1); // Cause: ADDU
            // S2 − 5·(S2/5) gives S2 % 5, so the ten passes cycle through table entries 0..4
            // twice. For S2 = 7: 7 − 5 = 2.
            c.V0 = (uint)(c.S2 - c.V0); // Cause: SUBU
            // Entries are 8 bytes apart. The word comes from S5 and the halfword from S6 = S5 + 4.
            // For S2 = 7 the offset is 16.
            c.V0 = c.V0 << 3; // Cause: SLL(235)
            c.V1 = (uint)(c.V0 + c.S5); // Cause: ADDU
            c.V1 = memory.ReadU32(c.V1); // Cause: LW
            c.V0 = (uint)(c.V0 + c.S6); // Cause: ADDU
            memory.WriteU32(c.SP + 68, (uint)c.V1); // Cause: SW | Source: V1
            c.V1 = memory.ReadU16(c.V0); // Cause: LHU
            c.V0 = 3;
            // The halfword at SP+64 is rewritten to 3 on every pass.
            memory.WriteU16(c.SP + 64, (ushort)c.V0); // Cause: SH | Source: V0
            memory.WriteU16(c.SP + 72, (ushort)c.V1); // Cause: SH | Source: V1
            c.RA = 0x80014500; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15; // Cause: ANDI
            // The low 4 bits plus 180 give a value in 180..195, stored per particle at SP+62.
            c.V0 = (uint)(c.V0 + 180); // Cause: ADDIU | Type: U32
            memory.WriteU16(c.SP + 62, (ushort)c.V0); // Cause: SH | Source: V0
            c.RA = 0x80014510; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            // Masked to 0..4095. Together with SP+34 and a zero at SP+36 this makes a
            // three-halfword vector at SP+32 for func_80057190.
            c.V0 = c.V0 & 4095; // Cause: ANDI
            memory.WriteU16(c.SP + 32, (ushort)c.V0); // Cause: SH | Source: V0
            c.RA = 0x8001451C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 4095; // Cause: ANDI
            memory.WriteU16(c.SP + 34, (ushort)c.V0); // Cause: SH | Source: V0
            memory.WriteU16(c.SP + 36, (ushort)0); // Cause: SH
            c.RA = 0x8001452C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S3); // Cause: LW
            c.V0 = c.V0 & 63; // Cause: ANDI
            // −32 plus a value in 0..63 places x within −32..+31 of the origin word at S3.
            c.V1 = (uint)(c.V1 - 32); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 40, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x80014544; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 63; // Cause: ANDI
            c.V1 = memory.ReadU32(c.S3 + 4); // Cause: LW
            // y is offset by −162..−99: 0..63 minus 162.
            c.V0 = (uint)(c.V0 - 162); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 44, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x8001455C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.A0 = (uint)(c.SP + 56); // Cause: ADDIU | Type: U32
            c.A1 = c.S4; // Cause: ADDU/OR | Type: U32
            c.A2 = (uint)(c.SP + 32); // Cause: ADDIU | Type: U32
            // A1 and A3 both point at the position at SP+40.
            c.A3 = c.S4; // Cause: ADDU/OR | Type: U32
            c.V1 = memory.ReadU32(c.S3 + 8); // Cause: LW
            c.V0 = c.V0 & 63; // Cause: ANDI
            // z gets the same −32..+31 spread as x.
            c.V1 = (uint)(c.V1 - 32); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 48, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x80014584; // Cause: JAL | Sink: RA
            func_80057190(c, m);
            // The slot is chosen from S2 before the increment, so results fill S1+80, +84, …, +116
            // for indices 0..9.
            c.V1 = c.S2 << 2; // Cause: SLL(1) | Type: U32
            c.S2 = (uint)(c.S2 + 1); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.S1 + c.V1); // Cause: ADDU
            memory.WriteU32(c.V1 + 80, (uint)c.V0); // Cause: SW | Source: V0
            // The test runs after the increment, so the body always runs at least once. When
            // entered with S2 ≥ 10 through func_80014468_hh it does exactly one pass.
            c.V0 = (uint)((int)c.S2 < 10 ? 1 : 0); // Cause: SLTI
            if (c.V0 == 0)
            {
                break;
            }
            // Only the upper half is reloaded. V0 held call results during the pass, and the ORI
            // at the top of the loop supplies the low half.
            c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        }
        c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        c.A0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ORI(33)
        c.A0 = (uint)(c.A0 - 9788); // Cause: ADDIU | Type: U32
        // S0 is no longer needed as the 0x1F800000 base, so it now holds the buffer at SP+88. That
        // buffer fits between SP+88 and the saved registers at SP+168.
        c.S0 = (uint)(c.SP + 88); // Cause: ADDIU | Type: U32
        c.A1 = c.S0; // Cause: ADDU/OR | Type: U32
        c.A2 = 10;
        c.A3 = 140;
        c.V0 = c.A3; // Cause: ADDU/OR | Type: U32
        // Arguments after the fourth go on the stack from SP+16 upward. The first 16 bytes are
        // left for A0–A3.
        memory.WriteU32(c.SP + 16, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 2048;
        memory.WriteU32(c.SP + 20, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.SP + 24, 0); // Cause: SW
        memory.WriteU32(c.SP + 28, 0); // Cause: SW
        c.RA = 0x800145D4; // Cause: JAL | Sink: RA
        func_8005C354(c, m);
        c.A0 = c.S0; // Cause: ADDU/OR | Type: U32
        c.A1 = 10;
        c.A2 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ORI(16) ADDIU(19)
        c.A2 = (uint)(c.A2 - 25456); // Cause: ADDIU | Type: U32
        c.RA = 0x800145E8; // Cause: JAL | Sink: RA
        func_80025BD8(c, m);
        // The record returned by func_80025BD8 is stored at S1+76, and its word +12 is set to
        // point back at S1+44.
        c.V1 = (uint)(c.S1 + 44); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 76, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.V0 + 12, (uint)c.V1); // Cause: SW | Source: V1
        c.V0 = 4096;
        memory.WriteU32(c.S1 + 44, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 48, 0); // Cause: SW
        memory.WriteU32(c.S1 + 52, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 56, 0); // Cause: SW
        memory.WriteU16(c.S1 + 60, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = memory.ReadU32(c.S3); // Cause: LW
        memory.WriteU32(c.S1 + 64, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 4); // Cause: LW
        c.A0 = 90;
        // This y is 260 below the origin, while x and z are copied unchanged.
        c.V0 = (uint)(c.V0 - 260); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 68, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 8); // Cause: LW
        c.A1 = 0;
        memory.WriteU32(c.S1 + 72, (uint)c.V0); // Cause: SW | Source: V0
        c.RA = 0x80014638; // Cause: JAL | Sink: RA
        func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 196); // Cause: LW
        c.S6 = memory.ReadU32(c.SP + 192); // Cause: LW
        c.S5 = memory.ReadU32(c.SP + 188); // Cause: LW
        c.S4 = memory.ReadU32(c.SP + 184); // Cause: LW
        c.S3 = memory.ReadU32(c.SP + 180); // Cause: LW
        c.S2 = memory.ReadU32(c.SP + 176); // Cause: LW
        c.S1 = memory.ReadU32(c.SP + 172); // Cause: LW
        c.S0 = memory.ReadU32(c.SP + 168); // Cause: LW
        c.SP = (uint)(c.SP + 200);
        return;
    }

    /// <summary>
    /// Entry partway into the particle setup of func_800143A8. It builds no frame of its own, yet
    /// it restores S0–S6 and RA from SP+168..196 and pops 200 bytes. The caller must already have
    /// that frame, plus S0 as the 0x1F800000 base, S1 as the object record, S2 as the start index,
    /// S4 = SP+40, S5/S6 as the table pointers, and bytes SP+56 and SP+58 written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014468_hh(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = 8;
        memory.WriteU16(c.SP + 60, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 256;
        memory.WriteU16(c.SP + 62, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 24;
        memory.WriteU16(c.SP + 64, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = 32768;
        memory.WriteU32(c.SP + 76, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ADDIU(21) ORI(33)
        c.V0 = memory.ReadU32(c.V0 - 8812); // Cause: LW
        c.V1 = 2;
        memory.WriteU8(c.SP + 57, (byte)c.V1); // Cause: SB | Source: V1
        memory.WriteU8(c.SP + 59, (byte)c.V1); // Cause: SB | Source: V1
        c.V1 = memory.ReadU32(c.S0 + 164); // Cause: LW
        c.V0 = memory.ReadU32(c.V0 + 17540); // Cause: LW
        c.S3 = (uint)(c.V1 + 36); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.SP + 80, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU16(c.S1 + 40, (ushort)0); // Cause: SH
        c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = c.V0 | 26215; // Cause: ORI
            c.LO = unchecked((uint)((long)unchecked((int)c.S2) * (long)unchecked((int)c.V0))); // Cause: MULT
            c.HI = unchecked((uint)(((long)unchecked((int)c.S2) * (long)unchecked((int)c.V0)) >> 32)); // Cause: MULT
            c.V0 = (uint)((int)c.S2 >> 31); // Cause: signExtend<uint(32), 5>(SRA) | Ctx: SLL(179) SRA(180)
            c.T0 = c.HI; // Cause: MFHI
            c.V1 = (uint)((int)c.T0 >> 1); // Cause: signExtend<uint(32), 1>(SRA) | Ctx: SRA(228)
            c.V1 = (uint)(c.V1 - c.V0); // Cause: SUBU
            c.V0 = c.V1 << 2; // Cause: SLL(231)
            c.V0 = (uint)(c.V0 + c.V1); // Cause: ADDU
            c.V0 = (uint)(c.S2 - c.V0); // Cause: SUBU
            c.V0 = c.V0 << 3; // Cause: SLL(235)
            c.V1 = (uint)(c.V0 + c.S5); // Cause: ADDU
            c.V1 = memory.ReadU32(c.V1); // Cause: LW
            c.V0 = (uint)(c.V0 + c.S6); // Cause: ADDU
            memory.WriteU32(c.SP + 68, (uint)c.V1); // Cause: SW | Source: V1
            c.V1 = memory.ReadU16(c.V0); // Cause: LHU
            c.V0 = 3;
            memory.WriteU16(c.SP + 64, (ushort)c.V0); // Cause: SH | Source: V0
            memory.WriteU16(c.SP + 72, (ushort)c.V1); // Cause: SH | Source: V1
            c.RA = 0x80014500; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 15; // Cause: ANDI
            c.V0 = (uint)(c.V0 + 180); // Cause: ADDIU | Type: U32
            memory.WriteU16(c.SP + 62, (ushort)c.V0); // Cause: SH | Source: V0
            c.RA = 0x80014510; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 4095; // Cause: ANDI
            memory.WriteU16(c.SP + 32, (ushort)c.V0); // Cause: SH | Source: V0
            c.RA = 0x8001451C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 4095; // Cause: ANDI
            memory.WriteU16(c.SP + 34, (ushort)c.V0); // Cause: SH | Source: V0
            memory.WriteU16(c.SP + 36, (ushort)0); // Cause: SH
            c.RA = 0x8001452C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V1 = memory.ReadU32(c.S3); // Cause: LW
            c.V0 = c.V0 & 63; // Cause: ANDI
            c.V1 = (uint)(c.V1 - 32); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 40, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x80014544; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.V0 = c.V0 & 63; // Cause: ANDI
            c.V1 = memory.ReadU32(c.S3 + 4); // Cause: LW
            c.V0 = (uint)(c.V0 - 162); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 44, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x8001455C; // Cause: JAL | Sink: RA
            func_800A43B8(c, m);
            c.A0 = (uint)(c.SP + 56); // Cause: ADDIU | Type: U32
            c.A1 = c.S4; // Cause: ADDU/OR | Type: U32
            c.A2 = (uint)(c.SP + 32); // Cause: ADDIU | Type: U32
            c.A3 = c.S4; // Cause: ADDU/OR | Type: U32
            c.V1 = memory.ReadU32(c.S3 + 8); // Cause: LW
            c.V0 = c.V0 & 63; // Cause: ANDI
            c.V1 = (uint)(c.V1 - 32); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.V1 + c.V0); // Cause: ADDU
            memory.WriteU32(c.SP + 48, (uint)c.V1); // Cause: SW | Source: V1
            c.RA = 0x80014584; // Cause: JAL | Sink: RA
            func_80057190(c, m);
            c.V1 = c.S2 << 2; // Cause: SLL(1) | Type: U32
            c.S2 = (uint)(c.S2 + 1); // Cause: ADDIU | Type: U32
            c.V1 = (uint)(c.S1 + c.V1); // Cause: ADDU
            memory.WriteU32(c.V1 + 80, (uint)c.V0); // Cause: SW | Source: V0
            c.V0 = (uint)((int)c.S2 < 10 ? 1 : 0); // Cause: SLTI
            if (c.V0 == 0)
            {
                break;
            }
            c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        }
        c.V0 = 1717960704; // Cause: LUI | Ctx: LUI(18)
        c.A0 = 0x800F0000; // Cause: LUI | Ctx: LUI(18) ORI(33)
        c.A0 = (uint)(c.A0 - 9788); // Cause: ADDIU | Type: U32
        c.S0 = (uint)(c.SP + 88); // Cause: ADDIU | Type: U32
        c.A1 = c.S0; // Cause: ADDU/OR | Type: U32
        c.A2 = 10;
        c.A3 = 140;
        c.V0 = c.A3; // Cause: ADDU/OR | Type: U32
        memory.WriteU32(c.SP + 16, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 2048;
        memory.WriteU32(c.SP + 20, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.SP + 24, 0); // Cause: SW
        memory.WriteU32(c.SP + 28, 0); // Cause: SW
        c.RA = 0x800145D4; // Cause: JAL | Sink: RA
        func_8005C354(c, m);
        c.A0 = c.S0; // Cause: ADDU/OR | Type: U32
        c.A1 = 10;
        c.A2 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ORI(16) ADDIU(19)
        c.A2 = (uint)(c.A2 - 25456); // Cause: ADDIU | Type: U32
        c.RA = 0x800145E8; // Cause: JAL | Sink: RA
        func_80025BD8(c, m);
        c.V1 = (uint)(c.S1 + 44); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 76, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.V0 + 12, (uint)c.V1); // Cause: SW | Source: V1
        c.V0 = 4096;
        memory.WriteU32(c.S1 + 44, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 48, 0); // Cause: SW
        memory.WriteU32(c.S1 + 52, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 56, 0); // Cause: SW
        memory.WriteU16(c.S1 + 60, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = memory.ReadU32(c.S3); // Cause: LW
        memory.WriteU32(c.S1 + 64, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 4); // Cause: LW
        c.A0 = 90;
        c.V0 = (uint)(c.V0 - 260); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 68, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 8); // Cause: LW
        c.A1 = 0;
        memory.WriteU32(c.S1 + 72, (uint)c.V0); // Cause: SW | Source: V0
        c.RA = 0x80014638; // Cause: JAL | Sink: RA
        func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 196); // Cause: LW
        c.S6 = memory.ReadU32(c.SP + 192); // Cause: LW
        c.S5 = memory.ReadU32(c.SP + 188); // Cause: LW
        c.S4 = memory.ReadU32(c.SP + 184); // Cause: LW
        c.S3 = memory.ReadU32(c.SP + 180); // Cause: LW
        c.S2 = memory.ReadU32(c.SP + 176); // Cause: LW
        c.S1 = memory.ReadU32(c.SP + 172); // Cause: LW
        c.S0 = memory.ReadU32(c.SP + 168); // Cause: LW
        c.SP = (uint)(c.SP + 200);
        return;
    }

    /// <summary>
    /// Entry just before the trail setup of func_800143A8. It expects A0 and A1 for func_8005C354,
    /// S0 as the buffer handed to func_80025BD8, S1, S3, and the 200-byte frame with its saved
    /// registers already in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800145B0_hh(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.A2 = 10;
        c.A3 = 140;
        c.V0 = c.A3; // Cause: ADDU/OR | Type: U32
        memory.WriteU32(c.SP + 16, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = 2048;
        memory.WriteU32(c.SP + 20, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.SP + 24, 0); // Cause: SW
        memory.WriteU32(c.SP + 28, 0); // Cause: SW
        c.RA = 0x800145D4; // Cause: JAL | Sink: RA
        func_8005C354(c, m);
        c.A0 = c.S0; // Cause: ADDU/OR | Type: U32
        c.A1 = 10;
        c.A2 = 0x80020000; // Cause: LUI | Ctx: LUI(14) ORI(16) ADDIU(19)
        c.A2 = (uint)(c.A2 - 25456); // Cause: ADDIU | Type: U32
        c.RA = 0x800145E8; // Cause: JAL | Sink: RA
        func_80025BD8(c, m);
        c.V1 = (uint)(c.S1 + 44); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 76, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.V0 + 12, (uint)c.V1); // Cause: SW | Source: V1
        c.V0 = 4096;
        memory.WriteU32(c.S1 + 44, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 48, 0); // Cause: SW
        memory.WriteU32(c.S1 + 52, (uint)c.V0); // Cause: SW | Source: V0
        memory.WriteU32(c.S1 + 56, 0); // Cause: SW
        memory.WriteU16(c.S1 + 60, (ushort)c.V0); // Cause: SH | Source: V0
        c.V0 = memory.ReadU32(c.S3); // Cause: LW
        memory.WriteU32(c.S1 + 64, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 4); // Cause: LW
        c.A0 = 90;
        c.V0 = (uint)(c.V0 - 260); // Cause: ADDIU | Type: U32
        memory.WriteU32(c.S1 + 68, (uint)c.V0); // Cause: SW | Source: V0
        c.V0 = memory.ReadU32(c.S3 + 8); // Cause: LW
        c.A1 = 0;
        memory.WriteU32(c.S1 + 72, (uint)c.V0); // Cause: SW | Source: V0
        c.RA = 0x80014638; // Cause: JAL | Sink: RA
        func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 196); // Cause: LW
        c.S6 = memory.ReadU32(c.SP + 192); // Cause: LW
        c.S5 = memory.ReadU32(c.SP + 188); // Cause: LW
        c.S4 = memory.ReadU32(c.SP + 184); // Cause: LW
        c.S3 = memory.ReadU32(c.SP + 180); // Cause: LW
        c.S2 = memory.ReadU32(c.SP + 176); // Cause: LW
        c.S1 = memory.ReadU32(c.SP + 172); // Cause: LW
        c.S0 = memory.ReadU32(c.SP + 168); // Cause: LW
        c.SP = (uint)(c.SP + 200);
        return;
    }
}
