using Hexa.NET.ImGui;

namespace ZalriVel.UI.BigPicture.Navigation;

/// <summary>
/// Which part of the shell holds keyboard focus, and the manual claim that moves window
/// focus along with it.
/// </summary>
public class FocusController
{
    public ShellFocus Area { get; private set; }

    /// <summary>
    /// Starts claimed so the first frame focuses the starting area.
    /// </summary>
    bool _claim = true;
    bool _prime;
    bool _held;
    bool _blocked;

    /// <summary>Moves focus to an area and claims it; moving into the content also primes its first item.</summary>
    public void Move(ShellFocus area)
    {
        Area = area;
        _claim = true;
        _prime = area == ShellFocus.Content;
    }

    public void Reclaim() => _claim = true;

    /// <summary>Reset before anything is drawn.</summary>
    public void BeginFrame(bool blocked)
    {
        // Track sets this again only if the owning window still holds focus this frame.
        _held = false;
        _blocked = blocked;
    }

    /// <summary>
    /// Asked while a window is being drawn: only the owning window may act on the claim,
    /// and nothing acts while blocked.
    /// </summary>
    public bool Claims(ShellFocus area) => _claim && Area == area && !_blocked;

    /// <summary>Called inside the area's window; notes when that window holds focus.</summary>
    public void Track(ShellFocus area)
    {
        if (Area == area && ImGui.IsWindowFocused(ImGuiFocusedFlags.ChildWindows))
            _held = true;
    }

    /// <summary>True for exactly one frame after a switch into the area, so an opening page highlights its first tile instead of showing nothing.</summary>
    public bool TakePrime(ShellFocus area)
    {
        if (Area != area || !_prime)
            return false;
        _prime = false;
        return true;
    }

    /// <summary>Dropped once focus has landed, so the claim never outlives the click or tick that asked for it.</summary>
    public void EndFrame(bool busy) => _claim = !_held && !busy;
}
