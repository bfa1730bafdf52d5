/*
 * Small handlers that read and change one object, reached through the pointer word at 0x1F8000A4.
 * They set or clear bits in its words at +0x4C, +0x50 and +0x54 and in its byte at +0x34, write
 * 16-bit values at +0x5A and +0x62, and branch on its signed byte at +0x5C. Several compare its
 * words at +0x24/+0x28/+0x2C with the same words of a second object, found at +0x530 of the record
 * pointed to from 0x800EDB3C, by summing squared differences against a fixed limit before calling
 * external routines. Some handlers start or end part-way through a flow: they pop a stack frame
 * they never pushed, or take inputs in S0, A1, A2, V0 or T1, so callers must set those first.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_gs
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800112DC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // Sets bit 0x10 in +0x50, clears bits 0x0C of byte +0x34 and sets 0x8000 in +0x54, then
        // calls three routines. The result depends on whether the signed byte at +0x5C equals
        // 0x13. The method ends by popping a 48-byte frame it did not push.
        PSMemory a = (PSMemory)m;
        c.S0 = 0x1F800000;
        // S0 keeps the base 0x1F800000 across the calls below, so each later access to the object
        // pointer at +0xA4 can be made again through S0 after a call.
        c.A0 = a.ReadU32(c.S0+0x00A4);
        c.V0 = a.ReadU32(c.A0+0x0050);
        c.V1 = a.ReadU8(c.A0+0x0034);
        c.V0 |= 0x0010;
        a.WriteU32(c.A0+0x0050, (uint)c.V0);
        c.V0 = a.ReadU32(c.A0+0x0054);
        // Masking with 0xF3 clears bits 2 and 3 of the byte and keeps the rest. For example, 0x2F
        // becomes 0x23.
        c.V1 &= 0xF3;
        a.WriteU8(c.A0+0x0034, (byte)c.V1);
        // V1 reloads the object pointer instead of using A0, because the next step needs the
        // record pointed to by the object's +0x08 word.
        c.V1 = a.ReadU32(c.S0+0x00A4);
        c.V0 |= 0x8000;
        a.WriteU32(c.A0+0x0054, (uint)c.V0);
        c.V0 = a.ReadU32(c.V1+0x0008);
        // The first argument is byte +0x42 of the record at the object's +0x08.
        c.A0 = a.ReadU8(c.V0+0x0042);
        c.A1 = 0x0001;
        c.RA = 0x80011324;
        MediEvil_game.func_80048548(c, m);
        c.A0 = 0x0001;
        c.A1 = 0x800F0000;
        // 0x800F0000 - 0x2940 gives the address 0x800ED6C0, which is passed as the second
        // argument.
        c.A1 = c.A1 - 0x2940;
        c.A2 = 0x0003;
        c.RA = 0x80011338;
        MediEvil_game.func_8004B54C(c, m);
        // A0 is an argument register and is not preserved across calls, so the object pointer is
        // read again from 0x1F8000A4.
        c.A0 = a.ReadU32(c.S0+0x00A4);
        c.A1 = 0x0001;
        c.RA = 0x80011344;
        MediEvil_game.func_8004C4EC(c, m);
        c.A0 = a.ReadU32(c.S0+0x00A4);
        // The byte is sign-extended before the compare. Only the exact value 0x13 takes the else
        // branch.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A0+0x005C);
        c.V0 = 0x0013;
        if (c.V1 != c.V0)
        {
            c.V1 = 0x800F0000;
            // 0x800F0000 - 0x16D4 = 0x800EE92C. The word updated below is at 0x800EE97C.
            c.V1 = c.V1 - 0x16D4;
            c.V0 = a.ReadU32(c.A0+0x0008);
            c.A0 = a.ReadU32(c.V1+0x0050);
            c.V0 = a.ReadU16(c.V0+0x001E);
            // Adds the unsigned 16-bit value at +0x1E of the object's +0x08 record to that global
            // word. The 32-bit add wraps on overflow.
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V1+0x0050, (uint)c.V0);
            c.RA = 0x80011390;
            MediEvil_game.func_800949A8(c, m);
            c.A0 = 0x0004;
            c.RA = 0x80011398;
            MediEvil_game.func_80075E30(c, m);
            // After the two calls, the object pointer is read again before bit 0x20 is set in
            // +0x4C.
            c.V1 = a.ReadU32(c.S0+0x00A4);
            c.V0 = a.ReadU32(c.V1+0x004C);
            c.V0 = c.V0 | 0x0020;
            a.WriteU32(c.V1+0x004C, (uint)c.V0);
        }
        else
        {
            c.V1 = 0x800F0000;
            c.V0 = a.ReadU32(c.A0+0x004C);
            // 0xFFFFFFDF is ~0x20, so this branch clears the same bit that the other branch sets.
            c.V1 = 0xFFFFFFDF;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0+0x004C, (uint)c.V0);
        }
        // Pops the 48-byte frame, restoring RA from SP+40, S1 from SP+36 and S0 from SP+32.
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800113B4_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Calls the routine with argument 1, then clears byte +0x5C of the object reached through
        // the current object's +0x74 pointer.
        c.A0 = 0x0001;
        c.RA = 0x800113BC;
        MediEvil_game.func_80047064(c, m);
        // The pointers are read after the call returns, so any change the call makes to them is
        // seen.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0+0x00A4);
        c.V0 = a.ReadU32(c.V0+0x0074);
        a.WriteU8(c.V0+0x005C, (byte)0x00);
        // Pops a 48-byte frame already on the stack, in the same layout the other 48-byte handlers
        // use.
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800113D4_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Needs S0 to be set by the caller: the word at S0+4 picks the value stored at +0x62 and
        // is then zeroed.
        c.A0 = 0x1F800000;
        c.V0 = a.ReadU32(c.A0+0x00A4);
        c.V0 = a.ReadU32(c.V0+0x0074);
        a.WriteU8(c.V0+0x005C, (byte)0x00);
        // When the word is 1, 0xD2 (210) is stored. Any other value, including 0, stores 0x0D
        // (13).
        c.V1 = a.ReadU32(c.S0+0x0004);
        c.V0 = 0x0001;
        if (c.V1 == c.V0)
        {
            c.V1 = a.ReadU32(c.A0+0x00A4);
            c.V0 = 0x00D2;
        }
        else
        {
            c.V1 = a.ReadU32(c.A0+0x00A4);
            c.V0 = 0x000D;
        }
        // Both branches leave the object pointer in V1 and the chosen value in V0, so one store
        // serves both.
        a.WriteU16(c.V1+0x0062, (ushort)c.V0);
        c.A2 = 0x00010000;
        c.A1 = 0x1F800000;
        c.A0 = a.ReadU32(c.A1+0x00A4);
        // A2 becomes 0x00018008, the set of bits ORed into +0x54 below.
        c.A2 = c.A2 | 0x8008;
        // Zeroing S0+4 means a second call before it is set to 1 again takes the 13 path.
        a.WriteU32(c.S0+0x0004, 0x00000000);
        c.V0 = a.ReadU32(c.A0+0x0050);
        c.V1 = a.ReadU8(c.A0+0x0034);
        // Sets bits 0x08F0 in +0x50. func_80011498 clears these same bits.
        c.V0 |= 0x08F0;
        a.WriteU32(c.A0+0x0050, (uint)c.V0);
        c.V0 = a.ReadU32(c.A0+0x0054);
        c.V1 &= 0xF3;
        a.WriteU8(c.A0+0x0034, (byte)c.V1);
        c.V1 = a.ReadU32(c.A1+0x00A4);
        c.V0 |= c.A2;
        a.WriteU32(c.A0+0x0054, (uint)c.V0);
        // Copies the unsigned 16-bit value at +0x24 of the object's +0x08 record into the object's
        // +0x5A.
        c.V0 = a.ReadU32(c.V1+0x0008);
        c.V0 = a.ReadU16(c.V0+0x0024);
        a.WriteU16(c.V1+0x005A, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011450(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Makes the same flag changes as the start of func_800112DC: bit 0x10 in +0x50, bits 0x0C
        // cleared in +0x34, bit 0x8000 in +0x54. It then copies the same 16-bit value into +0x5A
        // that func_800113D4_gs copies.
        c.A1 = 0x1F800000;
        c.A0 = a.ReadU32(c.A1+0x00A4);
        c.V0 = a.ReadU32(c.A0+0x0050);
        c.V1 = a.ReadU8(c.A0+0x0034);
        c.V0 |= 0x0010;
        a.WriteU32(c.A0+0x0050, (uint)c.V0);
        c.V0 = a.ReadU32(c.A0+0x0054);
        c.V1 &= 0xF3;
        a.WriteU8(c.A0+0x0034, (byte)c.V1);
        c.V1 = a.ReadU32(c.A1+0x00A4);
        c.V0 |= 0x8000;
        a.WriteU32(c.A0+0x0054, (uint)c.V0);
        c.V0 = a.ReadU32(c.V1+0x0008);
        c.V0 = a.ReadU16(c.V0+0x0024);
        a.WriteU16(c.V1+0x005A, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011498(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // A1 becomes 0xFFFE7FF7, which is ~0x00018008. The AND below clears exactly the bits that
        // func_800113D4_gs sets in +0x54.
        c.A1 = 0xFFFE0000;
        c.V0 = 0x1F800000;
        c.A0 = a.ReadU32(c.V0+0x00A4);
        c.A1 = c.A1 | 0x7FF7;
        c.V0 = a.ReadU32(c.A0+0x0050);
        // 0xFFFFF70F is ~0x08F0, which clears the +0x50 bits set by func_800113D4_gs.
        c.V1 = 0xFFFFF70F;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0+0x0050, (uint)c.V0);
        c.V0 = a.ReadU32(c.A0+0x0054);
        c.V1 = a.ReadU8(c.A0+0x0034);
        c.V0 = c.V0 & c.A1;
        // Sets bits 0x0C in byte +0x34, the bits the other handlers clear with 0xF3.
        c.V1 = c.V1 | 0x000C;
        a.WriteU32(c.A0+0x0054, (uint)c.V0);
        a.WriteU8(c.A0+0x0034, (byte)c.V1);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800114D0_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Does nothing but pop a 48-byte frame already on the stack, restoring RA, S1 and S0.
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800114E4_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Tests bit 0x20 of word +0x2C in the record at the object's +0x0C. If that bit is set and
        // the record's first word is 0xB2DF, it writes 1 to the byte at 0x800EE942.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0+0x00A4);
        c.V1 = a.ReadU32(c.V0+0x000C);
        c.V0 = a.ReadU32(c.V1+0x002C);
        c.V0 = c.V0 & 0x0020;
        if (c.V0 == 0)
        {
            // V0 is left as 0xB2DF on both early exits. It ends as 1 only when the byte is
            // written.
            c.V0 = 0x0000B2DF;
            return;
        }
        c.V0 = 0x0000B2DF;
        c.V1 = a.ReadU32(c.V1+0x0000);
        if (c.V1 != c.V0)
        {
            c.V1 = 0x800F0000;
            return;
        }
        c.V1 = 0x800F0000;
        c.V0 = 0x0001;
        // 0x800F0000 - 0x16BE = 0x800EE942.
        a.WriteU8(c.V1-0x16BE, (byte)c.V0);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001152C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0+0x00A4);
        // Unlike the 48-byte handlers, this one pushes and pops its own 24-byte frame, saving RA
        // at SP+16.
        c.SP = (uint)(c.SP - 24);
        a.WriteU32(c.SP + 16, c.RA);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0+0x005C);
        c.V0 = 0x0013;
        // The zero-argument call happens only when the signed byte at +0x5C is 0x13. Otherwise the
        // method just returns.
        if (c.V1 == c.V0)
        {
            c.A0 = 0x00000000;
            c.RA = 0x80011554;
            MediEvil_game.func_800482FC(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011564(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A1 = a.ReadU32(c.V0+0x00A4);
        // Pushes a 40-byte frame with RA at SP+32. The three differences are also kept at SP+16,
        // SP+20 and SP+24.
        c.SP = (uint)(c.SP - 40);
        a.WriteU32(c.SP + 32, c.RA);
        c.V1 = (uint)(sbyte)a.ReadU8(c.A1+0x005C);
        c.V0 = 0x0004;
        // When the signed byte at +0x5C is 4, a squared-distance test follows. When it is 13, the
        // byte at +0x5C of the object at +0x74 is checked instead. Any other value goes straight
        // to the final call.
        if (c.V1 == c.V0)
        {
            c.V0 = 0x000D;
            c.V0 = 0x800F0000;
            // The second object is found at +0x530 of the record whose pointer is stored at
            // 0x800EDB3C.
            c.A0 = a.ReadU32(c.V0-0x24C4);
            c.V1 = a.ReadU32(c.A0+0x0530);
            c.V0 = a.ReadU32(c.A1+0x0024);
            c.V1 = a.ReadU32(c.V1+0x0024);
            c.V0 = c.V0 - c.V1;
            // Each difference is squared as a signed 32-bit value into a 64-bit product. Only the
            // low word (LO) is used in the sum.
            long product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            a.WriteU32(c.SP + 16, c.V0);
            c.V1 = a.ReadU32(c.A0+0x0530);
            c.V0 = a.ReadU32(c.A1+0x0028);
            c.V1 = a.ReadU32(c.V1+0x0028);
            c.A3 = c.LO;
            c.V0 = c.V0 - c.V1;
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            a.WriteU32(c.SP + 20, c.V0);
            c.V1 = a.ReadU32(c.A0+0x0530);
            c.V1 = a.ReadU32(c.V1+0x002C);
            c.V0 = a.ReadU32(c.A1+0x002C);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            product = (long)(int)c.V0 * (int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            a.WriteU32(c.SP + 24, c.V0);
            c.V1 = c.A3 + c.A2;
            c.V0 = 0x0000FFFF;
            c.T1 = c.LO;
            c.V1 = c.V1 + c.T1;
            // The branch is taken when the sum is at most 0xFFFF. For example, differences 100,
            // 200 and 50 give 10000 + 40000 + 2500 = 52500, which is within range, so
            // func_80046D74(13, 1) is called.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            // A0 is set to 13 even when the call is skipped, so the final call still receives it.
            c.A0 = 0x0000000D;
            if (c.V0 == 0)
            {
                c.A1 = 0x00000001;
                c.RA = 0x80011644;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        else
        {
            c.V0 = 0x000D;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.A1+0x0074);
                c.V1 = (uint)(sbyte)a.ReadU8(c.V0+0x005C);
                c.V0 = 0x0010;
                c.A0 = 0x00000004;
                // The call uses (4, 1) only when the linked object's signed byte at +0x5C is 0x10.
                if (c.V1 == c.V0)
                {
                    c.A1 = 0x00000001;
                    c.RA = 0x80011644;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
        }
        // Every path through the method ends with this call.
        c.RA = 0x8001164C;
        MediEvil_game.func_80040188(c, m);
        c.RA = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 40);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011590_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Repeats the distance test of the state-4 branch of func_80011564 on its own. A1 must
        // already hold the object pointer, and a 40-byte frame with RA at SP+32 must already be
        // pushed.
        c.V0 = 0x800F0000;
        c.A0 = a.ReadU32(c.V0-0x24C4);
        c.V1 = a.ReadU32(c.A0+0x0530);
        c.V0 = a.ReadU32(c.A1+0x0024);
        c.V1 = a.ReadU32(c.V1+0x0024);
        c.V0 = c.V0 - c.V1;
        long product = (long)(int)c.V0 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        a.WriteU32(c.SP + 16, c.V0);
        c.V1 = a.ReadU32(c.A0+0x0530);
        c.V0 = a.ReadU32(c.A1+0x0028);
        c.V1 = a.ReadU32(c.V1+0x0028);
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        a.WriteU32(c.SP + 20, c.V0);
        c.V1 = a.ReadU32(c.A0+0x0530);
        c.V1 = a.ReadU32(c.V1+0x002C);
        c.V0 = a.ReadU32(c.A1+0x002C);
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1;
        product = (long)(int)c.V0 * (int)c.V0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        a.WriteU32(c.SP + 24, c.V0);
        c.V1 = c.A3 + c.A2;
        c.V0 = 0x0000FFFF;
        c.T1 = c.LO;
        c.V1 = c.V1 + c.T1;
        // The sum is at most 0xFFFF when V0 is 0. Only then is func_80046D74(13, 1) called, before
        // the unconditional call below.
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = 0x0000000D;
        if (c.V0 == 0)
        {
            c.A1 = 0x00000001;
            c.RA = 0x80011644;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = 0x8001164C;
        MediEvil_game.func_80040188(c, m);
        c.RA = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 40);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001165C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = 0x1F800000;
        c.A0 = a.ReadU32(c.A1+0x00A4);
        c.SP = (uint)(c.SP - 40);
        a.WriteU32(c.SP + 32, c.RA);
        // The counter at +0x62 advances only when word +0x30 of the object's +0x0C record equals
        // 0xB2D0.
        c.V0 = a.ReadU32(c.A0+0x000C);
        c.V1 = a.ReadU32(c.V0+0x0030);
        c.V0 = 0x0000B2D0;
        bool negative = false;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)(short)a.ReadU16(c.A0+0x0062);
            c.V1 = a.ReadU16(c.A0+0x0062);
            // The sign is tested before the increment, so a negative counter is left unchanged.
            negative = (int)c.V0 < 0;
            c.V0 = c.V1 + 1;
            if (!negative)
                a.WriteU16(c.A0+0x0062, (ushort)c.V0);
        }
        // The counter is read again after the increment, so a step from 0x7FFF to 0x8000 also
        // counts as negative.
        if (!negative)
        {
            c.V0 = a.ReadU32(c.A1+0x00A4);
            c.V0 = (uint)(short)a.ReadU16(c.V0+0x0062);
            negative = (int)c.V0 < 0;
        }
        if (negative)
        {
            c.V0 = 0x800F0000;
            // The distance test runs only when the byte at 0x800EE95C is 1. T1 keeps that 1 for
            // the later compare.
            c.T1 = a.ReadU8(c.V0-0x16A4);
            c.V0 = 0x0001;
            if (c.T1 != c.V0)
            {
                c.V1 = 0x1F800000;
            }
            else
            {
                c.V1 = 0x1F800000;
                c.V0 = 0x800F0000;
                c.A0 = a.ReadU32(c.V0-0x24C4);
                c.A2 = a.ReadU32(c.V1+0x00A4);
                c.V1 = a.ReadU32(c.A0+0x0530);
                c.V0 = a.ReadU32(c.A2+0x0024);
                c.V1 = a.ReadU32(c.V1+0x0024);
                c.V0 = c.V0 - c.V1;
                long product = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                a.WriteU32(c.SP + 16, c.V0);
                c.V1 = a.ReadU32(c.A0+0x0530);
                c.V0 = a.ReadU32(c.A2+0x0028);
                c.V1 = a.ReadU32(c.V1+0x0028);
                c.T0 = c.LO;
                c.V0 = c.V0 - c.V1;
                // The second difference is multiplied by 4 before squaring. That shrinks the range
                // along that axis to a quarter of the range along the other two.
                c.A1 = c.V0 << 2;
                product = (long)(int)c.A1 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                a.WriteU32(c.SP + 20, c.V0);
                c.V0 = a.ReadU32(c.A0+0x0530);
                c.V1 = a.ReadU32(c.A2+0x002C);
                c.V0 = a.ReadU32(c.V0+0x002C);
                c.A3 = c.LO;
                c.V1 = c.V1 - c.V0;
                product = (long)(int)c.V1 * (int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = 0x00180000;
                // The limit is 0x18FFFF (1,638,399). For example, differences 1000, 100 (becoming
                // 400) and 500 give 1,000,000 + 160,000 + 250,000 = 1,410,000, which is within the
                // limit, so the two calls below run.
                c.A0 = c.A0 | 0x0000FFFF;
                a.WriteU32(c.SP + 20, c.A1);
                c.V0 = c.T0 + c.A3;
                c.T3 = c.LO;
                c.V0 = c.V0 + c.T3;
                // A0 is 1 only when the sum is beyond the limit.
                c.A0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                bool storeTimer = false;
                if (c.A0 == 0)
                {
                    a.WriteU32(c.SP + 24, c.V1);
                }
                else
                {
                    a.WriteU32(c.SP + 24, c.V1);
                    c.V0 = a.ReadU32(c.A2+0x000C);
                    c.V0 = a.ReadU32(c.V0+0x0034);
                    // When beyond the limit, 13 is written to +0x62 unless word +0x34 of the +0x0C
                    // record equals T1, which is 1. In that case the two calls run.
                    storeTimer = c.V0 != c.T1;
                    c.V0 = 0x0000000D;
                }
                if (storeTimer)
                {
                    a.WriteU16(c.A2+0x0062, (ushort)c.V0);
                }
                else
                {
                    c.A0 = 0x00000011;
                    c.A1 = 0x00000001;
                    c.RA = 0x80011770;
                    MediEvil_game.func_80046D74(c, m);
                    c.A0 = 0x00000081;
                    c.A1 = 0x00000001;
                    c.RA = 0x8001177C;
                    MediEvil_game.func_80048548(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 32);
        // V0 is cleared on every exit, so the method returns 0.
        c.V0 = 0x00000000;
        c.SP = (uint)(c.SP + 40);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011750_gs(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Finishes the +0x34 check of func_8001165C. It needs V0 to hold the +0x0C record, A2 the
        // object, T1 the compare value, and a 40-byte frame already pushed.
        c.V0 = a.ReadU32(c.V0+0x0034);
        if (c.V0 != c.T1)
        {
            // A value other than T1 resets +0x62 to 13. Equality runs the same pair of calls as
            // the within-limit path.
            c.V0 = 0x0000000D;
            a.WriteU16(c.A2+0x0062, (ushort)c.V0);
        }
        else
        {
            c.V0 = 0x0000000D;
            c.A0 = 0x00000011;
            c.A1 = 0x00000001;
            c.RA = 0x80011770;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 0x00000081;
            c.A1 = 0x00000001;
            c.RA = 0x8001177C;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 32);
        c.V0 = 0x00000000;
        c.SP = (uint)(c.SP + 40);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011798(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 0x1F800000;
        c.V0 = 0x800F0000;
        // Stores the three differences from the second object at SP+16, SP+20 and SP+24. The
        // second difference is doubled before it is stored.
        c.A0 = a.ReadU32(c.V0-0x24C4);
        c.A1 = a.ReadU32(c.V1+0x00A4);
        c.SP = (uint)(c.SP - 40);
        a.WriteU32(c.SP + 32, c.RA);
        c.V1 = a.ReadU32(c.A0+0x0530);
        c.V0 = a.ReadU32(c.A1+0x0024);
        c.V1 = a.ReadU32(c.V1+0x0024);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 16, c.V0);
        c.V0 = a.ReadU32(c.A0+0x0530);
        c.V1 = a.ReadU32(c.A1+0x0028);
        c.V0 = a.ReadU32(c.V0+0x0028);
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.SP + 20, c.V1);
        c.A0 = a.ReadU32(c.A0+0x0530);
        c.V0 = a.ReadU32(c.A1+0x002C);
        c.A0 = a.ReadU32(c.A0+0x002C);
        c.V1 = c.V1 << 1;
        a.WriteU32(c.SP + 20, c.V1);
        c.V0 = c.V0 - c.A0;
        a.WriteU32(c.SP + 24, c.V0);
        c.V1 = a.ReadU8(c.A1+0x005C);
        // The unsigned byte minus 15, compared with 2, skips everything when the byte is 15 or 16.
        // Other bytes wrap to large values and pass.
        c.V0 = c.V1 - 0x0F;
        c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
        if (c.V0 != 0)
        {
            c.V0 = c.V1 << 24;
        }
        else
        {
            c.V0 = c.V1 << 24;
            // Signed values 11, 19 and 17 also skip all work. Any other value goes on to the
            // checks below.
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = 0x0000000B;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x00000013;
            }
            else
            {
                c.V0 = 0x00000013;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x00000011;
                }
                else
                {
                    c.V0 = 0x00000011;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = (uint)(short)a.ReadU16(c.A1+0x005A);
                        // The first call runs only when the signed 16-bit value at +0x5A is at
                        // most 1000.
                        c.V0 = (uint)((int)c.V0 < 0x3E9 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x00000001;
                        }
                        else
                        {
                            c.V1 = 0x00000001;
                            c.V0 = a.ReadU32(c.A1+0x0090);
                            // Writes 1 into word +4 of the record at the object's +0x90 before the
                            // call.
                            a.WriteU32(c.V0+0x0004, c.V1);
                            c.V0 = a.ReadU32(c.A1+0x000C);
                            c.V0 = a.ReadU8(c.V0+0x0006);
                            // The argument is 0x13 when byte +0x06 of the +0x0C record is 1, and
                            // 0x10 otherwise.
                            if (c.V0 != c.V1)
                            {
                                c.A0 = 0x00000010;
                            }
                            else
                            {
                                c.A0 = 0x00000010;
                                c.A0 = 0x00000013;
                            }
                            c.A1 = 0x00000001;
                            c.RA = 0x80011878;
                            MediEvil_game.func_80046D74(c, m);
                        }
                        // A1 was overwritten for the call, so the distance test works from the
                        // saved stack differences, not from registers.
                        c.V0 = a.ReadU32(c.SP + 16);
                        long product = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A1 = c.LO;
                        c.V0 = a.ReadU32(c.SP + 20);
                        product = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A0 = c.LO;
                        c.V0 = a.ReadU32(c.SP + 24);
                        product = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = 0x00270000;
                        // The limit is 0x271000 (2,560,000). For example, differences 1500, 300
                        // (stored as 600) and 0 give 2,250,000 + 360,000 = 2,610,000, which is
                        // beyond the limit.
                        c.V1 = c.V1 | 0x00001000;
                        c.V0 = c.A1 + c.A0;
                        c.A3 = c.LO;
                        c.V0 = c.V0 + c.A3;
                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 == 0)
                        {
                            c.V0 = 0x1F800000;
                        }
                        else
                        {
                            c.V0 = 0x1F800000;
                            // The object pointer is read again because A1 no longer holds it.
                            c.V1 = a.ReadU32(c.V0+0x00A4);
                            c.V0 = a.ReadU32(c.V1+0x000C);
                            c.V0 = a.ReadU32(c.V0+0x0034);
                            // Only when word +0x34 of the +0x0C record is 0 does it clear word +4
                            // of the +0x90 record and call func_80046D74(0x10, 1).
                            if (c.V0 != 0)
                            {
                                c.A0 = 0x00000010;
                            }
                            else
                            {
                                c.A0 = 0x00000010;
                                c.V0 = a.ReadU32(c.V1+0x0090);
                                c.A1 = 0x00000001;
                                a.WriteU32(c.V0+0x0004, 0x00000000);
                                c.RA = 0x800118F4;
                                MediEvil_game.func_80046D74(c, m);
                            }
                        }
                    }
                }
            }
        }
        // Every path pops the 40-byte frame pushed at entry.
        c.RA = a.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 40);
        return;
    }

}
