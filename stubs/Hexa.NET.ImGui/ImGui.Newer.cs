// Stand-in for Hexa.NET.ImGui: the calls of a newer Dear ImGui than ImGui.NET 1.89.1 carries, each in its nearest 1.89.1 form.
using System.Numerics;
using System.Runtime.InteropServices;

namespace Hexa.NET.ImGui;

public static unsafe partial class ImGui
{
    [DllImport("cimgui", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint igGetItemID();

    /// <summary>The ID of the last item (exported by the native library, not wrapped by ImGui.NET).</summary>
    public static uint GetItemID() => igGetItemID();

    /// <summary>Child flags are 1.89.1's border flag and window flags.</summary>
    public static bool BeginChild(string strId, Vector2 size, ImGuiChildFlags childFlags)
        => BeginChild(strId, size, childFlags, ImGuiWindowFlags.None);

    public static bool BeginChild(string strId, Vector2 size, ImGuiChildFlags childFlags, ImGuiWindowFlags windowFlags)
    {
        var flags = (ImGuiNET.ImGuiWindowFlags)windowFlags;
        if ((childFlags & ImGuiChildFlags.AlwaysUseWindowPadding) != 0)
            flags |= ImGuiNET.ImGuiWindowFlags.AlwaysUseWindowPadding;
        if ((childFlags & ImGuiChildFlags.NavFlattened) != 0)
            flags |= ImGuiNET.ImGuiWindowFlags.NavFlattened;
        return ImGuiNET.ImGui.BeginChild(strId, size, (childFlags & ImGuiChildFlags.Borders) != 0, flags);
    }

    /// <summary>The label, then a separator line over the rest of the row.</summary>
    public static void SeparatorText(string label)
    {
        ImGuiNET.ImGui.TextUnformatted(label);
        var min = ImGuiNET.ImGui.GetItemRectMin();
        var max = ImGuiNET.ImGui.GetItemRectMax();
        float y = MathF.Round((min.Y + max.Y) * 0.5f);
        float from = max.X + ImGuiNET.ImGui.GetStyle().ItemSpacing.X;
        float to = ImGuiNET.ImGui.GetWindowPos().X + ImGuiNET.ImGui.GetWindowContentRegionMax().X;
        if (to > from)
            ImGuiNET.ImGui.GetWindowDrawList().AddLine(new Vector2(from, y), new Vector2(to, y),
                ImGuiNET.ImGui.GetColorU32(ImGuiNET.ImGuiCol.Separator));
    }

    /// <summary>
    /// 1.89.1 has no setter for the nav cursor: it shows the cursor by itself on keyboard and
    /// gamepad navigation and hides it on mouse use, which is what the callers switch.
    /// </summary>
    public static void SetNavCursorVisible(bool visible)
    {
    }

    private static int _enterFrame = -1;

    /// <summary>
    /// Newer versions press a button under keyboard navigation with Enter as with Space; 1.89.1 only with Space.
    /// As there, the press goes to the item focused when it came: the first focused one drawn, not one that
    /// takes the focus later in the frame.
    /// </summary>
    public static bool InvisibleButton(string strId, Vector2 size, ImGuiButtonFlags flags)
    {
        if (ImGuiNET.ImGui.InvisibleButton(strId, size, (ImGuiNET.ImGuiButtonFlags)flags))
            return true;
        if ((ImGuiNET.ImGui.GetIO().ConfigFlags & ImGuiNET.ImGuiConfigFlags.NavEnableKeyboard) == 0
            || !ImGuiNET.ImGui.IsItemFocused() || !ImGuiNET.ImGui.IsKeyPressed(ImGuiNET.ImGuiKey.Enter, false)
            || _enterFrame == ImGuiNET.ImGui.GetFrameCount())
            return false;
        _enterFrame = ImGuiNET.ImGui.GetFrameCount();
        return true;
    }

    /// <summary>A new list clipper; the caller destroys it.</summary>
    public static ImGuiListClipperPtr ImGuiListClipper()
        => new ImGuiNET.ImGuiListClipperPtr(ImGuiNET.ImGuiNative.ImGuiListClipper_ImGuiListClipper());

    public static void ColorConvertHSVtoRGB(float h, float s, float v, ref float r, ref float g, ref float b)
        => ImGuiNET.ImGui.ColorConvertHSVtoRGB(h, s, v, out r, out g, out b);

}
