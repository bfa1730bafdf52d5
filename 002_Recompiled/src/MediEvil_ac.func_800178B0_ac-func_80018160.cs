/*
 * These routines work on the CpuContext register set and on memory through PSMemory. All but
 * func_80017F14 lower SP to make a stack frame, save RA and any S registers they use, pass
 * arguments in A0–A3 (extra ones at SP+16 and up) and read results from V0, then restore those
 * registers and raise SP by the same amount. Most start from the object pointer stored at
 * 528482304 + 164, and several also use the record pointer at offset 144 of that object.
 * func_80017CA8 and func_80017F5C fill the record's first word, and func_80017DDC and
 * func_80018160 read it. func_800178B0_ac and func_80017AA4 share a tail that copies the object's
 * coordinates into the record.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_ac
{
    /// <summary>
    /// Each call passes the object's coordinates plus scaled record values to func_800485EC. It
    /// then grows one record value and calls func_8004847C when object+40 is below -16000. Next it
    /// issues one func_80029338 call at a point within 16 units of the object, and finally syncs
    /// the record's 16-bit coordinate copies. Returns 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800178B0_ac(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The 88-byte frame holds saved S0/S1/RA at 72–80, a copy of the object's three coordinate
        // words at 16–24, and scratch records at 32–64 for the func_80029338 call.
        c.SP = c.SP - 88u;
        a.WriteU32(c.SP + 76u, c.S1);
        c.S1 = 528482304u;
        c.V1 = a.ReadU32(c.S1 + 164u);
        a.WriteU32(c.SP + 80u, c.RA);
        a.WriteU32(c.SP + 72u, c.S0);
        // The coordinate words at object+36/40/44 are copied before any update. This lets
        // func_8003B088 later receive both the earlier copy (SP+16) and the current values
        // (object+36).
        c.V0 = a.ReadU32(c.V1 + 36u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 40u);
        a.WriteU32(c.SP + 20u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44u);
        c.A3 = 1u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.A0 = a.ReadU32(c.S0 + 44u);
        c.V0 = a.ReadU32(c.V1 + 36u);
        c.A1 = a.ReadU32(c.S0 + 48u);
        c.A2 = a.ReadU32(c.S0 + 52u);
        // Arithmetic shifts keep the sign: record+44 = -256 gives -2, and +1280 gives 10, so with
        // object+36 = 1000, A0 becomes 1010. The middle value is shifted by only 3, so 80 adds 10.
        c.A0 = (uint)((int)c.A0 >> 7);
        c.A0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V1 + 40u);
        c.A1 = (uint)((int)c.A1 >> 3);
        c.A1 = c.V0 + c.A1;
        c.V0 = a.ReadU32(c.V1 + 44u);
        c.A2 = (uint)((int)c.A2 >> 7);
        c.A2 = c.V0 + c.A2;
        c.RA = 0x80017920u;
        MediEvil_game.func_800485EC(c, m);
        // Each call doubles record+48 and subtracts one, unless the value is already below -1023.
        // For example, 5 becomes 9 and -600 becomes -1201. After that, -1201 stays, because the
        // branch taken for it computes V0 but writes nothing back.
        c.V1 = a.ReadU32(c.S0 + 48u);
        c.V0 = (uint)((int)c.V1 < -1023 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 << 1;
        } else {
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.S0 + 48u, c.V0);
        }
        // The object pointer is re-read after func_800485EC returns, and it becomes A0 for
        // func_8004847C.
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU32(c.A0 + 40u);
        c.V0 = (uint)((int)c.V0 < -16000 ? 1 : 0);
        if (c.V0 != 0u) {
            c.A1 = 3u;
            c.RA = 0x80017960u;
            MediEvil_game.func_8004847C(c, m);
        }
        // func_8003B088 gets the earlier coordinate copy in A0, the live coordinates in A1, the
        // address 64 bytes into the record at object+128 in A2, and 1 in A3.
        c.A0 = c.SP + 16u;
        c.A1 = a.ReadU32(c.S1 + 164u);
        c.A3 = 1u;
        c.A2 = a.ReadU32(c.A1 + 128u);
        c.A1 = c.A1 + 36u;
        c.A2 = c.A2 + 64u;
        c.RA = 0x8001797Cu;
        MediEvil_game.func_8003B088(c, m);
        c.V0 = a.ReadU32(c.S1 + 164u);
        c.A0 = a.ReadU32(c.V0 + 128u);
        c.V0 = a.ReadU32(c.A0);
        // Sets bit 17 (value 131072) in the first word of the object+128 record; func_80017AA4
        // sets the same bit.
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        c.RA = 0x800179A0u;
        // The low bytes of three successive func_800A43B8 results fill SP+32..34. Unlike in
        // func_80017AA4, they are not masked, so each can be 0..255.
        MediEvil_game.func_800A43B8(c, m);
        a.WriteU8(c.SP + 32u, (byte)c.V0);
        c.RA = 0x800179A8u;
        MediEvil_game.func_800A43B8(c, m);
        a.WriteU8(c.SP + 33u, (byte)c.V0);
        c.RA = 0x800179B0u;
        MediEvil_game.func_800A43B8(c, m);
        a.WriteU8(c.SP + 34u, (byte)c.V0);
        // SP+40..48 holds the vector (0, 16384, 0), passed as A1 to func_80029338.
        c.V0 = 16384u;
        a.WriteU32(c.SP + 40u, 0u);
        a.WriteU32(c.SP + 44u, c.V0);
        a.WriteU32(c.SP + 48u, 0u);
        c.RA = 0x800179C8u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU32(c.V1 + 36u);
        // Each coordinate becomes value - 16 + (result & 31), which lands within -16..+15 of the
        // object. With x = 500, a result of 0 gives 484 and a result of 31 gives 515.
        c.V0 = c.V0 & 31u;
        c.V1 = c.V1 - 16u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 56u, c.V1);
        c.RA = 0x800179E8u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V1 = a.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 & 31u;
        c.V1 = c.V1 - 16u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 60u, c.V1);
        c.RA = 0x80017A08u;
        MediEvil_game.func_800A43B8(c, m);
        // A0–A2 are only slot addresses, so setting them before SP+64 is written still passes the
        // final position. A3 is 0.
        c.A0 = c.SP + 56u;
        c.A1 = c.SP + 40u;
        c.A2 = c.SP + 32u;
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.A3 = 0u;
        c.V1 = a.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 & 31u;
        c.V1 = c.V1 - 16u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 64u, c.V1);
        c.RA = 0x80017A34u;
        MediEvil_game.func_80029338(c, m);
        // ReadU16 at each coordinate's offset takes the 16-bit half stored there. The triple is
        // written twice into the record, at +8..12 and at +16..20.
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.V0 = a.ReadU16(c.V1 + 36u);
        a.WriteU16(c.S0 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 40u);
        a.WriteU16(c.S0 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 44u);
        a.WriteU16(c.S0 + 12u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 36u);
        a.WriteU16(c.S0 + 16u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 40u);
        a.WriteU16(c.S0 + 18u, (ushort)c.V0);
        c.A0 = a.ReadU16(c.V1 + 44u);
        // record+18 is first written with the plain Y value, then overwritten with Y - 32. So Y =
        // 300 leaves +10 = 300 and +18 = 268.
        c.V1 = c.V0;
        c.V1 = c.V1 - 32u;
        a.WriteU16(c.S0 + 18u, (ushort)c.V1);
        a.WriteU16(c.S0 + 20u, (ushort)c.A0);
        c.RA = a.ReadU32(c.SP + 80u);
        c.S1 = a.ReadU32(c.SP + 76u);
        c.S0 = a.ReadU32(c.SP + 72u);
        c.V0 = 0u;
        c.SP = c.SP + 88u;
    }
    
    /// <summary>
    /// On the first call (record+116 is zero), it stores func_8003D838's result for record+60 into
    /// record+116 and skips setup. On later calls, it calls func_80046D74(1,1), sets up the
    /// object+128 record and calls func_8004E730. Either way, if bit 0 of the word at 2148466688 -
    /// 4580 is set, it issues a func_80029338 call near the object. Both paths end with the same
    /// coordinate copy as func_800178B0_ac.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017AA4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72u;
        a.WriteU32(c.SP + 56u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 64u, c.RA);
        a.WriteU32(c.SP + 60u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.V0 = a.ReadU32(c.S1 + 116u);
        if (c.V0 != 0u) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A0 = c.S1 + 60u;
            c.RA = 0x80017ADCu;
            // If func_8003D838 returns 0, record+116 stays zero and the next call repeats this
            // branch.
            MediEvil_game.func_8003D838(c, m);
            a.WriteU32(c.S1 + 116u, c.V0);
            goto L0;
        }
        c.A1 = c.A0;
        c.RA = 0x80017AECu;
        MediEvil_game.func_80046D74(c, m);
        c.V1 = a.ReadU32(c.S0 + 164u);
        // Halfwords +64/+66/+68 of the object+128 record become 0, 1901 and 0, and bit 17 of its
        // first word is set. func_8004E730 then gets that record in A3, with A0 = 44630, A1 =
        // 49152 and A2 = 1.
        c.V0 = a.ReadU32(c.V1 + 128u);
        c.A0 = 44630u;
        a.WriteU16(c.V0 + 64u, (ushort)0);
        c.A1 = a.ReadU32(c.V1 + 128u);
        c.V0 = 1901u;
        a.WriteU16(c.A1 + 66u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.V1 + 128u);
        c.A2 = 1u;
        a.WriteU16(c.V0 + 68u, (ushort)0);
        c.A3 = a.ReadU32(c.V1 + 128u);
        c.A1 = 49152u;
        c.V0 = a.ReadU32(c.A3);
        c.V1 = 131072u;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A3, c.V0);
        c.RA = 0x80017B34u;
        MediEvil_game.func_8004E730(c, m);
        L0:
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 4580u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u) {
            c.V0 = 528482304u;
        } else {
            c.V0 = 528482304u;
            c.S0 = 528482304u;
            c.RA = 0x80017B54u;
            MediEvil_game.func_800A43B8(c, m);
            // Masking with 127 limits each byte to 0..127, half the range func_800178B0_ac uses.
            c.V0 = c.V0 & 127u;
            a.WriteU8(c.SP + 16u, (byte)c.V0);
            c.RA = 0x80017B60u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127u;
            a.WriteU8(c.SP + 17u, (byte)c.V0);
            c.RA = 0x80017B6Cu;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 127u;
            a.WriteU8(c.SP + 18u, (byte)c.V0);
            c.V0 = 16384u;
            a.WriteU32(c.SP + 24u, 0u);
            a.WriteU32(c.SP + 28u, c.V0);
            a.WriteU32(c.SP + 32u, 0u);
            c.RA = 0x80017B88u;
            MediEvil_game.func_800A43B8(c, m);
            // This is the same ±16 jitter as in func_800178B0_ac; z = 40 gives 24..55. Here the
            // position sits at SP+40..48, the vector at SP+24 and the bytes at SP+16.
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 & 31u;
            c.V1 = c.V1 - 16u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 40u, c.V1);
            c.RA = 0x80017BA8u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 & 31u;
            c.V1 = c.V1 - 16u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 44u, c.V1);
            c.RA = 0x80017BC8u;
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = c.SP + 40u;
            c.A1 = c.SP + 24u;
            c.A2 = c.SP + 16u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = c.V0 & 31u;
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.A3 = 0u;
            c.V1 = c.V1 - 16u;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 48u, c.V1);
            c.RA = 0x80017BF4u;
            MediEvil_game.func_80029338(c, m);
            // V0 is reset to the base because func_80029338 left its result there, and the tail
            // below reads the object pointer through V0 + 164.
            c.V0 = 528482304u;
        }
        // The object's 16-bit coordinates go into record+8..12 and +16..20, with +18 lowered by
        // 32.
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU16(c.V1 + 36u);
        a.WriteU16(c.S1 + 8u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 40u);
        a.WriteU16(c.S1 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 44u);
        a.WriteU16(c.S1 + 12u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 36u);
        a.WriteU16(c.S1 + 16u, (ushort)c.V0);
        c.V0 = a.ReadU16(c.V1 + 40u);
        a.WriteU16(c.S1 + 18u, (ushort)c.V0);
        c.A0 = a.ReadU16(c.V1 + 44u);
        c.V1 = c.V0;
        c.V1 = c.V1 - 32u;
        a.WriteU16(c.S1 + 18u, (ushort)c.V1);
        a.WriteU16(c.S1 + 20u, (ushort)c.A0);
        c.RA = a.ReadU32(c.SP + 64u);
        c.S1 = a.ReadU32(c.SP + 60u);
        c.S0 = a.ReadU32(c.SP + 56u);
        c.V0 = 0u;
        c.SP = c.SP + 72u;
    }
    
    /// <summary>
    /// Passes every register unchanged to func_80017064 and returns whatever that call leaves in
    /// V0. Only RA is saved, in a 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017C68(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 0x80017C78u;
        func_80017064(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Identical wrapper around func_80017064 under a second entry point.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017C88(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 0x80017C98u;
        func_80017064(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Calls func_80047FC8 with the caller's A0 and edits two entries reached through object+112.
    /// It then calls func_80046D74(1,1) and stores the result of func_80048548(144, 0) in record
    /// word 0, where func_80017DDC and func_80018160 read it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017CA8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.RA = 0x80017CCCu;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = a.ReadU32(c.S0 + 164u);
        // object+112 points to two pointers, at offsets 0 and 4. This sets bit 3 (value 8) in
        // halfword +14 of the second entry, and masking with 65533 clears bit 1 (value 2) in
        // halfword +10 of the first.
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU16(c.V1 + 14u);
        c.V0 = c.V0 | 8u;
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V1 = a.ReadU32(c.V0);
        c.V0 = a.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 & 65533u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        // Sets bytes 16–18 and 20–22 of the second entry to 128 and leaves byte 19 alone. The
        // pointer chain is re-read from the base before each write.
        c.V1 = 128u;
        a.WriteU8(c.V0 + 16u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        a.WriteU8(c.V0 + 17u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        a.WriteU8(c.V0 + 18u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        a.WriteU8(c.V0 + 20u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        a.WriteU8(c.V0 + 21u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.A0 = 1u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.A1 = c.A0;
        a.WriteU8(c.V0 + 22u, (byte)c.V1);
        c.RA = 0x80017DB8u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 144u;
        c.A1 = 0u;
        c.RA = 0x80017DC4u;
        MediEvil_game.func_80048548(c, m);
        a.WriteU32(c.S1, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
    
    /// <summary>
    /// Calls func_8006820C(word, 1) with record word 0, unless that word is 4294967295 (all bits
    /// set), in which case it does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017DDC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0);
        c.V0 = 4294967295u;
        if (c.A0 != c.V0) {
            c.A1 = 1u;
            c.RA = 0x80017E0Cu;
            MediEvil_game.func_8006820C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Acts only when the signed byte at object+92 equals 2. It calls func_8004B54C(2, 2148466688 -
    /// 10564, 60) and sets bit 15 of the word at object+76. It then passes the word at +48 of the
    /// pointer at object+12 to func_8005BB9C, and uses mask 64511 to clear bit 10 in halfword +32
    /// of the record that call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017E1C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 20u, c.RA);
        // The byte is sign-extended, so a stored 0xFE reads as -2 and does not match.
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.V0 = 2u;
        if (c.V1 != c.V0) {
            c.A0 = c.V0;
        } else {
            c.A0 = c.V0;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 10564u;
            c.A2 = 60u;
            c.RA = 0x80017E50u;
            MediEvil_game.func_8004B54C(c, m);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.A0 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 | 32768u;
            a.WriteU32(c.V1 + 76u, c.V0);
            c.A0 = a.ReadU32(c.A0 + 48u);
            c.RA = 0x80017E74u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = a.ReadU16(c.V0 + 32u);
            c.V1 = c.V1 & 64511u;
            a.WriteU16(c.V0 + 32u, (ushort)c.V1);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Writes three func_800A43B8 results, each ORed with 128, to bytes 20–22 of the second entry
    /// reached through object+112; func_80017CA8 sets these same bytes to exactly 128. The OR keeps
    /// each byte in 128..255, so a result of 5 stores 133 and 200 stores 200.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017E94(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x80017EA4u;
        MediEvil_game.func_800A43B8(c, m);
        c.S0 = 528482304u;
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V1 = a.ReadU32(c.V1 + 112u);
        c.V1 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 128u;
        a.WriteU8(c.V1 + 20u, (byte)c.V0);
        c.RA = 0x80017EC8u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V1 = a.ReadU32(c.V1 + 112u);
        c.V1 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 128u;
        a.WriteU8(c.V1 + 21u, (byte)c.V0);
        c.RA = 0x80017EE8u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V1 = a.ReadU32(c.V1 + 112u);
        c.V1 = a.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 | 128u;
        a.WriteU8(c.V1 + 22u, (byte)c.V0);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Returns 0 in V0, touches nothing else and uses no stack frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017F14(CpuContext c, IMemory m)
    {
        c.V0 = 0u;
    }
    
    /// <summary>
    /// If the first byte of the record at object+132 equals 3, calls func_8004847C with the object
    /// pointer in A0 and 3 in A1. Returns 0 either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017F1C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.A0 + 132u);
        c.V1 = a.ReadU8(c.V0);
        c.V0 = 3u;
        if (c.V1 == c.V0) {
            c.A1 = c.V0;
            c.RA = 0x80017F4Cu;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
    
    /// <summary>
    /// Fills the object+144 record: word 0 gets func_80055BA0's result, word 4 gets either 0 or
    /// func_800434EC's result, and word 8 gets func_80048548(151, 1)'s result. Along the way it
    /// flags two sub-entries and may run a call sequence guarded by a per-index bit. It also walks
    /// a circular list, calling func_8004847C(node, 3) on the first node whose linked halfword is
    /// 87.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017F5C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        c.V0 = 2147549184u;
        a.WriteU32(c.SP + 48u, c.S0);
        c.S0 = 528482304u;
        c.V1 = 2148466688u;
        a.WriteU32(c.SP + 60u, c.RA);
        a.WriteU32(c.SP + 56u, c.S2);
        a.WriteU32(c.SP + 52u, c.S1);
        // Left/right word accesses copy four bytes from 2147549184 + 272 into SP+24 without
        // needing either address to be word-aligned.
        c.T3 = c.V0 + 272u;
        c.T0 = a.ReadWordLeft(c.T0, c.T3 + 3u);
        c.T0 = a.ReadWordRight(c.T0, c.T3);
        a.WriteWordLeft(c.SP + 27u, c.T0);
        a.WriteWordRight(c.SP + 24u, c.T0);
        c.V0 = a.ReadU32(c.S0 + 164u);
        // S2 holds the pointer stored at 2148466688 - 5768; its +44 word gates the call sequence
        // below.
        c.S2 = a.ReadU32(c.V1 - 5768u);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.RA = 0x80017FA8u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 0x80017FB4u;
        MediEvil_game.func_80046D74(c, m);
        c.V1 = a.ReadU32(c.S0 + 164u);
        c.V0 = 4294967295u;
        a.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.V0 = 2u;
        // SP+32 becomes the record passed to func_80055BA0 with 24 in A1. It holds bytes 2, 1 and
        // 5, then the words at +1180 and +17544 of the pointer stored at 2148466688 - 8812.
        a.WriteU8(c.SP + 32u, (byte)c.V0);
        c.V0 = 1u;
        a.WriteU8(c.SP + 33u, (byte)c.V0);
        c.V0 = 2148466688u;
        c.V1 = a.ReadU32(c.V0 - 8812u);
        c.V0 = 5u;
        a.WriteU8(c.SP + 34u, (byte)c.V0);
        c.V0 = a.ReadU32(c.V1 + 1180u);
        c.A0 = c.SP + 32u;
        a.WriteU32(c.SP + 36u, c.V0);
        c.V0 = a.ReadU32(c.V1 + 17544u);
        c.A1 = 24u;
        a.WriteU32(c.SP + 40u, c.V0);
        c.RA = 0x80017FFCu;
        MediEvil_game.func_80055BA0(c, m);
        c.A1 = 0u;
        // The four copied bytes go to the address held at +8 of the returned record.
        a.WriteU32(c.S1, c.V0);
        c.V1 = a.ReadU32(c.V0 + 8u);
        c.V0 = a.ReadU32(c.SP + 24u);
        c.A0 = c.A1;
        a.WriteU32(c.V1, c.V0);
        // Runs exactly twice: A1 counts 0 then 1 while A0 offsets 0 then 104. Each pass sets bits
        // 1 and 2 (value 6) in halfword +28 of one 104-byte entry, in the array pointed to by the
        // returned record's +32 word.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S1);
            c.V1 = a.ReadU32(c.V0 + 32u);
            c.A1 = c.A1 + 1u;
            c.V1 = c.A0 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 | 6u;
            a.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 104u;
        }
        c.A0 = c.A0 + 104u;
        // The compare is signed, so any value below 6, negatives included, skips to storing 0 in
        // record+4.
        c.V0 = a.ReadU32(c.S2 + 44u);
        c.V0 = (uint)((int)c.V0 < 6 ? 1 : 0);
        if (c.V0 != 0u) {
            c.S2 = 2148466688u;
            goto L1;
        }
        c.S2 = 2148466688u;
        c.V0 = 2148466688u;
        // The tested byte is at +52 of (word at 2148466688 - 9412) + (word at 2148466688 - 4580 +
        // 16), so each index value has its own bit 1 (value 2).
        c.S0 = c.V0 - 4580u;
        c.V0 = a.ReadU32(c.S2 - 9412u);
        c.V1 = a.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 + c.V1;
        c.V0 = a.ReadU8(c.V0 + 52u);
        c.V0 = c.V0 & 2u;
        if (c.V0 != 0u) {
            c.A0 = 230u;
            goto L1;
        }
        // The extra arguments 57434 and 3457 go at SP+16 and SP+20, past the 16 bytes reserved for
        // A0–A3.
        c.A0 = 230u;
        c.A1 = 2u;
        c.V0 = 57434u;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = 3457u;
        c.A2 = 48697u;
        c.A3 = 65328u;
        a.WriteU32(c.SP + 20u, c.V0);
        c.RA = 0x800180A4u;
        MediEvil_game.func_80043434(c, m);
        c.RA = 0x800180ACu;
        MediEvil_game.func_800434EC(c, m);
        c.A0 = 1u;
        a.WriteU32(c.S1 + 4u, c.V0);
        c.RA = 0x800180B8u;
        MediEvil_game.func_80094A40(c, m);
        // Setting bit 1 after the sequence sends later calls with the same index to L1, which
        // stores 0 in record+4.
        c.V1 = a.ReadU32(c.S2 - 9412u);
        c.V0 = a.ReadU32(c.S0 + 16u);
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU8(c.V1 + 52u);
        c.V0 = c.V0 | 2u;
        a.WriteU8(c.V1 + 52u, (byte)c.V0);
        goto L2;
        L0:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A1 = 3u;
        c.RA = 0x800180E4u;
        MediEvil_game.func_8004847C(c, m);
        c.A0 = 151u;
        goto L3;
        L1:
        a.WriteU32(c.S1 + 4u, 0u);
        L2:
        c.V1 = 2148466688u;
        c.A0 = c.V1 - 6012u;
        c.V0 = 2147614720u;
        c.A0 = a.ReadU32(c.A0 + 4u);
        c.V1 = c.V1 - 6012u;
        if (c.A0 == c.V1) {
            a.WriteU32(c.V0 - 13472u, 0u);
        } else {
            a.WriteU32(c.V0 - 13472u, 0u);
            c.A1 = 87u;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 12u);
                c.V0 = a.ReadU16(c.V0 + 4u);
                // Only the first node whose record (pointer at node+12) has halfword +4 equal to
                // 87 is handled, and the walk stops there.
                if (c.V0 == c.A1) {
                    goto L0;
                }
                c.A0 = a.ReadU32(c.A0 + 4u);
            } while (c.A0 != c.V1);
        }
        // Whether or not a node matched, func_80048548(151, 1) runs next and its result goes into
        // record+8.
        c.A0 = 151u;
        L3:
        c.A1 = 1u;
        c.RA = 0x80018144u;
        MediEvil_game.func_80048548(c, m);
        a.WriteU32(c.S1 + 8u, c.V0);
        c.RA = a.ReadU32(c.SP + 60u);
        c.S2 = a.ReadU32(c.SP + 56u);
        c.S1 = a.ReadU32(c.SP + 52u);
        c.S0 = a.ReadU32(c.SP + 48u);
        c.SP = c.SP + 64u;
    }
    
    /// <summary>
    /// When the signed byte at object+92 is 3 or 5, passes record word 0 first to func_80018C40 and
    /// then to func_8005605C. For any other value it returns without making calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018160(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V1 = 3u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.A0 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
        c.S0 = a.ReadU32(c.V0 + 144u);
        if (c.A0 == c.V1) {
            c.V0 = 5u;
        } else {
            c.V0 = 5u;
            if (c.A0 != c.V0) {
                goto L0;
            }
        }
        c.A0 = a.ReadU32(c.S0);
        c.RA = 0x8001819Cu;
        func_80018C40(c, m);
        // Record word 0 is read again rather than reusing A0 from before the func_80018C40 call.
        c.A0 = a.ReadU32(c.S0);
        c.RA = 0x800181A8u;
        MediEvil_game.func_8005605C(c, m);
        L0:
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
