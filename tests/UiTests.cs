/*
 * Drives the settings popup, the popup stack, the hub's localized labels and the toasts through a
 * windowless ImGui context defined in this class. Input is fed one event per frame, and the
 * results are read from options, the settings file and the popup state. Each drawing test points
 * the settings at a temporary folder, registers its popups, and calls PopupManager.Shutdown in a
 * finally block, so registrations don't carry over into later tests of the collection. The tests
 * that draw are skipped on any architecture other than x64.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Xunit;
using ZalriVel.Runtime.Config;
using ZalriVel.UI;

namespace Tests;

[Collection("Runtime")]
public class UiTests
{
    /// <summary>An ImGui context with a built font atlas and a screen, drawn frame by frame without a window.</summary>
    internal sealed unsafe class HeadlessImGui : IDisposable
    {
        public HeadlessImGui()
        {
            ImGuiNET.ImGui.CreateContext();
            var io = ImGuiNET.ImGui.GetIO();
            // A null ini file name stops ImGui from reading or writing a window layout file during
            // the test.
            io.NativePtr->IniFilename = null;
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            // The fonts are added before GetTexDataAsRGBA32 builds the atlas, and the atlas must
            // be built before NewFrame can run.
            FontSet.Load();
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
        }

        public void Frame(Action draw)
        {
            ImGuiNET.ImGui.NewFrame();
            draw();
            ImGuiNET.ImGui.Render();
        }

        /// <summary>
        /// DestroyContext without an argument destroys whichever context is current.
        /// </summary>
        public void Dispose() => ImGuiNET.ImGui.DestroyContext();
    }

    [SkippableFact]
    public void SettingsPopupPageChangesAnOptionWhenClicked()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        var option = Options.Bool("ui_test.toggle", false);
        var at = Vector2.Zero;
        // Each time the item is drawn, it records its screen position in at, so the test knows
        // where to put the mouse over the checkbox.
        SettingsPages.Page("ui_test", "settings.title", -100).Add("toggle", () =>
        {
            at = Hexa.NET.ImGui.ImGui.GetCursorScreenPos();
            SettingsWidgets.Toggle(option, "settings.interface.show_fps");
        });
        PopupManager.Register(new SettingsPopup());
        using var imgui = new HeadlessImGui();
        try
        {
            SettingsPages.Open("ui_test");
            imgui.Frame(PopupManager.Draw);
            imgui.Frame(PopupManager.Draw);
            Assert.True(PopupManager.Get<SettingsPopup>()!.IsOpen);
            Assert.NotEqual(Vector2.Zero, at);

            // Hover the checkbox, press, release: ImGui takes one input change a frame.
            var io = ImGuiNET.ImGui.GetIO();
            // Puts the mouse 4 pixels right of and below the checkbox's top-left corner, so the
            // pointer lands inside it.
            io.AddMousePosEvent(at.X + 4, at.Y + 4);
            imgui.Frame(PopupManager.Draw);
            io.AddMouseButtonEvent(0, true);
            imgui.Frame(PopupManager.Draw);
            io.AddMouseButtonEvent(0, false);
            imgui.Frame(PopupManager.Draw);

            Assert.True(option.Value);
            // The change is written to the settings file at once, with no separate save step.
            Assert.Contains("\"ui_test.toggle\": true", File.ReadAllText(Settings.FilePath));
            Assert.True(PopupManager.AnyOpen);
        }
        finally
        {
            // Both the popup registration and the test page are undone, so later tests don't see
            // them.
            PopupManager.Shutdown();
            SettingsPages.Remove("ui_test");
        }
    }

    private sealed class StuckPopup : Popup
    {
        protected override string TitleKey => "ui_test.stuck";
        /// <summary>
        /// Not closable, so CloseTop has to leave this popup open.
        /// </summary>
        protected override bool Closable => false;
        protected override void DrawContent() => ImGuiNET.ImGui.TextUnformatted("stuck");
    }

    [SkippableFact]
    public void BackClosesOnlyTheTopPopupAndNotOneThatMustBeAnswered()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        PopupManager.Register(new SettingsPopup());
        PopupManager.Register(new StuckPopup());
        using var imgui = new HeadlessImGui();
        try
        {
            PopupManager.Open<StuckPopup>();
            imgui.Frame(PopupManager.Draw);
            PopupManager.Open<SettingsPopup>();
            imgui.Frame(PopupManager.Draw);

            // The settings popup was opened last, so it is on top and closes, and CloseTop returns
            // true.
            Assert.True(PopupManager.CloseTop());
            imgui.Frame(PopupManager.Draw);
            Assert.False(PopupManager.Get<SettingsPopup>()!.IsOpen);
            Assert.True(PopupManager.Get<StuckPopup>()!.IsOpen);

            // Only the non-closable popup is left, so CloseTop returns false and the popup stays
            // open.
            Assert.False(PopupManager.CloseTop());
            imgui.Frame(PopupManager.Draw);
            Assert.True(PopupManager.AnyOpen);
        }
        finally
        {
            PopupManager.Shutdown();
        }
    }

    [Fact]
    public void TheHubNamesItsModTypeInTheInterfacesLanguage()
    {
        // The hub's cards show each entry's type by the label key the runtime gives it.
        string key = ZalriVel.Runtime.Hub.ModHub.FindType("mod")!.LabelKey;
        // The translation differing from the key shows that the interface's language has an entry
        // for the label.
        Assert.NotEqual(key, Localization.T(key));
    }

    [SkippableFact]
    public void ToastsDrawTheirIconMarkupOnceAFrame()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        var resolver = InlineIcons.Resolver;
        int drawn = 0;
        InlineIcons.Resolver = name => name == "ui_test" ? new InlineIcon(size => size, (_, _, _, _) => drawn++) : null;
        using var imgui = new HeadlessImGui();
        try
        {
            // The game's picture and the big-picture shell both draw the toasts in a frame.
            imgui.Frame(() => ToastNotifications.ShowText("Menu", "Press [[ui_test]] to open the menu.", null, 0.05f));
            // Drawing the toasts twice in the same frame must still draw the icon only once.
            imgui.Frame(() => { ToastNotifications.Draw(); ToastNotifications.Draw(); });
            Assert.Equal(1, drawn);
        }
        finally
        {
            InlineIcons.Resolver = resolver;
            // The original resolver is restored first, and then four more frames of toasts are
            // drawn before the context is disposed.
            for (int i = 0; i < 4; i++) imgui.Frame(ToastNotifications.Draw);
        }
    }
}
