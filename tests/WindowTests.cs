/*
 * Checks that ImGuiController works against a real GLFW window. One test renders a frame and
 * inspects ImGui's draw data and the GL error state, and the other passes text both ways between
 * ImGui's clipboard and the window keyboard's clipboard.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Hexa.NET.ImGui;
using Silk.NET.Input;
using Silk.NET.Maths;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;
using Xunit;
using ZalriVel.UI;

namespace Tests;

// ImGui's context is process-wide, so this runs apart from other tests.
[Collection("Runtime")]
public class WindowTests
{
    /// <summary>
    /// Skips rather than fails on machines that cannot host a window.
    /// </summary>
    private static IWindow OpenWindow()
    {
        Skip.IfNot(RuntimeInformation.OSArchitecture == Architecture.X64, "ImGui's native library is x64 only");
        Skip.If(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")), "no display");
        try
        {
            return Window.Create(WindowOptions.Default with { Size = new Vector2D<int>(640, 480), Title = "test" });
        }
        catch (Exception e) when (e is InvalidOperationException or DllNotFoundException)
        {
            // A missing native library or failed window creation marks the test skipped, not
            // failed.
            throw new SkipException("no GLFW window: " + e.Message);
        }
    }

    [SkippableFact]
    public void ImGuiFrameDrawsInTheWindow()
    {
        using (var window = OpenWindow())
        {
            var gl = GL.GetApi(window);
            using var input = window.CreateInput();
            using var controller = new ImGuiController(gl, window, input);

            // Update with a 1/60 s step opens the frame, so it must come before Begin.
            controller.Update(1f / 60f);
            // A window with no size is hidden on its first frame while it measures itself.
            ImGui.SetNextWindowSize(new Vector2(200, 100));
            ImGui.Begin("Window test");
            ImGui.TextUnformatted("a frame");
            ImGui.End();
            controller.Render();

            var data = ImGuiNET.ImGui.GetDrawData();
            // Nonzero counts show the text produced geometry in the rendered frame.
            Assert.True(data.CmdListsCount > 0);
            Assert.True(data.TotalIdxCount > 0);
            // Reports any failed GL call left over from Render.
            Assert.Equal(GLEnum.NoError, gl.GetError());
        }
    }

    // The crash popup's "Copy details" must reach the desktop's clipboard, and a paste must read it.
    [SkippableFact]
    public void ImGuiCopiesThroughTheWindowsClipboard()
    {
        using var window = OpenWindow();
        using var input = window.CreateInput();
        using var controller = new ImGuiController(GL.GetApi(window), window, input);

        ImGui.SetClipboardText("crash details");
        // Index 0 requires the window to expose at least one keyboard.
        Assert.Equal("crash details", input.Keyboards[0].ClipboardText);
        input.Keyboards[0].ClipboardText = "pasted";
        Assert.Equal("pasted", ImGuiNET.ImGui.GetClipboardText());
    }
}
