// Stand-in for Hexa.NET.ImGui's pointer wrappers, each over ImGui.NET 1.89.1's.
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Hexa.NET.ImGui;

public readonly unsafe partial struct ImDrawListPtr
{
    private readonly ImGuiNET.ImDrawListPtr _p;

    public ImDrawListPtr(ImGuiNET.ImDrawListPtr p) => _p = p;

    public static implicit operator ImDrawListPtr(ImGuiNET.ImDrawListPtr p) => new(p);
    public static implicit operator ImGuiNET.ImDrawListPtr(ImDrawListPtr p) => p._p;

    public void AddRectFilled(Vector2 @p_min, Vector2 @p_max, uint @col) => _p.AddRectFilled(@p_min, @p_max, @col);
    public void AddRectFilled(Vector2 @p_min, Vector2 @p_max, uint @col, float @rounding) => _p.AddRectFilled(@p_min, @p_max, @col, @rounding);
    /// <summary>
    /// The flags are cast by number to ImGui.NET's enum. A flag reaches ImGui as intended only
    /// where both enums give it the same value.
    /// </summary>
    public void AddRectFilled(Vector2 @p_min, Vector2 @p_max, uint @col, float @rounding, ImDrawFlags @flags) => _p.AddRectFilled(@p_min, @p_max, @col, @rounding, (ImGuiNET.ImDrawFlags)@flags);
    public void AddText(Vector2 @pos, uint @col, string @text_begin) => _p.AddText(@pos, @col, @text_begin);
    public void AddText(ImFontPtr @font, float @font_size, Vector2 @pos, uint @col, string @text_begin) => _p.AddText(@font, @font_size, @pos, @col, @text_begin);
    public void AddRect(Vector2 @p_min, Vector2 @p_max, uint @col) => _p.AddRect(@p_min, @p_max, @col);
    public void AddRect(Vector2 @p_min, Vector2 @p_max, uint @col, float @rounding, ImDrawFlags @flags) => _p.AddRect(@p_min, @p_max, @col, @rounding, (ImGuiNET.ImDrawFlags)@flags);
    public void AddRect(Vector2 @p_min, Vector2 @p_max, uint @col, float @rounding, ImDrawFlags @flags, float @thickness) => _p.AddRect(@p_min, @p_max, @col, @rounding, (ImGuiNET.ImDrawFlags)@flags, @thickness);
    public void AddCircleFilled(Vector2 @center, float @radius, uint @col) => _p.AddCircleFilled(@center, @radius, @col);
    public void AddCircleFilled(Vector2 @center, float @radius, uint @col, int @num_segments) => _p.AddCircleFilled(@center, @radius, @col, @num_segments);
    public void ChannelsSetCurrent(int @n) => _p.ChannelsSetCurrent(@n);
    public void PushClipRect(Vector2 @clip_rect_min, Vector2 @clip_rect_max, bool @intersect_with_current_clip_rect) => _p.PushClipRect(@clip_rect_min, @clip_rect_max, @intersect_with_current_clip_rect);
    public void PopClipRect() => _p.PopClipRect();
    public void AddLine(Vector2 @p1, Vector2 @p2, uint @col, float @thickness) => _p.AddLine(@p1, @p2, @col, @thickness);
    public void ChannelsSplit(int @count) => _p.ChannelsSplit(@count);
    public void ChannelsMerge() => _p.ChannelsMerge();
}

public readonly unsafe partial struct ImFontPtr
{
    private readonly ImGuiNET.ImFontPtr _p;

    public ImFontPtr(ImGuiNET.ImFontPtr p) => _p = p;

    public static implicit operator ImFontPtr(ImGuiNET.ImFontPtr p) => new(p);
    public static implicit operator ImGuiNET.ImFontPtr(ImFontPtr p) => p._p;

}

public readonly unsafe partial struct ImFontAtlasPtr
{
    private readonly ImGuiNET.ImFontAtlasPtr _p;

    public ImFontAtlasPtr(ImGuiNET.ImFontAtlasPtr p) => _p = p;

    public static implicit operator ImFontAtlasPtr(ImGuiNET.ImFontAtlasPtr p) => new(p);
    public static implicit operator ImGuiNET.ImFontAtlasPtr(ImFontAtlasPtr p) => p._p;

    public void Clear() => _p.Clear();
}

public readonly unsafe partial struct ImGuiIOPtr
{
    private readonly ImGuiNET.ImGuiIOPtr _p;

    public ImGuiIOPtr(ImGuiNET.ImGuiIOPtr p) => _p = p;

    public static implicit operator ImGuiIOPtr(ImGuiNET.ImGuiIOPtr p) => new(p);
    public static implicit operator ImGuiNET.ImGuiIOPtr(ImGuiIOPtr p) => p._p;

    /// <summary>
    /// The key is cast by number, not mapped by name. A key reaches ImGui.NET as the same key only
    /// where both ImGuiKey enums number it alike.
    /// </summary>
    public void AddKeyEvent(ImGuiKey @key, bool @down) => _p.AddKeyEvent((ImGuiNET.ImGuiKey)@key, @down);
    public void AddKeyAnalogEvent(ImGuiKey @key, bool @down, float @v) => _p.AddKeyAnalogEvent((ImGuiNET.ImGuiKey)@key, @down, @v);
    public ref float DeltaTime => ref _p.DeltaTime;
    public ref Vector2 MouseDelta => ref _p.MouseDelta;
    public ref float MouseWheel => ref _p.MouseWheel;
    public ImFontAtlasPtr Fonts => _p.Fonts;
    /// <summary>
    /// The flags field is reinterpreted in place as this enum through Unsafe.As, so a write goes
    /// straight into ImGui.NET's field with no translation of any bit.
    /// </summary>
    public ref ImGuiConfigFlags ConfigFlags => ref Unsafe.As<ImGuiNET.ImGuiConfigFlags, ImGuiConfigFlags>(ref _p.ConfigFlags);
    public ref Vector2 DisplaySize => ref _p.DisplaySize;
}

public readonly unsafe partial struct ImGuiStylePtr
{
    private readonly ImGuiNET.ImGuiStylePtr _p;

    public ImGuiStylePtr(ImGuiNET.ImGuiStylePtr p) => _p = p;

    public static implicit operator ImGuiStylePtr(ImGuiNET.ImGuiStylePtr p) => new(p);
    public static implicit operator ImGuiNET.ImGuiStylePtr(ImGuiStylePtr p) => p._p;

    public ref Vector2 ItemSpacing => ref _p.ItemSpacing;
    public ref Vector2 FramePadding => ref _p.FramePadding;
    public ref float FrameRounding => ref _p.FrameRounding;
    public ref Vector2 WindowPadding => ref _p.WindowPadding;
    public ref float Alpha => ref _p.Alpha;
    public ref float WindowRounding => ref _p.WindowRounding;
    public ref float PopupRounding => ref _p.PopupRounding;
    public ref float GrabRounding => ref _p.GrabRounding;
    public ref float WindowBorderSize => ref _p.WindowBorderSize;
    public ref float ChildBorderSize => ref _p.ChildBorderSize;
}

public readonly unsafe partial struct ImGuiViewportPtr
{
    private readonly ImGuiNET.ImGuiViewportPtr _p;

    public ImGuiViewportPtr(ImGuiNET.ImGuiViewportPtr p) => _p = p;

    public static implicit operator ImGuiViewportPtr(ImGuiNET.ImGuiViewportPtr p) => new(p);
    public static implicit operator ImGuiNET.ImGuiViewportPtr(ImGuiViewportPtr p) => p._p;

    public ref Vector2 Size => ref _p.Size;
    public ref Vector2 Pos => ref _p.Pos;
    public ref uint ID => ref _p.ID;
    public ref Vector2 WorkSize => ref _p.WorkSize;
    public ref Vector2 WorkPos => ref _p.WorkPos;
}

public readonly unsafe partial struct ImGuiListClipperPtr
{
    private readonly ImGuiNET.ImGuiListClipperPtr _p;

    public ImGuiListClipperPtr(ImGuiNET.ImGuiListClipperPtr p) => _p = p;

    public static implicit operator ImGuiListClipperPtr(ImGuiNET.ImGuiListClipperPtr p) => new(p);
    public static implicit operator ImGuiNET.ImGuiListClipperPtr(ImGuiListClipperPtr p) => p._p;

    public void Begin(int @items_count, float @items_height) => _p.Begin(@items_count, @items_height);
    public bool Step() => _p.Step();
    public ref int DisplayStart => ref _p.DisplayStart;
    public ref int DisplayEnd => ref _p.DisplayEnd;
    public void End() => _p.End();
    public void Destroy() => _p.Destroy();
}

