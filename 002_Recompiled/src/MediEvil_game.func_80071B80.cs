/*
 * Reads three signed 16-bit values from a record stream at S2+160, stores them as 16.16 words at
 * S5+16..24, and advances the stream by S6 eight-byte entries; a nonzero S6 hands off to
 * func_80071808 straight away. Otherwise it moves two 44-byte entries toward their targets under
 * one of three arrival modes, builds a 32-byte transform at SP+72 through several helper calls,
 * and loads it into GTE control registers 0..7. With that transform it refreshes and offsets a
 * working vertex array, then walks a face stream of triangle and quad groups. For each face it
 * projects the vertices, drops faces wholly off one screen edge or wholly unlit, clamps depths,
 * shades each vertex and writes a primitive record linked into list slot 1 or 2 of the slot table.
 * The output pointer in the scratch word at 528482304+16 is read before face emission and written
 * back after it, two fixed records are linked into the same slots, and the saved registers are
 * restored from the 240-byte frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071B80(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m;
        // The record pointer at S2+160 is read again before each field, but it only changes at the
        // write further down, so all three fields come from the same record. Each signed halfword
        // at +2, +4 and +6 is shifted left 16 into a 16.16 value; for example 3 becomes 196608 and
        // -1 becomes 0xFFFF0000.
        c.V0 = mem.ReadU32(c.S2 + 160);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
        c.V1 = mem.ReadU32(c.S2 + 160);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S5 + 16, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 4);
        c.V1 = mem.ReadU32(c.S2 + 160);
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.S5 + 20, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 6);
        // The halfword at S5+32 is set to 2 together with the three coordinates, and this happens
        // on both the early-return path and the full path.
        c.V0 = 2;
        mem.WriteU16(c.S5 + 32, (ushort)c.V0);
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S5 + 24, c.V1);
        // The stream pointer moves on by S6 entries of 8 bytes each; S6 = 3 moves it 24 bytes.
        // With S6 zero it stays where it is and the full path below runs.
        c.V0 = mem.ReadU32(c.S2 + 160);
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;
        // A nonzero S6 stores the advanced pointer and continues in func_80071808, returning
        // without touching SP or any saved register. The register restore at the end of this
        // method only runs on the S6 == 0 path.
        if (c.S6 != 0u) {
            mem.WriteU32(c.S2 + 160, c.V0);
            func_80071808(c, m);
            return;
        }
        mem.WriteU32(c.S2 + 160, c.V0);
        // From here S2 is the entry index 0..1 and no longer the stream base. S3 points at an
        // entry's current X,Y,Z words and S0 sits 8 bytes in, so the target is at S0+8..16, the
        // mode halfword at S0+24, the mode parameter p at S0+26, the speed cap at S0+28 and the
        // 16.16 speed at S0+32.
        c.S2 = 0;
        c.V0 = 2148466688;
        c.S3 = c.V0 + 4232;
        c.S0 = c.S3 + 8;
        // These stack words are read as per-entry offset vectors at SP+40+16*index: entry 0 uses
        // SP+40..48 and entry 1 uses SP+56..64. SP+56 and SP+60 are also subtracted from the S5
        // vector later.
        mem.WriteU32(c.SP + 44, 0u);
        mem.WriteU32(c.SP + 48, 0u);
        mem.WriteU32(c.SP + 56, 0u);
        mem.WriteU32(c.SP + 60, 0u);
        mem.WriteU32(c.SP + 64, 0u);
        // Handles entry 0 and then entry 1. An entry whose mode halfword is 0 is idle, so its
        // position, speed and mode are left untouched.
        while (true) {
            // Interrupts.Poll runs once on every pass of each loop in this method.
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.S0 + 24);
            if (c.V0 == 0u) {
                c.V0 = c.S2 << 4;
            }
            else
            {
                // A1 selects this entry's offset vector. Each axis delta is (target + offset -
                // current) shifted right 16 arithmetically, which gives whole units; target
                // 0x000A0000, offset 0 and current 0x00040000 yield 6.
                c.V0 = c.S2 << 4;
                c.A1 = c.SP + 40;
                c.A1 = c.A1 + c.V0;
                c.V0 = mem.ReadU32(c.S0 + 8);
                c.V1 = mem.ReadU32(c.A1);
                c.A0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The 64-bit product fills HI:LO the way the CPU multiply does; only LO is used,
                // as this axis's squared delta.
                long sqX = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(sqX); c.HI = (uint)(sqX >> 32);
                // The whole-unit deltas are kept at SP+24, 28 and 32 as a three-word vector, which
                // the helper calls and the step code below work on.
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12);
                c.V1 = mem.ReadU32(c.A1 + 4);
                c.A0 = mem.ReadU32(c.S0 - 4);
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                long sqY = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(sqY); c.HI = (uint)(sqY >> 32);
                mem.WriteU32(c.SP + 28, c.V0);
                c.V1 = mem.ReadU32(c.A1 + 8);
                c.V0 = mem.ReadU32(c.S0 + 16);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                long sqZ = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)(sqZ); c.HI = (uint)(sqZ >> 32);
                mem.WriteU32(c.SP + 32, c.V0);
                // A0 = dx*dx + dy*dy + dz*dz; deltas (3,4,0) give 25. func_8009B1AC receives this
                // sum, and its V0 result is kept in S1 as the entry's distance value for the mode
                // tests.
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                // RA is loaded before each call with the address that follows the call site, which
                // is the return point a callee sees.
                c.RA = 0x80071E18;
                func_8009B1AC(c, m);
                // func_800A4B9C gets SP+24 as both A0 and A1, so it reads and rewrites the delta
                // vector in place. The step calculation later multiplies whatever it leaves there
                // by the speed.
                c.A0 = c.SP + 24;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 0x80071E28;
                func_800A4B9C(c, m);
                // The mode is read again after the calls. Mode 2 skips this block and reaches the
                // divide test after it, mode 1 goes to ModeOne and mode 3 to ModeThree. Any other
                // nonzero mode reaches ClampSpeed with A0 = 0, which stores speed 0 and adds a
                // zero step.
                c.V1 = mem.ReadU16(c.S0 + 24);
                c.V0 = 2;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 1;
                    }
                    else
                    {
                        c.V0 = 1;
                        if (c.V1 == c.V0) {
                            c.A0 = 0;
                            goto ModeOne;
                        }
                        c.A0 = 0;
                        goto ClampSpeed;
                    }
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        c.A0 = 0;
                        goto ModeThree;
                    }
                    c.A0 = 0;
                    goto ClampSpeed;
                    // Mode 1: a stored speed of 0 restarts at 65536, which is 1.0 in 16.16.
                    // Otherwise the speed grows by (p+1)/p, so 65536 with p = 3 gives 262144/3 =
                    // 87381. With p = 0 the divide is skipped and LO still holds speed*1, so the
                    // speed stays the same.
                    ModeOne:
                    c.A0 = mem.ReadU32(c.S0 + 32);
                    if (c.A0 == 0u) {
                        c.A0 = 65536;
                    }
                    else
                    {
                        c.V0 = mem.ReadU16(c.S0 + 26);
                        c.V1 = c.V0 + 1;
                        long scaled = (long)(int)c.A0 * (long)(int)c.V1;
                        c.LO = (uint)(scaled); c.HI = (uint)(scaled >> 32);
                        c.V1 = c.LO;
                        if (c.V0 != 0u) {
                            // This matches the CPU's signed divide of int.MinValue by -1, which
                            // gives LO = int.MinValue and HI = 0, where C# division would throw
                            // OverflowException.
                            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                    }
                    // Arrival test: the distance in S1 is shifted into 16.16 and compared,
                    // unsigned, with the new speed. When the speed is larger the mode is cleared
                    // to 0, yet the position still takes this frame's step through ClampSpeed.
                    c.V0 = c.S1 << 16;
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto ClampSpeed;
                    }
                    mem.WriteU16(c.S0 + 24, (ushort)0);
                    goto ClampSpeed;
                }
                // Mode 2: speed = (distance << 16) / p, unsigned. Distance 10 with p = 4 gives
                // 163840, which is 2.5. With p = 0 the divide is skipped and A0 takes whatever LO
                // already holds.
                c.V1 = mem.ReadU16(c.S0 + 26);
                c.V0 = c.S1 << 16;
                if (c.V1 != 0u) {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                // A quotient above 65535 keeps moving at that speed. A quotient of 65535 or less,
                // such as distance 1 with p = 4 giving 16384, falls through to the snap below.
                c.V0 = 65535u;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u) {
                    goto ClampSpeed;
                }
                // The snap copies the raw target words into the current position without adding
                // the offset vector, clears the mode and leaves A0 = 0, so the stored speed
                // becomes 0.
                c.V0 = mem.ReadU32(c.S0 + 8);
                mem.WriteU16(c.S0 + 24, (ushort)0);
                mem.WriteU32(c.S3, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 12);
                c.V1 = mem.ReadU32(c.S0 + 16);
                c.A0 = 0;
                mem.WriteU32(c.S0 - 4, c.V0);
                mem.WriteU32(c.S0, c.V1);
                goto ClampSpeed;
                // Mode 3: when the distance is below p (unsigned) the mode is cleared and A0 takes
                // the raw, unshifted distance. Otherwise the code below sets a constant speed of p
                // whole units.
                ModeThree:
                c.V1 = mem.ReadU16(c.S0 + 26);
                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    mem.WriteU16(c.S0 + 24, (ushort)0);
                    goto ClampSpeed;
                }
                // With p = 5 this gives 327680, so the entry moves 5 units' worth of direction
                // each call until the distance drops below p.
                c.A0 = c.V1 << 16;
                // Caps the whole-unit part of the speed at the halfword at S0+28 using a signed
                // compare; a cap of 4 turns 6.5 (425984) into 262144. The capped value is stored
                // back, so mode 1 on the next call grows from it.
                ClampSpeed:
                c.V1 = mem.ReadU16(c.S0 + 28);
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.V1 << 16;
                }
                mem.WriteU32(c.S0 + 32, c.A0);
                // Each axis step is the direction component times the whole speed units, shifted
                // left 4. Component 100 with speed 3 gives 300 << 4 = 4800, which is added to the
                // 16.16 current position.
                c.V0 = mem.ReadU32(c.SP + 24);
                c.V1 = (uint)((int)c.A0 >> 16);
                long stepX = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(stepX); c.HI = (uint)(stepX >> 32);
                c.A3 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 28);
                long stepY = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(stepY); c.HI = (uint)(stepY >> 32);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 32);
                long stepZ = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)(stepZ); c.HI = (uint)(stepZ >> 32);
                // The scaled steps overwrite the vector at SP+24..32 before being added, so after
                // the loop that vector holds the last active entry's step instead of its deltas.
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                mem.WriteU32(c.SP + 24, c.V1);
                mem.WriteU32(c.SP + 28, c.V0);
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                mem.WriteU32(c.SP + 32, c.V0);
                c.V0 = mem.ReadU32(c.S3);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S3, c.V0);
                c.V0 = mem.ReadU32(c.S0 - 4);
                c.V1 = mem.ReadU32(c.SP + 28);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 - 4, c.V0);
                c.V0 = mem.ReadU32(c.S0);
                c.V1 = mem.ReadU32(c.SP + 32);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0, c.V0);
            }
            // Entries are 44 bytes apart, and S3 moves in step with S0. The loop ends after index
            // 1; S3 is bumped once more afterwards, but it is reassigned before its next use.
            c.S2 = c.S2 + 1;
            c.S0 = c.S0 + 44;
            c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S3 = c.S3 + 44;
        }
        c.S3 = c.S3 + 44;
        // The halfwords at S4+2, +6 and +10 are masked to 0..4095, so 4096 wraps to 0 and -1
        // becomes 4095. They are passed at SP+16 to func_800A7A3C, with SP+72 as its second
        // argument; SP+72 later supplies the eight words loaded into the GTE.
        c.A0 = c.SP + 16;
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2);
        c.A1 = c.SP + 72;
        c.V0 = c.V0 & 4095u;
        mem.WriteU16(c.SP + 16, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S4 + 6);
        c.V1 = (uint)(short)mem.ReadU16(c.S4 + 10);
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 & 4095u;
        mem.WriteU16(c.SP + 18, (ushort)c.V0);
        mem.WriteU16(c.SP + 20, (ushort)c.V1);
        c.RA = 0x80071FFC;
        func_800A7A3C(c, m);
        // Builds a vector at SP+16 from the record that word +124 of the object at GP+1504 points
        // to. Each halfword at +16, +22 and +28 is sign-extended, multiplied by (the signed
        // halfword at S5+10 + 1000) and shifted right 12; 4096 with S5+10 = 0 gives 1000. The raw
        // halfword stores in between are overwritten before use.
        c.A2 = mem.ReadU32(c.GP + 1504);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 16);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        long scaleX = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(scaleX); c.HI = (uint)(scaleX >> 32);
        mem.WriteU16(c.SP + 16, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 22);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        long scaleY = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(scaleY); c.HI = (uint)(scaleY >> 32);
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.A0 = mem.ReadU16(c.V0 + 28);
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 10);
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        long scaleZ = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)(scaleZ); c.HI = (uint)(scaleZ >> 32);
        mem.WriteU16(c.SP + 20, (ushort)c.A0);
        // Only the low 16 bits of each result are stored. The additions of the halfwords at +32,
        // +36, +40 and the subtractions of those at +116, +120, +124 that follow therefore wrap as
        // 16-bit values.
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 32);
        c.V1 = c.V1 + c.V0;
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 36);
        c.A0 = c.A0 + c.V0;
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 40);
        c.A1 = c.A1 + c.V0;
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 116);
        c.V1 = c.V1 - c.V0;
        mem.WriteU16(c.SP + 16, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 120);
        c.A0 = c.A0 - c.V0;
        mem.WriteU16(c.SP + 18, (ushort)c.A0);
        c.V0 = mem.ReadU32(c.A2 + 124);
        c.V0 = mem.ReadU16(c.V0 + 124);
        c.A1 = c.A1 - c.V0;
        mem.WriteU16(c.SP + 20, (ushort)c.A1);
        // Bit 2097152 of word +20 in the object at GP+1136 picks the path. Both paths call
        // func_800A45E8 with (GP+1140 object)+16 and SP+160. When the bit is set, func_800A4F4C
        // also gets (GP+1136 object)+116 and SP+160 before the shared step.
        c.V0 = mem.ReadU32(c.GP + 1136);
        c.V0 = mem.ReadU32(c.V0 + 20);
        c.V1 = 2097152u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u)
        {
            c.S0 = c.SP + 160;
        }
        else
        {
            c.S0 = c.SP + 160;
            c.A0 = mem.ReadU32(c.GP + 1140);
            c.A1 = c.S0;
            c.A0 = c.A0 + 16;
            c.RA = 0x80072150;
            func_800A45E8(c, m);
            c.A0 = mem.ReadU32(c.GP + 1136);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116;
            c.RA = 0x80072160;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
            goto ApplyTransform;
        }
        c.A0 = mem.ReadU32(c.GP + 1140);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16;
        c.RA = 0x80072178;
        func_800A45E8(c, m);
        c.A0 = c.S0;
        // func_800A4880 takes SP+160, the vector at SP+16 and the output area SP+92. The first two
        // output words, at SP+92 and SP+96, then receive the X and Y adjustments below.
        ApplyTransform:
        c.A1 = c.SP + 16;
        c.A2 = c.SP + 92;
        c.RA = 0x80072188;
        func_800A4880(c, m);
        c.S1 = c.SP + 72;
        c.A0 = c.S1;
        c.S0 = c.SP + 104;
        c.A1 = c.S0;
        // Adds ((S5 word - SP+56 word) >> 16) to SP+92 and ((S5+4 word - SP+60 word) >> 16) to
        // SP+96, turning each 16.16 difference into whole units. The third output word keeps the
        // value func_800A4880 wrote.
        c.A2 = mem.ReadU32(c.S5);
        c.V0 = mem.ReadU32(c.SP + 56);
        c.V1 = mem.ReadU32(c.S5 + 4);
        c.A3 = mem.ReadU32(c.SP + 60);
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = mem.ReadU32(c.SP + 92);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        mem.WriteU32(c.SP + 92, c.V0);
        c.V0 = mem.ReadU32(c.SP + 96);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.SP + 96, c.V0);
        // The same helper used earlier with SP+160 is now called with SP+72 and SP+104.
        c.RA = 0x800721D4;
        func_800A45E8(c, m);
        // The bit 2097152 test runs again on a fresh read. When set, A0 is (GP+1136 object)+116;
        // when clear, it is (GP+1504 object)+128. Either way func_800A4E3C then gets SP+104 and
        // SP+72, and S2 is zeroed as the vertex counter for the loop that follows.
        c.A0 = mem.ReadU32(c.GP + 1136);
        c.V0 = mem.ReadU32(c.A0 + 20);
        c.V1 = 2097152u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.A0 = c.A0 + 116;
        }
        else
        {
            c.A0 = c.A0 + 116;
            c.A1 = c.S0;
            c.A2 = c.S1;
            goto Compose;
        }
        c.A1 = c.S0;
        c.A0 = mem.ReadU32(c.GP + 1504);
        c.A2 = c.S1;
        c.A0 = c.A0 + 128;
        Compose:
        c.S2 = 0;
        c.RA = 0x80072214;
        func_800A4E3C(c, m);
        // Loads the 32 bytes at SP+72 into GTE control registers 0 through 7. Every RTPT and RTPS
        // in the face loops projects with this state, so it has to be loaded first.
        c.V0 = c.SP + 72;
        c.T4 = mem.ReadU32(c.V0);
        c.T5 = mem.ReadU32(c.V0 + 4);
        Gte.WriteControl(0, c.T4, 0x80072220);
        Gte.WriteControl(1, c.T5, 0x80072224);
        c.T4 = mem.ReadU32(c.V0 + 8);
        c.T5 = mem.ReadU32(c.V0 + 12);
        c.T6 = mem.ReadU32(c.V0 + 16);
        Gte.WriteControl(2, c.T4, 0x80072234);
        Gte.WriteControl(3, c.T5, 0x80072238);
        Gte.WriteControl(4, c.T6, 0x8007223C);
        c.T4 = mem.ReadU32(c.V0 + 20);
        c.T5 = mem.ReadU32(c.V0 + 24);
        Gte.WriteControl(5, c.T4, 0x80072248);
        c.T6 = mem.ReadU32(c.V0 + 28);
        Gte.WriteControl(6, c.T5, 0x80072250);
        Gte.WriteControl(7, c.T6, 0x80072254);
        // Reads the shared object at 2148466688+4060. Its +4 points to a header with vertex count
        // +4, source pointer chain +12, face count +8 and face stream +16; +20 is the 16-byte
        // working vertex array; +260 is the depth offset, saved at SP+192, and +264 is the depth
        // cap, held in S5.
        c.V0 = 2148466688;
        c.A0 = c.V0 + 4060;
        c.A1 = mem.ReadU32(c.A0 + 4);
        c.V0 = mem.ReadU32(c.A1 + 12);
        c.S7 = mem.ReadU32(c.A0 + 260);
        c.V1 = mem.ReadU32(c.V0);
        mem.WriteU32(c.SP + 192, c.S7);
        c.S5 = mem.ReadU32(c.A0 + 264);
        c.T8 = mem.ReadU16(c.A1 + 4);
        c.S3 = mem.ReadU32(c.A0 + 20);
        // A vertex count of 0 skips the refresh loop entirely, and S3 then just points at the
        // array start.
        if (c.T8 == 0u) {
            c.V0 = 2148401152;
        }
        else
        {
            // A3 = cap - offset is the divisor for each vertex's value. T1 is the base of a word
            // table indexed by each record's phase halfword at +0.
            c.V0 = 2148401152;
            c.T1 = c.V0 - 11048;
            c.S7 = mem.ReadU32(c.SP + 192);
            c.T0 = c.A0;
            c.A1 = c.S3 + 4;
            c.A2 = c.V1;
            c.A3 = c.S5 - c.S7;
            while (true) {
                Interrupts.Poll(c, m);
                // Copies six bytes, a word and a halfword, from the 8-byte source entry to +8..+13
                // of the 16-byte record, so the position is refreshed from the source before the
                // offset below is added.
                c.V0 = mem.ReadU32(c.A2);
                mem.WriteU32(c.A1 + 4, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 4);
                mem.WriteU16(c.A1 + 8, (ushort)c.V0);
                // V1 = table[phase]. The shift-and-add chain computes 50*V1 (3v, 24v, 25v, then
                // 50v), and A0 = (50*V1) >> 16; a table value of 65536 gives 50.
                c.V0 = mem.ReadU16(c.S3);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = mem.ReadU32(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // Word +4 of the record becomes ((4*A0 + 255) << 16) / (cap - offset), signed. A0
                // = 50 with a range of 1000 gives (455 << 16)/1000 = 29818. A zero range skips the
                // divide and stores whatever LO held before.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 255u;
                c.V0 = c.V0 << 16;
                if (c.A3 != 0u) {
                    if (c.V0 == 2147483648u && c.A3 == uint.MaxValue) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1;
                // A0 is added to the halfword at +10, which is the second half of the copied
                // position word.
                c.V1 = mem.ReadU16(c.A1 + 6);
                c.A2 = c.A2 + 8;
                c.V1 = c.V1 + c.A0;
                mem.WriteU16(c.A1 + 6, (ushort)c.V1);
                mem.WriteU32(c.A1, c.V0);
                c.V0 = mem.ReadU16(c.S3);
                c.V1 = mem.ReadU16(c.T0 + 276);
                c.A1 = c.A1 + 16;
                c.V0 = c.V0 + c.V1;
                // The phase advances by the halfword at +276 of the shared object and wraps modulo
                // 64, so 62 + 5 gives 3; only table entries 0..63 are ever read.
                c.V0 = c.V0 & 63u;
                mem.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.S3 = c.S3 + 16;
            }
            c.S3 = c.S3 + 16;
        }
        // Face emission setup: T2 is the output pointer from the scratch word at 528482304+16, S2
        // steps one 4-byte flag word per face starting from +16 of the shared object, T8 is the
        // face count and T7 the face stream.
        c.V0 = 2148466688;
        c.V1 = c.V0 + 4060;
        c.T2 = 528482304;
        c.T2 = mem.ReadU32(c.T2 + 16);
        c.V0 = mem.ReadU32(c.V1 + 4);
        c.S2 = mem.ReadU32(c.V1 + 16);
        c.T8 = mem.ReadU16(c.V0 + 8);
        c.T7 = mem.ReadU32(c.V0 + 16);
        if (c.T8 == 0u) {
            c.S6 = c.V1;
        }
        else
        {
            // S1 = 0x00FFFFFF and FP = 0xFF000000 split a list tag into its low 24-bit link and
            // its top byte. T9 = SP+136 holds the per-vertex depths.
            c.S6 = c.V1;
            c.T9 = c.SP + 136;
            c.S1 = 16711680;
            c.S1 = c.S1 | 65535u;
            c.FP = 4278190080;
            do {
                Interrupts.Poll(c, m);
                // Each group starts with a 4-byte header: a signed type halfword and then a count.
                // Type 4 is a run of triangles and type 5 a run of quads.
                c.A0 = mem.ReadU16(c.T7 + 2);
                c.V0 = mem.ReadU16(c.T7);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4;
                // Any type other than 4 or 5 skips only its header and leaves T8 unchanged, so the
                // loop ends only when groups of types 4 and 5 bring T8 down to 0.
                if (c.V1 == c.V0) {
                    c.T7 = c.T7 + 4;
                }
                else
                {
                    c.T7 = c.T7 + 4;
                    c.V0 = 5;
                    if (c.V1 == c.V0) {
                        c.V0 = c.A0 << 16;
                        goto Quads;
                    }
                    c.V0 = c.A0 << 16;
                    continue;
                }
                // Triangles: T8 drops by the group count and S4 = count - 1. The loop runs until
                // S4 wraps to -1 as a 16-bit value, so count 0 emits nothing and count 3 runs
                // three faces.
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                c.V0 = c.A0 - 1u;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = uint.MaxValue;
                if (c.V0 == c.S7) {
                    c.T3 = c.T2;
                    goto GroupDone;
                }
                c.T3 = c.T2;
                // Triangle entries are 16 bytes with vertex indices at +0, +2 and +4. Index*16
                // plus the record base gives S3, T4 and T5, each read from +8. A1 trails T3 by 7,
                // so its +1/+3, +9/+11 and +17/+19 hit the x/y halves of the screen words.
                c.T6 = c.T7 + 4;
                c.A1 = c.T2 + 7;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.T7);
                    c.A0 = mem.ReadU32(c.S6 + 20);
                    c.V1 = mem.ReadU16(c.T6 - 2);
                    c.V0 = c.V0 << 4;
                    c.S3 = c.A0 + c.V0;
                    c.V1 = c.V1 << 4;
                    c.T4 = c.A0 + c.V1;
                    c.V0 = mem.ReadU16(c.T6);
                    c.V1 = c.T4 + 8;
                    c.V0 = c.V0 << 4;
                    c.T5 = c.A0 + c.V0;
                    c.A0 = c.S3 + 8;
                    c.V0 = c.T5 + 8;
                    uint vxy0 = mem.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
                    uint vz0 = mem.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
                    uint vxy1 = mem.ReadU32(c.V1);
                    Gte.Write(2, vxy1);
                    uint vz1 = mem.ReadU32(c.V1 + 4);
                    Gte.Write(3, vz1);
                    uint vxy2 = mem.ReadU32(c.V0);
                    Gte.Write(4, vxy2);
                    uint vz2 = mem.ReadU32(c.V0 + 4);
                    Gte.Write(5, vz2);
                    // RTPT projects all three vertices with the loaded control registers. Screen
                    // XY come back in registers 12..14 and depths in 17..19.
                    Gte.Rtpt(12, false);
                    // A face flag of 1 selects list slot 1 and the colour bytes at +268; any other
                    // value selects slot 2 and the colour bytes at +272.
                    c.V1 = mem.ReadU32(c.S2);
                    c.V0 = 1;
                    if (c.V1 != c.V0) {
                        c.A0 = 2;
                    }
                    else
                    {
                        c.A0 = 2;
                        c.A0 = c.V0;
                        c.T0 = c.S6 + 268;
                        goto TriLightSelected;
                    }
                    c.T0 = c.S6 + 272;
                    TriLightSelected:
                    uint sxy0 = Gte.Read(12);
                    mem.WriteU32(c.T3 + 8, sxy0);
                    uint sxy1 = Gte.Read(13);
                    mem.WriteU32(c.T3 + 16, sxy1);
                    uint sxy2 = Gte.Read(14);
                    mem.WriteU32(c.T3 + 24, sxy2);
                    // The face is dropped when all three x are negative, or when all three are at
                    // or past the halfword limit at scratch+152; a face straddling either edge is
                    // kept. x0 is reloaded because the limit comparisons start from it.
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1);
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17);
                            if ((int)c.V0 < 0) {
                                goto TriNext;
                            }
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 1);
                    }
                    c.V1 = 528482304;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 9);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 17);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                goto TriNext;
                            }
                        }
                    }
                    // Runs the same pair of tests on y, against the limit at scratch+154.
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3);
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19);
                            if ((int)c.V0 < 0) {
                                goto TriNext;
                            }
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 3);
                    }
                    c.V1 = 528482304;
                    c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 11);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 19);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                goto TriNext;
                            }
                        }
                    }
                    // Depths are written to SP+136..144 only for faces that pass both screen
                    // tests.
                    uint sz1 = Gte.Read(17);
                    mem.WriteU32(c.T9, sz1);
                    uint sz2 = Gte.Read(18);
                    mem.WriteU32(c.T9 + 4, sz2);
                    uint sz3 = Gte.Read(19);
                    mem.WriteU32(c.T9 + 8, sz3);
                    // Walks the three depths from last to first. Each becomes z minus the offset
                    // at SP+192, set to 0 when negative and capped at S5 otherwise; with offset
                    // 100 and cap 1000, z = 50 gives 0, 600 gives 500 and 1500 gives 1000.
                    c.S0 = 2;
                    c.V1 = c.T9 + 8;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.V1);
                        c.S7 = mem.ReadU32(c.SP + 192);
                        c.V0 = c.V0 - c.S7;
                        if ((int)c.V0 >= 0) {
                            mem.WriteU32(c.V1, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.V1, c.V0);
                            mem.WriteU32(c.V1, 0u);
                            goto TriDepthNext;
                        }
                        c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                        if (c.V0 != 0u) {
                            mem.WriteU32(c.V1, c.S5);
                        }
                        TriDepthNext:
                        c.S0 = c.S0 - 1u;
                        if ((int)c.S0 < 0) {
                            break;
                        }
                        c.V1 = c.V1 - 4;
                    }
                    c.V1 = c.V1 - 4;
                    // Per-vertex shade = (record word +4 times clamped depth) >> 16, capped at 255
                    // and then XORed with the byte at +278. With 29818 and depth 500, 14909000 >>
                    // 16 = 227.
                    c.V1 = mem.ReadU32(c.S3 + 4);
                    c.V0 = mem.ReadU32(c.SP + 136);
                    long shade0 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(shade0); c.HI = (uint)(shade0 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = 255u;
                    }
                    // The XOR byte is read once per face and applied to every vertex shade,
                    // including a shade capped at 255.
                    c.A3 = mem.ReadU8(c.S6 + 278);
                    c.V0 = mem.ReadU32(c.SP + 140);
                    mem.WriteU8(c.SP + 152, (byte)c.V1);
                    c.T1 = c.V1 ^ c.A3;
                    mem.WriteU8(c.SP + 152, (byte)c.T1);
                    c.V1 = mem.ReadU32(c.T4 + 4);
                    long shade1 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(shade1); c.HI = (uint)(shade1 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.A2 = c.V1 ^ c.A3;
                    }
                    else
                    {
                        c.A2 = c.V1 ^ c.A3;
                        c.V1 = 255u;
                        c.A2 = c.V1 ^ c.A3;
                    }
                    mem.WriteU8(c.SP + 153, (byte)c.A2);
                    c.V1 = mem.ReadU32(c.T5 + 4);
                    c.V0 = mem.ReadU32(c.SP + 144);
                    long shade2 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(shade2); c.HI = (uint)(shade2 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = c.V1 ^ c.A3;
                    }
                    else
                    {
                        c.V1 = c.V1 ^ c.A3;
                        c.V1 = 255u;
                        c.V1 = c.V1 ^ c.A3;
                    }
                    // A face whose shade bytes are all zero after the XOR is dropped without
                    // writing anything further or using any buffer space.
                    c.V0 = c.T1 & 255u;
                    if (c.V0 != 0u) {
                        mem.WriteU8(c.SP + 154, (byte)c.V1);
                    }
                    else
                    {
                        mem.WriteU8(c.SP + 154, (byte)c.V1);
                        c.V0 = c.A2 & 255u;
                        if (c.V0 != 0u) {
                            c.V0 = c.V1 & 255u;
                        }
                        else
                        {
                            c.V0 = c.V1 & 255u;
                            if (c.V0 == 0u) {
                                goto TriNext;
                            }
                        }
                    }
                    // Each vertex colour is its shade byte ANDed with the three selected colour
                    // bytes, so shade 227 with colour 255, 128, 0 gives 227, 128, 0.
                    c.V0 = mem.ReadU8(c.SP + 152);
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 3, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 152);
                    c.V1 = mem.ReadU8(c.T0 + 1);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 2, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 152);
                    c.V1 = mem.ReadU8(c.T0 + 2);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 - 1, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153);
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 5, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153);
                    c.V1 = mem.ReadU8(c.T0 + 1);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 6, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 153);
                    c.V1 = mem.ReadU8(c.T0 + 2);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 7, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154);
                    c.V1 = mem.ReadU8(c.T0);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 13, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154);
                    c.V1 = mem.ReadU8(c.T0 + 1);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 14, (byte)c.V0);
                    c.V0 = mem.ReadU8(c.SP + 154);
                    c.V1 = mem.ReadU8(c.T0 + 2);
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU8(c.A1 + 15, (byte)c.V0);
                    // Links the primitive at the head of the chosen slot. The tag's low 24 bits
                    // take the slot's old link and the slot's low 24 bits take the primitive
                    // address, each keeping its top byte, so faces linked later in a slot come
                    // before earlier ones in its chain.
                    c.V0 = 528482304;
                    c.V0 = mem.ReadU32(c.V0 + 156);
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = mem.ReadU32(c.T3);
                    c.V1 = mem.ReadU32(c.A0);
                    c.V0 = c.V0 & c.FP;
                    c.V1 = c.V1 & c.S1;
                    c.V0 = c.V0 | c.V1;
                    c.V1 = c.T3 & c.S1;
                    mem.WriteU32(c.T3, c.V0);
                    c.V0 = mem.ReadU32(c.A0);
                    c.T3 = c.T3 + 28;
                    c.V0 = c.V0 & c.FP;
                    c.V0 = c.V0 | c.V1;
                    mem.WriteU32(c.A0, c.V0);
                    // Bytes +3 and +7 get 6 and 50. T3 and A1 advance 28 bytes only for emitted
                    // faces, so rejected faces take no output space.
                    c.V0 = 6;
                    mem.WriteU8(c.A1 - 4, (byte)c.V0);
                    c.V0 = 50;
                    mem.WriteU8(c.A1, (byte)c.V0);
                    c.A1 = c.A1 + 28;
                    // Steps to the next 16-byte triangle entry and, except on the last face, the
                    // next flag word, whether or not the face was emitted.
                    TriNext:
                    c.T6 = c.T6 + 16;
                    c.T7 = c.T7 + 16;
                    c.V0 = c.S4 - 1u;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = uint.MaxValue;
                    if (c.V0 == c.S7) {
                        break;
                    }
                    c.S2 = c.S2 + 4;
                }
                // The break above skips the flag advance for the last face, so it is done here; T2
                // then carries the new output position into the next group.
                c.S2 = c.S2 + 4;
                c.T2 = c.T3;
                continue;
                // Quads: the count is handled as for triangles, with 20-byte entries and indices
                // at +0, +2, +4 and +6. T6 starts at +6, so T6-4, T6-2 and T6 address the last
                // three indices.
                Quads:
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                c.V0 = c.A0 - 1u;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = uint.MaxValue;
                if (c.V0 == c.S7) {
                    c.T3 = c.T2;
                }
                else
                {
                    c.T3 = c.T2;
                    c.T6 = c.T7 + 6;
                    c.A2 = c.T2 + 7;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.T7);
                        c.A1 = mem.ReadU32(c.S6 + 20);
                        c.V1 = mem.ReadU16(c.T6 - 4);
                        c.A0 = mem.ReadU16(c.T6 - 2);
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A1 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A1 + c.V1;
                        c.A0 = c.A0 << 4;
                        c.T5 = c.A1 + c.A0;
                        c.A0 = c.S3 + 8;
                        c.V0 = mem.ReadU16(c.T6);
                        c.V1 = c.T4 + 8;
                        c.V0 = c.V0 << 4;
                        // A1 is reused for the fourth vertex record and later for a shade byte,
                        // and T2 holds shade 0 inside this loop. T2 is only valid as the output
                        // pointer again after GroupDone copies it from T3.
                        c.A1 = c.A1 + c.V0;
                        c.V0 = c.A1 + 8;
                        uint vxy0 = mem.ReadU32(c.A0);
                        Gte.Write(0, vxy0);
                        uint vz0 = mem.ReadU32(c.A0 + 4);
                        Gte.Write(1, vz0);
                        uint vxy1 = mem.ReadU32(c.V1);
                        Gte.Write(2, vxy1);
                        uint vz1 = mem.ReadU32(c.V1 + 4);
                        Gte.Write(3, vz1);
                        uint vxy2 = mem.ReadU32(c.V0);
                        Gte.Write(4, vxy2);
                        uint vz2 = mem.ReadU32(c.V0 + 4);
                        Gte.Write(5, vz2);
                        // RTPT projects the first three corners, and their screen XY are stored
                        // before the fourth corner overwrites the input registers.
                        Gte.Rtpt(12, false);
                        c.V1 = mem.ReadU32(c.S2);
                        c.V0 = 1;
                        if (c.V1 != c.V0) {
                            c.A0 = 2;
                        }
                        else
                        {
                            c.A0 = 2;
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 268;
                            goto QuadLightSelected;
                        }
                        c.T0 = c.S6 + 272;
                        QuadLightSelected:
                        uint sxy0 = Gte.Read(12);
                        mem.WriteU32(c.T3 + 8, sxy0);
                        uint sxy1 = Gte.Read(13);
                        mem.WriteU32(c.T3 + 16, sxy1);
                        uint sxy2 = Gte.Read(14);
                        mem.WriteU32(c.T3 + 24, sxy2);
                        // The fourth corner goes through RTPS, and its screen XY is read from
                        // register 14 into +32. After RTPT followed by RTPS, registers 16..19 hold
                        // the four corner depths in vertex order.
                        c.V0 = c.T5 + 8;
                        uint vxy3 = mem.ReadU32(c.V0);
                        Gte.Write(0, vxy3);
                        uint vz3 = mem.ReadU32(c.V0 + 4);
                        Gte.Write(1, vz3);
                        Gte.Rtps(12, false);
                        c.V0 = c.T3 + 32;
                        uint sxy3 = Gte.Read(14);
                        mem.WriteU32(c.V0, sxy3);
                        uint sz0 = Gte.Read(16);
                        mem.WriteU32(c.T9, sz0);
                        uint sz1 = Gte.Read(17);
                        mem.WriteU32(c.T9 + 4, sz1);
                        uint sz2 = Gte.Read(18);
                        mem.WriteU32(c.T9 + 8, sz2);
                        uint sz3 = Gte.Read(19);
                        mem.WriteU32(c.T9 + 12, sz3);
                        // Quad rejection mirrors the triangle test over four x and four y values:
                        // all negative, or all at or past the scratch limits, drops the quad.
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25);
                                    if ((int)c.V0 < 0) {
                                        goto QuadNext;
                                    }
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 1);
                        }
                        c.V1 = 528482304;
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 152);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 9);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 17);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 25);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        goto QuadNext;
                                    }
                                }
                            }
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27);
                                    if ((int)c.V0 < 0) {
                                        goto QuadNext;
                                    }
                                }
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 3);
                        }
                        c.V1 = 528482304;
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 154);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        // S0 = 3 is set on both branches so the depth loop runs four passes,
                        // starting at SP+148.
                        if (c.V0 != 0u) {
                            c.S0 = 3;
                        }
                        else
                        {
                            c.S0 = 3;
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 11);
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (c.V0 == 0u) {
                                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 19);
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (c.V0 == 0u) {
                                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 27);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        goto QuadNext;
                                    }
                                }
                            }
                        }
                        // Clamps the four depths with the same offset and cap as triangles,
                        // walking from the last corner to the first.
                        c.V1 = c.T9 + 12;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1);
                            c.S7 = mem.ReadU32(c.SP + 192);
                            c.V0 = c.V0 - c.S7;
                            if ((int)c.V0 >= 0) {
                                mem.WriteU32(c.V1, c.V0);
                            }
                            else
                            {
                                mem.WriteU32(c.V1, c.V0);
                                mem.WriteU32(c.V1, 0u);
                                goto QuadDepthNext;
                            }
                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                mem.WriteU32(c.V1, c.S5);
                            }
                            QuadDepthNext:
                            c.S0 = c.S0 - 1u;
                            if ((int)c.S0 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 4;
                        }
                        c.V1 = c.V1 - 4;
                        // Shades the four vertices as in the triangle path, using depths
                        // SP+136..148 and the XOR byte; the results go to SP+152..155.
                        c.V1 = mem.ReadU32(c.S3 + 4);
                        c.V0 = mem.ReadU32(c.SP + 136);
                        long shade0 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(shade0); c.HI = (uint)(shade0 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V1 = 255u;
                        }
                        c.A3 = mem.ReadU8(c.S6 + 278);
                        c.V0 = mem.ReadU32(c.SP + 140);
                        mem.WriteU8(c.SP + 152, (byte)c.V1);
                        c.T2 = c.V1 ^ c.A3;
                        mem.WriteU8(c.SP + 152, (byte)c.T2);
                        c.V1 = mem.ReadU32(c.T4 + 4);
                        long shade1 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(shade1); c.HI = (uint)(shade1 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.T1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.T1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.T1 = c.V1 ^ c.A3;
                        }
                        mem.WriteU8(c.SP + 153, (byte)c.T1);
                        c.V1 = mem.ReadU32(c.A1 + 4);
                        c.V0 = mem.ReadU32(c.SP + 144);
                        long shade2 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(shade2); c.HI = (uint)(shade2 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.A1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.A1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.A1 = c.V1 ^ c.A3;
                        }
                        mem.WriteU8(c.SP + 154, (byte)c.A1);
                        c.V1 = mem.ReadU32(c.T5 + 4);
                        c.V0 = mem.ReadU32(c.SP + 148);
                        long shade3 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(shade3); c.HI = (uint)(shade3 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.V1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.V1 = c.V1 ^ c.A3;
                        }
                        // Only when all four shade bytes are zero is the quad dropped; one nonzero
                        // corner keeps it.
                        c.V0 = c.T2 & 255u;
                        if (c.V0 != 0u) {
                            mem.WriteU8(c.SP + 155, (byte)c.V1);
                        }
                        else
                        {
                            mem.WriteU8(c.SP + 155, (byte)c.V1);
                            c.V0 = c.T1 & 255u;
                            if (c.V0 != 0u) {
                                c.V0 = c.A1 & 255u;
                            }
                            else
                            {
                                c.V0 = c.A1 & 255u;
                                if (c.V0 != 0u) {
                                    c.V0 = c.V1 & 255u;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 255u;
                                    if (c.V0 == 0u) {
                                        goto QuadNext;
                                    }
                                }
                            }
                        }
                        // The quad primitive holds colours at +4, +12, +20 and +28 and screen XY
                        // at +8, +16, +24 and +32. Its byte +3 is set to 8 and byte +7 to 58, 36
                        // bytes in all.
                        c.V0 = mem.ReadU8(c.SP + 152);
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 3, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 152);
                        c.V1 = mem.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 2, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 152);
                        c.V1 = mem.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 - 1, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153);
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 5, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153);
                        c.V1 = mem.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 6, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 153);
                        c.V1 = mem.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 7, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154);
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 13, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154);
                        c.V1 = mem.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 14, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 154);
                        c.V1 = mem.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 15, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155);
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 21, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155);
                        c.V1 = mem.ReadU8(c.T0 + 1);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 22, (byte)c.V0);
                        c.V0 = mem.ReadU8(c.SP + 155);
                        c.V1 = mem.ReadU8(c.T0 + 2);
                        c.V0 = c.V0 & c.V1;
                        mem.WriteU8(c.A2 + 23, (byte)c.V0);
                        // Links the quad at the head of slot 1 or 2 the same way as for triangles,
                        // then advances the output 36 bytes.
                        c.V0 = 528482304;
                        c.V0 = mem.ReadU32(c.V0 + 156);
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU32(c.T3);
                        c.V1 = mem.ReadU32(c.A0);
                        c.V0 = c.V0 & c.FP;
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.T3 & c.S1;
                        mem.WriteU32(c.T3, c.V0);
                        c.V0 = mem.ReadU32(c.A0);
                        c.T3 = c.T3 + 36;
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 | c.V1;
                        mem.WriteU32(c.A0, c.V0);
                        c.V0 = 8;
                        mem.WriteU8(c.A2 - 4, (byte)c.V0);
                        c.V0 = 58;
                        mem.WriteU8(c.A2, (byte)c.V0);
                        c.A2 = c.A2 + 36;
                        // Moves to the next 20-byte quad entry whether or not the quad was
                        // emitted.
                        QuadNext:
                        c.T6 = c.T6 + 20;
                        c.T7 = c.T7 + 20;
                        c.V0 = c.S4 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = uint.MaxValue;
                        if (c.V0 == c.S7) {
                            break;
                        }
                        c.S2 = c.S2 + 4;
                    }
                    c.S2 = c.S2 + 4;
                }
                // T2 takes the final output position from T3, for the next group and for the
                // write-back after the loop.
                GroupDone:
                c.T2 = c.T3;
            } while (c.T8 != 0u);
        }
        // Stores the advanced output pointer back to scratch+16, so later writers continue after
        // these primitives.
        c.T0 = 16711680;
        c.T0 = c.T0 | 65535u;
        c.A2 = 2148466688;
        c.A2 = c.A2 + 4084;
        c.A0 = 528482304;
        c.A0 = mem.ReadU32(c.A0 + 4);
        c.A3 = 528482304;
        c.A3 = mem.ReadU32(c.A3 + 156);
        c.T1 = 4278190080;
        c.At = 528482304;
        mem.WriteU32(c.At + 16, c.T2);
        c.A0 = c.A0 << 5;
        // With the index word at scratch+4 as i, records at 2148466688+4084+32i and 64 bytes
        // beyond are linked at the head of slots 1 and 2. Because this runs after every face, each
        // ends up first in its slot's chain; i = 1 selects offset 32.
        c.A1 = c.A0 + c.A2;
        c.A2 = c.A2 + 64;
        c.A0 = c.A0 + c.A2;
        c.V1 = mem.ReadU32(c.A1);
        c.V0 = mem.ReadU32(c.A3 + 4);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A1, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 4);
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        mem.WriteU32(c.A3 + 4, c.V0);
        c.V1 = mem.ReadU32(c.A0);
        c.V0 = mem.ReadU32(c.A3 + 8);
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A0, c.V1);
        c.V0 = mem.ReadU32(c.A3 + 8);
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.A3 + 8, c.V0);
        // Restores RA, FP and S0..S7 from SP+200..236 and releases the 240-byte frame. Nothing in
        // this method allocates that frame, so SP must already point at it on entry.
        c.RA = mem.ReadU32(c.SP + 236);
        c.FP = mem.ReadU32(c.SP + 232);
        c.S7 = mem.ReadU32(c.SP + 228);
        c.S6 = mem.ReadU32(c.SP + 224);
        c.S5 = mem.ReadU32(c.SP + 220);
        c.S4 = mem.ReadU32(c.SP + 216);
        c.S3 = mem.ReadU32(c.SP + 212);
        c.S2 = mem.ReadU32(c.SP + 208);
        c.S1 = mem.ReadU32(c.SP + 204);
        c.S0 = mem.ReadU32(c.SP + 200);
        c.SP = c.SP + 240;
        return;
    }
}
