/*
 * Lists gamepad controls, naming face buttons by compass position.
 */
namespace ZalriVel.UI.BigPicture.Glyphs;

public enum PadButton {
    South,
    East,
    West,
    North,
    /// <summary>
    /// Stands for the whole d-pad, apart from its four directions.
    /// </summary>
    Dpad,
    DpadUp,
    DpadDown,
    DpadLeft,
    DpadRight,
    L1,
    R1,
    L2,
    R2,
    L3,
    R3,
    LeftStick,
    RightStick,
    Start,
    Select,
    Home,
}
