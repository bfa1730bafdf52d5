// Stand-in for the host runtime's pad port: the state of controller 1, fed by the window's keyboard and gamepad.
namespace ZalriVel.Runtime.Hardware;

/// <summary>Controller 1 as the console sees it: button bits (active low) and the four stick axes (0x80 is centred).</summary>
public static class Controller
{
    /// <summary>The digital buttons, as the pad reports them: a bit is 0 while its button is held.</summary>
    public static ushort Buttons { get; set; } = 0xFFFF;
    public static byte LeftX { get; set; } = 0x80;
    public static byte LeftY { get; set; } = 0x80;
    public static byte RightX { get; set; } = 0x80;
    public static byte RightY { get; set; } = 0x80;
}
