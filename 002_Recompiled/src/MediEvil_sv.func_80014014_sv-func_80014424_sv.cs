/*
 * These routines work on a CpuContext register set and on memory reached through IMemory cast to
 * PSMemory. Arguments and results pass in A0–A3 and V0, and saved registers live in stack frames
 * addressed through SP. func_80014054, func_800142F4 and func_800143F8 set up their own frames and
 * test or update records. Those records are reached through the word at offset 164 from a fixed
 * base (called R below) and through a pointer stored at another fixed base minus 9412. The other
 * methods start or continue partway through one of these routines. They assume the stack frame and
 * the registers that routine loads are already in place, and they either pop that frame themselves
 * or pass control on.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_sv
{
    /// <summary>
    /// Starts without allocating a frame: SP must already point at a 24-byte frame with saved S0 at
    /// +16 and RA at +20, and S0 must hold the record whose word at +36 may be handed off. When A0
    /// is zero both calls are skipped. Otherwise func_80058D3C runs first, and only a zero V0 from
    /// it leads to the word at S0+36 being passed to func_80058688 and then cleared. V0 is 0 on
    /// every exit.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014014_sv(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        if (c.A0 != 0)
        {
            c.RA = 0x80014028;
            MediEvil_game.func_80058D3C(c, m);
            if (c.V0 == 0)
            {
                // The word is read before the call and zeroed only after it returns, so
                // func_80058688 gets the old value and the field reads zero afterwards.
                c.A0 = mem.ReadU32((uint)(c.S0 + 36));
                c.RA = 0x8001403C;
                MediEvil_game.func_80058688(c, m);
                mem.WriteU32((uint)(c.S0 + 36), 0);
            }
        }
        // Restores RA and S0 from the frame the caller built and pops its 24 bytes; these offsets
        // must match whatever pushed that frame.
        c.RA = mem.ReadU32((uint)(c.SP + 20));
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0;
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Same tail as func_80014014_sv from the V0 test on. V0 must already hold what func_80058D3C
    /// returned, S0 the record and SP the 24-byte frame. A zero V0 passes the word at S0+36 to
    /// func_80058688 and clears it; either way the frame is popped and V0 returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014024_sv(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        if (c.V0 == 0)
        {
            c.A0 = mem.ReadU32((uint)(c.S0 + 36));
            c.RA = 0x8001403C;
            MediEvil_game.func_80058688(c, m);
            mem.WriteU32((uint)(c.S0 + 36), 0);
        }
        c.RA = mem.ReadU32((uint)(c.SP + 20));
        c.S0 = mem.ReadU32((uint)(c.SP + 16));
        c.V0 = 0;
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Builds a 64-byte frame saving S0 at +48, S1 at +52, S2 at +56 and RA at +60, and restores
    /// all four at the end whichever branch runs. It loads a pointer P from the word at S1-9412, R
    /// from the word at S0+164, and R's pointer at +144 into S2. Nothing else happens unless bit 0
    /// of the word at offset 4 of a further record is set; that record is reached through the
    /// pointer at +128 of the record whose address sits at P+1328.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014054(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.SP = (uint)(c.SP + -64);
        mem.WriteU32((uint)(c.SP + 52), c.S1);
        c.S1 = 2148466688;
        c.A0 = mem.ReadU32((uint)(c.S1 - 9412));
        mem.WriteU32((uint)(c.SP + 60), c.RA);
        mem.WriteU32((uint)(c.SP + 56), c.S2);
        mem.WriteU32((uint)(c.SP + 48), c.S0);
        // V1 is the record whose address is stored at P+1328. Its +128 pointer leads to the flags
        // word tested below, and its words at +36, +40 and +44 are the components from which R's
        // are subtracted.
        c.V1 = mem.ReadU32((uint)(c.A0 + 1328));
        c.S0 = 528482304;
        c.V0 = mem.ReadU32((uint)(c.V1 + 128));
        c.A1 = mem.ReadU32((uint)(c.S0 + 164));
        c.V0 = mem.ReadU32((uint)(c.V0 + 4));
        c.S2 = mem.ReadU32((uint)(c.A1 + 144));
        c.V0 = c.V0 & 1;
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32((uint)(c.V1 + 36));
            c.V1 = mem.ReadU32((uint)(c.A1 + 36));
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU32((uint)(c.SP + 16), c.V0);
            c.V0 = mem.ReadU32((uint)(c.A0 + 1328));
            c.V1 = mem.ReadU32((uint)(c.A1 + 40));
            c.V0 = mem.ReadU32((uint)(c.V0 + 40));
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU32((uint)(c.SP + 20), c.V0);
            c.V0 = mem.ReadU32((uint)(c.A0 + 1328));
            c.A0 = (uint)(c.A1 + 16);
            c.V1 = mem.ReadU32((uint)(c.A1 + 44));
            c.A1 = (uint)(c.SP + 16);
            c.V0 = mem.ReadU32((uint)(c.V0 + 44));
            c.A2 = c.A1;
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU32((uint)(c.SP + 24), c.V0);
            // func_800A8948 gets R+16 in A0 and SP+16 in both A1 and A2, so it reads the vector
            // and writes its result over the same buffer; afterwards only SP+16 and SP+24 are
            // read.
            c.RA = 0x800140E4;
            MediEvil_game.func_800A8948(c, m);
            c.V1 = mem.ReadU32((uint)(c.SP + 16));
            c.V0 = mem.ReadU32((uint)(c.SP + 24));
            // Absolute values come from the sign-mask trick: the arithmetic shift gives 0 or -1,
            // then XOR and subtract flip negatives (-5: mask -1, -5^-1 = 4, 4-(-1) = 5). V0
            // becomes 1 only when |SP+24| is strictly less than |SP+16|, so a tie takes the first
            // branch.
            c.A0 = unchecked((uint)((int) c.V1 >> 31));
            c.V1 = (uint)(c.V1 ^ c.A0);
            c.V1 = (uint)(c.V1 - c.A0);
            c.A0 = unchecked((uint)((int) c.V0 >> 31));
            c.V0 = (uint)(c.V0 ^ c.A0);
            c.V0 = (uint)(c.V0 - c.A0);
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                // When |SP+24| >= |SP+16|, the signed halfwords at R+20, +26 and +32 go to SP+32,
                // +36 and +40, and the halfword at P+1694 is set to 0. If SP+24 is non-negative,
                // all three values are negated and P+1694 becomes 2048 instead.
                c.V1 = mem.ReadU32((uint)(c.S0 + 164));
                c.A0 = mem.ReadU32((uint)(c.S1 - 9412));
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 20));
                mem.WriteU32((uint)(c.SP + 32), c.V0);
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 26));
                mem.WriteU32((uint)(c.SP + 36), c.V0);
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 32));
                mem.WriteU32((uint)(c.SP + 40), c.V0);
                mem.WriteU16((uint)(c.A0 + 1694), 0);
                c.V0 = mem.ReadU32((uint)(c.SP + 24));
                if ((int) c.V0 < 0)
                {
                    // S0 takes the base S1 held because S1 is reloaded with the other base below;
                    // every path leaves S0 with this value.
                    c.S0 = 2148466688;
                }
                else
                {
                    c.S0 = 2148466688;
                    c.V0 = mem.ReadU32((uint)(c.SP + 32));
                    c.V1 = mem.ReadU32((uint)(c.SP + 40));
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32((uint)(c.SP + 32), c.V0);
                    c.V0 = mem.ReadU32((uint)(c.SP + 36));
                    c.V1 = (uint)(0 - c.V1);
                    mem.WriteU32((uint)(c.SP + 40), c.V1);
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32((uint)(c.SP + 36), c.V0);
                    c.V0 = 2048;
                    mem.WriteU16((uint)(c.A0 + 1694), (ushort) c.V0);
                    c.S0 = 2148466688;
                }
            }
            else
            {
                // When |SP+24| < |SP+16|, the same pattern uses R's halfwords at +16, +22 and +28,
                // with P+1694 first set to 1024. When SP+16 is non-negative, the values are
                // negated and P+1694 is set to 3072. Example: SP+16 = -300 and SP+24 = 200 take
                // this branch, keep the values as read and leave 1024.
                c.V1 = mem.ReadU32((uint)(c.S0 + 164));
                c.A0 = mem.ReadU32((uint)(c.S1 - 9412));
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 16));
                mem.WriteU32((uint)(c.SP + 32), c.V0);
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 22));
                mem.WriteU32((uint)(c.SP + 36), c.V0);
                c.V0 = (uint)(short) mem.ReadU16((uint)(c.V1 + 28));
                mem.WriteU32((uint)(c.SP + 40), c.V0);
                c.V0 = 1024;
                mem.WriteU16((uint)(c.A0 + 1694), (ushort) c.V0);
                c.V0 = mem.ReadU32((uint)(c.SP + 16));
                if ((int) c.V0 < 0)
                {
                    c.S0 = 2148466688;
                }
                else
                {
                    c.S0 = 2148466688;
                    c.V0 = mem.ReadU32((uint)(c.SP + 32));
                    c.V1 = mem.ReadU32((uint)(c.SP + 40));
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32((uint)(c.SP + 32), c.V0);
                    c.V0 = mem.ReadU32((uint)(c.SP + 36));
                    c.V1 = (uint)(0 - c.V1);
                    mem.WriteU32((uint)(c.SP + 40), c.V1);
                    c.V0 = (uint)(0 - c.V0);
                    mem.WriteU32((uint)(c.SP + 36), c.V0);
                    c.V0 = 3072;
                    mem.WriteU16((uint)(c.A0 + 1694), (ushort) c.V0);
                    c.S0 = 2148466688;
                }
            }

            // With the bases now swapped between S0 and S1, adds the halfword at offset 66 of R's
            // +128 record to P+1694 and keeps only the low 12 bits, so the stored value stays in
            // 0..4095; 3072 + 2000 = 5072 wraps to 976.
            c.S1 = 528482304;
            c.V0 = mem.ReadU32((uint)(c.S1 + 164));
            c.V1 = mem.ReadU32((uint)(c.S0 - 9412));
            c.V0 = mem.ReadU32((uint)(c.V0 + 128));
            c.A0 = mem.ReadU16((uint)(c.V1 + 1694));
            c.V0 = mem.ReadU16((uint)(c.V0 + 66));
            c.A0 = (uint)(c.A0 + c.V0);
            c.V0 = mem.ReadU32((uint)(c.V1 + 1328));
            c.A0 = c.A0 & 4095;
            mem.WriteU16((uint)(c.V1 + 1694), (ushort) c.A0);
            // func_8005C6CC receives that sum in A0 and, in A1, the sign-extended halfword at
            // offset 66 of the P+1328 record's +128 record.
            c.V0 = mem.ReadU32((uint)(c.V0 + 128));
            c.A1 = (uint)(short) mem.ReadU16((uint)(c.V0 + 66));
            c.RA = 0x80014230;
            MediEvil_game.func_8005C6CC(c, m);
            // Treats the low 16 bits of the result as signed and takes the absolute value. The
            // block below runs only when that value is under 512: a result of -511 passes, while
            // 512 or -512 does not.
            c.V0 = (uint)(c.V0 << 16);
            c.V1 = unchecked((uint)((int) c.V0 >> 16));
            c.V0 = unchecked((uint)((int) c.V0 >> 31));
            c.V1 = (uint)(c.V1 ^ c.V0);
            c.V1 = (uint)(c.V1 - c.V0);
            c.V1 = (uint)((int) c.V1 < 512 ? 1 : 0);
            if (c.V1 == 0)
            {
                c.V0 = 10;
            }
            else
            {
                // Sets the halfword at P+1692 to 10 and stores the SP+32, +36 and +40 values, each
                // times 320, into the words at +188, +192 and +196 of R's +128 record. (v<<2)+v is
                // 5v and <<6 multiplies by 64, so 3 becomes 15 and then 960.
                c.V0 = 10;
                c.V1 = mem.ReadU32((uint)(c.S0 - 9412));
                mem.WriteU16((uint)(c.V1 + 1692), (ushort) c.V0);
                c.V1 = mem.ReadU32((uint)(c.SP + 32));
                c.A0 = mem.ReadU32((uint)(c.S1 + 164));
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = mem.ReadU32((uint)(c.A0 + 128));
                c.V0 = (uint)(c.V0 << 6);
                mem.WriteU32((uint)(c.V1 + 188), c.V0);
                c.V1 = mem.ReadU32((uint)(c.SP + 36));
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = mem.ReadU32((uint)(c.A0 + 128));
                c.V0 = (uint)(c.V0 << 6);
                mem.WriteU32((uint)(c.V1 + 192), c.V0);
                c.V1 = mem.ReadU32((uint)(c.SP + 40));
                c.V0 = (uint)(c.V1 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V1 = mem.ReadU32((uint)(c.A0 + 128));
                c.V0 = (uint)(c.V0 << 6);
                mem.WriteU32((uint)(c.V1 + 196), c.V0);
                // The word at S2+40 uses -1 (all bits set) to mean not yet assigned. Only then is
                // func_80048548 called with A0=168 and A1=0, with its V0 stored there so later
                // passes skip the call. func_80023058 is then called with A0=17 and A1=0 in both
                // cases.
                c.V1 = mem.ReadU32((uint)(c.S2 + 40));
                c.V0 = 4294967295;
                if (c.V1 != c.V0)
                {
                    c.A0 = 17;
                }
                else
                {
                    c.A0 = 17;
                    c.A0 = 168;
                    c.A1 = 0;
                    c.RA = 0x800142CC;
                    MediEvil_game.func_80048548(c, m);
                    mem.WriteU32((uint)(c.S2 + 40), c.V0);
                    c.A0 = 17;
                }
                c.A1 = 0;
                c.RA = 0x800142DC;
                MediEvil_game.func_80023058(c, m);
            }
        }
        // Restores the four saved registers and pops the 64-byte frame on every path, including
        // when bit 0 was clear.
        c.RA = mem.ReadU32((uint)(c.SP + 60));
        c.S2 = mem.ReadU32((uint)(c.SP + 56));
        c.S1 = mem.ReadU32((uint)(c.SP + 52));
        c.S0 = mem.ReadU32((uint)(c.SP + 48));
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// Returns 1 in V0 when func_800344A0 reports 1 for a probe point, else 0. R's halfwords at
    /// +36, +40 and +44 are copied to SP+16, +18 and +20, and the byte at offset 6 of R's +12
    /// record picks the mode. Unless that byte is 1, this position is probed once. When it is 1, up
    /// to four points are probed: the position plus the three halfwords of each 8-byte entry in the
    /// table that R+144 points to. Each probe passes A0 pointing at three halfwords, with A1=0,
    /// A2=49152 and A3=2048.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800142F4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V0 = 528482304;
        c.V1 = mem.ReadU32((uint)(c.V0 + 164));
        c.SP = (uint)(c.SP + -48);
        mem.WriteU32((uint)(c.SP + 44), c.RA);
        mem.WriteU32((uint)(c.SP + 40), c.S2);
        mem.WriteU32((uint)(c.SP + 36), c.S1);
        mem.WriteU32((uint)(c.SP + 32), c.S0);
        c.V0 = mem.ReadU16((uint)(c.V1 + 36));
        c.A0 = mem.ReadU32((uint)(c.V1 + 144));
        // Only 16 bits are kept per coordinate, and the probe sums below are truncated to 16 bits
        // when stored.
        mem.WriteU16((uint)(c.SP + 16), (ushort) c.V0);
        c.V0 = mem.ReadU16((uint)(c.V1 + 40));
        mem.WriteU16((uint)(c.SP + 18), (ushort) c.V0);
        c.V0 = mem.ReadU16((uint)(c.V1 + 44));
        mem.WriteU16((uint)(c.SP + 20), (ushort) c.V0);
        c.V0 = mem.ReadU32((uint)(c.V1 + 12));
        c.V0 = mem.ReadU8((uint)(c.V0 + 6));
        c.S0 = 1;
        if (c.V0 != c.S0)
        {
            c.A1 = 0;
            c.A0 = (uint)(c.SP + 16);
            c.A2 = 49152;
            c.A3 = 2048;
            c.RA = 0x800143D0;
            MediEvil_game.func_800344A0(c, m);
            // A result of 1 maps to a return of 1; any other value maps to 0.
            c.V1 = c.V0;
            if (c.V1 == c.S0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.V0 = 0;
            }
        }
        else
        {
            // S1 counts probes from 0, S2 holds 1 for the success test, and S0 walks the table in
            // 8-byte steps. These registers were saved in the frame above and are restored at
            // exit, so they carry the loop across the calls.
            c.A1 = 0;
            c.S1 = 0;
            c.S2 = c.S0;
            c.S0 = c.A0;
            while (true)
            {
                Poll(c, m);
                c.A0 = (uint)(c.SP + 24);
                // Builds the probe point for this entry at SP+24, +26 and +28; for example,
                // position x 100 plus entry offset 20 stores 120.
                c.V0 = mem.ReadU16((uint)(c.SP + 16));
                c.V1 = mem.ReadU16((uint)(c.S0 + 0));
                c.A1 = 0;
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16((uint)(c.SP + 24), (ushort) c.V0);
                c.V0 = mem.ReadU16((uint)(c.SP + 18));
                c.V1 = mem.ReadU16((uint)(c.S0 + 2));
                c.A2 = 49152;
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16((uint)(c.SP + 26), (ushort) c.V0);
                c.V0 = mem.ReadU16((uint)(c.SP + 20));
                c.V1 = mem.ReadU16((uint)(c.S0 + 4));
                c.A3 = 2048;
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU16((uint)(c.SP + 28), (ushort) c.V0);
                c.RA = 0x8001439C;
                MediEvil_game.func_800344A0(c, m);
                // Stops with 1 on the first probe that returns 1. After the fourth miss, when S1
                // reaches 4, it returns 0, so at most entries 0 to 3 are examined.
                if (c.V0 == c.S2)
                {
                    c.S1 = (uint)(c.S1 + 1);
                    c.V0 = 1;
                    break;
                }
                c.S1 = (uint)(c.S1 + 1);
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.S0 = (uint)(c.S0 + 8);
                    c.V0 = 0;
                    break;
                }
                c.S0 = (uint)(c.S0 + 8);
            }
        }
        c.RA = mem.ReadU32((uint)(c.SP + 44));
        c.S2 = mem.ReadU32((uint)(c.SP + 40));
        c.S1 = mem.ReadU32((uint)(c.SP + 36));
        c.S0 = mem.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)(c.SP + 48);
    }

    /// <summary>
    /// Re-enters the probe loop of func_800142F4 at its top. SP must point at that routine's
    /// 48-byte frame with the position at SP+16 to +20, S0 at the current table entry, S1 the probe
    /// count and S2 the value 1. It loads the first position and entry halfwords into V0 and V1 and
    /// hands control to address 0x80014368 through Call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014358(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.A0 = (uint)(c.SP + 24);
        c.V0 = mem.ReadU16((uint)(c.SP + 16));
        c.V1 = mem.ReadU16((uint)(c.S0 + 0));
        c.A1 = 0;
        Call(c, m, 0x80014368);
    }

    /// <summary>
    /// Finishes one probe of that loop, with V0 and V1 holding the first pair of halfwords to add.
    /// A hit returns 1. A miss while S1 is under 4 advances S0 to the next entry and re-enters
    /// through func_80014358, nesting one more C# call per retry until S1 reaches 4. Otherwise V0
    /// is 0. The hit and final-miss paths restore RA and S0–S2 and pop the 48-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014368_sv(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V0 = (uint)(c.V0 + c.V1);
        mem.WriteU16((uint)(c.SP + 24), (ushort) c.V0);
        c.V0 = mem.ReadU16((uint)(c.SP + 18));
        c.V1 = mem.ReadU16((uint)(c.S0 + 2));
        c.A2 = 49152;
        c.V0 = (uint)(c.V0 + c.V1);
        mem.WriteU16((uint)(c.SP + 26), (ushort) c.V0);
        c.V0 = mem.ReadU16((uint)(c.SP + 20));
        c.V1 = mem.ReadU16((uint)(c.S0 + 4));
        c.A3 = 2048;
        c.V0 = (uint)(c.V0 + c.V1);
        mem.WriteU16((uint)(c.SP + 28), (ushort) c.V0);
        c.RA = 0x8001439C;
        MediEvil_game.func_800344A0(c, m);
        if (c.V0 == c.S2)
        {
            c.S1 = (uint)(c.S1 + 1);
            c.V0 = 1;
        }
        else
        {
            c.S1 = (uint)(c.S1 + 1);
            c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S0 = (uint)(c.S0 + 8);
                func_80014358(c, m);
                return;
            }
            c.S0 = (uint)(c.S0 + 8);
            c.V0 = 0;
        }
        c.RA = mem.ReadU32((uint)(c.SP + 44));
        c.S2 = mem.ReadU32((uint)(c.SP + 40));
        c.S1 = mem.ReadU32((uint)(c.SP + 36));
        c.S0 = mem.ReadU32((uint)(c.SP + 32));
        c.SP = (uint)(c.SP + 48);
    }

    /// <summary>
    /// Walks the circular list whose head is at the first base minus 6012, following the word at +4
    /// of each node until it returns to the head, so an empty list returns 0 at once. A node
    /// qualifies when the halfword at +4 of its +12 record is 252, it is not R, and bit value 16 of
    /// its word at +80 is clear. The method returns 1 when one of R's four table points lands
    /// within a qualifying node's limits, or one of that node's points lands within R's; otherwise
    /// it returns 0. A 16-byte scratch area below SP is popped on each return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800143F8(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V1 = 2148466688;
        c.A3 = (uint)(c.V1 - 6012);
        c.V0 = 528482304;
        c.V1 = (uint)(c.V1 - 6012);
        c.V0 = mem.ReadU32((uint)(c.V0 + 164));
        c.A3 = mem.ReadU32((uint)(c.A3 + 4));
        // T5 is R's table of 8-byte entries of three halfword offsets, and it also supplies R's
        // limits at +32 and +34.
        c.T5 = mem.ReadU32((uint)(c.V0 + 144));
        if (c.A3 == c.V1)
        {
            c.SP = (uint)(c.SP + -16);
        }
        else
        {
            c.SP = (uint)(c.SP + -16);
            // T1 keeps R and T7 keeps the list head for the whole walk; A3 is the current node.
            c.T1 = c.V0;
            c.T7 = c.V1;
            do
            {
                Poll(c, m);
                c.V0 = mem.ReadU32((uint)(c.A3 + 12));
                c.V1 = mem.ReadU16((uint)(c.V0 + 4));
                c.V0 = 252;
                if (c.V1 == c.V0 && c.A3 != c.T1)
                {
                    c.V0 = mem.ReadU32((uint)(c.A3 + 80));
                    c.V0 = c.V0 & 16;
                    if (c.V0 == 0)
                    {
                        // In the first pass, each of R's four table points (R's halfwords at +36,
                        // +40 and +44 plus the entry's offsets) is measured against the node's
                        // same halfwords. T0 counts entries and A2 steps through T5 in 8-byte
                        // strides.
                        c.T0 = 0;
                        c.T2 = mem.ReadU32((uint)(c.A3 + 144));
                        c.V0 = mem.ReadU16((uint)(c.T1 + 36));
                        c.A2 = c.T5;
                        mem.WriteU16(c.SP, (ushort) c.V0);
                        c.V1 = mem.ReadU16((uint)(c.T1 + 40));
                        c.T6 = c.V0;
                        mem.WriteU16((uint)(c.SP + 2), (ushort) c.V1);
                        c.V0 = mem.ReadU16((uint)(c.T1 + 44));
                        c.T4 = c.V1;
                        c.T3 = c.V0;
                        mem.WriteU16((uint)(c.SP + 4), (ushort) c.V0);
                        while (true)
                        {
                            Poll(c, m);
                            c.V1 = mem.ReadU16(c.A2);
                            c.V1 = (uint)(c.T6 + c.V1);
                            mem.WriteU16((uint)(c.SP + 8), (ushort) c.V1);
                            c.A0 = mem.ReadU16((uint)(c.A2 + 2));
                            c.A0 = (uint)(c.T4 + c.A0);
                            mem.WriteU16((uint)(c.SP + 10), (ushort) c.A0);
                            c.A1 = mem.ReadU16((uint)(c.A2 + 4));
                            c.A1 = (uint)(c.T3 + c.A1);
                            mem.WriteU16((uint)(c.SP + 12), (ushort) c.A1);
                            c.V0 = mem.ReadU16((uint)(c.A3 + 36));
                            c.V1 = (uint)(c.V1 - c.V0);
                            mem.WriteU16((uint)(c.SP + 8), (ushort) c.V1);
                            c.V0 = mem.ReadU16((uint)(c.A3 + 40));
                            c.A0 = (uint)(c.A0 - c.V0);
                            mem.WriteU16((uint)(c.SP + 10), (ushort) c.A0);
                            c.V0 = mem.ReadU16((uint)(c.A3 + 44));
                            // The x and z differences are sign-extended from 16 bits and made
                            // absolute. A hit needs x below the node's limit at T2+32 and z below
                            // T2+34; the y difference is stored at SP+10 but not compared.
                            // Example: R x 100 plus offset 20 minus node x 150 gives -30, absolute
                            // 30, which passes a limit of 40.
                            c.V1 = (uint)(c.V1 << 16);
                            c.A1 = (uint)(c.A1 - c.V0);
                            c.V0 = unchecked((uint)((int) c.V1 >> 16));
                            c.V1 = unchecked((uint)((int) c.V1 >> 31));
                            c.V0 = (uint)(c.V0 ^ c.V1);
                            mem.WriteU16((uint)(c.SP + 12), (ushort) c.A1);
                            c.A0 = mem.ReadU16((uint)(c.T2 + 32));
                            c.V0 = (uint)(c.V0 - c.V1);
                            c.V0 = (uint)((int) c.V0 < (int) c.A0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(c.A1 << 16);
                            }
                            else
                            {
                                c.V0 = (uint)(c.A1 << 16);
                                c.V1 = unchecked((uint)((int) c.V0 >> 16));
                                c.V0 = unchecked((uint)((int) c.V0 >> 31));
                                c.V1 = (uint)(c.V1 ^ c.V0);
                                c.A0 = mem.ReadU16((uint)(c.T2 + 34));
                                c.V1 = (uint)(c.V1 - c.V0);
                                c.V1 = (uint)((int) c.V1 < (int) c.A0 ? 1 : 0);
                                if (c.V1 != 0)
                                {
                                    // A hit restores SP and returns 1 at once, skipping the rest
                                    // of the list.
                                    c.V0 = 1;
                                    c.SP = (uint)(c.SP + 16);
                                    return;
                                }
                                c.V0 = 1;
                            }
                            c.T0 = (uint)(c.T0 + 1);
                            c.V0 = (uint)(c.T0 < 4 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.A2 = (uint)(c.A2 + 8);
                        }
                        c.A2 = (uint)(c.A2 + 8);
                        // The second pass reverses the roles: the node's four table points from
                        // T2, built on the node's position, are measured against R's position and
                        // tested against R's limits at T5+32 and +34. T2 is then reused for the
                        // node's third coordinate.
                        c.T0 = 0;
                        c.V0 = mem.ReadU16((uint)(c.A3 + 36));
                        c.A2 = c.T2;
                        mem.WriteU16(c.SP, (ushort) c.V0);
                        c.V1 = mem.ReadU16((uint)(c.A3 + 40));
                        c.T4 = c.V0;
                        mem.WriteU16((uint)(c.SP + 2), (ushort) c.V1);
                        c.V0 = mem.ReadU16((uint)(c.A3 + 44));
                        c.T3 = c.V1;
                        c.T2 = c.V0;
                        mem.WriteU16((uint)(c.SP + 4), (ushort) c.T2);
                        while (true)
                        {
                            Poll(c, m);
                            c.V1 = mem.ReadU16(c.A2);
                            c.V1 = (uint)(c.T4 + c.V1);
                            mem.WriteU16((uint)(c.SP + 8), (ushort) c.V1);
                            c.A0 = mem.ReadU16((uint)(c.A2 + 2));
                            c.A0 = (uint)(c.T3 + c.A0);
                            mem.WriteU16((uint)(c.SP + 10), (ushort) c.A0);
                            c.A1 = mem.ReadU16((uint)(c.A2 + 4));
                            c.A1 = (uint)(c.T2 + c.A1);
                            mem.WriteU16((uint)(c.SP + 12), (ushort) c.A1);
                            c.V0 = mem.ReadU16((uint)(c.T1 + 36));
                            c.V1 = (uint)(c.V1 - c.V0);
                            mem.WriteU16((uint)(c.SP + 8), (ushort) c.V1);
                            c.V0 = mem.ReadU16((uint)(c.T1 + 40));
                            c.A0 = (uint)(c.A0 - c.V0);
                            mem.WriteU16((uint)(c.SP + 10), (ushort) c.A0);
                            c.V0 = mem.ReadU16((uint)(c.T1 + 44));
                            c.V1 = (uint)(c.V1 << 16);
                            c.A1 = (uint)(c.A1 - c.V0);
                            c.V0 = unchecked((uint)((int) c.V1 >> 16));
                            c.V1 = unchecked((uint)((int) c.V1 >> 31));
                            c.V0 = (uint)(c.V0 ^ c.V1);
                            mem.WriteU16((uint)(c.SP + 12), (ushort) c.A1);
                            c.A0 = mem.ReadU16((uint)(c.T5 + 32));
                            c.V0 = (uint)(c.V0 - c.V1);
                            c.V0 = (uint)((int) c.V0 < (int) c.A0 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)(c.A1 << 16);
                            }
                            else
                            {
                                c.V0 = (uint)(c.A1 << 16);
                                c.V1 = unchecked((uint)((int) c.V0 >> 16));
                                c.V0 = unchecked((uint)((int) c.V0 >> 31));
                                c.V1 = (uint)(c.V1 ^ c.V0);
                                c.A0 = mem.ReadU16((uint)(c.T5 + 34));
                                c.V1 = (uint)(c.V1 - c.V0);
                                c.V1 = (uint)((int) c.V1 < (int) c.A0 ? 1 : 0);
                                if (c.V1 != 0)
                                {
                                    c.V0 = 1;
                                    c.SP = (uint)(c.SP + 16);
                                    return;
                                }
                                c.V0 = 1;
                            }
                            c.T0 = (uint)(c.T0 + 1);
                            c.V0 = (uint)(c.T0 < 4 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.A2 = (uint)(c.A2 + 8);
                        }
                        c.A2 = (uint)(c.A2 + 8);
                    }
                }
                // Advances to the next node; once the walk comes back to the head, the method
                // returns 0.
                c.A3 = mem.ReadU32((uint)(c.A3 + 4));
            } while (c.A3 != c.T7);
        }
        c.V0 = 0;
        c.SP = (uint)(c.SP + 16);
    }

    /// <summary>
    /// Enters the node test of func_800143F8's list walk. A3 must be the current node, T1 R, T5 R's
    /// table, and SP already lowered by 16. A node whose +12 record has a halfword other than 252
    /// at +4, that equals R, or that has bit value 16 set at +80 is handed to func_80014614.
    /// Otherwise it sets T0 to 0 and T2 to the node's table, loads R's first coordinate and A2, and
    /// continues at address 0x80014468 through Call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014424_sv(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory) m;

        c.V0 = mem.ReadU32((uint)(c.A3 + 12));
        c.V1 = mem.ReadU16((uint)(c.V0 + 4));
        c.V0 = 252;
        if (c.V1 != c.V0)
        {
            func_80014614(c, m);
            return;
        }
        if (c.A3 == c.T1)
        {
            func_80014614(c, m);
            return;
        }
        c.V0 = mem.ReadU32((uint)(c.A3 + 80));
        c.V0 = c.V0 & 16;
        if (c.V0 != 0)
        {
            func_80014614(c, m);
            return;
        }
        c.T0 = 0;
        c.T2 = mem.ReadU32((uint)(c.A3 + 144));
        c.V0 = mem.ReadU16((uint)(c.T1 + 36));
        c.A2 = c.T5;
        Call(c, m, 0x80014468);
    }
}
