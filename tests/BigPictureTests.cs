using System.Numerics;
using System.Runtime.InteropServices;
using Xunit;
using ZalriVel.Runtime.Host;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture.Components;
using ZalriVel.UI.BigPicture.Components.Widgets;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Session;
using ZalriVel.UI.BigPicture.Shell;
using ZalriVel.UI.BigPicture.Tabs;

namespace Tests;

[Collection("Runtime")]
public class BigPictureTests
{
    [SkippableFact]
    public unsafe void KeysAndPadWalkTheShellInAndBackOut()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64);
        TestSettings.UseTempFolder();
        SettingsPages.Page("bp_test", "settings.title", -200).Add("row", () => Ui.Text("row"));

        ImGuiNET.ImGui.CreateContext();
        try
        {
            var io = ImGuiNET.ImGui.GetIO();
            io.NativePtr->IniFilename = null;
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            io.BackendFlags |= ImGuiNET.ImGuiBackendFlags.HasGamepad;
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);

            // The shell's parts, joined as the big-picture interface joins them.
            var input = new MenuInput();
            var hints = new HintChannel();
            var session = new ShellSession(input);
            var navigation = new ShellNavigation(new ShellTabs(), input, session.Resume);
            var shell = new BigPictureShell(navigation, input, hints);
            var back = new BackRouter(session, navigation, input);
            session.Opened += navigation.Reset;
            Ui.Components = new BigPictureComponents(new WidgetSet(input, hints));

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

            Key(ImGuiNET.ImGuiKey.Escape);
            Assert.True(session.IsOpen);
            Assert.Equal(ShellTabs.Resume, navigation.Current.Id);

            Pad(new MenuPadState { Down = true });
            Assert.Equal(ShellTabs.Settings, navigation.Current.Id);
            Assert.Equal(ShellFocus.Rail, navigation.Focus.Area);

            Key(ImGuiNET.ImGuiKey.Enter);
            Assert.Equal(ShellFocus.Pages, navigation.Focus.Area);
            Key(ImGuiNET.ImGuiKey.Enter);
            Assert.Equal(ShellFocus.Content, navigation.Focus.Area);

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
}
