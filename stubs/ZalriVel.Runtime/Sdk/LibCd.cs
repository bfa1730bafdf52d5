// Stand-in for the console SDK's CD library: commands, reads and callbacks, served from the disc image through Runtime.Cd.
using ZalriVel.Runtime.Assets.Xa;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// The CD library over the image: commands complete at once, CdRead copies its sectors at once and
/// reports completion at the next vertical blank, and a ReadN/ReadS hands sectors over frame by frame
/// (through the ready callback, or CdReady + CdGetSector); in XA mode each real-time audio sector it
/// streams (of the file and channel set, with the filter on) is reported to <see cref="XaRegistry"/>.
/// Arguments come in A0..A3, results go in V0.
/// </summary>
public static class LibCd
{
    // Commands and interrupt codes as the library names them.
    private const int CdlSetloc = 0x02, CdlReadN = 0x06, CdlStandby = 0x07, CdlStop = 0x08, CdlPause = 0x09,
        CdlInit = 0x0A, CdlSetfilter = 0x0D, CdlSetmode = 0x0E, CdlGetlocL = 0x10, CdlGetlocP = 0x11, CdlGetTN = 0x13, CdlGetTD = 0x14,
        CdlReadS = 0x1B;
    private const uint CdlNoIntr = 0, CdlDataReady = 1, CdlComplete = 2;
    private const int ModeSize1 = 0x20, ModeXa = 0x40, ModeFilter = 0x08;
    private const int SectorsPerFrame = 8;

    /// <summary>Where the library's result bytes live in kernel RAM, for the callbacks' result pointer.</summary>
    private const uint ResultArea = 0x0000_0E00;

    private static int _loc, _mode, _lastCom, _filterFile, _filterChannel;
    private static bool _reading;
    private static int _readLba;
    private static readonly byte[] Result = new byte[8];
    private static uint _syncCallback, _readyCallback, _readCallback, _dataCallback;
    private static bool _syncPending, _readPending;

    // The sector buffer of a ReadN/ReadS: its data, its LBA, how far CdGetSector has taken it.
    private static readonly byte[] Sector = new byte[2340];
    private static int _sectorLba = -1, _sectorTaken, _sectorSize;
    private static bool _sectorReady;

    private static CdController Cd => Runtime.Cd ?? throw new InvalidOperationException("No disc is open.");

    internal static int Loc { get => _loc; set => _loc = value; }
    internal static bool Reading => _reading;
    internal static bool StreamMode => _lastCom == CdlReadS;

    /// <summary>int CdInit(void): resets the drive state and starts the vertical-blank delivery; 1.</summary>
    public static void CdInit(CpuContext c, IMemory m)
    {
        Reset();
        Interrupts.VBlankCallbacks.Remove(VBlank);
        Interrupts.VBlankCallbacks.Add(VBlank);
        c.V0 = 1;
    }

    /// <summary>int CdReset(int mode): 1.</summary>
    public static void CdReset(CpuContext c, IMemory m)
    {
        Reset();
        c.V0 = 1;
    }

    private static void Reset()
    {
        _loc = _mode = _lastCom = 0;
        _reading = _syncPending = _readPending = _sectorReady = false;
        _syncCallback = _readyCallback = _readCallback = _dataCallback = 0;
    }

    /// <summary>void CdFlush(void): drops the interrupts not yet reported.</summary>
    public static void CdFlush(CpuContext c, IMemory m)
    {
        _syncPending = false;
        _sectorReady = false;
    }

    /// <summary>int CdStatus(void): the drive status byte (motor on; reading while a read runs).</summary>
    public static void CdStatus(CpuContext c, IMemory m) => c.V0 = Status;

    private static byte Status => (byte)(_reading ? 0x22 : 0x02);

    /// <summary>int CdMode(void): the mode last set.</summary>
    public static void CdMode(CpuContext c, IMemory m) => c.V0 = (uint)_mode;

    /// <summary>int CdLastCom(void): the command last issued.</summary>
    public static void CdLastCom(CpuContext c, IMemory m) => c.V0 = (uint)_lastCom;

    /// <summary>int CdControl(u_char com, u_char *param, u_char *result): 1.</summary>
    public static void CdControl(CpuContext c, IMemory m) => c.V0 = Control(m, (int)(c.A0 & 0xFF), c.A1, c.A2);

    /// <summary>int CdControlF(u_char com, u_char *param): the same without waiting; 1.</summary>
    public static void CdControlF(CpuContext c, IMemory m) => c.V0 = Control(m, (int)(c.A0 & 0xFF), c.A1, 0);

    /// <summary>int CdControlB(u_char com, u_char *param, u_char *result): the same, waiting for completion; 1.</summary>
    public static void CdControlB(CpuContext c, IMemory m) => c.V0 = Control(m, (int)(c.A0 & 0xFF), c.A1, c.A2);

    private static uint Control(IMemory m, int com, uint param, uint result)
    {
        _lastCom = com;
        Array.Clear(Result);
        Result[0] = Status;
        switch (com)
        {
            case CdlSetloc:
                _loc = LbaOf(m, param);
                break;
            case CdlReadN:
            case CdlReadS:
                if (param != 0) _loc = LbaOf(m, param);
                _reading = true;
                _readLba = _loc;
                _sectorReady = false;
                break;
            case CdlStandby:
            case CdlStop:
            case CdlPause:
            case CdlInit:
                _reading = false;
                break;
            case CdlSetmode:
                _mode = m.ReadU8(param);
                break;
            case CdlSetfilter:
                (_filterFile, _filterChannel) = (m.ReadU8(param), m.ReadU8(param + 1));
                break;
            case CdlGetlocL:
                if (_sectorLba >= 0)
                {
                    Span<byte> raw = stackalloc byte[DiscFs.RawSectorSize];
                    Cd.Fs.ReadRawSector(_sectorLba, raw);
                    raw.Slice(12, 8).CopyTo(Result);
                }
                break;
            case CdlGetlocP:
            {
                int lba = _sectorLba < 0 ? _loc : _sectorLba;
                var (am, asec, af) = Msf(lba + 150);
                var (rm, rs, rf) = Msf(lba);
                Result[0] = 1; Result[1] = 1;
                Result[2] = rm; Result[3] = rs; Result[4] = rf;
                Result[5] = am; Result[6] = asec; Result[7] = af;
                break;
            }
            case CdlGetTN:
                Result[1] = 1; Result[2] = 1;
                break;
            case CdlGetTD:
            {
                int track = m.ReadU8(param);
                var (tm, ts, _) = Msf(track == 0 ? Cd.Fs.SectorCount + 150 : 150);
                Result[1] = tm; Result[2] = ts;
                break;
            }
        }
        if (result != 0) Ram.Write(m, result, Result);
        Ram.Write(m, ResultArea, Result);
        _syncPending = true;
        return 1;
    }

    /// <summary>The LBA of a CdlLOC (BCD minute, second, sector).</summary>
    internal static int LbaOf(IMemory m, uint loc) =>
        (Bcd(m.ReadU8(loc)) * 60 + Bcd(m.ReadU8(loc + 1))) * 75 + Bcd(m.ReadU8(loc + 2)) - 150;

    private static int Bcd(byte b) => (b >> 4) * 10 + (b & 15);
    private static byte ToBcd(int v) => (byte)(v / 10 << 4 | v % 10);

    /// <summary>BCD minute, second, sector of an absolute sector number.</summary>
    internal static (byte M, byte S, byte F) Msf(int sector) =>
        (ToBcd(sector / 75 / 60), ToBcd(sector / 75 % 60), ToBcd(sector % 75));

    /// <summary>int CdSync(int mode, u_char *result): commands complete at once: CdlComplete, with the last result.</summary>
    public static void CdSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0) Ram.Write(m, c.A1, Result);
        c.V0 = CdlComplete;
    }

    /// <summary>int CdReady(int mode, u_char *result): CdlDataReady when a sector waits in the buffer; mode 0 waits for one.</summary>
    public static void CdReady(CpuContext c, IMemory m)
    {
        uint mode = c.A0, result = c.A1;
        while (mode == 0 && !_sectorReady && _reading)
        {
            Runtime.Quit.Token.ThrowIfCancellationRequested();
            Interrupts.WaitVBlank(c, m);
        }
        if (result != 0) Ram.Write(m, result, Result);
        c.V0 = _sectorReady ? CdlDataReady : CdlNoIntr;
    }

    /// <summary>CdlCB CdSyncCallback(CdlCB func): V0 = the previous one.</summary>
    public static void CdSyncCallback(CpuContext c, IMemory m) => (c.V0, _syncCallback) = (_syncCallback, c.A0);

    /// <summary>CdlCB CdReadyCallback(CdlCB func): V0 = the previous one.</summary>
    public static void CdReadyCallback(CpuContext c, IMemory m) => (c.V0, _readyCallback) = (_readyCallback, c.A0);

    /// <summary>CdlCB CdReadCallback(CdlCB func): V0 = the previous one.</summary>
    public static void CdReadCallback(CpuContext c, IMemory m) => (c.V0, _readCallback) = (_readCallback, c.A0);

    /// <summary>void (*CdDataCallback(void (*func)()))(): V0 = the previous one (for CdGetSector2's transfers, which end at once).</summary>
    public static void CdDataCallback(CpuContext c, IMemory m) => (c.V0, _dataCallback) = (_dataCallback, c.A0);

    /// <summary>
    /// CdlFILE *CdSearchFile(CdlFILE *fp, char *name): looks the path up in the ISO directory and fills
    /// the CdlFILE (CdlLOC pos, u_long size, char name[16]); V0 = fp, or 0 when there is no such file.
    /// </summary>
    public static void CdSearchFile(CpuContext c, IMemory m)
    {
        uint fp = c.A0;
        string name = Ram.ReadString(m, c.A1);
        if (Cd.Fs.Find(name) is not { } file)
        {
            c.V0 = 0;
            return;
        }
        var (lba, size) = file;
        var (mm, ss, ff) = Msf(lba + 150);
        m.WriteU8(fp, mm);
        m.WriteU8(fp + 1, ss);
        m.WriteU8(fp + 2, ff);
        m.WriteU8(fp + 3, 0);
        m.WriteU32(fp + 4, (uint)size);
        string leaf = name[(name.LastIndexOfAny(['\\', '/']) + 1)..];
        Ram.WriteString(m, fp + 8, leaf.Length > 15 ? leaf[..15] : leaf, 16);
        c.V0 = fp;
    }

    /// <summary>
    /// int CdRead(int sectors, u_long *buf, int mode): reads the sectors from the position last set
    /// into memory now (2340 bytes each with mode's size bit, else 2048), then reports completion
    /// (CdReadSync 0, the read callback) from the next vertical blank; 1.
    /// </summary>
    public static void CdRead(CpuContext c, IMemory m)
    {
        int sectors = (int)c.A0;
        uint buf = c.A1;
        _mode = (int)(c.A2 & 0xFF);
        int size = (_mode & ModeSize1) != 0 ? 2340 : DiscFs.SectorSize;
        var data = new byte[size];
        for (int i = 0; i < sectors; i++)
        {
            ReadSector(_loc + i, data, size);
            Ram.Write(m, buf + (uint)(i * size), data);
        }
        Dispatcher.NoteDiscRead(_loc, buf);
        _sectorLba = _loc + sectors - 1;
        _loc += sectors;
        _readPending = true;
        c.V0 = 1;
    }

    /// <summary>Reads a sector's user data, or (size 2340) all of it but the sync pattern.</summary>
    private static void ReadSector(int lba, Span<byte> into, int size)
    {
        if (size == DiscFs.SectorSize)
        {
            Cd.ReadSector(lba, into[..size]);
            return;
        }
        Span<byte> raw = stackalloc byte[DiscFs.RawSectorSize];
        Cd.ReadRawSector(lba, raw);
        raw[12..].CopyTo(into);
    }

    /// <summary>In XA mode, reports a real-time audio sector (of the filter's file and channel, with the filter on) with its length to the stream record.</summary>
    internal static void Hear(int lba)
    {
        if ((_mode & ModeXa) == 0 || !XaRegistry.Enabled) return;
        var raw = new byte[DiscFs.RawSectorSize];
        Cd.Fs.ReadRawSector(lba, raw);
        if (!XaExport.IsAudio(raw, out int file, out int channel)
            || (_mode & ModeFilter) != 0 && (file != _filterFile || channel != _filterChannel)) return;
        var (rate, stereo, samples) = XaExport.Format(raw);
        XaRegistry.See((byte)file, (byte)channel, lba, (double)samples / (stereo ? 2 : 1) / rate);
    }

    /// <summary>int CdReadSync(int mode, u_char *result): the sectors left to read: 0, since CdRead has copied them.</summary>
    public static void CdReadSync(CpuContext c, IMemory m)
    {
        if (c.A1 != 0) Ram.Write(m, c.A1, Result);
        c.V0 = 0;
    }

    /// <summary>int CdGetSector(void *madr, int size): copies the next <c>size</c> words of the sector buffer into memory; 1.</summary>
    public static void CdGetSector(CpuContext c, IMemory m)
    {
        uint madr = c.A0;
        int bytes = (int)c.A1 * 4;
        bool first = _sectorTaken == 0;
        int n = Math.Max(0, Math.Min(bytes, _sectorSize - _sectorTaken));
        Ram.Write(m, madr, Sector.AsSpan(_sectorTaken, n));
        _sectorTaken += n;
        if (first) Dispatcher.NoteDiscRead(_sectorLba, madr);
        if (_sectorTaken >= _sectorSize) _sectorReady = false;
        c.V0 = 1;
    }

    /// <summary>int CdDataSync(int mode): CdGetSector's transfers end at once: 0.</summary>
    public static void CdDataSync(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>int CdMix(CdlATV *vol): the audio mix is kept by nothing (no sound is played); 1.</summary>
    public static void CdMix(CpuContext c, IMemory m) => c.V0 = 1;

    /// <summary>
    /// At each vertical blank: reports the completed read and command to their callbacks, and hands
    /// the next sectors of a running ReadN (ReadS goes to the stream ring when one is set).
    /// </summary>
    private static void VBlank(CpuContext c, IMemory m)
    {
        if (_readPending)
        {
            _readPending = false;
            if (_readCallback != 0) Ram.Callback(c, m, _readCallback, CdlComplete, ResultArea);
        }
        if (_syncPending)
        {
            _syncPending = false;
            if (_syncCallback != 0) Ram.Callback(c, m, _syncCallback, CdlComplete, ResultArea);
        }
        if (!_reading) return;
        if (StreamMode && LibCdStream.Active)
        {
            _readLba = LibCdStream.Pump(c, m, _readLba);
            return;
        }
        for (int i = 0; i < SectorsPerFrame && _reading; i++)
        {
            if (_sectorReady && _readyCallback == 0) return; // the game polls: wait until it takes the sector
            if (_readLba >= Cd.Fs.SectorCount)
            {
                _reading = false;
                return;
            }
            _sectorSize = (_mode & ModeSize1) != 0 ? 2340 : DiscFs.SectorSize;
            ReadSector(_readLba, Sector, _sectorSize);
            Hear(_readLba);
            _sectorLba = _readLba++;
            _loc = _readLba;
            _sectorTaken = 0;
            _sectorReady = true;
            if (_readyCallback != 0) Ram.Callback(c, m, _readyCallback, CdlDataReady, ResultArea);
        }
    }
}
