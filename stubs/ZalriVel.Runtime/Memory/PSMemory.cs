// Stand-in for the host runtime's memory: 8 MB of RAM, the scratchpad and the I/O ports.
using System.Buffers.Binary;
using ZalriVel.Runtime.Cdrom;

namespace ZalriVel.Runtime.Memory;

/// <summary>
/// The address space: 8 MB of RAM seen through KUSEG (0x00000000), KSEG0 (0x80000000) and KSEG1
/// (0xA0000000), as on the development units: the game keeps to the first 2 MB, and the game-side
/// patches put their polygon pools and render buffers above it (0x80200000 up); the 1 KB scratchpad at 0x1F800000;
/// the I/O ports at 0x1F801000 kept as plain bytes. Everything else reads as zero and ignores writes.
/// </summary>
public sealed class PSMemory : IMemory
{
    public const int RamSize = 8 * 1024 * 1024;
    public const int ScratchSize = 1024;
    public const uint ScratchBase = 0x1F80_0000;
    public const uint IoBase = 0x1F80_1000;
    public const int IoSize = 0x2000;

    public readonly byte[] Ram = new byte[RamSize];
    public readonly byte[] Scratch = new byte[ScratchSize];
    public readonly byte[] Io = new byte[IoSize];

    /// <summary>The CD controller the game's reads go to, once the disc is open.</summary>
    public CdController? Cd { get; private set; }

    public void SetCd(CdController cd)
    {
        Cd = cd;
        Runtime.Cd = cd;
    }

    /// <summary>Finds the backing array and offset of an address, or null where nothing is mapped.</summary>
    private byte[]? Map(uint address, out int offset)
    {
        uint phys = address & 0x1FFF_FFFF;
        if (phys < RamSize)
        {
            offset = (int)(phys & (RamSize - 1));
            return Ram;
        }
        if (phys - ScratchBase < ScratchSize)
        {
            offset = (int)(phys - ScratchBase);
            return Scratch;
        }
        if (phys - IoBase < IoSize)
        {
            offset = (int)(phys - IoBase);
            return Io;
        }
        offset = 0;
        return null;
    }

    public byte ReadU8(uint address)
    {
        byte[]? a = Map(address, out int o);
        return a == null ? (byte)0 : a[o];
    }

    public ushort ReadU16(uint address)
    {
        byte[]? a = Map(address, out int o);
        return a == null || o + 2 > a.Length ? (ushort)0 : BinaryPrimitives.ReadUInt16LittleEndian(a.AsSpan(o));
    }

    public uint ReadU32(uint address)
    {
        byte[]? a = Map(address, out int o);
        return a == null || o + 4 > a.Length ? 0u : BinaryPrimitives.ReadUInt32LittleEndian(a.AsSpan(o));
    }

    public void WriteU8(uint address, byte value)
    {
        byte[]? a = Map(address, out int o);
        if (a != null) a[o] = value;
        if (RamLogger.TrackWrites && a == Ram) RamLogger.WriteObserver?.Invoke((uint)o, 1);
    }

    public void WriteU16(uint address, ushort value)
    {
        byte[]? a = Map(address, out int o);
        if (a == Io && o == 0x70) value &= ReadU16(address); // the interrupt status: writing 0 acknowledges, 1 keeps
        if (a != null && o + 2 <= a.Length) BinaryPrimitives.WriteUInt16LittleEndian(a.AsSpan(o), value);
        if (RamLogger.TrackWrites && a == Ram) RamLogger.WriteObserver?.Invoke((uint)o, 2);
    }

    public void WriteU32(uint address, uint value)
    {
        byte[]? a = Map(address, out int o);
        if (a == Io && o == 0x70) value &= ReadU32(address); // the interrupt status: writing 0 acknowledges, 1 keeps
        if (a != null && o + 4 <= a.Length) BinaryPrimitives.WriteUInt32LittleEndian(a.AsSpan(o), value);
        if (RamLogger.TrackWrites && a == Ram) RamLogger.WriteObserver?.Invoke((uint)o, 4);
    }

    /// <summary>LWL: merges the bytes from the aligned word up to <paramref name="address"/> into the top of the register.</summary>
    public uint ReadWordLeft(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & (0x00FF_FFFFu >> shift)) | (word << (24 - shift));
    }

    /// <summary>LWR: merges the bytes from <paramref name="address"/> to the end of the aligned word into the bottom of the register.</summary>
    public uint ReadWordRight(uint reg, uint address)
    {
        int shift = (int)(address & 3) * 8;
        uint word = ReadU32(address & ~3u);
        return (reg & (0xFFFF_FF00u << (24 - shift))) | (word >> shift);
    }

    /// <summary>SWL: stores the top bytes of the register into the aligned word up to <paramref name="address"/>.</summary>
    public void WriteWordLeft(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        uint mem = ReadU32(aligned);
        WriteU32(aligned, (mem & (0xFFFF_FF00u << shift)) | (value >> (24 - shift)));
    }

    /// <summary>SWR: stores the bottom bytes of the register from <paramref name="address"/> to the end of the aligned word.</summary>
    public void WriteWordRight(uint address, uint value)
    {
        int shift = (int)(address & 3) * 8;
        uint aligned = address & ~3u;
        uint mem = ReadU32(aligned);
        WriteU32(aligned, (mem & (0x00FF_FFFFu >> (24 - shift))) | (value << shift));
    }
}
