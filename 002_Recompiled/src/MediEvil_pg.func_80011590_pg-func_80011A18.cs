/*
 * Routines that work on CpuContext registers and PSMemory under MIPS register conventions. Most of
 * them read the structure pointer stored at 0x1F8000A4 (called P in these comments) and the
 * sub-structure pointer at P+144. Several build three words at SP+16/20/24 by adding entries of
 * the 64-word table at 0x800DD4D8, each shifted right by 5, to the sub-structure's first word.
 * They pass that block to func_800A7C4C and func_800A8C80, then copy P+36..44 into the
 * sub-structure at +28..36. func_80011590_pg, func_80011750_pg and func_800117F4_pg have no
 * prologue: they start partway through such a sequence, depend on registers and a 96-byte frame
 * already set up, and release that frame themselves.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Enters with V0, A0, A1, A2, S0, S1, S2 and the 96-byte frame already set. A2 must hold
        /// the table base, S2 the sub-structure, A1 a structure whose signed halfword at +98 drives
        /// the second index, and S1 a structure whose word at +164 supplies the copied words. It
        /// fills SP+20 and SP+24, runs the two helper calls, copies three words and adjusts S2+32.
        /// Unless a type byte equals 4, it also sets flag 0x1000 and calls func_80040188, then
        /// restores RA and S0-S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011590_pg(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // First table index is (V0*8 + 17) masked to 0..63, then scaled by 4 into a byte
            // offset from A2. With V0 = 3: 24 + 17 = 41, so entry 41 at A2+164.
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 3)  ))+((uint)(17))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(0)))));
            // The arithmetic shift keeps the sign, so a negative table word lowers the sum; -64 >>
            // 5 gives -2.
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.V1);
            // A1+98 is read before the next line replaces A1 with S0, so these two steps cannot be
            // swapped.
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.A1 = c.S0;
            // Second index uses the negated halfword h: (-h*8 + 33) & 63. With h = 2: -16 + 33 =
            // 17, entry 17.
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 3)  ))+((uint)(33))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.V1);
            // RA is set to the return point a call instruction would leave. A0 is whatever this
            // routine was entered with, A1 = S0, and A2 is still the table base.
            c.RA = 0x800115F0u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            // Passes the three-word block at SP+16. Only its words at +20 and +24 are written
            // here, so SP+16 must already hold the first sum when this runs.
            c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.RA = 0x800115FCu;
            MediEvil_game.func_800A8C80(c, m);
            // S1+164 gives the pointer whose words at +36, +40 and +44 are copied into S2+28, +32
            // and +36. V1 keeps S2's first word for the reduction below.
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(164)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(0)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(36)))));
            a.WriteU32((uint)(int)((uint)(  c.S2+((uint)(28)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(40)))));
            a.WriteU32((uint)(int)((uint)(  c.S2+((uint)(32)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(44)))));
            a.WriteU32((uint)(int)((uint)(  c.S2+((uint)(36)))), c.V0);
            // Computes 35 * V1 with shifts: (V1*8 + V1)*4 - V1. The product is shifted right by 11
            // and subtracted from the word just stored at S2+32. With V1 = 2048, 71680 >> 11 = 35,
            // so S2+32 drops by 35.
            c.V0 = ((uint)(  ((uint)(  (c.V1 << 3)  ))+((uint)(c.V1))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))-((uint)(c.V1))  ))&0xFFFFFFFFu;
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(32)))));
            c.V0 = (uint)(((int)c.V0) >> 11);
            c.V1 = ((uint)(  ((uint)(  c.V1-((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.S2+((uint)(32)))), c.V1);
            // Follows A0+12 to a record and tests its byte at +6; only the value 4 skips the
            // flag-and-call path.
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(12)))));
            c.V1 = (uint)a.ReadU8((uint)(int)((uint)(  c.V0+((uint)(6)))));
            c.V0 = 4u;
            if (c.V1 == c.V0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = ((uint)(  ((uint)(  0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(128)))));
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(0)))));
                // Sets bit 0x1000 in the first word reached through A0+128, keeping its other
                // bits. A0 still holds the S1+164 pointer when func_80040188 is called.
                c.V0 = c.V0 | (((uint)(  ((uint)(  4096  ))+((uint)(0))  ))&0xFFFFFFFFu);
                a.WriteU32((uint)(int)((uint)(  c.V1+((uint)(0)))), c.V0);
                c.RA = 0x8001167Cu;
                MediEvil_game.func_80040188(c, m);
            }
            // Unwinds the 96-byte frame: the saved RA, S2, S1 and S0 sit at SP+92 down to SP+80,
            // the same layout func_80011694 stores.
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(92)))));
            c.S2 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(88)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(84)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(80)))));
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Full routine with its own 96-byte frame. It first advances the word at S1+0 (S1 =
        /// P+144), or calls func_80046D74(11, 1) once that word has reached 0x1200. If bit 0x100000
        /// of P+80 is clear, it then calls func_80046D74(4, 1). If that bit is set, it derives a
        /// 12-bit halfword and three table sums for the sub-structure, runs func_800A7C4C and
        /// func_800A8C80, copies P+36..44 and lowers +32. V0 is 0 on both flag paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011694(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // 0x1F80 << 16 = 0x1F800000, and the pointer P is read from +164, that is 0x1F8000A4.
            c.V0 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(164)))));
            c.SP = ((uint)(  ((uint)(  c.SP-((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(92)))), c.RA);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(88)))), c.S2);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(84)))), c.S1);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(80)))), c.S0);
            // S1 is the sub-structure pointer, kept in a saved register so it survives the calls
            // below.
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(144)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            // Signed compare against 0x1200 (4608). Below it, the word grows by the step at S1+4:
            // 0x1100 with a step of 0x80 becomes 0x1180. At or above it, nothing is added and
            // func_80046D74 is called with A0 = 11, A1 = 1.
            c.V0 = (((int)c.V1) < ((int)((uint)(  ((uint)(  0x1200  ))+((uint)(0))  ))&0xFFFFFFFFu)) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A0 = ((uint)(  ((uint)(  11  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.A1 = ((uint)(  ((uint)(  1  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.RA = 0x800116E8u;
                MediEvil_game.func_80046D74(c, m);
            }
            else
            {
                c.A0 = ((uint)(  ((uint)(  11  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(4)))));
                c.V0 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(0)))), c.V0);
            }
            // P is re-read after the branch because only S registers keep their values across the
            // call on one path. S2 keeps the base for later re-reads.
            c.S2 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(80)))));
            // 0x100 << 12 = 0x100000, the single flag bit tested in P+80.
            c.V1 = (((uint)(  ((uint)(  0x100  ))+((uint)(0))  ))&0xFFFFFFFFu) << 12;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                // A0 is overwritten on the next line, so the call receives A0 = 4 and A1 = 1.
                c.A0 = ((uint)(  ((uint)(  c.A0+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.A0 = ((uint)(  ((uint)(  4  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.A1 = ((uint)(  ((uint)(  1  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.RA = 0x8001189Cu;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
            }
            else
            {
                // func_800A45E8 receives P+16 and the stack area at SP+48. S0 keeps SP+48 so it
                // can be passed again to func_800A65F8.
                c.A0 = ((uint)(  ((uint)(  c.A0+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.S0 = ((uint)(  ((uint)(  c.SP+((uint)(48))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.A1 = c.S0;
                c.RA = 0x80011714u;
                MediEvil_game.func_800A45E8(c, m);
                // The words at offsets 72, 76 and 80 of the record at P+128 are shifted right by
                // 8, sign kept, into SP+32, +36 and +40. For example, 0x12345 becomes 0x123.
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(128)))));
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(72)))));
                c.V0 = (uint)(((int)c.V0) >> 8);
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(32)))), c.V0);
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(128)))));
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(76)))));
                c.A0 = c.S0;
                c.V0 = (uint)(((int)c.V0) >> 8);
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(36)))), c.V0);
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(128)))));
                // func_800A65F8 gets A0 = SP+48, with A1 and A2 both pointing at the same SP+32
                // block. The word at SP+40 is read back after the call.
                c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(32))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(80)))));
                c.A2 = c.A1;
                c.V0 = (uint)(((int)c.V0) >> 8);
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(40)))), c.V0);
                c.RA = 0x80011768u;
                MediEvil_game.func_800A65F8(c, m);
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(40)))));
                c.V1 = (uint)a.ReadU16((uint)(int)((uint)(  c.S1+((uint)(40)))));
                c.A1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
                // Adds -(SP+40) >> 4 to the halfword at S1+40 and wraps the result to 0..4095.
                // With SP+40 = 256 and S1+40 = 10: -256 >> 4 = -16, and (10 - 16) & 4095 = 4090.
                c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = (uint)(((int)c.V0) >> 4);
                c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V1 = c.V1 & 4095;
                a.WriteU16((uint)(int)((uint)(  c.S1+((uint)(40)))), ((ushort)c.V1));
                // Copies the halfword at +66 of the P+128 record into S1+42.
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A1+((uint)(128)))));
                // 0x800E0000 - 11048 = 0x800DD4D8, the base of the 64-word table indexed below.
                c.A2 = ((uint)(  ((uint)(  0x800E  )) << 16  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU16((uint)(int)((uint)(  c.V0+((uint)(66)))));
                c.A2 = ((uint)(  ((uint)(  c.A2-((uint)(11048))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU16((uint)(int)((uint)(  c.S1+((uint)(42)))), ((ushort)c.V0));
                // First entry: (-h << 6) & 192 is already a byte offset, selecting entry 0, 16, 32
                // or 48, where h is P's signed halfword at +98. With h = 1: -64 & 192 = 192, which
                // is entry 48.
                c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
                // A0 = S1+40 is set here and left untouched until func_800A7C4C receives it as its
                // first argument.
                c.A0 = ((uint)(  ((uint)(  c.S1+((uint)(40))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  (c.V0 << 6)  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = c.V0 & 192;
                c.V0 = ((uint)(  ((uint)(  c.V0+((uint)(c.A2))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
                c.V0 = (uint)(((int)c.V0) >> 5);
                c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(16)))), c.V1);
                c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
                // S0 = S1+8 is kept in a saved register because it is both the second argument of
                // func_800A7C4C and the first of func_800A8C80.
                c.S0 = ((uint)(  ((uint)(  c.S1+((uint)(8))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                // The second and third entries sit 17 and 33 past the first, modulo 64. With h =
                // 1, (-16 + 17) & 63 = 1 and (-16 + 33) & 63 = 17, alongside entry 48 above.
                c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(17))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
                c.V0 = (uint)(((int)c.V0) >> 5);
                c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.V1);
                c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
                // A1 is replaced only after its +98 halfword has been read for the third index.
                c.A1 = c.S0;
                c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(33))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
                c.V0 = (uint)(((int)c.V0) >> 5);
                c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.V1);
                c.RA = 0x80011834u;
                MediEvil_game.func_800A7C4C(c, m);
                c.A0 = c.S0;
                // func_800A8C80 takes S1+8 and the SP+16 block holding the three sums.
                c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.RA = 0x80011840u;
                MediEvil_game.func_800A8C80(c, m);
                // After the calls, P is re-read, its words +36..+44 are copied to S1+28..+36, and
                // V0 is cleared as the result.
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
                c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(36)))));
                a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(28)))), c.V0);
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(40)))));
                a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.V0);
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(44)))));
                c.V0 = 0u;
                a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(36)))), c.V1);
                // S1+32 is lowered by (35 * S1[0]) >> 11; S1[0] = 1024 gives 35840 >> 11 = 17.
                c.V1 = ((uint)(  ((uint)(  (c.A0 << 3)  ))+((uint)(c.A0))  ))&0xFFFFFFFFu;
                c.V1 = ((uint)(  ((uint)(  (c.V1 << 2)  ))-((uint)(c.A0))  ))&0xFFFFFFFFu;
                c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(32)))));
                c.V1 = (uint)(((int)c.V1) >> 11);
                c.A0 = ((uint)(  ((uint)(  c.A0-((uint)(c.V1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.A0);
            }
            // Both flag paths meet here to restore RA and S0-S2 and release the 96-byte frame.
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(92)))));
            c.S2 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(88)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(84)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(80)))));
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Starts inside func_80011694's flagged path, where the third word of the P+128 record is
        /// loaded. It needs V0 to hold that record pointer, A0 = S0 = SP+48, S1 and S2 set,
        /// SP+32/+36 filled, and the 96-byte frame in place. From there its statements match that
        /// path to the end, frame release included, so an edit to one copy does not reach the
        /// other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_pg(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(32))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // Only the third shifted word is produced here; SP+32 and SP+36 come from the code
            // that ran before.
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(80)))));
            c.A2 = c.A1;
            c.V0 = (uint)(((int)c.V0) >> 8);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(40)))), c.V0);
            c.RA = 0x80011768u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(40)))));
            c.V1 = (uint)a.ReadU16((uint)(int)((uint)(  c.S1+((uint)(40)))));
            c.A1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            // The mask on the sum keeps the halfword at S1+40 in 0..4095, as in the full routine.
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = (uint)(((int)c.V0) >> 4);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V1 = c.V1 & 4095;
            a.WriteU16((uint)(int)((uint)(  c.S1+((uint)(40)))), ((ushort)c.V1));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A1+((uint)(128)))));
            // A2 held SP+32 for func_800A65F8, so the table base 0x800DD4D8 is rebuilt before
            // indexing.
            c.A2 = ((uint)(  ((uint)(  0x800E  )) << 16  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU16((uint)(int)((uint)(  c.V0+((uint)(66)))));
            c.A2 = ((uint)(  ((uint)(  c.A2-((uint)(11048))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU16((uint)(int)((uint)(  c.S1+((uint)(42)))), ((ushort)c.V0));
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.A0 = ((uint)(  ((uint)(  c.S1+((uint)(40))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 6)  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // The entry number is (-16h) & 48 and the other two follow at +17 and +33, modulo 64.
            c.V0 = c.V0 & 192;
            c.V0 = ((uint)(  ((uint)(  c.V0+((uint)(c.A2))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(16)))), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.S0 = ((uint)(  ((uint)(  c.S1+((uint)(8))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(17))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.A1 = c.S0;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(33))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.V1);
            c.RA = 0x80011834u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.RA = 0x80011840u;
            MediEvil_game.func_800A8C80(c, m);
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(36)))));
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(28)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(40)))));
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.V0);
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(44)))));
            c.V0 = 0u;
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(36)))), c.V1);
            // 35 * S1[0], shifted right by 11, is taken off S1+32 before the frame is released.
            c.V1 = ((uint)(  ((uint)(  (c.A0 << 3)  ))+((uint)(c.A0))  ))&0xFFFFFFFFu;
            c.V1 = ((uint)(  ((uint)(  (c.V1 << 2)  ))-((uint)(c.A0))  ))&0xFFFFFFFFu;
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(32)))));
            c.V1 = (uint)(((int)c.V1) >> 11);
            c.A0 = ((uint)(  ((uint)(  c.A0-((uint)(c.V1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.A0);
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(92)))));
            c.S2 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(88)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(84)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(80)))));
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Starts inside the same flagged path, where the second table sum is completed. V0 must
        /// hold the shifted table entry, V1 the sub-structure's first word, A1 = P, A2 = table
        /// base, S0 = S1+8, and SP+16 already filled. It stores SP+20, computes SP+24, and makes
        /// the two helper calls with A0 as it was on entry. It then copies P+36..44, adjusts S1+32
        /// and releases the 96-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_pg(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            // A1 is overwritten only after P+98 has been read on the line above.
            c.A1 = c.S0;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // Third index is (-h*16 + 33) & 63; with h = 0 this is entry 33.
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(33))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.V1);
            c.RA = 0x80011834u;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S0;
            c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.RA = 0x80011840u;
            MediEvil_game.func_800A8C80(c, m);
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(36)))));
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(28)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(40)))));
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.V0);
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(44)))));
            c.V0 = 0u;
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(36)))), c.V1);
            // Same 35x-then-shift-by-11 reduction of S1+32: S1[0] = 4096 gives 143360 >> 11 = 70.
            c.V1 = ((uint)(  ((uint)(  (c.A0 << 3)  ))+((uint)(c.A0))  ))&0xFFFFFFFFu;
            c.V1 = ((uint)(  ((uint)(  (c.V1 << 2)  ))-((uint)(c.A0))  ))&0xFFFFFFFFu;
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(32)))));
            c.V1 = (uint)(((int)c.V1) >> 11);
            c.A0 = ((uint)(  ((uint)(  c.A0-((uint)(c.V1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(32)))), c.A0);
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(92)))));
            c.S2 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(88)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(84)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(80)))));
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Sets bit 0x8000 in P's word at +76, calls func_8004847C with A0 = P and A1 = 3, and
        /// returns V0 = 0. Its 24-byte frame saves only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800118B8_pg(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(164)))));
            c.SP = ((uint)(  ((uint)(  c.SP-((uint)(24))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(16)))), c.RA);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(76)))));
            c.A1 = ((uint)(  ((uint)(  3  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // The OR leaves the other bits of P+76 unchanged, and the word is written back before
            // the call.
            c.V0 = c.V0 | 0x8000u;
            a.WriteU32((uint)(int)((uint)(  c.A0+((uint)(76)))), c.V0);
            c.RA = 0x800118DCu;
            MediEvil_game.func_8004847C(c, m);
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(16)))));
            c.V0 = ((uint)(  ((uint)(  0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(24))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Without any flag test, fills the SP+16 block from the sub-structure's first word and
        /// three table entries keyed by P's halfword at +98, then runs func_800A7C4C and
        /// func_800A8C80. It copies P+36..44 into the sub-structure and sets bit 0x20000 in the
        /// first word of the P+128 record. It finishes by calling func_8003F140 with that record in
        /// A0, inside a 48-byte frame that saves RA and S0-S2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800118EC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = ((uint)(  ((uint)(  c.SP-((uint)(48))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(40)))), c.S2);
            c.S2 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
            c.A2 = ((uint)(  ((uint)(  0x800E  )) << 16  ))&0xFFFFFFFFu;
            c.A1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            c.A2 = ((uint)(  ((uint)(  c.A2-((uint)(11048))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(44)))), c.RA);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(36)))), c.S1);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(32)))), c.S0);
            // h is read signed from P+98, and S0 keeps the sub-structure pointer from P+144 across
            // the calls.
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A1+((uint)(144)))));
            // First entry: (-h << 4) & 240 is a byte offset, so the entry number is (-4h) & 60.
            // With h = 1: -16 & 240 = 240, which is entry 60.
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 4)  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = c.V0 & 240;
            c.V0 = ((uint)(  ((uint)(  c.V0+((uint)(c.A2))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // A0 = S0+40 is set early and stays unchanged until func_800A7C4C reads it as its
            // first argument.
            c.A0 = ((uint)(  ((uint)(  c.S0+((uint)(40))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S0+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(16)))), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.S1 = ((uint)(  ((uint)(  c.S0+((uint)(8))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            // The second entry uses a factor of 8 and the third a factor of 4 before the +17 and
            // +33 offsets. With h = 1, (-8 + 17) & 63 = 9 and (-4 + 33) & 63 = 29.
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 3)  ))+((uint)(17))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S0+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.V1);
            c.V0 = (uint)(short)a.ReadU16((uint)(int)((uint)(  c.A1+((uint)(98)))));
            c.A1 = c.S1;
            c.V0 = ((uint)(  ((uint)(  -c.V0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(33))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  c.V0 & 63  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.V0 = ((uint)(  ((uint)(  (c.V0 << 2)  ))+((uint)(c.A2))  ))&0xFFFFFFFFu;
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(0)))));
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S0+((uint)(0)))));
            c.V0 = (uint)(((int)c.V0) >> 5);
            c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(c.V0))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.V1);
            c.RA = 0x800119ACu;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = c.S1;
            c.A1 = ((uint)(  ((uint)(  c.SP+((uint)(16))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.RA = 0x800119B8u;
            MediEvil_game.func_800A8C80(c, m);
            // P is re-read after the calls. Its three words are copied with no 35x correction to
            // +32, unlike the other routines here.
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.S2+((uint)(164)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(36)))));
            a.WriteU32((uint)(int)((uint)(  c.S0+((uint)(28)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(40)))));
            a.WriteU32((uint)(int)((uint)(  c.S0+((uint)(32)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(44)))));
            a.WriteU32((uint)(int)((uint)(  c.S0+((uint)(36)))), c.V0);
            // 0x2 << 16 = 0x20000 is ORed into the record's first word, and A0 still holds that
            // record for func_8003F140.
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(128)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(0)))));
            c.V1 = ((uint)(  ((uint)(  0x2  )) << 16  ))&0xFFFFFFFFu;
            c.V0 = c.V0 | c.V1;
            a.WriteU32((uint)(int)((uint)(  c.A0+((uint)(0)))), c.V0);
            c.RA = 0x80011A00u;
            MediEvil_game.func_8003F140(c, m);
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(44)))));
            c.S2 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(40)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(36)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(32)))));
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(48))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
        /// <summary>
        /// Copies P+36..44 into the sub-structure at +28..36, then branches on bit 8 of the byte at
        /// +164 of the P+128 record. If that bit is clear, it calls func_80046F04 with A0 = P and
        /// A2 = 0. If it is set, it scans the entry list reached through P+124 for its last
        /// non-zero word at +72. Bit 32 of that entry's byte at +52 then decides between calling
        /// func_80046D74(11, 1) and ORing 66 or 130 into the record's first word based on
        /// func_800A43B8(11). It returns V0 = 0 from a 32-byte frame saving RA, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
            c.A0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(164)))));
            c.SP = ((uint)(  ((uint)(  c.SP-((uint)(32))  ))+((uint)(0))  ))&0xFFFFFFFFu;
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(24)))), c.RA);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(20)))), c.S1);
            a.WriteU32((uint)(int)((uint)(  c.SP+((uint)(16)))), c.S0);
            // V1 is the sub-structure from P+144. The three words are copied before the branch, so
            // both paths see them.
            c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(144)))));
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(36)))));
            a.WriteU32((uint)(int)((uint)(  c.V1+((uint)(28)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(40)))));
            a.WriteU32((uint)(int)((uint)(  c.V1+((uint)(32)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(44)))));
            a.WriteU32((uint)(int)((uint)(  c.V1+((uint)(36)))), c.V0);
            c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(128)))));
            c.V0 = (uint)a.ReadU8((uint)(int)((uint)(  c.V0+((uint)(164)))));
            c.V0 = c.V0 & 8;
            if (c.V0 == 0u)
            {
                c.A2 = ((uint)(  ((uint)(  0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                c.RA = 0x80011B28u;
                MediEvil_game.func_80046F04(c, m);
            }
            else
            {
                c.A2 = ((uint)(  ((uint)(  0  ))+((uint)(0))  ))&0xFFFFFFFFu;
                // The record at P+124 gives an entry count (unsigned halfword at +48) and the
                // address of the first 96-byte entry (word at +4).
                c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.A0+((uint)(124)))));
                c.A1 = (uint)a.ReadU16((uint)(int)((uint)(  c.V0+((uint)(48)))));
                c.V1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(4)))));
                // With a count of 0 the scan is skipped and A2 stays 0.
                c.V0 = (uint)(c.A2 < c.A1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.A0 = c.A2;
                }
                else
                {
                    c.A0 = c.A2;
                    while (true)
                    {
                        // Interrupts.Poll runs once per entry visited.
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V1+((uint)(72)))));
                        // Only non-zero words at +72 replace A2, so after the loop A2 holds the
                        // value from the last entry that had one. With words 0, X, 0 over three
                        // entries, A2 = X.
                        if (c.V0 != 0u)
                        {
                            c.A2 = c.V0;
                        }
                        // A0 counts entries and the loop stops when it reaches the count in A1; V1
                        // steps 96 bytes to the next entry only when another pass follows.
                        c.A0 = ((uint)(  ((uint)(  c.A0+((uint)(1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                        c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    }
                    c.V1 = ((uint)(  ((uint)(  c.V1+((uint)(96))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                }
                // Bit 32 of the byte at +52 of the chosen entry picks between the two actions.
                c.V0 = (uint)a.ReadU8((uint)(int)((uint)(  c.A2+((uint)(52)))));
                c.V0 = c.V0 & 32;
                if (c.V0 == 0u)
                {
                    c.A0 = ((uint)(  ((uint)(  11  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    c.V0 = ((uint)(  ((uint)(  0x1F80u)  ) << 16  ))&0xFFFFFFFFu;
                    c.V0 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(164)))));
                    // S1 and S0 keep the P+128 record and its first word across func_800A43B8,
                    // which is called with A0 = 11.
                    c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.V0+((uint)(128)))));
                    c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.S1+((uint)(0)))));
                    c.RA = 0x80011AF8u;
                    MediEvil_game.func_800A43B8(c, m);
                    // Rounds the result n toward zero to an even number, (n + sign) >> 1 << 1, and
                    // compares it with n - 1; they match only for positive odd n. With n = 5, 4 ==
                    // 4, so 66 is ORed in. With n = 4 (4 vs 3) or n = -3 (-2 vs -4), 130 is used.
                    c.V1 = (uint)c.V0 >> 31;
                    c.V1 = ((uint)(  ((uint)(  c.V0+((uint)(c.V1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    c.V1 = (uint)(((int)c.V1) >> 1);
                    c.V1 = ((uint)(  ((uint)(  c.V1 << 1  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    c.V0 = ((uint)(  ((uint)(  c.V0-((uint)(1))  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = ((uint)(  ((uint)(  c.S0 | 130u  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    }
                    else
                    {
                        c.V0 = ((uint)(  ((uint)(  c.S0 | 130u  ))+((uint)(0))  ))&0xFFFFFFFFu;
                        c.V0 = ((uint)(  ((uint)(  c.S0 | 66u  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    }
                    // The record's first word is written once, as its earlier value ORed with 130
                    // or 66. Both set bit 0x02 and differ only in 0x80 versus 0x40.
                    a.WriteU32((uint)(int)((uint)(  c.S1+((uint)(0)))), c.V0);
                }
                else
                {
                    // Bit 32 set: func_80046D74 is called with 11 and 1, the same arguments the
                    // counter path in func_80011694 uses.
                    c.A0 = ((uint)(  ((uint)(  11  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    c.A1 = ((uint)(  ((uint)(  1  ))+((uint)(0))  ))&0xFFFFFFFFu;
                    c.RA = 0x80011AD0u;
                    MediEvil_game.func_80046D74(c, m);
                }
            }
            // Every path ends here, restoring RA, S1 and S0 and returning V0 = 0.
            c.RA = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(24)))));
            c.S1 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(20)))));
            c.S0 = (uint)a.ReadU32((uint)(int)((uint)(  c.SP+((uint)(16)))));
            c.V0 = ((uint)(  ((uint)(  0  ))+((uint)(0))  ))&0xFFFFFFFFu;
            c.SP = ((uint)(  ((uint)(  c.SP+((uint)(32))  ))+((uint)(0))  ))&0xFFFFFFFFu;
        }
    }
}
