/*
 * Sets one bit in the word at offset 0x54 behind the pointer at 0x1F8000A4. The bit is S3 shifted
 * by the current record's signed byte 2, without the +17 used when testing that word. The ending
 * then uses S1 to step the cursor at +0x2C or to call func_80033EA8. It tail-jumps to
 * func_80032F3C for a positive S2, and otherwise finishes with func_800A39D4 and frame unwinding.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033B3C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033B3C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V0 + 0x002C); //LW
        c.A0 = 0x1F800000; //LUI
        c.A0 = mem.ReadU32(c.A0 + 0x00A4); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0 + 0x0002); //LB
        c.V1 = mem.ReadU32(c.A0 + 0x0054); //LW
        // With S3 = 1 and byte 2 = 2 the OR adds 0x4. A byte of 33 masks to 1 and adds 0x2.
        c.V0 = c.S3 << ((int)c.V0 & 31); //SLLV
        c.V1 = c.V1 | c.V0; //OR
        mem.WriteU32(c.A0 + 0x0054, c.V1); //SW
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
                // V1 is the cursor read before the counter write, so the new cursor is the old one
                // plus byte 1 times 4. A byte of -1 moves it back 4 bytes.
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
            // Returning right after the jump skips the zero test, the func_800A39D4 call and the
            // register restore below.
            func_80032F3C(c, mem); return;
        }
        c.V1 = mem.ReadU32(c.GP + 0x04A8); //LW
        c.V0 = mem.ReadU32(c.V1 + 0x002C); //LW
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.V0); //LB
        // Tests the first byte of whatever record the cursor now points at, after any step above.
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
        c.RA = mem.ReadU32(c.SP + 0x0030); //LW
        c.S3 = mem.ReadU32(c.SP + 0x002C); //LW
        c.S2 = mem.ReadU32(c.SP + 0x0028); //LW
        c.S1 = mem.ReadU32(c.SP + 0x0024); //LW
        c.S0 = mem.ReadU32(c.SP + 0x0020); //LW
        c.SP = c.SP + 0x0038; //ADDIU
        return;
    }

}
