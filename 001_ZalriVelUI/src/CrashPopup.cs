using System;
using System.Diagnostics;
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>The game stopped on an error: what went wrong, a way to copy it, and restart or quit.</summary>
/// <remarks>
/// <see cref="Report"/> may run on the game's thread as it dies; it only parks the error, and the
/// popup opens on the interface's next frame. Until then <see cref="IsPending"/> holds the host's
/// loop open so the report is not lost to the exit.
/// </remarks>
public sealed class CrashPopup : Popup
{
    private static volatile Exception? _pending;
    private string _details = "";

    protected override string TitleKey => "crash.title";

    protected override Vector2 Size => new(640, 420);

    /// <summary>The game cannot go on, so the only ways out are the two buttons.</summary>
    protected override bool Closable => false;

    /// <summary>True from <see cref="Report"/> until the popup has taken the error.</summary>
    public static bool IsPending => _pending != null;

    public static void Report(Exception error) => _pending = error;

    protected internal override void Update()
    {
        // A second error while one is on screen waits: the first one is what broke the game.
        if (IsOpen || _pending is not { } error)
        {
            return;
        }

        _details = error.ToString();
        PopupManager.Open<CrashPopup>();
        _pending = null;
    }

    protected override void DrawContent()
    {
        ImGui.PushTextWrapPos(0);
        ImGui.TextUnformatted(Localization.T("crash.message"));
        ImGui.PopTextWrapPos();
        ImGui.Spacing();

        // Read-only, but an input field so the text can be selected and scrolled.
        string details = _details;
        float footer = ImGui.GetFrameHeightWithSpacing() * 2 + ImGui.GetStyle().ItemSpacing.Y;
        ImGui.InputTextMultiline("##crash-details", ref details, (uint)details.Length + 1,
            new Vector2(-1, -footer), ImGuiInputTextFlags.ReadOnly);

        if (Ui.Button(Localization.T("crash.copy")))
        {
            ImGui.SetClipboardText(_details);
        }

        DialogChoice choice = Ui.Dialog(Localization.T("crash.restart"), Localization.T("crash.quit"), true);
        if (choice == DialogChoice.Confirm)
        {
            Restart();
        }
        else if (choice == DialogChoice.Cancel)
        {
            Environment.Exit(1);
        }
    }

    /// <summary>Starts the program again with the arguments it was given, then leaves this one.</summary>
    private static void Restart()
    {
        string[] args = Environment.GetCommandLineArgs();
        var start = new ProcessStartInfo(Environment.ProcessPath ?? args[0]) { UseShellExecute = false };
        // Under "dotnet program.dll" the first argument is the program; a published program has none.
        foreach (string arg in args.AsSpan(Environment.ProcessPath is { } path && Path.GetFileNameWithoutExtension(path) == "dotnet" ? 0 : 1))
        {
            start.ArgumentList.Add(arg);
        }
        Process.Start(start);
        Environment.Exit(1);
    }
}
