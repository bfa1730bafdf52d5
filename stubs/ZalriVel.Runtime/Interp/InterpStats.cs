// Stand-in for the host runtime's frame interpolation statistics: what each shown frame was made of.
namespace ZalriVel.Runtime.Interp;

/// <summary>Why a shown frame was not blended between two game frames.</summary>
public enum InterpSkip
{
    None,
    /// <summary>Fewer than two game frames have been published.</summary>
    NoPair,
    /// <summary>The game has published nothing for much longer than its own interval: the last frame is held.</summary>
    Stalled,
}

/// <summary>
/// Counters and recent-value rings kept by <see cref="InterpBackend.Record"/>. The stand-in pairs no
/// primitives or transforms (the GPU stand-in rasterises nothing), so the matching counters and
/// rings stay at zero.
/// </summary>
public sealed class InterpStats
{
    private const int History = 600;

    public InterpSkip LastSkip;
    public readonly int[] SkipReasons = new int[Enum.GetValues<InterpSkip>().Length];

    public long LastTris;
    public long Published;
    public long PublishedEmpty;
    public long SwapPublished;
    public long Skipped;
    public long Endpoints;
    public long Settles;
    public long Readbacks;
    public long LiveX;
    public long LiveY;
    public long ShownX;
    public long ShownY;
    public long Remaps;
    public long Unmapped;
    public long LastPrimIds;
    public long LastPrimsPaired;
    public long LastPrimsTracked;
    public long LastPrimsSpatial;
    public long LastPrimsRejected;

    /// <summary>Per shown frame: its blend weight between the two newest game frames (0 the older, 1 the newer).</summary>
    public readonly InterpRing FrameWeight = new(History);
    /// <summary>Per shown frame: its duration in milliseconds.</summary>
    public readonly InterpRing FrameMs = new(History);
    /// <summary>Per game frame: vertical blanks since the one before.</summary>
    public readonly InterpRing PairVblanks = new(History);
    /// <summary>Per shown frame: vertical blanks since the newest game frame.</summary>
    public readonly InterpRing PairDelay = new(History);
    /// <summary>Per shown frame: game frames, blended frames and shown frames in the last second.</summary>
    public readonly InterpRing PublishedRate = new(History);
    public readonly InterpRing InterpolatedRate = new(History);
    public readonly InterpRing PresentRate = new(History);
    public readonly InterpRing PairGroups = new(History);
    public readonly InterpRing PairIdMatched = new(History);
    public readonly InterpRing PairHeuristic = new(History);
    public readonly InterpRing PairRejected = new(History);
    public readonly InterpRing PairCameraOnly = new(History);
    public readonly InterpRing PairCameraCuts = new(History);
    public readonly InterpRing FrameWarped = new(History);

    public void Reset()
    {
        LastSkip = InterpSkip.None;
        Array.Clear(SkipReasons);
        LastTris = Published = PublishedEmpty = SwapPublished = Skipped = Endpoints = 0;
        Settles = Readbacks = LiveX = LiveY = ShownX = ShownY = Remaps = Unmapped = 0;
        LastPrimIds = LastPrimsPaired = LastPrimsTracked = LastPrimsSpatial = LastPrimsRejected = 0;
        foreach (InterpRing ring in new[]
                 {
                     FrameWeight, FrameMs, PairVblanks, PairDelay, PublishedRate, InterpolatedRate, PresentRate,
                     PairGroups, PairIdMatched, PairHeuristic, PairRejected, PairCameraOnly, PairCameraCuts, FrameWarped,
                 })
            ring.Clear();
    }
}
