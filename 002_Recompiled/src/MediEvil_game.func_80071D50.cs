/*
 * Steps two 0x2C-byte movers at 0x800F1088 toward their targets. It then sets up a GTE transform
 * and turns a vertex array and a face list into linked triangle and quad packets. Before any of
 * that, the word at S2+0xA0 is advanced, and a nonzero S6 hands control to func_80071808 in place
 * of everything else. The movers' offset words, the calls that work on SP+0x48 and the load of GTE
 * control registers 0-7 all come before the face loop, because its RTPT and RTPS read those
 * registers. Vertices are first animated from a 64-step phase table; each face is then projected,
 * dropped when off one screen side or fully dark, shaded from depth and linked into an ordering
 * table. The packet pointer at 0x1F800010 is read, advanced by each packet built and stored back,
 * and two fixed packets are linked last.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071D50(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            // The word at S2+0xA0 grows by S6*8 on both paths, so for S6 = 3 it goes up by 24.
            c.V0 = _mem.ReadU32(c.S2 + 0xA0u);
            c.V1 = c.S6 << 3;
            c.V0 = c.V0 + c.V1;
            // A nonzero S6 stores the new word, passes control to func_80071808 and returns at
            // once, so no mover, transform or packet work below runs on that path.
            if (c.S6 != 0u)
            {
                _mem.WriteU32(c.S2 + 0xA0u, c.V0);
                func_80071808(c, m);
                return;
            }
            _mem.WriteU32(c.S2 + 0xA0u, c.V0);
            // S2 counts the two movers (0 and 1). S3 points at the current record and S0 at
            // record+8, so S3, S0-4 and S0 address the three current words, S0+8..0x10 the target
            // triple, S0+0x18 a mode halfword, S0+0x1A a parameter, S0+0x1C a speed cap and
            // S0+0x20 the stored 16.16 speed.
            c.S2 = 0u;
            c.V0 = 0x800F0000u;
            c.S3 = c.V0 + 0x1088u;
            c.S0 = c.S3 + 8u;
            // Each mover has an offset vector at SP+0x28 + S2*16 (SP+0x28 and SP+0x38). These
            // stores clear five of the six words the loop reads; the word at SP+0x28 is not
            // written here before the loop reads it.
            _mem.WriteU32(c.SP + 0x2Cu, 0u);
            _mem.WriteU32(c.SP + 0x30u, 0u);
            _mem.WriteU32(c.SP + 0x38u, 0u);
            _mem.WriteU32(c.SP + 0x3Cu, 0u);
            _mem.WriteU32(c.SP + 0x40u, 0u);
            while (true)
            {
                // Each loop in this method polls interrupts once per pass.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A mode of 0 marks an idle mover: its whole update is skipped, and only the loop
                // counters advance.
                c.V0 = _mem.ReadU16(c.S0 + 0x18u);
                if (c.V0 == 0u)
                {
                    c.V0 = c.S2 << 4;
                }
                else
                {
                    c.V0 = c.S2 << 4;
                    // A1 selects this mover's offset vector. Each delta axis is target plus offset
                    // minus current.
                    c.A1 = c.SP + 0x28u;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = _mem.ReadU32(c.S0 + 8u);
                    c.V1 = _mem.ReadU32(c.A1);
                    c.A0 = _mem.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - c.A0;
                    // Each delta is arithmetic-shifted right 16 to keep only its whole part before
                    // squaring. For example, a target of 0x00050000 with offset 0 and current
                    // 0x00020000 gives 0x00030000, which becomes 3 and squares to 9.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    // The whole-unit deltas are kept at SP+0x18, 0x1C and 0x20 as a three-word
                    // vector that the step calculation multiplies later.
                    _mem.WriteU32(c.SP + 0x18u, c.V0);
                    c.V0 = _mem.ReadU32(c.S0 + 0xCu);
                    c.V1 = _mem.ReadU32(c.A1 + 4u);
                    c.A0 = _mem.ReadU32(c.S0 - 4u);
                    c.V0 = c.V0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    _mem.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.V1 = _mem.ReadU32(c.A1 + 8u);
                    c.V0 = _mem.ReadU32(c.S0 + 0x10u);
                    c.A0 = _mem.ReadU32(c.S0);
                    c.V0 = c.V0 + c.V1;
                    c.A2 = c.LO;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    _mem.WriteU32(c.SP + 0x20u, c.V0);
                    // A0 receives the sum of the three squares, using only the low words. The
                    // value func_8009B1AC returns in V0 is kept in S1 and serves below as the
                    // distance that the modes compare against.
                    c.A0 = c.A3 + c.A2;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 0x80071E18u;
                    func_8009B1AC(c, m);
                    c.A0 = c.SP + 0x18u;
                    c.A1 = c.A0;
                    c.S1 = c.V0;
                    c.RA = 0x80071E28u;
                    // func_800A4B9C is given the delta vector's address in both A0 and A1.
                    // Whatever it leaves at SP+0x18..0x20 is what the speed multiplies further
                    // down.
                    func_800A4B9C(c, m);
                    // Mode 2 is handled first. Modes 1 and 3 are picked out by the (mode < 3 ? 1 :
                    // 3) test, and any other nonzero mode leaves A0 at 0, which sets the stored
                    // speed to 0 and produces a zero step.
                    c.V1 = _mem.ReadU16(c.S0 + 0x18u);
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        c.V1 = _mem.ReadU16(c.S0 + 0x1Au);
                        c.V0 = c.S1 << 16;
                        if (c.V1 != 0u)
                        {
                            // In mode 2, A0 = (S1 << 16) / parameter, computed unsigned. A zero
                            // parameter skips the divide, so A0 takes whatever LO last held.
                            c.LO = c.V0 / c.V1;
                            c.HI = c.V0 % c.V1;
                        }
                        c.A0 = c.LO;
                        c.V0 = 0xFFFFu;
                        // A quotient of at most 0xFFFF (less than one whole unit) makes the mover
                        // snap. The target triple is copied over the current one without the
                        // offset, the mode is cleared and A0 = 0. For example, S1 = 3 with
                        // parameter 4 gives 0xC000 and snaps, while S1 = 10 gives 0x28000 and
                        // keeps moving at whole speed 2.
                        c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = _mem.ReadU32(c.S0 + 8u);
                            _mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                            _mem.WriteU32(c.S3, c.V0);
                            c.V0 = _mem.ReadU32(c.S0 + 0xCu);
                            c.V1 = _mem.ReadU32(c.S0 + 0x10u);
                            c.A0 = 0u;
                            _mem.WriteU32(c.S0 - 4u, c.V0);
                            _mem.WriteU32(c.S0, c.V1);
                        }
                    }
                    else
                    {
                        // (mode < 3 ? 1 : 3) equals the mode only for modes 1 and 3, so this one
                        // comparison admits both and rejects 4 and up.
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        c.V0 = c.V0 != 0u ? 1u : 3u;
                        c.A0 = 0u;
                        if (c.V1 == c.V0)
                        {
                            if (c.V0 == 1u)
                            {
                                // In mode 1 the stored speed starts at 0x10000 when it is zero;
                                // otherwise it is multiplied by (parameter+1)/parameter. For
                                // example, 0x10000 with parameter 3 becomes 0x40000/3 = 0x15555. A
                                // zero parameter skips the divide and leaves LO at speed*1, so the
                                // speed does not change.
                                c.A0 = _mem.ReadU32(c.S0 + 0x20u);
                                if (c.A0 == 0u)
                                {
                                    c.A0 = 0x10000u;
                                }
                                else
                                {
                                    c.V0 = _mem.ReadU16(c.S0 + 0x1Au);
                                    c.V1 = c.V0 + 1u;
                                    {
                                        var _r = (long)(int)(c.A0) * (long)(int)(c.V1);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.V1 = c.LO;
                                    if (c.V0 != 0u)
                                    {
                                        // This guard sets LO = 0x80000000 and HI = 0 for
                                        // 0x80000000 / -1, the one signed division C# rejects with
                                        // an overflow exception.
                                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                                        {
                                            c.LO = 0x80000000u;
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
                                // The mode is cleared once the distance in 16.16 form is below the
                                // new speed (an unsigned compare). The grown speed is still used
                                // for this last step.
                                c.V0 = c.S1 << 16;
                                c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                if (c.V0 != 0u)
                                {
                                    _mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                                }
                            }
                            else
                            {
                                // In mode 3, a distance of at least the parameter sets the speed
                                // to parameter << 16, a fixed rate. A smaller distance clears the
                                // mode, and A0 takes S1 unshifted.
                                c.V1 = _mem.ReadU16(c.S0 + 0x1Au);
                                c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                                c.A0 = c.S1;
                                if (c.V0 == 0u)
                                {
                                    c.A0 = c.V1 << 16;
                                }
                                else
                                {
                                    _mem.WriteU16(c.S0 + 0x18u, (ushort)0);
                                }
                            }
                        }
                    }
                    // The cap halfword limits the whole part of the speed: if A0 >> 16 exceeds it,
                    // A0 becomes cap << 16. For example, 0x50000 with cap 3 becomes 0x30000. The
                    // result is stored at S0+0x20, where mode 1 reads it on the next pass.
                    c.V1 = _mem.ReadU16(c.S0 + 0x1Cu);
                    c.V0 = (uint)((int)c.A0 >> 16);
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.V1 << 16;
                    }
                    _mem.WriteU32(c.S0 + 0x20u, c.A0);
                    // Each word of the vector at SP+0x18 is multiplied by the speed's whole part
                    // and shifted left 4. The three results are saved over that vector and added
                    // to the current triple.
                    c.V0 = _mem.ReadU32(c.SP + 0x18u);
                    c.V1 = (uint)((int)c.A0 >> 16);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V1);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    c.A3 = c.LO;
                    c.V0 = _mem.ReadU32(c.SP + 0x1Cu);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V1);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = _mem.ReadU32(c.SP + 0x20u);
                    {
                        var _r = (long)(int)(c.V0) * (long)(int)(c.V1);
                        c.LO = (uint)(_r);
                        c.HI = (uint)(_r >> 32);
                    }
                    // For example, a component of 2048 at whole speed 2 gives 4096 << 4 = 0x10000,
                    // one whole unit added to that current word.
                    c.V1 = c.A3 << 4;
                    c.V0 = c.A0 << 4;
                    _mem.WriteU32(c.SP + 0x18u, c.V1);
                    _mem.WriteU32(c.SP + 0x1Cu, c.V0);
                    c.A1 = c.LO;
                    c.V0 = c.A1 << 4;
                    _mem.WriteU32(c.SP + 0x20u, c.V0);
                    // Only the current triple changes here; the target, offset, mode and parameter
                    // stay as they were.
                    c.V0 = _mem.ReadU32(c.S3);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S3, c.V0);
                    c.V0 = _mem.ReadU32(c.S0 - 4u);
                    c.V1 = _mem.ReadU32(c.SP + 0x1Cu);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S0 - 4u, c.V0);
                    c.V0 = _mem.ReadU32(c.S0);
                    c.V1 = _mem.ReadU32(c.SP + 0x20u);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S0, c.V0);
                }
                // S3 is advanced at the loop bottom and again after the break, so each mover moves
                // it by 0x2C exactly once, just as S0 moves.
                c.S2 = c.S2 + 1u;
                c.S0 = c.S0 + 0x2Cu;
                c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S3 = c.S3 + 0x2Cu;
            }
            c.S3 = c.S3 + 0x2Cu;
            // Three halfwords of the S4 block (+2, +6, +0xA) are masked to 12 bits and packed at
            // SP+0x10. func_800A7A3C gets that vector in A0 and SP+0x48 in A1, and the 32 bytes at
            // SP+0x48 are what later go into the GTE.
            c.A0 = c.SP + 0x10u;
            c.V0 = (uint)(short)_mem.ReadU16(c.S4 + 2u);
            c.A1 = c.SP + 0x48u;
            c.V0 = c.V0 & 0xFFFu;
            _mem.WriteU16(c.SP + 0x10u, (ushort)c.V0);
            c.V0 = (uint)(short)_mem.ReadU16(c.S4 + 6u);
            c.V1 = (uint)(short)_mem.ReadU16(c.S4 + 0xAu);
            c.V0 = c.V0 & 0xFFFu;
            c.V1 = c.V1 & 0xFFFu;
            _mem.WriteU16(c.SP + 0x12u, (ushort)c.V0);
            _mem.WriteU16(c.SP + 0x14u, (ushort)c.V1);
            c.RA = 0x80071FFCu;
            func_800A7A3C(c, m);
            // A2 holds the word at GP+0x5E0. Through its pointer at +0x7C, three halfwords at
            // stride 6 (+0x10, +0x16, +0x1C) are each sign-extended and multiplied by the halfword
            // at S5+0xA plus 1000.
            c.A2 = _mem.ReadU32(c.GP + 0x5E0u);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.A0 = _mem.ReadU16(c.V0 + 0x10u);
            c.V0 = (uint)(short)_mem.ReadU16(c.S5 + 0xAu);
            c.V1 = c.A0 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3E8u;
            {
                var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)(_r);
                c.HI = (uint)(_r >> 32);
            }
            _mem.WriteU16(c.SP + 0x10u, (ushort)c.A0);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.A0 = _mem.ReadU16(c.V0 + 0x16u);
            c.V0 = (uint)(short)_mem.ReadU16(c.S5 + 0xAu);
            c.V1 = c.A0 << 16;
            c.A3 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3E8u;
            {
                var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)(_r);
                c.HI = (uint)(_r >> 32);
            }
            _mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.A0 = _mem.ReadU16(c.V0 + 0x1Cu);
            c.V0 = (uint)(short)_mem.ReadU16(c.S5 + 0xAu);
            c.V1 = c.A0 << 16;
            c.A1 = c.LO;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + 0x3E8u;
            {
                var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                c.LO = (uint)(_r);
                c.HI = (uint)(_r >> 32);
            }
            _mem.WriteU16(c.SP + 0x14u, (ushort)c.A0);
            // Each product is shifted right 12; for example, 4096 * (0 + 1000) >> 12 = 1000. The
            // three results then get the halfwords at +0x20, +0x24 and +0x28 added and those at
            // +0x74, +0x78 and +0x7C subtracted, all from the same block, leaving a halfword
            // vector at SP+0x10.
            c.V1 = (uint)((int)c.A3 >> 12);
            c.A0 = (uint)((int)c.A1 >> 12);
            _mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
            _mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
            c.T0 = c.LO;
            c.A1 = (uint)((int)c.T0 >> 12);
            _mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x20u);
            c.V1 = c.V1 + c.V0;
            _mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x24u);
            c.A0 = c.A0 + c.V0;
            _mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x28u);
            c.A1 = c.A1 + c.V0;
            _mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x74u);
            c.V1 = c.V1 - c.V0;
            _mem.WriteU16(c.SP + 0x10u, (ushort)c.V1);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x78u);
            c.A0 = c.A0 - c.V0;
            _mem.WriteU16(c.SP + 0x12u, (ushort)c.A0);
            c.V0 = _mem.ReadU32(c.A2 + 0x7Cu);
            c.V0 = _mem.ReadU16(c.V0 + 0x7Cu);
            c.A1 = c.A1 - c.V0;
            _mem.WriteU16(c.SP + 0x14u, (ushort)c.A1);
            // Bit 0x200000 of the word at +0x14 in the block pointed to by GP+0x470 selects the
            // path. Both paths call func_800A45E8 with (GP+0x474 pointer)+0x10 and SP+0xA0. The
            // set-bit path also calls func_800A4F4C with (GP+0x470 pointer)+0x74 and SP+0xA0.
            c.V0 = _mem.ReadU32(c.GP + 0x470u);
            c.V0 = _mem.ReadU32(c.V0 + 0x14u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            c.S0 = c.SP + 0xA0u;
            if (c.V0 == 0u)
            {
                c.A0 = _mem.ReadU32(c.GP + 0x474u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 0x10u;
                c.RA = 0x80072178u;
                func_800A45E8(c, m);
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = _mem.ReadU32(c.GP + 0x474u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 0x10u;
                c.RA = 0x80072150u;
                func_800A45E8(c, m);
                c.A0 = _mem.ReadU32(c.GP + 0x470u);
                c.A1 = c.S0;
                c.A0 = c.A0 + 0x74u;
                c.RA = 0x80072160u;
                func_800A4F4C(c, m);
                c.A0 = c.S0;
            }
            // func_800A4880 is given SP+0xA0, the halfword vector at SP+0x10, and SP+0x5C as its
            // third argument.
            c.A1 = c.SP + 0x10u;
            c.A2 = c.SP + 0x5Cu;
            c.RA = 0x80072188u;
            func_800A4880(c, m);
            c.S1 = c.SP + 0x48u;
            c.A0 = c.S1;
            c.S0 = c.SP + 0x68u;
            c.A1 = c.S0;
            c.A2 = _mem.ReadU32(c.S5);
            c.V0 = _mem.ReadU32(c.SP + 0x38u);
            c.V1 = _mem.ReadU32(c.S5 + 4u);
            c.A3 = _mem.ReadU32(c.SP + 0x3Cu);
            // The words at SP+0x5C and SP+0x60 are then adjusted by the whole-unit differences
            // between S5's first two words and the second mover's offset words at SP+0x38 and
            // SP+0x3C. For example, 0x00120000 minus 0x00020000 adds 0x10.
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.V0 = _mem.ReadU32(c.SP + 0x5Cu);
            c.V1 = c.V1 - c.A3;
            c.V0 = c.V0 + c.A2;
            _mem.WriteU32(c.SP + 0x5Cu, c.V0);
            c.V0 = _mem.ReadU32(c.SP + 0x60u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 + c.V1;
            _mem.WriteU32(c.SP + 0x60u, c.V0);
            // func_800A45E8 is called again, this time with SP+0x48 and SP+0x68.
            c.RA = 0x800721D4u;
            func_800A45E8(c, m);
            // The same bit chooses func_800A4E3C's first argument: (GP+0x470 pointer)+0x74 when
            // set, (GP+0x5E0 pointer)+0x80 when clear. A1 and A2 are SP+0x68 and SP+0x48 either
            // way.
            c.A0 = _mem.ReadU32(c.GP + 0x470u);
            c.V0 = _mem.ReadU32(c.A0 + 0x14u);
            c.V1 = 0x200000u;
            c.V0 = c.V0 & c.V1;
            c.A0 = c.A0 + 0x74u;
            if (c.V0 != 0u)
            {
                c.A1 = c.S0;
                c.A2 = c.S1;
            }
            else
            {
                c.A1 = c.S0;
                c.A0 = _mem.ReadU32(c.GP + 0x5E0u);
                c.A2 = c.S1;
                c.A0 = c.A0 + 0x80u;
            }
            // S2 is cleared here and counts vertices in the animation loop below.
            c.S2 = 0u;
            c.RA = 0x80072214u;
            func_800A4E3C(c, m);
            // The eight words at SP+0x48 go into GTE control registers 0-7, the rotation matrix
            // and translation in the GTE's register map. Every RTPT and RTPS below uses them, so
            // this load has to come before the face loop.
            c.V0 = c.SP + 0x48u;
            c.T4 = _mem.ReadU32(c.V0);
            c.T5 = _mem.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80072220u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80072224u);
            c.T4 = _mem.ReadU32(c.V0 + 8u);
            c.T5 = _mem.ReadU32(c.V0 + 0xCu);
            c.T6 = _mem.ReadU32(c.V0 + 0x10u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80072234u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80072238u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8007223Cu);
            c.T4 = _mem.ReadU32(c.V0 + 0x14u);
            c.T5 = _mem.ReadU32(c.V0 + 0x18u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x80072248u);
            c.T6 = _mem.ReadU32(c.V0 + 0x1Cu);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x80072250u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x80072254u);
            // A0 is the block at 0x800F0FDC. Its +4 points at a header with counts at halfwords +4
            // and +8 and pointers at +0xC and +0x10. +0x14 points at the 16-byte vertex entries,
            // +0x104 and +0x108 hold a depth bias and limit, +0x114 a phase step, +0x116 an XOR
            // byte, and +0x10C and +0x110 two 3-byte masks.
            c.V0 = 0x800F0000u;
            c.A0 = c.V0 + 0xFDCu;
            c.A1 = _mem.ReadU32(c.A0 + 4u);
            c.V0 = _mem.ReadU32(c.A1 + 0xCu);
            // The bias is also parked at SP+0xC0, because S7 is reused as a temporary inside the
            // loops and reloaded from there each time.
            c.S7 = _mem.ReadU32(c.A0 + 0x104u);
            c.V1 = _mem.ReadU32(c.V0);
            _mem.WriteU32(c.SP + 0xC0u, c.S7);
            c.S5 = _mem.ReadU32(c.A0 + 0x108u);
            c.T8 = _mem.ReadU16(c.A1 + 4u);
            c.S3 = _mem.ReadU32(c.A0 + 0x14u);
            c.V0 = 0x800E0000u;
            // With a zero count at header+4, the animation loop is skipped and the vertices keep
            // their previous coordinates and scale words.
            if (c.T8 != 0u)
            {
                // T1 = 0x800DD4D8, a word table indexed by each vertex's phase. A3 = limit - bias
                // is the divisor for each scale word. A2 walks the 8-byte source entries from the
                // header's +0xC pointer, and A1 tracks vertex+4.
                c.T1 = c.V0 - 0x2B28u;
                c.S7 = _mem.ReadU32(c.SP + 0xC0u);
                c.T0 = c.A0;
                c.A1 = c.S3 + 4u;
                c.A2 = c.V1;
                c.A3 = c.S5 - c.S7;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The first six bytes of the source entry are copied to vertex +8..+0xD; those
                    // are the coordinates later fed to the GTE.
                    c.V0 = _mem.ReadU32(c.A2);
                    _mem.WriteU32(c.A1 + 4u, c.V0);
                    c.V0 = _mem.ReadU16(c.A2 + 4u);
                    _mem.WriteU16(c.A1 + 8u, (ushort)c.V0);
                    c.V0 = _mem.ReadU16(c.S3);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T1;
                    c.V1 = _mem.ReadU32(c.V0);
                    // The shift-and-add chain multiplies the table word by 50 (3x, 24x, 25x, 50x).
                    // For example, 0x10000 gives 0x320000, whose upper half, 50, becomes A0.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 1;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    // The scale word at vertex +4 becomes ((A0*4 + 255) << 16) / (limit - bias),
                    // signed. With A0 = 50 and a range of 1000 that is (455 << 16) / 1000 = 29818.
                    // A zero range skips the divide, so the store takes whatever LO last held.
                    c.V0 = c.A0 << 2;
                    c.V0 = c.V0 + 0xFFu;
                    c.V0 = c.V0 << 16;
                    if (c.A3 != 0u)
                    {
                        if (c.V0 == 0x80000000u && c.A3 == 0xFFFFFFFFu)
                        {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.A3);
                            c.HI = (uint)((int)c.V0 % (int)c.A3);
                        }
                    }
                    c.V0 = c.LO;
                    c.S2 = c.S2 + 1u;
                    // A0 is added to the halfword at vertex +0xA, just copied from the source, so
                    // the offset does not build up from one pass to the next.
                    c.V1 = _mem.ReadU16(c.A1 + 6u);
                    c.A2 = c.A2 + 8u;
                    c.V1 = c.V1 + c.A0;
                    _mem.WriteU16(c.A1 + 6u, (ushort)c.V1);
                    _mem.WriteU32(c.A1, c.V0);
                    // The phase halfword at vertex +0 advances by the step at +0x114 and wraps at
                    // 64 through the 0x3F mask; for example, phase 62 with step 5 becomes 3.
                    c.V0 = _mem.ReadU16(c.S3);
                    c.V1 = _mem.ReadU16(c.T0 + 0x114u);
                    c.A1 = c.A1 + 0x10u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 0x3Fu;
                    _mem.WriteU16(c.S3, (ushort)c.V0);
                    c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 0x10u;
                }
                c.S3 = c.S3 + 0x10u;
            }
            c.V0 = 0x800F0000u;
            c.V1 = c.V0 + 0xFDCu;
            // T2 is the packet write pointer read from 0x1F800010. Each face group builds its
            // packets at T3, starting from T2, and T2 is written back at the end.
            c.T2 = 0x1F800000u;
            c.T2 = _mem.ReadU32(c.T2 + 0x10u);
            c.V0 = _mem.ReadU32(c.V1 + 4u);
            // S2 walks a word array from block +0x10, one word per face. A word of 1 sends the
            // face to ordering-table entry 1 with the mask at +0x10C; anything else sends it to
            // entry 2 with the mask at +0x110.
            c.S2 = _mem.ReadU32(c.V1 + 0x10u);
            // T8 holds the faces still to process. T7 walks the face list, which is made of
            // groups, each opening with a halfword type and a halfword count.
            c.T8 = _mem.ReadU16(c.V0 + 8u);
            c.T7 = _mem.ReadU32(c.V0 + 0x10u);
            c.S6 = c.V1;
            // With no faces, no packets are built, and T2 is stored back unchanged at the end.
            if (c.T8 != 0u)
            {
                c.T9 = c.SP + 0x88u;
                // S1 = 0x00FFFFFF and FP = 0xFF000000 split a packet tag word into its 24-bit link
                // and its top byte.
                c.S1 = 0xFF0000u;
                c.S1 = c.S1 | 0xFFFFu;
                c.FP = 0xFF000000u;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = _mem.ReadU16(c.T7 + 2u);
                    c.V0 = _mem.ReadU16(c.T7);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = 4u;
                    // Type 4 groups hold triangles: 16-byte entries whose first three halfwords
                    // are vertex indices. Type 5 groups hold quads: 20-byte entries with four
                    // indices.
                    if (c.V1 == c.V0)
                    {
                        c.T7 = c.T7 + 4u;
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // The group's count is taken off T8 before its faces are built. S4 counts
                        // down from count-1, so a count of 0 reads as -1 and skips the inner loop.
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xFFFFFFFFu;
                        c.T3 = c.T2;
                        if (c.V0 != c.S7)
                        {
                            c.T6 = c.T7 + 4u;
                            c.A1 = c.T2 + 7u;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                // Each index is scaled by 16 to reach its vertex entry. The
                                // coordinates at entry+8 of the three vertices become the GTE's
                                // three input vectors for one RTPT.
                                c.V0 = _mem.ReadU16(c.T7);
                                c.A0 = _mem.ReadU32(c.S6 + 0x14u);
                                c.V1 = _mem.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A0 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A0 + c.V1;
                                c.V0 = _mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.T5 = c.A0 + c.V0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = c.T5 + 8u;
                                ZalriVel.Runtime.Gte.Write(0, _mem.ReadU32(c.A0));
                                ZalriVel.Runtime.Gte.Write(1, _mem.ReadU32(c.A0 + 4u));
                                ZalriVel.Runtime.Gte.Write(2, _mem.ReadU32(c.V1));
                                ZalriVel.Runtime.Gte.Write(3, _mem.ReadU32(c.V1 + 4u));
                                ZalriVel.Runtime.Gte.Write(4, _mem.ReadU32(c.V0));
                                ZalriVel.Runtime.Gte.Write(5, _mem.ReadU32(c.V0 + 4u));
                                ZalriVel.Runtime.Gte.Rtpt(12, false);
                                // The face's word picks the ordering-table slot in A0 (1 or 2) and
                                // the mask pointer in T0.
                                c.V1 = _mem.ReadU32(c.S2);
                                c.V0 = 1u;
                                c.A0 = 2u;
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 0x10Cu;
                                }
                                else
                                {
                                    c.T0 = c.S6 + 0x110u;
                                }
                                // Registers 12-14 hold the three projected screen positions. They
                                // go to packet +8, +0x10 and +0x18, leaving +4, +0xC and +0x14 for
                                // the colour words.
                                _mem.WriteU32(c.T3 + 8u, ZalriVel.Runtime.Gte.Read(12));
                                _mem.WriteU32(c.T3 + 0x10u, ZalriVel.Runtime.Gte.Read(13));
                                _mem.WriteU32(c.T3 + 0x18u, ZalriVel.Runtime.Gte.Read(14));
                                // A triangle is dropped only when all three corners lie past the
                                // same edge: all x < 0, all x >= the halfword at 0x1F800098, all y
                                // < 0, or all y >= the halfword at 0x1F80009A. A1 is packet+7, so
                                // the x halfwords sit at A1+1, +9 and +17 and the y halfwords at
                                // +3, +11 and +19.
                                bool culled = false;
                                c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 1u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 9u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 17u);
                                        culled = (int)c.V0 < 0;
                                    }
                                    if (!culled)
                                    {
                                        // V0 is reloaded with the first x because the checks above
                                        // may have left a later corner's x in it.
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 1u);
                                    }
                                }
                                if (!culled)
                                {
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)_mem.ReadU16(c.V1 + 0x98u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            culled = c.V0 == 0u;
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 3u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 11u);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 19u);
                                            culled = (int)c.V0 < 0;
                                        }
                                        if (!culled)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 3u);
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)_mem.ReadU16(c.V1 + 0x9Au);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            culled = c.V0 == 0u;
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    // The depths from registers 17-19 go to SP+0x88..0x90 and are
                                    // clamped from the last one down: a depth minus the bias that
                                    // falls below 0 becomes 0, and one above the limit in S5
                                    // becomes the limit. With bias 100 and limit 1000, 50 gives 0,
                                    // 600 gives 500 and 1500 gives 1000.
                                    _mem.WriteU32(c.T9, ZalriVel.Runtime.Gte.Read(17));
                                    _mem.WriteU32(c.T9 + 4u, ZalriVel.Runtime.Gte.Read(18));
                                    _mem.WriteU32(c.T9 + 8u, ZalriVel.Runtime.Gte.Read(19));
                                    c.S0 = 2u;
                                    c.V1 = c.T9 + 8u;
                                    while (true)
                                    {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        c.V0 = _mem.ReadU32(c.V1);
                                        c.S7 = _mem.ReadU32(c.SP + 0xC0u);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0)
                                        {
                                            _mem.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                _mem.WriteU32(c.V1, c.S5);
                                            }
                                        }
                                        else
                                        {
                                            _mem.WriteU32(c.V1, c.V0);
                                            _mem.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0)
                                        {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    // Each corner's shade is (its vertex scale word * its clamped
                                    // depth) >> 16, taken from the low 32 bits of the product,
                                    // capped at 255 and XORed with the byte at +0x116. For
                                    // example, 29818 * 500 = 14909000, which shifts to 227. The
                                    // shades are kept at SP+0x98..0x9A.
                                    c.V1 = _mem.ReadU32(c.S3 + 4u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x88u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    // The shift is unsigned, so a negative product gives 256 or
                                    // more and is also capped to 255.
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.A3 = _mem.ReadU8(c.S6 + 0x116u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x8Cu);
                                    _mem.WriteU8(c.SP + 0x98u, (byte)c.V1);
                                    c.T1 = c.V1 ^ c.A3;
                                    _mem.WriteU8(c.SP + 0x98u, (byte)c.T1);
                                    c.V1 = _mem.ReadU32(c.T4 + 4u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.A2 = c.V1 ^ c.A3;
                                    _mem.WriteU8(c.SP + 0x99u, (byte)c.A2);
                                    c.V1 = _mem.ReadU32(c.T5 + 4u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x90u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.V1 = c.V1 ^ c.A3;
                                    c.V0 = c.T1 & 0xFFu;
                                    _mem.WriteU8(c.SP + 0x9Au, (byte)c.V1);
                                    // A triangle whose three shades are all 0 is dropped, just
                                    // like an off-screen one.
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = c.A2 & 0xFFu;
                                        bool lit = c.V0 != 0u;
                                        c.V0 = c.V1 & 0xFFu;
                                        culled = !lit && c.V0 == 0u;
                                    }
                                }
                                if (!culled)
                                {
                                    // Each corner's colour bytes at packet +4, +0xC and +0x14 are
                                    // its shade ANDed with the three bytes of the selected mask,
                                    // so a mask byte of 0 zeroes that channel.
                                    for (uint v = 0u; v < 3u; v++)
                                    {
                                        for (uint ch = 0u; ch < 3u; ch++)
                                        {
                                            c.V0 = _mem.ReadU8(c.SP + 0x98u + v);
                                            c.V1 = _mem.ReadU8(c.T0 + ch);
                                            c.V0 = c.V0 & c.V1;
                                            _mem.WriteU8(c.A1 - 3u + v * 8u + ch, (byte)c.V0);
                                        }
                                    }
                                    // The packet is linked in front of ordering-table entry (word
                                    // at 0x1F80009C) + slot*4. Its tag takes the entry's 24-bit
                                    // link and keeps its own top byte, then the entry's low 24
                                    // bits take the packet address. V1 captures that address
                                    // before T3 advances.
                                    c.V0 = 0x1F800000u;
                                    c.V0 = _mem.ReadU32(c.V0 + 0x9Cu);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = _mem.ReadU32(c.T3);
                                    c.V1 = _mem.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    _mem.WriteU32(c.T3, c.V0);
                                    c.V0 = _mem.ReadU32(c.A0);
                                    c.T3 = c.T3 + 0x1Cu;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    _mem.WriteU32(c.A0, c.V0);
                                    // Byte 3 gets 6, matching the six words after the tag in a
                                    // 0x1C-byte packet, and byte 7 gets the command 0x32. A culled
                                    // triangle skips all of this, so the next face reuses the same
                                    // packet space.
                                    c.V0 = 6u;
                                    _mem.WriteU8(c.A1 - 4u, (byte)c.V0);
                                    c.V0 = 0x32u;
                                    _mem.WriteU8(c.A1, (byte)c.V0);
                                    c.A1 = c.A1 + 0x1Cu;
                                }
                                // Both index pointers step 16 bytes, and S4 counts down. S2 moves
                                // one word per face whether or not the face was dropped, through
                                // the add in the loop or the one after the break.
                                c.T6 = c.T6 + 0x10u;
                                c.T7 = c.T7 + 0x10u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = 0xFFFFFFFFu;
                                if (c.V0 == c.S7)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                    }
                    else
                    {
                        // A type other than 4 or 5 skips only its 4-byte header. T8 is not
                        // reduced, and the continue goes straight to the T8 test, also bypassing
                        // the T2 update.
                        c.T7 = c.T7 + 4u;
                        c.V0 = 5u;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = c.A0 << 16;
                            continue;
                        }
                        c.V0 = c.A0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.T8 = c.T8 - c.V0;
                        c.V0 = c.A0 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xFFFFFFFFu;
                        c.T3 = c.T2;
                        if (c.V0 != c.S7)
                        {
                            // Quads use four indices at T7, +2, +4 and +6. The vertex base is read
                            // into A1, which then becomes the fourth vertex's address.
                            c.T6 = c.T7 + 6u;
                            c.A2 = c.T2 + 7u;
                            while (true)
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = _mem.ReadU16(c.T7);
                                c.A1 = _mem.ReadU32(c.S6 + 0x14u);
                                c.V1 = _mem.ReadU16(c.T6 - 4u);
                                c.A0 = _mem.ReadU16(c.T6 - 2u);
                                c.V0 = c.V0 << 4;
                                c.S3 = c.A1 + c.V0;
                                c.V1 = c.V1 << 4;
                                c.T4 = c.A1 + c.V1;
                                c.A0 = c.A0 << 4;
                                c.T5 = c.A1 + c.A0;
                                c.A0 = c.S3 + 8u;
                                c.V0 = _mem.ReadU16(c.T6);
                                c.V1 = c.T4 + 8u;
                                c.V0 = c.V0 << 4;
                                c.A1 = c.A1 + c.V0;
                                c.V0 = c.A1 + 8u;
                                // RTPT transforms the first, second and fourth vertices, whose
                                // positions go to +8, +0x10 and +0x18. The third vertex then goes
                                // alone through RTPS and lands at +0x20, so the packet lists the
                                // corners in the order first, second, fourth, third.
                                ZalriVel.Runtime.Gte.Write(0, _mem.ReadU32(c.A0));
                                ZalriVel.Runtime.Gte.Write(1, _mem.ReadU32(c.A0 + 4u));
                                ZalriVel.Runtime.Gte.Write(2, _mem.ReadU32(c.V1));
                                ZalriVel.Runtime.Gte.Write(3, _mem.ReadU32(c.V1 + 4u));
                                ZalriVel.Runtime.Gte.Write(4, _mem.ReadU32(c.V0));
                                ZalriVel.Runtime.Gte.Write(5, _mem.ReadU32(c.V0 + 4u));
                                ZalriVel.Runtime.Gte.Rtpt(12, false);
                                c.V1 = _mem.ReadU32(c.S2);
                                c.V0 = 1u;
                                c.A0 = 2u;
                                if (c.V1 == c.V0)
                                {
                                    c.A0 = c.V0;
                                    c.T0 = c.S6 + 0x10Cu;
                                }
                                else
                                {
                                    c.T0 = c.S6 + 0x110u;
                                }
                                _mem.WriteU32(c.T3 + 8u, ZalriVel.Runtime.Gte.Read(12));
                                _mem.WriteU32(c.T3 + 0x10u, ZalriVel.Runtime.Gte.Read(13));
                                _mem.WriteU32(c.T3 + 0x18u, ZalriVel.Runtime.Gte.Read(14));
                                c.V0 = c.T5 + 8u;
                                ZalriVel.Runtime.Gte.Write(0, _mem.ReadU32(c.V0));
                                ZalriVel.Runtime.Gte.Write(1, _mem.ReadU32(c.V0 + 4u));
                                ZalriVel.Runtime.Gte.Rtps(12, false);
                                c.V0 = c.T3 + 0x20u;
                                _mem.WriteU32(c.V0, ZalriVel.Runtime.Gte.Read(14));
                                // Registers 16-19 are read as four depths into SP+0x88..0x94. The
                                // shade code pairs them with the first, second, fourth and third
                                // vertices, the same order as the screen positions.
                                _mem.WriteU32(c.T9, ZalriVel.Runtime.Gte.Read(16));
                                _mem.WriteU32(c.T9 + 4u, ZalriVel.Runtime.Gte.Read(17));
                                _mem.WriteU32(c.T9 + 8u, ZalriVel.Runtime.Gte.Read(18));
                                _mem.WriteU32(c.T9 + 0xCu, ZalriVel.Runtime.Gte.Read(19));
                                // The off-screen test now needs all four corners past one edge.
                                // The x halfwords are at A2+1, +9, +17 and +25, and the y
                                // halfwords at +3, +11, +19 and +27.
                                bool culled = false;
                                c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 1u);
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 9u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 17u);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 25u);
                                            culled = (int)c.V0 < 0;
                                        }
                                    }
                                    if (!culled)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 1u);
                                    }
                                }
                                if (!culled)
                                {
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)_mem.ReadU16(c.V1 + 0x98u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 9u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 17u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 25u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                culled = c.V0 == 0u;
                                            }
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 3u);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 11u);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 19u);
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 27u);
                                                culled = (int)c.V0 < 0;
                                            }
                                        }
                                        if (!culled)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 3u);
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    c.V1 = 0x1F800000u;
                                    c.V1 = (uint)(short)_mem.ReadU16(c.V1 + 0x9Au);
                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                    // S0 = 3 makes the clamp loop cover four depths. Every quad
                                    // that reaches the clamp passes through this line.
                                    c.S0 = 3u;
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 11u);
                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 19u);
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = (uint)(short)_mem.ReadU16(c.A2 + 27u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                culled = c.V0 == 0u;
                                            }
                                        }
                                    }
                                }
                                if (!culled)
                                {
                                    c.V1 = c.T9 + 0xCu;
                                    while (true)
                                    {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        c.V0 = _mem.ReadU32(c.V1);
                                        c.S7 = _mem.ReadU32(c.SP + 0xC0u);
                                        c.V0 = c.V0 - c.S7;
                                        if ((int)c.V0 >= 0)
                                        {
                                            _mem.WriteU32(c.V1, c.V0);
                                            c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 != 0u)
                                            {
                                                _mem.WriteU32(c.V1, c.S5);
                                            }
                                        }
                                        else
                                        {
                                            _mem.WriteU32(c.V1, c.V0);
                                            _mem.WriteU32(c.V1, 0u);
                                        }
                                        c.S0 = c.S0 - 1u;
                                        if ((int)c.S0 < 0)
                                        {
                                            break;
                                        }
                                        c.V1 = c.V1 - 4u;
                                    }
                                    c.V1 = c.V1 - 4u;
                                    c.V1 = _mem.ReadU32(c.S3 + 4u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x88u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.A3 = _mem.ReadU8(c.S6 + 0x116u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x8Cu);
                                    _mem.WriteU8(c.SP + 0x98u, (byte)c.V1);
                                    // T2 is reused for the first shade here. It is reset from T3
                                    // at the end of the group before it serves as a packet pointer
                                    // again.
                                    c.T2 = c.V1 ^ c.A3;
                                    _mem.WriteU8(c.SP + 0x98u, (byte)c.T2);
                                    c.V1 = _mem.ReadU32(c.T4 + 4u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.T1 = c.V1 ^ c.A3;
                                    _mem.WriteU8(c.SP + 0x99u, (byte)c.T1);
                                    c.V1 = _mem.ReadU32(c.A1 + 4u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x90u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.A1 = c.V1 ^ c.A3;
                                    _mem.WriteU8(c.SP + 0x9Au, (byte)c.A1);
                                    c.V1 = _mem.ReadU32(c.T5 + 4u);
                                    c.V0 = _mem.ReadU32(c.SP + 0x94u);
                                    {
                                        var _r = (long)(int)(c.V1) * (long)(int)(c.V0);
                                        c.LO = (uint)(_r);
                                        c.HI = (uint)(_r >> 32);
                                    }
                                    c.S7 = c.LO;
                                    c.V1 = c.S7 >> 16;
                                    c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = 255u;
                                    }
                                    c.V1 = c.V1 ^ c.A3;
                                    c.V0 = c.T2 & 0xFFu;
                                    _mem.WriteU8(c.SP + 0x9Bu, (byte)c.V1);
                                    // A quad is dropped when all four shades are 0; each later
                                    // shade is checked only while the earlier ones are 0.
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = c.T1 & 0xFFu;
                                        bool lit = c.V0 != 0u;
                                        c.V0 = c.A1 & 0xFFu;
                                        if (!lit)
                                        {
                                            lit = c.V0 != 0u;
                                            c.V0 = c.V1 & 0xFFu;
                                            culled = !lit && c.V0 == 0u;
                                        }
                                    }
                                }
                                // The four corners' colour words at +4, +0xC, +0x14 and +0x1C get
                                // shade AND mask per channel, in packet order.
                                if (!culled)
                                {
                                    for (uint v = 0u; v < 4u; v++)
                                    {
                                        for (uint ch = 0u; ch < 3u; ch++)
                                        {
                                            c.V0 = _mem.ReadU8(c.SP + 0x98u + v);
                                            c.V1 = _mem.ReadU8(c.T0 + ch);
                                            c.V0 = c.V0 & c.V1;
                                            _mem.WriteU8(c.A2 - 3u + v * 8u + ch, (byte)c.V0);
                                        }
                                    }
                                    c.V0 = 0x1F800000u;
                                    c.V0 = _mem.ReadU32(c.V0 + 0x9Cu);
                                    // The ordering-table splice is the same as for triangles, and
                                    // T3 advances by the quad packet size of 0x24.
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = _mem.ReadU32(c.T3);
                                    c.V1 = _mem.ReadU32(c.A0);
                                    c.V0 = c.V0 & c.FP;
                                    c.V1 = c.V1 & c.S1;
                                    c.V0 = c.V0 | c.V1;
                                    c.V1 = c.T3 & c.S1;
                                    _mem.WriteU32(c.T3, c.V0);
                                    c.V0 = _mem.ReadU32(c.A0);
                                    c.T3 = c.T3 + 0x24u;
                                    c.V0 = c.V0 & c.FP;
                                    c.V0 = c.V0 | c.V1;
                                    _mem.WriteU32(c.A0, c.V0);
                                    // Byte 3 gets 8, matching the eight words after the tag, and
                                    // byte 7 gets the command 0x3A.
                                    c.V0 = 8u;
                                    _mem.WriteU8(c.A2 - 4u, (byte)c.V0);
                                    c.V0 = 0x3Au;
                                    _mem.WriteU8(c.A2, (byte)c.V0);
                                    c.A2 = c.A2 + 0x24u;
                                }
                                c.T6 = c.T6 + 0x14u;
                                c.T7 = c.T7 + 0x14u;
                                c.V0 = c.S4 - 1u;
                                c.S4 = c.V0;
                                c.V0 = c.V0 << 16;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = 0xFFFFFFFFu;
                                if (c.V0 == c.S7)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 4u;
                            }
                            c.S2 = c.S2 + 4u;
                        }
                    }
                    // T2 catches up with T3 so the next group, and the final store to 0x1F800010,
                    // begin after the last packet written.
                    c.T2 = c.T3;
                } while (c.T8 != 0u);
            }
            c.T0 = 0xFF0000u;
            c.T0 = c.T0 | 0xFFFFu;
            // Two fixed sets of 32-byte packets start at 0x800F0FF4 and 0x800F1034 (block +0x18
            // and +0x58). The word at 0x1F800004 picks one entry from each by index*32; for
            // example, index 1 selects 0x800F1014 and 0x800F1054.
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 + 0xFF4u;
            c.A0 = 0x1F800000u;
            c.A0 = _mem.ReadU32(c.A0 + 4u);
            c.A3 = 0x1F800000u;
            c.A3 = _mem.ReadU32(c.A3 + 0x9Cu);
            c.T1 = 0xFF000000u;
            c.At = 0x1F800000u;
            // The advanced packet pointer is stored back, so later packet building continues after
            // the packets made here.
            _mem.WriteU32(c.At + 0x10u, c.T2);
            c.A0 = c.A0 << 5;
            c.A1 = c.A0 + c.A2;
            c.A2 = c.A2 + 0x40u;
            c.A0 = c.A0 + c.A2;
            c.V1 = _mem.ReadU32(c.A1);
            c.V0 = _mem.ReadU32(c.A3 + 4u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            // The first fixed packet is linked into ordering-table entry 1 and the second into
            // entry 2, using the same tag and entry splice as the face packets.
            _mem.WriteU32(c.A1, c.V1);
            c.V0 = _mem.ReadU32(c.A3 + 4u);
            c.A1 = c.A1 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A1;
            _mem.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = _mem.ReadU32(c.A0);
            c.V0 = _mem.ReadU32(c.A3 + 8u);
            c.V1 = c.V1 & c.T1;
            c.V0 = c.V0 & c.T0;
            c.V1 = c.V1 | c.V0;
            _mem.WriteU32(c.A0, c.V1);
            c.V0 = _mem.ReadU32(c.A3 + 8u);
            c.A0 = c.A0 & c.T0;
            c.V0 = c.V0 & c.T1;
            c.V0 = c.V0 | c.A0;
            _mem.WriteU32(c.A3 + 8u, c.V0);
            // RA and the callee-saved registers are reloaded from SP+0xC8..0xEC, and the 0xF0-byte
            // frame is released.
            c.RA = _mem.ReadU32(c.SP + 0xECu);
            c.FP = _mem.ReadU32(c.SP + 0xE8u);
            c.S7 = _mem.ReadU32(c.SP + 0xE4u);
            c.S6 = _mem.ReadU32(c.SP + 0xE0u);
            c.S5 = _mem.ReadU32(c.SP + 0xDCu);
            c.S4 = _mem.ReadU32(c.SP + 0xD8u);
            c.S3 = _mem.ReadU32(c.SP + 0xD4u);
            c.S2 = _mem.ReadU32(c.SP + 0xD0u);
            c.S1 = _mem.ReadU32(c.SP + 0xCCu);
            c.S0 = _mem.ReadU32(c.SP + 0xC8u);
            c.SP = c.SP + 0xF0u;
        }
    }
}
