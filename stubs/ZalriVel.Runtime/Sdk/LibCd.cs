// Stand-in for the console SDK's CD library.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

public static class LibCd
{
    public static void CdInit(CpuContext c, IMemory m) { }
    public static void CdReset(CpuContext c, IMemory m) { }
    public static void CdFlush(CpuContext c, IMemory m) { }
    public static void CdStatus(CpuContext c, IMemory m) { }
    public static void CdMode(CpuContext c, IMemory m) { }
    public static void CdLastCom(CpuContext c, IMemory m) { }
    public static void CdControl(CpuContext c, IMemory m) { }
    public static void CdControlF(CpuContext c, IMemory m) { }
    public static void CdControlB(CpuContext c, IMemory m) { }
    public static void CdMix(CpuContext c, IMemory m) { }
    public static void CdSync(CpuContext c, IMemory m) { }
    public static void CdReady(CpuContext c, IMemory m) { }
    public static void CdSyncCallback(CpuContext c, IMemory m) { }
    public static void CdReadyCallback(CpuContext c, IMemory m) { }
    public static void CdSearchFile(CpuContext c, IMemory m) { }
    public static void CdRead(CpuContext c, IMemory m) { }
    public static void CdReadSync(CpuContext c, IMemory m) { }
    public static void CdReadCallback(CpuContext c, IMemory m) { }
    public static void CdGetSector(CpuContext c, IMemory m) { }
    public static void CdDataSync(CpuContext c, IMemory m) { }
    public static void CdDataCallback(CpuContext c, IMemory m) { }
}
