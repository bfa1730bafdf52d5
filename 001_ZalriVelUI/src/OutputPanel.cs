using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;

namespace ZalriVel.UI;

/// <summary>The game's picture: the part of VRAM the GPU displays, scaled into the panel.</summary>
public sealed class OutputPanel : IPanel
{
    private readonly VramTexture _picture = new();
    private bool _open = true;

    /// <summary>Compared with "Output" on a layout reset, which leaves only this panel open.</summary>
    public string Name => "Output";

    public string TitleKey => "panel.output";

    /// <summary>A closed panel can't have come loose, so closing it counts as docked.</summary>
    public bool IsOpen
    {
        get => _open;
        set
        {
            _open = value;
            if (!value)
            {
                IsDocked = true;
            }
        }
    }

    /// <summary>Whether the panel sat in the dock when last drawn; the dock rebuilds its layout when it doesn't.</summary>
    public static bool IsDocked { get; private set; }

    /// <summary>The picture fills the whole panel, edge to edge, instead of keeping its 4:3 shape.</summary>
    public static bool Fullbleed { get; set; }

    /// <summary>Notifications are drawn over the picture.</summary>
    public static bool ShowToasts { get; set; }

    public void Draw()
    {
        ImGui.SetNextWindowSize(new Vector2(640, 480), ImGuiCond.FirstUseEver);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, Vector2.Zero);
        bool open = _open;
        bool visible = ImGui.Begin(this.Title(), ref open, ImGuiWindowFlags.NoScrollbar | ImGuiWindowFlags.NoScrollWithMouse);
        ImGui.PopStyleVar();
        // Read after Begin whether or not it is visible: a hidden tab is still docked.
        IsDocked = ImGui.IsWindowDocked();
        if (visible)
        {
            DrawPicture();
            if (ShowToasts)
            {
                ToastNotifications.Draw();
            }
        }
        IsOpen = open;
        ImGui.End();
    }

    private void DrawPicture()
    {
        Gpu gpu = Runtime.Runtime.Gpu;
        var (x, y, w, h) = gpu.DisplayArea;
        uint texture = _picture.Update(gpu, x, y, w, h);

        Vector2 origin = ImGui.GetCursorScreenPos();
        Vector2 avail = ImGui.GetContentRegionAvail();
        // Reserves the area so the window takes clicks on it rather than letting them through.
        ImGui.Dummy(avail);
        ImDrawListPtr dl = ImGui.GetWindowDrawList();
        dl.AddRectFilled(origin, origin + avail, ImGui.ColorConvertFloat4ToU32(new Vector4(0, 0, 0, 1)));
        if (texture == 0 || avail.X <= 0 || avail.Y <= 0)
        {
            return;
        }

        // The console shows every display width at 4:3, so a 320- and a 640-wide area alike fill a 4:3 frame.
        Vector2 size = avail;
        if (!Fullbleed)
        {
            float fit = MathF.Min(avail.X / 4f, avail.Y / 3f);
            size = new Vector2(4f * fit, 3f * fit);
        }
        Vector2 min = origin + (avail - size) * 0.5f;
        dl.AddImage(ImGuiUtils.Tex((nint)texture), min, min + size);
    }
}
