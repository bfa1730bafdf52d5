/*
 * Runs several object routines on a CpuContext register set and a PSMemory, where each method
 * reads the current object pointer from the word at 0x1F800000+164 and usually a second record
 * through that object's +144 field. A method lowers SP to make a stack frame, saves RA, S0 and S1
 * there, and reloads them before raising SP again. Before each call it puts the address after the
 * call into c.RA. The helpers, such as func_800485EC, func_80046D74 and func_800483F8, take their
 * arguments in A0–A3, with any extra argument at SP+16. The _ee methods begin partway through a
 * routine, so they rely on registers and a stack frame that their caller has already set up.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI.BigPicture;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_ee
{

/// <summary>
/// Moves an object: adds a pair of 12-bit angles and a velocity into a position, reports the scaled
/// position, and runs a second report plus func_80046D74(2, 1) when the object's +40 word reaches a
/// limit.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800114F8(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
    // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24, and the epilogue restores them
    // from those slots.
    c.SP -= 0x20;
    a.WriteU32(c.SP + 20, c.S1);
    c.S1 = 0x1F800000;
    c.A1 = a.ReadU32(c.S1 + 164);
    a.WriteU32(c.SP + 24, c.RA);
    a.WriteU32(c.SP + 16, c.S0);
    // A0 is the record holding the angle pair at +64/+66, and S0 is the record holding velocity at
    // +0..+8 and position at +16..+24.
    c.A0 = a.ReadU32(c.A1 + 128);
    c.S0 = a.ReadU32(c.A1 + 144);
    c.V0 = a.ReadU16(c.A0 + 64);
    c.V1 = a.ReadU16(c.S0 + 60);
    c.V0 = c.V0 + c.V1;
        // Masking to 12 bits wraps the angle, so 4000 + 200 = 4200 is stored as 104.
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.A0 + 0x40, (ushort)c.V0);
        c.A0 = c.A0 + 64;
        c.V0 = a.ReadU16(c.A0 + 2);
        c.V1 = a.ReadU16(c.S0 + 62);
        c.A1 = c.A1 + 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.A0 + 2, (ushort)(c.V0));
        c.RA = 0x80011550;
        // Called with A0 pointing at the updated angle pair and A1 at the object's +16 area.
        MediEvil_game.func_800A7A3C(c, m);
        c.A3 = 1;
        // Each position word gains the matching velocity word: +16 += +0, +20 += +4, +24 += +8.
        c.V0 = a.ReadU32(c.S0 + 16);
        c.V1 = a.ReadU32(c.S0);
        c.A0 = a.ReadU32(c.S0 + 4);
        c.A1 = a.ReadU32(c.S0 + 8);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S0 + 16, c.V0);
        c.V0 = a.ReadU32(c.S0 + 20);
        c.V1 = a.ReadU32(c.S0 + 24);
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V1 + c.A1;
        a.WriteU32(c.S0 + 20, (uint)(c.V0));
        c.V0 = c.A0;
        // The velocity word at +4 gains 0x1000 after it has been added to the position, so the
        // position only sees the larger value on the next call.
        c.V0 = c.V0 + 0x1000;
        a.WriteU32(c.S0 + 24, c.V1);
        c.A2 = c.V1;
        c.A0 = a.ReadU32(c.S0 + 16);
        c.A1 = a.ReadU32(c.S0 + 20);
        // The arithmetic shift divides by 256 and rounds toward negative infinity, so a position
        // of 1000 gives 3 and -1000 gives -4.
        c.A2 = (uint)((int)c.A2 >> 8);
        a.WriteU32(c.S0 + 4, c.V0);
        c.A0 = (uint)((int)c.A0 >> 8);
        c.A1 = (uint)((int)c.A1 >> 8);
        c.RA = 0x800115AC;
        // A3 was set to 1 earlier and is still unchanged, so the call receives (x>>8, y>>8, z>>8,
        // 1).
        MediEvil_game.func_800485EC(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU32(c.V1 + 128);
        // The limit is a signed halfword taken from +144 of the record at object+128.
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 144);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.V0 = ((int)c.V0 < (int)c.A1) ? 1U : 0U;
        // The branch runs when the signed word at object+40 is at least the limit, for example 120
        // against a limit of 100.
        if (c.V0 == 0)
        {
            c.A0 = a.ReadU32(c.V1 + 36);
            c.A2 = a.ReadU32(c.V1 + 44);
            c.A3 = 1;
            c.RA = 0x800115E4;
            // The object's +36 and +44 words are passed with the limit in A1 in place of the +40
            // word.
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x800115F0;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        // V0 is set to 0 as the routine's result.
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

/// <summary>
/// Continues func_800114F8 from its first func_800485EC argument setup. It needs S0, S1, V0, A2 and
/// A3 already loaded and the 32-byte frame with saved registers in place, because it pops that
/// frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011590_ee(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.S0 + 16);
        c.A1 = a.ReadU32(c.S0 + 20);
        c.A2 = (uint)((int)c.A2 >> 8);
        a.WriteU32(c.S0 + 4, (uint)(c.V0));
        c.A0 = (uint)((int)c.A0 >> 8);
        c.A1 = (uint)((int)c.A1 >> 8);
        c.RA = 0x800115AC;
        MediEvil_game.func_800485EC(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU32(c.V1 + 128);
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 144);
        c.V0 = a.ReadU32(c.V1 + 40);
        c.V0 = ((int)c.V0 < (int)c.A1) ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.A0 = a.ReadU32(c.V1 + 36);
            c.A2 = a.ReadU32(c.V1 + 44);
            c.A3 = 1;
            c.RA = 0x800115E4;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x800115F0;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Advances a counter at +40 of the record at object+144 by 512 and uses it to build a scale
    /// matrix. When the counter reaches 4096 it calls func_8004847C(object, 3). It then calls
    /// func_800483F8 on the object stored at global+1328 if that object lies inside a sphere whose
    /// radius grows with the counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011608(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP -= 64;
        c.A0 = c.SP + 24;
        c.A1 = 0;
        a.WriteU32(c.SP + 52, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 56, c.RA);
        a.WriteU32(c.SP + 48, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.A2 = 4;
        c.RA = 0x80011634;
        // Called with a pointer to a 4-byte block at SP+24, 0 and 4. The code then sets the
        // block's first byte to 14, and the block's word is later passed to func_800483F8.
        MediEvil_game.func_800AC6D0(c, m);
        c.V0 = 14;
        a.WriteU8(c.SP + 24, (byte)c.V0);
        c.V0 = a.ReadU32(c.S0 + 40);
        c.V0 = c.V0 + 512;
        a.WriteU32(c.S0 + 40, c.V0);
        // A signed comparison: a counter of 3584 becomes 4096, which triggers the call below,
        // while a counter of 3072 becomes 3584 and does not.
        c.V0 = ((int)c.V0 < 4096) ? 1U : 0U;
        if (c.V0 == 0)
        {
            c.A0 = a.ReadU32(c.S1 + 164);
            c.A1 = 3;
            c.RA = 0x80011664;
            MediEvil_game.func_8004847C(c, m);
        }
        c.A1 = a.ReadU32(c.S1 + 164);
        // On little-endian memory these stores leave halfwords 4096 at +16, +24 and +32 and zeros
        // in between, the layout of a 3x3 halfword matrix with 4096 on its diagonal.
        c.V0 = 4096;
        a.WriteU32(c.A1 + 16, c.V0);
        a.WriteU32(c.A1 + 20, 0);
        a.WriteU32(c.A1 + 24, (uint)(c.V0));
        a.WriteU32(c.A1 + 28, 0);
        a.WriteU16(c.A1 + 32, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 40);
        c.A0 = 0x800F0000;
        // The counter's low halfword is copied to 0x800F39C4, +8 and +16, which places it on the
        // diagonal of a second matrix in the same layout.
        a.WriteU16(c.A0 + 14788, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 40);
        c.A0 = c.A0 + 14788;
        a.WriteU16(c.A0 + 8, (ushort)c.V0);
        c.V0 = a.ReadU16(c.S0 + 40);
        c.A1 = c.A1 + 16;
        a.WriteU16(c.A0 + 16, (ushort)c.V0);
        c.RA = 0x800116A8;
        MediEvil_game.func_800A4F4C(c, m);
        c.V1 = a.ReadU32(c.S0 + 36);
        c.V0 = a.ReadU16(c.V1 + 8);
        // The read is unsigned, but the signed test still floors the result at zero, so 20 becomes
        // 0 rather than wrapping.
        c.V0 = c.V0 - 32;
        if ((int)c.V0 < 0)
        {
            c.V0 = 0;
        }
        a.WriteU16(c.V1 + 8, (ushort)(c.V0));
        c.V1 = a.ReadU32(c.S0 + 36);
        c.V0 = 2;
        a.WriteU16(c.V1 + 10, (ushort)(c.V0));
        c.V0 = 0x800F0000;
        // A3 holds the global structure, and its +1328 word is the other object whose +36/+40/+44
        // coordinates are compared.
        c.A3 = a.ReadU32(c.V0 - 9412);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.V1 = a.ReadU32(c.A3 + 1328);
        c.V0 = a.ReadU32(c.A0 + 36);
        c.V1 = a.ReadU32(c.V1 + 36);
        c.V0 = c.V0 - c.V1;
        // Only the low 32 bits of each product are kept, so dx², dy² and dz² end up in T1, T0 and
        // A2.
        var b = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.A1 = a.ReadU32(c.S0 + 40);
        a.WriteU32(c.SP + 32, (uint)(c.V0));
        c.V1 = a.ReadU32(c.A3 + 1328);
        c.V0 = a.ReadU32(c.A0 + 40);
        c.V1 = a.ReadU32(c.V1 + 40);
        c.T1 = c.LO;
        c.V0 = c.V0 - c.V1;
        var e = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        a.WriteU32(c.SP + 36, (uint)(c.V0));
        c.V0 = a.ReadU32(c.A3 + 1328);
        c.A0 = a.ReadU32(c.A0 + 44);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.T0 = c.LO;
        c.A0 = c.A0 - c.V0;
        var n = (long)(int)c.A0 * (long)(int)c.A0;
        c.LO = (uint)n;
        c.HI = (uint)(n >> 32);
        // These shifts compute counter*170 and then shift right by 12, so a counter of 2048 gives
        // a radius of 348160>>12 = 85 and a squared radius of 7225.
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.A2 = c.LO;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)(((int)c.V0 >> 12));
        var p = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)p;
        c.HI = (uint)(p >> 32);
        c.V0 = c.T1 + c.T0;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.LO;
        // The comparison is unsigned. The call is skipped when r² < dx²+dy²+dz², so a distance
        // exactly equal to the radius still counts as inside.
        c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
        if (c.V0 != 0)
        {
            a.WriteU32(c.SP + 40, (uint)(c.A0));
        }
        else
        {
            a.WriteU32(c.SP + 40, (uint)(c.A0));
            c.A2 = 0;
            // A zero at SP+16 is the fifth argument, alongside the other object, the SP+24 word, 0
            // and 0.
            a.WriteU32(c.SP + 16, 0);
            c.A0 = a.ReadU32(c.A3 + 1328);
            c.A1 = a.ReadU32(c.SP + 24);
            c.A3 = c.A2;
            c.RA = 0x80011790;
            MediEvil_game.func_800483F8(c, m);
        }
        c.RA = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.V0 = 0;
        c.SP = c.SP + 64;
    }

/// <summary>
/// Continues func_80011608 at the radius squaring. It needs LO holding dz², V0 holding counter*85,
/// T1/T0 holding dx²/dy², A0 holding dz, A3 holding the global structure and the 64-byte frame in
/// place.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011750_ee(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
        c.A2 = c.LO;
        c.V0 = c.V0 << 1;
        c.V0 = (uint)(((int)c.V0 >> 12));
        var b = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V0 = c.T1 + c.T0;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.LO;
        c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
        if (c.V0 != 0)
        {
            a.WriteU32(c.SP + 40, (uint)(c.A0));
        }
        else
        {
            a.WriteU32(c.SP + 40, (uint)(c.A0));
            c.A2 = 0;
            a.WriteU32(c.SP + 16, 0);
            c.A0 = a.ReadU32(c.A3 + 1328);
            c.A1 = a.ReadU32(c.SP + 24);
            c.A3 = c.A2;
            c.RA = 0x80011790;
            MediEvil_game.func_800483F8(c, m);
        }
        c.RA = a.ReadU32(c.SP + 56);
        c.S1 = a.ReadU32(c.SP + 52);
        c.S0 = a.ReadU32(c.SP + 48);
        c.V0 = 0;
        c.SP = c.SP + 64;
    }

/// <summary>
/// Calls func_80046D74(1, 1) and obtains a handle from func_80055BA0, which it stores at +0 of the
/// record at object+144. It sets bits in four 104-byte elements, then copies entries from
/// func_8005C994 into that record and sets +36 to 0xFFFFFFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800117A8_ee(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
    c.SP -= 48;
    
    c.A0 = 1;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    a.WriteU32(c.SP + 40, c.RA);
    a.WriteU32(c.SP + 36, c.S1);
    a.WriteU32(c.SP + 32, c.S0);
    c.S1 = a.ReadU32(c.V0 + 144);
    c.A1 = c.A0;
    c.RA = 0x800117D0;
    MediEvil_game.func_80046D74(c, m);
    c.V1 = 4;
    c.V0 = 0x800F0000;
    c.A1 = a.ReadU32(c.V0 - 8812);
    c.V0 = 1;
    // Builds the 16-byte argument block passed to func_80055BA0: bytes 4, 1, 4, then two words
    // read from the structure at 0x800EDD94.
    a.WriteU8(c.SP + 16, (byte)c.V1);
    a.WriteU8(c.SP + 17, (byte)c.V0);
    a.WriteU8(c.SP + 18, (byte)c.V1);
    c.V0 = a.ReadU32(c.A1 + 1180);
    c.A0 = c.SP + 16;
    a.WriteU32(c.SP + 20, (uint)(c.V0));
    c.V0 = a.ReadU32(c.A1 + 17544);
    c.A1 = 16;
    a.WriteU32(c.SP + 24, c.V0);
    c.RA = 0x80011808;
    MediEvil_game.func_80055BA0(c, m);
    c.A2 = 0;
    c.V1 = 0x80020000;
    a.WriteU32(c.S1, c.V0);
    c.A0 = a.ReadU32(c.V0 + 8);
    c.V0 = a.ReadU32(c.V1 - 12212);
    c.A1 = c.A2;
    // The word at 0x8001D04C is stored through the pointer at the handle's +8.
    a.WriteU32(c.A0, c.V0);
    // Runs exactly four times, with A1 stepping 0, 104, 208, 312, and sets bits 1 and 2 (value 6)
    // in the halfword at +28 of each element reached through the handle's +32.
    while (true)
    {
        Interrupts.Poll(c, m);
        
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32);
        c.A2 = c.A2 + 1;
        c.V1 = c.A1 + c.V1;
        c.V0 = a.ReadU16(c.V1 + 28);
        c.V0 = c.V0 | 6;
        a.WriteU16(c.V1 + 28, (ushort)(c.V0));
        c.V0 = c.A2 < (4u) ? 1u : 0u;
        if (c.V0 == 0)
        {
            break;
        }
        c.A1 = c.A1 + 104;
    }
    c.A1 = c.A1 + 104;
    c.A0 = 20;
    c.RA = 0x8001185C;
    MediEvil_game.func_8005C958(c, m);
    c.S0 = c.S1;
    // Copies each non-zero result of func_8005C994 into 8-byte slots: the +20 word to slot+4 and
    // the +24 halfword to slot+8. func_800118AC later reads these as three halfwords at +4, +6 and
    // +8. The count of entries depends only on when the call returns 0.
    while (true)
    {
        Interrupts.Poll(c, m);
        
        c.RA = 0x80011868;
        MediEvil_game.func_8005C994(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = uint.MaxValue;
            break;
        }
        c.V0 = uint.MaxValue;
        c.V0 = a.ReadU32(c.V1 + 20);
        a.WriteU32(c.S0 + 4, (uint)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 24);
        a.WriteU16(c.S0 + 8, (ushort)(c.V0));
        c.S0 = c.S0 + 8;
    }
    // 0xFFFFFFFF marks +36 as empty, and func_80011A80 tests for this value before calling
    // func_8006820C.
    a.WriteU32(c.S1 + 36, c.V0);
    c.RA = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = c.SP + 48;
}

/// <summary>
/// Continues func_800117A8_ee just after the first stack word is filled. It needs V0, A1 (the
/// structure at 0x800EDD94), S1, the bytes at SP+16..18 and the 48-byte frame already set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800117F4_ee(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = a.ReadU32(c.A1 + 17544);
        c.A1 = 16;
        a.WriteU32(c.SP + 24, c.V0);
        c.RA = 0x80011808;
        MediEvil_game.func_80055BA0(c, m);
        c.A2 = 0;
        c.V1 = 0x80020000;
        a.WriteU32(c.S1, c.V0);
        c.A0 = a.ReadU32(c.V0 + 8);
        c.V0 = a.ReadU32(c.V1 - 12212);
        c.A1 = c.A2;
        a.WriteU32(c.A0, c.V0);
    while (true)
    {
        Interrupts.Poll(c, m);
        
        c.V0 = a.ReadU32(c.S1);
        c.V1 = a.ReadU32(c.V0 + 32);
        c.A2 = c.A2 + 1;
        c.V1 = c.A1 + c.V1;
        c.V0 = a.ReadU16(c.V1 + 28);
        c.V0 = c.V0 | 6;
        a.WriteU16(c.V1 + 28, (ushort)(c.V0));
        c.V0 = c.A2 < (4u) ? 1u : 0u;
        if (c.V0 == 0)
        {
            break;
        }
        c.A1 = c.A1 + 104;
    }
    c.A1 = c.A1 + 104;
    c.A0 = 20;
    c.RA = 0x8001185C;
    MediEvil_game.func_8005C958(c, m);
    c.S0 = c.S1;
    while (true)
    {
        Interrupts.Poll(c, m);
        
        c.RA = 0x80011868;
        MediEvil_game.func_8005C994(c, m);
        c.V1 = c.V0;
        if (c.V1 == 0)
        {
            c.V0 = uint.MaxValue;
            break;
        }
        c.V0 = uint.MaxValue;
        c.V0 = a.ReadU32(c.V1 + 20);
        a.WriteU32(c.S0 + 4, (uint)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 24);
        a.WriteU16(c.S0 + 8, (ushort)(c.V0));
        c.S0 = c.S0 + 8;
    }
    a.WriteU32(c.S1 + 36, c.V0);
    c.RA = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = c.SP + 48;
}

/// <summary>
/// Writes the entry coordinates stored by func_800117A8_ee, and a second triple, into the four
/// 104-byte elements when the mode byte at object+0x5C is 2 or 3, then always calls func_8005605C
/// with the handle.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800118AC(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
    c.SP -= 0x48;
    a.WriteU32(c.SP + 60, c.S1);
    c.S1 = 0x1F800000;
    c.V1 = a.ReadU32(c.S1 + 164);
    a.WriteU32(c.SP + 64, c.RA);
    a.WriteU32(c.SP + 56, c.S0);
    c.A0 = a.ReadU8(c.V1 + 0x5C);
    c.S0 = a.ReadU32(c.V1 + 144);
    c.V0 = c.A0 - 2;
    // The unsigned test (mode - 2) < 2 is true only for modes 2 and 3, and any other mode skips
    // straight to func_8005605C.
    c.V0 = ((uint)c.V0 < (2u) ? 1u : 0u);
    if (c.V0 == 0)
    {
        c.V0 = c.A0 << 24;
    }
    else
    {
        c.V0 = c.A0 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        c.V1 = 3;
        if (c.V0 != c.V1)
        {
            c.A2 = 0;
        }
        else
        {
            c.A2 = 0;
            c.V0 = 0x800F0000;
            c.V1 = a.ReadU32(c.V0 - 9412);
            c.V0 = 4;
            c.A0 = c.SP + 32;
            a.WriteU16(c.SP + 32, (ushort)(c.V0));
            c.V1 = a.ReadU32(c.V1 + 1328);
            c.V0 = c.SP + 16;
            a.WriteU16(c.SP + 44, (ushort)(0));
            // In mode 3, func_8003B578 gets a block at SP+32 holding 4, the other object from
            // global+1328, 0 and a pointer to SP+16, and the loop below then reads SP+16, +20 and
            // +24.
            a.WriteU32(c.SP + 52, c.V0);
            a.WriteU32(c.SP + 40, c.V1);
            c.RA = 0x80011918;
            MediEvil_game.func_8003B578(c, m);
            c.A2 = 0;
        }
        c.T1 = a.ReadU32(c.S1 + 164);
        c.T0 = 0x80020000;
        c.A3 = c.T0 - 21328;
        c.A1 = c.S0;
        c.A0 = c.A2;
        // Runs four times. Element i at the handle's +32 plus i*104 receives the sign-extended
        // halfwords of slot i as words at +60, +64 and +68.
        while (true)
        {
            Interrupts.Poll(c, m);
            
            c.V0 = a.ReadU32(c.S0);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 4);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 60, (uint)(c.V1));
            c.V0 = a.ReadU32(c.S0);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 6);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 64, (uint)(c.V1));
            c.V0 = a.ReadU32(c.S0);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 8);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 68, (uint)(c.V1));
            // The mode byte is read again on each pass. In mode 2 the +92/+96/+100 words come from
            // the halfwords at 0x8001ACB0; otherwise they come from the stack words.
            c.V1 = (uint)(sbyte)a.ReadU8(c.T1 + 0x5C);
            c.V0 = 2;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = (uint)(short)a.ReadU16(c.T0 - 21328);
                c.V0 = c.A0 + c.V0;
                a.WriteU32(c.V0 + 92, (uint)(c.V1));
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = (uint)(short)a.ReadU16(c.A3 + 2);
                c.V0 = c.A0 + c.V0;
                a.WriteU32(c.V0 + 96, (uint)(c.V1));
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = (uint)(short)a.ReadU16(c.A3 + 4);
                c.V0 = c.A0 + c.V0;
            }
            else
            {
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = a.ReadU32(c.SP + 16);
                c.V0 = c.A0 + c.V0;
                a.WriteU32(c.V0 + 92, (uint)(c.V1));
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = a.ReadU32(c.SP + 20);
                c.V0 = c.A0 + c.V0;
                a.WriteU32(c.V0 + 96, (uint)(c.V1));
                c.V0 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 32);
                c.V1 = a.ReadU32(c.SP + 24);
                c.V0 = c.A0 + c.V0;
            }
            // This store completes the third word at +100 for whichever branch ran.
            a.WriteU32(c.V0 + 100, (uint)(c.V1));
            c.A1 = c.A1 + 8;
            c.A2 = c.A2 + 1;
            c.V0 = c.A2 < 4u ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.A0 + 104;
        }
        c.A0 = c.A0 + 104;
    }
    c.A0 = a.ReadU32(c.S0);
    c.RA = 0x80011A38;
    MediEvil_game.func_8005605C(c, m);
    c.RA = a.ReadU32(c.SP + 64);
    c.S1 = a.ReadU32(c.SP + 60);
    c.S0 = a.ReadU32(c.SP + 56);
    c.SP = c.SP + 72;
}

/// <summary>
/// Passes the handle at +0 of the record at object+144 to func_80056A18.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011A4C(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.SP = c.SP - 24;
    a.WriteU32(c.SP + 16, c.RA);
    c.V0 = a.ReadU32(c.V0 + 144);
    c.A0 = a.ReadU32(c.V0);
    c.RA = 0x80011A70;
    MediEvil_game.func_80056A18(c, m);
    c.RA = a.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

/// <summary>
/// Passes the handle to func_80057104. If the +36 value is not 0xFFFFFFFF, it also calls
/// func_8006820C(value, 1) and resets +36 to 0xFFFFFFFF.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011A80(CpuContext c, IMemory m)
{
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 164);
    c.SP = c.SP - 32;
    a.WriteU32(c.SP + 24, c.RA);
    a.WriteU32(c.SP + 20, c.S1);
    a.WriteU32(c.SP + 16, c.S0);
    c.S0 = a.ReadU32(c.V0 + 144);
    c.A0 = a.ReadU32(c.S0);
    c.S1 = uint.MaxValue;
    c.RA = 0x80011AAC;
    MediEvil_game.func_80057104(c, m);
    c.A0 = a.ReadU32(c.S0 + 36);
    // S1 holds the 0xFFFFFFFF marker because it is a saved register and keeps its value across the
    // preceding call.
    if (c.A0 != c.S1)
    {
        c.A1 = 1;
        c.RA = 0x80011AC4;
        MediEvil_game.func_8006820C(c, m);
        a.WriteU32(c.S0 + 36, (uint)(c.S1));
    }
    c.RA = a.ReadU32(c.SP + 24);
    c.S1 = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = c.SP + 32;
}

}
