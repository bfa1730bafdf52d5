/*
 * Tests the mod hub, the shader catalog and its parameters, the audio levels and the frame
 * interpolation statistics against the runtime's static services, with every input written into
 * local folders. The field initializer points the settings at a fresh temporary folder for each
 * test, because xUnit builds a new instance per test, and Dispose deletes that folder afterwards.
 * Hub refreshes, installs and catalog loads finish in the background, so the tests poll them with
 * WaitFor. The "Runtime" collection keeps these tests from running alongside others that change
 * the same static state.
 */
using Xunit;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Hub;
using ZalriVel.Runtime.Interp;
using ZalriVel.Runtime.Shaders;
using ZalriVel.UI;

namespace Tests;

/// <summary>The mod hub, the shader presets and the audio levels, each from local folders beside a temporary settings file.</summary>
[Collection("Runtime")]
public sealed class ServicesTests : IDisposable
{
    /// <summary>
    /// The settings file, the hub and repo folders written by Write, and the mods folder the hub
    /// installs into all sit under this folder.
    /// </summary>
    private readonly string _root = TestSettings.UseTempFolder();

    /// <summary>
    /// The recursive delete also takes any mod or preset a test installed, so the next test starts
    /// empty.
    /// </summary>
    public void Dispose() => Directory.Delete(_root, true);

    /// <summary>
    /// Polls every 10 ms and fails the test with "timed out" once ten seconds have passed. A
    /// condition that is already true returns at once, without sleeping.
    /// </summary>
    private static void WaitFor(Func<bool> done)
    {
        var until = DateTime.UtcNow.AddSeconds(10);
        while (!done())
        {
            Assert.True(DateTime.UtcNow < until, "timed out");
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Takes a path with forward slashes relative to the temporary folder, creates any missing
    /// parent folders and returns the full path.
    /// </summary>
    private string Write(string relative, string text)
    {
        string file = Path.Combine(_root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(file)!);
        File.WriteAllText(file, text);
        return file;
    }

    [Fact]
    public void HubEntryInstallsIntoTheModsFolderAndUninstalls()
    {
        // The hub repository is a plain folder: index.json lists entries by id with a commit, and
        // a folder named after each id holds that mod's files.
        Write("hub/camera/mod.json", "{}");
        Write("hub/index.json", """[{ "id": "camera", "name": "Camera", "commit": "c1" }]""");
        ModHub.Repository.Value = Path.Combine(_root, "hub");
        ModHub.Refresh(force: true);
        WaitFor(() => !ModHub.Loading);
        HubEntry entry = Assert.Single(ModHub.Entries);
        // Scan runs before StateOf, and at this point nothing from the hub is in the mods folder,
        // so the entry is Missing.
        ModHub.Scan();
        Assert.Equal(HubInstallState.Missing, ModHub.StateOf(entry));

        ModHub.Install(entry);
        // Each poll calls ModHub.Update, and the wait ends only when the entry has no job left.
        WaitFor(() => { ModHub.Update(); return ModHub.JobOf(entry) is null; });
        Assert.Equal(HubInstallState.Installed, ModHub.StateOf(entry));
        Assert.True(File.Exists(Path.Combine(Settings.Folder, "mods", "camera", "mod.json")));

        // A new revision in the index makes the installed copy outdated.
        Write("hub/index.json", """[{ "id": "camera", "name": "Camera", "commit": "c2" }]""");
        ModHub.Refresh(force: true);
        WaitFor(() => !ModHub.Loading);
        // After the refresh, Entries holds a new entry with commit c2. It is compared with the
        // copy installed at c1, so it reads Outdated.
        Assert.Equal(HubInstallState.Outdated, ModHub.StateOf(ModHub.Entries[0]));

        ModHub.Uninstall(entry);
        WaitFor(() => { ModHub.Update(); return ModHub.JobOf(entry) is null; });
        Assert.Equal(HubInstallState.Missing, ModHub.StateOf(entry));
        Assert.False(Directory.Exists(Path.Combine(Settings.Folder, "mods", "camera")));
    }

    [Fact]
    public void ModFolderTheHubDidNotInstallIsAConflict()
    {
        // This entry has no commit, and its folder is made by hand rather than by Install, so the
        // hub reports a Conflict instead of Installed.
        Write("hub/index.json", """[{ "id": "own", "name": "Own" }]""");
        Directory.CreateDirectory(Path.Combine(Settings.Folder, "mods", "own"));
        ModHub.Repository.Value = Path.Combine(_root, "hub");
        ModHub.Refresh(force: true);
        WaitFor(() => !ModHub.Loading);
        ModHub.Scan();
        Assert.Equal(HubInstallState.Conflict, ModHub.StateOf(Assert.Single(ModHub.Entries)));
    }

    [Fact]
    public void CatalogPresetInstallsAppliesAndTakesParameters()
    {
        // The preset names its shader relative to the preset file and sets GLOW to 0.5. The shader
        // declares GLOW with a default of 0.2, a range of 0 to 1 and a step of 0.05, and it
        // includes a file two folders up that declares SCAN. The category "crt" comes from the
        // folder the preset is in.
        Write("repo/shaders/crt/look.slangp", "shaders = 1\nshader0 = \"shaders/look.slang\"\nGLOW = 0.5\n");
        Write("repo/shaders/crt/shaders/look.slang", "#version 450\n#include \"../../include/common.inc\"\n"
            + "#pragma parameter GLOW \"Glow strength\" 0.2 0.0 1.0 0.05\n");
        Write("repo/shaders/include/common.inc", "#pragma parameter SCAN \"Scanlines\" 1.0 0.0 1.0 1.0\n");
        ShaderManager.ConfigureRepository(Path.Combine(_root, "repo", "shaders"), "");
        ShaderRepository repository = ShaderManager.Repository;
        repository.EnsureLoaded();
        WaitFor(() => !repository.Busy);
        CatalogEntry entry = Assert.Single(repository.Entries);
        Assert.Equal("crt", entry.Category);

        repository.Install(entry);
        // The wait needs both conditions: no install in progress for the entry, and a recorded
        // install result.
        WaitFor(() => repository.Progress(entry) is null && repository.LastInstall is not null);
        Assert.Null(repository.LastInstall!.Error);
        Assert.True(repository.IsInstalled(entry));
        Assert.Contains(ShaderManager.Library.Presets, p => p.Relative == repository.LocalRelative(entry));

        ShaderManager.Apply(repository.LocalRelative(entry));
        Assert.Null(PostFx.Error);
        Assert.Equal(["SCAN", "GLOW"], PostFx.Parameters.Select(p => p.Name));
        SlangParameter glow = PostFx.Parameters[1];
        // The value set in the preset (0.5) overrides the shader's own default (0.2).
        Assert.Equal(0.5f, glow.Value);
        ShaderManager.SetParam(glow, 0.8f);
        ShaderManager.Reload();
        Assert.Equal(0.8f, PostFx.Parameters[1].Value);
        // The value is kept in the settings for the next start.
        Settings.Load();
        // After the settings are reloaded from disk, applying the preset again restores the saved
        // 0.8 rather than the preset's 0.5.
        ShaderManager.Apply(repository.LocalRelative(entry));
        Assert.Equal(0.8f, PostFx.Parameters[1].Value);
        // Resetting goes back to the preset's value, 0.5, not to the shader default of 0.2.
        ShaderManager.ResetParams();
        Assert.Equal(0.5f, PostFx.Parameters[1].Value);
        ShaderManager.Apply("");
    }

    [Fact]
    public void PresetNamingAMissingShaderFailsToInstall()
    {
        // No missing.slang is ever written, so the install must report an error and leave the
        // entry uninstalled.
        Write("repo/shaders/broken.slangp", "shaders = 1\nshader0 = missing.slang\n");
        ShaderManager.ConfigureRepository(Path.Combine(_root, "repo", "shaders"), "");
        ShaderRepository repository = ShaderManager.Repository;
        repository.Refresh();
        WaitFor(() => !repository.Busy);
        CatalogEntry entry = Assert.Single(repository.Entries);
        repository.Install(entry);
        // LastInstall is matched by the name "broken", which comes from the preset's file name
        // without its extension.
        WaitFor(() => repository.Progress(entry) is null && repository.LastInstall?.Name == "broken");
        Assert.NotNull(repository.LastInstall!.Error);
        Assert.False(repository.IsInstalled(entry));
    }

    [Fact]
    public void AudioLevelsReachTheSpuSavedAndFromTheAudioPage()
    {
        // The settings file is written before Load, so both levels come from disk: Spu 0.25
        // becomes VoiceGain and Xa 0.5 becomes XaGain.
        Write("settings.json", """{ "System": { "Audio": { "Spu": 0.25, "Xa": 0.5 } } }""");
        Settings.Load();
        Spu spu = Runtime.Spu!;
        Assert.Equal((0.25f, 0.5f), (spu.VoiceGain, spu.XaGain));

        Settings.System.Audio.Spu = 0.75f;
        // Changing the setting alone is not asserted; AudioPage.Apply is what carries 0.75 to the
        // SPU's VoiceGain.
        AudioPage.Apply();
        Assert.Equal(0.75f, spu.VoiceGain);
    }

    [Fact]
    public void ShownFramesAreWeighedBetweenTheGameFramesAndHeldWhenTheGameStalls()
    {
        // The display area is saved first so that the finally block can restore it even if an
        // assertion fails.
        var shown = Runtime.Gpu.DisplayArea;
        // This Record runs before Reset, so the statistics below count only the two flips that
        // follow.
        Interp.Record(1 / 60.0, 60, true);
        InterpStats stats = Interp.Backend!.Stats;
        stats.Reset();
        try
        {
            // The game publishes a frame each time it flips its display buffer.
            Runtime.Gpu.DisplayArea = shown with { Y = shown.Y + 240 };
            Interp.Record(1 / 60.0, 60, true);
            Thread.Sleep(300);
            Runtime.Gpu.DisplayArea = shown;
            Interp.Record(1 / 60.0, 60, true);
            Thread.Sleep(10);
            // This Record comes 10 ms after the second flip, so it falls between two game frames
            // and gets a weight strictly between 0 and 1.
            Interp.Record(1 / 60.0, 60, true);
            Assert.Equal(2, stats.Published);
            Assert.Equal(InterpSkip.None, stats.LastSkip);
            Assert.InRange(stats.FrameWeight.Last, 0.01f, 0.99f);

            // The display area has not changed for 1.5 s, so the next Record counts the game as
            // stalled and holds the last frame at full weight 1.
            Thread.Sleep(1500);
            Interp.Record(1 / 60.0, 60, true);
            Assert.Equal(InterpSkip.Stalled, stats.LastSkip);
            Assert.Equal(1f, stats.FrameWeight.Last);
        }
        finally
        {
            Runtime.Gpu.DisplayArea = shown;
        }
    }
}
