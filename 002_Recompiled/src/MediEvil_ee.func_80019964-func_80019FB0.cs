/*
 * Handlers that change one game object's state by reading and writing memory through a register
 * context. Arguments, return values and saved registers live in CpuContext fields. Each method
 * that calls out builds a stack frame in memory, saves RA and any S registers it uses, and
 * restores them before returning. Most of them find the object through the pointer stored at
 * offset 164 from the fixed base 528482304; the rest reach a second structure through the pointer
 * stored 9412 below 2148466688. They share fields: func_80019964 loads a count of 60 into halfword
 * +98 that func_800199A8 counts down, func_80019DBC and func_80019FB0 refill that halfword, and
 * some handlers set flag bits at +76, +80 and +84 that others clear.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ee
{
    /// <summary>
    /// Arms the countdown only when the signed byte at +92 of the object equals 2; for any other
    /// value it writes nothing and returns with V0 set to 60. On the armed path it zeroes the word
    /// that the object's +144 pointer refers to, stores 60 in halfword +98, sets bit 0x1000 in the
    /// flags at +80 and sets bits 0x8040 in the flags at +76.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019964(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.V0 = c.Zero + 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        c.V1 = c.Zero + 2u;
        // Sign-extending the byte makes values 128 to 255 negative, so only the exact byte 2
        // reaches the armed path.
        c.V0 = (uint)(sbyte)memory.ReadU8(c.A0 + 92u);
        c.A1 = memory.ReadU32(c.A0 + 144u);
        if (c.V0 != c.V1)
        {
            c.V0 = c.Zero + 60u;
            return;
        }
        c.V0 = c.Zero;
        memory.WriteU32(c.A1 + 0u, 0u);
        c.V0 = (c.V0 + 60u) & 0xFFFF;
        memory.WriteU16(c.A0 + 98u, (ushort)(c.V0));
        c.V0 = memory.ReadU32(c.A0 + 80u);
        c.V1 = memory.ReadU32(c.A0 + 76u);
        c.V0 = c.V0 | 4096u;
        c.V1 = c.V1 | 32832u;
        memory.WriteU32(c.A0 + 80u, c.V0);
        memory.WriteU32(c.A0 + 76u, c.V1);
    }

    /// <summary>
    /// Advances one step per call. It adds 0x68000 to the word behind the object's +144 pointer and
    /// calls func_800485EC with the object's +36, its +40 plus that word's upper halfword, its +44,
    /// and 1. It then decrements halfword +98 and calls func_8004847C with A1 = 3 once that
    /// halfword reaches zero or below. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800199A8(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.SP = (c.SP + 0xFFFFFFE8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.Zero + 528482304u;
        memory.WriteU32(c.SP + 20u, c.RA);
        c.V1 = memory.ReadU32(c.S0 + 164u);
        // 393216 | 32768 forms the step 0x68000.
        c.V0 = c.Zero + 393216u;
        c.A0 = memory.ReadU32(c.V1 + 144u);
        c.V0 = c.V0 | 32768u;
        c.A1 = memory.ReadU32(c.A0 + 0u);
        c.A3 = c.Zero + 1u;
        c.A1 = (c.A1 + c.V0) & 0xFFFFFFFFu;
        memory.WriteU32(c.A0 + 0u, (uint)(c.A1));
        // The arithmetic shift keeps the sign. Starting from the zero left by func_80019964, the
        // word is 0x68000 after one call and 0xD0000 after two, giving offsets 6 and 13 added to
        // the +40 value.
        c.A1 = (uint)((int)c.A1 >> 16);
        c.A0 = memory.ReadU32(c.V1 + 36u);
        c.V0 = memory.ReadU32(c.V1 + 40u);
        c.A2 = memory.ReadU32(c.V1 + 44u);
        c.A1 = (c.V0 + c.A1) & 0xFFFFFFFFu;
        c.RA = 0x800199F0u;
        MediEvil_game.func_800485EC(c, m);
        // The object pointer is reloaded after the call and stays in A0 as the first argument of
        // func_8004847C.
        c.A0 = memory.ReadU32(c.S0 + 164u);
        c.V0 = memory.ReadU16(c.A0 + 98u);
        c.V0 = (c.V0 + 0xFFFFFFFFu) & 0xFFFFFFFFu;
        memory.WriteU16(c.A0 + 98u, (ushort)(c.V0));
        // Shifting the new value left by 16 makes the halfword a signed test. A count of 1 becomes
        // 0 and triggers the call. A count of 0 wraps to 0xFFFF, reads as -1 and triggers it
        // again.
        c.V0 = (uint)(c.V0 << 16);
        if ((int)c.V0 <= 0)
        {
            c.A1 = c.Zero + 3u;
            c.RA = 0x80019A1Cu;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.V0 = c.Zero;
        c.SP = (c.SP + 24u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Acts only while neither bit 0x100000 nor bit 0x800 is set in the flags at +80 of the record
    /// stored at +1328 of the structure 9412 below 2148466688. It sets flag bits on that record and
    /// passes two stack triples to func_800B2B68. When the result is large enough, it adds that
    /// result to halfword +66 of the record's +128 object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019A30(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.V0 = c.Zero + 2148466688u;
        c.A0 = memory.ReadU32(c.V0 - 9412u);
        c.SP = (c.SP + 0xFFFFFFD8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 36u, c.RA);
        memory.WriteU32(c.SP + 32u, c.S0);
        c.S0 = memory.ReadU32(c.A0 + 1328u);
        c.V1 = c.Zero + 1048576u;
        c.V0 = memory.ReadU32(c.S0 + 80u);
        c.V1 = c.V1 | 2048u;
        c.V0 = c.V0 & c.V1;
        // The 0x8D0 written below includes bit 0x800, so a later call finds that bit set and does
        // nothing until something clears it.
        if (c.V0 != c.Zero)
        {
            c.V1 = c.S0;
        }
        else
        {
            c.V1 = c.S0;
            c.V0 = memory.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 2256u;
            memory.WriteU32(c.V1 + 80u, c.V0);
            // A0 still holds the outer structure, so this re-reads the same record pointer that S0
            // holds.
            c.A0 = memory.ReadU32(c.A0 + 1328u);
            c.V0 = memory.ReadU32(c.A0 + 84u);
            c.V1 = c.Zero + 65536u;
            c.V0 = c.V0 | c.V1;
            memory.WriteU32(c.A0 + 84u, c.V0);
            // SP+16..20 receive halfwords +20, +26 and +32 of the record. SP+24..28 receive
            // halfwords +4, +10 and +16 of the structure stored 9192 below the base. A0 and A1
            // point at these two triples, and 1 is stored 9200 below the base before the call.
            c.V0 = memory.ReadU16(c.S0 + 20u);
            memory.WriteU16(c.SP + 16u, (ushort)(c.V0));
            c.V0 = memory.ReadU16(c.S0 + 26u);
            memory.WriteU16(c.SP + 18u, (ushort)(c.V0));
            c.V0 = c.Zero + 2148466688u;
            c.A0 = memory.ReadU16(c.S0 + 32u);
            c.V1 = memory.ReadU32(c.V0 - 9192u);
            memory.WriteU16(c.SP + 20u, (ushort)(c.A0));
            c.V0 = memory.ReadU16(c.V1 + 4u);
            c.A1 = (c.SP + 24u) & 0xFFFFFFFFu;
            memory.WriteU16(c.SP + 24u, (ushort)(c.V0));
            c.V0 = memory.ReadU16(c.V1 + 10u);
            c.A0 = c.Zero + 2148466688u;
            memory.WriteU16(c.SP + 26u, (ushort)(c.V0));
            c.V1 = memory.ReadU16(c.V1 + 16u);
            c.V0 = c.Zero + 1u;
            memory.WriteU32(c.A0 - 9200u, c.V0);
            c.A0 = (c.SP + 16u) & 0xFFFFFFFFu;
            memory.WriteU16(c.SP + 28u, (ushort)(c.V1));
            c.RA = 0x80019AE0u;
            MediEvil_game.func_800B2B68(c, m);
            c.A0 = c.V0;
            // The result is sign-extended from 16 bits before the compare. Values from 513 up to
            // 32767 are applied; anything smaller, including negatives, leaves memory unchanged.
            c.V0 = (uint)(c.A0 << 16);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 513) ? 1u : 0u;
            if (c.V0 == c.Zero)
            {
                c.V1 = memory.ReadU32(c.S0 + 128u);
                c.V0 = memory.ReadU16(c.V1 + 66u);
                // The raw result is added to halfword +66 and wrapped into 0..4095; for example,
                // 3800 plus 600 gives 4400, which is stored as 305.
                c.V0 = (c.V0 + c.A0) & 0xFFFFFFFFu;
                memory.WriteU16(c.V1 + 66u, (ushort)(c.V0));
                c.V1 = memory.ReadU32(c.S0 + 128u);
                c.V0 = memory.ReadU16(c.V1 + 66u);
                c.V0 = c.V0 & 4095u;
                memory.WriteU16(c.V1 + 66u, (ushort)(c.V0));
            }
        }
        c.RA = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = (c.SP + 40u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Builds a parameter block at SP+16: byte 14, three zero bytes, word 10, then bytes 25, 25 and
    /// 50. It requests a block from func_800A403C with A0 = 108 and A1 = 0 and fills the returned
    /// block. It then calls func_800534A4 with the stack block, the returned pointer in A1, and
    /// that block's +76 area in A2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019B38(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.SP = (c.SP + 0xFFFFFFD8u) & 0xFFFFFFFFu;
        c.A0 = c.Zero + 108u;
        c.A1 = c.Zero;
        c.V0 = c.Zero + 14u;
        memory.WriteU8(c.SP + 16u, (byte)(c.V0));
        c.V0 = c.Zero + 10u;
        memory.WriteU32(c.SP + 20u, c.V0);
        c.V0 = c.Zero + 25u;
        memory.WriteU8(c.SP + 24u, (byte)(c.V0));
        memory.WriteU8(c.SP + 25u, (byte)(c.V0));
        c.V0 = c.Zero + 50u;
        memory.WriteU32(c.SP + 32u, c.RA);
        memory.WriteU8(c.SP + 17u, (byte)(c.Zero));
        memory.WriteU8(c.SP + 18u, (byte)(c.Zero));
        memory.WriteU8(c.SP + 19u, (byte)(c.Zero));
        memory.WriteU8(c.SP + 26u, (byte)(c.V0));
        c.RA = 0x80019B7Cu;
        MediEvil_game.func_800A403C(c, m);
        c.A1 = c.V0;
        c.V0 = c.Zero + 8u;
        c.V1 = c.Zero + 4096u;
        // The returned block gets halfword 8 at +0; offsets 76 to 92 get 4096, 0, 4096, 0 and a
        // 4096 halfword. Offsets 96 to 104 get three values copied from the object.
        memory.WriteU16(c.A1 + 0u, (ushort)(c.V0));
        c.V0 = c.Zero + 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        c.A2 = (c.A1 + 76u) & 0xFFFFFFFFu;
        memory.WriteU32(c.A1 + 76u, c.V1);
        memory.WriteU32(c.A2 + 4u, c.Zero);
        memory.WriteU32(c.A2 + 8u, c.V1);
        memory.WriteU32(c.A2 + 12u, c.Zero);
        memory.WriteU16(c.A2 + 16u, (ushort)(c.V1));
        c.V0 = memory.ReadU32(c.A0 + 128u);
        // fromObject is true only when the object's +128 pointer is non-zero and bit 0x20 of its
        // +80 flags is clear. In that case the signed halfword +144 of the pointed-to object
        // replaces the object's own +40 word at offset 100.
        bool fromObject = false;
        if (c.V0 != c.Zero)
        {
            c.V0 = memory.ReadU32(c.A0 + 80u);
            c.V0 = c.V0 & 32u;
            fromObject = c.V0 == c.Zero;
        }
        c.V0 = memory.ReadU32(c.A0 + 36u);
        memory.WriteU32(c.A2 + 20u, c.V0);
        if (fromObject)
        {
            c.V0 = memory.ReadU32(c.A0 + 128u);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 144u);
        }
        else
        {
            c.V0 = memory.ReadU32(c.A0 + 40u);
        }
        memory.WriteU32(c.A2 + 24u, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 44u);
        memory.WriteU32(c.A2 + 28u, c.V0);
        c.A0 = (c.SP + 16u) & 0xFFFFFFFFu;
        c.RA = 0x80019C1Cu;
        MediEvil_game.func_800534A4(c, m);
        c.RA = memory.ReadU32(c.SP + 32u);
        c.SP = (c.SP + 40u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Calls func_8007134C with A0 = 44844 and A1 = 0, saving and restoring only RA around the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019C2C(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.SP = (c.SP + 0xFFFFFFE8u) & 0xFFFFFFFFu;
        c.A0 = c.Zero + 44844u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A1 = c.Zero;
        c.RA = 0x80019C40u;
        MediEvil_game.func_8007134C(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Clears bit 0x08 of the byte at +52 of an entry found by adding the word 4564 below
    /// 2148466688 to the pointer stored 9412 below it. It then sets bit 0x100000 in the word at +48
    /// of the structure that pointer refers to. It makes no calls, so it builds no stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019C50(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.A0 = c.Zero + 2148466688u;
        c.V0 = c.Zero + 2148466688u;
        c.V1 = memory.ReadU32(c.A0 - 9412u);
        c.V0 = memory.ReadU32(c.V0 - 4564u);
        c.V1 = (c.V1 + c.V0) & 0xFFFFFFFFu;
        c.V0 = memory.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 & 247u;
        memory.WriteU8(c.V1 + 52u, (byte)(c.V0));
        // The pointer is read again because V1 now holds it plus the added offset.
        c.A0 = memory.ReadU32(c.A0 - 9412u);
        c.V0 = memory.ReadU32(c.A0 + 48u);
        c.V1 = c.Zero + 1048576u;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0 + 48u, c.V0);
        return;
    }

    /// <summary>
    /// Calls func_80047F60 with the record at +1328 of the structure 9412 below 2148466688. It then
    /// calls func_800485EC with 5424, 163, 435 and 1, sets halfword +66 of the object at +128 to
    /// 638, sets bit 0x20000 in that object's first word, and ends with func_80047F98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019C94(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.V0 = c.Zero + 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 9412u);
        c.SP = (c.SP + 0xFFFFFFE8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A0 = memory.ReadU32(c.V0 + 1328u);
        c.RA = 0x80019CB0u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = c.Zero + 5424u;
        c.A1 = c.Zero + 163u;
        c.A2 = c.Zero + 435u;
        c.A3 = c.Zero + 1u;
        c.RA = 0x80019CC4u;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = c.Zero + 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        c.V1 = memory.ReadU32(c.A0 + 128u);
        c.V0 = c.Zero + 638u;
        memory.WriteU16(c.V1 + 66u, (ushort)(c.V0));
        c.A0 = memory.ReadU32(c.A0 + 128u);
        c.V0 = memory.ReadU32(c.A0 + 0u);
        c.V1 = c.Zero + 131072u;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0 + 0u, c.V0);
        c.RA = 0x80019CF8u;
        MediEvil_game.func_80047F98(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Follows the same sequence as func_80019C94, but passes 5653, 112, 492 and 1 and stores 427
    /// at +66; the two differ only in these constants.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019D08(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.V0 = c.Zero + 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 9412u);
        c.SP = (c.SP + 0xFFFFFFE8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A0 = memory.ReadU32(c.V0 + 1328u);
        c.RA = 0x80019D24u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = c.Zero + 5653u;
        c.A1 = c.Zero + 112u;
        c.A2 = c.Zero + 492u;
        c.A3 = c.Zero + 1u;
        c.RA = 0x80019D38u;
        MediEvil_game.func_800485EC(c, m);
        c.V0 = c.Zero + 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        c.V1 = memory.ReadU32(c.A0 + 128u);
        c.V0 = c.Zero + 427u;
        memory.WriteU16(c.V1 + 66u, (ushort)(c.V0));
        c.A0 = memory.ReadU32(c.A0 + 128u);
        c.V0 = memory.ReadU32(c.A0 + 0u);
        c.V1 = c.Zero + 131072u;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0 + 0u, c.V0);
        c.RA = 0x80019D6Cu;
        MediEvil_game.func_80047F98(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Sets bit 0x400000 in the word at +48 of the structure 9412 below 2148466688 and stores 5 at
    /// 4500 below that base. It then calls func_8005A99C with A0 still holding the structure
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019D7C(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.V0 = c.Zero + 2148466688u;
        c.A0 = memory.ReadU32(c.V0 - 9412u);
        c.SP = (c.SP + 0xFFFFFFE8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.V0 = memory.ReadU32(c.A0 + 48u);
        c.V1 = c.Zero + 4194304u;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.Zero + 2148466688u;
        memory.WriteU32(c.A0 + 48u, c.V0);
        c.V0 = c.Zero + 5u;
        memory.WriteU32(c.V1 - 4500u, c.V0);
        c.RA = 0x80019DACu;
        MediEvil_game.func_8005A99C(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = (c.SP + 24u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Refills the object's timer and its +140 block. After calling func_80047FC8 and
    /// func_80046D74(1, 1), it stores a value from func_800A43B8, reduced modulo 210, in halfword
    /// +98. It clears halfword +2 of the +144 block and fills the +140 block from the object's +8
    /// record. When the object's +12 record has byte +6 equal to 1 and bit 0x200 clear at +40, it
    /// also builds a 12-byte stack block and passes it to func_8003D6A8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019DBC(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.SP = (c.SP + 0xFFFFFFD0u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 36u, c.S1);
        c.S1 = c.Zero + 528482304u;
        c.V0 = memory.ReadU32(c.S1 + 164u);
        memory.WriteU32(c.SP + 44u, c.RA);
        memory.WriteU32(c.SP + 40u, c.S2);
        memory.WriteU32(c.SP + 32u, c.S0);
        // S2 and S0 are read before any call and held in saved registers so they survive the calls
        // below.
        c.S2 = memory.ReadU32(c.V0 + 144u);
        c.S0 = memory.ReadU32(c.V0 + 8u);
        c.RA = 0x80019DE8u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = c.Zero + 1u;
        c.A1 = c.A0;
        c.RA = 0x80019DF4u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80019DFCu;
        MediEvil_game.func_800A43B8(c, m);
        // Multiplying by 0x9C09C09D, keeping HI, adding the dividend, shifting right by 7 and
        // subtracting the sign bit yields the signed quotient by 210. The shifts then form
        // quotient times 7, times 15, times 2. For 500, HI is -196, 304 >> 7 = 2, 2 × 210 = 420,
        // and the remainder is 80. Negative inputs give remainders from -209 to 0.
        c.V1 = c.Zero + 2617835520u;
        c.V1 = c.V1 | 49309u;
        long tempLong0 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(tempLong0);
        c.HI = (uint)(tempLong0 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (c.A3 + c.V0) & 0xFFFFFFFFu;
        c.A0 = (uint)((int)c.A0 >> 7);
        c.A0 = (c.A0 - c.V1) & 0xFFFFFFFFu;
        c.V1 = c.A0 << 3;
        c.V1 = (c.V1 - c.A0) & 0xFFFFFFFFu;
        c.A0 = c.V1 << 4;
        c.A0 = (c.A0 - c.V1) & 0xFFFFFFFFu;
        c.A0 = c.A0 << 1;
        c.V1 = memory.ReadU32(c.S1 + 164u);
        c.V0 = (c.V0 - c.A0) & 0xFFFFFFFFu;
        memory.WriteU16(c.V1 + 98u, (ushort)(c.V0));
        memory.WriteU16(c.S2 + 2u, (ushort)(c.Zero));
        c.V0 = memory.ReadU32(c.V1 + 140u);
        memory.WriteU32(c.V0 + 24u, 0u);
        c.V0 = memory.ReadU32(c.V1 + 140u);
        memory.WriteU32(c.V0 + 4u, 0u);
        memory.WriteU32(c.V0 + 0u, 0u);
        c.A1 = memory.ReadU32(c.V1 + 140u);
        // func_80068788 receives the record's byte +91 and the address 28 bytes into the +140
        // block.
        c.A0 = memory.ReadU8(c.S0 + 91u);
        c.A1 = (c.A1 + 28u) & 0xFFFFFFFFu;
        c.RA = 0x80019E6Cu;
        MediEvil_game.func_80068788(c, m);
        c.A2 = memory.ReadU32(c.S1 + 164u);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.V0 = c.Zero + 32u;
        memory.WriteU32(c.V1 + 40u, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 140u);
        c.A1 = c.Zero + 2148401152u;
        memory.WriteU32(c.V0 + 44u, 0u);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.V0 = memory.ReadU32(c.S0 + 100u);
        c.A1 = c.A1 + 4576u;
        memory.WriteU32(c.V1 + 48u, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.V0 = c.Zero + 62500u;
        memory.WriteU32(c.V1 + 52u, c.V0);
        c.V1 = memory.ReadU16(c.S0 + 94u);
        c.V0 = memory.ReadU16(c.S0 + 96u);
        // Each index halfword is doubled and masked with 0x3FFC, selecting an even entry of the
        // halfword table 4576 above 2148401152. Only the index's lower 13 bits count, and its low
        // bit is dropped; an index of 1025 gives 2050 & 0x3FFC = 2048. The entry chosen by +96
        // becomes the high half of the word at +56, and the entry chosen by +94 the low half.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = (c.V0 + c.A1) & 0xFFFFFFFFu;
        c.V1 = (c.V1 + c.A1) & 0xFFFFFFFFu;
        c.A0 = memory.ReadU16(c.V0 + 0u);
        c.V0 = memory.ReadU16(c.V1 + 0u);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = c.Zero + 27787264u;
        memory.WriteU32(c.V1 + 56u, c.V0);
        // The constant 27787264 has a zero low halfword, so the record's halfword +98 lands
        // unchanged in the lower 16 bits of the word at +60.
        c.V0 = memory.ReadU16(c.S0 + 98u);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.V0 = c.V0 | c.A0;
        memory.WriteU32(c.V1 + 60u, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140u);
        c.V0 = memory.ReadU8(c.S0 + 90u);
        memory.WriteU32(c.V1 + 64u, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 140u);
        memory.WriteU32(c.V0 + 68u, 0u);
        // A2 was loaded with the object pointer after func_80068788, so +12 here is the object's
        // record.
        c.A0 = memory.ReadU32(c.A2 + 12u);
        c.V1 = memory.ReadU8(c.A0 + 6u);
        c.V0 = c.Zero + 1u;
        if (c.V1 == c.V0)
        {
            c.V0 = memory.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 & 512u;
            if (c.V0 != c.Zero)
            {
                c.A0 = c.Zero + 15u;
            }
            else
            {
                c.A0 = c.Zero + 15u;
                c.A1 = c.Zero + 1u;
                c.RA = 0x80019F44u;
                MediEvil_game.func_80046D74(c, m);
                c.A0 = (c.SP + 16u) & 0xFFFFFFFFu;
                c.A1 = c.Zero;
                c.A2 = c.Zero + 12u;
                c.RA = 0x80019F54u;
                // func_8002348C is called on the 12-byte block at SP+16 with 0 and 12. Only
                // afterwards are the block's first halfword ORed with 10523 and its byte +3 set to
                // 2.
                MediEvil_game.func_8002348C(c, m);
                c.V0 = memory.ReadU16(c.SP + 16u);
                c.V1 = memory.ReadU32(c.S1 + 164u);
                c.A0 = (c.V0 | 10523u) & 0xFFFFFFFFu;
                memory.WriteU16(c.SP + 16u, (ushort)(c.A0));
                c.V0 = memory.ReadU32(c.V1 + 12u);
                c.V1 = memory.ReadU32(c.V0 + 0u);
                // 10523 includes bit 0x2, so that bit ends up clear only when the first word of
                // the object's +12 record equals 45038.
                c.V0 = c.Zero + 45038u;
                if (c.V1 != c.V0)
                {
                    c.V0 = c.Zero + 2u;
                }
                else
                {
                    c.V0 = c.Zero + 2u;
                    c.V0 = c.A0 & 65533u;
                    memory.WriteU16(c.SP + 16u, (ushort)(c.V0));
                    c.V0 = c.Zero + 2u;
                }
                memory.WriteU8(c.SP + 19u, (byte)(c.V0));
                c.A0 = (c.SP + 16u) & 0xFFFFFFFFu;
                c.A1 = (c.S2 + 4u) & 0xFFFFFFFFu;
                // func_8003D6A8 receives the stack block and the address 4 bytes into the +144
                // block, whose halfword +2 was cleared above.
                c.RA = 0x80019F98u;
                MediEvil_game.func_8003D6A8(c, m);
            }
        }
        c.RA = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = (c.SP + 48u) & 0xFFFFFFFFu;
        return;
    }

    /// <summary>
    /// Unless byte +92 is 8 or 9, stores a value from func_800A43B8 modulo 210 in halfword +98; for
    /// 8 or 9 it stores 5. It clears fields in the +140, +128 and +144 blocks and removes bits
    /// 0x810 and 0x100 from +80 and bit 0x8000 from +84. It also sets bit 0 of halfwords +174 and
    /// +270 in the block at +4 of the object's +124 pointer. Finally it selects a handler from a
    /// 15-entry address table indexed by byte +92 minus 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019FB0(CpuContext c, IMemory m)
    {
        PSMemory memory = ((PSMemory)(m));
        c.SP = (c.SP + 0xFFFFFFD8u) & 0xFFFFFFFFu;
        memory.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.Zero + 528482304u;
        c.V1 = memory.ReadU32(c.S0 + 164u);
        memory.WriteU32(c.SP + 32u, c.RA);
        memory.WriteU32(c.SP + 28u, c.S1);
        c.V0 = memory.ReadU8(c.V1 + 92u);
        c.S1 = memory.ReadU32(c.V1 + 144u);
        // Subtracting 8 and comparing unsigned below 2 accepts exactly 8 and 9: 7 wraps to
        // 0xFFFFFFFF and 10 gives 2, so both are rejected.
        c.V0 = (c.V0 + 0xFFFFFFF8u) & 0xFFFFFFFFu;
        c.V0 = (c.V0 < 2u) ? 1u : 0u;
        if (c.V0 != c.Zero)
        {
            c.V0 = c.Zero + 5u;
        }
        else
        {
            c.V0 = c.Zero + 5u;
            c.RA = 0x80019FE8u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = c.Zero + 2617835520u;
            c.V1 = c.V1 | 49309u;
            long tempLong0 = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(tempLong0);
            c.HI = (uint)(tempLong0 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (c.T0 + c.V0) & 0xFFFFFFFFu;
            c.A0 = (uint)((int)c.A0 >> 7);
            c.A0 = (c.A0 - c.V1) & 0xFFFFFFFFu;
            c.V1 = c.A0 << 3;
            c.V1 = (c.V1 - c.A0) & 0xFFFFFFFFu;
            c.A0 = c.V1 << 4;
            c.A0 = (c.A0 - c.V1) & 0xFFFFFFFFu;
            c.A0 = c.A0 << 1;
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.V0 = (c.V0 - c.A0) & 0xFFFFFFFFu;
        }
        // On the short path V1 still holds the object loaded at entry, so both paths write the
        // same halfword.
        memory.WriteU16(c.V1 + 98u, (ushort)(c.V0));
        c.V0 = c.Zero + 528482304u;
        c.A0 = memory.ReadU32(c.V0 + 164u);
        c.V0 = memory.ReadU32(c.A0 + 140u);
        memory.WriteU32(c.V0 + 24u, 0u);
        c.V0 = memory.ReadU32(c.A0 + 128u);
        // A1 becomes 0xFFFF7FFF, the mask that clears bit 0x8000 of +84.
        c.A1 = c.Zero + 4294901760u;
        memory.WriteU32(c.V0 + 108u, 0u);
        c.V0 = memory.ReadU32(c.A0 + 8u);
        c.V1 = memory.ReadU32(c.A0 + 128u);
        c.V0 = memory.ReadU32(c.V0 + 52u);
        c.A1 = c.A1 | 32767u;
        // Word +52 of the object's +8 record is copied to +104 of the +128 object; two table cases
        // overwrite it with 150.
        memory.WriteU32(c.V1 + 104u, c.V0);
        memory.WriteU16(c.S1 + 2u, (ushort)(c.Zero));
        c.V0 = memory.ReadU32(c.A0 + 80u);
        c.V1 = c.Zero + 4294965231u;
        c.V0 = c.V0 & c.V1;
        c.V1 = c.Zero + 4294967039u;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.A0 + 80u, c.V0);
        c.V0 = memory.ReadU32(c.A0 + 84u);
        c.V1 = memory.ReadU32(c.A0 + 124u);
        c.V0 = c.V0 & c.A1;
        memory.WriteU32(c.A0 + 84u, c.V0);
        c.V1 = memory.ReadU32(c.V1 + 4u);
        c.V0 = memory.ReadU16(c.V1 + 174u);
        c.V0 = c.V0 | 1u;
        memory.WriteU16(c.V1 + 174u, (ushort)(c.V0));
        c.V0 = memory.ReadU32(c.A0 + 124u);
        c.V1 = memory.ReadU32(c.V0 + 4u);
        c.V0 = memory.ReadU16(c.V1 + 270u);
        c.V0 = c.V0 | 1u;
        memory.WriteU16(c.V1 + 270u, (ushort)(c.V0));
        c.V0 = memory.ReadU32(c.A0 + 84u);
        c.V1 = memory.ReadU8(c.A0 + 92u);
        c.V0 = c.V0 & c.A1;
        // The byte minus 2 is sign-extended from 8 bits and compared unsigned with 15. Bytes 2 to
        // 16 select entries 0 to 14; for example, byte 5 reads the word 12 bytes into the table.
        // Bytes 0, 1 and values above 16 skip the table.
        c.V1 = (c.V1 + 0xFFFFFFFEu) & 0xFFFFFFFFu;
        c.V1 = (uint)(c.V1 << 24);
        c.V1 = (uint)((int)c.V1 >> 24);
        memory.WriteU32(c.A0 + 84u, c.V0);
        c.V0 = (c.V1 < 15u) ? 1u : 0u;
        if (c.V0 == c.Zero)
        {
            c.V0 = c.Zero + 2147549184u;
        }
        else
        {
            c.V0 = c.Zero + 2147549184u;
            c.V0 = (c.V0 + 352u) & 0xFFFFFFFFu;
            c.V1 = c.V1 << 2;
            c.V1 = (c.V1 + c.V0) & 0xFFFFFFFFu;
            c.V0 = memory.ReadU32(c.V1 + 0u);
            // Each case holds the code for one address found in the table. An address with no case
            // here goes to Dispatcher.Call, and the method returns right after it.
            switch (c.V0)
            {
                // Sets bit 0x8000 in +84 again, undoing the clear performed just above.
                case 0x8001A108u:
                    c.V0 = c.Zero + 528482304u;
                    c.V1 = memory.ReadU32(c.V0 + 164u);
                    c.V0 = memory.ReadU32(c.V1 + 84u);
                    c.V0 = c.V0 | 32768u;
                    memory.WriteU32(c.V1 + 84u, c.V0);
                    break;
                // Stores 150 at +104 of the +128 object, then calls func_8003B088 with the
                // object's +36 address, the +140 block plus 8, a stack buffer at SP+16, and 0. It
                // then copies the buffer's halfword +2 into halfword +0 of the +144 block.
                case 0x8001A128u:
                    c.V0 = c.Zero + 528482304u;
                    c.A0 = memory.ReadU32(c.V0 + 164u);
                    c.V0 = c.Zero + 150u;
                    c.A2 = (c.SP + 16u) & 0xFFFFFFFFu;
                    c.V1 = memory.ReadU32(c.A0 + 128u);
                    c.A3 = c.Zero;
                    memory.WriteU32(c.V1 + 104u, c.V0);
                    c.A1 = memory.ReadU32(c.A0 + 140u);
                    c.A0 = (c.A0 + 36u) & 0xFFFFFFFFu;
                    c.A1 = (c.A1 + 8u) & 0xFFFFFFFFu;
                    c.RA = 0x8001A154u;
                    MediEvil_game.func_8003B088(c, m);
                    c.V0 = memory.ReadU16(c.SP + 18u);
                    memory.WriteU16(c.S1 + 0u, (ushort)(c.V0));
                    break;
                // Sets bit 0x100 in +80 and stores 0x249F0 at +108 of the +128 object, then passes
                // the +140 block plus 8 to func_8001A740. A result of exactly 1 leads to
                // func_8001A7E8 with A0 = 1; any other result leads to func_80046D74(1, 1).
                case 0x8001A160u:
                    c.A1 = c.Zero + 131072u;
                    c.V0 = c.Zero + 528482304u;
                    c.V1 = memory.ReadU32(c.V0 + 164u);
                    c.A1 = c.A1 | 18928u;
                    c.V0 = memory.ReadU32(c.V1 + 80u);
                    c.A0 = memory.ReadU32(c.V1 + 128u);
                    c.V0 = c.V0 | 256u;
                    memory.WriteU32(c.V1 + 80u, c.V0);
                    memory.WriteU32(c.A0 + 108u, c.A1);
                    c.A0 = memory.ReadU32(c.V1 + 140u);
                    c.A0 = (c.A0 + 8u) & 0xFFFFFFFFu;
                    c.RA = 0x8001A190u;
                    func_8001A740(c, m);
                    c.V1 = c.Zero + 1u;
                    if (c.V0 != c.V1)
                    {
                        c.A0 = c.Zero + 1u;
                    }
                    else
                    {
                        c.A0 = c.Zero + 1u;
                        c.RA = 0x8001A1A4u;
                        func_8001A7E8(c, m);
                        break;
                    }
                    c.A1 = c.A0;
                    c.RA = 0x8001A1B4u;
                    MediEvil_game.func_80046D74(c, m);
                    break;
                // Only stores 150 at +104 of the +128 object, the same first step as the
                // 0x8001A128 case.
                case 0x8001A1BCu:
                    c.V0 = c.Zero + 528482304u;
                    c.V0 = memory.ReadU32(c.V0 + 164u);
                    c.V1 = memory.ReadU32(c.V0 + 128u);
                    c.V0 = c.Zero + 150u;
                    memory.WriteU32(c.V1 + 104u, c.V0);
                    break;
                // Acts only when byte +6 of the object's +12 record is 1 and bit 0x200 of its +40
                // word is clear. It sets that bit, so later runs of func_80019DBC skip their
                // func_8003D6A8 branch. It also clears 0x1000 from +80 and 0x40 from +76, two of
                // the bits func_80019964 sets.
                case 0x8001A1D8u:
                    c.V0 = c.Zero + 528482304u;
                    c.A1 = memory.ReadU32(c.V0 + 164u);
                    c.A0 = memory.ReadU32(c.A1 + 12u);
                    c.V1 = memory.ReadU8(c.A0 + 6u);
                    c.V0 = c.Zero + 1u;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = memory.ReadU32(c.A0 + 40u);
                        c.V0 = c.V1 & 512u;
                        if (c.V0 != c.Zero)
                        {
                            c.V0 = c.V1 | 512u;
                        }
                        else
                        {
                            c.V0 = c.V1 | 512u;
                            memory.WriteU32(c.A0 + 40u, c.V0);
                            c.V0 = memory.ReadU32(c.A1 + 80u);
                            c.V1 = c.Zero + 4294963199u;
                            c.V0 = c.V0 & c.V1;
                            memory.WriteU32(c.A1 + 80u, c.V0);
                            c.V0 = memory.ReadU32(c.A1 + 76u);
                            c.V1 = c.Zero + 4294967231u;
                            c.V0 = c.V0 & c.V1;
                            memory.WriteU32(c.A1 + 76u, c.V0);
                        }
                    }
                    break;
                // This entry adds nothing beyond the clearing done before the table lookup.
                case 0x8001A234u:
                    break;
                default:
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = (c.SP + 40u) & 0xFFFFFFFFu;
        return;
    }

}
