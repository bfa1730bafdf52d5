/*
 * Routines that update a game object found through the pointer stored at 0x1F800000+164, using the
 * CPU context's register fields and memory accessed through PSMemory. Most functions push a frame,
 * save the callee-saved registers they use, and restore them before returning. func_800117F4_pd
 * and func_80011DB8_pd only restore and pop a frame, so their caller must already have built it.
 * The record at object offset 144 is shared: func_80011ABC_pd seeds its radii (+0, +2, +4) and its
 * angle steps (+16, +18, +20), and func_80011DCC advances the angles (+8, +10, +12) by those steps
 * and moves the object by the resulting offset. The signed byte at object offset 92 selects
 * per-type behavior in func_80011C98_pd and func_80011DCC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pd
{
    /// <summary>
    /// Steps a path record at S1 and moves the object toward it. The record holds a current index
    /// at +0, a value at +4, a counter at +8, a pointer at +12 to an array of 8-byte entries, and a
    /// handle at +16. The caller must supply S0 = 0x1F800000, S1 and S3, and must already have
    /// built a 64-byte frame with RA and S0–S4 saved at SP+40..60, because this method restores
    /// them and pops 64 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_pd(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.V0 = _m.ReadU32(c.S1);
        c.A2 = _m.ReadU32(c.S1 + 12);
        // Each entry is 8 bytes, so index 3 gives byte offset 24 into the array at +12.
        c.V0 = c.V0 << 3;
        c.S2 = c.A2 + c.V0;
        c.RA = 0x80011808;
        MediEvil_game.func_80023058(c, m);
        c.V1 = _m.ReadU32(c.S0 + 164);
        c.V0 = _m.ReadU32(c.V1 + 12);
        c.A0 = (uint)(short)_m.ReadU16(c.V0 + 24);
        c.V0 = _m.ReadU32(c.V1 + 44);
        c.V1 = _m.ReadU32(c.S2);
        // Absolute value without a branch: the mask is 0 or -1, and (x ^ mask) - mask yields |x|.
        // For example, -7 becomes 6 - (-1) = 7. The result S4 is kept for the threshold test
        // further down.
        c.V0 = c.V0 - c.A0;
        c.A0 = (uint)((int)c.V0 >> 31);
        c.V0 = c.V0 ^ c.A0;
        c.S4 = c.V0 - c.A0;
        // When the distance is at least the current entry's first word, the index is advanced.
        c.V1 = c.S4 < c.V1 ? 1u : 0;
        if (c.V1 == 0)
        {
            c.V0 = _m.ReadU32(c.S1);
            c.V1 = _m.ReadU32(c.S1 + 12);
            c.V0 = c.V0 + 1;
            _m.WriteU32(c.S1, c.V0);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            // An entry whose first word is 0xFFFF ends the path. Only in that case is the handle
            // released and the follow-up call made.
            c.V1 = _m.ReadU32(c.V0);
            c.V0 = 0xFFFF;
            if (c.V1 != c.V0)
            {
                c.S0 = 0xFFFFFFFF;
            }
            else
            {
                c.S0 = 0xFFFFFFFF;
                c.A0 = _m.ReadU32(c.S1 + 16);
                // 0xFFFFFFFF marks "no handle". Writing it back after the release keeps the
                // release from running again on a later call.
                if (c.A0 != c.S0)
                {
                    c.A1 = 1;
                    c.RA = 0x80011880;
                    MediEvil_game.func_8006820C(c, m);
                    _m.WriteU32(c.S1 + 16, c.S0);
                }
                // The fifth argument is passed on the stack at SP+16, so it is set to 0 before the
                // call.
                _m.WriteU32(c.SP + 16, 0);
                c.A0 = 0x88;
                c.A1 = 0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x8001189C;
                MediEvil_game.func_80066E28(c, m);
            }
        }
        // The entry is re-read because the index may have just been advanced.
        c.V0 = _m.ReadU32(c.S1);
        c.V1 = _m.ReadU32(c.S1 + 12);
        c.A1 = _m.ReadU32(c.S1 + 4);
        c.V0 = c.V0 << 3;
        c.S2 = c.V1 + c.V0;
        c.V0 = _m.ReadU32(c.S2 + 4);
        // V1 is the signed gap from the value at +4 to the entry's second word. Each call closes
        // at most 54000 (0xD2F0) of it in either direction. For example, a gap of 100000 adds
        // 54000, and a gap of 30000 adds 30000.
        c.V1 = c.V0 - c.A1;
        // A gap of zero or less skips this block; the negative case is handled below.
        if ((int)c.V1 <= 0)
        {
            c.V0 = 0xD2F0;
        }
        else
        {
            c.V0 = 0xD2F0;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                c.A0 = 0xD2F0;
            }
            c.V0 = c.A1 + c.A0;
            _m.WriteU32(c.S1 + 4, c.V0);
        }
        if ((int)c.V1 >= 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            // 0xFFFF0000 | 0x2D10 is -54000, the lower clamp. For example, a gap of -70000
            // subtracts 54000.
            c.V0 = 0xFFFF0000;
            c.V0 = c.V0 | 0x2D10;
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V1 = 0xFFFF0000;
                c.V1 = c.V1 | 0x2D10;
            }
            c.V0 = _m.ReadU32(c.S1 + 4);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.S1 + 4, c.V0);
            c.V0 = 0x1F800000;
        }
        c.A0 = _m.ReadU32(c.V0 + 164);
        c.A1 = _m.ReadU32(c.A0 + 36);
        // Builds a three-word vector at SP+24..32 from the object's words at +36, +40 and +44. The
        // third word is offset by the signed halfword at record +6.
        _m.WriteU32(c.SP + 24, c.A1);
        c.V0 = _m.ReadU32(c.A0 + 40);
        _m.WriteU32(c.SP + 28, c.V0);
        c.V1 = (uint)(short)_m.ReadU16(c.S1 + 6);
        c.V0 = _m.ReadU32(c.A0 + 44);
        c.V0 = c.V0 + c.V1;
        _m.WriteU32(c.SP + 32, c.V0);
        // Only a distance of at least 0x1645 takes this branch, and the byte at (obj+12)+6 must
        // also be zero.
        c.V0 = c.S4 < 0x1645 ? 1u : 0;
        if (c.V0 == 0)
        {
            c.V0 = _m.ReadU32(c.A0 + 12);
            c.V0 = _m.ReadU8(c.V0 + 6);
            if (c.V0 == 0)
            {
                c.V0 = _m.ReadU32(c.S1 + 8);
                // The counter at +8 is added to the first component and then grows by one per call
                // up to 8. The values go 0, 1, …, 8 and then stay at 8.
                c.V0 = c.A1 + c.V0;
                _m.WriteU32(c.SP + 24, c.V0);
                c.V0 = _m.ReadU32(c.S1 + 8);
                c.V1 = c.V0 + 1;
                c.V0 = (uint)((int)c.V1 < 9 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V1 = 8;
                }
                _m.WriteU32(c.S1 + 8, c.V1);
                c.A0 = c.A0 + 36;
                c.A1 = c.SP + 24;
                c.A2 = c.S3 + 64;
                c.A3 = 0;
                c.RA = 0x800119B0;
                MediEvil_game.func_8003B088(c, m);
            }
        }
        // Reloads the vector from the stack, since the call above was given its address.
        c.A0 = _m.ReadU32(c.SP + 24);
        c.A1 = _m.ReadU32(c.SP + 28);
        c.A2 = _m.ReadU32(c.SP + 32);
        c.A3 = 0;
        c.RA = 0x800119C4;
        MediEvil_game.func_800485EC(c, m);
        c.A1 = c.S3 + 64;
        // S0 is set back to the base address here, because the path branch above may have left it
        // at 0xFFFFFFFF.
        c.S0 = 0x1F800000;
        c.A0 = _m.ReadU32(c.S0 + 164);
        c.A2 = c.S3 + 148;
        c.A0 = c.A0 + 16;
        c.RA = 0x800119DC;
        MediEvil_game.func_8003BF2C(c, m);
        // Signed division by 31 using a multiply-high: the constant 0x84210843, adding back the
        // dividend, >>4, and a sign correction. For example, a value at +4 of 54000, shifted left
        // by 8, is 13824000; divided by 31 that gives 445935, and >>16 leaves 6, which is stored
        // as a halfword at (obj+116)+38.
        c.V0 = 0x84210000;
        c.V1 = _m.ReadU32(c.S1 + 4);
        c.V0 = c.V0 | 0x843;
        c.V1 = c.V1 << 8;
        long l80017B34 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)l80017B34;
        c.HI = (uint)(l80017B34 >> 32);
        c.A0 = _m.ReadU32(c.S0 + 164);
        c.T0 = c.HI;
        c.V0 = c.T0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 4);
        c.V1 = (uint)((int)c.V1 >> 31);
        c.V0 = c.V0 - c.V1;
        c.V1 = _m.ReadU32(c.A0 + 116);
        c.V0 = (uint)((int)c.V0 >> 16);
        _m.WriteU16(c.V1 + 38, (ushort)c.V0);
        c.RA = 0x80011A18;
        MediEvil_game.func_800A43B8(c, m);
        // The second call runs only when the low two bits of the returned value are zero.
        c.V0 = c.V0 & 3;
        if (c.V0 != 0)
        {
            c.A0 = 5;
        }
        else
        {
            c.A0 = 5;
            c.A1 = _m.ReadU32(c.S0 + 164);
            c.A1 = c.A1 + 36;
            c.RA = 0x80011A30;
            MediEvil_game.func_80023058(c, m);
        }
        c.RA = _m.ReadU32(c.SP + 60);
        c.S4 = _m.ReadU32(c.SP + 56);
        c.S3 = _m.ReadU32(c.SP + 52);
        c.S2 = _m.ReadU32(c.SP + 48);
        c.S1 = _m.ReadU32(c.SP + 44);
        c.S0 = _m.ReadU32(c.SP + 40);
        // Returns 0 in V0 after restoring the caller-built frame.
        c.V0 = 0;
        c.SP = (uint)(c.SP + 64);
        return;
    }

    /// <summary>
    /// Takes the object's record at offset 144, releases the handle at its +16 if one is set (not
    /// 0xFFFFFFFF), and clears it. It then calls func_8004847C with the object and 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011A54(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        _m.WriteU32(c.SP + 24, c.S2);
        c.S2 = 0x1F800000;
        c.V0 = _m.ReadU32(c.S2 + 164);
        _m.WriteU32(c.SP + 28, c.RA);
        _m.WriteU32(c.SP + 20, c.S1);
        _m.WriteU32(c.SP + 16, c.S0);
        c.S0 = _m.ReadU32(c.V0 + 144);
        c.A0 = _m.ReadU32(c.S0 + 16);
        c.S1 = 0xFFFFFFFF;
        if (c.A0 != c.S1)
        {
            c.A1 = 1;
            c.RA = 0x80011A90;
            MediEvil_game.func_8006820C(c, m);
            _m.WriteU32(c.S0 + 16, c.S1);
        }
        c.A0 = _m.ReadU32(c.S2 + 164);
        c.A1 = 3;
        c.RA = 0x80011AA0;
        MediEvil_game.func_8004847C(c, m);
        c.RA = _m.ReadU32(c.SP + 28);
        c.S2 = _m.ReadU32(c.SP + 24);
        c.S1 = _m.ReadU32(c.SP + 20);
        c.S0 = _m.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = (uint)(c.SP + 32);
        return;
    }

    /// <summary>
    /// Initializes state for the object. It sets obj+98, fills the block at obj+140 from fields of
    /// the record at obj+8, lowers a word under obj+128, and seeds the record at obj+144 with radii
    /// and random angle steps. The steps at +16..+20 are what func_80011DCC later adds to the
    /// angles each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011ABC_pd(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        _m.WriteU32(c.SP + 20, c.S1);
        c.S1 = 0x1F800000;
        c.V0 = _m.ReadU32(c.S1 + 164);
        _m.WriteU32(c.SP + 28, c.RA);
        _m.WriteU32(c.SP + 24, c.S2);
        _m.WriteU32(c.SP + 16, c.S0);
        c.S2 = _m.ReadU32(c.V0 + 8);
        c.S0 = _m.ReadU32(c.V0 + 144);
        c.RA = 0x80011AE8;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 0x80011AF4;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 0x80011AFC;
        MediEvil_game.func_800A43B8(c, m);
        // Signed remainder modulo 150. The multiply-high by 0x1B4E81B5, >>4 and sign correction
        // give q = v/150, and the shifts then form q*150 as q*5*15*2. For example, 400 gives q = 2
        // and a remainder of 100, which is stored at obj+98.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        long l80017C1C = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)l80017C1C;
        c.HI = (uint)(l80017C1C >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = _m.ReadU32(c.S1 + 164);
        c.A0 = c.A0 << 1;
        c.A1 = _m.ReadU32(c.V1 + 140);
        c.V0 = c.V0 - c.A0;
        _m.WriteU16(c.V1 + 98, (ushort)c.V0);
        _m.WriteU32(c.A1 + 24, 0);
        c.V0 = _m.ReadU32(c.V1 + 140);
        _m.WriteU32(c.V0 + 0x04, 0);
        _m.WriteU32(c.V0 + 0x0, 0);
        c.A1 = _m.ReadU32(c.V1 + 140);
        c.A0 = _m.ReadU8(c.S2 + 0x5B);
        c.A1 = c.A1 + 28;
        c.RA = 0x80011B60;
        MediEvil_game.func_80068788(c, m);
        c.A2 = _m.ReadU32(c.S1 + 164);
        c.V1 = _m.ReadU32(c.A2 + 140);
        c.V0 = 0x20;
        _m.WriteU32(c.V1 + 40, c.V0);
        c.V0 = _m.ReadU32(c.A2 + 140);
        c.A1 = 0x800E0000;
        _m.WriteU32(c.V0 + 44, 0);
        c.V1 = _m.ReadU32(c.A2 + 140);
        c.V0 = _m.ReadU32(c.S2 + 100);
        c.A1 = c.A1 + 0x11E0;
        _m.WriteU32(c.V1 + 48, c.V0);
        c.V1 = _m.ReadU32(c.A2 + 140);
        c.V0 = 0xF424;
        _m.WriteU32(c.V1 + 52, c.V0);
        // Builds a table index as (h << 1) & 0x3FFC, which equals ((h >> 1) & 0xFFF) * 4, the same
        // 4-byte stride that func_80011DCC uses into the table at 0x800E11E0. For example, h =
        // 0x2000 wraps to index 0.
        c.V1 = _m.ReadU16(c.S2 + 94);
        c.V0 = _m.ReadU16(c.S2 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = _m.ReadU16(c.V0);
        c.V0 = _m.ReadU16(c.V1);
        c.V1 = _m.ReadU32(c.A2 + 140);
        // Packs the halfword looked up from +96 into the high 16 bits and the one from +94 into
        // the low 16 bits.
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x1100000;
        _m.WriteU32(c.V1 + 56, c.V0);
        c.V0 = _m.ReadU16(c.S2 + 98);
        c.V1 = _m.ReadU32(c.A2 + 140);
        c.V0 = c.V0 | c.A0;
        _m.WriteU32(c.V1 + 60, c.V0);
        c.V1 = _m.ReadU32(c.A2 + 140);
        c.V0 = _m.ReadU8(c.S2 + 90);
        _m.WriteU32(c.V1 + 64, c.V0);
        c.V0 = _m.ReadU32(c.A2 + 140);
        _m.WriteU32(c.V0 + 68, 0);
        c.A0 = _m.ReadU32(c.A2 + 128);
        c.V0 = _m.ReadU32(c.A0 + 52);
        // Adding 0xFED40000 subtracts 0x12C0000 from the word at +52 under obj+128, with
        // wrap-around.
        c.V1 = 0xFED40000;
        c.V0 = c.V0 + c.V1;
        c.V1 = 10;
        _m.WriteU32(c.A0 + 52, c.V0);
        c.V0 = 20;
        // Radii are set to 10, 20 and 10, and the angles at +8, +10 and +12 start at 0.
        _m.WriteU16(c.S0, (ushort)c.V1);
        _m.WriteU16(c.S0 + 2, (ushort)c.V0);
        _m.WriteU16(c.S0 + 4, (ushort)c.V1);
        _m.WriteU16(c.S0 + 8, 0);
        _m.WriteU16(c.S0 + 10, 0);
        _m.WriteU16(c.S0 + 12, 0);
        c.RA = 0x80011C40;
        MediEvil_game.func_800A43B8(c, m);
        // Each step is masked to 0..127, so an angle advances by at most 127 of 4096 per call.
        c.V0 = c.V0 & 0x7F;
        _m.WriteU16(c.S0 + 16, (ushort)c.V0);
        c.RA = 0x80011C4C;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x7F;
        _m.WriteU16(c.S0 + 18, (ushort)c.V0);
        c.RA = 0x80011C58;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = 2;
        // 0x80010000 + 15052 is 0x80013ACC, the same address that func_80011FA4 passes when its
        // flag is set.
        c.A1 = 0x80010000;
        c.A1 = c.A1 + 15052;
        c.V0 = c.V0 & 0x7F;
        c.A2 = 6;
        _m.WriteU16(c.S0 + 20, (ushort)c.V0);
        c.RA = 0x80011C74;
        MediEvil_game.func_8004B54C(c, m);
        c.A0 = 0x8D;
        c.A1 = 0;
        c.RA = 0x80011C80;
        MediEvil_game.func_80048548(c, m);
        c.RA = _m.ReadU32(c.SP + 28);
        c.S2 = _m.ReadU32(c.SP + 24);
        c.S1 = _m.ReadU32(c.SP + 20);
        c.S0 = _m.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 32);
        return;
    }

    /// <summary>
    /// Chooses a value for obj+98 from the signed type byte at obj+92. Type 5 instead writes 2 to
    /// byte +26 of the record at obj+144, and type 11 instead clears bits 6 and 7 of the word at
    /// obj+80. Type 15 sets obj+98 to 90, type 2 takes a remainder modulo 600, and any other type
    /// takes a remainder modulo 150. In every case the word at (obj+140)+24 is then cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011C98_pd(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        _m.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.A0 = _m.ReadU32(c.S0 + 164);
        c.V0 = 5;
        _m.WriteU32(c.SP + 20, c.RA);
        c.V1 = (uint)(sbyte)_m.ReadU8(c.A0 + 92);
        c.A1 = _m.ReadU32(c.A0 + 144);
        // Set by the branches that fall through to the modulo-150 default below.
        bool useDefault = false;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            c.V0 = 2;
            _m.WriteU8(c.A1 + 26, (byte)c.V0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 2;
                if (c.V1 == c.V0)
                {
                    c.RA = 0x80011CFC;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = 0x1B4E0000;
                    c.V1 = c.V1 | 0x81B5;
                    long l80011D08 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)l80011D08;
                    c.HI = (uint)(l80011D08 >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.A2 = c.HI;
                    // A shift of 6 instead of 4 makes the divisor 600, and q*5*15*8 forms q*600.
                    // For example, 1300 gives q = 2 and a remainder of 100.
                    c.A0 = (uint)((int)c.A2 >> 6);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = c.A0 << 2;
                    c.V1 = c.V1 + c.A0;
                    c.A0 = c.V1 << 4;
                    c.A0 = c.A0 - c.V1;
                    c.V1 = _m.ReadU32(c.S0 + 164);
                    c.A0 = c.A0 << 3;
                    c.V0 = c.V0 - c.A0;
                    _m.WriteU16(c.V1 + 98, (ushort)c.V0);
                }
                else
                {
                    useDefault = true;
                }
            }
            else
            {
                c.V0 = 2;
                c.V0 = 0xB;
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xF;
                    c.V0 = _m.ReadU32(c.A0 + 80);
                    // The mask 0xFFFFFF3F keeps every bit except bits 6 and 7.
                    c.V1 = 0xFFFFFF3F;
                    c.V0 = c.V0 & c.V1;
                    _m.WriteU32(c.A0 + 80, c.V0);
                }
                else
                {
                    c.V0 = 0xF;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 90;
                        _m.WriteU16(c.A0 + 98, (ushort)c.V0);
                    }
                    else
                    {
                        c.V0 = 90;
                        useDefault = true;
                    }
                }
            }
        }
        if (useDefault)
        {
            c.RA = 0x80011D64;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 0x1B4E0000;
            c.V1 = c.V1 | 0x81B5;
            long l80011D2C = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)l80011D2C;
            c.HI = (uint)(l80011D2C >> 32);
            c.A1 = 0x1F800000;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = _m.ReadU32(c.A1 + 164);
            c.V0 = c.V0 - c.A0;
            _m.WriteU16(c.V1 + 98, (ushort)c.V0);
        }
        c.V0 = 0x1F800000;
        c.V0 = _m.ReadU32(c.V0 + 164);
        c.V0 = _m.ReadU32(c.V0 + 140);
        _m.WriteU32(c.V0 + 24, 0);
        c.RA = _m.ReadU32(c.SP + 20);
        c.S0 = _m.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Runs only the closing steps of func_80011C98_pd. It expects V0 to point at the block to
    /// clear and a 24-byte frame with S0 at SP+16 and RA at SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DB8_pd(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        _m.WriteU32(c.V0 + 24, 0);
        c.RA = _m.ReadU32(c.SP + 20);
        c.S0 = _m.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        return;
    }

    /// <summary>
    /// Unless the type byte at obj+92 is 11, advances the three angles of the record at obj+144 and
    /// turns them into an offset. It adds that offset to the object's +36/+40/+44, calls
    /// func_8003B394 once per item, and then calls func_800A292C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011DCC(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.SP = (uint)(c.SP - 48);
        _m.WriteU32(c.SP + 36, c.S1);
        c.S1 = 0x1F800000;
        c.A2 = _m.ReadU32(c.S1 + 164);
        c.V1 = 0xB;
        _m.WriteU32(c.SP + 40, c.RA);
        _m.WriteU32(c.SP + 32, c.S0);
        c.V0 = (uint)(sbyte)_m.ReadU8(c.A2 + 92);
        c.A1 = _m.ReadU32(c.A2 + 144);
        if (c.V0 != c.V1)
        {
            c.V0 = _m.ReadU16(c.A1 + 8);
            c.V1 = _m.ReadU16(c.A1 + 16);
            c.A0 = _m.ReadU16(c.A1 + 18);
            c.V0 = c.V0 + c.V1;
            c.V1 = _m.ReadU16(c.A1 + 10);
            // Angles wrap at 4096. For example, an angle of 4090 with a step of 10 becomes 4100 &
            // 0xFFF = 4.
            c.V0 = c.V0 & 0xFFF;
            _m.WriteU16(c.A1 + 8, (ushort)c.V0);
            c.V0 = _m.ReadU16(c.A1 + 12);
            c.V1 = c.V1 + c.A0;
            c.A0 = _m.ReadU16(c.A1 + 20);
            c.V1 = c.V1 & 0xFFF;
            _m.WriteU16(c.A1 + 10, (ushort)c.V1);
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 0);
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 & 0xFFF;
            c.A0 = 0x800E0000;
            _m.WriteU16(c.A1 + 12, (ushort)c.V0);
            c.V0 = _m.ReadU16(c.A1 + 8);
            c.A0 = c.A0 + 0x11E0;
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            // Each component is the signed radius times the table halfword at 0x800E11E0 +
            // angle*4, arithmetic-shifted right by 12. For example, a radius of 10 and a table
            // value of 4096 give 10.
            c.V0 = (uint)(short)_m.ReadU16(c.V0);
            long l11E8C = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)l11E8C;
            c.HI = (uint)(l11E8C >> 32);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.A3 >> 12);
            _m.WriteU32(c.SP + 16, c.V0);
            c.V0 = _m.ReadU16(c.A1 + 10);
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 2);
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(short)_m.ReadU16(c.V0);
            long l11EB8 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)l11EB8;
            c.HI = (uint)(l11EB8 >> 32);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.A3 >> 12);
            _m.WriteU32(c.SP + 20, c.V0);
            c.V0 = _m.ReadU16(c.A1 + 12);
            c.V1 = (uint)(short)_m.ReadU16(c.A1 + 4);
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(short)_m.ReadU16(c.V0);
            long l11EE4 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)l11EE4;
            c.HI = (uint)(l11EE4 >> 32);
            c.A1 = c.SP + 16;
            // The vector at SP+16 is passed as both the input and the output, so the call works on
            // it in place before it is added to the position.
            c.A0 = c.A2 + 16;
            c.A2 = c.A1;
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.A3 >> 12);
            _m.WriteU32(c.SP + 24, c.V0);
            c.RA = 0x80011ED0;
            MediEvil_game.func_800A65F8(c, m);
            c.A0 = _m.ReadU32(c.S1 + 164);
            c.V1 = _m.ReadU32(c.SP + 16);
            c.V0 = _m.ReadU32(c.A0 + 36);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 36, c.V0);
            c.V0 = _m.ReadU32(c.A0 + 40);
            c.V1 = _m.ReadU32(c.SP + 20);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 40, c.V0);
            c.V0 = _m.ReadU32(c.A0 + 44);
            c.V1 = _m.ReadU32(c.SP + 24);
            c.A1 = _m.ReadU32(c.A0 + 124);
            c.V0 = c.V0 + c.V1;
            _m.WriteU32(c.A0 + 44, c.V0);
            c.V0 = _m.ReadU16(c.A1 + 48);
            // The item count is the halfword at (obj+124)+48. A count of zero skips the loop.
            if (c.V0 == 0)
            {
                c.S0 = 0;
            }
            else
            {
                c.S0 = 0;
                c.A1 = c.S0 & 0xFFFF;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = _m.ReadU32(c.S1 + 164);
                    c.A2 = 1;
                    c.RA = 0x80011F30;
                    // The call gets the object, the item index in A1 (masked to 16 bits), and 1.
                    // The count is re-read each pass, so the loop follows any change the call
                    // makes to it.
                    MediEvil_game.func_8003B394(c, m);
                    c.V0 = _m.ReadU32(c.S1 + 164);
                    c.V0 = _m.ReadU32(c.V0 + 124);
                    c.V0 = _m.ReadU16(c.V0 + 48);
                    c.S0 = c.S0 + 1;
                    c.V0 = c.S0 < c.V0 ? 1u : 0;
                    if (c.V0 == 0) break;
                    c.A1 = c.S0 & 0xFFFF;
                }
                c.A1 = c.S0 & 0xFFFF;
            }
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(c.V0 + 164);
            c.V0 = _m.ReadU32(c.A0 + 116);
            c.V0 = _m.ReadU32(c.V0 + 4);
            c.V1 = _m.ReadU32(c.V0 + 32);
            c.V0 = 0xFFFFFFFF;
            // Writes 0xFFFF into the halfword at +12 of the structure reached through (obj+116)+4
            // and then +32.
            _m.WriteU16(c.V1 + 12, (ushort)c.V0);
            c.V0 = _m.ReadU32(c.A0 + 116);
            c.A0 = _m.ReadU32(c.V0 + 4);
            c.RA = 0x80011F90;
            MediEvil_game.func_800A292C(c, m);
        }
        c.RA = _m.ReadU32(c.SP + 40);
        c.S1 = _m.ReadU32(c.SP + 36);
        c.S0 = _m.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
        return;
    }

    /// <summary>
    /// Acts only when the byte pointed to by obj+132 equals 3. It passes one of two addresses to
    /// func_8004B54C, chosen by the byte flag at +25 of the record at obj+144, and then flips that
    /// flag. Repeated calls therefore alternate the two addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011FA4(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = _m.ReadU32(c.V0 + 164);
        c.SP = (uint)(c.SP - 24);
        _m.WriteU32(c.SP + 20, c.RA);
        _m.WriteU32(c.SP + 16, c.S0);
        c.V0 = _m.ReadU32(c.V1 + 132);
        c.A0 = 3;
        c.V0 = _m.ReadU8(c.V0);
        c.S0 = _m.ReadU32(c.V1 + 144);
        if (c.V0 == c.A0)
        {
            c.V0 = _m.ReadU8(c.S0 + 25);
            if (c.V0 == 0)
            {
                c.A0 = 2;
                c.A1 = 0x800F0000;
                // 0x800F0000 - 10556 is 0x800ED6C4, used while the flag is 0. When the flag is 1
                // the address is 0x80013ACC.
                c.A1 = c.A1 - 10556;
            }
            else
            {
                c.A0 = 2;
                c.A1 = 0x80010000;
                c.A1 = c.A1 + 15052;
            }
            c.A2 = 6;
            c.RA = 0x80011FFC;
            MediEvil_game.func_8004B54C(c, m);
            c.V0 = _m.ReadU8(c.S0 + 25);
            // XOR with 1 toggles the flag between 0 and 1. Any other value only has its low bit
            // flipped.
            c.V0 = c.V0 ^ 1;
            _m.WriteU8(c.S0 + 25, (byte)c.V0);
        }
        c.RA = _m.ReadU32(c.SP + 20);
        c.S0 = _m.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        return;
    }
}
