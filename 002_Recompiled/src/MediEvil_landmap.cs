/*
 * Reads five sign-extended bytes from fixed addresses into the At register, then passes control to
 * the code at 0x800101D8.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled 
{
    public static unsafe partial class MediEvil_landmap
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800101C0(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory.
            var mem = (PSMemory)m;
            // Each byte is sign-extended, so 0xFF becomes 0xFFFFFFFF; each later read replaces At,
            // leaving the byte from 0x1264.
            c.At = (uint)(sbyte)mem.ReadU8(0x94Cu);
            c.At = (uint)(sbyte)mem.ReadU8(0x978u);
            c.At = (uint)(sbyte)mem.ReadU8(0xAE0u);
            c.At = (uint)(sbyte)mem.ReadU8(0x10F4u);
            c.At = (uint)(sbyte)mem.ReadU8(0x1264u);
            Dispatcher.Call(c, m, 0x800101D8u);
        }
        
    }
}
