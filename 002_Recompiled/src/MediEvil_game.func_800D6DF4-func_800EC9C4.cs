/*
 * Each method applies a short run of register and memory effects to a shared CpuContext, then
 * passes control on through Dispatcher.Call. Sixteen of the methods read single bytes through
 * PSMemory, sign-extend them and store each one into a single register. Each read overwrites that
 * register, so only the last value read survives. The other methods set LO, HI or RA from register
 * arithmetic or make no change before dispatching. The methods keep no state of their own and work
 * only on the CpuContext and IMemory the caller passes in; func_800EC9C4 alone picks a dispatch
 * target, based on the sign of GP.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;


namespace Recompiled
{
    public static partial class MediEvil_game
    {
        #region Functions
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its caller, so every method here
        /// stays a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D6DF4(CpuContext c, IMemory m)
        {
            /* 
                lui $zero, 32899
                mtlo $zero
            */
            ulong tmp_800D6DF4_0 = 0;
            // The 64-bit temporary is split in two: the low 32 bits go to LO and the high 32 bits
            // to HI, so a value of 0 leaves both registers at 0.
            c.LO = (uint)tmp_800D6DF4_0;
            c.HI = (uint)(tmp_800D6DF4_0 >> 32);
            
            // Nothing runs after the call returns, so the LO and HI values set above are what the
            // dispatcher receives.
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7B48(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory,
            // before any register is touched.
            PSMemory mem = (PSMemory) m;
            // Bytes are sign-extended through sbyte before widening to uint, so 0x7F becomes
            // 0x0000007F while 0xFF becomes 0xFFFFFFFF.
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFB9E4u));
            // S0 and T0 are plain zero stores, and repeating them below gives the same result each
            // time.
            c.S0 = 0;
            c.At = (uint)(sbyte)(mem.ReadU8(0x3AC0u));
            c.T0 = 0;
            c.At = (uint)(sbyte)(mem.ReadU8(0x1F48u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x7720u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x7818u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFF97F8u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x7BB8u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFB570u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFB694u));
            c.S0 = 0;
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFB75Cu));
            c.S0 = 0;
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFB824u));
            c.S0 = 0;
            // This last read decides At, so At holds the sign-extended byte at 0x3B08 when the
            // dispatcher runs.
            c.At = (uint)(sbyte)(mem.ReadU8(0x3B08u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7CC0(CpuContext c, IMemory m)
        {
            // The same cast rule applies here: a non-PSMemory argument fails before any read.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x5394u));
            // T0 is cleared between reads, and At ends with the byte from 0x440C.
            c.T0 = 0;
            c.At = (uint)(sbyte)(mem.ReadU8(0x5D64u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x440Cu));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7CEC(CpuContext c, IMemory m)
        {
            // At ends with the sign-extended byte read from 0xFFFF94EC, the last of three reads.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x77A4u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x6018u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFF94ECu));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7D04(CpuContext c, IMemory m)
        {
            // The two reads leave At holding the byte from 0x7878.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x3BDCu));
            c.At = (uint)(sbyte)(mem.ReadU8(0x7878u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7D14(CpuContext c, IMemory m)
        {
            // The address constants pass to ReadU8 unchanged as uint values.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x3F40u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFF9B00u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7D58(CpuContext c, IMemory m)
        {
            // Like its neighbours, this method ends with At set from the second read.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x3C98u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x7934u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7F50(CpuContext c, IMemory m)
        {
            // Three reads into At, and only the byte from 0x3E34 remains.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x21D4u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x3D60u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x3E34u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D7F64(CpuContext c, IMemory m)
        {
            // A single sign-extended read into At, followed by dispatch.
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFFCBECu));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D8168(CpuContext c, IMemory m)
        {
            // The context and memory are forwarded unchanged, so the dispatcher sees the caller's
            // state exactly.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D8194(CpuContext c, IMemory m)
        {
            // Same as above: no register or memory change before dispatch.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800D87CC(CpuContext c, IMemory m)
        {
            // No work precedes the dispatch here either.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DA1E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // A2 receives the byte sign-extended, so a stored 0x80 arrives as 0xFFFFFF80.
            c.A2 = (uint)(sbyte)(mem.ReadU8(0xFFFFB034u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DAA9C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.At = (uint)(sbyte)(mem.ReadU8(0x198u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x338u));
            c.At = (uint)(sbyte)(mem.ReadU8(0x2D8u));
            // HI is cleared while LO keeps whatever value it already had.
            c.HI = 0;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DACF4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // At ends holding the byte at 0xA4.
            c.At = (uint)(sbyte)(mem.ReadU8(0x78u));
            c.At = (uint)(sbyte)(mem.ReadU8(0xA4u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DBBE4(CpuContext c, IMemory m)
        {
            /* 
                move $ra, $ra
            */
            c.RA = c.RA;
            // RA is assigned to itself, so the context reaches the dispatcher unchanged.
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DBC04(CpuContext c, IMemory m)
        {
            /* 
                slt $ra, $a3, $zero
            */
            c.RA = (((int)c.A3 < (int)0) ? 1u : 0);
            // RA was set from a signed test of A3: 0xFFFFFFFF reads as -1 and gives 1, while
            // 0x7FFFFFFF gives 0.
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DBDC4(CpuContext c, IMemory m)
        {
            /* 
                and $ra, $s7, $zero
            */
            c.RA = c.S7 & 0;
            // Masking with 0 makes RA 0 whatever S7 holds.
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DBDCC(CpuContext c, IMemory m)
        {
            /* 
                move $t1, $zero
                and $ra, $s7, $zero
            */
            c.T1 = (uint)(((uint)(0)) >> (int)((ushort)(0)));
            // T1 above is 0 shifted right by 0, which is 0; this line then clears RA the same way
            // as the previous method.
            c.RA = c.S7 & 0;
            Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DC0EC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // Three reads, with At ending on the byte from 0xD10.
            c.At = (uint)(sbyte)(mem.ReadU8(0xBCCu));
            c.At = (uint)(sbyte)(mem.ReadU8(0xCCCu));
            c.At = (uint)(sbyte)(mem.ReadU8(0xD10u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DC248(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // At takes one byte, then T0 is zeroed.
            c.At = (uint)(sbyte)(mem.ReadU8(0xFFFF80C4u));
            c.T0 = 0;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DD0EC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // T6 takes four reads at descending addresses and keeps only the last one, from
            // 0xFFFFD85C.
            c.T6 = (uint)(sbyte)(mem.ReadU8(0xFFFFD868u));
            c.T6 = (uint)(sbyte)(mem.ReadU8(0xFFFFD864u));
            c.T6 = (uint)(sbyte)(mem.ReadU8(0xFFFFD860u));
            c.T6 = (uint)(sbyte)(mem.ReadU8(0xFFFFD85Cu));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DDE28(CpuContext c, IMemory m)
        {
            // The state is forwarded untouched.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DDE44(CpuContext c, IMemory m)
        {
            // The state is forwarded untouched.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DFAB0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x66BCu));
            // RA is zeroed between the T0 reads, and T0 finishes with the byte from 0x6474.
            c.RA = 0;
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x674Cu));
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x6C30u));
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x7B20u));
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x7C88u));
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x7DCCu));
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x6474u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DFAF8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            // This reads the same address as the last read of the previous method, so with
            // unchanged memory T0 ends with the same value.
            c.T0 = (uint)(sbyte)(mem.ReadU8(0x6474u));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EC9C4(CpuContext c, IMemory m)
        {
            // GP is tested as a signed int, so 0x00000001 counts as positive but 0x80000000 reads
            // as negative and skips this branch.
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F39C8);
                return;
            }
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F0CCC);
                return;
            }
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F0CE0);
                return;
            }
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F0CF4);
                return;
            }
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F0D98);
                return;
            }
            if ((int)c.GP > 0)
            {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800F0A2C);
                return;
            }
            // When GP is zero or negative, control reaches this call with target 0.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
            return;
        }

        #endregion

    }
}
