using System.Collections.Concurrent;
using NativeFileDialogNET;

namespace ZalriVel.UI;

/// <summary>
/// Runs the system's blocking dialogs (file pickers) off the interface thread and hands their
/// answers back on it, at the next <see cref="Pump"/>.
/// </summary>
public static class ToolUi
{
    private static readonly ConcurrentQueue<Action> _answers = new();
    private static readonly HashSet<string> _showing = new();

    /// <summary>Delivers the answers of the dialogs closed since the last call; call once a frame.</summary>
    public static void Pump()
    {
        while (_answers.TryDequeue(out var answer))
            answer();
    }

    /// <summary>
    /// Runs <paramref name="run"/> on a worker and passes a non-null result to
    /// <paramref name="onResult"/>. One dialog of a <paramref name="kind"/> shows at a time: asking
    /// again while it is up does nothing.
    /// </summary>
    public static void Show(Action<string> onResult, string kind, Func<string?> run)
    {
        lock (_showing)
            if (!_showing.Add(kind)) return;

        Task.Run(() =>
        {
            try
            {
                if (run() is { } result)
                    _answers.Enqueue(() => onResult(result));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"The {kind} dialog failed: {e.Message}");
            }
            finally
            {
                lock (_showing) _showing.Remove(kind);
            }
        });
    }

    /// <summary>Asks for an existing file matching <paramref name="extensions"/> (comma-separated).</summary>
    public static void PickFile(string filterName, string extensions, Action<string> onPicked)
        => Show(onPicked, "file", () =>
        {
            using var dialog = new NativeFileDialog();
            dialog.SelectFile().AddFilter(filterName, extensions);
            return dialog.Open(out var picked) == DialogResult.Okay ? picked : null;
        });

    /// <summary>Asks where to save a file, suggesting <paramref name="defaultName"/>.</summary>
    public static void SaveFile(string filterName, string extensions, string defaultName, Action<string> onPicked)
        => Show(onPicked, "file", () =>
        {
            using var dialog = new NativeFileDialog();
            dialog.SaveFile().AddFilter(filterName, extensions);
            return dialog.Open(out var picked, defaultName) == DialogResult.Okay ? picked : null;
        });
}
