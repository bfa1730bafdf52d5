// Stand-in for Silk.NET.Input: the keyboard, mouse and gamepads of a GLFW window.
using System.Numerics;
using System.Runtime.InteropServices;
using Silk.NET.Windowing;

namespace Silk.NET.Input;

/// <summary>Keys, numbered as GLFW numbers them.</summary>
public enum Key
{
    Unknown = -1,
    Space = 32, Apostrophe = 39, Comma = 44, Minus = 45, Period = 46, Slash = 47,
    Number0 = 48, Number1, Number2, Number3, Number4, Number5, Number6, Number7, Number8, Number9,
    Semicolon = 59, Equal = 61,
    A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    LeftBracket = 91, BackSlash = 92, RightBracket = 93, GraveAccent = 96,
    Escape = 256, Enter, Tab, Backspace, Insert, Delete, Right, Left, Down, Up, PageUp, PageDown, Home, End,
    CapsLock = 280, ScrollLock, NumLock, PrintScreen, Pause,
    F1 = 290, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    Keypad0 = 320, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
    KeypadDecimal, KeypadDivide, KeypadMultiply, KeypadSubtract, KeypadAdd, KeypadEnter, KeypadEqual,
    ShiftLeft = 340, ControlLeft, AltLeft, SuperLeft, ShiftRight, ControlRight, AltRight, SuperRight, Menu,
}

public enum MouseButton
{
    Left = 0,
    Right = 1,
    Middle = 2,
}

public enum CursorMode
{
    Normal,
    Hidden,
}

/// <summary>Gamepad buttons, in GLFW's gamepad order.</summary>
public enum ButtonName
{
    A, B, X, Y, LeftBumper, RightBumper, Back, Start, Home, LeftStick, RightStick, DPadUp, DPadRight, DPadDown, DPadLeft,
}

public readonly record struct ScrollWheel(float X, float Y);

public readonly record struct Button(ButtonName Name, int Index, bool Pressed);

public readonly record struct Thumbstick(int Index, float X, float Y);

/// <summary>A trigger's position, 0 released to 1 fully pressed.</summary>
public readonly record struct Trigger(int Index, float Position);

public interface IKeyboard
{
    event Action<IKeyboard, Key, int>? KeyDown;
    event Action<IKeyboard, Key, int>? KeyUp;
    event Action<IKeyboard, char>? KeyChar;
    bool IsKeyPressed(Key key);
    /// <summary>The desktop's clipboard, as text.</summary>
    string ClipboardText { get; set; }
}

public interface ICursor
{
    CursorMode CursorMode { get; set; }
}

public interface IMouse
{
    Vector2 Position { get; }
    ICursor Cursor { get; }
    bool IsButtonPressed(MouseButton button);
    event Action<IMouse, ScrollWheel>? Scroll;
}

public interface IGamepad
{
    bool IsConnected { get; }
    string Name { get; }
    IReadOnlyList<Button> Buttons { get; }
    IReadOnlyList<Thumbstick> Thumbsticks { get; }
    IReadOnlyList<Trigger> Triggers { get; }
}

public interface IInputContext : IDisposable
{
    IReadOnlyList<IKeyboard> Keyboards { get; }
    IReadOnlyList<IMouse> Mice { get; }
    /// <summary>The gamepads connected now.</summary>
    IReadOnlyList<IGamepad> Gamepads { get; }
}

public static class InputWindowExtensions
{
    /// <summary>
    /// Only a window made by this stub's Window.Create works here. Any other IWindow fails the cast
    /// with InvalidCastException, whereas Silk.NET finds an input backend for the window it is
    /// given.
    /// </summary>
    public static IInputContext CreateInput(this IWindow window) => new GlfwInput((GlfwWindow)window);
}

internal sealed class GlfwInput : IInputContext, IKeyboard, IMouse, ICursor
{
    private const int MaxJoysticks = 16;
    private readonly GlfwWindow _window;
    private readonly GlfwGamepad[] _pads = Enumerable.Range(0, MaxJoysticks).Select(i => new GlfwGamepad(i)).ToArray();
    // GLFW keeps only the function pointers: these keep the delegates alive.
    private readonly Glfw.KeyCallback _key;
    private readonly Glfw.CharCallback _char;
    private readonly Glfw.ScrollCallback _scroll;

    public GlfwInput(GlfwWindow window)
    {
        _window = window;
        _key = OnKey;
        _char = OnChar;
        _scroll = OnScroll;
        Glfw.SetKeyCallback(window.Handle, _key);
        Glfw.SetCharCallback(window.Handle, _char);
        Glfw.SetScrollCallback(window.Handle, _scroll);
    }

    public IReadOnlyList<IKeyboard> Keyboards => new IKeyboard[] { this };
    public IReadOnlyList<IMouse> Mice => new IMouse[] { this };
    public IReadOnlyList<IGamepad> Gamepads => _pads.Where(p => p.IsConnected).ToArray();

    public event Action<IKeyboard, Key, int>? KeyDown;
    public event Action<IKeyboard, Key, int>? KeyUp;
    public event Action<IKeyboard, char>? KeyChar;
    public event Action<IMouse, ScrollWheel>? Scroll;

    public bool IsKeyPressed(Key key) => key != Key.Unknown && Glfw.GetKey(_window.Handle, (int)key) == Glfw.Press;

    public string ClipboardText
    {
        get => Marshal.PtrToStringUTF8(Glfw.GetClipboardString(_window.Handle)) ?? "";
        set => Glfw.SetClipboardString(_window.Handle, value);
    }

    public Vector2 Position
    {
        get { Glfw.GetCursorPos(_window.Handle, out double x, out double y); return new((float)x, (float)y); }
    }

    public bool IsButtonPressed(MouseButton button) => Glfw.GetMouseButton(_window.Handle, (int)button) == Glfw.Press;

    public ICursor Cursor => this;

    public CursorMode CursorMode
    {
        // Any GLFW cursor mode other than hidden, disabled included, reads back as Normal. This
        // stub's CursorMode has only Normal and Hidden, while Silk.NET's also has Disabled and
        // Raw.
        get => Glfw.GetInputMode(_window.Handle, Glfw.Cursor) == Glfw.CursorHidden ? CursorMode.Hidden : CursorMode.Normal;
        set => Glfw.SetInputMode(_window.Handle, Glfw.Cursor, value == CursorMode.Hidden ? Glfw.CursorHidden : Glfw.CursorNormal);
    }

    private void OnKey(nint window, int key, int scancode, int action, int mods)
    {
        // A held key's repeats are not new presses.
        if (action == Glfw.Press) KeyDown?.Invoke(this, (Key)key, scancode);
        else if (action == Glfw.Release) KeyUp?.Invoke(this, (Key)key, scancode);
    }

    private void OnChar(nint window, uint codepoint)
    {
        foreach (var c in char.ConvertFromUtf32((int)codepoint))
            KeyChar?.Invoke(this, c);
    }

    private void OnScroll(nint window, double x, double y) => Scroll?.Invoke(this, new ScrollWheel((float)x, (float)y));

    public void Dispose()
    {
        if (_window.Handle == 0) return;
        Glfw.SetKeyCallback(_window.Handle, null!);
        Glfw.SetCharCallback(_window.Handle, null!);
        Glfw.SetScrollCallback(_window.Handle, null!);
    }
}

/// <summary>A GLFW joystick with a gamepad mapping, read as it is now.</summary>
internal sealed unsafe class GlfwGamepad : IGamepad
{
    private readonly int _jid;

    public GlfwGamepad(int jid) => _jid = jid;

    public bool IsConnected => Glfw.JoystickIsGamepad(_jid) != 0;

    public string Name => Marshal.PtrToStringUTF8(Glfw.GetGamepadName(_jid)) ?? "";

    private Glfw.GamepadState State => Glfw.GetGamepadState(_jid, out var state) != 0 ? state : default;

    public IReadOnlyList<Button> Buttons
    {
        get
        {
            var state = State;
            var buttons = new Button[15];
            for (int i = 0; i < buttons.Length; i++)
                buttons[i] = new Button((ButtonName)i, i, state.Buttons[i] == Glfw.Press);
            return buttons;
        }
    }

    public IReadOnlyList<Thumbstick> Thumbsticks
    {
        get
        {
            var state = State;
            return new[] { new Thumbstick(0, state.Axes[0], state.Axes[1]), new Thumbstick(1, state.Axes[2], state.Axes[3]) };
        }
    }

    // GLFW reports a trigger from -1 released to 1 pressed.
    public IReadOnlyList<Trigger> Triggers
    {
        get
        {
            var state = State;
            return new[] { new Trigger(0, (state.Axes[4] + 1) * 0.5f), new Trigger(1, (state.Axes[5] + 1) * 0.5f) };
        }
    }
}
