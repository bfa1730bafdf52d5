/*
 * Both methods branch on S4, continuing in func_8005F7B4 when it is nonzero and in func_80060224
 * otherwise; func_80060218 first stores zero to the word at SP+120.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060218(CpuContext c, IMemory m)
        {
            ((PSMemory)m).WriteU32(c.SP + 120u, 0u);
            if (c.S4 != 0u)
            {
                func_8005F7B4(c, m);
                return;
            }
            func_80060224(c, m);
        }
        /// <summary>
        /// Same branch without the store, so the word at SP+120 keeps its earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006021C(CpuContext c, IMemory m)
        {
            if (c.S4 != 0u)
            {
                func_8005F7B4(c, m);
                return;
            }
            func_80060224(c, m);
        }
    }
}
