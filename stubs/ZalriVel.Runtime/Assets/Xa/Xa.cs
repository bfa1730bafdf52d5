// Stand-in for the host runtime's disc audio: the CD audio tracks and XA streams on the disc, and their replacements.
using ZalriVel.Runtime.Cdrom;

namespace ZalriVel.Runtime.Assets.Xa;

public enum DiscAudioKind
{
    Cdda,
    Xa,
}

/// <summary>A CD audio track, or one XA stream (a run of a file's channel) on the disc.</summary>
public sealed class DiscAudioTrack
{
    public DiscAudioKind Kind { get; init; }
    /// <summary>The track number, or the stream's number within its file and channel.</summary>
    public int Number { get; init; }
    public int File { get; init; }
    public int Channel { get; init; }
    public int StartLba { get; init; }
    public int LastLba { get; init; }
    /// <summary>The group it is listed under: "CD audio" or "XA streams".</summary>
    public string Source { get; init; } = "";
    /// <summary>The stream's file also carries video sectors.</summary>
    public bool Video { get; init; }
    public double Seconds { get; init; }
    /// <summary>How often the game has started it, as far as it has been heard.</summary>
    public int Hits => Kind == DiscAudioKind.Xa
        ? XaRegistry.Snapshot().Where(s => s.File == File && s.Channel == Channel && s.StartLba >= StartLba && s.StartLba <= LastLba).Sum(s => s.Hits)
        : 0;
}

/// <summary>The disc's audio, read once in the background from the image the runtime has open.</summary>
public static class DiscAudio
{
    private static readonly object Gate = new();
    private static string? _scanned;
    private static List<DiscAudioTrack> _cdda = new(), _xa = new();

    public static IReadOnlyList<DiscAudioTrack> Cdda { get { lock (Gate) return _cdda; } }
    public static IReadOnlyList<DiscAudioTrack> Xa { get { lock (Gate) return _xa; } }
    public static bool HasXa => Xa.Count > 0;
    public static bool Scanning { get; private set; }

    /// <summary>Starts reading the disc's audio layout, once per disc image.</summary>
    public static void Ensure()
    {
        string path = Runtime.CdPath;
        lock (Gate)
        {
            if (Scanning || _scanned == path || Runtime.ValidateDisc(path) != null) return;
            _scanned = path;
            Scanning = true;
        }
        Task.Run(() =>
        {
            try { Scan(path); }
            finally { Scanning = false; }
        });
    }

    public static DiscAudioTrack? CddaTrack(int track) => Cdda.FirstOrDefault(t => t.Number == track);

    public static DiscAudioTrack? Find(int lba, byte file, byte channel)
        => Xa.FirstOrDefault(t => t.File == file && t.Channel == channel && lba >= t.StartLba && lba <= t.LastLba);

    /// <summary>Reads the image's CD audio tracks and walks its data track for XA audio sectors.</summary>
    public static void Scan(string path)
    {
        using var fs = DiscFs.Open(path);
        var cdda = fs.AudioTracks
            .Select(t => new DiscAudioTrack
            {
                Kind = DiscAudioKind.Cdda, Number = t.Number, StartLba = t.StartLba, LastLba = t.LastLba,
                Source = "CD audio", Seconds = (t.LastLba - t.StartLba + 1) / 75.0,
            }).ToList();

        var runs = new List<(int File, int Channel, int First, int Last, int Samples, int Rate, bool Stereo)>();
        var video = new HashSet<int>();
        var open = new Dictionary<(int, int), int>();
        byte[] raw = new byte[DiscFs.RawSectorSize];
        for (int lba = 0; lba < fs.SectorCount; lba++)
        {
            fs.ReadRawSector(lba, raw);
            if (!XaExport.IsAudio(raw, out int file, out int channel))
            {
                if ((raw[18] & 0x02) != 0) video.Add(raw[16]);
                continue;
            }
            var (rate, stereo, samples) = XaExport.Format(raw);
            if (open.TryGetValue((file, channel), out int i) && runs[i].Last >= lba - 32)
                runs[i] = runs[i] with { Last = lba, Samples = runs[i].Samples + samples };
            else
            {
                open[(file, channel)] = runs.Count;
                runs.Add((file, channel, lba, lba, samples, rate, stereo));
            }
            if ((raw[18] & 0x80) != 0) open.Remove((file, channel));
        }

        var xa = new List<DiscAudioTrack>();
        foreach (var group in runs.GroupBy(r => (r.File, r.Channel)))
        {
            int n = 0;
            foreach (var r in group.OrderBy(r => r.First))
                xa.Add(new DiscAudioTrack
                {
                    Kind = DiscAudioKind.Xa, Number = ++n, File = r.File, Channel = r.Channel, StartLba = r.First, LastLba = r.Last,
                    Source = "XA streams", Video = video.Contains(r.File),
                    Seconds = (double)r.Samples / (r.Stereo ? 2 : 1) / r.Rate,
                });
        }
        lock (Gate)
        {
            _cdda = cdda;
            _xa = xa;
        }
    }
}

/// <summary>A stream the game started, as the CD stand-in saw it.</summary>
public sealed class SeenStream
{
    public byte File { get; set; }
    public byte Channel { get; set; }
    public int StartLba { get; set; }
    public double Seconds { get; internal set; }
    public int Hits { get; internal set; }
    public long LastSeen { get; internal set; }
}

/// <summary>The streams heard while collection is on; the CD library stand-in calls <see cref="See"/> for each XA audio sector a read streams in XA mode.</summary>
public static class XaRegistry
{
    private static readonly object Gate = new();
    private static readonly List<SeenStream> Seen = new();
    private static long _clock;

    public static bool Enabled { get; set; }

    public static IReadOnlyList<SeenStream> Snapshot()
    {
        lock (Gate) return Seen.ToList();
    }

    public static void Clear()
    {
        lock (Gate) Seen.Clear();
    }

    /// <summary>Counts a sector of a stream: the next sector of a stream heard goes on it, any other starts one.</summary>
    public static void See(byte file, byte channel, int lba, double seconds)
    {
        if (!Enabled) return;
        lock (Gate)
        {
            var s = Seen.FirstOrDefault(s => s.File == file && s.Channel == channel && lba >= s.StartLba && lba - s.StartLba <= s.Seconds * 75 * 8 + 32);
            if (s == null) Seen.Add(s = new SeenStream { File = file, Channel = channel, StartLba = lba, Hits = 1 });
            s.Seconds += seconds;
            s.LastSeen = ++_clock;
        }
    }
}

/// <summary>A pack's music entry in pack.json: a CD track (Track) or a stream (FileNumber, Channel, StartLba) and the audio file replacing it.</summary>
public sealed class XaEntryDto
{
    public int? Track { get; set; }
    public int? StartLba { get; set; }
    public int? FileNumber { get; set; }
    public int? Channel { get; set; }
    public string? Audio { get; set; }
    public float? Gain { get; set; }
    public bool? Loop { get; set; }
    public bool? Extend { get; set; }
}

/// <summary>A pack's replacement for a track or stream.</summary>
public sealed record XaEntry(string PackId, XaEntryDto Entry);

/// <summary>Decodes the disc's own audio: XA ADPCM sectors and CD audio, to 16-bit PCM.</summary>
public static class XaExport
{
    public static AudioClip? Decode(DiscAudioTrack track, int maxSeconds)
        => track.Kind == DiscAudioKind.Cdda
            ? DecodeCdda(track.StartLba, track.LastLba, maxSeconds)
            : Decode(track.StartLba, (byte)track.File, (byte)track.Channel, maxSeconds, track.LastLba);

    /// <summary>The stream of this file and channel from lba on, to its end-of-file sector, lastLba or maxSeconds.</summary>
    public static AudioClip? Decode(int lba, byte file, byte channel, int maxSeconds, int lastLba)
    {
        string path = Runtime.CdPath;
        if (Runtime.ValidateDisc(path) != null) return null;
        using var fs = DiscFs.Open(path);
        byte[] raw = new byte[DiscFs.RawSectorSize];
        var pcm = new List<short>();
        int rate = 0, channels = 0, gap = 0;
        var history = new int[4];
        for (int at = lba; at <= lastLba && at < fs.SectorCount && gap < 64; at++)
        {
            fs.ReadRawSector(at, raw);
            if (!IsAudio(raw, out int f, out int c) || f != file || c != channel) { gap++; continue; }
            gap = 0;
            var (r, stereo, _) = Format(raw);
            rate = r;
            channels = stereo ? 2 : 1;
            DecodeSector(raw, stereo, history, pcm);
            if ((raw[18] & 0x80) != 0 || pcm.Count >= (long)maxSeconds * rate * channels) break;
        }
        return channels == 0 ? null : new AudioClip { Pcm = pcm.ToArray(), Channels = channels, Rate = rate };
    }

    private static AudioClip? DecodeCdda(int first, int last, int maxSeconds)
    {
        string path = Runtime.CdPath;
        if (Runtime.ValidateDisc(path) != null) return null;
        using var fs = DiscFs.Open(path);
        byte[] raw = new byte[DiscFs.RawSectorSize];
        int sectors = Math.Min(last - first + 1, maxSeconds * 75);
        var pcm = new short[sectors * DiscFs.RawSectorSize / 2];
        for (int i = 0; i < sectors; i++)
        {
            fs.ReadRawSector(first + i, raw);
            for (int j = 0; j < DiscFs.RawSectorSize / 2; j++) pcm[i * DiscFs.RawSectorSize / 2 + j] = (short)(raw[j * 2] | raw[j * 2 + 1] << 8);
        }
        return new AudioClip { Pcm = pcm, Channels = 2, Rate = 44100 };
    }

    /// <summary>A Mode 2 sector whose subheader marks real-time audio.</summary>
    internal static bool IsAudio(byte[] raw, out int file, out int channel)
    {
        file = raw[16];
        channel = raw[17] & 0x1F;
        return raw[15] == 2 && (raw[18] & 0x04) != 0;
    }

    /// <summary>The rate, stereo flag and samples (all channels) of one XA sector, from its coding byte.</summary>
    internal static (int Rate, bool Stereo, int Samples) Format(byte[] raw)
    {
        int coding = raw[19];
        bool stereo = (coding & 3) == 1;
        int rate = ((coding >> 2) & 3) == 1 ? 18900 : 37800;
        int samples = (coding >> 4 & 3) == 1 ? 18 * 4 * 28 : 18 * 8 * 28;
        return (rate, stereo, samples);
    }

    /// <summary>Decodes the 18 sound groups of one sector; history holds the last two samples of each channel.</summary>
    internal static void DecodeSector(byte[] raw, bool stereo, int[] history, List<short> pcm)
    {
        bool eightBit = (raw[19] >> 4 & 3) == 1;
        int units = eightBit ? 4 : 8;
        for (int g = 0; g < 18; g++)
        {
            int group = 24 + g * 128;
            var decoded = new short[units][];
            for (int u = 0; u < units; u++)
            {
                int param = raw[group + 4 + u];
                int shift = param & 0xF, filter = (param >> 4) & 3;
                int ch = stereo ? (u & 1) * 2 : 0;
                decoded[u] = new short[28];
                for (int j = 0; j < 28; j++)
                {
                    int b = raw[group + 16 + j * 4 + (eightBit ? u : u / 2)];
                    int sample = eightBit ? (sbyte)b << 8 : (short)(((b >> ((u & 1) * 4)) & 0xF) << 12);
                    decoded[u][j] = Sfx.SpuAdpcm.Step(sample, shift, filter, ref history[ch], ref history[ch + 1]);
                }
            }
            if (stereo)
                for (int u = 0; u < units; u += 2)
                    for (int j = 0; j < 28; j++)
                    {
                        pcm.Add(decoded[u][j]);
                        pcm.Add(decoded[u + 1][j]);
                    }
            else
                foreach (var unit in decoded) pcm.AddRange(unit);
        }
    }
}
