using ZalriVel.UI;

namespace Recompiled;

public static partial class Patches
{
    /// <summary>The panel opens and closes from its own entry on the menu bar.</summary>
    static partial void RegisterPanel()
    {
        PanelManager.Register(new QualityOfLifePanel());
        MenuRegistry.BarPanel<QualityOfLifePanel>("panel.qol");
    }
}
