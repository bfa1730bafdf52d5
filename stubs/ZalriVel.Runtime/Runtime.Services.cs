// Stand-in for the host runtime's sound processor and frame pacing state.
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime;

public static partial class Runtime
{
    private static readonly Spu SpuDevice = new();
    private static AudioSettings? _spuLevels;

    /// <summary>The sound processor, its gains taken from the audio settings each time they are loaded.</summary>
    public static Spu? Spu
    {
        get
        {
            AudioSettings audio = Settings.System.Audio;
            lock (SpuDevice)
            {
                if (_spuLevels != audio)
                {
                    _spuLevels = audio;
                    SpuDevice.VoiceGain = audio.Spu;
                    SpuDevice.XaGain = audio.Xa;
                }
            }
            return SpuDevice;
        }
    }

    /// <summary>True while the window's buffer swap waits for the display (vertical sync is on).</summary>
    public static bool SwapBlocks => Interp.Interp.VSync;
}
