/*
 * Stores 0xFFFFFF7F into the word at *(0x801D048C). It then waits for bit 0x80 of +0x04 in the
 * block at *(0x801D0490) to clear, and ORs 0x10 into +0x0A. The return value is 1 on completion
 * and 0 if func_801BFEB0 returns nonzero while waiting. Callers treat 0 as the signal to stop.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BDB8C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP -= 0x18;
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x048C);
        c.A0 = 0x801D_0000;
        c.A0 = mem.ReadU32(c.A0 + 0x0490);
        c.V0 = 0xFFFFFF7F;
        mem.WriteU32(c.SP + 0x10, c.RA);
        mem.WriteU32(c.V1, c.V0);
        c.V0 = mem.ReadU16(c.A0 + 0x04);
        c.V0 &= 0x80;
        // The loop runs only if the bit is already set. It rereads the block pointer on every
        // pass.
        if (c.V0 != 0) {
            // loop_1:
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x801BDBC8;
                func_801BFEB0(c, m);
                if (c.V0 != 0) {
                    c.V0 = 0;
                    goto EPILOGUE;
                }
                c.V0 = 0;
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x0490);
                c.V0 = mem.ReadU16(c.V0 + 0x04);
                c.V0 &= 0x80;
            } while (c.V0 != 0);
        }
        c.A0 = 0x801D_0000;
        c.A0 = mem.ReadU32(c.A0 + 0x0490);
        c.V1 = mem.ReadU16(c.A0 + 0x0A);
        c.V0 = 0x1;
        c.V1 |= 0x10;
        mem.WriteU16(c.A0 + 0x0A, (ushort)c.V1);
    // On the success path V0 was set to 1 before the OR into +0x0A.
    EPILOGUE:
        c.RA = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
