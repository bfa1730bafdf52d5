namespace Recompiled;

/// <summary>
/// Joins the game's own parts to the running program: each patch's listeners and options, and the
/// quality-of-life settings, which are read once now and again whenever one changes, and the
/// game's picture options on the Display settings page.
/// </summary>
public static partial class Patches
{
    public static void RegisterAll()
    {
        WidescreenPatch.Register();
        CheatsPatch.Register();
        ControlsPatch.Register();
        EntityRangePatch.Register();
        EntityProbe.Register();
        WaterMaterialPatch.Register();

        QualityOfLife.Load();
        foreach (var option in QualityOfLifeOptions.All)
            option.Changed += _ => QualityOfLife.Load();

        RegisterPanel();
        DisplaySettings.Register();
    }

    /// <summary>Puts the quality-of-life panel in the interface (Patches.Panel.cs).</summary>
    static partial void RegisterPanel();
}
