// Stand-in for the host runtime's CD drive: the disc image (a cue sheet and the files of its tracks, or one image file) and its ISO 9660 directory.
using System.Text;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Cdrom;

/// <summary>
/// A disc image opened for reading: a .cue sheet and the image files its FILE lines name (tracks
/// placed one after another), or one image file of raw 2352-byte sectors or of 2048-byte user-data
/// sectors. Sectors are numbered from the start of the first track; files are found by name in the
/// data track's ISO 9660 directory.
/// </summary>
public sealed class DiscFs : IDisposable
{
    public const int SectorSize = 2048;
    public const int RawSectorSize = 2352;
    private static readonly byte[] Sync = [0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00];

    /// <summary>One image file: its sectors start at <see cref="Lba"/>.</summary>
    private sealed record Segment(FileStream Stream, int Stride, int Lba, int Count);

    private readonly List<Segment> _segments;
    private readonly object _gate = new();
    private readonly byte[] _raw = new byte[RawSectorSize];

    /// <summary>The path that was opened (the .cue sheet, or the image itself).</summary>
    public string Path { get; }

    /// <summary>The number of sectors in the image (all tracks).</summary>
    public int SectorCount { get; }

    /// <summary>The CD audio tracks: their numbers and first and last sectors.</summary>
    public IReadOnlyList<(int Number, int StartLba, int LastLba)> AudioTracks { get; }

    private DiscFs(string path, List<Segment> segments, List<(int, int, int)> audio)
    {
        Path = path;
        _segments = segments;
        SectorCount = segments.Count == 0 ? 0 : segments[^1].Lba + segments[^1].Count;
        AudioTracks = audio;
    }

    /// <summary>Opens a .cue sheet with its images, or a single image of 2352- or 2048-byte sectors.</summary>
    public static DiscFs Open(string path)
    {
        var segments = new List<Segment>();
        try
        {
            DiscFs fs;
            if (path.EndsWith(".cue", StringComparison.OrdinalIgnoreCase)) fs = OpenCue(path, segments);
            else
            {
                var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                int stride = GuessStride(stream);
                segments.Add(new Segment(stream, stride, 0, (int)(stream.Length / stride)));
                fs = new DiscFs(path, segments, []);
            }
            fs.ReadSector(16, out byte[] pvd);
            if (pvd[0] != 1 || Encoding.ASCII.GetString(pvd, 1, 5) != "CD001")
                throw new InvalidDataException("No ISO 9660 volume descriptor at sector 16.");
            return fs;
        }
        catch
        {
            foreach (Segment s in segments) s.Stream.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Reads a cue sheet: each FILE is placed after the one before; each TRACK starts at its INDEX 01
    /// within its file and ends where the next track (its INDEX 00 where it has one) begins.
    /// </summary>
    private static DiscFs OpenCue(string cue, List<Segment> segments)
    {
        string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(cue))!;
        var tracks = new List<(int Number, bool Audio, int Index0, int Index1)>();
        FileStream? file = null;
        int fileLba = 0, stride = 0;

        void EndFile()
        {
            if (file == null) return;
            int count = (int)(file.Length / Math.Max(1, stride == 0 ? RawSectorSize : stride));
            segments.Add(new Segment(file, stride == 0 ? RawSectorSize : stride, fileLba, count));
            fileLba += count;
            file = null;
        }

        foreach (string line in File.ReadAllLines(cue))
        {
            string t = line.Trim();
            string[] words = t.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            switch (words[0].ToUpperInvariant())
            {
                case "FILE":
                    EndFile();
                    int a = t.IndexOf('"'), b = t.LastIndexOf('"');
                    string name = a >= 0 && b > a ? t[(a + 1)..b] : words[1];
                    file = new FileStream(System.IO.Path.Combine(folder, name), FileMode.Open, FileAccess.Read, FileShare.Read);
                    stride = 0;
                    break;
                case "TRACK" when words.Length >= 3 && file != null:
                    string type = words[2].ToUpperInvariant();
                    int size = type == "AUDIO" ? RawSectorSize : int.TryParse(type[(type.LastIndexOf('/') + 1)..], out int n) ? n : RawSectorSize;
                    if (stride == 0) stride = size;
                    tracks.Add((int.Parse(words[1]), type == "AUDIO", -1, fileLba));
                    break;
                case "INDEX" when words.Length >= 3 && tracks.Count > 0:
                    int at = fileLba + Frames(words[2]);
                    if (words[1] == "00") tracks[^1] = tracks[^1] with { Index0 = at };
                    else if (words[1] == "01") tracks[^1] = tracks[^1] with { Index1 = at };
                    break;
            }
        }
        EndFile();
        if (segments.Count == 0) throw new InvalidDataException("The cue sheet names no image file.");

        // A track runs from its INDEX 01 to where the next one (its pregap, where it has one) begins.
        int total = fileLba;
        var spans = tracks.Select((t, i) => (t.Number, t.Audio, Start: t.Index1,
            Last: (i + 1 < tracks.Count ? (tracks[i + 1].Index0 >= 0 ? tracks[i + 1].Index0 : tracks[i + 1].Index1) : total) - 1)).ToList();
        var audio = spans.Where(t => t.Audio).Select(t => (t.Number, t.Start, t.Last)).ToList();
        return new DiscFs(cue, segments, audio);
    }

    /// <summary>Sectors in an "mm:ss:ff" cue position.</summary>
    private static int Frames(string msf)
    {
        string[] p = msf.Split(':');
        return (int.Parse(p[0]) * 60 + int.Parse(p[1])) * 75 + int.Parse(p[2]);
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

    private Segment? SegmentOf(int lba)
    {
        foreach (Segment s in _segments)
            if (lba >= s.Lba && lba < s.Lba + s.Count) return s;
        return null;
    }

    /// <summary>Copies the 2048 bytes of user data of sector <paramref name="lba"/> into <paramref name="data"/>.</summary>
    public void ReadSector(int lba, Span<byte> data)
    {
        Segment s = SegmentOf(lba) ?? throw new IOException($"Sector {lba} is past the end of the image.");
        lock (_gate)
        {
            s.Stream.Position = (long)(lba - s.Lba) * s.Stride;
            Span<byte> raw = _raw.AsSpan(0, s.Stride);
            s.Stream.ReadExactly(raw);
            // Raw sectors: mode 1 data follows the 16-byte header; mode 2 (XA) follows the 8-byte subheader too.
            int offset = s.Stride == SectorSize ? 0 : s.Stride == RawSectorSize ? (raw[15] == 2 ? 24 : 16) : 8;
            raw.Slice(offset, SectorSize).CopyTo(data);
        }
    }

    public void ReadSector(int lba, out byte[] data)
    {
        data = new byte[SectorSize];
        ReadSector(lba, data);
    }

    /// <summary>Copies the whole 2352-byte sector (for an image of user data only, with the sync, header and form-1 subheader such a sector carries).</summary>
    public void ReadRawSector(int lba, Span<byte> raw)
    {
        Segment s = SegmentOf(lba) ?? throw new IOException($"Sector {lba} is past the end of the image.");
        if (s.Stride == RawSectorSize)
        {
            lock (_gate)
            {
                s.Stream.Position = (long)(lba - s.Lba) * s.Stride;
                s.Stream.ReadExactly(raw[..RawSectorSize]);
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

    /// <summary>Finds a file by path ("\DIR\NAME.EXT;1", "NAME.EXT"): its first sector and size, or null.</summary>
    public (int Lba, int Size)? Find(string name)
    {
        var (lba, size) = Root();
        string[] parts = name.Split('\\', '/', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < parts.Length; i++)
        {
            (int, int)? entry = null;
            foreach (var e in Entries(lba, size))
                if (e.Directory == i < parts.Length - 1 && string.Equals(e.Name, Plain(parts[i]), StringComparison.OrdinalIgnoreCase))
                {
                    entry = (e.Lba, e.Size);
                    break;
                }
            if (entry == null) return null;
            (lba, size) = entry.Value;
        }
        return parts.Length == 0 ? null : (lba, size);
    }

    public bool FileExists(string name) => Find(name) != null;

    private (int Lba, int Size) Root()
    {
        ReadSector(16, out byte[] pvd);
        return (BitConverter.ToInt32(pvd, 156 + 2), BitConverter.ToInt32(pvd, 156 + 10));
    }

    /// <summary>One directory's records (without "." and ".."), names without their version.</summary>
    private IEnumerable<(string Name, bool Directory, int Lba, int Size)> Entries(int dirLba, int dirSize)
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
                bool special = nameLen == 1 && sector[at + 33] <= 1;
                if (nameLen > 0 && !special)
                    yield return (Plain(Encoding.ASCII.GetString(sector, at + 33, nameLen)), (sector[at + 25] & 2) != 0,
                        BitConverter.ToInt32(sector, at + 2), BitConverter.ToInt32(sector, at + 10));
                at += len;
            }
        }
    }

    /// <summary>A name without its ";1" version and without the dot of a name that has no extension.</summary>
    private static string Plain(string name)
    {
        int semi = name.IndexOf(';');
        if (semi >= 0) name = name[..semi];
        return name.TrimEnd('.');
    }

    public void Dispose()
    {
        foreach (Segment s in _segments) s.Stream.Dispose();
    }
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
