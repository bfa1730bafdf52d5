using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>Progress while the host loads the installed mods: how many are done and which one is loading.</summary>
/// <remarks>
/// The host drives it through <see cref="Begin"/>, <see cref="Update(int, string)"/> and
/// <see cref="End"/>, possibly from its loading thread, so the calls only record the state and
/// the popup opens and closes on the interface's own frame.
/// </remarks>
public sealed class ModLoadingPopup : Popup
{
    private static volatile bool _active;
    private static volatile int _total;
    private static volatile int _current;
    private static volatile string _name = "";

    protected override string TitleKey => "mods.loading.title";

    protected override Vector2 Size => new(420, 0);

    /// <summary>Nothing to close: it goes away when loading ends.</summary>
    protected override bool Closable => false;

    public static void Begin(int total)
    {
        _total = total;
        _current = 0;
        _name = "";
        _active = true;
    }

    public static void Update(int current, string name)
    {
        _current = current;
        _name = name;
    }

    public static void End() => _active = false;

    protected internal override void Update()
    {
        if (_active && !IsOpen)
        {
            PopupManager.Open<ModLoadingPopup>();
        }
        else if (!_active && IsOpen)
        {
            Close();
        }
    }

    protected override void DrawContent()
    {
        int total = _total;
        int current = _current;

        ImGui.TextUnformatted(Localization.T("mods.loading.message"));
        ImGui.Spacing();

        // With nothing to count the bar stays empty rather than dividing by zero.
        float fraction = total > 0 ? (float)current / total : 0f;
        ImGui.ProgressBar(fraction, new Vector2(-1, 0), $"{current} / {total}");
        ImGui.TextDisabled(_name);
    }
}
