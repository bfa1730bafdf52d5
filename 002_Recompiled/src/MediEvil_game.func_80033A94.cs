/*
 * Tests one bit of the word at offset 0x54 behind the pointer at 0x1F8000A4. The bit is chosen as
 * S3 shifted by the current record's signed byte 2 plus 17. When the bit is set, S1 and S2 are
 * zeroed and bit 0x0008 of the object's halfword at +0x24 is set. The ending below then skips both
 * the cursor step and the func_80032F3C jump. When the bit is clear, the ending runs with the S1
 * and S2 the code was entered with.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033A94
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033A94(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.A0 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.A0 + 0x002C); //LW
        c.V1 = (uint)(int)(sbyte)mem.ReadU8(c.V0 + 0x0002); //LB
        c.V0 = 0x1F800000; //LUI
        c.V0 = mem.ReadU32(c.V0 + 0x00A4); //LW
        c.V1 = c.V1 + 17; //ADDIU
        c.V0 = mem.ReadU32(c.V0 + 0x0054); //LW
        c.V1 = c.S3 << ((int)c.V1 & 31); //SLLV
        // Only a nonzero AND takes the branch; with S3 = 1 and byte 2 = 0 it tests bit 17
        // (0x00020000).
        c.V0 = c.V0 & c.V1; //AND
        if (c.V0 != 0) // BNE 
        {
            c.S2 = 0; //ADDU
            c.V0 = mem.ReadU16(c.A0 + 0x0024); //LHU
            // S1 copies S2 after S2 is zeroed, so both are 0. The ending then only sets S1 to 1
            // and falls through to the final call.
            c.S1 = c.S2; //ADDU
            c.V0 = c.V0 | 0x0008; //ORI
            mem.WriteU16(c.A0 + 0x0024, (ushort)c.V0); //SH
        }
        if (c.S1 != 0) // BNE 
        {
            // S1 equal to S3 means step the cursor; any other nonzero S1 goes to func_80033EA8 and
            // leaves S1 at 1.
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
        if ((int)c.S2 > 0) // BGTZ 
        {
            func_80032F3C(c, mem); return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V1 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0); //LB
        // The object pointer is loaded again because the calls above may have changed the cursor
        // it holds.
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
        // RA and S0 to S3 are restored only after the call, from the frame SP still points at.
        c.RA = mem.ReadU32(c.SP + 0x0030); //LW
        c.S3 = mem.ReadU32(c.SP + 0x002C); //LW
        c.S2 = mem.ReadU32(c.SP + 0x0028); //LW
        c.S1 = mem.ReadU32(c.SP + 0x0024); //LW
        c.S0 = mem.ReadU32(c.SP + 0x0020); //LW
        c.SP = c.SP + 0x0038; //ADDIU
        return;
    }

}
