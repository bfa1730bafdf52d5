// Stand-in for Hexa.NET.ImGui: the members the interface framework (popups, layout, menu bar) calls, handed on to ImGui.NET 1.89.1.
using System.Numerics;
using System.Text;

namespace Hexa.NET.ImGui;

public static unsafe partial class ImGui
{
    /// <summary>A modal popup without a close button.</summary>
    public static bool BeginPopupModal(string name, ImGuiWindowFlags flags)
    {
        var bytes = Encoding.UTF8.GetBytes(name + "\0");
        fixed (byte* p = bytes)
            return ImGuiNET.ImGuiNative.igBeginPopupModal(p, null, (ImGuiNET.ImGuiWindowFlags)flags) != 0;
    }

    public static string SaveIniSettingsToMemory() => ImGuiNET.ImGui.SaveIniSettingsToMemory();

    public static void SetMouseCursor(ImGuiMouseCursor cursorType) => ImGuiNET.ImGui.SetMouseCursor((ImGuiNET.ImGuiMouseCursor)cursorType);
}

public readonly unsafe partial struct ImGuiIOPtr
{
    public ref float Framerate => ref _p.Framerate;
}
