using System.Globalization;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

/// <summary>
/// The interface's colours and size: an accent and a background the player picks, kept in
/// the settings, and the scale everything is laid out at.
/// </summary>
public static class Theme
{
    /// <summary>A named colour offered on the interface page.</summary>
    public sealed class Preset
    {
        public Vector4 Color { get; init; }
        public string LabelKey { get; init; } = "";
    }

    private static readonly Option<string> AccentOption = Options.String("interface.accent", "#4A8FE7");
    private static readonly Option<string> BackgroundOption = Options.String("interface.background", "#1C1E24");

    /// <summary>The player's interface scale, set on the interface page.</summary>
    internal static readonly Option<float> UserScale = Options.Float("interface.scale", 1f).Normalized(s => Math.Clamp(s, MinScale, MaxScale));

    internal const float MinScale = 0.75f;
    internal const float MaxScale = 2.5f;

    public static Preset[] Accents { get; } =
    [
        new() { Color = Hex("#4A8FE7"), LabelKey = "theme.blue" },
        new() { Color = Hex("#8E6CE0"), LabelKey = "theme.purple" },
        new() { Color = Hex("#D9589C"), LabelKey = "theme.pink" },
        new() { Color = Hex("#E05454"), LabelKey = "theme.red" },
        new() { Color = Hex("#E58A3A"), LabelKey = "theme.orange" },
        new() { Color = Hex("#4DB36A"), LabelKey = "theme.green" },
        new() { Color = Hex("#33A8A0"), LabelKey = "theme.teal" },
    ];

    public static Preset[] Backgrounds { get; } =
    [
        new() { Color = Hex("#1C1E24"), LabelKey = "theme.dark" },
        new() { Color = Hex("#0B0B0D"), LabelKey = "theme.black" },
        new() { Color = Hex("#262B33"), LabelKey = "theme.slate" },
        new() { Color = Hex("#141B2D"), LabelKey = "theme.navy" },
    ];

    public static Vector4 Accent => Hex(AccentOption.Value);

    public static Vector4 Background => Hex(BackgroundOption.Value);

    /// <summary>The accent lifted towards white, so it reads as text on the background.</summary>
    public static Vector4 AccentText => Vector4.Lerp(Accent, Vector4.One, 0.35f) with { W = 1f };

    /// <summary>Set by a surface that draws larger than the desktop, e.g. on a television; 1 otherwise.</summary>
    public static float ScaleMultiplier { get; set; } = 1f;

    /// <summary>The factor every size is laid out at: the player's scale times <see cref="ScaleMultiplier"/>.</summary>
    public static float Scale => UserScale.Value * ScaleMultiplier;

    /// <summary>Index of the accent preset in use, or -1 for a custom colour.</summary>
    public static int MatchAccent() => Match(Accents, Accent);

    public static int MatchBackground() => Match(Backgrounds, Background);

    public static void SetAccent(Vector4 c)
    {
        AccentOption.Value = ToHex(c);
        Apply();
    }

    public static void SetBackground(Vector4 c)
    {
        BackgroundOption.Value = ToHex(c);
        Apply();
    }

    /// <summary>Writes the colours into ImGui's style; the interface calls it once its context exists.</summary>
    public static void Apply()
    {
        var colors = ImGui.GetStyle().Colors;
        var accent = Accent;
        var bg = Background;
        var raised = Vector4.Lerp(bg, Vector4.One, 0.08f);
        var frame = Vector4.Lerp(bg, Vector4.One, 0.12f);

        colors[(int)ImGuiCol.WindowBg] = bg;
        colors[(int)ImGuiCol.ChildBg] = bg with { W = 0f };
        colors[(int)ImGuiCol.PopupBg] = raised with { W = 0.98f };
        colors[(int)ImGuiCol.MenuBarBg] = raised;
        colors[(int)ImGuiCol.TitleBg] = raised;
        colors[(int)ImGuiCol.TitleBgActive] = raised;
        colors[(int)ImGuiCol.FrameBg] = frame;
        colors[(int)ImGuiCol.FrameBgHovered] = Vector4.Lerp(frame, accent, 0.3f);
        colors[(int)ImGuiCol.FrameBgActive] = Vector4.Lerp(frame, accent, 0.5f);
        colors[(int)ImGuiCol.Button] = accent with { W = 0.55f };
        colors[(int)ImGuiCol.ButtonHovered] = accent with { W = 0.8f };
        colors[(int)ImGuiCol.ButtonActive] = accent;
        colors[(int)ImGuiCol.Header] = accent with { W = 0.45f };
        colors[(int)ImGuiCol.HeaderHovered] = accent with { W = 0.7f };
        colors[(int)ImGuiCol.HeaderActive] = accent;
        colors[(int)ImGuiCol.CheckMark] = accent;
        colors[(int)ImGuiCol.SliderGrab] = accent;
        colors[(int)ImGuiCol.SliderGrabActive] = AccentText;
        colors[(int)ImGuiCol.Tab] = accent with { W = 0.35f };
        colors[(int)ImGuiCol.TabHovered] = accent with { W = 0.8f };
        colors[(int)ImGuiCol.TabActive] = accent with { W = 0.65f };
    }

    private static int Match(Preset[] presets, Vector4 color)
    {
        // Colours round-trip through the settings as 8-bit hex, so a preset matches to within one step.
        for (var i = 0; i < presets.Length; i++)
            if (Vector4.Distance(presets[i].Color, color with { W = presets[i].Color.W }) < 1.5f / 255f)
                return i;
        return -1;
    }

    /// <summary>A "#RRGGBB" colour; anything else reads as black.</summary>
    private static Vector4 Hex(string text)
    {
        if (text.Length != 7 || text[0] != '#' || !uint.TryParse(text.AsSpan(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb))
            return new Vector4(0, 0, 0, 1);
        return new Vector4((rgb >> 16 & 0xFF) / 255f, (rgb >> 8 & 0xFF) / 255f, (rgb & 0xFF) / 255f, 1f);
    }

    private static string ToHex(Vector4 c)
    {
        static int Byte(float v) => (int)MathF.Round(Math.Clamp(v, 0f, 1f) * 255f);
        return $"#{Byte(c.X):X2}{Byte(c.Y):X2}{Byte(c.Z):X2}";
    }
}
