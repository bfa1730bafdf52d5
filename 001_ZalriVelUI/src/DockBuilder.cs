using System.Numerics;
using System.Runtime.InteropServices;

namespace ZalriVel.UI;

/// <summary>Builds the main dock's layout through Dear ImGui's dock builder (internal API of the native library).</summary>
public static class DockBuilder
{
    // Dear ImGui's internal ImGuiDockNodeFlags_DockSpace.
    private const int DockSpaceFlag = 1 << 10;

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern void igDockBuilderRemoveNode( uint nodeId );

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern uint igDockBuilderAddNode( uint nodeId, int flags );

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern void igDockBuilderSetNodeSize( uint nodeId, Vector2 size );

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern void igDockBuilderDockWindow( [MarshalAs( UnmanagedType.LPUTF8Str )] string windowName, uint nodeId );

    [DllImport( "cimgui", CallingConvention = CallingConvention.Cdecl )]
    private static extern void igDockBuilderFinish( uint nodeId );

    /// <summary>
    /// Clears the dock space <paramref name="dockId"/> and docks the window titled
    /// <paramref name="title"/> alone in its centre, filling <paramref name="size"/>.
    /// </summary>
    public static void SetupCenterLayout( uint dockId, Vector2 size, string title )
    {
        igDockBuilderRemoveNode( dockId );
        igDockBuilderAddNode( dockId, DockSpaceFlag );
        igDockBuilderSetNodeSize( dockId, size );
        igDockBuilderDockWindow( title, dockId );
        igDockBuilderFinish( dockId );
    }
}
