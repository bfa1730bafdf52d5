// Stand-in for the host runtime's hand-over to the interface: its OpenGL, window and input.
using Silk.NET.Input;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace ZalriVel.Runtime.Host;

public sealed class HostContext
{
    public GL Gl { get; }
    public IWindow Window { get; }
    public IInputContext Input { get; }

    public HostContext(GL gl, IWindow window, IInputContext input)
    {
        Gl = gl;
        Window = window;
        Input = input;
    }
}
