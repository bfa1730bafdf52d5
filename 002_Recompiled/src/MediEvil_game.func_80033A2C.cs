/*
 * Runs one step for the object whose pointer is stored at GP+0x4A8, driven by the record that the
 * object's cursor at +0x2C points to. A signed halfword reached through the pointer at 0x1F8000A4
 * and then +0x80 is compared with the record's signed byte 2. When the halfword is smaller, S1 and
 * S2 are forced to zero, so the ending neither steps the cursor nor jumps to func_80032F3C. The
 * ending reads S1, S2 and S3 as they were on entry and unwinds a 0x38-byte frame that this code
 * does not push.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033A2C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033A2C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F800000; //LUI
        c.V0 = mem.ReadU32(c.V0 + 0x00A4); //LW
        c.V1 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V0 + 0x0080); //LW
        c.V1 = mem.ReadU32(c.V1 + 0x002C); //LW
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x004E); //LH
        c.V1 = (uint)(int)(sbyte)mem.ReadU8(c.V1 + 0x0002); //LB
        // Both values are sign-extended, so this is a signed compare: a halfword of -1 against a
        // byte of 2 gives 1 and clears S1 and S2.
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1U : 0U; //SLT
        if (c.V0 != 0) // BNE 
        {
            c.S2 = 0; //ADDU
            c.S1 = 0; //ADDU
        }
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
                // Byte 1 counts 4-byte words, so a value of 3 moves the cursor 12 bytes, to the
                // next record.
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
        if ((int)c.S2 > 0) // BGTZ 
        {
            func_80032F3C(c, mem); return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V1 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0); //LB
        // A zero first byte in the record now under the cursor sets bit 0x0008 in the object's
        // halfword at +0x24.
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
        func_800A39D4(c, mem);
        // SP must still point at the frame here: RA and S0 to S3 come back from SP+0x20 to
        // SP+0x30, then 0x38 bytes are released.
        c.RA = mem.ReadU32(c.SP + 0x0030); //LW
        c.S3 = mem.ReadU32(c.SP + 0x002C); //LW
        c.S2 = mem.ReadU32(c.SP + 0x0028); //LW
        c.S1 = mem.ReadU32(c.SP + 0x0024); //LW
        c.S0 = mem.ReadU32(c.SP + 0x0020); //LW
        c.SP = c.SP + 0x0038; //ADDIU
        return;
    }

}
