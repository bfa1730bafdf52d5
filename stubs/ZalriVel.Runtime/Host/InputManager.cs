// Stand-in for the host runtime's input: the window's keyboard and first gamepad, fed to the game's pad port and read for the menus.
using Silk.NET.Input;
using Silk.NET.Windowing;
using ZalriVel.Runtime.Hardware;

namespace ZalriVel.Runtime.Host;

/// <summary>The families of pads whose button glyphs the menus draw.</summary>
public enum PadStyle
{
    Xbox,
    PlayStation,
    PlayStation5,
    Nintendo,
    SteamDeck,
    SteamController,
}

/// <summary>The first gamepad as the menus read it: buttons by role, left stick from -1 to 1 (Y down).</summary>
public readonly record struct MenuPadState
{
    public bool Up { get; init; }
    public bool Down { get; init; }
    public bool Left { get; init; }
    public bool Right { get; init; }
    public bool Accept { get; init; }
    public bool Back { get; init; }
    public bool Alternate { get; init; }
    public bool Extra { get; init; }
    public bool LeftShoulder { get; init; }
    public bool RightShoulder { get; init; }
    public bool Guide { get; init; }
    public bool LeftStick { get; init; }
    public bool RightStick { get; init; }
    public float LeftX { get; init; }
    public float LeftY { get; init; }
}

public static class InputManager
{
    // The pad port's button bits.
    private const int Select = 0, L3 = 1, R3 = 2, Start = 3, Up = 4, Right = 5, Down = 6, Left = 7,
        L2 = 8, R2 = 9, L1 = 10, R1 = 11, Triangle = 12, Circle = 13, Cross = 14, Square = 15;

    /// <summary>The keyboard's stand-in for each pad button.</summary>
    private static readonly (Key Key, int Bit)[] KeyMap =
    {
        (Key.Up, Up), (Key.Down, Down), (Key.Left, Left), (Key.Right, Right),
        (Key.X, Cross), (Key.C, Circle), (Key.Z, Square), (Key.S, Triangle),
        (Key.Q, L1), (Key.E, R1), (Key.Number1, L2), (Key.Number3, R2),
        (Key.Enter, Start), (Key.Backspace, Select),
    };

    /// <summary>While true the window's input reaches the game's pad port; while false the pad reads as released.</summary>
    public static bool GameInputEnabled { get; set; } = true;

    /// <summary>Whether a gamepad is connected; until the first frame reads the window's input, GLFW's joysticks are polled without a window.</summary>
    public static bool IsConnected => _connected ?? (Glfw.Init() != 0 && Enumerable.Range(0, 16).Any(jid => Glfw.JoystickIsGamepad(jid) != 0));

    private static bool? _connected;

    /// <summary>The glyph family of the connected gamepad (Xbox when none is).</summary>
    public static PadStyle MenuPadStyle { get; private set; }

    /// <summary>The first gamepad this frame, for the menus.</summary>
    public static MenuPadState MenuPad { get; private set; }

    /// <summary>Reads the window's input for this frame and feeds the pad port.</summary>
    internal static void Update(IInputContext input)
    {
        var pad = input.Gamepads.FirstOrDefault();
        _connected = pad != null;
        MenuPadStyle = pad == null ? PadStyle.Xbox : StyleOf(pad.Name);

        var buttons = pad?.Buttons;
        bool Held(ButtonName name) => buttons != null && buttons[(int)name].Pressed;
        var sticks = pad?.Thumbsticks;
        var left = sticks is { Count: > 0 } ? sticks[0] : default;
        var right = sticks is { Count: > 1 } ? sticks[1] : default;
        var triggers = pad?.Triggers;

        MenuPad = new MenuPadState
        {
            Up = Held(ButtonName.DPadUp), Down = Held(ButtonName.DPadDown),
            Left = Held(ButtonName.DPadLeft), Right = Held(ButtonName.DPadRight),
            Accept = Held(ButtonName.A), Back = Held(ButtonName.B),
            Alternate = Held(ButtonName.X), Extra = Held(ButtonName.Y),
            LeftShoulder = Held(ButtonName.LeftBumper), RightShoulder = Held(ButtonName.RightBumper),
            Guide = Held(ButtonName.Home), LeftStick = Held(ButtonName.LeftStick), RightStick = Held(ButtonName.RightStick),
            LeftX = left.X, LeftY = left.Y,
        };

        if (!GameInputEnabled)
        {
            Release();
            return;
        }

        // Active low: a held button clears its bit.
        int held = 0;
        var keyboard = input.Keyboards.FirstOrDefault();
        if (keyboard != null)
            foreach (var (key, bit) in KeyMap)
                if (keyboard.IsKeyPressed(key)) held |= 1 << bit;
        if (pad != null)
        {
            (ButtonName Name, int Bit)[] map =
            {
                (ButtonName.DPadUp, Up), (ButtonName.DPadDown, Down), (ButtonName.DPadLeft, Left), (ButtonName.DPadRight, Right),
                (ButtonName.A, Cross), (ButtonName.B, Circle), (ButtonName.X, Square), (ButtonName.Y, Triangle),
                (ButtonName.LeftBumper, L1), (ButtonName.RightBumper, R1), (ButtonName.Back, Select), (ButtonName.Start, Start),
                (ButtonName.LeftStick, L3), (ButtonName.RightStick, R3),
            };
            foreach (var (name, bit) in map)
                if (Held(name)) held |= 1 << bit;
            if (triggers is { Count: > 1 })
            {
                if (triggers[0].Position > 0.5f) held |= 1 << L2;
                if (triggers[1].Position > 0.5f) held |= 1 << R2;
            }
        }
        Controller.Buttons = (ushort)~held;
        Controller.LeftX = Axis(left.X);
        Controller.LeftY = Axis(left.Y);
        Controller.RightX = Axis(right.X);
        Controller.RightY = Axis(right.Y);
    }

    /// <summary>All buttons up and the sticks centred.</summary>
    private static void Release()
    {
        Controller.Buttons = 0xFFFF;
        Controller.LeftX = Controller.LeftY = Controller.RightX = Controller.RightY = 0x80;
    }

    /// <summary>-1..1 to the port's 0..255 with 0x80 centred.</summary>
    private static byte Axis(float v) => (byte)Math.Clamp((int)MathF.Round(v * 127f) + 128, 0, 255);

    private static PadStyle StyleOf(string name)
    {
        bool Has(string part) => name.Contains(part, StringComparison.OrdinalIgnoreCase);
        if (Has("Steam Deck")) return PadStyle.SteamDeck;
        if (Has("Steam")) return PadStyle.SteamController;
        if (Has("PS5") || Has("DualSense")) return PadStyle.PlayStation5;
        if (Has("PS3") || Has("PS4") || Has("DualShock") || Has("PlayStation")) return PadStyle.PlayStation;
        if (Has("Nintendo") || Has("Switch") || Has("Joy-Con")) return PadStyle.Nintendo;
        return PadStyle.Xbox;
    }
}
