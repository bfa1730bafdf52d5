/*
 * Draws, once per frame, an invisible, fixed window that fills the main viewport and holds the
 * central dock space. It rebuilds the docking layout around the Output panel when asked to, or
 * when at most one panel is docked and Output has come loose. The host window's native handle is
 * kept so SendToBack can push it behind other windows.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public static class MainDock
{
    /// <summary>
    /// Starts true so the first Draw builds the layout.
    /// </summary>
    private static bool _layoutPending = true;
    private static nint _host;
    private const int RedockCooldownFrames = 8;
    /// <summary>
    /// While nonzero, this stops a loose Output panel from triggering another rebuild.
    /// </summary>
    private static int _redockCooldown;

    // Dear ImGui's internal ImGuiDockNodeFlags_NoTabBar.
    private const ImGuiDockNodeFlags NoTabBar = (ImGuiDockNodeFlags)( 1 << 12 );

    /// <summary>
    /// Raw cimgui calls, used to take the host window's pointer and move it behind the others.
    /// </summary>
    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern nint igGetCurrentWindow();

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern void igBringWindowToDisplayBack( nint window );

    public static void RequestLayout() => _layoutPending = true;

    public static void CancelLayout() => _layoutPending = false;

    public static void SendToBack()
    {
        // Before the first Draw the handle is zero, so nothing happens.
        if( _host != nint.Zero ) igBringWindowToDisplayBack( _host );
    }

    public static void Draw( bool overlay )
    {
        var viewport = ImGui.GetMainViewport();
        // In overlay mode the host covers the whole viewport; otherwise it uses the work area.
        var size = overlay ? viewport.Size : viewport.WorkSize;

        ImGui.SetNextWindowPos( overlay ? viewport.Pos : viewport.WorkPos );
        ImGui.SetNextWindowSize( size );
        ImGui.SetNextWindowViewport( viewport.ID );
        ImGui.PushStyleVar( ImGuiStyleVar.WindowRounding, 0F );
        ImGui.PushStyleVar( ImGuiStyleVar.WindowBorderSize, 0F );
        ImGui.PushStyleVar( ImGuiStyleVar.WindowPadding, Vector2.Zero );
        ImGui.Begin( "##DockHost", ImGuiWindowFlags.NoTitleBar | ImGuiWindowFlags.NoCollapse | ImGuiWindowFlags.NoResize | ImGuiWindowFlags.NoMove | ImGuiWindowFlags.NoBringToFrontOnFocus | ImGuiWindowFlags.NoDocking | ImGuiWindowFlags.NoBackground );
        // Read between Begin and End, so the current window is the host.
        _host = igGetCurrentWindow();
        ImGui.PopStyleVar( 3 );

        var dockId = ImGui.GetID( "##MainDock" );
        // Floating panels do not count: with a single docked panel the tab bar is hidden.
        var docked = PanelManager.Panels.Count( p => p.IsOpen && p is not IFloatingPanel );
        ImGui.DockSpace( dockId, Vector2.Zero, docked <= 1 ? NoTabBar : ImGuiDockNodeFlags.None );

        // With at most one docked panel the output panel belongs in the dock; if it has come
        // loose, rebuild the layout, giving each rebuild a few frames to settle.
        if( docked <= 1 && !OutputPanel.IsDocked && _redockCooldown == 0 ) _layoutPending = true;
        // The check comes before the decrement. A rebuild on frame N sets 8; the counter reaches 0
        // on frame N+8, so the next automatic rebuild can come on frame N+9 at the earliest.
        if( _redockCooldown > 0 ) _redockCooldown--;
        if( _layoutPending )
        {
            _layoutPending = false;
            _redockCooldown = RedockCooldownFrames;
            // If no OutputPanel is registered, the request is still consumed and no layout is
            // built.
            if( PanelManager.Get<OutputPanel>() is { } output ) DockBuilder.SetupCenterLayout( dockId, size, output.Title() );
        }
        ImGui.End();
    }
}
