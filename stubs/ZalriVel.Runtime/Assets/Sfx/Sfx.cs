// Stand-in for the host runtime's sound-effect replacement: the samples the game plays and their decoder.
using ZalriVel.Runtime.Assets.Textures;

namespace ZalriVel.Runtime.Assets.Sfx;

/// <summary>The console's SPU ADPCM: 16-byte blocks of 28 four-bit samples with a shift, a filter and loop flags.</summary>
public static class SpuAdpcm
{
    private static readonly int[] Pos = [0, 60, 115, 98, 122];
    private static readonly int[] Neg = [0, 0, -52, -55, -60];

    /// <summary>Decodes blocks up to and including the first one flagged as the end.</summary>
    public static short[] Decode(byte[] adpcm)
    {
        var pcm = new List<short>(adpcm.Length / 16 * 28);
        int old = 0, older = 0;
        for (int b = 0; b + 16 <= adpcm.Length; b += 16)
        {
            int shift = adpcm[b] & 0xF;
            if (shift > 12) shift = 9;
            int filter = Math.Min((adpcm[b] >> 4) & 7, 4);
            for (int i = 0; i < 28; i++)
            {
                int nibble = (adpcm[b + 2 + i / 2] >> ((i & 1) * 4)) & 0xF;
                pcm.Add(Step((short)(nibble << 12), shift, filter, ref old, ref older));
            }
            if ((adpcm[b + 1] & 1) != 0) break;
        }
        return pcm.ToArray();
    }

    /// <summary>One sample: the shifted nibble (or XA byte) plus the filter's prediction from the last two, which it moves on.</summary>
    internal static short Step(int sample, int shift, int filter, ref int old, ref int older)
    {
        int s = Math.Clamp((sample >> shift) + ((old * Pos[filter] + older * Neg[filter] + 32) >> 6), short.MinValue, short.MaxValue);
        older = old;
        old = s;
        return (short)s;
    }

    /// <summary>True when the sample's end block jumps back to its loop start.</summary>
    public static bool Loops(byte[] adpcm)
    {
        for (int b = 0; b + 16 <= adpcm.Length; b += 16)
            if ((adpcm[b + 1] & 1) != 0) return (adpcm[b + 1] & 2) != 0;
        return false;
    }
}

/// <summary>One sample the game played.</summary>
public sealed class SeenSample
{
    public ulong Hash { get; init; }
    public byte[] Adpcm { get; init; } = [];
    /// <summary>The rate the game first played it at.</summary>
    public int NaturalRate { get; init; }
    public bool Loops { get; init; }
    public double Seconds { get; init; }
    public long FirstSeen { get; init; }
    public int Hits { get; internal set; }
}

/// <summary>A pack's replacement for a sample.</summary>
public sealed record SfxAsset(string PackId, string File, SfxEntryDto? Options);

/// <summary>The samples played while collection is on. Nothing calls <see cref="See"/> yet: no sample reaches the SPU stand-in (see the README's known gaps).</summary>
public static class SampleRegistry
{
    private static readonly object Gate = new();
    private static readonly Dictionary<ulong, SeenSample> Seen = new();
    private static long _clock;

    public static bool Enabled { get; set; }

    public static void Clear()
    {
        lock (Gate) Seen.Clear();
    }

    public static IReadOnlyList<SeenSample> Snapshot()
    {
        lock (Gate) return Seen.Values.ToList();
    }

    public static SeenSample? Get(ulong hash)
    {
        lock (Gate) return Seen.GetValueOrDefault(hash);
    }

    /// <summary>Counts a play of the sample; its hash is FNV-1a over the ADPCM bytes.</summary>
    public static SeenSample? See(byte[] adpcm, int rate)
    {
        if (!Enabled || adpcm.Length < 16) return null;
        ulong hash = TextureRegistry.Fnv(adpcm);
        lock (Gate)
        {
            if (!Seen.TryGetValue(hash, out var s))
            {
                int samples = SpuAdpcm.Decode(adpcm).Length;
                Seen[hash] = s = new SeenSample
                {
                    Hash = hash, Adpcm = adpcm, NaturalRate = rate, Loops = SpuAdpcm.Loops(adpcm),
                    Seconds = rate > 0 ? (double)samples / rate : 0, FirstSeen = ++_clock,
                };
            }
            s.Hits++;
            return s;
        }
    }
}
