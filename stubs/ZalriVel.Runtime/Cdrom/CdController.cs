// Stand-in for the host runtime's CD drive: the disc image file (cue sheet with raw sectors, or a plain image) and its ISO 9660 directory.
using System.Text;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Cdrom;

/// <summary>
/// A disc image opened for reading: a .cue sheet and the image its first FILE line names, or one
/// image file of raw 2352-byte sectors or of 2048-byte user-data sectors. Files are found by name in
/// its ISO 9660 directory.
/// </summary>
public sealed class DiscFs : IDisposable
{
    public const int SectorSize = 2048;
    public const int RawSectorSize = 2352;
    private static readonly byte[] Sync = [0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00];

    private readonly FileStream _image;
    private readonly int _stride;
    private readonly object _gate = new();
    private readonly byte[] _raw;

    /// <summary>The path that was opened (the .cue sheet, or the image itself).</summary>
    public string Path { get; }

    /// <summary>The cue sheet's CD audio tracks (number, first and last sector); none for a plain image.</summary>
    public IReadOnlyList<(int Number, int StartLba, int LastLba)> AudioTracks { get; private set; } = [];

    /// <summary>The number of sectors in the image.</summary>
    public int SectorCount => (int)(_image.Length / _stride);

    private DiscFs(string path, FileStream image, int stride)
    {
        Path = path;
        _image = image;
        _stride = stride;
        _raw = new byte[stride];
    }

    /// <summary>Opens a .cue sheet with its image, or a single image of 2352- or 2048-byte sectors.</summary>
    public static DiscFs Open(string path)
    {
        string image = path;
        int stride = 0;
        if (path.EndsWith(".cue", StringComparison.OrdinalIgnoreCase))
        {
            (image, stride) = ReadCue(path);
        }
        var stream = new FileStream(image, FileMode.Open, FileAccess.Read, FileShare.Read);
        try
        {
            if (stride == 0) stride = GuessStride(stream);
            var fs = new DiscFs(path, stream, stride);
            if (path.EndsWith(".cue", StringComparison.OrdinalIgnoreCase)) fs.AudioTracks = AudioIn(path, fs.SectorCount);
            fs.ReadSector(16, out byte[] pvd);
            if (pvd[0] != 1 || Encoding.ASCII.GetString(pvd, 1, 5) != "CD001")
                throw new InvalidDataException("No ISO 9660 volume descriptor at sector 16.");
            return fs;
        }
        catch
        {
            stream.Dispose();
            throw;
        }
    }

    /// <summary>Reads the image file and its sector size from the first FILE and TRACK lines of a cue sheet.</summary>
    private static (string Image, int Stride) ReadCue(string cue)
    {
        string? image = null;
        int stride = 0;
        foreach (string line in File.ReadAllLines(cue))
        {
            string t = line.Trim();
            if (image == null && t.StartsWith("FILE", StringComparison.OrdinalIgnoreCase))
            {
                int a = t.IndexOf('"'), b = t.LastIndexOf('"');
                string name = a >= 0 && b > a ? t[(a + 1)..b] : t.Split(' ', StringSplitOptions.RemoveEmptyEntries)[1];
                image = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(cue))!, name);
            }
            else if (image != null && stride == 0 && t.StartsWith("TRACK", StringComparison.OrdinalIgnoreCase))
            {
                int slash = t.LastIndexOf('/');
                if (slash >= 0 && int.TryParse(t[(slash + 1)..], out int size)) stride = size;
            }
        }
        if (image == null) throw new InvalidDataException("The cue sheet names no image file.");
        return (image, stride);
    }

    /// <summary>The AUDIO tracks of a one-file cue sheet, each running to the next track's INDEX 01 (or the image's end).</summary>
    private static List<(int Number, int StartLba, int LastLba)> AudioIn(string cue, int sectors)
    {
        var starts = new List<(int Number, bool Audio, int Lba)>();
        foreach (string line in File.ReadAllLines(cue))
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length >= 3 && w[0].Equals("TRACK", StringComparison.OrdinalIgnoreCase) && int.TryParse(w[1], out int n))
                starts.Add((n, w[2].Equals("AUDIO", StringComparison.OrdinalIgnoreCase), -1));
            else if (w.Length >= 3 && w[0].Equals("INDEX", StringComparison.OrdinalIgnoreCase) && w[1] == "01" && starts.Count > 0
                && w[2].Split(':') is [var mm, var ss, var ff])
                starts[^1] = starts[^1] with { Lba = (int.Parse(mm) * 60 + int.Parse(ss)) * 75 + int.Parse(ff) };
        }
        var tracks = new List<(int, int, int)>();
        for (int i = 0; i < starts.Count; i++)
            if (starts[i].Audio && starts[i].Lba >= 0)
                tracks.Add((starts[i].Number, starts[i].Lba, (i + 1 < starts.Count ? starts[i + 1].Lba : sectors) - 1));
        return tracks;
    }

    /// <summary>A raw image has the sector sync pattern at its volume descriptor's sector; else it holds user data only.</summary>
    private static int GuessStride(FileStream s)
    {
        var head = new byte[Sync.Length];
        if (s.Length >= 17L * RawSectorSize)
        {
            s.Position = 16L * RawSectorSize;
            s.ReadExactly(head);
            if (head.AsSpan().SequenceEqual(Sync)) return RawSectorSize;
        }
        return SectorSize;
    }

    /// <summary>Copies the 2048 bytes of user data of sector <paramref name="lba"/> into <paramref name="data"/>.</summary>
    public void ReadSector(int lba, Span<byte> data)
    {
        lock (_gate)
        {
            long at = (long)lba * _stride;
            if (lba < 0 || at + _stride > _image.Length)
                throw new IOException($"Sector {lba} is past the end of the image.");
            _image.Position = at;
            _image.ReadExactly(_raw);
            // Raw sectors: mode 1 data follows the 16-byte header; mode 2 (XA) follows the 8-byte subheader too.
            int offset = _stride == SectorSize ? 0 : _raw[15] == 2 ? 24 : 16;
            _raw.AsSpan(offset, SectorSize).CopyTo(data);
        }
    }

    /// <summary>Copies the whole 2352-byte sector (for an image of user data only, with the sync, header and form-1 subheader such a sector carries).</summary>
    public void ReadRawSector(int lba, Span<byte> raw)
    {
        if (_stride == RawSectorSize)
        {
            lock (_gate)
            {
                if (lba < 0 || (long)(lba + 1) * _stride > _image.Length)
                    throw new IOException($"Sector {lba} is past the end of the image.");
                _image.Position = (long)lba * _stride;
                _image.ReadExactly(raw[..RawSectorSize]);
            }
            return;
        }
        raw[..RawSectorSize].Clear();
        Sync.CopyTo(raw);
        int abs = lba + 150;
        raw[12] = Bcd(abs / 75 / 60);
        raw[13] = Bcd(abs / 75 % 60);
        raw[14] = Bcd(abs % 75);
        raw[15] = 2;
        raw[18] = raw[22] = 0x08;
        ReadSector(lba, raw.Slice(24, SectorSize));
    }

    private static byte Bcd(int v) => (byte)(v / 10 << 4 | v % 10);

    public void ReadSector(int lba, out byte[] data)
    {
        data = new byte[SectorSize];
        ReadSector(lba, data);
    }

    /// <summary>Finds a file by path ("\DIR\NAME.EXT;1", "NAME.EXT"): its first sector and size, or null.</summary>
    public (int Lba, int Size)? Find(string name)
    {
        ReadSector(16, out byte[] pvd);
        int lba = BitConverter.ToInt32(pvd, 156 + 2);
        int size = BitConverter.ToInt32(pvd, 156 + 10);
        string[] parts = name.Split('\\', '/', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < parts.Length; i++)
        {
            var entry = FindIn(lba, size, Plain(parts[i]), directory: i < parts.Length - 1);
            if (entry == null) return null;
            (lba, size) = entry.Value;
        }
        return parts.Length == 0 ? null : (lba, size);
    }

    public bool FileExists(string name) => Find(name) != null;

    /// <summary>Looks a name up in one directory's records.</summary>
    private (int Lba, int Size)? FindIn(int dirLba, int dirSize, string name, bool directory)
    {
        var sector = new byte[SectorSize];
        for (int s = 0; s * SectorSize < dirSize; s++)
        {
            ReadSector(dirLba + s, sector);
            for (int at = 0; at < SectorSize;)
            {
                int len = sector[at];
                if (len == 0 || at + len > SectorSize) break;
                int nameLen = sector[at + 32];
                bool isDir = (sector[at + 25] & 2) != 0;
                if (nameLen > 0 && isDir == directory &&
                    string.Equals(Plain(Encoding.ASCII.GetString(sector, at + 33, nameLen)), name, StringComparison.OrdinalIgnoreCase))
                    return (BitConverter.ToInt32(sector, at + 2), BitConverter.ToInt32(sector, at + 10));
                at += len;
            }
        }
        return null;
    }

    /// <summary>A name without its ";1" version and without the dot of a name that has no extension.</summary>
    private static string Plain(string name)
    {
        int semi = name.IndexOf(';');
        if (semi >= 0) name = name[..semi];
        return name.TrimEnd('.');
    }

    public void Dispose() => _image.Dispose();
}

/// <summary>The CD drive as the game's loads use it: copies files and sectors of the disc into memory.</summary>
public sealed class CdController
{
    private readonly IMemory _m;

    public DiscFs Fs { get; }

    /// <summary>The last sector read.</summary>
    public int LastLba { get; private set; }

    /// <summary>Sectors read since the disc was opened.</summary>
    public long SectorsRead { get; private set; }

    public CdController(DiscFs fs, IMemory m)
    {
        Fs = fs;
        _m = m;
    }

    /// <summary>Copies <paramref name="length"/> bytes of a file, from <paramref name="offset"/> bytes into it, to memory at <paramref name="address"/>.</summary>
    public void LoadToMemory(string fileName, uint address, int offset, int length)
    {
        var (lba, _) = Fs.Find(fileName) ?? throw new FileNotFoundException($"The disc holds no {fileName}.");
        Read(lba + offset / DiscFs.SectorSize, offset % DiscFs.SectorSize, address, length);
    }

    /// <summary>Copies <paramref name="length"/> bytes of user data from sector <paramref name="lba"/> on into memory at <paramref name="address"/>.</summary>
    public void ReadSectors(int lba, uint address, int length) => Read(lba, 0, address, length);

    /// <summary>Reads one sector's user data (for the SDK stand-in's sector buffer).</summary>
    public void ReadSector(int lba, Span<byte> data)
    {
        Fs.ReadSector(lba, data);
        LastLba = lba;
        SectorsRead++;
    }

    /// <summary>Reads a whole raw sector (for reads of 2340-byte sectors).</summary>
    public void ReadRawSector(int lba, Span<byte> raw)
    {
        Fs.ReadRawSector(lba, raw);
        LastLba = lba;
        SectorsRead++;
    }

    private void Read(int lba, int skip, uint address, int length)
    {
        var sector = new byte[DiscFs.SectorSize];
        while (length > 0)
        {
            ReadSector(lba++, sector);
            int n = Math.Min(length, DiscFs.SectorSize - skip);
            for (int i = 0; i < n; i++) _m.WriteU8(address + (uint)i, sector[skip + i]);
            address += (uint)n;
            length -= n;
            skip = 0;
        }
    }
}
