/*
 * Clears one bit in the 16-bit field at +0x4E of a 96-byte entry and leaves the other fifteen bits
 * as they were. The entry address is the same as for the matching set operation: the word at +0x4
 * behind the pointer at +0x7C, reached through 0x1F8000A4, plus 96 times the record's signed byte
 * 2. S3 shifted by signed byte 3 gives the bit. The shared ending then steps the cursor, calls
 * func_80033EA8 or jumps to func_80032F3C, and otherwise finishes with func_800A39D4 and frame
 * unwinding.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033BE0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033BE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.A1 = mem.ReadU32(c.V0 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.A1 + 0x0002); //LB
        c.V1 = 0x1F800000; //LUI
        c.V1 = mem.ReadU32(c.V1 + 0x00A4); //LW
        // A0 becomes byte 2 times 96: byte 2 = 1 gives 0x60, so the field is at base + 0xAE.
        c.A0 = c.V0 << 1; //SLL
        c.A0 = c.A0 + c.V0; //ADDU
        c.A0 = c.A0 << 5; //SLL
        c.V0 = mem.ReadU32(c.V1 + 0x007C); //LW
        c.V1 = (uint)(int)(sbyte)mem.ReadU8(c.A1 + 0x0003); //LB
        c.V0 = mem.ReadU32(c.V0 + 0x0004); //LW
        c.V1 = c.S3 << ((int)c.V1 & 31); //SLLV
        c.A0 = c.A0 + c.V0; //ADDU
        c.V0 = mem.ReadU16(c.A0 + 0x004E); //LHU
        // The inverted mask has its upper 16 bits set, but only the low 16 bits of the AND are
        // stored. With S3 = 1 and byte 3 = 3 the field loses 0x0008.
        c.V1 = ~(0u | c.V1); //NOR
        c.V0 = c.V0 & c.V1; //AND
        mem.WriteU16(c.A0 + 0x004E, (ushort)c.V0); //SH
        if (c.S1 != 0) // BNE 
        {
            // S1 equal to S3 steps the cursor. Another nonzero value calls func_80033EA8 with the
            // counter plus S1 and then sets S1 to 1.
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
        // A positive S2 hands off to func_80032F3C and returns without the cleanup below.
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
        // A1 is the object's signed halfword at +0x1A and A0 is the word at GP+0x494. These are
        // the two inputs to func_800A39D4.
        c.A1 = (uint)(short)mem.ReadU16(c.V0 + 0x001A); //LH
        c.RA = 0x80033E8C;
        func_800A39D4(c, mem);
        // RA and S0 to S3 are restored from the frame only after the call, and then 0x38 bytes are
        // popped.
        c.RA = mem.ReadU32(c.SP + 0x0030); //LW
        c.S3 = mem.ReadU32(c.SP + 0x002C); //LW
        c.S2 = mem.ReadU32(c.SP + 0x0028); //LW
        c.S1 = mem.ReadU32(c.SP + 0x0024); //LW
        c.S0 = mem.ReadU32(c.SP + 0x0020); //LW
        c.SP = c.SP + 0x0038; //ADDIU
        return;
    }

}
