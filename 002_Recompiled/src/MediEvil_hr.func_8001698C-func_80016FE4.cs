/*
 * Eight routines that act on one shared object, whose address is the word at 0x1F800000+164 and is
 * read again after most calls. They work through CpuContext registers and PSMemory under the MIPS
 * calling convention: arguments go in A0–A3, with extra ones at SP+16 and up, the result comes
 * back in V0, and the S registers and RA are saved in a stack frame and restored before return.
 * The two set-up routines seed the halfword at +98 from func_800A43B8's result, reduced modulo 300
 * or 210, and fill the block pointed to by +140 from the record at +8. The others test that block
 * through func_8004C550, count +98 down, or set flags and fields in objects reached through +116,
 * +128 and +144.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001698C(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException if m is any IMemory other than PSMemory;
        // every routine here relies on it.
        var mem = (PSMemory)m;
        // Opens a 32-byte frame: S0, S1 and RA go to SP+16, +20 and +24 and are restored in the
        // same slots just before SP is raised again.
        c.SP -= 32;
        mem.WriteU32(c.SP + 20, c.S1);
        // S1 keeps the base across the calls below, so the object pointer at base+164 can be
        // reloaded after each callee rather than held in a scratch register.
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 164);
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        // S0 holds the record pointed to by word +8 of the object; its fields +90 to +100 feed the
        // block set up below.
        c.S0 = mem.ReadU32(c.V0 + 8);
        c.RA = 0x800169B0;
        MediEvil_game.func_80047FC8(c, m);
        // func_80046D74 is called with A0=2 and A1=1; func_80016FE4 makes the same call with 1,1.
        c.A0 = 2;
        c.A1 = 1;
        c.RA = 0x800169BC;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x800169C4;
        MediEvil_game.func_800A43B8(c, m);
        // Reduces func_800A43B8's V0 modulo 300. The high word of V0 times 0x1B4E81B5, shifted
        // right 5 more, is V0/300. Subtracting the sign word rounds that quotient toward zero. The
        // shifts then rebuild q*300 as ((q*5)*16 - q*5)*4. Example: 1000 gives q=3 and a remainder
        // of 1000-900=100.
        c.V1 = 0x1B4E0000;
        c.V1 |= 0x81B5;
        var _mult_tmp0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)_mult_tmp0;
        c.HI = (uint)(_mult_tmp0 >> 32);
        // For a negative V0 the remainder stays negative: -1 gives q=0 and a remainder of -1,
        // which is stored as 0xFFFF.
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 5);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 2;
        c.V1 += c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.A0 <<= 2;
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.V0 -= c.A0;
        // Only the low 16 bits of the remainder, 0 to 299 for a non-negative result, land in the
        // halfword at +98.
        mem.WriteU16(c.V1 + 98, (ushort)c.V0);
        // Clears words +0, +4 and +24 of the block at +140 before func_80068788 gets the record's
        // byte +91 in A0 and the block's address +28 in A1.
        mem.WriteU32(c.A1 + 24, 0);
        c.V0 = mem.ReadU32(c.V1 + 140);
        mem.WriteU32(c.V0 + 4, 0);
        mem.WriteU32(c.V0 + 0, 0);
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.A0 = mem.ReadU8(c.S0 + 91);
        c.A1 += 28;
        c.RA = 0x80016A28;
        MediEvil_game.func_80068788(c, m);
        // The block's fields +40 to +68 are then filled in order: 0x20, 0, the record's word +100,
        // 62500, a packed pair of table halfwords, the record's halfword +98 with high bits set,
        // the record's byte +90, and 0.
        c.A2 = mem.ReadU32(c.S1 + 164);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 0x20;
        mem.WriteU32(c.V1 + 40, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        c.A1 = 0x800E0000;
        mem.WriteU32(c.V0 + 44, 0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.S0 + 100);
        c.A1 += 4576;
        mem.WriteU32(c.V1 + 48, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = (uint)62500;
        mem.WriteU32(c.V1 + 52, c.V0);
        c.V1 = mem.ReadU16(c.S0 + 94);
        c.V0 = mem.ReadU16(c.S0 + 96);
        // Each record halfword is doubled and masked with 0x3FFC, which gives a multiple of 4 up
        // to 0x3FFC. That offset indexes the 4-byte entries at 0x800E11E0. Example: 5 becomes 10,
        // then 8, so the third entry is read. The entry for +96 goes in the high half of word +56
        // and the entry for +94 in the low half.
        c.V1 <<= 1;
        c.V1 &= 0x3FFC;
        c.V0 <<= 1;
        c.V0 &= 0x3FFC;
        c.V0 += c.A1;
        c.V1 += c.A1;
        c.A0 = mem.ReadU16(c.V0 + 0);
        c.V0 = mem.ReadU16(c.V1 + 0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.A0 <<= 16;
        c.V0 |= c.A0;
        // 19922944 is 0x01300000, so word +60 is the record's halfword +98 with those upper bits
        // ORed in.
        c.A0 = (uint)19922944;
        mem.WriteU32(c.V1 + 56, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 98);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 |= c.A0;
        mem.WriteU32(c.V1 + 60, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU8(c.S0 + 90);
        mem.WriteU32(c.V1 + 64, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        mem.WriteU32(c.V0 + 68, 0);
        // The extra step runs only when byte +6 of the object pointed to by the object's word +12
        // equals 1.
        c.V0 = mem.ReadU32(c.A2 + 12);
        c.V1 = mem.ReadU8(c.V0 + 6);
        c.V0 = (uint)1;
        if (c.V1 != c.V0)
        {
            c.A0 = (uint)0;
        }
        else
        {
            c.A0 = (uint)0;
            // A1 becomes 0x80020000-17500, which is 0x8001BBA4, and A0 and A2 are both 0 for
            // func_8004B54C.
            c.A1 = 0x80020000;
            c.A1 -= 17500;
            c.A2 = c.A0;
            c.RA = 0x80016AF4;
            MediEvil_game.func_8004B54C(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164);
            // After that call the halfword at +90 grows by 24 and wraps at 16 bits.
            c.V0 = mem.ReadU16(c.V1 + 90);
            c.V0 += 24;
            mem.WriteU16(c.V1 + 90, (ushort)c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016B20(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 24-byte frame holding S0 at SP+16 and RA at SP+20.
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 20, c.RA);
        c.V1 = mem.ReadU8(c.A0 + 92);
        // This is an unsigned test, so values below 8 wrap to large numbers and only a state byte
        // of 8 or 9 takes the else branch, which sets +98 to 5.
        c.V0 = c.V1 - 8;
        c.V0 = (c.V0 < 2) ? 1U : 0;
        if (c.V0 == 0)
        {
            c.V0 = (uint)5;
            c.V0 = c.V1 << 24;
            // Sign-extends the state byte, so a stored 0xF3 does not match 13; only a byte of
            // exactly 13 clears +98.
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = (uint)13;
            if (c.V0 == c.V1)
            {
                mem.WriteU16(c.A0 + 98, (ushort)0);
            }
            else
            {
                c.RA = 0x80016B78;
                MediEvil_game.func_800A43B8(c, m);
                // This is the same modulo-300 reduction as in func_8001698C. For example, 299
                // gives q=0 and keeps 299.
                c.V1 = 0x1B4E0000;
                c.V1 |= 0x81B5;
                var _mult_tmp1 = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_mult_tmp1;
                c.HI = (uint)(_mult_tmp1 >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A2 = c.HI;
                c.A0 = (uint)((int)c.A2 >> 5);
                c.A0 -= c.V1;
                c.V1 = c.A0 << 2;
                c.V1 += c.A0;
                c.A0 = c.V1 << 4;
                c.A0 -= c.V1;
                c.A0 <<= 2;
                c.V1 = mem.ReadU32(c.S0 + 164);
                c.V0 -= c.A0;
                mem.WriteU16(c.V1 + 98, (ushort)c.V0);
            }
        }
        else
        {
            c.V0 = (uint)5;
            mem.WriteU16(c.A0 + 98, (ushort)c.V0);
        }
        // The base and the object pointer are reloaded because the modulo branch's call may have
        // changed A0 and A1.
        c.A1 = (uint)0x1F800000;
        c.A0 = mem.ReadU32(c.A1 + 164);
        c.V0 = mem.ReadU32(c.A0 + 140);
        mem.WriteU32(c.V0 + 24, 0);
        c.V0 = mem.ReadU32(c.A0 + 8);
        // Copies word +52 of the record at +8 into word +104 of the object at +128. A state byte
        // of 5 then overwrites that copy with 35; every other value keeps the copied word.
        c.V1 = mem.ReadU32(c.A0 + 128);
        c.V0 = mem.ReadU32(c.V0 + 52);
        mem.WriteU32(c.V1 + 104, c.V0);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
        c.V0 = (uint)5;
        if (c.V1 != c.V0)
        {
            c.V0 = (uint)35;
        }
        else
        {
            c.V0 = (uint)35;
            c.V1 = mem.ReadU32(c.A0 + 128);
            mem.WriteU32(c.V1 + 104, c.V0);
        }
        // Follows the pointer chain +116, then +4, +32 and +20 from the object, and sets bit 0 of
        // byte +3 at the end. Any null link on the way leads to a read at a low address.
        c.V0 = mem.ReadU32(c.A1 + 164);
        c.V0 = mem.ReadU32(c.V0 + 116);
        c.V0 = mem.ReadU32(c.V0 + 4);
        c.V0 = mem.ReadU32(c.V0 + 32);
        c.V1 = mem.ReadU32(c.V0 + 20);
        c.V0 = mem.ReadU8(c.V1 + 3);
        c.V0 |= (uint)1;
        mem.WriteU8(c.V1 + 3, (byte)c.V0);
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016C44(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // A1 is the word stored at 0x800F0000-9432, which is 0x800EDB28. The test runs only if
        // that object's halfword +0 is 1, the current object's state byte is 13, and the halfword
        // +4 reached through that object's +4, then +12, is also 13.
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 9432);
        c.SP -= 40;
        mem.WriteU32(c.SP + 32, c.RA);
        c.V1 = mem.ReadU16(c.A1 + 0);
        c.V0 = (uint)1;
        if (c.V1 != c.V0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.A2 = mem.ReadU32(c.V0 + 164);
            c.V0 = (uint)13;
            c.A0 = (uint)(sbyte)mem.ReadU8(c.A2 + 92);
            c.V1 = mem.ReadU32(c.A1 + 4);
            if (c.A0 == c.V0)
            {
                c.V0 = mem.ReadU32(c.V1 + 12);
                c.V0 = mem.ReadU16(c.V0 + 4);
                if (c.V0 == c.A0)
                {
                    // Builds the vector from the current object's words +36/+40/+44 to the other
                    // object's, and also stores it at SP+16..24.
                    c.A1 = mem.ReadU32(c.V1 + 36);
                    c.V0 = mem.ReadU32(c.A2 + 36);
                    c.A1 -= c.V0;
                    mem.WriteU32(c.SP + 16, c.A1);
                    c.A0 = mem.ReadU32(c.V1 + 40);
                    c.V0 = mem.ReadU32(c.A2 + 40);
                    c.A0 -= c.V0;
                    mem.WriteU32(c.SP + 20, c.A0);
                    c.V1 = mem.ReadU32(c.V1 + 44);
                    c.V0 = mem.ReadU32(c.A2 + 44);
                    c.V1 -= c.V0;
                    mem.WriteU32(c.SP + 24, c.V1);
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20);
                    // Takes the dot product of that vector with the object's signed halfwords +20,
                    // +26 and +32, keeping only each product's low 32 bits from LO. Example: a
                    // difference of (100,0,0) and +20 of 4096 gives 409600.
                    var _mult_tmp0 = (long)(int)c.A1 * (long)(int)c.V0;
                    c.LO = (uint)_mult_tmp0;
                    c.HI = (uint)(_mult_tmp0 >> 32);
                    c.A1 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 26);
                    var _mult_tmp1 = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)_mult_tmp1;
                    c.HI = (uint)(_mult_tmp1 >> 32);
                    c.A0 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 32);
                    var _mult_tmp2 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)_mult_tmp2;
                    c.HI = (uint)(_mult_tmp2 >> 32);
                    c.V0 = c.A1 + c.A0;
                    c.V1 = c.LO;
                    c.V0 += c.V1;
                    // A sum of zero counts as not positive, so only a strictly positive dot
                    // product calls func_80048548 with 58,1 and returns without calling
                    // func_80047210.
                    if ((int)c.V0 <= 0)
                    {
                        c.A0 = (uint)58;
                    }
                    else
                    {
                        c.A0 = (uint)58;
                        c.A1 = (uint)1;
                        c.RA = 0x80016D18;
                        MediEvil_game.func_80048548(c, m);
                        c.RA = mem.ReadU32(c.SP + 32);
                        c.SP += 40;
                        return;
                    }
                }
            }
        }
        // Every path other than the positive dot product ends in func_80047210.
        c.RA = 0x80016D28;
        MediEvil_game.func_80047210(c, m);
        c.RA = mem.ReadU32(c.SP + 32);
        c.SP += 40;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D38(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24;
        c.V0 = (uint)0x1F800000;
        c.A3 = mem.ReadU32(c.V0 + 164);
        c.A0 = (uint)0;
        mem.WriteU32(c.SP + 16, c.RA);
        // func_8004C550 gets A0=0, A1 = block at +140 plus 40 (where the set-up routines write
        // 0x20), A2 = object+16 and A3 = object+36. func_80016D94 and func_80016DF0 pass exactly
        // the same arguments.
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x80016D60;
        MediEvil_game.func_8004C550(c, m);
        // A nonzero result calls func_80046D74 with 13,1 and returns V0=1. On zero the routine
        // returns whatever func_8003FC08 leaves in V0 after it is called with 13.
        if (c.V0 != 0)
        {
            c.A0 = (uint)13;
            c.A1 = (uint)1;
            c.RA = 0x80016D80;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = (uint)1;
        }
        else
        {
            c.A0 = (uint)13;
            c.RA = 0x80016D70;
            MediEvil_game.func_8003FC08(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016D94(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24;
        c.V0 = (uint)0x1F800000;
        c.A3 = mem.ReadU32(c.V0 + 164);
        c.A0 = (uint)0;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x80016DBC;
        MediEvil_game.func_8004C550(c, m);
        // This matches func_80016D38, except that the zero case calls func_80040188 with 13.
        if (c.V0 != 0)
        {
            c.A0 = (uint)13;
            c.A1 = (uint)1;
            c.RA = 0x80016DDC;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = (uint)1;
        }
        else
        {
            c.A0 = (uint)13;
            c.RA = 0x80016DCC;
            MediEvil_game.func_80040188(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016DF0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24;
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.A3 = mem.ReadU32(c.S0 + 164);
        c.A0 = (uint)0;
        mem.WriteU32(c.SP + 20, c.RA);
        c.A2 = c.A3 + 16;
        c.A1 = mem.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x80016E1C;
        MediEvil_game.func_8004C550(c, m);
        // On a zero test result the halfword +98 acts as a countdown and is decremented first.
        if (c.V0 == 0)
        {
            c.A3 = (uint)0;
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU16(c.V1 + 98);
            c.V0 -= 1;
            mem.WriteU16(c.V1 + 98, (ushort)c.V0);
            // Shifting left by 16 puts bit 15 in the sign position, so the branch is taken while
            // the new 16-bit value is not negative. Example: 1 becomes 0 and the branch runs; 0
            // becomes 0xFFFF and it does not.
            c.V0 <<= 16;
            if ((int)c.V0 >= 0)
            {
                c.V0 = (uint)16;
                c.V1 = mem.ReadU32(c.V1 + 128);
                c.V0 = mem.ReadU32(c.V1 + 0);
                c.V0 |= 0x2000;
                // While counting, bit 0x2000 is set in word +0 of the object at +128.
                mem.WriteU32(c.V1 + 0, c.V0);
                c.V0 = (uint)0;
            }
            else
            {
                c.V0 = (uint)16;
                c.A0 = mem.ReadU32(c.V1 + 116);
                // Once the count has gone below zero, a state byte of 16 in the object at +116 is
                // cleared to 0, and func_80046D74 is then called with 2,1.
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
                if (c.V1 != c.V0)
                {
                    c.V0 = (uint)0;
                }
                else
                {
                    c.V0 = (uint)0;
                    mem.WriteU8(c.A0 + 92, (byte)0);
                    c.A0 = (uint)2;
                    c.A1 = (uint)1;
                    c.RA = 0x80016EC4;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = (uint)0;
                }
            }
        }
        else
        {
            c.A3 = (uint)0;
            c.V0 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.V0 + 140);
            c.A0 = c.V0 + 36;
            // On a nonzero result func_8003B088 gets object+36, the pointer at +72 of the +140
            // block (first word, plus 36), and the +128 object plus 8.
            c.V1 = mem.ReadU32(c.V1 + 72);
            c.A2 = mem.ReadU32(c.V0 + 128);
            c.A1 = mem.ReadU32(c.V1 + 0);
            c.A2 += 8;
            c.A1 += 36;
            c.RA = 0x80016E4C;
            MediEvil_game.func_8003B088(c, m);
            c.A1 = mem.ReadU32(c.S0 + 164);
            c.A0 = mem.ReadU32(c.A1 + 128);
            c.V1 = mem.ReadU32(c.A0 + 0);
            c.V0 = (uint)0;
            // Sets bits 0x2200 in the +128 object's word +0 and restarts the countdown at 30. This
            // routine returns V0=0 on every path.
            c.V1 |= 0x2200;
            mem.WriteU32(c.A0 + 0, c.V1);
            c.V1 = (uint)30;
            mem.WriteU16(c.A1 + 98, (ushort)c.V1);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016EF8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 48;
        c.A1 = (uint)0x80020000;
        // A1 is 0x80020000-17284, which is 0x8001BC7C. func_800A4880 gets object+16 and that
        // address, and writes three words at SP+24..32 that are then offset by the object's
        // +36/+40/+44.
        c.A1 -= 17284;
        mem.WriteU32(c.SP + 40, c.S0);
        c.S0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.S0 + 164);
        c.A2 = c.SP + 24;
        mem.WriteU32(c.SP + 44, c.RA);
        c.A0 += 16;
        c.RA = 0x80016F20;
        MediEvil_game.func_800A4880(c, m);
        c.A1 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.SP + 24);
        c.V1 = mem.ReadU32(c.A1 + 36);
        c.A0 = (uint)47;
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 24, c.V0);
        c.V0 = mem.ReadU32(c.SP + 28);
        c.V1 = mem.ReadU32(c.A1 + 40);
        // func_80043434 receives 47 and 7 in A0/A1, the halfwords at the start of the first two
        // sums in A2/A3, and the third sum's halfword and a zero as stack arguments at SP+16 and
        // SP+20.
        c.A2 = mem.ReadU16(c.SP + 24);
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 28, c.V0);
        c.V0 = mem.ReadU32(c.SP + 32);
        c.V1 = mem.ReadU32(c.A1 + 44);
        c.A3 = mem.ReadU16(c.SP + 28);
        c.V0 += c.V1;
        mem.WriteU32(c.SP + 32, c.V0);
        c.V0 = mem.ReadU16(c.SP + 32);
        c.A1 = (uint)7;
        mem.WriteU32(c.SP + 20, 0);
        mem.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x80016F74;
        MediEvil_game.func_80043434(c, m);
        c.RA = 0x80016F7C;
        // func_800434EC runs with the registers as func_80043434 left them, and its V0 is used as
        // the target pointer. That target gets copies of the object's words +16 to +28 and
        // halfword +32.
        MediEvil_game.func_800434EC(c, m);
        c.A2 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A2 + 16);
        mem.WriteU32(c.V0 + 16, c.V1);
        c.V1 = mem.ReadU32(c.A2 + 20);
        mem.WriteU32(c.V0 + 20, c.V1);
        c.V1 = mem.ReadU32(c.A2 + 24);
        mem.WriteU32(c.V0 + 24, c.V1);
        c.V1 = mem.ReadU32(c.A2 + 28);
        c.A0 = (uint)40;
        mem.WriteU32(c.V0 + 28, c.V1);
        c.V1 = mem.ReadU16(c.A2 + 32);
        c.A1 = (uint)0;
        mem.WriteU16(c.V0 + 32, (ushort)c.V1);
        // The structure at the target's +144 gets 10 in halfword +4 and the object pointer in word
        // +0, and then func_80048548 is called with 40,0.
        c.V1 = mem.ReadU32(c.V0 + 144);
        c.V0 = (uint)10;
        mem.WriteU16(c.V1 + 4, (ushort)c.V0);
        mem.WriteU32(c.V1 + 0, c.A2);
        c.RA = 0x80016FD4;
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 44);
        c.S0 = mem.ReadU32(c.SP + 40);
        c.SP += 48;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016FE4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Opens a 48-byte frame: S0, S1, S2 and RA go to SP+32 to +44, and SP+16..27 serve as a
        // 12-byte local buffer.
        c.SP -= 48;
        mem.WriteU32(c.SP + 36, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S1 + 164);
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 32, c.S0);
        // S2 keeps the object's pointer at +144 across the calls; its halfword +2 is cleared and
        // its address +4 is passed to func_8003D6A8.
        c.S2 = mem.ReadU32(c.V0 + 144);
        c.S0 = mem.ReadU32(c.V0 + 8);
        c.RA = 0x80017010;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = (uint)1;
        c.A1 = c.A0;
        c.RA = 0x8001701C;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80017024;
        MediEvil_game.func_800A43B8(c, m);
        // Reduces V0 modulo 210. The high word of V0 times 0x9C09C09D, plus V0, shifted right 7,
        // minus the sign word, gives q = V0/210 rounded toward zero. The shifts then rebuild
        // ((q*7)*16 - q*7)*2 = q*210. Example: 1000 gives q=4 and a remainder of 160.
        c.V1 = 0x9C090000;
        c.V1 |= 0xC09D;
        var _mult_tmp2 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)_mult_tmp2;
        c.HI = (uint)(_mult_tmp2 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 7);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 3;
        c.V1 -= c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.A0 <<= 1;
        c.V1 = mem.ReadU32(c.S1 + 164);
        c.V0 -= c.A0;
        mem.WriteU16(c.V1 + 98, (ushort)c.V0);
        mem.WriteU16(c.S2 + 2, (ushort)0);
        c.V0 = mem.ReadU32(c.V1 + 140);
        mem.WriteU32(c.V0 + 24, 0);
        c.V0 = mem.ReadU32(c.V1 + 140);
        mem.WriteU32(c.V0 + 4, 0);
        mem.WriteU32(c.V0 + 0, 0);
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.A0 = mem.ReadU8(c.S0 + 91);
        c.A1 += 28;
        c.RA = 0x80017094;
        MediEvil_game.func_80068788(c, m);
        // The block fill that follows matches func_8001698C, except that the word at +60 uses
        // 27787264, which is 0x01A80000.
        c.A2 = mem.ReadU32(c.S1 + 164);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 0x20;
        mem.WriteU32(c.V1 + 40, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        c.A1 = 0x800E0000;
        mem.WriteU32(c.V0 + 44, 0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.S0 + 100);
        c.A1 += 4576;
        mem.WriteU32(c.V1 + 48, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = (uint)62500;
        mem.WriteU32(c.V1 + 52, c.V0);
        c.V1 = mem.ReadU16(c.S0 + 94);
        c.V0 = mem.ReadU16(c.S0 + 96);
        c.V1 <<= 1;
        c.V1 &= 0x3FFC;
        c.V0 <<= 1;
        c.V0 &= 0x3FFC;
        c.V0 += c.A1;
        c.V1 += c.A1;
        c.A0 = mem.ReadU16(c.V0 + 0);
        c.V0 = mem.ReadU16(c.V1 + 0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.A0 <<= 16;
        c.V0 |= c.A0;
        c.A0 = (uint)27787264;
        mem.WriteU32(c.V1 + 56, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 98);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 |= c.A0;
        mem.WriteU32(c.V1 + 60, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU8(c.S0 + 90);
        mem.WriteU32(c.V1 + 64, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        mem.WriteU32(c.V0 + 68, 0);
        c.A0 = mem.ReadU32(c.A2 + 12);
        c.V1 = mem.ReadU8(c.A0 + 6);
        c.V0 = (uint)1;
        // The extra setup runs only when byte +6 of the object at +12 is 1 and bit 0x200 of its
        // word +40 is clear; otherwise the routine just returns.
        if (c.V1 == c.V0)
        {
            c.V0 = mem.ReadU32(c.A0 + 40);
            c.V0 &= 0x200;
            if (c.V0 != 0)
            {
                c.A0 = (uint)15;
            }
            else
            {
                c.A0 = (uint)15;
                c.A1 = (uint)1;
                c.RA = 0x8001716C;
                MediEvil_game.func_80046D74(c, m);
                // func_8002348C is called with the buffer at SP+16, 0 and 12, and whatever
                // halfword it leaves at SP+16 then gets bits 0x291B ORed in.
                c.A0 = c.SP + 16;
                c.A1 = (uint)0;
                c.A2 = (uint)12;
                c.RA = 0x8001717C;
                MediEvil_game.func_8002348C(c, m);
                c.V0 = mem.ReadU16(c.SP + 16);
                c.V1 = mem.ReadU32(c.S1 + 164);
                c.A0 = c.V0 | 0x291B;
                mem.WriteU16(c.SP + 16, (ushort)c.A0);
                c.V0 = mem.ReadU32(c.V1 + 12);
                c.V1 = mem.ReadU32(c.V0 + 0);
                c.V0 = (uint)45038;
                // When word +0 of the object at +12 equals 45038, the mask 65533 (0xFFFD) clears
                // bit 1, so a halfword of 0 ends as 0x2919 rather than 0x291B.
                if (c.V1 != c.V0)
                {
                    c.V0 = (uint)2;
                }
                else
                {
                    c.V0 = (uint)2;
                    c.V0 = c.A0 & 65533;
                    mem.WriteU16(c.SP + 16, (ushort)c.V0);
                    c.V0 = (uint)2;
                }
                // Byte +3 of the buffer is set to 2 before the buffer and S2+4 are passed to
                // func_8003D6A8.
                mem.WriteU8(c.SP + 19, (byte)c.V0);
                c.A0 = c.SP + 16;
                c.A1 = c.S2 + 4;
                c.RA = 0x800171C0;
                MediEvil_game.func_8003D6A8(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }
}
