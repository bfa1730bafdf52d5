/*
 * Loads a run of signed bytes from fixed low addresses into At, each load replacing the one
 * before. It then sets bit 3 (value 8) of the byte at offset 52 in a record whose address is the
 * sum of two global words. That second half matches func_80010078_gg step for step.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010040(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            // Each read sign-extends the byte to 32 bits, and only the last one, from 1612, is
            // still in At on return.
            c.At = (uint)(sbyte)cm.ReadU8(1464);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1672);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1808);
            c.At = (uint)(sbyte)cm.ReadU8(1276);
            c.At = (uint)(sbyte)cm.ReadU8(1360);
            c.At = (uint)(sbyte)cm.ReadU8(1424);
            c.At = (uint)(sbyte)cm.ReadU8(1600);
            c.At = (uint)(sbyte)cm.ReadU8(1612);
            c.V0 = 2148466688;
            c.A0 = 2148466688;
            // The record address is the word at base minus 9412 plus the word at base minus 4564,
            // with both bases set to the same constant.
            c.V1 = cm.ReadU32((uint)(c.V0 - 9412));
            c.V0 = cm.ReadU32((uint)(c.A0 - 4564));
            c.V1 = c.V1 + c.V0;
            c.V0 = cm.ReadU8((uint)(c.V1 + 52));

            // OR-ing 8 leaves the other seven bits of the byte unchanged, so running this twice
            // has the same effect as running it once.
            c.V0 = c.V0 | 8;
            cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            return;
        }
    }
}
