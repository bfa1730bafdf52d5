// Stand-in for the console SDK's memory card library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibMcrd
{
    public static void MemCardInit(CpuContext c, IMemory m) { }
    public static void MemCardEnd(CpuContext c, IMemory m) { }
    public static void MemCardAccept(CpuContext c, IMemory m) { }
    public static void MemCardExist(CpuContext c, IMemory m) { }
    public static void MemCardSync(CpuContext c, IMemory m) { }
    public static void MemCardFormat(CpuContext c, IMemory m) { }
    public static void MemCardCreateFile(CpuContext c, IMemory m) { }
    public static void MemCardGetDirentry(CpuContext c, IMemory m) { }
    public static void MemCardReadFile(CpuContext c, IMemory m) { }
    public static void MemCardWriteFile(CpuContext c, IMemory m) { }
    public static void MemCardReadData(CpuContext c, IMemory m) { }
    public static void MemCardWriteData(CpuContext c, IMemory m) { }
}
