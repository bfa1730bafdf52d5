/*
 * Runs one state step for an object whose pointer is stored at 0x1F8000A4. The object's byte at
 * +0x5C, minus one, picks one of twelve words in a table at 0x80010048, and that word is matched
 * against fixed addresses to choose a case. Several cases set fields and flags in the block held
 * in S1, which is loaded from the object's +0x90 word. Two cases instead build an offset vector,
 * find its length through func_8009B1AC, and store a magnitude. Values move through the registers
 * in CpuContext and an 88-byte stack frame whose saved RA and S0–S2 are restored on the way out;
 * func_800115FC and func_80011604_gy2 repeat single cases including that restore, and
 * func_80011750_gy2 enters the distance step partway, so all three need the frame and registers
 * already set up the same way.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_gy2
{
    /// <summary>
    /// Opens an 88-byte frame, saves RA and S0–S2 at SP+0x48..0x54 and restores them at the end;
    /// the default path returns straight after Dispatcher.Call, so that restore does not run on it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800115A4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory a=(PSMemory)m;
        // sq holds each 64-bit signed product; LO takes its low 32 bits and HI its high 32 bits,
        // and only LO is used for the sums below.
        long sq;
        c.V0=0x1F800000;
        // V1 is the object pointer read from 0x1F8000A4; case bodies reread it from memory instead
        // of keeping this copy.
        c.V1=a.ReadU32(c.V0+0xA4);
        c.SP=c.SP-88u;
        a.WriteU32(c.SP+0x54,c.RA);
        a.WriteU32(c.SP+0x50,c.S2);
        a.WriteU32(c.SP+0x4C,c.S1);
        a.WriteU32(c.SP+0x48,c.S0);
        c.V0=a.ReadU8(c.V1+0x5C);
        c.S1=a.ReadU32(c.V1+0x90);
        // Subtracting one and sign-extending the low byte (shift left then right by 24) makes a
        // signed index: byte 1 gives 0, byte 12 gives 11, byte 0 gives -1.
        c.V0=c.V0-1;
        c.V0=c.V0<<24;
        c.A0=(uint)(((int)c.V0)>>24);
        // The unsigned comparison rejects negatives too, so byte 0 (index -1, seen as 0xFFFFFFFF)
        // and bytes 13 and up skip the table entirely.
        c.V0=c.A0<12?1u:0u;
        if(c.V0==0u)
        {
            // Out-of-range state values reach the register restore with no field changed.
            c.V0=0x80010000;
        }
        else
        {
            c.V0=0x80010000;
            // The entry address is 0x80010048 plus index×4; index 3 reads the word at 0x80010054.
            c.V0=c.V0+0x48;
            c.V1=(uint)(((int)c.A0)<<2);
            c.V1=c.V1+c.V0;
            c.V0=a.ReadU32(c.V1+0x0);
            // The loaded word is compared with fixed addresses; a word matching none of them is
            // handed to Dispatcher.Call as the target.
            switch(c.V0)
            {
                case 0x800115FC:
                    a.WriteU16(c.S1+0x0,0x0);
                    break;
                case 0x80011604:
                    // func_8003B088 gets A0 = the +0x530 word of the structure at 0x800EDB3C plus
                    // 0x24, A1 = a stack triple (0x45CE, 0, 0x1B5F), A2 = SP+0x40 as an output
                    // area, and A3 = 0.
                    c.A1=c.SP+0x30;
                    c.A2=c.SP+0x40;
                    c.S0=0x800F0000;
                    c.V1=a.ReadU32(c.S0-0x24C4);
                    c.V0=0x45CE;
                    a.WriteU32(c.SP+0x30,c.V0);
                    c.V0=0x1B5F;
                    a.WriteU32(c.SP+0x34,0x0);
                    a.WriteU32(c.SP+0x38,c.V0);
                    c.A0=a.ReadU32(c.V1+0x530);
                    c.A3=0x0;
                    c.A0=c.A0+0x24;
                    c.RA=0x80011638;
                    MediEvil_game.func_8003B088(c,m);
                    // S2 now holds 0x1F800000, so the object pointer can be reread from S2+0xA4;
                    // func_80011750_gy2 relies on S2 holding this.
                    c.S2=0x1F800000;
                    c.V0=a.ReadU16(c.SP+0x42);
                    c.A0=a.ReadU32(c.S2+0xA4);
                    // Adding 0x800 and masking with 0xFFF shifts the value by half of a 4096-step
                    // range and wraps it: 0x300 becomes 0xB00, 0x900 becomes 0x100.
                    c.V0=c.V0+0x800;
                    c.V1=a.ReadU32(c.A0+0x80);
                    c.V0=c.V0&0xFFF;
                    a.WriteU16(c.V1+0x42,(ushort)c.V0);
                    c.A1=a.ReadU32(c.A0+0x80);
                    c.V0=a.ReadU32(c.A1+0x0);
                    // ORs bit 0x20000 into the first word of the object at the +0x80 pointer,
                    // keeping its other bits.
                    c.V1=0x20000;
                    c.V0=c.V0|c.V1;
                    a.WriteU32(c.A1+0x0,c.V0);
                    // The words at +0x24, +0x28 and +0x2C go to S1+0x24..0x2C shifted left by 16,
                    // so 5 becomes 0x50000 and bits above the low 16 are lost.
                    c.V0=a.ReadU32(c.A0+0x24);
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x24,c.V0);
                    c.V0=a.ReadU32(c.A0+0x28);
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x28,c.V0);
                    c.V0=a.ReadU32(c.A0+0x2C);
                    c.V1=a.ReadU32(c.S0-0x24C4);
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x2C,c.V0);
                    c.V0=a.ReadU32(c.V1+0x530);
                    c.V0=a.ReadU32(c.V0+0x24);
                    // Builds a vector at SP+0x20: the base struct's +0x24 field minus 0x45CE,
                    // zero, and its +0x2C field minus 0x1B5F.
                    a.WriteU32(c.SP+0x24,0x0);
                    c.V0=c.V0-0x45CE;
                    a.WriteU32(c.SP+0x20,c.V0);
                    c.V0=a.ReadU32(c.V1+0x530);
                    // A0 and A1 both point at SP+0x20, so func_800A4B9C reads and writes the same
                    // three words.
                    c.A0=c.SP+0x20;
                    c.V0=a.ReadU32(c.V0+0x2C);
                    c.A1=c.A0;
                    c.V0=c.V0-0x1B5F;
                    a.WriteU32(c.SP+0x28,c.V0);
                    c.RA=0x800116D0;
                    MediEvil_game.func_800A4B9C(c,m);
                    c.V0=a.ReadU32(c.SP+0x20);
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    c.V1=c.LO;
                    c.V0=a.ReadU32(c.SP+0x24);
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    c.V0=c.LO;
                    // A2 keeps the third component; it is scaled again below to form the third
                    // target coordinate.
                    c.A2=a.ReadU32(c.SP+0x28);
                    sq=(long)(int)c.A2*(long)(int)c.A2;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    c.V0=c.V1+c.V0;
                    c.T1=c.LO;
                    c.V0=c.V0+c.T1;
                    // When the summed squares come out zero as a 32-bit value, the first component
                    // is cleared before it is scaled.
                    if(c.V0==0u)
                    {
                        a.WriteU32(c.SP+0x20,0x0);
                    }
                    c.V0=a.ReadU32(c.SP+0x20);
                    c.A1=a.ReadU32(c.S0-0x24C4);
                    // The shifts and subtraction give component×5, ×75, then ×600, and the
                    // arithmetic shift by 12 divides by 4096: a component of 4096 gives 600, -4096
                    // gives -600. That amount is subtracted from the +0x24 field into SP+0x10.
                    c.V1=(uint)(((int)c.V0)<<2);
                    c.V1=c.V1+c.V0;
                    c.V0=(uint)(((int)c.V1)<<4);
                    c.V0=c.V0-c.V1;
                    c.V1=a.ReadU32(c.A1+0x530);
                    c.V0=(uint)(((int)c.V0)<<3);
                    c.A0=a.ReadU32(c.V1+0x24);
                    c.V0=(uint)(((int)c.V0)>>12);
                    c.A0=c.A0-c.V0;
                    a.WriteU32(c.SP+0x10,c.A0);
                    c.V0=a.ReadU32(c.A1+0x530);
                    // The third component is scaled the same way and subtracted from +0x2C into
                    // SP+0x18, while SP+0x14 copies +0x28 unchanged.
                    c.V1=(uint)(((int)c.A2)<<2);
                    c.V0=a.ReadU32(c.V0+0x28);
                    c.V1=c.V1+c.A2;
                    a.WriteU32(c.SP+0x14,c.V0);
                    c.V0=(uint)(((int)c.V1)<<4);
                    c.V0=c.V0-c.V1;
                    c.V0=(uint)(((int)c.V0)<<3);
                    c.V1=a.ReadU32(c.A1+0x530);
                    c.V0=(uint)(((int)c.V0)>>12);
                    c.V1=a.ReadU32(c.V1+0x2C);
                    // A1 is the 0x1F8000A4 object again; its +0x24..0x2C words are subtracted from
                    // the point at SP+0x10..0x18, and the differences go to S1+0xC, +0x10 and
                    // +0x14.
                    c.A1=a.ReadU32(c.S2+0xA4);
                    c.V1=c.V1-c.V0;
                    a.WriteU32(c.SP+0x18,c.V1);
                    c.V0=a.ReadU32(c.A1+0x24);
                    c.A0=c.A0-c.V0;
                    a.WriteU32(c.S1+0xC,c.A0);
                    c.V0=c.A0;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    c.V0=a.ReadU32(c.SP+0x14);
                    c.V1=a.ReadU32(c.A1+0x28);
                    c.A2=c.LO;
                    c.V0=c.V0-c.V1;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    a.WriteU32(c.S1+0x10,c.V0);
                    c.V1=a.ReadU32(c.A1+0x2C);
                    c.V0=a.ReadU32(c.SP+0x18);
                    c.A0=c.LO;
                    c.V0=c.V0-c.V1;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    a.WriteU32(c.S1+0x14,c.V0);
                    // A0 becomes dx²+dy²+dz², built from the low 32 bits of each square, with the
                    // sum wrapping. It is the argument to func_8009B1AC, whose V0 result is
                    // shifted right by 6.
                    c.A0=c.A2+c.A0;
                    c.V1=c.LO;
                    c.A0=c.A0+c.V1;
                    c.RA=0x800117DC;
                    MediEvil_game.func_8009B1AC(c,m);
                    c.V0=(uint)(((int)c.V0)>>6);
                    // A shifted result under 10 (signed) stores the fixed value 10; otherwise the
                    // squared sum is rebuilt from the S1 differences and func_8009B1AC runs again.
                    // A result of 320 gives 5, so 10 is stored; 1280 gives 20 and takes the second
                    // call.
                    c.V0=(uint)(((int)c.V0)<(int)10?1u:0u);
                    if(c.V0==0u)
                    {
                        c.V0=a.ReadU32(c.S1+0xC);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.A0=c.LO;
                        c.V0=a.ReadU32(c.S1+0x10);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.V1=c.LO;
                        c.V0=a.ReadU32(c.S1+0x14);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.A0=c.A0+c.V1;
                        c.T1=c.LO;
                        c.A0=c.A0+c.T1;
                        c.RA=0x80011828;
                        MediEvil_game.func_8009B1AC(c,m);
                        c.V0=(uint)(((int)c.V0)>>6);
                    }
                    else
                    {
                        c.V0=0xA;
                    }
                    // S1+0x20 gets the magnitude and S1+0x1C is zeroed before func_80048548 runs
                    // with A0 = 0x9F and A1 = 0, so both fields are set when it is called.
                    c.A0=0x9F;
                    c.A1=0x0;
                    a.WriteU32(c.S1+0x20,c.V0);
                    a.WriteU32(c.S1+0x1C,0x0);
                    c.RA=0x800119EC;
                    MediEvil_game.func_80048548(c,m);
                    break;
                case 0x80011830:
                    c.V0=0x1F800000;
                    // Clears byte +0x5D of the object at the +0x74 pointer, then sets S1+0 to 0,
                    // S1+6 to 0x91E and S1+8 to 0x15.
                    c.V0=a.ReadU32(c.V0+0xA4);
                    c.V0=a.ReadU32(c.V0+0x74);
                    a.WriteU8(c.V0+0x5D,0x0);
                    c.V0=0x91E;
                    a.WriteU16(c.S1+0x6,(ushort)c.V0);
                    c.V0=0x15;
                    a.WriteU16(c.S1+0x0,0x0);
                    a.WriteU16(c.S1+0x8,(ushort)c.V0);
                    break;
                case 0x80011860:
                    // Sets S1+8 to 0xD and zeroes the words at S1+0x20 and S1+0x1C.
                    c.V0=0xD;
                    a.WriteU16(c.S1+0x8,(ushort)c.V0);
                    a.WriteU32(c.S1+0x20,0x0);
                    a.WriteU32(c.S1+0x1C,0x0);
                    break;
                case 0x80011874:
                    c.V0=0x1F800000;
                    c.A1=a.ReadU32(c.V0+0xA4);
                    c.V0=0xD;
                    a.WriteU16(c.S1+0x8,(ushort)c.V0);
                    // Same shifted copy of the +0x24..0x2C words as the 0x80011604 case; the
                    // target point is then built from a table instead.
                    c.V0=a.ReadU32(c.A1+0x24);
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x24,c.V0);
                    c.V0=a.ReadU32(c.A1+0x28);
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x28,c.V0);
                    c.V0=a.ReadU32(c.A1+0x2C);
                    c.A0=0x800E0000;
                    c.V0=(uint)(c.V0<<16);
                    a.WriteU32(c.S1+0x2C,c.V0);
                    // The low 12 bits of S1+6 index 4-byte entries in the table at 0x800E11E0.
                    // S1+6 = 0x1005 picks index 5, the entry at 0x800E11F4, whose two signed
                    // halfwords are read here and below.
                    c.V0=a.ReadU16(c.S1+0x6);
                    c.A0=c.A0+0x11E0;
                    c.V0=c.V0&0xFFF;
                    c.V0=(uint)(((int)c.V0)<<2);
                    c.V0=c.V0+c.A0;
                    c.V0=(uint)((short)a.ReadU16(c.V0));
                    // v<<5 minus v is 31v, and >>7 divides by 128: an entry of 128 gives 31 and
                    // -128 gives -31. Then 0x45CE is added for the first coordinate.
                    c.V1=(uint)(((int)c.V0)<<5);
                    c.V1=c.V1-c.V0;
                    c.V1=(uint)(((int)c.V1)>>7);
                    c.V1=c.V1+0x45CE;
                    a.WriteU32(c.SP+0x10,c.V1);
                    // The middle coordinate copies the object's +0x28 word without scaling.
                    c.V0=a.ReadU32(c.A1+0x28);
                    a.WriteU32(c.SP+0x14,c.V0);
                    c.V0=a.ReadU16(c.S1+0x6);
                    c.V0=c.V0&0xFFF;
                    c.V0=(uint)(((int)c.V0)<<2);
                    c.V0=c.V0+c.A0;
                    // The second halfword at +2 is scaled the same way, 31/128, and 0x1B5F is
                    // added.
                    c.A0=(uint)((short)a.ReadU16(c.V0+0x2));
                    c.V0=(uint)(((int)c.A0)<<5);
                    c.V0=c.V0-c.A0;
                    c.V0=(uint)(((int)c.V0)>>7);
                    c.V0=c.V0+0x1B5F;
                    a.WriteU32(c.SP+0x18,c.V0);
                    c.V0=a.ReadU32(c.A1+0x24);
                    // Differences to the object's position are stored at S1+0xC..0x14 exactly as
                    // in the vector case.
                    c.V1=c.V1-c.V0;
                    a.WriteU32(c.S1+0xC,c.V1);
                    c.V0=c.V1;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    c.V0=a.ReadU32(c.SP+0x14);
                    c.V1=a.ReadU32(c.A1+0x28);
                    c.A2=c.LO;
                    c.V0=c.V0-c.V1;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    a.WriteU32(c.S1+0x10,c.V0);
                    c.V1=a.ReadU32(c.A1+0x2C);
                    c.V0=a.ReadU32(c.SP+0x18);
                    c.A0=c.LO;
                    c.V0=c.V0-c.V1;
                    sq=(long)(int)c.V0*(long)(int)c.V0;
                    c.LO=(uint)sq;
                    c.HI=(uint)(sq>>32);
                    a.WriteU32(c.S1+0x14,c.V0);
                    c.A0=c.A2+c.A0;
                    c.V1=c.LO;
                    c.A0=c.A0+c.V1;
                    c.RA=0x80011980;
                    MediEvil_game.func_8009B1AC(c,m);
                    // The result is shifted by 5 here, not 6, so 320 gives 10 and takes the second
                    // call, while 288 gives 9 and stores 10.
                    c.V0=(uint)(((int)c.V0)>>5);
                    c.V0=(uint)(((int)c.V0)<(int)10?1u:0u);
                    if(c.V0==0u)
                    {
                        c.V0=a.ReadU32(c.S1+0xC);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.A0=c.LO;
                        c.V0=a.ReadU32(c.S1+0x10);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.V1=c.LO;
                        c.V0=a.ReadU32(c.S1+0x14);
                        sq=(long)(int)c.V0*(long)(int)c.V0;
                        c.LO=(uint)sq;
                        c.HI=(uint)(sq>>32);
                        c.A0=c.A0+c.V1;
                        c.T1=c.LO;
                        c.A0=c.A0+c.T1;
                        c.RA=0x800119CC;
                        MediEvil_game.func_8009B1AC(c,m);
                        c.V0=(uint)(((int)c.V0)>>5);
                    }
                    else
                    {
                        c.V0=0xA;
                    }
                    c.A0=0x9F;
                    c.A1=0x0;
                    a.WriteU32(c.S1+0x20,c.V0);
                    a.WriteU32(c.S1+0x1C,0x0);
                    c.RA=0x800119EC;
                    MediEvil_game.func_80048548(c,m);
                    break;
                case 0x800119F4:
                    c.S0=0x1F800000;
                    c.A0=a.ReadU32(c.S0+0xA4);
                    c.V0=a.ReadU32(c.A0+0x7C);
                    c.V1=a.ReadU32(c.V0+0x4);
                    c.V0=a.ReadU16(c.V1+0x4E);
                    // Masking with 0xFF7B clears bits 2 and 7 (0x84) of the halfwords at +0x4E and
                    // +0xAE, reached through the object's +0x7C pointer and then +4; other bits
                    // stay.
                    c.V0=c.V0&0xFF7B;
                    a.WriteU16(c.V1+0x4E,(ushort)c.V0);
                    c.V0=a.ReadU32(c.A0+0x7C);
                    c.V1=a.ReadU32(c.V0+0x4);
                    c.V0=a.ReadU16(c.V1+0xAE);
                    c.V0=c.V0&0xFF7B;
                    a.WriteU16(c.V1+0xAE,(ushort)c.V0);
                    c.V1=0x800F0000;
                    // Only the low 16 bits, 0x801A, are stored, at 0x800EEEFC.
                    c.V0=0xFFFF801A;
                    a.WriteU16(c.V1-0x1104,(ushort)c.V0);
                    // func_800485EC receives three sign-extended halfwords from +0x14, +0x16 and
                    // +0x18 of the structure at the object's +0xC pointer, with A3 = 1.
                    c.V0=a.ReadU32(c.A0+0xC);
                    c.A0=(uint)((short)a.ReadU16(c.V0+0x14));
                    c.A1=(uint)((short)a.ReadU16(c.V0+0x16));
                    c.A2=(uint)((short)a.ReadU16(c.V0+0x18));
                    c.A3=0x1;
                    c.RA=0x80011A68;
                    MediEvil_game.func_800485EC(c,m);
                    c.V1=a.ReadU32(c.S0+0xA4);
                    c.V0=a.ReadU32(c.V1+0xC);
                    // That structure's byte at +0x11 times 16 becomes the +0x42 halfword of the
                    // +0x80 object: a byte of 0x20 gives 0x200.
                    c.V0=a.ReadU8(c.V0+0x11);
                    c.A0=a.ReadU32(c.V1+0x80);
                    c.V0=(uint)(((int)c.V0)<<4);
                    a.WriteU16(c.A0+0x42,(ushort)c.V0);
                    c.A0=a.ReadU32(c.V1+0x80);
                    c.V0=a.ReadU32(c.A0+0x0);
                    c.V1=0x20000;
                    c.V0=c.V0|c.V1;
                    a.WriteU32(c.A0+0x0,c.V0);
                    // Writing 0xD0 to S1+4 ends this case.
                    c.V0=0xD0;
                    a.WriteU16(c.S1+0x4,(ushort)c.V0);
                    break;
                case 0x80011AAC:
                    c.V0=0x1F800000;
                    c.V1=a.ReadU32(c.V0+0xA4);
                    c.V0=a.ReadU8(c.V1+0x34);
                    // Mask 0xF3 clears bits 2 and 3 of the object's byte at +0x34 and leaves the
                    // rest.
                    c.V0=c.V0&0xF3;
                    a.WriteU8(c.V1+0x34,(byte)c.V0);
                    break;
                case 0x80011ACC:
                    c.A0=0x1F800000;
                    c.V1=a.ReadU32(c.A0+0xA4);
                    c.V0=a.ReadU8(c.V1+0x34);
                    c.V0=c.V0&0xF3;
                    a.WriteU8(c.V1+0x34,(byte)c.V0);
                    c.V1=a.ReadU32(c.A0+0xA4);
                    // After the same clear, the object pointer is reread and its +0x62 halfword is
                    // set to 0x2D.
                    c.V0=0x2D;
                    a.WriteU16(c.V1+0x62,(ushort)c.V0);
                    break;
                case 0x80011AF4:
                    // This state changes nothing, so only the register restore runs.
                    break;
                default:
                    // The word becomes the Dispatcher.Call target, and the method returns at once
                    // without restoring RA and S0–S2 or releasing the frame.
                    Dispatcher.Call(c,m,c.V0);
                    return;
            }
        }
        // Reads RA and S0–S2 back from the same slots the prologue used and releases the 88 bytes.
        c.RA=a.ReadU32(c.SP+0x54);
        c.S2=a.ReadU32(c.SP+0x50);
        c.S1=a.ReadU32(c.SP+0x4C);
        c.S0=a.ReadU32(c.SP+0x48);
        c.SP=c.SP+88u;
    }

    /// <summary>
    /// Does the 0x800115FC case's single write and then the closing restore. It never lowers SP, so
    /// SP, S1 and the saved slots at SP+0x48..0x54 must already be as func_800115A4's opening steps
    /// left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800115FC(CpuContext c, IMemory m)
    {
        PSMemory a=(PSMemory)m;
        a.WriteU16(c.S1+0x0,0x0);
        c.RA=a.ReadU32(c.SP+0x54);
        c.S2=a.ReadU32(c.SP+0x50);
        c.S1=a.ReadU32(c.SP+0x4C);
        c.S0=a.ReadU32(c.SP+0x48);
        c.SP=c.SP+88u;
        return;
    }

    /// <summary>
    /// Runs the 0x80011604 case body followed by the closing restore without opening a frame. SP
    /// must already point at the 88-byte frame with saved registers, and S1 must hold the block
    /// pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011604_gy2(CpuContext c, IMemory m)
    {
        PSMemory a=(PSMemory)m;
        long sq;
        c.A1=c.SP+0x30;
        c.A2=c.SP+0x40;
        c.S0=0x800F0000;
        c.V1=a.ReadU32(c.S0-0x24C4);
        c.V0=0x45CE;
        a.WriteU32(c.SP+0x30,c.V0);
        c.V0=0x1B5F;
        a.WriteU32(c.SP+0x34,0x0);
        a.WriteU32(c.SP+0x38,c.V0);
        c.A0=a.ReadU32(c.V1+0x530);
        c.A3=0x0;
        c.A0=c.A0+0x24;
        c.RA=0x80011638;
        MediEvil_game.func_8003B088(c,m);
        c.S2=0x1F800000;
        c.V0=a.ReadU16(c.SP+0x42);
        c.A0=a.ReadU32(c.S2+0xA4);
        c.V0=c.V0+0x800;
        c.V1=a.ReadU32(c.A0+0x80);
        c.V0=c.V0&0xFFF;
        a.WriteU16(c.V1+0x42,(ushort)c.V0);
        c.A1=a.ReadU32(c.A0+0x80);
        c.V0=a.ReadU32(c.A1+0x0);
        c.V1=0x20000;
        c.V0=c.V0|c.V1;
        a.WriteU32(c.A1+0x0,c.V0);
        c.V0=a.ReadU32(c.A0+0x24);
        c.V0=(uint)(c.V0<<16);
        a.WriteU32(c.S1+0x24,c.V0);
        c.V0=a.ReadU32(c.A0+0x28);
        c.V0=(uint)(c.V0<<16);
        a.WriteU32(c.S1+0x28,c.V0);
        c.V0=a.ReadU32(c.A0+0x2C);
        c.V1=a.ReadU32(c.S0-0x24C4);
        c.V0=(uint)(c.V0<<16);
        a.WriteU32(c.S1+0x2C,c.V0);
        c.V0=a.ReadU32(c.V1+0x530);
        c.V0=a.ReadU32(c.V0+0x24);
        a.WriteU32(c.SP+0x24,0x0);
        c.V0=c.V0-0x45CE;
        a.WriteU32(c.SP+0x20,c.V0);
        c.V0=a.ReadU32(c.V1+0x530);
        c.A0=c.SP+0x20;
        c.V0=a.ReadU32(c.V0+0x2C);
        c.A1=c.A0;
        c.V0=c.V0-0x1B5F;
        a.WriteU32(c.SP+0x28,c.V0);
        c.RA=0x800116D0;
        MediEvil_game.func_800A4B9C(c,m);
        c.V0=a.ReadU32(c.SP+0x20);
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V1=c.LO;
        c.V0=a.ReadU32(c.SP+0x24);
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V0=c.LO;
        c.A2=a.ReadU32(c.SP+0x28);
        sq=(long)(int)c.A2*(long)(int)c.A2;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V0=c.V1+c.V0;
        c.T1=c.LO;
        c.V0=c.V0+c.T1;
        // As in the switch, a zero 32-bit sum of squares clears the first component before
        // scaling.
        if(c.V0==0u)
        {
            a.WriteU32(c.SP+0x20,0x0);
        }
        c.V0=a.ReadU32(c.SP+0x20);
        c.A1=a.ReadU32(c.S0-0x24C4);
        c.V1=(uint)(((int)c.V0)<<2);
        c.V1=c.V1+c.V0;
        c.V0=(uint)(((int)c.V1)<<4);
        c.V0=c.V0-c.V1;
        c.V1=a.ReadU32(c.A1+0x530);
        c.V0=(uint)(((int)c.V0)<<3);
        c.A0=a.ReadU32(c.V1+0x24);
        c.V0=(uint)(((int)c.V0)>>12);
        c.A0=c.A0-c.V0;
        a.WriteU32(c.SP+0x10,c.A0);
        c.V0=a.ReadU32(c.A1+0x530);
        c.V1=(uint)(((int)c.A2)<<2);
        c.V0=a.ReadU32(c.V0+0x28);
        c.V1=c.V1+c.A2;
        a.WriteU32(c.SP+0x14,c.V0);
        c.V0=(uint)(((int)c.V1)<<4);
        c.V0=c.V0-c.V1;
        c.V0=(uint)(((int)c.V0)<<3);
        c.V1=a.ReadU32(c.A1+0x530);
        c.V0=(uint)(((int)c.V0)>>12);
        c.V1=a.ReadU32(c.V1+0x2C);
        c.A1=a.ReadU32(c.S2+0xA4);
        c.V1=c.V1-c.V0;
        a.WriteU32(c.SP+0x18,c.V1);
        c.V0=a.ReadU32(c.A1+0x24);
        c.A0=c.A0-c.V0;
        a.WriteU32(c.S1+0xC,c.A0);
        c.V0=c.A0;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V0=a.ReadU32(c.SP+0x14);
        c.V1=a.ReadU32(c.A1+0x28);
        c.A2=c.LO;
        c.V0=c.V0-c.V1;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        a.WriteU32(c.S1+0x10,c.V0);
        c.V1=a.ReadU32(c.A1+0x2C);
        c.V0=a.ReadU32(c.SP+0x18);
        c.A0=c.LO;
        c.V0=c.V0-c.V1;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        a.WriteU32(c.S1+0x14,c.V0);
        c.A0=c.A2+c.A0;
        c.V1=c.LO;
        c.A0=c.A0+c.V1;
        c.RA=0x800117DC;
        MediEvil_game.func_8009B1AC(c,m);
        c.V0=(uint)(((int)c.V0)>>6);
        c.V0=(uint)(((int)c.V0)<(int)10?1u:0u);
        // Under 10 stores 10; otherwise the second func_8009B1AC call supplies the value shifted
        // by 6.
        if(c.V0==0u)
        {
            c.V0=a.ReadU32(c.S1+0xC);
            sq=(long)(int)c.V0*(long)(int)c.V0;
            c.LO=(uint)sq;
            c.HI=(uint)(sq>>32);
            c.A0=c.LO;
            c.V0=a.ReadU32(c.S1+0x10);
            sq=(long)(int)c.V0*(long)(int)c.V0;
            c.LO=(uint)sq;
            c.HI=(uint)(sq>>32);
            c.V1=c.LO;
            c.V0=a.ReadU32(c.S1+0x14);
            sq=(long)(int)c.V0*(long)(int)c.V0;
            c.LO=(uint)sq;
            c.HI=(uint)(sq>>32);
            c.A0=c.A0+c.V1;
            c.T1=c.LO;
            c.A0=c.A0+c.T1;
            c.RA=0x80011828;
            MediEvil_game.func_8009B1AC(c,m);
            c.V0=(uint)(((int)c.V0)>>6);
        }
        else
        {
            c.V0=0xA;
        }
        // func_80048548 again runs after S1+0x20 and S1+0x1C are written, and the frame is
        // released only after it returns.
        c.A0=0x9F;
        c.A1=0x0;
        a.WriteU32(c.S1+0x20,c.V0);
        a.WriteU32(c.S1+0x1C,0x0);
        c.RA=0x800119EC;
        MediEvil_game.func_80048548(c,m);
        c.RA=a.ReadU32(c.SP+0x54);
        c.S2=a.ReadU32(c.SP+0x50);
        c.S1=a.ReadU32(c.SP+0x4C);
        c.S0=a.ReadU32(c.SP+0x48);
        c.SP=c.SP+88u;
        return;
    }

    /// <summary>
    /// Resumes the distance step partway. On entry V1 must hold 4×A2 with A2 the third component,
    /// V0 the middle coordinate for SP+0x14, A0 the first target coordinate, and A1 the word loaded
    /// from 0x800EDB3C. S1, S2 and SP must be as in func_80011604_gy2.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011750_gy2(CpuContext c, IMemory m)
    {
        PSMemory a=(PSMemory)m;
        long sq;
        // V1 + A2 makes 5×A2, continuing the ×600/4096 scaling: with A2 = 4096 the third
        // coordinate drops by 600.
        c.V1=c.V1+c.A2;
        a.WriteU32(c.SP+0x14,c.V0);
        c.V0=(uint)(((int)c.V1)<<4);
        c.V0=c.V0-c.V1;
        c.V0=(uint)(((int)c.V0)<<3);
        c.V1=a.ReadU32(c.A1+0x530);
        c.V0=(uint)(((int)c.V0)>>12);
        c.V1=a.ReadU32(c.V1+0x2C);
        c.A1=a.ReadU32(c.S2+0xA4);
        c.V1=c.V1-c.V0;
        a.WriteU32(c.SP+0x18,c.V1);
        c.V0=a.ReadU32(c.A1+0x24);
        c.A0=c.A0-c.V0;
        a.WriteU32(c.S1+0xC,c.A0);
        c.V0=c.A0;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V0=a.ReadU32(c.SP+0x14);
        c.V1=a.ReadU32(c.A1+0x28);
        c.A2=c.LO;
        c.V0=c.V0-c.V1;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        a.WriteU32(c.S1+0x10,c.V0);
        c.V1=a.ReadU32(c.A1+0x2C);
        c.V0=a.ReadU32(c.SP+0x18);
        c.A0=c.LO;
        c.V0=c.V0-c.V1;
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        a.WriteU32(c.S1+0x14,c.V0);
        c.A0=c.A2+c.A0;
        c.V1=c.LO;
        c.A0=c.A0+c.V1;
        c.RA=0x800117DC;
        MediEvil_game.func_8009B1AC(c,m);
        c.V0=(uint)(((int)c.V0)>>6);
        c.V0=(uint)(((int)c.V0)<(int)10?1u:0u);
        // When the shifted result is under 10, control passes to func_800119D4 with V0 = 1 from
        // the comparison, and this method returns.
        if(c.V0!=0u)
        {
            func_800119D4(c,m);
            return;
        }
        // Otherwise the squared sum is rebuilt from the stored S1 differences for the second
        // func_8009B1AC call.
        c.V0=a.ReadU32(c.S1+0xC);
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.A0=c.LO;
        c.V0=a.ReadU32(c.S1+0x10);
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.V1=c.LO;
        c.V0=a.ReadU32(c.S1+0x14);
        sq=(long)(int)c.V0*(long)(int)c.V0;
        c.LO=(uint)sq;
        c.HI=(uint)(sq>>32);
        c.A0=c.A0+c.V1;
        c.T1=c.LO;
        c.A0=c.A0+c.T1;
        c.RA=0x80011828;
        MediEvil_game.func_8009B1AC(c,m);
        c.V0=(uint)(((int)c.V0)>>6);
        // Hands off to func_800119D8 with V0 holding the second result shifted right by 6; nothing
        // after that call runs here.
        func_800119D8(c,m);
        return;
    }
}
