// Stand-in for the host runtime's static entry: the title, the disc, the CPU context and memory.
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime;

public static partial class Runtime
{
    /// <summary>The program's title, shown on its window.</summary>
    public static string Title { get; private set; } = "";

    /// <summary>The executable that the boot loads from the disc.</summary>
    public const string ExecutableName = "SCUS_942.27";

    /// <summary>The CD controller, once the disc is open.</summary>
    public static CdController? Cd { get; internal set; }

    /// <summary>The game's CPU context and memory, once the boot has set them.</summary>
    public static CpuContext? Context { get; private set; }
    public static IMemory? Memory { get; private set; }

    /// <summary>Set when the program is closing: the waits below give up.</summary>
    public static CancellationTokenSource Quit { get; } = new();

    public static void Initialize(string title) => Title = title;

    /// <summary>The disc image chosen in the settings.</summary>
    public static string CdPath => Settings.System.DiscPath ?? "";

    /// <summary>Blocks until the settings name a disc image that <see cref="ValidateDisc"/> accepts.</summary>
    public static void WaitForValidDisc()
    {
        while (ValidateDisc(CdPath) != null)
        {
            Quit.Token.ThrowIfCancellationRequested();
            Thread.Sleep(100);
        }
    }

    /// <summary>Null when the image opens and holds the executable, else a short reason.</summary>
    public static string? ValidateDisc(string path)
    {
        if (string.IsNullOrWhiteSpace(path)) return "No disc image is chosen.";
        if (!File.Exists(path)) return $"The file {Path.GetFileName(path)} does not exist.";
        try
        {
            using DiscFs fs = DiscFs.Open(path);
            return fs.FileExists(ExecutableName) ? null : $"The image holds no {ExecutableName}.";
        }
        catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            return "The image cannot be read: " + e.Message;
        }
    }

    /// <summary>Keeps the context and memory the game runs on, and tells listeners the runtime is ready.</summary>
    public static void SetContext(CpuContext c, IMemory m)
    {
        Context = c;
        Memory = m;
        Event.Raise(new RuntimeReadyEvent());
    }
}
