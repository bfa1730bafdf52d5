// Stand-in for the host runtime's memory interface.
using ZalriVel.Runtime.Cdrom;

namespace ZalriVel.Runtime.Memory;

/// <summary>The console's address space, as the recompiled code reads and writes it.</summary>
public interface IMemory
{
    byte ReadU8(uint address);
    ushort ReadU16(uint address);
    uint ReadU32(uint address);
    void WriteU8(uint address, byte value);
    void WriteU16(uint address, ushort value);
    void WriteU32(uint address, uint value);
    void SetCd(CdController cd);
}
