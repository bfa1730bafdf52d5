/*
 * Lets the user pick a VRAM rectangle, a colour depth and a colour-table position, and shows that
 * region as the GPU would sample it, scaled by a zoom. Each frame DrawControls edits the fields,
 * and VramTexture.Update turns them into a texture handle. DrawClut paints the colour table for
 * the indexed depths. The image is drawn over a checkerboard so that transparent texels stay
 * visible.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;

namespace ZalriVel.UI;

/// <summary>
/// A chosen VRAM region read as a texture: 4- or 8-bit texels through a colour table, or 15-bit
/// colour, the way the GPU would sample it.
/// </summary>
public sealed class TextureInspectorPanel : IPanel
{
    private readonly VramTexture _texture = new();
    private int _x = 640, _y, _width = 256, _height = 256;
    /// <summary>
    /// An index into the segmented control that is cast straight to VramTexture.Depth, so the
    /// control's labels must stay in the enum's order.
    /// </summary>
    private int _depth;
    private int _clutX, _clutY = 480;
    private bool _transparent = true;
    private float _zoom = 2f;

    public string Name => "Texture Inspector";

    public string TitleKey => "panel.texture_inspector";

    public bool IsOpen { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(620, 700), ImGuiCond.FirstUseEver);
        bool open = IsOpen;
        if (!ImGui.Begin(this.Title(), ref open, ImGuiWindowFlags.HorizontalScrollbar))
        {
            IsOpen = open;
            ImGui.End();
            return;
        }

        DrawControls();

        Gpu gpu = Runtime.Runtime.Gpu;
        var depth = (VramTexture.Depth)_depth;
        uint texture = _texture.Update(gpu, _x, _y, _width, _height, depth, _clutX, _clutY, _transparent);

        if (depth != VramTexture.Depth.Direct15)
        {
            // Indexed4 has 16 table entries; the other indexed depth has 256.
            DrawClut(gpu, depth == VramTexture.Depth.Indexed4 ? 16 : 256);
        }

        ImGui.Spacing();
        Vector2 origin = ImGui.GetCursorScreenPos();
        // Width and height are in texels, so 256 by 256 at zoom 2 takes 512 by 512 pixels.
        Vector2 size = new Vector2(_width, _height) * _zoom;
        // Dummy only reserves the space; the image is painted through the draw list at the saved
        // origin.
        ImGui.Dummy(size);
        ImDrawListPtr dl = ImGui.GetWindowDrawList();
        ImGuiUtils.Checker(dl, origin, origin + size);
        // A handle of 0 draws no image, which leaves just the checkerboard and the border.
        if (texture != 0)
        {
            dl.AddImage(ImGuiUtils.Tex((nint)texture), origin, origin + size);
        }
        dl.AddRect(origin, origin + size, ImGui.GetColorU32(ImGuiCol.Border));

        IsOpen = open;
        ImGui.End();
    }

    private void DrawControls()
    {
        ImGuiUtils.Segmented("##depth", ref _depth, "4-bit", "8-bit", "15-bit");
        ImGui.SameLine();
        ImGui.Checkbox(Localization.T("texture.transparent"), ref _transparent);

        // Positions are in VRAM's 16-bit words; the size is in texels, so a 4-bit texture 256
        // wide takes 64 words.
        Field("texture.x", ref _x, 0, Gpu.VramWidth - 1);
        ImGui.SameLine();
        Field("texture.y", ref _y, 0, Gpu.VramHeight - 1);
        ImGui.SameLine();
        Field("texture.width", ref _width, 1, Gpu.VramWidth);
        ImGui.SameLine();
        Field("texture.height", ref _height, 1, Gpu.VramHeight);

        using (ImGuiUtils.Disabled(_depth == (int)VramTexture.Depth.Direct15))
        {
            Field("texture.clut_x", ref _clutX, 0, Gpu.VramWidth - 1);
            ImGui.SameLine();
            Field("texture.clut_y", ref _clutY, 0, Gpu.VramHeight - 1);
        }
        ImGui.SameLine();
        ImGui.SetNextItemWidth(120 * Theme.Scale);
        ImGui.SliderFloat(Localization.T("vram.zoom"), ref _zoom, 1f, 8f, "%.0fx");
    }

    private static void Field(string key, ref int value, int min, int max)
    {
        ImGui.SetNextItemWidth(100 * Theme.Scale);
        if (ImGui.InputInt(Localization.T(key), ref value))
        {
            // Values are clamped only when the input reports an edit.
            value = Math.Clamp(value, min, max);
        }
    }

    /// <summary>The colour table's entries as a strip of swatches, 32 to a row.</summary>
    private void DrawClut(Gpu gpu, int count)
    {
        var rgba = new byte[4];
        float cell = 10 * Theme.Scale;
        Vector2 origin = ImGui.GetCursorScreenPos();
        // Rows round up, so 16 entries take one row and 256 take eight.
        int rows = (count + 31) / 32;
        ImGui.Dummy(new Vector2(32 * cell, rows * cell));
        ImDrawListPtr dl = ImGui.GetWindowDrawList();
        for (int i = 0; i < count; i++)
        {
            // Entry i is the word i columns right of the table's origin; both its row and its
            // column are masked with the VRAM size less one.
            ushort pixel = gpu.Vram[(_clutY & (Gpu.VramHeight - 1)) * Gpu.VramWidth + ((_clutX + i) & (Gpu.VramWidth - 1))];
            VramTexture.Rgba(pixel, false, rgba, 0);
            Vector2 min = origin + new Vector2(i % 32, i / 32) * cell;
            // Alpha is forced to 255, so every swatch draws opaque.
            dl.AddRectFilled(min, min + new Vector2(cell - 1, cell - 1), ImGui.ColorConvertFloat4ToU32(new Vector4(rgba[0], rgba[1], rgba[2], 255) / 255f));
        }
    }
}
