// Stand-in for Silk.NET.Windowing: a GLFW window with an OpenGL 3.3 core context.
using Silk.NET.Core.Contexts;
using Silk.NET.Maths;

namespace Silk.NET.Windowing;

public struct WindowOptions
{
    public Vector2D<int> Size;
    public string Title;
    public bool VSync;

    public static WindowOptions Default => new() { Size = new(1280, 720), Title = "", VSync = true };
}

public struct VideoMode
{
    public Vector2D<int>? Resolution { get; init; }
    public int? RefreshRate { get; init; }
}

public interface IMonitor
{
    VideoMode VideoMode { get; }
}

public interface IWindow : IGLContextSource, IDisposable
{
    IMonitor? Monitor { get; }
    Vector2D<int> Size { get; }
    Vector2D<int> FramebufferSize { get; }
    string Title { get; set; }
    bool IsClosing { get; set; }

    /// <summary>Handles the events waiting for the window (input, resize, close).</summary>
    void DoEvents();
}

public static class Window
{
    /// <summary>Opens a window and makes its OpenGL context current on the calling thread.</summary>
    public static IWindow Create(WindowOptions options) => new GlfwWindow(options);
}

internal sealed class GlfwMonitor : IMonitor
{
    private readonly nint _handle;

    public GlfwMonitor(nint handle) => _handle = handle;

    public unsafe VideoMode VideoMode
    {
        get
        {
            var mode = Glfw.GetVideoMode(_handle);
            return mode == null ? default : new VideoMode
            {
                Resolution = new Vector2D<int>(mode->Width, mode->Height),
                RefreshRate = mode->RefreshRate,
            };
        }
    }
}

internal sealed class GlfwWindow : IWindow, IGLContext
{
    private string _title;

    public nint Handle { get; private set; }

    /// <summary>
    /// The context is fixed at OpenGL 3.3 core and forward-compatible, whatever the options say.
    /// Silk.NET's Window.Create returns a window that opens only on Initialize or Run, while this
    /// constructor opens it at once.
    /// </summary>
    public GlfwWindow(WindowOptions options)
    {
        if (Glfw.Init() == 0)
            throw new InvalidOperationException("GLFW could not start: " + Glfw.LastError());
        Glfw.WindowHint(Glfw.ContextVersionMajor, 3);
        Glfw.WindowHint(Glfw.ContextVersionMinor, 3);
        Glfw.WindowHint(Glfw.OpenGLProfile, Glfw.OpenGLCoreProfile);
        Glfw.WindowHint(Glfw.OpenGLForwardCompat, 1);
        _title = options.Title ?? "";
        Handle = Glfw.CreateWindow(options.Size.X, options.Size.Y, _title, 0, 0);
        if (Handle == 0)
        {
            var error = Glfw.LastError();
            Glfw.Terminate();
            throw new InvalidOperationException("GLFW could not open the window: " + error);
        }
        Glfw.MakeContextCurrent(Handle);
        Glfw.SwapInterval(options.VSync ? 1 : 0);
    }

    // A windowed window reports the primary monitor.
    public IMonitor? Monitor
    {
        get
        {
            var monitor = Glfw.GetWindowMonitor(Handle);
            if (monitor == 0) monitor = Glfw.GetPrimaryMonitor();
            return monitor == 0 ? null : new GlfwMonitor(monitor);
        }
    }

    public Vector2D<int> Size
    {
        get { Glfw.GetWindowSize(Handle, out int w, out int h); return new(w, h); }
    }

    public Vector2D<int> FramebufferSize
    {
        get { Glfw.GetFramebufferSize(Handle, out int w, out int h); return new(w, h); }
    }

    public string Title
    {
        get => _title;
        set { _title = value; Glfw.SetWindowTitle(Handle, value); }
    }

    public bool IsClosing
    {
        get => Glfw.WindowShouldClose(Handle) != 0;
        set => Glfw.SetWindowShouldClose(Handle, value ? 1 : 0);
    }

    public void DoEvents() => Glfw.PollEvents();

    public IGLContext? GLContext => this;

    // IGLContext: the window's own context.
    public IGLContextSource? Source => this;
    public bool IsCurrent => Glfw.GetCurrentContext() == Handle;
    public void SwapInterval(int interval) => Glfw.SwapInterval(interval);
    public void SwapBuffers() => Glfw.SwapBuffers(Handle);
    public void MakeCurrent() => Glfw.MakeContextCurrent(Handle);
    public void Clear() => Glfw.MakeContextCurrent(0);

    public nint GetProcAddress(string proc, int? slot = null)
    {
        var address = Glfw.GetProcAddress(proc);
        return address != 0 ? address : throw new EntryPointNotFoundException(proc);
    }

    public bool TryGetProcAddress(string proc, out nint addr, int? slot = null)
    {
        addr = Glfw.GetProcAddress(proc);
        return addr != 0;
    }

    /// <summary>
    /// Terminate follows the destroy, which ends GLFW for the whole process and closes any other
    /// GlfwWindow still open. Silk.NET lets several windows live side by side.
    /// </summary>
    public void Dispose()
    {
        if (Handle == 0) return;
        Glfw.DestroyWindow(Handle);
        Handle = 0;
        Glfw.Terminate();
    }
}
