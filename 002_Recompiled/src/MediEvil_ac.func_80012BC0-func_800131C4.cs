/*
 * Updates an object's sub-record through a fixed chain: the object pointer at a fixed base +164,
 * then that object's record at +144. Each routine follows a CPU calling convention: it carves a
 * frame from c.SP, saves RA and the S registers there, and passes arguments in A0–A3 plus stack
 * slots at SP+16 and SP+20. It restores those registers before returning, and most routines return
 * 0 in V0. In the record, the word at +52 is a state (0, 1 or 2), the halfword at +58 is a
 * countdown and the halfword at +56 is a remaining count. func_80012BC0, func_80012F78 and
 * func_800131C4 spawn objects through func_80043434/func_800434EC each time the countdown expires,
 * and switch state or set a flag when the count runs out. Data passes between the routines and
 * their callees only through CpuContext registers and memory.
 */
namespace Recompiled;

using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_ac
{

    /// <summary>
    /// Dispatches on the state word at record+52. State 1 runs the +58 countdown, which on expiry
    /// spawns a type-0x1E object offset from a captured target and decrements +56, moving to state
    /// 2 when that reaches zero. States 0 and 2 update halfwords +38 and +36 with func_8003BCC8 and
    /// hand +36 to func_800A7C4C. Any other state only restores the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012BC0(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // Allocates a 72-byte frame with RA and S0–S3 at SP+48..SP+64; the restore at the end, and
        // func_80012E90_ac, rely on exactly this layout.
        c.SP = c.SP - 72U;
        ps.WriteU32((uint)(c.SP + 60U), (uint)c.S3);
        // S3 keeps the fixed base across all calls so the object pointer at base+164 can be
        // reloaded after callees; A0 takes that object and S2 its record.
        c.S3 = 528482304U;
        c.A0 = ps.ReadU32((uint)(c.S3 + 164U));
        ps.WriteU32((uint)(c.SP + 64U), (uint)c.RA);
        ps.WriteU32((uint)(c.SP + 56U), (uint)c.S2);
        ps.WriteU32((uint)(c.SP + 52U), (uint)c.S1);
        ps.WriteU32((uint)(c.SP + 48U), (uint)c.S0);
        c.S2 = ps.ReadU32((uint)(c.A0 + 144U));
        c.A1 = ps.ReadU32((uint)(c.S2 + 52U));
        // S0 stays 1 for the whole method: it is compared with the state and written back as the
        // new state on the state-0 path.
        c.S0 = 1U;

        if (c.A1 != c.S0)
        {
            c.V0 = 2U;

            // States 0 and 2 share this path; any value other than 0, 1 or 2 falls straight
            // through to the epilogue.
            if (c.A1 == 0U || c.A1 == c.V0)
            {
                c.A0 = c.A0 + 36U;
                c.V0 = 2148466688U;
                c.V0 = ps.ReadU32((uint)(c.V0 - 9412U));
                // A2 points func_8003B088 at an output buffer at SP+24, with A3 = 0; the halfword
                // it leaves at SP+26 is stored in record+46 and, sign-extended, becomes the target
                // for the +38 update.
                c.A2 = c.SP + 24U;
                c.A1 = ps.ReadU32((uint)(c.V0 + 1328U));
                c.A3 = 0U;
                c.A1 = c.A1 + 36U;
                // RA is loaded with the address after the call, so a callee that saves RA in its
                // own frame stores a consistent link value.
                c.RA = 0x80012C28;
                MediEvil_game.func_8003B088(c, m);
                c.A0 = (uint)(short)ps.ReadU16((uint)(c.S2 + 38U));
                c.A1 = ps.ReadU16((uint)(c.SP + 26U));
                c.V0 = ps.ReadU32((uint)(c.S3 + 164U));
                // func_8003BCC8 gets the current value in A0, the target in A1, 0x14 in A2, the
                // byte at +17 of the block at object+12 scaled by 16 in A3, and 0x100 in the stack
                // slot SP+16; example: byte 5 gives A3 = 80. Its 16-bit result replaces record+38.
                c.A2 = 0x14U;
                ps.WriteU16((uint)(c.S2 + 46U), (ushort)(c.A1));
                c.A1 = c.A1 << 16;
                c.V0 = ps.ReadU32((uint)(c.V0 + 12U));
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A3 = ps.ReadU8((uint)(c.V0 + 17U));
                c.V0 = 0x100U;
                ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
                c.A3 = c.A3 << 4;
                c.RA = 0x80012C5C;
                MediEvil_game.func_8003BCC8(c, m);
                // Second update: record+36 toward record+44 with 0x50, the +16 byte scaled by 16
                // and 0x400.
                c.A2 = 0x50U;
                ps.WriteU16((uint)(c.S2 + 38U), (ushort)(c.V0));
                c.V0 = ps.ReadU32((uint)(c.S3 + 164U));
                c.A0 = (uint)(short)ps.ReadU16((uint)(c.S2 + 36U));
                c.V0 = ps.ReadU32((uint)(c.V0 + 12U));
                c.A1 = (uint)(short)ps.ReadU16((uint)(c.S2 + 44U));
                c.A3 = ps.ReadU8((uint)(c.V0 + 16U));
                c.V0 = 0x400U;
                ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
                c.A3 = c.A3 << 4;
                c.RA = 0x80012C88;
                MediEvil_game.func_8003BCC8(c, m);
                // Only the low 16 bits of the result, sign-extended, are compared with the stored
                // halfword; a changed value is written back, an unchanged one counts as settled
                // and lets the state decide what follows.
                c.A0 = c.V0;
                c.V0 = c.A0 << 16;
                c.V1 = (uint)(short)ps.ReadU16((uint)(c.S2 + 36U));
                c.V0 = (uint)((int)c.V0 >> 16);

                if (c.V0 != c.V1)
                {
                    ps.WriteU16((uint)(c.S2 + 36U), (ushort)(c.A0));
                }
                else
                {
                    c.V0 = ps.ReadU32((uint)(c.S2 + 52U));
                    // Settled in state 2 calls func_80046D74(1, 1) and stays in state 2; settled
                    // in state 0 switches to state 1, so the countdown path runs on a later call.
                    if (c.V0 != 0U)
                    {
                        c.A0 = 1U;
                        c.A1 = c.A0;
                        c.RA = 0x80012CC8;
                        MediEvil_game.func_80046D74(c, m);
                    }
                    else
                    {
                        c.A0 = 1U;
                        ps.WriteU32((uint)(c.S2 + 52U), (uint)c.S0);
                    }
                }

                // Settled or not, record+36 and object+16 go to func_800A7C4C.
                c.V0 = 528482304U;
                c.A1 = ps.ReadU32((uint)(c.V0 + 164U));
                c.A0 = c.S2 + 36U;
                c.A1 = c.A1 + 16U;
                c.RA = 0x80012CDC;
                MediEvil_game.func_800A7C4C(c, m);
            }
        }
        else
        {
            // State 1: the countdown is decremented and only its low 16 bits are tested, so it
            // fires when stepping from 1 to 0; a counter already at 0 wraps to 0xFFFF and does not
            // fire.
            c.V0 = ps.ReadU16((uint)(c.S2 + 58U));
            c.V0 = c.V0 - 1U;
            ps.WriteU16((uint)(c.S2 + 58U), (ushort)(c.V0));
            c.V0 = c.V0 << 16;

            if (c.V0 == 0U)
            {
                c.V0 = ps.ReadU32((uint)(c.S2 + 60U));

                // Record+60 marks the target as captured. A1 still holds 1 from the state read, so
                // words +36/+40/+44 of the block at the global +1328 pointer are copied into
                // +64/+68/+72 only once, and +60 is then set to 1.
                if (c.V0 == c.A1)
                {
                    c.V0 = 2148466688U;
                }
                else
                {
                    c.V0 = 2148466688U;
                    c.V1 = ps.ReadU32((uint)(c.V0 - 9412U));
                    c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                    c.V0 = ps.ReadU32((uint)(c.V0 + 36U));
                    ps.WriteU32((uint)(c.S2 + 64U), (uint)c.V0);
                    c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                    c.V0 = ps.ReadU32((uint)(c.V0 + 40U));
                    ps.WriteU32((uint)(c.S2 + 68U), (uint)c.V0);
                    c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                    c.V0 = ps.ReadU32((uint)(c.V0 + 44U));
                    ps.WriteU32((uint)(c.S2 + 60U), (uint)c.A1);
                    ps.WriteU32((uint)(c.S2 + 72U), (uint)c.V0);
                }

                // func_8001358C writes into the buffer at SP+32; halfwords at SP+32, SP+36 and
                // SP+40 become A2, A3 and the first stack argument of func_80043434, with A0 =
                // 0x1E, A1 = 0 and a zero second stack argument.
                c.A0 = c.SP + 32U;
                c.RA = 0x80012D5C;
                func_8001358C(c, m);
                c.A0 = 0x1EU;
                c.A2 = ps.ReadU16((uint)(c.SP + 32U));
                c.A3 = ps.ReadU16((uint)(c.SP + 36U));
                c.V0 = ps.ReadU16((uint)(c.SP + 40U));
                c.A1 = 0U;
                ps.WriteU32((uint)(c.SP + 20U), (uint)0U);
                ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
                c.RA = 0x80012D7C;
                MediEvil_game.func_80043434(c, m);
                c.RA = 0x80012D84;
                // func_800434EC returns in V0 the object to set up; S0 takes its record at +144,
                // whose +2 gets 2, +4 the current object and +0 the flag bits 585 ORed in.
                MediEvil_game.func_800434EC(c, m);
                c.S0 = ps.ReadU32((uint)(c.V0 + 144U));
                c.A0 = ps.ReadU32((uint)(c.S3 + 164U));
                c.V1 = ps.ReadU16((uint)(c.S0 + 0U));
                c.V0 = 2U;
                ps.WriteU16((uint)(c.S0 + 2U), (ushort)(c.V0));
                ps.WriteU32((uint)(c.S0 + 4U), (uint)c.A0);
                c.V1 = c.V1 | 585U;
                ps.WriteU16((uint)(c.S0 + 0U), (ushort)(c.V1));
                c.RA = 0x80012DA8;
                // The first func_800A43B8 value is masked to 0..4095 and scaled by 4 to index the
                // halfword-pair table built at V1; example: 5000 gives 904, byte offset 3616. The
                // second value feeds the multiply below.
                MediEvil_game.func_800A43B8(c, m);
                c.S1 = c.V0 & 4095U;
                c.RA = 0x80012DB0;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 458096640U;
                c.V1 = c.V1 | 33205U;
                // LO and HI mirror the signed 64-bit product as the CPU's multiply registers; only
                // HI is used afterwards.
                long v1 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)v1;
                c.HI = (uint)(v1 >> 32);
                c.V1 = ps.ReadU32((uint)(c.S2 + 64U));
                ps.WriteU32((uint)(c.S0 + 16U), (uint)c.V1);
                c.V1 = ps.ReadU32((uint)(c.S2 + 68U));
                ps.WriteU32((uint)(c.S0 + 20U), (uint)c.V1);
                c.V1 = ps.ReadU32((uint)(c.S2 + 72U));
                c.S1 = c.S1 << 2;
                ps.WriteU32((uint)(c.S0 + 24U), (uint)c.V1);
                // HI shifted right 5 with V0's sign subtracted gives a quotient q; the shift chain
                // builds 5q, 75q and then 300q, so A0 ends as V0 - 300*q.
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.A0 = (uint)((int)c.T1 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 2;
                c.V1 = 2148401152U;
                c.V1 = c.V1 + 4576U;
                c.S1 = c.S1 + c.V1;
                // The table entry's first signed halfword times A0, shifted right 12 bits, is
                // added to the copied target word at +16, and the second halfword does the same
                // for +24, while +20 keeps the target value; example: entry 2048 with A0 = 100
                // adds 50.
                c.V1 = (uint)(short)ps.ReadU16((uint)(c.S1 + 0U));
                c.A0 = c.V0 - c.A0;
                long v1_2 = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)v1_2;
                c.HI = (uint)(v1_2 >> 32);
                c.V0 = ps.ReadU32((uint)(c.S0 + 16U));
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32((uint)(c.S0 + 16U), (uint)c.V0);
                c.V0 = (uint)(short)ps.ReadU16((uint)(c.S1 + 2U));
                long v0_2 = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)v0_2;
                c.HI = (uint)(v0_2 >> 32);
                c.A1 = 1U;
                c.A0 = 0x76U;
                c.V0 = ps.ReadU32((uint)(c.S0 + 24U));
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32((uint)(c.S0 + 24U), (uint)c.V0);
                c.RA = 0x80012E5C;
                MediEvil_game.func_80048548(c, m);
                // After each spawn the countdown restarts at 5 and the count at +56 drops. When
                // its low 16 bits reach zero, the state becomes 2, record+44 gets the +16 byte
                // scaled by 16, and bit 0x20000 is set in object+84.
                c.V0 = ps.ReadU16((uint)(c.S2 + 56U));
                c.V1 = 5U;
                ps.WriteU16((uint)(c.S2 + 58U), (ushort)(c.V1));
                c.V0 = c.V0 - 1U;
                ps.WriteU16((uint)(c.S2 + 56U), (ushort)(c.V0));
                c.V0 = c.V0 << 16;

                if (c.V0 != 0U)
                {
                    c.V0 = 2U;
                }
                else
                {
                    c.V0 = 2U;
                    c.A0 = ps.ReadU32((uint)(c.S3 + 164U));
                    ps.WriteU32((uint)(c.S2 + 52U), (uint)c.V0);
                    c.V0 = ps.ReadU32((uint)(c.A0 + 12U));
                    c.V0 = ps.ReadU8((uint)(c.V0 + 16U));
                    c.V0 = c.V0 << 4;
                    ps.WriteU16((uint)(c.S2 + 44U), (ushort)(c.V0));
                    c.V0 = ps.ReadU32((uint)(c.A0 + 84U));
                    c.V1 = 131072U;
                    c.V0 = c.V0 | c.V1;
                    ps.WriteU32((uint)(c.A0 + 84U), (uint)c.V0);
                }
            }
        }

        c.RA = ps.ReadU32((uint)(c.SP + 64U));
        c.S3 = ps.ReadU32((uint)(c.SP + 60U));
        c.S2 = ps.ReadU32((uint)(c.SP + 56U));
        c.S1 = ps.ReadU32((uint)(c.SP + 52U));
        c.S0 = ps.ReadU32((uint)(c.SP + 48U));
        // V0 = 0 is the return value; SP is raised last so the restore loads still address the
        // frame.
        c.V0 = 0U;
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Copies the end of func_80012BC0's state-2 switch. It expects V0 to hold the +16 byte, S2 the
    /// record, A0 the object and SP that method's 72-byte frame. It stores V0 scaled by 16 into
    /// +44, sets bit 0x20000 in object+84, restores RA and S0–S3 and pops the frame. Entered
    /// without that frame in place, it restores the wrong register values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_ac(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.V0 = c.V0 << 4;
        ps.WriteU16((uint)(c.S2 + 44U), (ushort)(c.V0));
        c.V0 = ps.ReadU32((uint)(c.A0 + 84U));
        c.V1 = 131072U;
        c.V0 = c.V0 | c.V1;
        ps.WriteU32((uint)(c.A0 + 84U), (uint)c.V0);
        c.RA = ps.ReadU32((uint)(c.SP + 64U));
        c.S3 = ps.ReadU32((uint)(c.SP + 60U));
        c.S2 = ps.ReadU32((uint)(c.SP + 56U));
        c.S1 = ps.ReadU32((uint)(c.SP + 52U));
        c.S0 = ps.ReadU32((uint)(c.SP + 48U));
        c.V0 = 0U;
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// Spawns one type-0x1E object at the position from func_8001358C and copies words +16..+28 and
    /// halfword +32 of the current object into it. It marks the new record with +2 = 4, +4 =
    /// current object and flag bits 67, then calls func_80048548(0x76, 1). Its 48-byte frame saves
    /// only RA, and V0 is left as func_80048548 returned it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012ECC(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 48U;
        ps.WriteU32((uint)(c.SP + 40U), (uint)c.RA);
        c.A0 = c.SP + 24U;
        c.RA = 0x80012EDC;
        func_8001358C(c, m);
        c.A0 = 0x1EU;
        c.A2 = ps.ReadU16((uint)(c.SP + 24U));
        c.A3 = ps.ReadU16((uint)(c.SP + 28U));
        c.V0 = ps.ReadU16((uint)(c.SP + 32U));
        c.A1 = 0U;
        ps.WriteU32((uint)(c.SP + 20U), (uint)0U);
        ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
        c.RA = 0x80012EFC;
        MediEvil_game.func_80043434(c, m);
        c.RA = 0x80012F04;
        MediEvil_game.func_800434EC(c, m);
        c.V1 = 528482304U;
        c.A3 = ps.ReadU32((uint)(c.V1 + 164U));
        // V0 is the new object from func_800434EC; A3 is the current object and A2 the new
        // object's record.
        c.A2 = ps.ReadU32((uint)(c.V0 + 144U));
        c.V1 = ps.ReadU32((uint)(c.A3 + 16U));
        ps.WriteU32((uint)(c.V0 + 16U), (uint)c.V1);
        c.V1 = ps.ReadU32((uint)(c.A3 + 20U));
        ps.WriteU32((uint)(c.V0 + 20U), (uint)c.V1);
        c.V1 = ps.ReadU32((uint)(c.A3 + 24U));
        ps.WriteU32((uint)(c.V0 + 24U), (uint)c.V1);
        c.V1 = ps.ReadU32((uint)(c.A3 + 28U));
        c.A0 = 0x76U;
        ps.WriteU32((uint)(c.V0 + 28U), (uint)c.V1);
        c.V1 = ps.ReadU16((uint)(c.A3 + 32U));
        c.A1 = 1U;
        ps.WriteU16((uint)(c.V0 + 32U), (ushort)(c.V1));
        c.V1 = ps.ReadU16((uint)(c.A2 + 0U));
        c.V0 = 4U;
        ps.WriteU16((uint)(c.A2 + 2U), (ushort)(c.V0));
        ps.WriteU32((uint)(c.A2 + 4U), (uint)c.A3);
        c.V1 = c.V1 | 67U;
        ps.WriteU16((uint)(c.A2 + 0U), (ushort)(c.V1));
        c.RA = 0x80012F68;
        MediEvil_game.func_80048548(c, m);
        c.RA = ps.ReadU32((uint)(c.SP + 40U));
        c.SP = c.SP + 48U;
    }

    /// <summary>
    /// Runs only the countdown, with no state check. On each expiry it spawns a type-0x1E object
    /// placed from a target captured on first expiry, a direction derived from it, and a table word
    /// picked by the remaining count. When the count runs out it calls func_80046D74 and sets bit
    /// 0x20000 in the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F78(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        c.SP = c.SP - 72U;
        ps.WriteU32((uint)(c.SP + 60U), (uint)c.S1);
        // S1 keeps the fixed base and S2 holds 1 across calls; A1 is the current object and S0 its
        // record.
        c.S1 = 528482304U;
        c.A1 = ps.ReadU32((uint)(c.S1 + 164U));
        ps.WriteU32((uint)(c.SP + 68U), (uint)c.RA);
        ps.WriteU32((uint)(c.SP + 64U), (uint)c.S2);
        ps.WriteU32((uint)(c.SP + 56U), (uint)c.S0);
        c.S0 = ps.ReadU32((uint)(c.A1 + 144U));
        c.V0 = ps.ReadU16((uint)(c.S0 + 58U));
        c.V0 = c.V0 - 1U;
        ps.WriteU16((uint)(c.S0 + 58U), (ushort)(c.V0));
        c.V0 = c.V0 << 16;

        if (c.V0 != 0U)
        {
            c.S2 = 1U;
        }
        else
        {
            c.S2 = 1U;
            c.V0 = ps.ReadU32((uint)(c.S0 + 60U));
            // First expiry only: the target's three words go into +64/+68/+72, and +68 is lowered
            // by half the signed halfword at +88 of the block at the target's +8; example: 200
            // there subtracts 100.
            if (c.V0 == c.S2)
            {
                c.V0 = 2148466688U;
            }
            else
            {
                c.V0 = 2148466688U;
                c.V1 = ps.ReadU32((uint)(c.V0 - 9412U));
                c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                c.V0 = ps.ReadU32((uint)(c.V0 + 36U));
                ps.WriteU32((uint)(c.S0 + 64U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                c.V0 = ps.ReadU32((uint)(c.V0 + 40U));
                ps.WriteU32((uint)(c.S0 + 68U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                c.V0 = ps.ReadU32((uint)(c.V0 + 44U));
                ps.WriteU32((uint)(c.S0 + 72U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.V1 + 1328U));
                c.V0 = ps.ReadU32((uint)(c.V0 + 8U));
                c.V0 = ps.ReadU16((uint)(c.V0 + 88U));
                c.V1 = ps.ReadU32((uint)(c.S0 + 68U));
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                c.V1 = c.V1 - c.V0;
                // The vector from the object's +36/+40/+44 to the adjusted target is built at
                // SP+40..48 and passed to func_800A4B9C as both A0 and A1, so the result replaces
                // it in place.
                c.V0 = ps.ReadU32((uint)(c.S0 + 64U));
                ps.WriteU32((uint)(c.S0 + 68U), (uint)c.V1);
                c.V1 = ps.ReadU32((uint)(c.A1 + 36U));
                c.V0 = c.V0 - c.V1;
                ps.WriteU32((uint)(c.SP + 40U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.S0 + 68U));
                c.V1 = ps.ReadU32((uint)(c.A1 + 40U));
                c.A0 = c.SP + 40U;
                c.V0 = c.V0 - c.V1;
                ps.WriteU32((uint)(c.SP + 44U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.S0 + 72U));
                c.V1 = ps.ReadU32((uint)(c.A1 + 44U));
                c.A1 = c.A0;
                c.V0 = c.V0 - c.V1;
                ps.WriteU32((uint)(c.SP + 48U), (uint)c.V0);
                c.RA = 0x80013074;
                MediEvil_game.func_800A4B9C(c, m);
                // +80 gets the negated third component and +88 the first, +84 is cleared and +60
                // set to 1; for components (a, b) in the first and third slots, (-b, a) is at
                // right angles to (a, b) in that plane.
                c.V0 = ps.ReadU32((uint)(c.SP + 48U));
                ps.WriteU32((uint)(c.S0 + 84U), (uint)0U);
                c.V0 = 0U - c.V0;
                ps.WriteU32((uint)(c.S0 + 80U), (uint)c.V0);
                c.V0 = ps.ReadU32((uint)(c.SP + 40U));
                ps.WriteU32((uint)(c.S0 + 60U), (uint)c.S2);
                ps.WriteU32((uint)(c.S0 + 88U), (uint)c.V0);
            }

            // Same spawn call as func_80012ECC, but the record gets +2 = 3 and flag bits 585.
            c.A0 = c.SP + 24U;
            c.RA = 0x80013098;
            func_8001358C(c, m);
            c.A0 = 0x1EU;
            c.A2 = ps.ReadU16((uint)(c.SP + 24U));
            c.A3 = ps.ReadU16((uint)(c.SP + 28U));
            c.V0 = ps.ReadU16((uint)(c.SP + 32U));
            c.A1 = 0U;
            ps.WriteU32((uint)(c.SP + 20U), (uint)0U);
            ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
            c.RA = 0x800130B8;
            MediEvil_game.func_80043434(c, m);
            c.RA = 0x800130C0;
            MediEvil_game.func_800434EC(c, m);
            c.A2 = ps.ReadU32((uint)(c.V0 + 144U));
            c.A0 = ps.ReadU32((uint)(c.S1 + 164U));
            c.V0 = 3U;
            ps.WriteU32((uint)(c.A2 + 4U), (uint)c.A0);
            // A0 is the base of a word table indexed by the signed count at +56 minus 1; example:
            // count 3 reads the word at base+8. That word times +80 and times +88, each shifted
            // right 12 bits, is added to the target's +64 and +72; +68 is copied unchanged.
            c.A0 = 2147614720U;
            c.V1 = ps.ReadU16((uint)(c.A2 + 0U));
            c.A0 = c.A0 - 17708U;
            ps.WriteU16((uint)(c.A2 + 2U), (ushort)(c.V0));
            c.V1 = c.V1 | 585U;
            ps.WriteU16((uint)(c.A2 + 0U), (ushort)(c.V1));
            c.V0 = (uint)(short)ps.ReadU16((uint)(c.S0 + 56U));
            c.V1 = ps.ReadU32((uint)(c.S0 + 80U));
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = ps.ReadU32((uint)(c.V0 + 0U));
            long v1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)v1;
            c.HI = (uint)(v1 >> 32);
            c.V0 = ps.ReadU32((uint)(c.S0 + 64U));
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            ps.WriteU32((uint)(c.A2 + 16U), (uint)c.V0);
            c.V0 = ps.ReadU32((uint)(c.S0 + 68U));
            ps.WriteU32((uint)(c.A2 + 20U), (uint)c.V0);
            c.V0 = (uint)(short)ps.ReadU16((uint)(c.S0 + 56U));
            c.V1 = ps.ReadU32((uint)(c.S0 + 88U));
            c.V0 = c.V0 - 1U;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = ps.ReadU32((uint)(c.V0 + 0U));
            long v0 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)v0;
            c.HI = (uint)(v0 >> 32);
            c.A1 = 1U;
            c.A0 = 0x76U;
            c.V0 = ps.ReadU32((uint)(c.S0 + 72U));
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            ps.WriteU32((uint)(c.A2 + 24U), (uint)c.V0);
            c.RA = 0x80013168;
            MediEvil_game.func_80048548(c, m);
            // The countdown restarts at 5 and the count drops; at zero, func_80046D74(1, 1) runs
            // and bit 0x20000 is set in object+84.
            c.V0 = ps.ReadU16((uint)(c.S0 + 56U));
            c.V1 = 5U;
            ps.WriteU16((uint)(c.S0 + 58U), (ushort)(c.V1));
            c.V0 = c.V0 - 1U;
            ps.WriteU16((uint)(c.S0 + 56U), (ushort)(c.V0));
            c.V0 = c.V0 << 16;

            if (c.V0 != 0U)
            {
                c.A0 = 1U;
            }
            else
            {
                c.A0 = 1U;
                c.A1 = c.A0;
                c.RA = 0x80013190;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = ps.ReadU32((uint)(c.S1 + 164U));
                c.V1 = ps.ReadU32((uint)(c.V0 + 84U));
                c.A0 = 131072U;
                c.V1 = c.V1 | c.A0;
                ps.WriteU32((uint)(c.V0 + 84U), (uint)c.V1);
            }
        }

        c.RA = ps.ReadU32((uint)(c.SP + 68U));
        c.S2 = ps.ReadU32((uint)(c.SP + 64U));
        c.S1 = ps.ReadU32((uint)(c.SP + 60U));
        c.S0 = ps.ReadU32((uint)(c.SP + 56U));
        c.V0 = 0U;
        c.SP = c.SP + 72U;
    }

    /// <summary>
    /// States 0 and 2 make one func_8003BCC8 update of record+36 with the same settle logic as
    /// func_80012BC0. State 1 runs a countdown that places a type-0x6E object at a computed
    /// position and, when the count at +56 runs out, switches to state 2 and makes a series of
    /// calls. Unless the state-1 path bails out, every state, including unknown ones, ends in the
    /// tail that updates +46/+38 and calls func_800A7C4C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131C4(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        // Set when func_800361B4 returns zero or its block's halfword at +16 is below -1000; it
        // bypasses the tail but still restores the frame.
        bool skipTail = false;
        c.SP = c.SP - 64U;
        ps.WriteU32((uint)(c.SP + 56U), (uint)c.S2);
        c.S2 = 528482304U;
        c.A3 = ps.ReadU32((uint)(c.S2 + 164U));
        ps.WriteU32((uint)(c.SP + 60U), (uint)c.RA);
        ps.WriteU32((uint)(c.SP + 52U), (uint)c.S1);
        ps.WriteU32((uint)(c.SP + 48U), (uint)c.S0);
        c.S1 = ps.ReadU32((uint)(c.A3 + 144U));
        c.V1 = ps.ReadU32((uint)(c.S1 + 52U));
        // S0 = 1 is compared with the state and stored as the new state on the state-0 path.
        c.S0 = 1U;

        if (c.V1 != c.S0)
        {
            c.V0 = 2U;

            if (c.V1 == 0U || c.V1 == c.V0)
            {
                c.A2 = 0x50U;
                c.A0 = (uint)(short)ps.ReadU16((uint)(c.S1 + 36U));
                c.V0 = ps.ReadU32((uint)(c.A3 + 12U));
                c.A1 = (uint)(short)ps.ReadU16((uint)(c.S1 + 44U));
                c.A3 = ps.ReadU8((uint)(c.V0 + 16U));
                c.V0 = 0x400U;
                ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
                c.A3 = c.A3 << 4;
                c.RA = 0x8001322C;
                MediEvil_game.func_8003BCC8(c, m);
                c.A0 = c.V0;
                c.V0 = c.A0 << 16;
                c.V1 = (uint)(short)ps.ReadU16((uint)(c.S1 + 36U));
                c.V0 = (uint)((int)c.V0 >> 16);

                if (c.V0 != c.V1)
                {
                    ps.WriteU16((uint)(c.S1 + 36U), (ushort)(c.A0));
                }
                else
                {
                    c.V0 = ps.ReadU32((uint)(c.S1 + 52U));
                    if (c.V0 != 0U)
                    {
                        c.A0 = 1U;
                        c.A1 = c.A0;
                        c.RA = 0x8001326C;
                        MediEvil_game.func_80046D74(c, m);
                    }
                    else
                    {
                        c.A0 = 1U;
                        ps.WriteU32((uint)(c.S1 + 52U), (uint)c.S0);
                    }
                }
            }

            // A2 = SP+40 is the output buffer the tail passes to func_8003B088; it is reset after
            // calls that may change A2, so every route into the tail carries it.
            c.A2 = c.SP + 40U;
        }
        else
        {
            c.V0 = ps.ReadU16((uint)(c.S1 + 58U));
            c.V0 = c.V0 - 1U;
            ps.WriteU16((uint)(c.S1 + 58U), (ushort)(c.V0));
            c.V0 = c.V0 << 16;
            c.A2 = c.SP + 40U;

            // Unlike the other countdowns this test is signed on the low 16 bits, so it fires at 0
            // and for any value from 0x8000 up, including 0 wrapping to 0xFFFF.
            if ((int)c.V0 <= 0)
            {
                // func_80023058 gets A0 = 9 and A1 = 0; two func_800A43B8 values are then turned
                // into the position at SP+24/28/32.
                c.A0 = 9U;
                c.A1 = 0U;
                c.RA = 0x8001329C;
                MediEvil_game.func_80023058(c, m);
                c.RA = 0x800132A4;
                MediEvil_game.func_800A43B8(c, m);
                // HI shifted right 10 with the sign correction gives q; the chain builds 5q, 19q,
                // 77q and 1231q, then doubles to 2462q. SP+24 gets V0 - 2462*q - 27462, and SP+28
                // a fixed -1200, the signed reading of 4294966096.
                c.V1 = 1786314752U;
                c.V1 = c.V1 | 56699U;
                long v1 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)v1;
                c.HI = (uint)(v1 >> 32);
                c.V1 = 4294966096U;
                ps.WriteU32((uint)(c.SP + 28U), (uint)c.V1);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.A0 = (uint)((int)c.T1 >> 10);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 << 1;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 - 27462U;
                ps.WriteU32((uint)(c.SP + 24U), (uint)c.V0);
                c.RA = 0x800132FC;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = 704315392U;
                c.V1 = c.V1 | 48239U;
                long v1_2 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)v1_2;
                c.HI = (uint)(v1_2 >> 32);
                c.A0 = 0U;
                c.A1 = c.SP + 24U;
                c.A2 = c.A0;
                // For the second value the quotient t becomes 3t, 195t, 1560t and then 1561t, and
                // SP+32 gets V0 - 1561*t + 8463; func_800361B4 is then called with A0 = 0, A1 =
                // SP+24 and A2 = 0.
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.T0 = (uint)((int)c.T1 >> 8);
                c.T0 = c.T0 - c.V1;
                c.V1 = c.T0 << 1;
                c.V1 = c.V1 + c.T0;
                c.A3 = c.V1 << 6;
                c.V1 = c.V1 + c.A3;
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.T0;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 8463U;
                ps.WriteU32((uint)(c.SP + 32U), (uint)c.V0);
                c.RA = 0x8001334C;
                MediEvil_game.func_800361B4(c, m);

                if (c.V0 == 0U)
                {
                    skipTail = true;
                }
                else
                {
                    // A non-zero return is read as a pointer; its signed halfword at +16 below
                    // -1000 abandons the call with V0 = 0. Example: -1001 skips, -1000 proceeds.
                    c.V0 = (uint)(short)ps.ReadU16((uint)(c.V0 + 16U));
                    c.V0 = (uint)((int)c.V0 < -1000 ? 1 : 0);

                    if (c.V0 != 0U)
                    {
                        c.V0 = 0U;
                        skipTail = true;
                    }
                    else
                    {
                        c.V0 = 0U;
                        // Spawns a type-0x6E object at the computed halfwords, reloads the
                        // countdown with 0x1E (30) and decrements the count at +56.
                        c.A0 = 0x6EU;
                        c.A2 = ps.ReadU16((uint)(c.SP + 24U));
                        c.A3 = ps.ReadU16((uint)(c.SP + 28U));
                        c.V0 = ps.ReadU16((uint)(c.SP + 32U));
                        c.A1 = 0U;
                        ps.WriteU32((uint)(c.SP + 20U), (uint)0U);
                        ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
                        c.RA = 0x80013388;
                        MediEvil_game.func_80043434(c, m);
                        c.RA = 0x80013390;
                        MediEvil_game.func_800434EC(c, m);
                        c.V0 = ps.ReadU16((uint)(c.S1 + 56U));
                        c.V1 = 0x1EU;
                        ps.WriteU16((uint)(c.S1 + 58U), (ushort)(c.V1));
                        c.V0 = c.V0 - 1U;
                        ps.WriteU16((uint)(c.S1 + 56U), (ushort)(c.V0));
                        c.V0 = c.V0 << 16;
                        c.A2 = c.SP + 40U;

                        // When the count reaches zero: state 2, record+44 from the +16 byte scaled
                        // by 16, bit 0x20000 in object+84, then func_8002EB88(0, 0, 0) and
                        // func_80013ADC(1).
                        if (c.V0 == 0U)
                        {
                            c.A0 = 0U;
                            c.A3 = ps.ReadU32((uint)(c.S2 + 164U));
                            c.V0 = 2U;
                            ps.WriteU32((uint)(c.S1 + 52U), (uint)c.V0);
                            c.V0 = ps.ReadU32((uint)(c.A3 + 12U));
                            c.A1 = c.A0;
                            c.V0 = ps.ReadU8((uint)(c.V0 + 16U));
                            c.A2 = c.A0;
                            c.V0 = c.V0 << 4;
                            ps.WriteU16((uint)(c.S1 + 44U), (ushort)(c.V0));
                            c.V0 = ps.ReadU32((uint)(c.A3 + 84U));
                            c.V1 = 131072U;
                            c.V0 = c.V0 | c.V1;
                            ps.WriteU32((uint)(c.A3 + 84U), (uint)c.V0);
                            c.RA = 0x800133EC;
                            MediEvil_game.func_8002EB88(c, m);
                            c.A0 = 1U;
                            c.RA = 0x800133F4;
                            func_80013ADC(c, m);
                            // Record+104 uses 0xFFFFFFFF as its empty marker; any other value goes
                            // to func_8006820C with A1 = 1 and is then reset, so it is passed only
                            // once.
                            c.A0 = ps.ReadU32((uint)(c.S1 + 104U));
                            c.S0 = 4294967295U;
                            c.A2 = c.SP + 40U;

                            if (c.A0 != c.S0)
                            {
                                c.A1 = 1U;
                                c.RA = 0x8001340C;
                                MediEvil_game.func_8006820C(c, m);
                                ps.WriteU32((uint)(c.S1 + 104U), (uint)c.S0);
                                c.A2 = c.SP + 40U;
                            }
                        }
                    }
                }
            }
        }

        if (!skipTail)
        {
            // The tail calls func_8003B088 with object+36 and +36 of the block at the global +1328
            // pointer, writing into SP+40. Its halfword at SP+42 goes to record+46 and is the
            // target of the record+38 update with 0x14, the +17 byte scaled by 16 and 0x100.
            c.A3 = 0U;
            c.S0 = 528482304U;
            c.V0 = 2148466688U;
            c.V0 = ps.ReadU32((uint)(c.V0 - 9412U));
            c.A0 = ps.ReadU32((uint)(c.S0 + 164U));
            c.A1 = ps.ReadU32((uint)(c.V0 + 1328U));
            c.A0 = c.A0 + 36U;
            c.A1 = c.A1 + 36U;
            c.RA = 0x80013438;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = (uint)(short)ps.ReadU16((uint)(c.S1 + 38U));
            c.A1 = ps.ReadU16((uint)(c.SP + 42U));
            c.V0 = ps.ReadU32((uint)(c.S0 + 164U));
            c.A2 = 0x14U;
            ps.WriteU16((uint)(c.S1 + 46U), (ushort)(c.A1));
            c.A1 = c.A1 << 16;
            c.V0 = ps.ReadU32((uint)(c.V0 + 12U));
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A3 = ps.ReadU8((uint)(c.V0 + 17U));
            c.V0 = 0x100U;
            ps.WriteU32((uint)(c.SP + 16U), (uint)c.V0);
            c.A3 = c.A3 << 4;
            c.RA = 0x8001346C;
            MediEvil_game.func_8003BCC8(c, m);
            // Record+38 takes the update result, and record+36 goes with object+16 to
            // func_800A7C4C, as in func_80012BC0.
            c.A1 = ps.ReadU32((uint)(c.S0 + 164U));
            c.A0 = c.S1 + 36U;
            ps.WriteU16((uint)(c.S1 + 38U), (ushort)(c.V0));
            c.A1 = c.A1 + 16U;
            c.RA = 0x80013480;
            MediEvil_game.func_800A7C4C(c, m);
        }

        // Every path, including both bail-outs, returns 0 in V0.
        c.V0 = 0U;
        c.RA = ps.ReadU32((uint)(c.SP + 60U));
        c.S2 = ps.ReadU32((uint)(c.SP + 56U));
        c.S1 = ps.ReadU32((uint)(c.SP + 52U));
        c.S0 = ps.ReadU32((uint)(c.SP + 48U));
        c.SP = c.SP + 64U;
    }

}
