// Stand-in for the host runtime's RAM write logger, used by diagnostic tools.
namespace ZalriVel.Runtime;

/// <summary>
/// While <see cref="TrackWrites"/> is on, every write to main RAM is reported to
/// <see cref="WriteObserver"/> with its offset in the 2 MB of RAM and its size in bytes.
/// </summary>
public static class RamLogger
{
    public static bool TrackWrites { get; set; }

    public static Action<uint, int>? WriteObserver { get; set; }
}
