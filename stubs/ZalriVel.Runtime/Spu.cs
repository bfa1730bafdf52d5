// Stand-in for the console's sound processor: keeps its gains, plays nothing.
namespace ZalriVel.Runtime;

/// <summary>The sound processor's output levels: the gain of its voices and of the disc's XA audio.</summary>
public sealed class Spu
{
    public float VoiceGain { get; set; } = 1f;
    public float XaGain { get; set; } = 1f;
}
