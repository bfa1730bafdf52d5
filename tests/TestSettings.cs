using Xunit;
using ZalriVel.Runtime.Config;

namespace Tests;

/// <summary>Tests that touch the runtime's static state run one at a time.</summary>
[CollectionDefinition("Runtime", DisableParallelization = true)]
public class RuntimeCollection;

public static class TestSettings
{
    /// <summary>Points the settings (and the data folders beside them) at a new empty folder.</summary>
    public static string UseTempFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "zalrivel-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Settings.FilePath = Path.Combine(dir, "settings.json");
        Settings.Load();
        return dir;
    }
}
