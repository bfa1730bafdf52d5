// Stand-in for the host runtime's frame interpolation: the display's timing as the host's frame loop reports it.
namespace ZalriVel.Runtime.Interp;

/// <summary>The display side of frame interpolation: its refresh rate, vertical sync and the backend that times the frames.</summary>
public static class Interp
{
    /// <summary>Created by the first <see cref="Record"/>.</summary>
    public static InterpBackend? Backend { get; private set; }

    /// <summary>The display's refresh rate in hertz, as last reported.</summary>
    public static int RefreshRate { get; private set; }

    /// <summary>True while the window presents in step with the display.</summary>
    public static bool VSync { get; private set; }

    /// <summary>The rate frames are shown at: one per display refresh.</summary>
    public static int EffectiveTarget => RefreshRate;

    /// <summary>
    /// Called by the host's frame loop once per shown frame with that frame's duration in seconds,
    /// the display's refresh rate and whether vertical sync is on.
    /// </summary>
    public static void Record(double delta, int refreshRate, bool vsync)
    {
        RefreshRate = refreshRate;
        VSync = vsync;
        (Backend ??= new InterpBackend()).Record(delta);
    }
}
