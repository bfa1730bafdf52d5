// Stand-in for the host runtime's sound processor and frame pacing state.
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime;

public static partial class Runtime
{
    private static Spu? _spu;

    /// <summary>The sound processor, its gains taken from the audio settings when first used.</summary>
    public static Spu? Spu => LazyInitializer.EnsureInitialized(ref _spu, () =>
    {
        AudioSettings audio = Settings.System.Audio;
        return new Spu { VoiceGain = audio.Spu, XaGain = audio.Xa };
    });

    /// <summary>True while the window's buffer swap waits for the display (vertical sync is on).</summary>
    public static bool SwapBlocks => Interp.Interp.VSync;
}
