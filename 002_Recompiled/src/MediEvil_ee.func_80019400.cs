/*
 * Fills the position fields of two 104-byte entries in the array named by the argument's word at
 * +32. First it computes a reference point from the object at +1328 of the global record at
 * 0x800F0000-0x24C4: func_8003B27C gives S1, func_800A4880 writes three words at SP+16..SP+24, and
 * S1's words at +20, +24 and +28 are added to them. Each loop pass repeats this using a table
 * entry's index and pointer, and stores the result at entry offsets 60, 64 and 68. The reference
 * point's halfwords, sign-extended, go to offsets 92, 96 and 100 of both entries.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019400(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 72;
            m.WriteU32(c.SP + 56, c.S4);
            // S4 keeps the caller's A0 for the whole function; only its word at +32, the entry
            // array base, is used.
            c.S4 = c.A0;
            c.A0 = 318;
            m.WriteU32(c.SP + 68, c.RA);
            m.WriteU32(c.SP + 64, c.S6);
            m.WriteU32(c.SP + 60, c.S5);
            m.WriteU32(c.SP + 52, c.S3);
            m.WriteU32(c.SP + 48, c.S2);
            m.WriteU32(c.SP + 44, c.S1);
            m.WriteU32(c.SP + 40, c.S0);
            c.RA = 0x80019430;
            // The call with 318 returns a pointer whose word at +24 names another pointer. The
            // word there, kept in S6, is the base of the 44-byte records indexed in the loop.
            MediEvil_game.func_800A8648(c, memory);
            c.A1 = 0;
            c.S0 = 0x800F0000;
            c.V1 = m.ReadU32(c.S0 - 0x24C4);
            c.V0 = m.ReadU32(c.V0 + 24);
            c.A0 = m.ReadU32(c.V1 + 1328);
            c.S6 = m.ReadU32(c.V0);
            c.A2 = 1;
            c.RA = 0x80019450;
            // This call uses A1 = 0 and A2 = 1; inside the loop func_8003B27C is called again with
            // A2 = 0 and a different A0.
            MediEvil_game.func_8003B27C(c, memory);
            c.V1 = m.ReadU32(c.S0 - 0x24C4);
            c.V1 = m.ReadU32(c.V1 + 1328);
            c.S1 = c.V0;
            c.V0 = m.ReadU32(c.V1 + 124);
            c.A0 = c.S1;
            // func_800A4880 gets S1, the word at +4 of the object's pointer at +124 plus 64, and
            // SP+16 as the place to write its three-word result.
            c.A1 = m.ReadU32(c.V0 + 4);
            c.A2 = c.SP + 16;
            c.A1 = c.A1 + 64;
            c.RA = 0x80019478;
            MediEvil_game.func_800A4880(c, memory);
            // S1's words at +20, +24 and +28 are added to the three result words in place, so
            // SP+16..SP+24 hold the summed point.
            c.V0 = m.ReadU32(c.SP + 16);
            c.V1 = m.ReadU32(c.S1 + 20);
            c.S5 = 0;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 16, c.V0);
            c.V0 = m.ReadU32(c.SP + 20);
            c.V1 = m.ReadU32(c.S1 + 24);
            c.S2 = c.S5;
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 20, c.V0);
            c.V0 = m.ReadU32(c.SP + 24);
            c.V1 = m.ReadU32(c.S1 + 28);
            // Each halfword is read after its word has been updated, so SP+32, SP+34 and SP+36
            // hold the first halfwords of the summed point. S5 and S2 start at 0 as the pass
            // counter and the entry offset.
            c.A0 = m.ReadU16(c.SP + 20);
            c.V0 = c.V0 + c.V1;
            m.WriteU32(c.SP + 24, c.V0);
            c.V0 = 0x80020000;
            c.V1 = m.ReadU16(c.SP + 16);
            c.A1 = m.ReadU16(c.SP + 24);
            c.S3 = c.V0 - 0x255C;
            m.WriteU16(c.SP + 34, (ushort)(c.A0 & 0xFFFF));
            m.WriteU16(c.SP + 32, (ushort)(c.V1 & 0xFFFF));
            m.WriteU16(c.SP + 36, (ushort)(c.A1 & 0xFFFF));
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, memory);
                c.V0 = 0x1F800000;
                c.V1 = m.ReadU32(c.S3);
                c.A0 = m.ReadU32(c.V0 + 164);
                // These shifts and adds compute index * 44 as ((i*2 + i) * 4 - i) * 4. For index 3
                // that is (9*4 - 3) * 4 = 132, so the record at S6+132 is used, and its pointer at
                // +36 leads to the word at +4 that is passed as A1 below.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S6;
                c.V0 = m.ReadU32(c.V0 + 36);
                // A1 is the halfword at the same table address as the index word. A0 is the object
                // pointed to from offset 164 of 0x1F800000.
                c.A1 = m.ReadU16(c.S3);
                c.S0 = m.ReadU32(c.V0 + 4);
                c.A2 = 0;
                c.RA = 0x80019508;
                MediEvil_game.func_8003B27C(c, memory);
                c.S1 = c.V0;
                c.A0 = c.S1;
                c.A2 = c.SP + 16;
                c.A1 = c.S0;
                c.RA = 0x8001951C;
                MediEvil_game.func_800A4880(c, memory);
                c.A0 = m.ReadU32(c.SP + 16);
                c.V0 = m.ReadU32(c.S1 + 20);
                c.A0 = c.A0 + c.V0;
                c.V0 = m.ReadU32(c.SP + 20);
                m.WriteU32(c.SP + 16, c.A0);
                c.V1 = m.ReadU32(c.S1 + 24);
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 20, c.V0);
                c.V0 = m.ReadU32(c.SP + 24);
                c.V1 = m.ReadU32(c.S1 + 28);
                // S3 advances one word per pass, so the two passes read consecutive table entries
                // starting at 0x80020000-0x255C.
                c.S3 = c.S3 + 4;
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.SP + 24, c.V0);
                // The array base is re-read from S4+32 before every store, and S2 (0 then 104)
                // selects the entry.
                c.V0 = m.ReadU32(c.S4 + 32);
                c.S5 = c.S5 + 1;
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 60, c.A0);
                c.V0 = m.ReadU32(c.S4 + 32);
                c.V1 = m.ReadU32(c.SP + 20);
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 64, c.V1);
                c.V0 = m.ReadU32(c.S4 + 32);
                c.V1 = m.ReadU32(c.SP + 24);
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 68, c.V1);
                c.V0 = m.ReadU32(c.S4 + 32);
                // The three sign-extended halfwords computed before the loop go to offsets 92, 96
                // and 100 of both entries.
                c.V1 = (uint)(short)m.ReadU16(c.SP + 32);
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 92, c.V1);
                c.V0 = m.ReadU32(c.S4 + 32);
                c.V1 = (uint)(short)m.ReadU16(c.SP + 34);
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 96, c.V1);
                c.V0 = m.ReadU32(c.S4 + 32);
                c.V1 = (uint)(short)m.ReadU16(c.SP + 36);
                c.V0 = c.S2 + c.V0;
                m.WriteU32(c.V0 + 100, c.V1);
                // S5 counts 1 then 2, so exactly two entries are written.
                c.V0 = (c.S5 < 2) ? 1u : 0u;
                if (c.V0 == 0) break;
                c.S2 = c.S2 + 104;
            }
            c.S2 = c.S2 + 104;
            c.RA = m.ReadU32(c.SP + 68);
            c.S6 = m.ReadU32(c.SP + 64);
            c.S5 = m.ReadU32(c.SP + 60);
            c.S4 = m.ReadU32(c.SP + 56);
            c.S3 = m.ReadU32(c.SP + 52);
            c.S2 = m.ReadU32(c.SP + 48);
            c.S1 = m.ReadU32(c.SP + 44);
            c.S0 = m.ReadU32(c.SP + 40);
            c.SP = c.SP + 72;
            return;
        }
    }
}
