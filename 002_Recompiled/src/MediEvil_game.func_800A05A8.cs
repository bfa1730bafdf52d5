using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Walks the list at a0+276, the list whose countdown func_800A0060 keeps at +142. Each
        /// node with a zero count is passed to func_800A6254, and nodes still counting down are
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A05A8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // SP -= 0x18
            c.SP = c.SP - 24;
            // Write m[sp+20] from ra
            a.WriteU32(c.SP + 20, c.RA);
            // Write m[sp+16] from s0
            a.WriteU32(c.SP + 16, c.S0);
            // Read s0 from m[a0+276]
            c.S0 = a.ReadU32(c.A0 + 276);
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Read s0 from m[s0+0]
                c.S0 = a.ReadU32(c.S0);
                if (c.S0 == 0)
                {
                    break;
                }
                // Read v0 from m[s0+142] (sign-extended)
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 142);
                // Any nonzero value, including a negative one, skips the node.
                if (c.V0 == 0)
                {
                    // S = s0
                    c.A0 = c.S0;
                    // Call func_800A6254 @ 0x800A6254
                    c.RA = 0x800A05E4;
                    func_800A6254(c, m);
                }
            }
            // Read ra from m[sp+20]
            c.RA = a.ReadU32(c.SP + 20);
            // Read s0 from m[sp+16]
            c.S0 = a.ReadU32(c.SP + 16);
            // SP += 24
            c.SP = c.SP + 24;
            return;
        }
    }
}
