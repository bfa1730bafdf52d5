// Stand-in for NativeFileDialogNET: the open and save file choosers, run through zenity.
using System.Diagnostics;

namespace NativeFileDialogNET;

public enum DialogResult
{
    Okay,
    Cancelled,
    Error,
}

public sealed class NativeFileDialog : IDisposable
{
    private bool _save;
    private readonly List<(string Name, string Extensions)> _filters = new();

    public NativeFileDialog SelectFile()
    {
        _save = false;
        return this;
    }

    public NativeFileDialog SaveFile()
    {
        _save = true;
        return this;
    }

    /// <summary>A filter by name and comma-separated extensions without dots ("cue,chd").</summary>
    public NativeFileDialog AddFilter(string name, string extensions)
    {
        _filters.Add((name, extensions));
        return this;
    }

    /// <summary>Shows the chooser, starting in <paramref name="defaultPath"/>, and waits for the pick.</summary>
    public DialogResult Open(out string? output, string? defaultPath = null)
    {
        output = null;
        var info = new ProcessStartInfo("zenity") { RedirectStandardOutput = true };
        info.ArgumentList.Add("--file-selection");
        if (_save)
        {
            info.ArgumentList.Add("--save");
            info.ArgumentList.Add("--confirm-overwrite");
        }
        if (!string.IsNullOrEmpty(defaultPath))
            // A trailing separator makes zenity open the folder rather than preselect a file.
            info.ArgumentList.Add("--filename=" + (Directory.Exists(defaultPath) ? Path.TrimEndingDirectorySeparator(defaultPath) + "/" : defaultPath));
        foreach (var (name, extensions) in _filters)
        {
            var patterns = extensions.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(e => "*." + e);
            info.ArgumentList.Add("--file-filter=" + name + " | " + string.Join(' ', patterns));
        }

        try
        {
            using var process = Process.Start(info)!;
            var picked = process.StandardOutput.ReadToEnd().TrimEnd('\n');
            process.WaitForExit();
            // zenity exits 0 on a pick, 1 on cancel, and other codes on errors.
            switch (process.ExitCode)
            {
                case 0 when picked.Length > 0:
                    output = picked;
                    return DialogResult.Okay;
                case 0:
                case 1:
                    return DialogResult.Cancelled;
                default:
                    return DialogResult.Error;
            }
        }
        catch (System.ComponentModel.Win32Exception)
        {
            // zenity is not installed.
            return DialogResult.Error;
        }
    }

    public void Dispose()
    {
    }
}
