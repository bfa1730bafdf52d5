/*
 * Shows the whole of VRAM as a zoomable image, with the drawing area (amber) and display area
 * (green) outlined and a tooltip giving the 16-bit word under the pointer. Each frame asks its
 * VramTexture for the full VRAM rectangle, which is decoded again only when the GPU's version
 * changes. An invisible button of the zoomed size then reserves the space, so the window scrolls
 * and can tell hovering, and the image and outlines are drawn at that button's screen origin.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;

namespace ZalriVel.UI;

/// <summary>The whole of VRAM as 15-bit colour, with the display and drawing areas outlined and the word under the pointer.</summary>
public sealed class VramViewerPanel : IPanel
{
    private readonly VramTexture _vram = new();
    private float _zoom = 1f;

    public string Name => "VRAM Viewer";

    public string TitleKey => "panel.vram_viewer";

    /// <summary>While open, the host keeps VRAM output on (see <see cref="ImGuiInterface.BeginFrame"/>).</summary>
    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(1060, 620), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        // Begin returning false still needs End, and the close button's result must still reach
        // IsOpen.
        if (!ImGui.Begin(this.Title(), ref open, ImGuiWindowFlags.HorizontalScrollbar))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        Gpu gpu = Runtime.Runtime.Gpu;
        uint texture = _vram.Update(gpu, 0, 0, Gpu.VramWidth, Gpu.VramHeight);

        ImGui.SetNextItemWidth(160 * Theme.Scale);
        ImGui.SliderFloat(Localization.T("vram.zoom"), ref _zoom, 0.5f, 4f, "%.1fx");
        ImGui.SameLine();
        ImGui.TextDisabled(Localization.T("vram.areas", Area(gpu.DisplayArea), Area(gpu.DrawArea)));

        Vector2 origin = ImGui.GetCursorScreenPos();
        Vector2 size = new Vector2(Gpu.VramWidth, Gpu.VramHeight) * _zoom;
        ImGui.InvisibleButton("##vram", size);
        bool hovered = ImGui.IsItemHovered();

        ImDrawListPtr dl = ImGui.GetWindowDrawList();
        if (texture != 0)
        {
            // The texture is 0 until the first upload.
            dl.AddImage(ImGuiUtils.Tex((nint)texture), origin, origin + size);
        }
        Outline(dl, origin, gpu.DrawArea, ImGuiUtils.Amber);
        Outline(dl, origin, gpu.DisplayArea, ImGuiUtils.Green);

        if (hovered)
        {
            // At zoom 2, a pointer 100, 50 pixels past the origin reads word (50, 25); the clamp
            // keeps edge pixels inside VRAM.
            Vector2 at = (ImGui.GetMousePos() - origin) / _zoom;
            int x = Math.Clamp((int)at.X, 0, Gpu.VramWidth - 1);
            int y = Math.Clamp((int)at.Y, 0, Gpu.VramHeight - 1);
            ushort word = gpu.Vram[y * Gpu.VramWidth + x];
            // Bit 15, the mask bit, shows as M.
            ImGui.SetTooltip($"{x}, {y}\n0x{word:X4}  R{word & 0x1F} G{(word >> 5) & 0x1F} B{(word >> 10) & 0x1F}{((word & 0x8000) != 0 ? "  M" : "")}");
        }

        IsOpen = open;
        ImGui.End();
    }

    private void Outline(ImDrawListPtr dl, Vector2 origin, (int X, int Y, int Width, int Height) area, Vector4 color)
    {
        Vector2 min = origin + new Vector2(area.X, area.Y) * _zoom;
        dl.AddRect(min, min + new Vector2(area.Width, area.Height) * _zoom, ImGui.ColorConvertFloat4ToU32(color));
    }

    private static string Area((int X, int Y, int Width, int Height) a) => $"{a.Width}x{a.Height} @ {a.X},{a.Y}";
}
