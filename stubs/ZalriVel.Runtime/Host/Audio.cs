// Stand-in for the host's sound device: keeps the master level and the previewed samples, plays nothing.
using System.Diagnostics;
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime.Host;

/// <summary>The host's audio output: the master level and a preview channel for single clips.</summary>
public static class Audio
{
    private static readonly object Gate = new();
    private static float _master = Settings.System.Audio.EffectiveMaster;
    private static short[]? _preview;
    private static int _previewChannels;
    private static int _previewRate;
    private static long _previewEnds;

    public static void SetMasterVolume(float v)
    {
        lock (Gate) _master = Math.Clamp(v, 0f, 1f);
    }

    /// <summary>Plays interleaved 16-bit samples in place of any preview still sounding.</summary>
    public static void Preview(short[] pcm, int channels, int rate)
    {
        int frames = channels > 0 ? pcm.Length / channels : 0;
        double seconds = rate > 0 ? (double)frames / rate : 0;
        lock (Gate)
        {
            _preview = pcm;
            _previewChannels = channels;
            _previewRate = rate;
            _previewEnds = Stopwatch.GetTimestamp() + (long)(seconds * Stopwatch.Frequency);
        }
    }

    public static void StopPreview()
    {
        lock (Gate)
        {
            _preview = null;
            _previewEnds = 0;
        }
    }

    /// <summary>True until the previewed clip has played to its end or is stopped.</summary>
    public static bool PreviewPlaying
    {
        get
        {
            lock (Gate) return _preview != null && Stopwatch.GetTimestamp() < _previewEnds;
        }
    }
}
