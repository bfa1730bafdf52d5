/*
 * Draws the quality-of-life, control and cheat settings as toggles in three sections. Draw shows
 * them in a window of their own, and DrawContent adds them to a host panel. Camera sub-options are
 * greyed out while camera control is off.
 */
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled;

public sealed class QualityOfLifePanel : IEmbeddedPanel
{
    public string Name => "Quality Of Life Options";
    public string TitleKey => "panel.qol";
    public bool IsOpen { get; set; }

    public void Draw()
    {
        // FirstUseEver applies the 320 by 260 size only the first time the window appears, so a
        // size the user picks later is kept.
        ImGui.SetNextWindowSize(new System.Numerics.Vector2(320, 260), ImGuiCond.FirstUseEver);
        var open = IsOpen;
        // ImGui needs End even when Begin returns false. Both paths copy back the closed state set
        // by the title-bar button.
        if (!ImGui.Begin(this.Title(), ref open)) { IsOpen = open; ImGui.End(); return; }
        DrawContent();
        IsOpen = open; ImGui.End();
    }

    public void DrawContent()
    {
        // Camera
        Ui.Section(Localization.T("qol.camera"));
        Toggle(QualityOfLifeOptions.CameraControl, "qol.camera_control");
        // This tests QualityOfLife's cached copy rather than the option itself. BeginDisabled and
        // EndDisabled use the same test and must stay paired.
        if (!QualityOfLife.CameraControl) ImGui.BeginDisabled();
        Toggle(QualityOfLifeOptions.CameraRecenter, "qol.camera_recenter");
        Toggle(QualityOfLifeOptions.InvertCameraX, "qol.invert_camera_x");
        Toggle(QualityOfLifeOptions.InvertCameraY, "qol.invert_camera_y");
        // Unlike the other toggles, this one passes no hint key.
        SettingsWidgets.Toggle(QualityOfLifeOptions.NoCameraCollision, "qol.no_camera_collision", null);
        if (!QualityOfLife.CameraControl) ImGui.EndDisabled();

        ImGui.Spacing();
        Ui.Section(Localization.T("qol.controls"));
        Toggle(ControlOptions.ModernLayout, "controls.modern_layout");

        ImGui.Spacing();
        Ui.Section(Localization.T("qol.cheats"));
        Toggle(CheatOptions.UnlockMenu, "cheats.unlock_menu");
        Toggle(CheatOptions.InfiniteHealth, "cheats.infinite_health");
    }

    /// <summary>
    /// The hint key is the label key with .hint appended, e.g. qol.camera_recenter.hint.
    /// </summary>
    private static void Toggle(ZalriVel.Runtime.Config.Option<bool> option, string key) =>
        SettingsWidgets.Toggle(option, key, key + ".hint");
}
