/*
 * Fills and steps a set of 48-byte records, and sets up and updates a two-mode state, all reached
 * through the object pointer stored at 0x1F800000+0xA4 and the state block at that object's +0x90.
 * func_8001B1E8 gets a buffer with one record per entry counted by the u16 at [[obj+0x74]+0x12]
 * and stores it at state+0xD4. func_8001B37C steps each record and reports when every record
 * bounced in the same call, and func_8001B330 passes the buffer to func_800A42B4. func_8001B5FC
 * initialises state words +0x0, +0x4, +0x40, +0x44 and +0x48, which func_8001B680 and
 * func_8001B8EC then read and change. func_8001B4D8 runs a countdown at state+0xF0 and then a
 * stepped ramp at state+0xDC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class MediEvil_zl
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B1E8(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        var psm = (PSMemory)m;

        // Reserves a 0x28-byte frame and saves RA and S0–S4, so the loop can use them across
        // calls; they are reloaded before SP is restored.
        c.SP -= 0x28U;
        psm.WriteU32(c.SP + 0x10, c.S0);
        // S0 holds the base 0x1F800000 only until the loop starts. The word at +0xA4 is the object
        // that every method here starts from.
        c.S0 = 0x1F800000U;
        c.V1 = psm.ReadU32(c.S0 + 0xA4);
        psm.WriteU32(c.SP + 0x24, c.RA);
        psm.WriteU32(c.SP + 0x20, c.S4);
        psm.WriteU32(c.SP + 0x1C, c.S3);
        psm.WriteU32(c.SP + 0x18, c.S2);
        psm.WriteU32(c.SP + 0x14, c.S1);
        c.V0 = psm.ReadU32(c.V1 + 0x74);
        c.A1 = 0U;
        c.V0 = psm.ReadU16(c.V0 + 0x12);
        c.S2 = psm.ReadU32(c.V1 + 0x90);
        // A0 = count × 48: doubling and adding the count gives ×3, then <<4 gives ×16. For
        // example, count 5 → 10 → 15 → 240 bytes, which is one 0x30-byte record per entry and
        // matches the 0x30 stride used in the loop.
        c.A0 = c.V0 << 1;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 << 4;
        c.RA = 0x8001B22C;
        // Called with the size and A1 = 0. The returned address becomes the record buffer at
        // state+0xD4, which both the loop and func_8001B37C index by 0x30 per entry. With a count
        // of zero the call is still made, with size 0.
        MediEvil_game.func_800A403C(c, m);
        // V0 and V1 are not preserved across the call, so the object and the count are read again.
        c.V1 = psm.ReadU32(c.S0 + 0xA4);
        psm.WriteU32(c.S2 + 0xD4, c.V0);
        c.V0 = psm.ReadU32(c.V1 + 0x74);
        c.V0 = psm.ReadU16(c.V0 + 0x12);
        if (c.V0 == 0U)
        {
            c.S3 = 0U;
        }
        else
        {
            c.S3 = 0U;
            // S4 keeps the base address across calls, S3 is the entry index and S1 is the byte
            // offset of the current record.
            c.S4 = c.S0;
            c.S1 = c.S3;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S3 & 0xFFFF;
                c.A0 = psm.ReadU32(c.S4 + 0xA4);
                c.A2 = 0U;
                c.RA = 0x8001B264;
                // Called with the object, the 16-bit entry index and 0. The pointer it returns is
                // the source of the three words copied to record +0x24..+0x2C.
                MediEvil_game.func_8003B27C(c, m);
                c.S0 = c.V0;
                c.RA = 0x8001B26C;
                MediEvil_game.func_800A43B8(c, m);
                // Keeping the low 6 bits and subtracting 32 gives -32..31 in record+0. For
                // example, a return of 0x47 keeps 0x07 and stores -25.
                c.V0 &= 0x3F;
                c.V1 = psm.ReadU32(c.S2 + 0xD4);
                c.V0 -= 0x20;
                c.V1 = c.S1 + c.V1;
                psm.WriteU32(c.V1 + 0x0, c.V0);
                c.RA = 0x8001B284;
                MediEvil_game.func_800A43B8(c, m);
                // Same -32..31 range, stored in record+8.
                c.V0 &= 0x3F;
                c.V1 = psm.ReadU32(c.S2 + 0xD4);
                c.V0 -= 0x20;
                c.V1 = c.S1 + c.V1;
                psm.WriteU32(c.V1 + 0x8, c.V0);
                c.RA = 0x8001B29C;
                MediEvil_game.func_800A43B8(c, m);
                // record+4 = -32 - (value & 0x7F), always in -159..-32: 0x7F gives -159 and 0
                // gives -32. func_8001B37C adds 10 to this field each step.
                c.V0 &= 0x7F;
                c.V1 = 0xFFFFFFE0;
                c.A0 = psm.ReadU32(c.S2 + 0xD4);
                c.V1 -= c.V0;
                c.A0 = c.S1 + c.A0;
                psm.WriteU32(c.A0 + 0x4, c.V1);
                c.V0 = psm.ReadU32(c.S2 + 0xD4);
                // Copies the words at +0x14, +0x18 and +0x1C of the func_8003B27C result into
                // record +0x24, +0x28 and +0x2C. func_8001B37C advances these by record +0x0, +0x4
                // and +0x8.
                c.V1 = psm.ReadU32(c.S0 + 0x14);
                c.A0 = psm.ReadU32(c.S4 + 0xA4);
                c.V0 = c.S1 + c.V0;
                psm.WriteU32(c.V0 + 0x24, c.V1);
                c.V0 = psm.ReadU32(c.S2 + 0xD4);
                c.V1 = psm.ReadU32(c.S0 + 0x18);
                c.V0 = c.S1 + c.V0;
                psm.WriteU32(c.V0 + 0x28, c.V1);
                c.V0 = psm.ReadU32(c.S2 + 0xD4);
                c.V1 = psm.ReadU32(c.S0 + 0x1C);
                c.V0 = c.S1 + c.V0;
                psm.WriteU32(c.V0 + 0x2C, c.V1);
                // The count is read again on every pass and compared signed, so a change to it
                // made by the calls above changes how many records are filled.
                c.V0 = psm.ReadU32(c.A0 + 0x74);
                c.S3 = c.S3 + 1U;
                c.V0 = psm.ReadU16(c.V0 + 0x12);
                c.V0 = ((int)c.S3 < (int)c.V0) ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    break;
                }
                c.S1 = c.S1 + 0x30U;
            }
            c.S1 = c.S1 + 0x30U;
        }
        // After every record is written, calls func_80048548 with 0xAB and 1.
        c.A0 = 0xABU;
        c.A1 = 1U;
        c.RA = 0x8001B310;
        MediEvil_game.func_80048548(c, m);
        c.RA = psm.ReadU32(c.SP + 0x24);
        c.S4 = psm.ReadU32(c.SP + 0x20);
        c.S3 = psm.ReadU32(c.SP + 0x1C);
        c.S2 = psm.ReadU32(c.SP + 0x18);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.SP += 0x28U;
    }
    /// <summary>
    /// When state+0xD4 is non-zero, passes it to func_800A42B4. The word at +0xD4 is not rewritten
    /// here. state+0xD8 is set to 1 on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B330(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.V0 = 0x1F800000U;
        c.V0 = psm.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18U;
        psm.WriteU32(c.SP + 0x14, c.RA);
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = psm.ReadU32(c.V0 + 0x90);
        c.A0 = psm.ReadU32(c.S0 + 0xD4);
        // A zero buffer word skips the call, so on that path only the +0xD8 flag is set.
        if (c.A0 == 0U)
        {
            c.V0 = 1U;
        }
        else
        {
            c.V0 = 1U;
            c.RA = 0x8001B364;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = 1U;
        }
        psm.WriteU32(c.S0 + 0xD8, c.V0);
        c.RA = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.SP += 0x18U;
    }
    /// <summary>
    /// Advances every record by one step and returns 0 in V0. A record whose +0x28 value plus its
    /// +0x4 velocity would exceed a limit bounces instead of moving. When every record bounced in
    /// this call, or there are none, it calls func_80046D74(0x1A, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B37C(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.A0 = 0x1F800000U;
        c.V0 = psm.ReadU32(c.A0 + 0xA4);
        c.SP -= 0x28U;
        psm.WriteU32(c.SP + 0x1C, c.S3);
        // S3 starts at 1 and any record that takes the moving branch clears it, so it stays 1 only
        // if all records bounced or the count is zero.
        c.S3 = 1U;
        psm.WriteU32(c.SP + 0x24, c.RA);
        psm.WriteU32(c.SP + 0x20, c.S4);
        psm.WriteU32(c.SP + 0x18, c.S2);
        psm.WriteU32(c.SP + 0x14, c.S1);
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.V1 = psm.ReadU32(c.V0 + 0x74);
        c.V1 = psm.ReadU16(c.V1 + 0x12);
        c.S2 = psm.ReadU32(c.V0 + 0x90);
        if (c.V1 == 0U)
        {
            c.S1 = 0U;
        }
        else
        {
            c.S1 = 0U;
            c.S4 = c.A0;
            c.S0 = c.S1;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.S1 & 0xFFFF;
                c.A0 = psm.ReadU32(c.S4 + 0xA4);
                c.A2 = 0U;
                c.RA = 0x8001B3D4;
                MediEvil_game.func_8003B27C(c, m);
                c.V0 = psm.ReadU32(c.S2 + 0xD4);
                // A1 is the current record's address: buffer + 0x30 × index.
                c.A1 = c.S0 + c.V0;
                c.V0 = psm.ReadU32(c.S4 + 0xA4);
                c.V1 = psm.ReadU32(c.A1 + 0x28);
                c.V0 = psm.ReadU32(c.V0 + 0x80);
                c.A0 = psm.ReadU32(c.A1 + 0x4);
                // The limit is the signed 16-bit value at +0x90 of the object's +0x80 pointer. It
                // is sign-extended before the signed compare.
                c.V0 = (uint)(short)psm.ReadU16(c.V0 + 0x90);
                c.V1 = c.V1 + c.A0;
                // Bounces when limit < record+0x28 + record+0x4. Example: position 100, velocity
                // -40, limit 50 gives 60 > 50, so the velocity becomes -(-40 >> 1) = 20 and no
                // position changes.
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
                if (c.V0 != 0U)
                {
                    // The arithmetic shift rounds toward minus infinity, so a velocity of -41
                    // becomes -21 >> and is stored as 21. The sign flip reverses direction and
                    // halves the speed.
                    c.V0 = (uint)((int)c.A0 >> 1);
                    c.V0 = 0U - c.V0;
                    psm.WriteU32(c.A1 + 0x4, c.V0);
                }
                else
                {
                    c.V0 = (uint)((int)c.A0 >> 1);
                    // Moving branch: velocity +4 first grows by 10, then each position takes its
                    // velocity, with +0x28 using the updated value. Example: velocity -40 becomes
                    // -30 and position 100 becomes 70.
                    c.V0 = c.A0 + 0xAU;
                    psm.WriteU32(c.A1 + 0x4, c.V0);
                    c.A0 = psm.ReadU32(c.S2 + 0xD4);
                    c.A0 = c.S0 + c.A0;
                    // +0x0 and +0x8 are only read in this method, so +0x24 and +0x2C change by a
                    // constant amount per step.
                    c.V0 = psm.ReadU32(c.A0 + 0x24);
                    c.V1 = psm.ReadU32(c.A0 + 0x0);
                    c.V0 = c.V0 + c.V1;
                    psm.WriteU32(c.A0 + 0x24, c.V0);
                    c.A0 = psm.ReadU32(c.S2 + 0xD4);
                    c.A0 = c.S0 + c.A0;
                    c.V0 = psm.ReadU32(c.A0 + 0x28);
                    c.V1 = psm.ReadU32(c.A0 + 0x4);
                    c.V0 = c.V0 + c.V1;
                    psm.WriteU32(c.A0 + 0x28, c.V0);
                    c.V0 = psm.ReadU32(c.S2 + 0xD4);
                    c.V0 = c.S0 + c.V0;
                    c.V1 = psm.ReadU32(c.V0 + 0x2C);
                    c.A0 = psm.ReadU32(c.V0 + 0x8);
                    // Any record that moves clears the all-bounced flag.
                    c.S3 = 0U;
                    c.V1 = c.V1 + c.A0;
                    psm.WriteU32(c.V0 + 0x2C, c.V1);
                }
                c.A0 = 0x1F800000U;
                c.V0 = psm.ReadU32(c.A0 + 0xA4);
                c.V0 = psm.ReadU32(c.V0 + 0x74);
                c.V0 = psm.ReadU16(c.V0 + 0x12);
                c.S1 = c.S1 + 1U;
                c.V0 = ((int)c.S1 < (int)c.V0) ? 1U : 0U;
                if (c.V0 == 0U)
                {
                    break;
                }
                c.S0 = c.S0 + 0x30U;
            } while (true);
            c.S0 = c.S0 + 0x30U;
        }
        c.V0 = 1U;
        // The call is made only for an all-bounced or empty set.
        if (c.S3 != c.V0)
        {
            c.A0 = 0x1AU;
        }
        else
        {
            c.A0 = 0x1AU;
            c.A1 = c.V0;
            c.RA = 0x8001B4B4;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = psm.ReadU32(c.SP + 0x24);
        c.S4 = psm.ReadU32(c.SP + 0x20);
        c.S3 = psm.ReadU32(c.SP + 0x1C);
        c.S2 = psm.ReadU32(c.SP + 0x18);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.V0 = 0U;
        c.SP += 0x28U;
    }
    /// <summary>
    /// Returns 0. While the counter at state+0xF0 is non-zero it only counts down. The call that
    /// takes it to 0 stores func_800101A8's result at +0xE0 and zeroes the step at +0xDC. After
    /// that, each call adds 40 to the step and writes a table-derived value, until the step reaches
    /// 0x800 and the finishing branch runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B4D8(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.SP -= 0x20U;
        psm.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = 0x1F800000U;
        c.V1 = psm.ReadU32(c.S1 + 0xA4);
        psm.WriteU32(c.SP + 0x18, c.RA);
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = psm.ReadU32(c.V1 + 0x90);
        c.V0 = psm.ReadU32(c.S0 + 0xF0);
        if (c.V0 == 0U)
        {
            c.V0 = c.V0 - 1U;
            c.V0 = psm.ReadU32(c.S0 + 0xDC);
            // The step goes 40, 80, … 2040 on successive calls, giving 51 table writes. The next
            // call gives 2080, which fails the signed < 0x800 test and takes the finishing branch.
            c.A0 = c.V0 + 0x28U;
            c.V0 = ((int)c.A0 < 0x800) ? 1U : 0U;
            if (c.V0 != 0U)
            {
                psm.WriteU32(c.S0 + 0xDC, c.A0);
                // Reads the signed halfword at 0x800E11E0 + (step & 0xFFF) × 4.
                c.V1 = 0x800E0000U;
                c.V1 = c.V1 + 0x11E0U;
                c.V0 = c.A0 & 0xFFFU;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)psm.ReadU16(c.V0);
                // Multiplies by 15 as (v << 4) - v. The << 12 and arithmetic >> 12 then keep the
                // low 20 bits, sign-extended. Example: entry -100 gives -1500, unchanged because
                // it fits in 20 bits. The result goes to +0x2C of the block pointed to by +0x2C of
                // the +0xE0 object.
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V1 = psm.ReadU32(c.S0 + 0xE0);
                c.V0 = c.V0 << 12;
                c.V1 = psm.ReadU32(c.V1 + 0x2C);
                c.V0 = (uint)((int)c.V0 >> 12);
                psm.WriteU32(c.V1 + 0x2C, c.V0);
            }
            else
            {
                // Finishing branch: stores the step, sets bit 0x100 in the halfword at +0x0A of
                // the +0xE0 object, makes the fixed calls, then clears bit 0x10 of object+0x54
                // with the mask 0xFFFFFFEF.
                psm.WriteU32(c.S0 + 0xDC, c.A0);
                c.V1 = psm.ReadU32(c.S0 + 0xE0);
                c.A0 = 0x18U;
                c.V0 = psm.ReadU16(c.V1 + 0x0A);
                c.A1 = 1U;
                c.V0 = c.V0 | 0x100U;
                psm.WriteU16(c.V1 + 0x0A, (ushort)c.V0);
                c.RA = 0x8001B56C;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = 0xA9U;
                c.A1 = 1U;
                c.RA = 0x8001B578;
                MediEvil_game.func_80048548(c, m);
                c.A0 = 0xBAU;
                c.A1 = 1U;
                c.RA = 0x8001B584;
                MediEvil_game.func_80048548(c, m);
                // 0x80020000 + 0x43C = 0x8002043C is passed as the argument.
                c.A0 = 0x80020000U;
                c.A0 = c.A0 + 0x43CU;
                c.RA = 0x8001B590;
                MediEvil_game.func_8004E820(c, m);
                c.A0 = psm.ReadU32(c.S1 + 0xA4);
                c.V0 = psm.ReadU32(c.A0 + 0x54);
                c.V1 = 0xFFFFFFEFU;
                c.V0 = c.V0 & c.V1;
                psm.WriteU32(c.A0 + 0x54, c.V0);
            }
        }
        else
        {
            // The decremented counter is stored on both paths. Only the call that reaches 0 runs
            // the setup below.
            c.V0 = c.V0 - 1U;
            if (c.V0 != 0U)
            {
                psm.WriteU32(c.S0 + 0xF0, c.V0);
            }
            else
            {
                psm.WriteU32(c.S0 + 0xF0, c.V0);
                // A1 = 0x80020000 - 0x32EC = 0x8001CD14. A0 is the word at +0x04 of the object's
                // +0x74 pointer, A2 is 0x12 and A3 is 0. V1 still holds the object loaded at
                // entry.
                c.A1 = 0x80020000U;
                c.A1 = c.A1 - 0x32ECU;
                c.V0 = psm.ReadU32(c.V1 + 0x74);
                c.A2 = 0x12U;
                c.A0 = psm.ReadU32(c.V0 + 0x04);
                c.A3 = 0U;
                c.RA = 0x8001B52C;
                func_800101A8(c, m);
                psm.WriteU32(c.S0 + 0xE0, c.V0);
                // With the step zeroed, the next call, now with the counter at 0, writes the entry
                // for step 40.
                psm.WriteU32(c.S0 + 0xDC, 0U);
            }
        }

        c.RA = psm.ReadU32(c.SP + 0x18);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.V0 = 0U;
        c.SP += 0x20U;
    }
    /// <summary>
    /// Calls func_80047FC8 and func_80046D74. It then points state+0x40 at the object's +0xC block
    /// plus 0x30, clears +0x0, +0x4 and +0x48, and sets +0x44 to -1, the value func_8001B680 checks
    /// before passing +0x44 to func_8006820C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B5FC(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.SP -= 0x18U;
        psm.WriteU32(c.SP + 0x10, c.RA);
        c.RA = 0x8001B60C;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = 0x1F800000U;
        c.V0 = psm.ReadU32(c.V0 + 0xA4);
        c.V0 = psm.ReadU32(c.V0 + 0xC);
        c.V0 = psm.ReadU32(c.V0 + 0x28);
        c.V0 = c.V0 & 0x200U;
        // Bit 0x200 of the word at +0x28 of the object's +0xC block selects the first argument:
        // set gives 1, clear gives 2. func_8001B680's mode-1 path sets this bit.
        if (c.V0 == 0U)
        {
            c.A0 = 2U;
        }
        else
        {
            c.A0 = 2U;
            c.A0 = 1U;
        }
        c.A1 = 1U;
        c.RA = 0x8001B640;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1F800000U;
        c.V1 = psm.ReadU32(c.V0 + 0xA4);
        c.V0 = psm.ReadU32(c.V1 + 0xC);
        c.V1 = psm.ReadU32(c.V1 + 0x90);
        c.V0 = c.V0 + 0x30U;
        psm.WriteU32(c.V1 + 0x40, c.V0);
        c.V0 = 0xFFFFFFFFU;
        psm.WriteU32(c.V1 + 0x4, 0U);
        psm.WriteU32(c.V1 + 0x0, 0U);
        psm.WriteU32(c.V1 + 0x44, c.V0);
        psm.WriteU32(c.V1 + 0x48, 0U);
        c.RA = psm.ReadU32(c.SP + 0x10);
        c.SP += 0x18U;
    }
    /// <summary>
    /// Acts on the signed byte at object+0x5C: 1 runs the teardown path, 2 runs the setup path, and
    /// any other value does nothing. The two paths mirror each other on state+0 (set to 1 or
    /// cleared), state+8, state+0x44, and bit 0x08000000 at +0x50 of the block at
    /// [[0x800EDB3C]+0x530].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B680(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.SP -= 0x48U;
        psm.WriteU32(c.SP + 0x38, c.S2);
        c.S2 = 0x1F800000U;
        c.V1 = psm.ReadU32(c.S2 + 0xA4);
        psm.WriteU32(c.SP + 0x3C, c.S3);
        c.S3 = 1U;
        psm.WriteU32(c.SP + 0x40, c.RA);
        psm.WriteU32(c.SP + 0x34, c.S1);
        psm.WriteU32(c.SP + 0x30, c.S0);
        // The byte is sign-extended, so 0xFF reads as -1 and matches neither mode.
        c.S0 = (uint)(sbyte)psm.ReadU8(c.V1 + 0x5C);
        c.S1 = psm.ReadU32(c.V1 + 0x90);
        if (c.S0 == c.S3)
        {
            c.V0 = 2U;
            // A non-zero state+4, the 0x4C-byte block stored by mode 2, has its word at +0x3C
            // passed to func_800A4B40. state+4 is not cleared here.
            c.V0 = psm.ReadU32(c.S1 + 0x4);
            if (c.V0 != 0U)
            {
                c.A0 = psm.ReadU32(c.V0 + 0x3C);
                c.RA = 0x8001B824;
                MediEvil_game.func_800A4B40(c, m);
            }
            c.V0 = psm.ReadU32(c.S1 + 0x0);
            // state+8 goes to func_8003D808 only when state+0 equals 1 (S0 is 1 here). state+0 is
            // zeroed first, so a second mode-1 call skips this.
            if (c.V0 != c.S0)
            {
                c.A0 = c.S1 + 0x8;
            }
            else
            {
                c.A0 = c.S1 + 0x8;
                psm.WriteU32(c.S1 + 0x0, 0U);
                c.RA = 0x8001B83C;
                MediEvil_game.func_8003D808(c, m);
                // 0x800F0000 - 0x24C4 = 0x800EDB3C holds a pointer. The mask 0xF7FF0000 | 0xFFFF =
                // 0xF7FFFFFF clears only bit 0x08000000 at +0x50 of its +0x530 block.
                c.V0 = 0x800F0000U;
                c.V0 = psm.ReadU32(c.V0 - 0x24C4U);
                c.A0 = psm.ReadU32(c.V0 + 0x530);
                c.V1 = 0xF7FF0000U;
                c.V0 = psm.ReadU32(c.A0 + 0x50);
                c.V1 = c.V1 | 0xFFFFU;
                c.V0 = c.V0 & c.V1;
                psm.WriteU32(c.A0 + 0x50, c.V0);
            }
            c.A0 = psm.ReadU32(c.S1 + 0x44);
            // -1 marks state+0x44 as empty. After the call it is reset to -1, so a stored value is
            // passed only once.
            c.S0 = 0xFFFFFFFFU;
            if (c.A0 != c.S0)
            {
                c.A1 = 1U;
                c.RA = 0x8001B878;
                MediEvil_game.func_8006820C(c, m);
                psm.WriteU32(c.S1 + 0x44, c.S0);
            }
            // Sets 0x200 in [[obj+0xC]+0x28], clears 0x1000 at obj+0x50 and 0x40 at obj+0x4C, then
            // calls func_8004E730 for 0xB6DE and 0xB6DF, each with 0xC000 and 1.
            c.A3 = psm.ReadU32(c.S2 + 0xA4);
            c.A0 = 0xB6DEU;
            c.V1 = psm.ReadU32(c.A3 + 0xC);
            c.A1 = 0xC000U;
            c.V0 = psm.ReadU32(c.V1 + 0x28);
            c.A2 = 1U;
            c.V0 = c.V0 | 0x200U;
            psm.WriteU32(c.V1 + 0x28, c.V0);
            c.V0 = psm.ReadU32(c.A3 + 0x50);
            c.V1 = 0xFFFFEFFFU;
            c.V0 = c.V0 & c.V1;
            psm.WriteU32(c.A3 + 0x50, c.V0);
            c.V0 = psm.ReadU32(c.A3 + 0x4C);
            c.V1 = 0xFFFFFFBFU;
            c.V0 = c.V0 & c.V1;
            psm.WriteU32(c.A3 + 0x4C, c.V0);
            c.RA = 0x8001B8C0;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 0xB6DFU;
            c.A1 = 0xC000U;
            c.A2 = 1U;
            c.RA = 0x8001B8D0;
            MediEvil_game.func_8004E730(c, m);
        }
        else
        {
            c.V0 = 2U;
            if (c.S0 == c.V0)
            {
                c.V0 = psm.ReadU32(c.V1 + 0xC);
                // When the byte at +6 of the object's +0xC block is 0, builds an argument block at
                // SP+0x20 and requests 0x4C bytes from func_800A403C.
                c.V0 = psm.ReadU8(c.V0 + 0x6);
                if (c.V0 != 0U)
                {
                    c.A0 = 0x4CU;
                }
                else
                {
                    c.A0 = 0x4CU;
                    c.A1 = 0U;
                    c.V0 = 0xDU;
                    psm.WriteU8(c.SP + 0x21, (byte)c.V0);
                    c.V0 = 0xFFFFFFFFU;
                    psm.WriteU32(c.SP + 0x24, c.V0);
                    c.V0 = 0x60U;
                    // Layout at SP+0x20: byte 0 = 1, byte 1 = 0x0D, bytes 2–3 = 0, word 4 = -1,
                    // bytes 8–10 = 0x60.
                    psm.WriteU8(c.SP + 0x20, (byte)c.S3);
                    psm.WriteU8(c.SP + 0x22, 0);
                    psm.WriteU8(c.SP + 0x23, 0);
                    psm.WriteU8(c.SP + 0x28, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x29, (byte)c.V0);
                    psm.WriteU8(c.SP + 0x2A, (byte)c.V0);
                    c.RA = 0x8001B708;
                    MediEvil_game.func_800A403C(c, m);
                    c.A2 = psm.ReadU32(c.S2 + 0xA4);
                    c.A0 = c.SP + 0x20;
                    // The returned block goes into state+4 with its first halfword zeroed.
                    // func_800534A4 then receives the stack block, this block and object+0x10.
                    psm.WriteU32(c.S1 + 0x4, c.V0);
                    psm.WriteU16(c.V0 + 0x0, (ushort)0);
                    c.A1 = psm.ReadU32(c.S1 + 0x4);
                    c.A2 = c.A2 + 0x10;
                    c.RA = 0x8001B724;
                    MediEvil_game.func_800534A4(c, m);
                }
                // The +6 byte is read again after those calls. Only the value 1 makes the two
                // func_80048548 calls, and the result of the second call (0x7E, 0) is kept in
                // state+0x44 for mode 1.
                c.V0 = psm.ReadU32(c.S2 + 0xA4);
                c.V0 = psm.ReadU32(c.V0 + 0xC);
                c.V0 = psm.ReadU8(c.V0 + 0x6);
                if (c.V0 != c.S3)
                {
                    c.A0 = c.SP + 0x10;
                }
                else
                {
                    c.A0 = c.SP + 0x10;
                    c.A0 = 0x7FU;
                    c.A1 = 1U;
                    c.RA = 0x8001B750;
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = 0x7EU;
                    c.A1 = 0U;
                    c.RA = 0x8001B75C;
                    MediEvil_game.func_80048548(c, m);
                    psm.WriteU32(c.S1 + 0x44, c.V0);
                    c.A0 = c.SP + 0x10;
                }
                c.A3 = psm.ReadU32(c.S2 + 0xA4);
                c.A1 = 0U;
                c.V0 = psm.ReadU32(c.A3 + 0x50);
                // The mask 0xFFFFFF3F clears bits 0x40 and 0x80 at object+0x50.
                c.V1 = 0xFFFFFF3FU;
                c.V0 = c.V0 & c.V1;
                c.V1 = psm.ReadU32(c.A3 + 0x8);
                c.A2 = 0xCU;
                psm.WriteU32(c.A3 + 0x50, c.V0);
                c.V0 = 0x40U;
                psm.WriteU32(c.V1 + 0x38, c.V0);
                c.V1 = psm.ReadU32(c.A3 + 0x80);
                // 0x10000 at +0x6C of the object's +0x80 block is the value func_8001B8EC reduces
                // by 2000 per in-range call.
                c.V0 = 0x10000U;
                psm.WriteU32(c.V1 + 0x6C, c.V0);
                c.RA = 0x8001B79C;
                // func_8002348C gets SP+0x10, 0 and 0xC. The halfword at SP+0x10 then has 0x81B
                // ORed in, and SP+0x10 and state+8 go to func_8003D6A8.
                MediEvil_game.func_8002348C(c, m);
                c.A0 = c.SP + 0x10;
                c.S0 = c.S1 + 0x8;
                c.V0 = psm.ReadU16(c.SP + 0x10);
                c.A1 = c.S0;
                c.V0 = c.V0 | 0x81BU;
                psm.WriteU16(c.SP + 0x10, (ushort)c.V0);
                c.RA = 0x8001B7B8;
                MediEvil_game.func_8003D6A8(c, m);
                c.A0 = psm.ReadU32(c.S2 + 0xA4);
                c.A1 = c.S0;
                c.A0 = c.A0 + 0x24;
                c.RA = 0x8001B7C8;
                MediEvil_game.func_8003E430(c, m);
                c.V0 = 0x800F0000U;
                c.A0 = psm.ReadU32(c.V0 - 0x24C4U);
                // state+0 = 1 lets mode 1 pass state+8 to func_8003D808. This sets the same bit
                // 0x08000000 that mode 1 clears.
                psm.WriteU32(c.S1 + 0x0, c.S3);
                c.A1 = psm.ReadU32(c.A0 + 0x530);
                c.V0 = psm.ReadU32(c.A1 + 0x50);
                c.V1 = 0x8000000U;
                c.V0 = c.V0 | c.V1;
                psm.WriteU32(c.A1 + 0x50, c.V0);
                c.V0 = 0x7CU;
                psm.WriteU16(c.A0 + 0x6DA, (ushort)c.V0);
                // Stored as a halfword, 0xFFFFF9C1 becomes 0xF9C1, which is -1599 signed.
                c.V0 = 0xFFFFF9C1U;
                psm.WriteU16(c.A0 + 0x6DC, (ushort)c.V0);
                c.V0 = 0x4D30U;
                psm.WriteU16(c.A0 + 0x6DE, (ushort)c.V0);
            }
        }
        c.RA = psm.ReadU32(c.SP + 0x40);
        c.S3 = psm.ReadU32(c.SP + 0x3C);
        c.S2 = psm.ReadU32(c.SP + 0x38);
        c.S1 = psm.ReadU32(c.SP + 0x34);
        c.S0 = psm.ReadU32(c.SP + 0x30);
        c.SP += 0x48U;
    }
    /// <summary>
    /// Returns 0. Each call may call func_80023058. When the byte at +6 of the object's +0xC block
    /// is 1, it also runs a countdown at state+0x48, takes a pointer from func_80049B64, and
    /// measures the object's distance to a point from func_8005BBE0(0xB440). Inside that radius it
    /// lowers two +0x6C values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001B8EC(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;

        c.SP -= 0x28U;
        psm.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = 0x1F800000U;
        c.V0 = psm.ReadU32(c.S2 + 0xA4);
        psm.WriteU32(c.SP + 0x20, c.RA);
        psm.WriteU32(c.SP + 0x1C, c.S3);
        psm.WriteU32(c.SP + 0x14, c.S1);
        psm.WriteU32(c.SP + 0x10, c.S0);
        c.S1 = psm.ReadU32(c.V0 + 0x90);
        // S3 is the address func_8001B5FC stored (+0xC block + 0x30). Its first word is the
        // argument to func_80049B64.
        c.S3 = psm.ReadU32(c.S1 + 0x40);
        c.S0 = 1U;
        c.RA = 0x8001B920;
        MediEvil_game.func_800A43B8(c, m);
        // Keeps the low two bits, so only the value 1 out of 0–3 makes the func_80023058(0x11, 0)
        // call.
        c.V0 &= 3U;
        if (c.V0 != c.S0)
        {
            c.A0 = 0x11U;
        }
        else
        {
            c.A0 = 0x11U;
            c.A1 = 0U;
            c.RA = 0x8001B934;
            MediEvil_game.func_80023058(c, m);
        }
        c.V0 = psm.ReadU32(c.S2 + 0xA4);
        c.V0 = psm.ReadU32(c.V0 + 0xC);
        c.V0 = psm.ReadU8(c.V0 + 0x6);
        if (c.V0 == c.S0)
        {
            // At 0, the call to func_80048548 happens only if bit 0x200000 of the word at
            // 0x800F1928 is set, and then +0x48 is reloaded with 4. The next four calls count down
            // to 0, so the call repeats at most once every five calls.
            c.V0 = psm.ReadU32(c.S1 + 0x48);
            if (c.V0 != 0U)
            {
                c.V0 = c.V0 - 1U;
                psm.WriteU32(c.S1 + 0x48, c.V0);
            }
            else
            {
                c.V0 = c.V0 - 1U;
                c.V0 = 0x800F0000U;
                c.V0 = psm.ReadU32(c.V0 + 0x1928U);
                c.V1 = 0x200000U;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0U)
                {
                    c.A0 = 0x7FU;
                }
                else
                {
                    c.A0 = 0x7FU;
                    c.A1 = 1U;
                    c.RA = 0x8001B984;
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 4U;
                    psm.WriteU32(c.S1 + 0x48, c.V0);
                }
            }
            c.A0 = psm.ReadU32(c.S3 + 0x0);
            c.A1 = 0U;
            c.RA = 0x8001B998;
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 0xB440U;
            // S0 keeps this pointer for the +0x6C update and for the calls after the distance
            // test.
            c.S0 = c.V0;
            c.RA = 0x8001B9A4;
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = 0x1F800000U;
            c.A1 = psm.ReadU32(c.V1 + 0xA4);
            // dx = object+0x24 minus the signed halfword at +0x14 of the func_8005BBE0 result, and
            // dz = object+0x2C minus its +0x18. Each is squared as a 64-bit product, but only the
            // low 32 bits (LO) are summed.
            c.A0 = (uint)(short)psm.ReadU16(c.V0 + 0x14);
            c.V1 = psm.ReadU32(c.A1 + 0x24);
            c.V1 = c.V1 - c.A0;
            long b = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.V1 = (uint)(short)psm.ReadU16(c.V0 + 0x18);
            c.V0 = psm.ReadU32(c.A1 + 0x2C);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            // 0xF0000 | 0x423F = 999999, so the branch runs when dx² + dz² ≤ 999999. Example: dx
            // 600, dz 800 gives 1000000 and skips it; dx 600, dz 799 gives 998401 and enters it.
            c.V0 = 0xF0000U;
            c.V0 = c.V0 | 0x423FU;
            c.V1 = c.LO;
            c.V1 = c.A0 + c.V1;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U;
            if (c.V0 == 0U)
            {
                c.V0 = psm.ReadU32(c.A1 + 0x80);
                c.V0 = psm.ReadU32(c.V0 + 0x6C);
                // While the object's value is at least 2001 (unsigned), both +0x6C values lose
                // 0x7D0 (2000). Starting from 65536, 32 calls leave 1536, and the 33rd in-range
                // call takes the other branch.
                c.V0 = (uint)(c.V0 < 0x7D1U ? 1 : 0);
                if (c.V0 == 0U)
                {
                    c.V1 = psm.ReadU32(c.S0 + 0x80);
                    c.V0 = psm.ReadU32(c.V1 + 0x6C);
                    c.V0 = c.V0 - 0x7D0U;
                    psm.WriteU32(c.V1 + 0x6C, c.V0);
                    c.V1 = psm.ReadU32(c.A1 + 0x80);
                    c.V0 = psm.ReadU32(c.V1 + 0x6C);
                    c.V0 = c.V0 - 0x7D0U;
                    psm.WriteU32(c.V1 + 0x6C, c.V0);
                }
                else
                {
                    // func_80046D74(1, 1) runs before and after func_80047F60(S0), then
                    // func_80047F98 and func_80048548(0x7D, 1) run. Nothing here raises the +0x6C
                    // value, so later in-range calls take this branch again.
                    c.A0 = 1U;
                    c.A1 = c.A0;
                    c.RA = 0x8001BA50;
                    MediEvil_game.func_80046D74(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x8001BA58;
                    MediEvil_game.func_80047F60(c, m);
                    c.A0 = 1U;
                    c.A1 = c.A0;
                    c.RA = 0x8001BA64;
                    MediEvil_game.func_80046D74(c, m);
                    c.RA = 0x8001BA6C;
                    MediEvil_game.func_80047F98(c, m);
                    c.A0 = 0x7DU;
                    c.A1 = 1U;
                    c.RA = 0x8001BA78;
                    MediEvil_game.func_80048548(c, m);
                }
            }
            // Regardless of distance, func_8003D838 runs on state+8 and then, after
            // func_80047F60(S0), on +8 of the block at S0+0x90. func_80047F98 then closes the
            // sequence.
            c.A0 = c.S1 + 0x8;
            c.RA = 0x8001BA80;
            MediEvil_game.func_8003D838(c, m);
            c.A0 = c.S0;
            c.RA = 0x8001BA88;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = psm.ReadU32(c.S0 + 0x90);
            c.A0 = c.A0 + 0x8;
            c.RA = 0x8001BA94;
            MediEvil_game.func_8003D838(c, m);
            c.RA = 0x8001BA9C;
            MediEvil_game.func_80047F98(c, m);
        }
        c.RA = psm.ReadU32(c.SP + 0x20);
        c.S3 = psm.ReadU32(c.SP + 0x1C);
        c.S2 = psm.ReadU32(c.SP + 0x18);
        c.S1 = psm.ReadU32(c.SP + 0x14);
        c.S0 = psm.ReadU32(c.SP + 0x10);
        c.V0 = 0U;
        c.SP += 0x28U;
    }
}
