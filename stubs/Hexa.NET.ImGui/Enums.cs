// Stand-in for Hexa.NET.ImGui's enums: the same names with ImGui.NET 1.89.1's values, so a cast converts.
namespace Hexa.NET.ImGui;

[Flags]
public enum ImGuiWindowFlags
{
    None = 0,
    NoTitleBar = 1,
    NoResize = 2,
    NoMove = 4,
    NoScrollbar = 8,
    NoScrollWithMouse = 16,
    NoCollapse = 32,
    NoDecoration = 43,
    AlwaysAutoResize = 64,
    NoBackground = 128,
    NoSavedSettings = 256,
    HorizontalScrollbar = 2048,
    NoFocusOnAppearing = 4096,
    NoBringToFrontOnFocus = 8192,
    /// <summary>
    /// From here on the bits are 1.89.1's; newer Dear ImGui, which the real Hexa.NET.ImGui wraps,
    /// carries this flag and NavFlattened as child flags and numbers NoNavInputs, NoNavFocus and
    /// NoDocking lower.
    /// </summary>
    AlwaysUseWindowPadding = 65536,
    NoNavInputs = 262144,
    NoNavFocus = 524288,
    NoNav = 786432,
    NoInputs = 786944,
    NoDocking = 2097152,
    NavFlattened = 8388608,
    Tooltip = 33554432,
    Popup = 67108864,
}

public enum ImGuiKey
{
    None = 0,
    Tab = 512,
    LeftArrow = 513,
    RightArrow = 514,
    UpArrow = 515,
    DownArrow = 516,
    PageUp = 517,
    PageDown = 518,
    Home = 519,
    End = 520,
    Insert = 521,
    Delete = 522,
    Backspace = 523,
    Space = 524,
    Enter = 525,
    Escape = 526,
    LeftCtrl = 527,
    LeftShift = 528,
    LeftAlt = 529,
    LeftSuper = 530,
    RightCtrl = 531,
    RightShift = 532,
    RightAlt = 533,
    RightSuper = 534,
    Menu = 535,
    _0 = 536,
    _1 = 537,
    _2 = 538,
    _3 = 539,
    _4 = 540,
    _5 = 541,
    _6 = 542,
    _7 = 543,
    _8 = 544,
    _9 = 545,
    A = 546,
    B = 547,
    C = 548,
    D = 549,
    E = 550,
    F = 551,
    G = 552,
    H = 553,
    I = 554,
    J = 555,
    K = 556,
    L = 557,
    M = 558,
    N = 559,
    O = 560,
    P = 561,
    Q = 562,
    R = 563,
    S = 564,
    T = 565,
    U = 566,
    V = 567,
    W = 568,
    X = 569,
    Y = 570,
    Z = 571,
    F1 = 572,
    F2 = 573,
    F3 = 574,
    F4 = 575,
    F5 = 576,
    F6 = 577,
    F7 = 578,
    F8 = 579,
    F9 = 580,
    F10 = 581,
    F11 = 582,
    F12 = 583,
    /// <summary>
    /// Past F12 the numbers follow 1.89.1, which has no F13 to F24; the newer keys enum puts those
    /// keys here, so these values differ from the real library's.
    /// </summary>
    Apostrophe = 584,
    Comma = 585,
    Minus = 586,
    Period = 587,
    Slash = 588,
    Semicolon = 589,
    Equal = 590,
    LeftBracket = 591,
    Backslash = 592,
    RightBracket = 593,
    GraveAccent = 594,
    CapsLock = 595,
    ScrollLock = 596,
    NumLock = 597,
    PrintScreen = 598,
    Pause = 599,
    Keypad0 = 600,
    Keypad1 = 601,
    Keypad2 = 602,
    Keypad3 = 603,
    Keypad4 = 604,
    Keypad5 = 605,
    Keypad6 = 606,
    Keypad7 = 607,
    Keypad8 = 608,
    Keypad9 = 609,
    KeypadDecimal = 610,
    KeypadDivide = 611,
    KeypadMultiply = 612,
    KeypadSubtract = 613,
    KeypadAdd = 614,
    KeypadEnter = 615,
    KeypadEqual = 616,
    GamepadStart = 617,
    GamepadBack = 618,
    GamepadFaceLeft = 619,
    GamepadFaceRight = 620,
    GamepadFaceUp = 621,
    GamepadFaceDown = 622,
    GamepadDpadLeft = 623,
    GamepadDpadRight = 624,
    GamepadDpadUp = 625,
    GamepadDpadDown = 626,
    GamepadL1 = 627,
    GamepadR1 = 628,
    GamepadL2 = 629,
    GamepadR2 = 630,
    GamepadL3 = 631,
    GamepadR3 = 632,
    GamepadLStickLeft = 633,
    GamepadLStickRight = 634,
    GamepadLStickUp = 635,
    GamepadLStickDown = 636,
    GamepadRStickLeft = 637,
    GamepadRStickRight = 638,
    GamepadRStickUp = 639,
    GamepadRStickDown = 640,
    ImGuiMod_Ctrl = 4096,
    ImGuiMod_Shift = 8192,
    ImGuiMod_Alt = 16384,
    ImGuiMod_Super = 32768,
}

public enum ImGuiCol
{
    Text = 0,
    TextDisabled = 1,
    WindowBg = 2,
    ChildBg = 3,
    PopupBg = 4,
    Border = 5,
    FrameBg = 7,
    FrameBgHovered = 8,
    FrameBgActive = 9,
    TitleBg = 10,
    TitleBgActive = 11,
    MenuBarBg = 13,
    CheckMark = 18,
    SliderGrab = 19,
    SliderGrabActive = 20,
    Button = 21,
    ButtonHovered = 22,
    ButtonActive = 23,
    Header = 24,
    HeaderHovered = 25,
    HeaderActive = 26,
    Separator = 27,
    Tab = 33,
    TabHovered = 34,
    TabActive = 35,
    /// <summary>
    /// 51 is 1.89.1's nav highlight colour, the slot newer Dear ImGui names NavCursor.
    /// </summary>
    NavCursor = 51,
}

public enum ImGuiStyleVar
{
    Alpha = 0,
    DisabledAlpha = 1,
    WindowPadding = 2,
    WindowRounding = 3,
    WindowBorderSize = 4,
    WindowTitleAlign = 6,
    ChildRounding = 7,
    ChildBorderSize = 8,
    PopupRounding = 9,
    PopupBorderSize = 10,
    FramePadding = 11,
    FrameRounding = 12,
    FrameBorderSize = 13,
    ItemSpacing = 14,
    ItemInnerSpacing = 15,
    IndentSpacing = 16,
    ScrollbarSize = 18,
    ScrollbarRounding = 19,
    GrabMinSize = 20,
    GrabRounding = 21,
    TabRounding = 22,
}

[Flags]
public enum ImGuiTableFlags
{
    None = 0,
    NoSavedSettings = 16,
    RowBg = 64,
    BordersInnerV = 512,
    Borders = 1920,
    SizingFixedFit = 8192,
    SizingStretchProp = 24576,
    SizingStretchSame = 32768,
    ScrollY = 33554432,
}

[Flags]
public enum ImGuiTableColumnFlags
{
    None = 0,
    Disabled = 1,
    WidthStretch = 8,
    WidthFixed = 16,
    NoResize = 32,
    IsVisible = 33554432,
}

public enum ImGuiCond
{
    None = 0,
    Always = 1,
    Once = 2,
    FirstUseEver = 4,
}

[Flags]
public enum ImGuiSelectableFlags
{
    None = 0,
    SpanAllColumns = 2,
    Disabled = 8,
    AllowOverlap = 16,
}

[Flags]
public enum ImGuiHoveredFlags
{
    None = 0,
    ChildWindows = 1,
    AllowWhenBlockedByActiveItem = 128,
    AllowWhenDisabled = 512,
}

[Flags]
public enum ImGuiDockNodeFlags
{
    None = 0,
    NoResize = 32,
}

[Flags]
public enum ImGuiConfigFlags
{
    None = 0,
    NavEnableKeyboard = 1,
    NavEnableGamepad = 2,
    DockingEnable = 64,
}

[Flags]
public enum ImGuiButtonFlags
{
    None = 0,
    MouseButtonRight = 2,
    // 1.89.1 reaches an invisible button by navigation without a flag, so this one adds none.
    EnableNav = 0,
}

[Flags]
public enum ImDrawFlags
{
    None = 0,
}

public enum ImGuiMouseButton
{
    Left = 0,
    Right = 1,
    Middle = 2,
}

[Flags]
public enum ImGuiPopupFlags
{
    None = 0,
    MouseButtonRight = 1,
    AnyPopupId = 128,
    AnyPopupLevel = 256,
}

[Flags]
public enum ImGuiInputTextFlags
{
    None = 0,
    CharsHexadecimal = 2,
    EnterReturnsTrue = 32,
    ReadOnly = 16384,
}

[Flags]
public enum ImGuiFocusedFlags
{
    None = 0,
    ChildWindows = 1,
}

[Flags]
public enum ImGuiColorEditFlags
{
    None = 0,
    NoSmallPreview = 16,
    NoInputs = 32,
    NoLabel = 128,
    NoSidePreview = 256,
    DisplayRgb = 1048576,
    Float = 16777216,
}

[Flags]
public enum ImGuiTabBarFlags
{
    None = 0,
}

[Flags]
public enum ImGuiTabItemFlags
{
    None = 0,
    Leading = 64,
    Trailing = 128,
}

[Flags]
public enum ImGuiSliderFlags
{
    None = 0,
}

[Flags]
public enum ImGuiComboFlags
{
    None = 0,
}

[Flags]
public enum ImGuiTableRowFlags
{
    None = 0,
    Headers = 1,
}

[Flags]
public enum ImGuiTreeNodeFlags
{
    None = 0,
    Selected = 1,
    CollapsingHeader = 26,
    Leaf = 256,
    FramePadding = 1024,
}

[Flags]
public enum ImGuiBackendFlags
{
    None = 0,
    HasGamepad = 1,
    RendererHasVtxOffset = 8,
}

public enum ImGuiMouseCursor
{
    Hand = 7,
    None = -1,
}

[Flags]
public enum ImGuiChildFlags
{
    /// <summary>
    /// 1.89.1 has no child flags, so these are newer Dear ImGui's values; the stub's BeginChild
    /// turns them into a border flag and window flags rather than casting them.
    /// </summary>
    None = 0,
    Borders = 1 << 0,
    AlwaysUseWindowPadding = 1 << 1,
    NavFlattened = 1 << 8,
}
