namespace ZalriVel.UI;

/// <summary>A panel that floats over the dock instead of docking into it.</summary>
public interface IFloatingPanel : IPanel
{
}
