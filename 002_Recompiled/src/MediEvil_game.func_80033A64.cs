/*
 * Sets one bit in the word at GP+0x490, then runs the shared ending for the object at GP+0x4A8.
 * The bit is S3 shifted by the current record's signed byte 2 plus 17. The ending acts on S1 and
 * S2: it either steps the cursor at +0x2C past the record or passes the counter at +0x2A plus S1
 * to func_80032EA8's neighbour func_80033EA8, and it tail-jumps to func_80032F3C when S2 is
 * positive. If it does not jump, it flags an empty record, calls func_800A39D4 and pops the
 * 0x38-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033A64
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033A64(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V0 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0 + 0x0002); //LB
        c.V1 = mem.ReadU32(c.GP + 0x0490); //LW
        c.V0 = c.V0 + 17; //ADDIU
        // Only the low five bits of the count are used: with S3 = 1, byte 2 = 3 gives bit 20
        // (0x00100000), while byte 2 = 15 wraps to bit 0.
        c.V0 = c.S3 << ((int)c.V0 & 31); //SLLV
        c.V1 = c.V1 | c.V0; //OR
        mem.WriteU32(c.GP + 0x0490, c.V1); //SW
        if (c.S1 != 0) // BNE 
        {
            if (c.S1 == c.S3) // BEQ 
            {
                c.A0 = mem.ReadU32(c.GP + 0x04A8); //LW
                c.V0 = mem.ReadU16(c.A0 + 0x002A); //LHU
                c.V1 = mem.ReadU32(c.A0 + 0x002C); //LW
                c.V0 = c.V0 + 1; //ADDIU
                mem.WriteU16(c.A0 + 0x002A, (ushort)c.V0); //SH
                c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V1 + 0x0001); //LB
                c.V0 = c.V0 << 2; //SLL
                c.V1 = c.V1 + c.V0; //ADDU
                mem.WriteU32(c.A0 + 0x002C, c.V1); //SW
            }
            else
            {
                c.V0 = mem.ReadU32(c.GP + 0x04A8); //LW
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x002A); //LH
                // The counter is sign-extended from 16 bits before S1 is added, so a stored 0xFFFF
                // plus an S1 of 2 passes 1.
                c.A0 = c.A0 + c.S1; //ADDU
                c.RA = 0x80033E3C;
                func_80033EA8(c, mem);
                c.S1 = 1; //ADDIU
            }
        }
        else
        {
            c.S1 = 1; //ADDIU
        }
        // BGTZ is a signed test, so a negative S2 falls through like zero does.
        if ((int)c.S2 > 0) // BGTZ 
        {
            func_80032F3C(c, mem); return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V1 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0); //LB
        if (c.V0 == 0) // BNE 
        {
            c.V0 = mem.ReadU16(c.V1 + 0x0024); //LHU
            c.V0 = c.V0 | 0x0008; //ORI
            mem.WriteU16(c.V1 + 0x0024, (ushort)c.V0); //SH
        }
        c.V0 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.A0 = mem.ReadU32(c.GP + 0x0494); //LW
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x001A); //LH
        c.RA = 0x80033E8C;
        // A0 is the word at GP+0x494 and A1 is the object's signed halfword at +0x1A.
        func_800A39D4(c, mem);
        c.RA = mem.ReadU32(c.SP + 0x0030); //LW
        c.S3 = mem.ReadU32(c.SP + 0x002C); //LW
        c.S2 = mem.ReadU32(c.SP + 0x0028); //LW
        c.S1 = mem.ReadU32(c.SP + 0x0024); //LW
        c.S0 = mem.ReadU32(c.SP + 0x0020); //LW
        c.SP = c.SP + 0x0038; //ADDIU
        return;
    }

}
