/*
 * Handlers that mostly work from a record P, whose address is the word at 0x1F800000 + 164. They
 * read P's sub-records at offsets 8, 12, 124, 128, 140 and 144, and pass arguments and results
 * through CpuContext registers. The first five entries run inside an enclosing routine: they rely
 * on S0, S3 and a 64-byte frame set up before entry, and end by restoring RA and S0–S3 from that
 * frame and releasing it. The later handlers build their own 24- or 32-byte frames, and several
 * return V0 = 0. Recurring steps are comparing a sum of squared coordinate differences with a
 * limit, storing a callee's result in the sub-record at P+140, and passing a numeric code with A1
 * = 1 to func_80046D74 or func_80048548; the last two entries only forward to Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ia
{
    /// <summary>
    /// Sums the squared differences between P's words at 36/44 and the signed halfwords at 20/24 of
    /// the record at [P+12], and copies that record's coordinates to S0 when the sum exceeds a
    /// limit. It then fills [P+140]+24 with the result of func_8004A62C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001292C_ia(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.S1 = 0x1F800000;
        c.A0 = ram.ReadU32(c.S1 + 164);
        c.V0 = ram.ReadU32((uint)(c.A0 + 140));
        // Zeroes the word at offset 24 of the sub-record; the same slot is overwritten with
        // func_8004A62C's return value at the end.
        ram.WriteU32((uint)(c.V0 + 24), 0);
        c.V1 = ram.ReadU32((uint)(c.A0 + 12));
        c.V0 = ram.ReadU32((uint)(c.A0 + 36));
        // Sign-extends the 16-bit field so negative coordinates subtract correctly; A2 keeps this
        // value for the copy into S0+4 below.
        c.A2 = (uint)(short)ram.ReadU16((uint)(c.V1 + 20));
        c.V0 = (uint)((int)c.V0 - (int)c.A2);
        // Only the low 32 bits of each product (LO) are used, and the sum below is unsigned
        // 32-bit, so very large differences wrap; differences 3 and 4 give 9 + 16 = 25.
        var result = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        c.V1 = (uint)(short)ram.ReadU16((uint)(c.V1 + 24));
        c.V0 = ram.ReadU32((uint)(c.A0 + 44));
        c.A1 = c.LO;
        c.V0 = (uint)((int)c.V0 - (int)c.V1);
        result = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        c.V0 = ram.ReadU32((uint)(c.A0 + 8));
        c.V0 = ram.ReadU32((uint)(c.V0 + 116));
        c.V1 = c.LO;
        c.V1 = c.A1 + c.V1;
        // Unsigned compare: the branch runs when the limit at [[P+8]+116] is below the sum, e.g. a
        // limit of 20 against a sum of 25.
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 != 0)
        {
            // Copies the record's signed halfwords at 20, 22 and 24 into the words at S0+4, S0+8
            // and S0+12; S0 comes from the enclosing routine.
            ram.WriteU32((uint)(c.S0 + 4), c.A2);
            c.V0 = ram.ReadU32((uint)(c.A0 + 12));
            c.V0 = (uint)(short)ram.ReadU16((uint)(c.V0 + 22));
            ram.WriteU32((uint)(c.S0 + 8), c.V0);
            c.V0 = ram.ReadU32((uint)(c.A0 + 12));
            c.V0 = (uint)(short)ram.ReadU16((uint)(c.V0 + 24));
            ram.WriteU32((uint)(c.S0 + 12), c.V0);
        }
        c.A1 = ram.ReadU16((uint)((int)c.S3 + 66));
        c.V0 = ram.ReadU32((uint)((int)c.S1 + 164));
        // Subtracting 2048 and masking with 4095 keeps the value in 0..4095: 100 becomes 2148 and
        // 3000 becomes 952.
        c.A1 = (uint)((int)c.A1 - 2048);
        c.A1 = c.A1 & 4095;
        c.V1 = ram.ReadU32((uint)(c.V0 + 8));
        c.A2 = ram.ReadU32((uint)(c.V0 + 140));
        // Arguments for func_8004A62C: A0 is the byte at [P+8]+91, A1 the adjusted value, and A2
        // the address [P+140]+28.
        c.A0 = ram.ReadU8((uint)(c.V1 + 91));
        c.A2 += 28;
        c.RA = 0x800129E4;
        MediEvil_game.func_8004A62C(c, m);
        // P is fetched again from the fixed block because A0 is not preserved across the call.
        c.V1 = ram.ReadU32((uint)((int)c.S1 + 164));
        c.V1 = ram.ReadU32((uint)(c.V1 + 140));
        ram.WriteU32((uint)(c.V1 + 24), c.V0);
        // Restores RA and S0–S3 saved by the enclosing routine and releases its 64-byte frame.
        c.RA = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// Uses the enclosing routine's frame as scratch. It builds a three-word vector at SP+24 from
    /// the signed halfwords at [P+124]+40/42/44 and passes it to func_8003B088 with P+36 and SP+16,
    /// then stores a 16-bit value at address S0 derived from the halfword at SP+18 and
    /// func_800A43B8's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800129F8(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A0 = ram.ReadU32((uint)((int)c.V0 + 164));
        c.V0 = ram.ReadU32((uint)((int)c.A0 + 124));
        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.V0 + 40));
        ram.WriteU32((uint)((int)c.SP + 24), c.V0);
        c.V0 = ram.ReadU32((uint)((int)c.A0 + 124));
        c.A1 = (uint)((int)c.SP + 24);
        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.V0 + 42));
        c.A2 = (uint)((int)c.SP + 16);
        ram.WriteU32((uint)((int)c.SP + 28), c.V0);
        c.V0 = ram.ReadU32((uint)((int)c.A0 + 124));
        c.A3 = 0;
        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.V0 + 44));
        // A0 is changed last because it still held P for the three loads above.
        c.A0 = c.A0 + 36;
        ram.WriteU32((uint)((int)c.SP + 32), c.V0);
        c.RA = 0x80012A44;
        MediEvil_game.func_8003B088(c, m);
        c.RA = 0x80012A4C;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = ram.ReadU16((uint)((int)c.SP + 18));
        // Only the low byte of func_800A43B8's result counts; halfword 100 with byte 0 gives (100
        // - 2176) & 4095 = 2020, and 3000 with byte 10 gives 834.
        c.V0 = c.V0 & 255;
        c.V1 += c.V0;
        c.V1 = (uint)((int)c.V1 - 2176);
        c.V1 = c.V1 & 4095;
        ram.WriteU16((uint)c.S0, (ushort)c.V1);
        c.RA = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// Calls func_80048548 with code 216 and A1 = 1, then unwinds the enclosing routine's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A68_ia(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A0 = 216;
        c.A1 = 1;
        // This RA matches the call site shared with the next two entries.
        c.RA = 0x80012A88;
        MediEvil_game.func_80048548(c, m);
        c.RA = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// Uses the low bit of func_800A43B8's result to choose code 218 or 219 for func_80048548.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A70(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.RA = 0x80012A78;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 1;
        // 218 is even, so OR-ing the bit adds exactly 0 or 1.
        c.A0 = c.V0 | 218;
        c.A1 = 1;
        c.RA = 0x80012A88;
        MediEvil_game.func_80048548(c, m);
        c.RA = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// The same tail, with the code already in A0 from the enclosing routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A80_ia(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.A1 = 1;
        c.RA = 0x80012A88;
        MediEvil_game.func_80048548(c, m);
        c.RA = ram.ReadU32(c.SP + 56);
        c.S3 = ram.ReadU32(c.SP + 52);
        c.S2 = ram.ReadU32(c.SP + 48);
        c.S1 = ram.ReadU32(c.SP + 44);
        c.S0 = ram.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 64);
    }

    /// <summary>
    /// Runs in its own 32-byte frame. It calls func_80048DB8 with 36, [P+140]+40, P+16 and P+36. On
    /// a non-zero result it stores that pointer as the first word of the sub-record at [P+140],
    /// copies its words at 36, 40 and 44 to [P+144]+4/8/12, and calls func_80046D74 with 13 and 1;
    /// a zero result skips all of this.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012AA4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        ram.WriteU32((uint)(c.SP + 20), c.S1);
        c.S1 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)((int)c.S1 + 164));
        c.A0 = (uint)36;
        ram.WriteU32((uint)((int)c.SP + 24), c.RA);
        ram.WriteU32((uint)((int)c.SP + 16), c.S0);
        c.A2 = (uint)((int)c.V0 + 16);
        // A0 serves as the offset 36 here before becoming the first argument.
        c.A3 = (uint)((int)c.V0 + (int)c.A0);
        c.A1 = ram.ReadU32((uint)((int)c.V0 + 140));
        c.S0 = ram.ReadU32((uint)((int)c.V0 + 144));
        c.A1 += 40;
        c.RA = 0x80012AD8;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = c.V0;
        if (c.A0 == 0)
        {
            c.A1 = 1;
        }
        else
        {
            c.A1 = 1;
            // Each copy re-reads the pointer through [P+140] rather than reusing the value in A0.
            c.V1 = ram.ReadU32((uint)((int)c.S1 + 164));
            c.V0 = ram.ReadU32((uint)(c.V1 + 140));
            ram.WriteU32((uint)(c.V0), c.A0);
            c.V0 = ram.ReadU32((uint)(c.V1 + 140));
            c.V0 = ram.ReadU32((uint)(c.V0));
            c.V0 = ram.ReadU32((uint)(c.V0 + 36));
            ram.WriteU32((uint)((int)c.S0 + 4), c.V0);
            c.V0 = ram.ReadU32((uint)(c.V1 + 140));
            c.V0 = ram.ReadU32((uint)(c.V0));
            c.V0 = ram.ReadU32((uint)(c.V0 + 40));
            ram.WriteU32((uint)((int)c.S0 + 8), c.V0);
            c.V0 = ram.ReadU32((uint)(c.V1 + 140));
            c.V0 = ram.ReadU32((uint)(c.V0));
            c.V0 = ram.ReadU32((uint)(c.V0 + 44));
            c.A0 = 13;
            ram.WriteU32((uint)((int)c.S0 + 12), c.V0);
            c.RA = 0x80012B50;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = ram.ReadU32((uint)((int)c.SP + 24));
        c.S1 = ram.ReadU32((uint)((int)c.SP + 20));
        c.S0 = ram.ReadU32((uint)((int)c.SP + 16));
        // V0 is cleared after the restores, so the caller sees 0 on both paths.
        c.V0 = 0;
        c.SP = (uint)((int)c.SP + 32);
    }

    /// <summary>
    /// Compares the signed halfword at [P+144] with the one at [P+128]+66. If they differ, it
    /// writes the new value at [P+128]+10 and sets bit 512 in the first word of that record; if
    /// they are equal, it calls func_80046D74 with 14 and 1. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012B68_ia(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)((int)c.V0 + 164));
        c.SP = (uint)(c.SP - 24);
        ram.WriteU32((uint)((int)c.SP + 16), c.RA);
        c.V1 = ram.ReadU32((uint)(c.V0 + 144));
        c.A1 = ram.ReadU32((uint)(c.V0 + 128));
        c.A0 = (uint)(short)ram.ReadU16((uint)(c.V1));
        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.A1 + 66));
        // A zero-extended read of the same halfword; only its low 16 bits are stored, so the sign
        // does not matter.
        c.V1 = ram.ReadU16((uint)(c.V1));
        if (c.A0 != c.V0)
        {
            c.A0 = 14;
            c.V0 = ram.ReadU32((uint)(c.A1));
            ram.WriteU16((uint)((int)c.A1 + 10), (ushort)c.V1);
            c.V0 = c.V0 | 512;
            ram.WriteU32((uint)(c.A1), c.V0);
        }
        else
        {
            c.A0 = 14;
            c.A1 = 1;
            c.RA = 0x80012B9C;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = ram.ReadU32((uint)((int)c.SP + 16));
        c.V0 = 0;
        c.SP = (uint)((int)c.SP + 24);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012BC4(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // While true, the common exit calls func_80046D74 with whatever code A0 holds; only the
        // path that sets flags clears it.
        var notify = true;
        c.SP = (uint)(c.SP - 32);
        ram.WriteU32((uint)((int)c.SP + 24), c.S2);
        c.S2 = 0x1F800000;
        c.A3 = ram.ReadU32((uint)((int)c.S2 + 164));
        ram.WriteU32((uint)((int)c.SP + 28), c.RA);
        ram.WriteU32((uint)((int)c.SP + 20), c.S1);
        ram.WriteU32((uint)((int)c.SP + 16), c.S0);
        c.S0 = ram.ReadU32((uint)((int)c.A3 + 144));
        c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.A3 + 98));
        c.S1 = ram.ReadU32((uint)((int)c.A3 + 128));
        // A negative signed halfword at P+98 skips the lookup and exits with code 15.
        if ((int)c.V0 < 0)
        {
            c.A0 = 36;
            c.A0 = 15;
        }
        else
        {
            c.A0 = 36;
            c.A1 = ram.ReadU32((uint)((int)c.A3 + 140));
            c.A2 = (uint)((int)c.A3 + 16);
            c.A3 = c.A3 + c.A0;
            c.A1 = c.A1 + 40;
            c.RA = 0x80012C08;
            MediEvil_game.func_80048DB8(c, m);
            c.V1 = c.V0;
            // A zero result from func_80048DB8 exits with code 1.
            if (c.V1 == 0)
            {
                c.A0 = 1;
            }
            else
            {
                c.A0 = 1;
                c.A0 = ram.ReadU32((uint)((int)c.S2 + 164));
                c.V0 = ram.ReadU32((uint)(c.A0 + 140));
                ram.WriteU32((uint)(c.V0), c.V1);
                c.V0 = ram.ReadU32((uint)(c.A0 + 140));
                c.V0 = ram.ReadU32((uint)(c.V0));
                c.V0 = ram.ReadU32((uint)(c.V0 + 36));
                ram.WriteU32((uint)((int)c.S0 + 4), c.V0);
                c.V0 = ram.ReadU32((uint)(c.A0 + 140));
                c.V0 = ram.ReadU32((uint)(c.V0));
                c.V0 = ram.ReadU32((uint)(c.V0 + 40));
                ram.WriteU32((uint)((int)c.S0 + 8), c.V0);
                c.V0 = ram.ReadU32((uint)(c.A0 + 140));
                c.V0 = ram.ReadU32((uint)(c.V0));
                c.V1 = ram.ReadU16((uint)((int)c.S0 + 4));
                c.V0 = ram.ReadU32((uint)(c.V0 + 44));
                ram.WriteU32((uint)((int)c.S0 + 12), c.V0);
                // The three words just copied to S0 are also written as 16-bit values to
                // [P+128]+8, +10 and +12.
                ram.WriteU16((uint)((int)c.S1 + 8), (ushort)c.V1);
                c.V0 = ram.ReadU16((uint)((int)c.S0 + 8));
                ram.WriteU16((uint)((int)c.S1 + 10), (ushort)c.V0);
                c.V0 = ram.ReadU16((uint)((int)c.S0 + 12));
                ram.WriteU16((uint)((int)c.S1 + 12), (ushort)c.V0);
                c.V0 = ram.ReadU32((uint)(c.A0 + 36));
                c.V1 = ram.ReadU32((uint)((int)c.S0 + 4));
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                var result = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                c.V0 = ram.ReadU32((uint)(c.A0 + 44));
                c.V1 = ram.ReadU32((uint)((int)c.S0 + 12));
                c.A1 = c.LO;
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                result = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                c.V1 = c.LO;
                c.V0 = c.A1 + c.V1;
                // Unsigned test of the wrapped sum of squared differences between P+36/P+44 and
                // S0+4/S0+12. Differences 3 and 0 give 9, below 10, and exit with code 15;
                // differences 3 and 1 give 10 and set flags instead.
                c.V0 = c.V0 < 10 ? 1u : 0u;
                c.A0 = 15;
                if (c.V0 == 0)
                {
                    c.V1 = ram.ReadU32((uint)(c.S1));
                    c.V0 = 0;
                    // ORs 1281 into the first word of [P+128] and returns 0 without calling
                    // func_80046D74.
                    c.V1 = c.V1 | 1281;
                    ram.WriteU32((uint)(c.S1), c.V1);
                    notify = false;
                }
            }
        }
        if (notify)
        {
            c.A1 = 1;
            c.RA = 0x80012CF8;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        }
        c.RA = ram.ReadU32((uint)((int)c.SP + 28));
        c.S2 = ram.ReadU32((uint)((int)c.SP + 24));
        c.S1 = ram.ReadU32((uint)((int)c.SP + 20));
        c.S0 = ram.ReadU32((uint)((int)c.SP + 16));
        c.SP = (uint)((int)c.SP + 32);
    }

    /// <summary>
    /// Calls func_8004A2E0 and keeps its result at [P+140]+24; a zero result triggers func_80046D74
    /// with 1 and 1. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012D14(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        ram.WriteU32((uint)((int)c.SP + 24), c.S0);
        c.S0 = 0x1F800000;
        c.A0 = 0x800E0000;
        // 0x800E0000 + 4144 gives 0x800E1030 as the first argument.
        c.A0 = c.A0 + 4144;
        c.V0 = ram.ReadU32((uint)((int)c.S0 + 164));
        c.A2 = 0;
        ram.WriteU32((uint)((int)c.SP + 28), c.RA);
        c.V1 = ram.ReadU32((uint)(c.V0 + 8));
        c.A3 = ram.ReadU32((uint)(c.V0 + 140));
        c.V0 = 1025;
        // The first four arguments travel in A0–A3, and 1025 goes to the stack slot at SP+16 of
        // the new frame as a fifth.
        ram.WriteU32((uint)((int)c.SP + 16), c.V0);
        c.A1 = ram.ReadU32((uint)(c.V1 + 112));
        c.A3 += 28;
        c.RA = 0x80012D50;
        MediEvil_game.func_8004A2E0(c, m);
        c.A0 = ram.ReadU32((uint)((int)c.S0 + 164));
        c.V1 = ram.ReadU32((uint)(c.A0 + 140));
        ram.WriteU32((uint)((int)c.V1 + 24), c.V0);
        c.V0 = ram.ReadU32((uint)(c.A0 + 140));
        // The test reads the stored word back from memory rather than using V0 directly.
        c.V0 = ram.ReadU32((uint)((int)c.V0 + 24));
        if (c.V0 != 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80012D84;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = ram.ReadU32((uint)((int)c.SP + 28));
        c.S0 = ram.ReadU32((uint)((int)c.SP + 24));
        c.V0 = 0;
        c.SP = (uint)((int)c.SP + 32);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012D98(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // Becomes true only when P+98 holds a non-negative signed halfword and the halfwords at
        // [P+144] and [P+128]+66 differ.
        var differs = false;
        c.V0 = 0x1F800000;
        c.V0 = ram.ReadU32((uint)((int)c.V0 + 164));
        c.SP = (uint)(c.SP - 24);
        ram.WriteU32((uint)((int)c.SP + 16), c.RA);
        c.A1 = ram.ReadU32((uint)(c.V0 + 144));
        c.V1 = (uint)(short)ram.ReadU16((uint)(c.V0 + 98));
        c.A0 = ram.ReadU32((uint)(c.V0 + 128));
        if ((int)c.V1 >= 0)
        {
            c.V1 = (uint)(short)ram.ReadU16((uint)(c.A1));
            c.V0 = (uint)(short)ram.ReadU16((uint)((int)c.A0 + 66));
            c.A1 = ram.ReadU16((uint)(c.A1));
            differs = c.V1 != c.V0;
        }
        // Same update as func_80012B68_ia; every other case calls func_80046D74 with 1 and 1.
        if (differs)
        {
            c.V0 = ram.ReadU32((uint)(c.A0));
            ram.WriteU16((uint)((int)c.A0 + 10), (ushort)c.A1);
            c.V0 = c.V0 | 512;
            ram.WriteU32((uint)(c.A0), c.V0);
            c.V0 = 0;
        }
        else
        {
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80012DDC;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
        }
        c.RA = ram.ReadU32((uint)((int)c.SP + 16));
        c.SP = (uint)((int)c.SP + 24);
    }

    /// <summary>
    /// Reads a pointer from 0x800EDB28 (0x800F0000 - 9432). When the halfword it points to equals
    /// 1, it calls func_80048548 with 222 and 0. func_80047210 is called afterwards in both cases.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E08_ia(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = ram.ReadU32((uint)((int)c.V0 - 9432));
        c.SP = (uint)(c.SP - 24);
        ram.WriteU32((uint)((int)c.SP + 16), c.RA);
        c.V1 = ram.ReadU16((uint)(c.V0));
        c.V0 = 1;
        if (c.V1 != c.V0)
        {
            c.A0 = 222;
        }
        else
        {
            c.A0 = 222;
            c.A1 = 0;
            c.RA = 0x80012E30;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 0x80012E38;
        MediEvil_game.func_80047210(c, m);
        c.RA = ram.ReadU32((uint)((int)c.SP + 16));
        c.SP = (uint)((int)c.SP + 24);
    }

    /// <summary>
    /// Only hands control to Dispatcher.Call with target 0, passing c and m unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001353C(CpuContext c, IMemory m)
    {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }

    /// <summary>
    /// Makes the same dispatch twice; the second call sees whatever state the first left in c and
    /// m.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001456C(CpuContext c, IMemory m)
    {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0u);
    }
}
