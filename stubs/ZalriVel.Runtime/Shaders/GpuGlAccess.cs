// Stand-in for the host runtime's access to the window's OpenGL context.
using Silk.NET.OpenGL;

namespace ZalriVel.Runtime.Hle;

public static class GpuGlAccess
{
    /// <summary>The OpenGL the host window made, set by the window once its context exists; null before.</summary>
    public static GL? Gl { get; set; }
}
