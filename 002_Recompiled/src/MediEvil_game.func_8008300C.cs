/*
 * Continues func_80082FE4: A0 is an object pointer and S0 holds the original argument. If the
 * object's halfword at +96 is zero and its word at +80 has no bit of 0x10001C set, it calls
 * func_8003B27C and passes that result to a dispatched routine. In every case it then restores RA
 * and S0 and pops the caller's 24-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008300C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            c.V0 = mem.ReadU16(c.A0 + 96u);
            if (c.V0 != 0u)
            {
                c.V1 = 1048576u;
            }
            else
            {
                c.V1 = 1048576u;
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = c.V1 | 28u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u)
                {
                    c.V0 = 4294967103u;
                }
                else
                {
                    c.V0 = 4294967103u;
                    c.V1 = mem.ReadU32(c.GP + 1384u);
                    // 4294967103 is 0xFFFFFF3F, so A1 is the argument with bits 6 and 7 cleared.
                    // Those two bits are passed separately as A3 to the dispatched call.
                    c.A1 = c.S0 & c.V0;
                    c.V1 = mem.ReadU32(c.V1 + 12u);
                    c.V0 = 16u;
                    // A1 keeps the masked argument unless the word at +12 equals 16. In that case
                    // A1 becomes 16, or becomes 18 with A0 reloaded when the masked value is 9.
                    if (c.V1 != c.V0)
                    {
                        c.V1 = c.V0;
                    }
                    else
                    {
                        c.V1 = c.V0;
                        c.V0 = 9u;
                        if (c.A1 != c.V0)
                        {
                            c.A1 = c.V1;
                        }
                        else
                        {
                            c.A1 = c.V1;
                            c.V1 = 18u;
                            c.A1 = c.V1;
                            c.A0 = 528482304u;
                            c.A0 = mem.ReadU32(c.A0 + 164u);
                        }
                    }
                    c.A1 = c.A1 & 65535u;
                    c.A2 = 0u;
                    c.RA = 2148020336u;
                    func_8003B27C(c, m);

                    c.A0 = c.V0;
                    c.A1 = 0u;
                    c.A2 = 4u;
                    c.A3 = c.S0 & 192u;
                    c.RA = 2148020356u;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147562372u);
                }
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
    }

}
