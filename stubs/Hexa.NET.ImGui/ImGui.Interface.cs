// Stand-in for Hexa.NET.ImGui: the members the interface framework (popups, layout, menu bar, fonts) calls, handed on to ImGui.NET 1.89.1.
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

    /// <summary>A new font configuration with ImGui's defaults; the caller destroys it.</summary>
    public static ImFontConfigPtr ImFontConfig() => new(ImGuiNET.ImGuiNative.ImFontConfig_ImFontConfig());

    public static string SaveIniSettingsToMemory() => ImGuiNET.ImGui.SaveIniSettingsToMemory();

    public static void SetMouseCursor(ImGuiMouseCursor cursorType) => ImGuiNET.ImGui.SetMouseCursor((ImGuiNET.ImGuiMouseCursor)cursorType);
}

public readonly unsafe partial struct ImGuiIOPtr
{
    public ref float Framerate => ref _p.Framerate;
}

public readonly unsafe struct ImFontConfigPtr
{
    private readonly ImGuiNET.ImFontConfigPtr _p;

    public ImFontConfigPtr(ImGuiNET.ImFontConfig* p) => _p = new ImGuiNET.ImFontConfigPtr(p);

    public static implicit operator ImGuiNET.ImFontConfigPtr(ImFontConfigPtr p) => p._p;

    public ref float SizePixels => ref _p.SizePixels;

    public void Destroy() => _p.Destroy();
}

public readonly unsafe partial struct ImFontAtlasPtr
{
    public ImFontPtr AddFontDefault(ImFontConfigPtr config) => _p.AddFontDefault(config);
}
