/*
 * Five small routines, each passing one shared CpuContext and IMemory to Dispatcher.Call and
 * always ending with a call to address 0x80018E90, after zero or one other target. Registers set
 * before a call travel to the callee through that shared context, so the order of assignments and
 * calls matters.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        #region func_80018D5C
        /// <summary>
        /// The second call starts only after the first returns and sees whatever register state it
        /// left in c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018D5C(CpuContext c, IMemory m)
        {
            // 1. jal 0x80019684
            Dispatcher.Call(c, m, 0x80019684u);
            // 2. jal 0x80018E90
            Dispatcher.Call(c, m, 0x80018e90u);
        }
        #endregion

        #region func_800192D4
        /// <summary>
        /// V0 is zeroed and At gets 0xF shifted left 16, which is 0x000F0000 or 983040, before
        /// 0x80019398 is called with this context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800192D4(CpuContext c, IMemory m)
        {
            // 1. set v0
            c.V0 = 0u;
            // 2. lui $at, 0xf
            c.At = 983040u;
            // 3. jal 0x80019398
            Dispatcher.Call(c, m, 0x80019398u);
            // 4. jal 0x80018E90
            Dispatcher.Call(c, m, 0x80018e90u);
        }
        #endregion

        #region func_800192E8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800192E8(CpuContext c, IMemory m)
        {
            // 1. jal 0x8001943C
            Dispatcher.Call(c, m, 0x8001943cu);
            // 2. jal 0x80018E90
            Dispatcher.Call(c, m, 0x80018e90u);
        }
        #endregion

        #region func_80019684
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019684(CpuContext c, IMemory m)
        {
            // 1. jal 0x80018E90
            Dispatcher.Call(c, m, 0x80018e90u);
        }
        #endregion

        #region func_80019988
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019988(CpuContext c, IMemory m)
        {
            // 1. jal 0x80018E90
            Dispatcher.Call(c, m, 0x80018e90u);
        }
        #endregion
    }
}
