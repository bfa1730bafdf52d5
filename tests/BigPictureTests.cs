/*
 * Drives the big-picture shell through real ImGui frames without a window, feeding keyboard and
 * gamepad events and checking where navigation focus, the session and the stored options end up.
 * The first two tests join MenuInput, HintChannel, ShellSession, ShellNavigation, BigPictureShell
 * and BackRouter by hand. Every frame runs in a fixed order: events are fed, a frame starts, input
 * is tracked, the back router updates, and the shell draws only while the session is open.
 * SettingsPages, PopupManager and Ui.Components are static, so tests register a temporary page or
 * popup and take it away again in finally blocks.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Xunit;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Host;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using ZalriVel.UI.BigPicture.Components;
using ZalriVel.UI.BigPicture.Components.Widgets;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Session;
using ZalriVel.UI.BigPicture.Shell;
using ZalriVel.UI.BigPicture.Style;
using ZalriVel.UI.BigPicture.Tabs;

namespace Tests;

/// <summary>
/// The "Runtime" collection makes xUnit run these tests one after another with the other classes in
/// it, so they never share the static UI and settings state at the same time.
/// </summary>
[Collection("Runtime")]
public class BigPictureTests
{
    [SkippableFact]
    public unsafe void KeysAndPadWalkTheShellInAndBackOut()
    {
        // On any other architecture the test is reported as skipped, not failed.
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        // A throwaway page gives the Settings tab something to enter, so focus can move from the
        // rail to the pages and then to the content; it is removed in the finally block.
        SettingsPages.Page("bp_test", "settings.title", -200).Add("row", () => Ui.Text("row"));

        ImGuiNET.ImGui.CreateContext();
        try
        {
            var io = ImGuiNET.ImGui.GetIO();
            // With no ini file name, ImGui neither reads nor saves window layout, so every run
            // starts from the same state.
            io.NativePtr->IniFilename = null;
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            // Tells ImGui that gamepad input is available, so it takes gamepad navigation events
            // into account.
            io.BackendFlags |= ImGuiNET.ImGuiBackendFlags.HasGamepad;
            // Building the font atlas is needed before NewFrame, which fails on an atlas that has
            // not been built.
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);

            // The shell's parts, joined as the big-picture interface joins them.
            var input = new MenuInput();
            var hints = new HintChannel();
            var session = new ShellSession(input);
            var navigation = new ShellNavigation(new ShellTabs(), input, session.Resume);
            var shell = new BigPictureShell(navigation, input, hints);
            var back = new BackRouter(session, navigation, input);
            // Every opening of the session resets navigation, which is why the first check after
            // opening expects the Resume tab.
            session.Opened += navigation.Reset;
            Ui.Components = new BigPictureComponents(new WidgetSet(input, hints));

            // Events are fed before NewFrame so ImGui sees them in this frame; Track runs before
            // the back router and the shell so both read this frame's input.
            void Frame(Action feed)
            {
                feed();
                ImGuiNET.ImGui.NewFrame();
                input.Track(default);
                back.Update();
                if (session.IsOpen)
                    shell.Draw();
                ImGuiNET.ImGui.Render();
            }
            // A press spans two frames, down and then up, so the key is seen held for one full
            // frame before its release.
            void Key(ImGuiNET.ImGuiKey key)
            {
                Frame(() => io.AddKeyEvent(key, true));
                Frame(() => io.AddKeyEvent(key, false));
            }
            void Pad(MenuPadState pad)
            {
                Frame(() => PadFeed.Feed(pad, true));
                Frame(PadFeed.Release);
            }

            // With the session closed, Escape opens it.
            Key(ImGuiNET.ImGuiKey.Escape);
            Assert.True(session.IsOpen);
            Assert.Equal(ShellTabs.Resume, navigation.Current.Id);

            // On the rail, pad Down moves from Resume to the next tab, Settings, and focus stays
            // on the rail.
            Pad(new MenuPadState { Down = true });
            Assert.Equal(ShellTabs.Settings, navigation.Current.Id);
            Assert.Equal(ShellFocus.Rail, navigation.Focus.Area);

            // Each Enter steps focus one level inward: rail, then pages, then content.
            Key(ImGuiNET.ImGuiKey.Enter);
            Assert.Equal(ShellFocus.Pages, navigation.Focus.Area);
            Key(ImGuiNET.ImGuiKey.Enter);
            Assert.Equal(ShellFocus.Content, navigation.Focus.Area);

            // Going back is the reverse: pad Back or Escape steps one level outward, and only an
            // Escape pressed while on the rail closes the session.
            Pad(new MenuPadState { Back = true });
            Assert.Equal(ShellFocus.Pages, navigation.Focus.Area);
            Key(ImGuiNET.ImGuiKey.Escape);
            Assert.Equal(ShellFocus.Rail, navigation.Focus.Area);
            Assert.True(session.IsOpen);
            Key(ImGuiNET.ImGuiKey.Escape);
            Assert.False(session.IsOpen);
        }
        finally
        {
            SettingsPages.Remove("bp_test");
            ImGuiNET.ImGui.DestroyContext();
        }
    }

    [SkippableFact]
    public void ArrowsAndEnterChangeAnOptionOnASettingsPageInsideTheShell()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        // Both options start false, so the final checks show which toggle the Enter reached.
        var first = Options.Bool("bp_test.first", false);
        var second = Options.Bool("bp_test.second", false);
        SettingsPages.Page("bp_test", "settings.title", -200)
            .Add("first", () => SettingsWidgets.Toggle(first, "settings.interface.show_fps"))
            .Add("second", () => SettingsWidgets.Toggle(second, "settings.audio.mute"));
        using var imgui = new UiTests.HeadlessImGui();
        var input = new MenuInput();
        var hints = new HintChannel();
        var session = new ShellSession(input);
        var navigation = new ShellNavigation(new ShellTabs(), input, session.Resume);
        var shell = new BigPictureShell(navigation, input, hints);
        var back = new BackRouter(session, navigation, input);
        var profile = new HostProfile(new BigPicturePopupStyle(input));
        session.Opened += navigation.Reset;
        Ui.Components = new BigPictureComponents(new WidgetSet(input, hints));
        try
        {
            // Each key goes down and up over two frames, with the shell's style applied as the interface applies it.
            foreach (var key in new[] { ImGuiNET.ImGuiKey.Escape, ImGuiNET.ImGuiKey.DownArrow, ImGuiNET.ImGuiKey.Enter,
                ImGuiNET.ImGuiKey.Enter, ImGuiNET.ImGuiKey.DownArrow, ImGuiNET.ImGuiKey.DownArrow, ImGuiNET.ImGuiKey.Enter })
                foreach (bool down in new[] { true, false })
                {
                    ImGuiNET.ImGui.GetIO().AddKeyEvent(key, down);
                    // The style follows whether the session is open in this frame, so drawing
                    // happens under the style the shell would get.
                    profile.ApplyStyle(session.IsOpen);
                    imgui.Frame(() =>
                    {
                        input.Track(default);
                        back.Update();
                        if (session.IsOpen)
                            shell.Draw();
                    });
                }

            Assert.Equal(ShellFocus.Content, navigation.Focus.Area);
            Assert.False(first.Value);
            Assert.True(second.Value);
        }
        finally
        {
            // The closed-shell style is put back so later tests do not draw with the shell's
            // style.
            profile.ApplyStyle(false);
            SettingsPages.Remove("bp_test");
        }
    }

    [SkippableFact]
    public void ArrowsAndEnterAnswerTheFirstBootPromptWithTheShellClosed()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        using var imgui = new UiTests.HeadlessImGui();
        var input = new MenuInput();
        var primer = new PopupPrimer(input);
        var profile = new HostProfile(new BigPicturePopupStyle(input));
        Ui.Components = new BigPictureComponents(new WidgetSet(input, new HintChannel()));
        // The prompt is registered with the popup manager here and removed again by Shutdown in
        // the finally block.
        PopupManager.Register(new BigPictureAskPopup());
        try
        {
            // Frames run as the interface runs them with the shell closed: two idle keys raise the prompt and
            // lay it out, then the right arrow moves from "use" to "keep" and Enter answers.
            foreach (var key in new[] { ImGuiNET.ImGuiKey.None, ImGuiNET.ImGuiKey.None, ImGuiNET.ImGuiKey.RightArrow, ImGuiNET.ImGuiKey.Enter })
                foreach (bool down in new[] { true, false })
                {
                    ImGuiNET.ImGui.GetIO().AddKeyEvent(key, down);
                    profile.ApplyStyle(false);
                    imgui.Frame(() =>
                    {
                        primer.Update();
                        PopupManager.Draw();
                        Onboarding.AskOnce();
                    });
                }

            // Answering the prompt records that it was asked, and choosing "keep" leaves the
            // big-picture option off.
            Assert.True(BigPictureOptions.Asked.Value);
            Assert.False(BigPictureOptions.Enabled.Value);
        }
        finally
        {
            profile.ApplyStyle(false);
            PopupManager.Shutdown();
        }
    }

    [SkippableFact]
    public unsafe void EscapeOpensTheShellAboveTheDockThatHoldsTheGame()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        // Marks the first-boot prompt as already answered, as the previous test's answer does, so
        // the Escape below reaches the shell.
        BigPictureOptions.Asked.Value = true;
        BigPictureOptions.HintSeen.Value = true;

        ImGuiNET.ImGui.CreateContext();
        try
        {
            var io = ImGuiNET.ImGui.GetIO();
            io.NativePtr->IniFilename = null;
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            // Docking is switched on because the interface places the game's picture in a dock.
            io.ConfigFlags |= ImGuiNET.ImGuiConfigFlags.DockingEnable;
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
            var ui = new BigPictureInterface();
            Ui.Components = new BigPictureComponents(new WidgetSet(new MenuInput(), new HintChannel()));

            // The pointer rests on the shell's rail, where the dock (the game's picture) lies too.
            io.AddMousePosEvent(100, 400);
            // Escape goes down in frame 1 and up in frame 2; the frames after that let the shell
            // open and lay itself out.
            for (int frame = 0; frame < 5; frame++)
            {
                if (frame == 1) io.AddKeyEvent(ImGuiNET.ImGuiKey.Escape, true);
                if (frame == 2) io.AddKeyEvent(ImGuiNET.ImGuiKey.Escape, false);
                ImGuiNET.ImGui.NewFrame();
                ui.Draw();
                ImGuiNET.ImGui.Render();
            }

            // The window under the pointer is the shell's, not the dock's: the shell is in front.
            ImGuiNET.ImGui.NewFrame();
            ui.Draw();
            // Calling Begin with the name of a window that already exists in this frame adds to
            // that same window, so the hover check below asks about the shell's window, including
            // its child windows.
            ImGuiNET.ImGui.Begin("##bp-shell");
            bool shellHovered = ImGuiNET.ImGui.IsWindowHovered(ImGuiNET.ImGuiHoveredFlags.ChildWindows);
            ImGuiNET.ImGui.End();
            ImGuiNET.ImGui.Render();
            Assert.True(shellHovered);
        }
        finally
        {
            ImGuiNET.ImGui.DestroyContext();
        }
    }
}
