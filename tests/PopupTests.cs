using System.Diagnostics;
using System.Numerics;
using System.Runtime.InteropServices;
using Xunit;
using ZalriVel.Runtime.Config;
using ZalriVel.UI;

namespace Tests
{

    /// <summary>The disc picker and the quit prompt, drawn in a headless ImGui context.</summary>
    [Collection("Runtime")]
    public sealed class PopupTests
    {
        [SkippableFact]
        public void DiscPickerTakesOnlyAValidImageAndTheBootGoesOn()
        {
            Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
            string dir = TestSettings.UseTempFolder();
            string bad = DiscImage.Write(Path.Combine(dir, "bad"), new Dictionary<string, byte[]> { ["OTHER.BIN"] = new byte[16] });
            string good = DiscImage.Write(Path.Combine(dir, "good"), new Dictionary<string, byte[]> { [ZalriVel.Runtime.Runtime.ExecutableName] = new byte[16] });

            using var imgui = new HeadlessImGui();
            PopupManager.Register(new DiscPickerPopup());
            DiscPickerPopup.Ask("no disc");
            imgui.Frame(PopupManager.Draw);
            var boot = Task.Run(ZalriVel.Runtime.Runtime.WaitForValidDisc);

            var picker = PopupManager.Get<DiscPickerPopup>()!;
            Assert.False(picker.Choose(bad));
            imgui.Frame(PopupManager.Draw);
            Assert.True(picker.IsOpen);
            Assert.Null(Settings.System.DiscPath);
            Assert.False(boot.Wait(300));

            Assert.True(picker.Choose(good));
            imgui.Frame(PopupManager.Draw);
            Assert.False(picker.IsOpen);
            Assert.True(boot.Wait(5000));
            // Saved, so the next start boots it too.
            Settings.Load();
            Assert.Equal(good, Settings.System.DiscPath);
        }

        [SkippableFact]
        public void QuitPromptConfirmEndsTheProgram()
        {
            Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
            // The confirmed prompt ends the process it runs in, so it runs in a process of its own:
            // this assembly started again with the hook below.
            string dir = Directory.CreateTempSubdirectory("popups-").FullName;
            string assembly = typeof(PopupTests).Assembly.Location;
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            start.ArgumentList.Add("exec");
            start.ArgumentList.Add(assembly);
            start.Environment["DOTNET_STARTUP_HOOKS"] = assembly;
            start.Environment["ZALRIVEL_CONFIG_DIR"] = dir;
            start.Environment[global::StartupHook.Variable] = "1";

            using var child = Process.Start(start)!;
            string output = child.StandardOutput.ReadToEnd();
            Assert.True(child.WaitForExit(60_000));

            // "asked" shows the prompt was up; no "survived" and code 0 show its confirm ended the program.
            Assert.Equal("asked", output.Trim());
            Assert.Equal(0, child.ExitCode);
        }
    }

    /// <summary>An ImGui context with no window: a display size and a built font atlas, enough to lay out frames.</summary>
    internal sealed class HeadlessImGui : IDisposable
    {
        private readonly IntPtr _context;

        public HeadlessImGui()
        {
            _context = ImGuiNET.ImGui.CreateContext();
            ImGuiNET.ImGui.SetCurrentContext(_context);
            var io = ImGuiNET.ImGui.GetIO();
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            io.ConfigFlags |= ImGuiNET.ImGuiConfigFlags.NavEnableKeyboard;
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
            Ui.Components = new ClassicComponents();
        }

        /// <summary>One frame: <paramref name="draw"/> between NewFrame and Render.</summary>
        public void Frame(Action draw)
        {
            ImGuiNET.ImGui.NewFrame();
            draw();
            ImGuiNET.ImGui.Render();
        }

        public void Dispose()
        {
            PopupManager.Shutdown();
            ImGuiNET.ImGui.DestroyContext(_context);
        }
    }
}

/// <summary>Runs in the child process of <see cref="Tests.PopupTests.QuitPromptConfirmEndsTheProgram"/>, before its Main;
/// the runtime looks for it by this name, outside any namespace.</summary>
internal static class StartupHook
{
    public const string Variable = "ZALRIVEL_QUIT_PROMPT_TEST";

    public static void Initialize()
    {
        if (Environment.GetEnvironmentVariable(Variable) != "1") return;

        using var imgui = new Tests.HeadlessImGui();
        PopupManager.Register(new ConfirmPopup());
        QuitPrompt.Ask();
        imgui.Frame(PopupManager.Draw);
        if (PopupManager.Get<ConfirmPopup>()?.IsOpen != true) Environment.Exit(2);
        Console.WriteLine("asked");
        Console.Out.Flush();

        // Keyboard navigation starts on the prompt's first button, its confirm: the left arrow
        // shows the navigation cursor there (nothing is further left) and Space presses it.
        var io = ImGuiNET.ImGui.GetIO();
        foreach (var key in new[] { ImGuiNET.ImGuiKey.LeftArrow, ImGuiNET.ImGuiKey.Space })
        {
            io.AddKeyEvent(key, true);
            imgui.Frame(PopupManager.Draw);
            io.AddKeyEvent(key, false);
            imgui.Frame(PopupManager.Draw);
        }
        Console.WriteLine("survived");
        Environment.Exit(3);
    }
}
