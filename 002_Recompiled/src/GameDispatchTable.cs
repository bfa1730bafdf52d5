using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public sealed partial class GameDispatchTable : IOverlay
{
    public string Name => "game";
    public int LbaStart => 206867;
    public uint Base => 0x80021CA4u;
    /// <summary>
    /// With Size in bytes, the overlay ends at 0x800EDCA4 (Base plus Size).
    /// </summary>
    public uint Size => 835584u;
}
