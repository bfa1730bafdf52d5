// Stand-in for Silk.NET.Windowing's GLFW backend: the calls into Debian's libglfw3 that the window and its input use.
using System.Runtime.InteropServices;

namespace Silk.NET.Windowing;

internal static unsafe partial class Glfw
{
    /// <summary>
    /// Only this Linux file name is loaded, so a GLFW 3 installed on the system is needed and other
    /// platforms find no library. Silk.NET picks the native library name per platform.
    /// </summary>
    private const string Lib = "libglfw.so.3";

    public const int ContextVersionMajor = 0x00022002;
    public const int ContextVersionMinor = 0x00022003;
    public const int OpenGLForwardCompat = 0x00022006;
    public const int OpenGLProfile = 0x00022008;
    public const int OpenGLCoreProfile = 0x00032001;
    public const int Press = 1;
    public const int Release = 0;
    public const int Cursor = 0x00033001;
    public const int CursorNormal = 0x00034001;
    public const int CursorHidden = 0x00034002;

    [StructLayout(LayoutKind.Sequential)]
    public struct VidMode
    {
        public int Width, Height, RedBits, GreenBits, BlueBits, RefreshRate;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct GamepadState
    {
        public fixed byte Buttons[15];
        public fixed float Axes[6];
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void KeyCallback(nint window, int key, int scancode, int action, int mods);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CharCallback(nint window, uint codepoint);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ScrollCallback(nint window, double x, double y);

    [DllImport(Lib, EntryPoint = "glfwInit")] public static extern int Init();
    [DllImport(Lib, EntryPoint = "glfwTerminate")] public static extern void Terminate();
    [DllImport(Lib, EntryPoint = "glfwGetError")] public static extern int GetError(out nint description);
    [DllImport(Lib, EntryPoint = "glfwWindowHint")] public static extern void WindowHint(int hint, int value);
    [DllImport(Lib, EntryPoint = "glfwCreateWindow")] public static extern nint CreateWindow(int width, int height, [MarshalAs(UnmanagedType.LPUTF8Str)] string title, nint monitor, nint share);
    [DllImport(Lib, EntryPoint = "glfwDestroyWindow")] public static extern void DestroyWindow(nint window);
    [DllImport(Lib, EntryPoint = "glfwMakeContextCurrent")] public static extern void MakeContextCurrent(nint window);
    [DllImport(Lib, EntryPoint = "glfwGetCurrentContext")] public static extern nint GetCurrentContext();
    [DllImport(Lib, EntryPoint = "glfwSwapBuffers")] public static extern void SwapBuffers(nint window);
    [DllImport(Lib, EntryPoint = "glfwSwapInterval")] public static extern void SwapInterval(int interval);
    [DllImport(Lib, EntryPoint = "glfwGetProcAddress")] public static extern nint GetProcAddress([MarshalAs(UnmanagedType.LPUTF8Str)] string name);
    [DllImport(Lib, EntryPoint = "glfwPollEvents")] public static extern void PollEvents();
    [DllImport(Lib, EntryPoint = "glfwWindowShouldClose")] public static extern int WindowShouldClose(nint window);
    [DllImport(Lib, EntryPoint = "glfwSetWindowShouldClose")] public static extern void SetWindowShouldClose(nint window, int value);
    [DllImport(Lib, EntryPoint = "glfwSetWindowTitle")] public static extern void SetWindowTitle(nint window, [MarshalAs(UnmanagedType.LPUTF8Str)] string title);
    [DllImport(Lib, EntryPoint = "glfwGetWindowSize")] public static extern void GetWindowSize(nint window, out int width, out int height);
    [DllImport(Lib, EntryPoint = "glfwGetFramebufferSize")] public static extern void GetFramebufferSize(nint window, out int width, out int height);
    [DllImport(Lib, EntryPoint = "glfwGetWindowMonitor")] public static extern nint GetWindowMonitor(nint window);
    [DllImport(Lib, EntryPoint = "glfwGetPrimaryMonitor")] public static extern nint GetPrimaryMonitor();
    [DllImport(Lib, EntryPoint = "glfwGetVideoMode")] public static extern VidMode* GetVideoMode(nint monitor);
    [DllImport(Lib, EntryPoint = "glfwSetKeyCallback")] public static extern nint SetKeyCallback(nint window, KeyCallback callback);
    [DllImport(Lib, EntryPoint = "glfwSetCharCallback")] public static extern nint SetCharCallback(nint window, CharCallback callback);
    [DllImport(Lib, EntryPoint = "glfwSetScrollCallback")] public static extern nint SetScrollCallback(nint window, ScrollCallback callback);
    [DllImport(Lib, EntryPoint = "glfwGetCursorPos")] public static extern void GetCursorPos(nint window, out double x, out double y);
    [DllImport(Lib, EntryPoint = "glfwGetInputMode")] public static extern int GetInputMode(nint window, int mode);
    [DllImport(Lib, EntryPoint = "glfwSetInputMode")] public static extern void SetInputMode(nint window, int mode, int value);
    [DllImport(Lib, EntryPoint = "glfwGetMouseButton")] public static extern int GetMouseButton(nint window, int button);
    [DllImport(Lib, EntryPoint = "glfwGetKey")] public static extern int GetKey(nint window, int key);
    [DllImport(Lib, EntryPoint = "glfwJoystickIsGamepad")] public static extern int JoystickIsGamepad(int jid);
    [DllImport(Lib, EntryPoint = "glfwGetGamepadState")] public static extern int GetGamepadState(int jid, out GamepadState state);
    [DllImport(Lib, EntryPoint = "glfwGetGamepadName")] public static extern nint GetGamepadName(int jid);
    [DllImport(Lib, EntryPoint = "glfwSetClipboardString")] public static extern void SetClipboardString(nint window, [MarshalAs(UnmanagedType.LPUTF8Str)] string text);
    [DllImport(Lib, EntryPoint = "glfwGetClipboardString")] public static extern nint GetClipboardString(nint window);

    /// <summary>The last GLFW error's description, or null.</summary>
    public static string? LastError()
        => GetError(out var description) != 0 ? Marshal.PtrToStringUTF8(description) : null;
}
