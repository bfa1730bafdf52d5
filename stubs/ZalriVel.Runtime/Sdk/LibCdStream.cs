// Stand-in for the console SDK's CD streaming library: the frames of a ReadS stream, gathered from their sectors into the game's ring buffer.
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// While a ReadS runs with a ring set, each frame's sectors (32-byte stream header, then data) are
/// gathered at the vertical blank into the ring as the header followed by the frame's data, one frame
/// held at a time: StGetNext hands it out, StFreeRing gives its room back.
/// </summary>
public static class LibCdStream
{
    private const int HeaderSize = 32;
    private const int DataPerSector = DiscFs.SectorSize - HeaderSize;
    private const int SectorsPerFrame = 16;

    private static uint _ring, _ringBytes, _next;
    private static uint _start, _end = uint.MaxValue, _mask, _frameReady, _frameEnd;
    private static uint _frameAddr, _headerAddr, _frameLba;
    private static bool _held, _taken;
    private static readonly List<byte[]> Gathered = new();
    private static int _gatheredLba;

    internal static bool Active => _ring != 0;

    /// <summary>void StSetRing(u_long *ring_addr, u_long ring_size): the ring, in sectors.</summary>
    public static void StSetRing(CpuContext c, IMemory m)
    {
        _ring = c.A0;
        _ringBytes = c.A1 * DiscFs.SectorSize;
        Clear();
    }

    /// <summary>void StClearRing(void): drops the frames held.</summary>
    public static void StClearRing(CpuContext c, IMemory m) => Clear();

    /// <summary>void StUnSetRing(void): streaming stops using the ring.</summary>
    public static void StUnSetRing(CpuContext c, IMemory m)
    {
        _ring = 0;
        Clear();
    }

    private static void Clear()
    {
        _next = 0;
        _held = _taken = false;
        Gathered.Clear();
    }

    /// <summary>void StSetStream(u_long mode, u_long start_frame, u_long end_frame, void (*func1)(), void (*func2)()): the frames to keep and the callbacks for a ready frame and the end.</summary>
    public static void StSetStream(CpuContext c, IMemory m)
    {
        _start = c.A1;
        _end = c.A2;
        _frameReady = c.A3;
        _frameEnd = Ram.Arg(c, m, 4);
        Clear();
    }

    /// <summary>void StSetMask(u_long mask, u_long start, u_long end): while the mask is on, frames are not put in the ring.</summary>
    public static void StSetMask(CpuContext c, IMemory m)
    {
        _mask = c.A0;
        _start = c.A1;
        _end = c.A2;
    }

    /// <summary>u_long StGetNext(u_long **addr, u_long **header): 0 with the frame's data and header addresses, or 1 when none is ready.</summary>
    public static void StGetNext(CpuContext c, IMemory m)
    {
        if (!_held || _taken)
        {
            c.V0 = 1;
            return;
        }
        m.WriteU32(c.A0, _frameAddr);
        m.WriteU32(c.A1, _headerAddr);
        _taken = true;
        c.V0 = 0;
    }

    /// <summary>u_long StFreeRing(u_long *base): gives the frame's room back; 0, or 1 when that frame is not held.</summary>
    public static void StFreeRing(CpuContext c, IMemory m)
    {
        if (!_held || c.A0 != _frameAddr)
        {
            c.V0 = 1;
            return;
        }
        _held = _taken = false;
        c.V0 = 0;
    }

    /// <summary>int StGetBackloc(CdlLOC *loc): the position to read again from: the held frame's first sector, else the next to read; 0.</summary>
    public static void StGetBackloc(CpuContext c, IMemory m)
    {
        int lba = _held ? (int)_frameLba : LibCd.Loc;
        var (mm, ss, ff) = LibCd.Msf(lba + 150);
        m.WriteU8(c.A0, mm);
        m.WriteU8(c.A0 + 1, ss);
        m.WriteU8(c.A0 + 2, ff);
        m.WriteU8(c.A0 + 3, 0);
        c.V0 = 0;
    }

    /// <summary>Reads the stream on from <paramref name="lba"/> until a frame is held; returns the next sector to read.</summary>
    internal static int Pump(CpuContext c, IMemory m, int lba)
    {
        var cd = Runtime.Cd!;
        var data = new byte[DiscFs.SectorSize];
        for (int i = 0; i < SectorsPerFrame && !_held && lba < cd.Fs.SectorCount; i++, lba++)
        {
            cd.ReadSector(lba, data);
            LibCd.Hear(lba);
            if (BitConverter.ToUInt16(data, 0) != 0x0160) continue; // not a stream sector (audio, padding)
            int sec = BitConverter.ToUInt16(data, 4), count = BitConverter.ToUInt16(data, 6);
            if (sec == 0) Gathered.Clear();
            if (sec != Gathered.Count) continue;
            if (Gathered.Count == 0) _gatheredLba = lba;
            Gathered.Add((byte[])data.Clone());
            if (Gathered.Count == count) Keep(c, m);
        }
        LibCd.Loc = lba;
        return lba;
    }

    /// <summary>Puts the gathered frame in the ring (when it is in range and not masked) and tells the game.</summary>
    private static void Keep(CpuContext c, IMemory m)
    {
        byte[] first = Gathered[0];
        uint frame = BitConverter.ToUInt32(first, 8);
        uint size = (uint)(HeaderSize + Gathered.Count * DataPerSector);
        var sectors = Gathered.ToArray();
        Gathered.Clear();
        if (frame > _end)
        {
            if (_frameEnd != 0) Ram.Callback(c, m, _frameEnd);
            return;
        }
        if (_mask != 0 || frame < _start || size > _ringBytes) return;
        if (_next + size > _ringBytes) _next = 0;
        _headerAddr = _ring + _next;
        _frameAddr = _headerAddr + HeaderSize;
        Ram.Write(m, _headerAddr, first.AsSpan(0, HeaderSize));
        for (int i = 0; i < sectors.Length; i++)
            Ram.Write(m, _frameAddr + (uint)(i * DataPerSector), sectors[i].AsSpan(HeaderSize));
        _next = (_next + size + DiscFs.SectorSize - 1) / DiscFs.SectorSize * DiscFs.SectorSize;
        _frameLba = (uint)_gatheredLba;
        _held = true;
        _taken = false;
        if (_frameReady != 0) Ram.Callback(c, m, _frameReady);
    }
}
