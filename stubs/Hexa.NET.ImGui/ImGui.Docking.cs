// Stand-in for Hexa.NET.ImGui: the docking query the output panel calls, handed on to ImGui.NET 1.89.1.
namespace Hexa.NET.ImGui;

public static unsafe partial class ImGui
{
    public static bool IsWindowDocked() => ImGuiNET.ImGui.IsWindowDocked();
}
