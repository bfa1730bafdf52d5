/*
 * Sets up the record whose pointer sits at S1+164 (called "the object" below) and its sub-record
 * at object+144, which is kept in S2. It first calls func_80047FC8 and func_80046D74. It then
 * fills the block at object+140 from the source record at object+8 (held in S0) and hands that
 * block to func_80068788. Next it gets helper records from func_800A48D0, func_80055BA0 (called
 * twice) and func_8002B980, and stores each returned pointer into S2. S0, S1, S2 and RA are saved
 * in a 64-byte frame at entry and restored at exit.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl
{
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018784(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The frame holds S0, S1, S2 and RA at SP+48..60, plus two small parameter blocks at SP+16
        // and SP+32 that are passed to callees by address.
        c.SP -= 64;
        a.WriteU32(c.SP + 52, c.S1);
        c.S1 = 528482304;
        c.V1 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 60, c.RA);
        a.WriteU32(c.SP + 56, c.S2);
        a.WriteU32(c.SP + 48, c.S0);
        c.S0 = (uint)a.ReadU32(c.V1 + 8);
        c.V0 = 2147614720;
        a.WriteU32(c.V0 + 5384, c.V1);
        c.RA = 2147583920;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1;
        c.A1 = c.A0;
        c.RA = 2147583932;
        MediEvil_game.func_80046D74(c, m);
        // V1 is read again from S1+164 rather than reused, since the calls above may have changed
        // it.
        c.V1 = a.ReadU32(c.S1 + 164);
        c.S2 = (uint)a.ReadU32(c.V1 + 144);
        c.V0 = 3;
        // Resets state in S2: the halfword at +168 and the words at +216 and +220 are cleared, and
        // +240 is set to 3.
        a.WriteU16(c.S2 + 168, (ushort)(0));
        a.WriteU32(c.S2 + 216, 0);
        a.WriteU32(c.S2 + 220, 0);
        a.WriteU32(c.S2 + 240, c.V0);
        // Every write to the object+140 block first reads that block's pointer again from the
        // object.
        c.V0 = (uint)a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 24, 0);
        c.V0 = (uint)a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 4, 0);
        a.WriteU32(c.V0, 0);
        c.A1 = (uint)a.ReadU32(c.V1 + 140);
        // func_80068788 gets the byte at S0+91 in A0 and the address 28 bytes into the object+140
        // block in A1. This call comes after that block's +0, +4 and +24 have been cleared.
        c.A0 = a.ReadU8(c.S0 + 91);
        c.A1 += 28;
        c.RA = 2147584008;
        MediEvil_game.func_80068788(c, m);
        c.V0 = 48;
        c.A0 = 2147614720;
        c.A0 += 912;
        c.T0 = (uint)a.ReadU32(c.S1 + 164);
        c.A1 = 2148466688;
        a.WriteU32(c.S2, 0);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.A1 += 14756;
        a.WriteU32(c.V1 + 40, c.V0);
        c.V0 = (uint)a.ReadU32(c.T0 + 140);
        c.A3 = 2148401152;
        a.WriteU32(c.V0 + 44, 0);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.V0 = (uint)a.ReadU32(c.S0 + 100);
        c.A3 += 4576;
        a.WriteU32(c.V1 + 48, c.V0);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.V0 = 62500;
        a.WriteU32(c.V1 + 52, c.V0);
        c.V1 = a.ReadU16(c.S0 + 94);
        c.V0 = a.ReadU16(c.S0 + 96);
        // Builds the word for +56 from two halfword table lookups. Each index, taken from S0+94
        // and S0+96, is doubled and masked with 16380, which clears the low two bits and keeps the
        // offset below 16384. For example, an index of 5 gives 10 & 16380 = 8. The entry found
        // through S0+96 becomes the high half and the one through S0+94 the low half.
        c.V1 <<= (int)(1);
        c.V1 &= 16380;
        c.V0 <<= (int)(1);
        c.V0 &= 16380;
        c.V0 += c.A3;
        c.V1 += c.A3;
        c.A3 = 2148466688;
        c.A2 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.A2 <<= (int)(16);
        c.V0 |= c.A2;
        c.A2 = 18874368;
        a.WriteU32(c.V1 + 56, c.V0);
        // The +60 word is the halfword at S0+98 ORed with 18874368. That constant has no bits in
        // the low 16, so the halfword passes through unchanged.
        c.V0 = a.ReadU16(c.S0 + 98);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.V0 |= c.A2;
        a.WriteU32(c.V1 + 60, c.V0);
        c.V1 = (uint)a.ReadU32(c.T0 + 140);
        c.V0 = a.ReadU8(c.S0 + 90);
        c.A3 -= 9788;
        a.WriteU32(c.V1 + 64, c.V0);
        c.V0 = (uint)a.ReadU32(c.T0 + 140);
        c.A2 = 128;
        a.WriteU32(c.V0 + 68, 0);
        c.RA = 2147584196;
        // The pointer returned here goes to S2+8, and the word at its +44 goes to S2+4. The object
        // pointer is then written into that +44 record at +56.
        MediEvil_game.func_800A48D0(c, m);
        c.V1 = 2148466688;
        c.A1 = (uint)a.ReadU32(c.V1 - 9292);
        a.WriteU32(c.S2 + 8, c.V0);
        c.V0 = (uint)a.ReadU32(c.V0 + 44);
        c.V1 = (uint)a.ReadU32(c.S1 + 164);
        a.WriteU32(c.S2 + 4, c.V0);
        a.WriteU32(c.V0 + 56, c.V1);
        c.A0 = (uint)a.ReadU32(c.S2 + 8);
        c.A2 = 0;
        c.RA = 2147584236;
        // Called with the new S2+8 pointer, the word at 2148466688 - 9292, and zero.
        MediEvil_game.func_8009F530(c, m);
        c.V1 = (uint)a.ReadU32(c.S2 + 8);
        c.V0 = a.ReadU16(c.V1 + 10);
        // The mask 65471 clears only bit value 64 in the halfword at +10 of the S2+8 record.
        c.V0 &= 65471;
        a.WriteU16(c.V1 + 10, (ushort)(c.V0));
        // The parameter block at SP+16 holds bytes 12, 2 and 4, then the words at +1180 and +17544
        // of the record the global at 2148466688 - 8812 points to. Its address goes in A0 and 24
        // in A1.
        c.V0 = 12;
        a.WriteU8(c.SP + 16, (byte)c.V0);
        c.V0 = 2;
        a.WriteU8(c.SP + 17, (byte)c.V0);
        c.V0 = 2148466688;
        c.V1 = (uint)a.ReadU32(c.V0 - 8812);
        c.V0 = 4;
        a.WriteU8(c.SP + 18, (byte)c.V0);
        c.V0 = (uint)a.ReadU32(c.V1 + 1180);
        c.A0 = c.SP + 16;
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)a.ReadU32(c.V1 + 17544);
        c.A1 = 24;
        a.WriteU32(c.SP + 24, c.V0);
        c.RA = 2147584320;
        MediEvil_game.func_80055BA0(c, m);
        // The result is stored at S2+52 and its halfword +22 is set to 512. The eight bytes at its
        // +8 pointer become 255, 8, 8, 46, 255, 8, 8, 46, with both pointers read again for each
        // byte.
        c.V1 = 512;
        a.WriteU32(c.S2 + 52, c.V0);
        a.WriteU16(c.V0 + 22, (ushort)(c.V1));
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.A1 = 255;
        a.WriteU8(c.V0 + 0, (byte)c.A1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.V1 = 8;
        a.WriteU8(c.V0 + 1, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 2, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.A0 = 46;
        a.WriteU8(c.V0 + 3, (byte)c.A0);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 4, (byte)c.A1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 5, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 6, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 52);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 7, (byte)c.A0);
        // S2+60/62/64 get the object's halfwords at +36, +40 and +44. Then +62 is overwritten with
        // the +40 value minus 192, truncated to 16 bits, so 100 wraps to 65444.
        c.V1 = (uint)a.ReadU32(c.S1 + 164);
        c.A1 = 0;
        c.V0 = a.ReadU16(c.V1 + 36);
        c.A3 = c.A1;
        a.WriteU16(c.S2 + 60, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 40);
        c.A2 = c.V1;
        a.WriteU16(c.S2 + 62, (ushort)(c.V0));
        c.A0 = a.ReadU16(c.V1 + 44);
        c.V0 -= 192;
        a.WriteU16(c.S2 + 64, (ushort)(c.A0));
        a.WriteU16(c.S2 + 62, (ushort)(c.V0));
        // A1 counts from 0 to 11 while A3 grows by 104 each pass, and Interrupts.Poll runs at the
        // start of every pass. Only even A1 writes anything, so six passes do work.
        while (true)
        {
            global::ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = c.A1 & 1;
            if (c.V0 != 0)
            {
                // Odd passes compute A1 >> 1 but store nothing.
                c.V0 = unchecked((uint)((int)c.A1 >> (int)(1)));
            }
            else
            {
                // For even A1 the slot is S2 + (A1 >> 1) * 8 + 116; A1 = 4 gives S2+132. The
                // object's three halfwords go to slot +0, +2 and +4. Then bit value 4 is set in
                // halfword +28 of the entry at offset A3 = A1 * 104 in the array at +32 of the
                // S2+52 record, which is 416 for A1 = 4.
                c.V0 = unchecked((uint)((int)c.A1 >> (int)(1)));
                c.V0 <<= (int)(3);
                c.V1 = a.ReadU16(c.A2 + 36);
                c.V0 += c.S2;
                a.WriteU16(c.V0 + 116, (ushort)(c.V1));
                c.V1 = a.ReadU16(c.A2 + 40);
                a.WriteU16(c.V0 + 118, (ushort)(c.V1));
                c.V1 = a.ReadU16(c.A2 + 44);
                a.WriteU16(c.V0 + 120, (ushort)(c.V1));
                c.V0 = (uint)a.ReadU32(c.S2 + 52);
                c.V1 = (uint)a.ReadU32(c.V0 + 32);
                c.V1 += c.A3;
                c.V0 = a.ReadU16(c.V1 + 28);
                c.V0 |= 4;
                a.WriteU16(c.V1 + 28, (ushort)(c.V0));
            }
            c.A1 += 1;
            // The compare is signed, and the loop exits once A1 reaches 12, before A3 grows again.
            c.V0 = ((int)c.A1 < 12) ? 1u : 0u;
            if (c.V0 == 0)
            {
                break;
            }
            c.A3 += 104;
        }
        c.A3 += 104;
        // The second parameter block reuses SP+16 with bytes 2, 3 and 5 and the same two global
        // words; A1 is 26 this time.
        c.V0 = 2;
        a.WriteU8(c.SP + 16, (byte)c.V0);
        c.V0 = 3;
        a.WriteU8(c.SP + 17, (byte)c.V0);
        c.V0 = 2148466688;
        c.V1 = (uint)a.ReadU32(c.V0 - 8812);
        c.V0 = 5;
        a.WriteU8(c.SP + 18, (byte)c.V0);
        c.V0 = (uint)a.ReadU32(c.V1 + 1180);
        c.A0 = c.SP + 16;
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)a.ReadU32(c.V1 + 17544);
        c.A1 = 26;
        a.WriteU32(c.SP + 24, c.V0);
        c.RA = 2147584704;
        MediEvil_game.func_80055BA0(c, m);
        // This result goes to S2+56, again with +22 = 512, and the bytes 255, 255, 255, 46, 8, 8,
        // 255, 46 at its +8 pointer.
        c.V1 = 512;
        a.WriteU32(c.S2 + 56, c.V0);
        a.WriteU16(c.V0 + 22, (ushort)(c.V1));
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.A0 = 255;
        a.WriteU8(c.V0 + 0, (byte)c.A0);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 1, (byte)c.A0);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 2, (byte)c.A0);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.A1 = 46;
        a.WriteU8(c.V0 + 3, (byte)c.A1);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        c.V1 = 8;
        a.WriteU8(c.V0 + 4, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 5, (byte)c.V1);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 6, (byte)c.A0);
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V0 = (uint)a.ReadU32(c.V0 + 8);
        a.WriteU8(c.V0 + 7, (byte)c.A1);
        // Bit value 4 is set in halfwords +28 and +132 of the record at its +32; 132 is 104 past
        // 28, the same stride the loop used.
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V1 = (uint)a.ReadU32(c.V0 + 32);
        c.V0 = a.ReadU16(c.V1 + 28);
        c.V0 |= 4;
        a.WriteU16(c.V1 + 28, (ushort)(c.V0));
        c.V0 = (uint)a.ReadU32(c.S2 + 56);
        c.V1 = (uint)a.ReadU32(c.V0 + 32);
        c.V0 = a.ReadU16(c.V1 + 132);
        // S1 is set back to the fixed base before the object pointer is read again.
        c.S1 = 528482304;
        c.V0 |= 4;
        a.WriteU16(c.V1 + 132, (ushort)(c.V0));
        // The object's +36/+40/+44 halfwords are copied into four more triples, at S2+176, +192,
        // +184 and +200.
        c.V1 = (uint)a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU16(c.V1 + 36);
        a.WriteU16(c.S2 + 176, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 40);
        a.WriteU16(c.S2 + 178, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 44);
        a.WriteU16(c.S2 + 180, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 36);
        a.WriteU16(c.S2 + 192, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 40);
        a.WriteU16(c.S2 + 194, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 44);
        a.WriteU16(c.S2 + 196, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 36);
        a.WriteU16(c.S2 + 184, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 40);
        a.WriteU16(c.S2 + 186, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 44);
        a.WriteU16(c.S2 + 188, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 36);
        a.WriteU16(c.S2 + 200, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 40);
        // S0 becomes all ones (-1). It is used as the word at SP+36 and later stored at S2+232.
        c.S0 = 4294967295;
        a.WriteU16(c.S2 + 202, (ushort)(c.V0));
        c.V0 = a.ReadU16(c.V1 + 44);
        c.A0 = c.SP + 32;
        a.WriteU16(c.S2 + 204, (ushort)(c.V0));
        // The block at SP+32 holds bytes 1, 7, 0, 60, the word -1 at +36, and bytes 48, 48, 48 at
        // +40..42. It goes to func_8002B980, whose result is stored at S2+208.
        c.V0 = 1;
        a.WriteU8(c.SP + 32, (byte)c.V0);
        c.V0 = 7;
        a.WriteU8(c.SP + 33, (byte)c.V0);
        c.V0 = 60;
        a.WriteU8(c.SP + 35, (byte)c.V0);
        c.V0 = 48;
        a.WriteU8(c.SP + 34, 0);
        a.WriteU32(c.SP + 36, c.S0);
        a.WriteU8(c.SP + 40, (byte)c.V0);
        a.WriteU8(c.SP + 41, (byte)c.V0);
        a.WriteU8(c.SP + 42, (byte)c.V0);
        c.RA = 2147585144;
        MediEvil_game.func_8002B980(c, m);
        // The value 34078720 | 4096 is stored at +324 of the record at object+120.
        c.A0 = 34078720;
        c.A0 |= 4096;
        c.A1 = 2147614720;
        c.V1 = (uint)a.ReadU32(c.S1 + 164);
        c.A1 -= 13080;
        a.WriteU32(c.S2 + 208, c.V0);
        c.V0 = (uint)a.ReadU32(c.V1 + 120);
        c.A2 = 18;
        a.WriteU32(c.V0 + 324, c.A0);
        a.WriteU32(c.S2 + 232, c.S0);
        a.WriteU32(c.S2 + 236, 0);
        // Sets bit value 2048 in the object's word at +80.
        c.V0 = (uint)a.ReadU32(c.V1 + 80);
        c.A0 = (uint)a.ReadU32(c.V1 + 116);
        c.V0 |= 2048;
        a.WriteU32(c.V1 + 80, c.V0);
        // func_800101A8 gets the word at +4 of the object+116 record, with A1 = 2147614720 -
        // 13080, A2 = 18 and A3 = 0. Its result is stored at S2+224.
        c.A0 = (uint)a.ReadU32(c.A0 + 4);
        c.A3 = 0;
        c.RA = 2147585216;
        func_800101A8(c, m);
        a.WriteU32(c.S2 + 224, c.V0);
        // Restores the saved registers from the frame and pops the 64 bytes, so the caller gets
        // S0, S1, S2 and RA back as they were at entry.
        c.RA = (uint)a.ReadU32(c.SP + 60);
        c.S2 = (uint)a.ReadU32(c.SP + 56);
        c.S1 = (uint)a.ReadU32(c.SP + 52);
        c.S0 = (uint)a.ReadU32(c.SP + 48);
        c.SP += 64;
    }
}
