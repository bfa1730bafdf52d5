// Stand-in for the console's BIOS: the kernel calls the game makes.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Bios;

public static partial class Bios
{
    public static List<string> ConsoleLines { get; } = new();
    public static void Init(IMemory m) { }
    public static void Break(CpuContext c, IMemory m) { }
    public static void Syscall(CpuContext c, IMemory m) { }
}
