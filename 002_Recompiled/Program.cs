using ZalriVel.Runtime.Host;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;
using ZalriVel.UI.BigPicture.Session;

namespace Recompiled;

public static class Program
{
    /// <summary>
    /// Joins the game's own parts, hands the interface to the host and boots the game beside it. The
    /// first boot picks the interface before it is read, and the boot waits for a valid disc.
    /// </summary>
    public static void Main()
    {
        Patches.RegisterAll();
        Onboarding.FirstBoot();
        ImGuiInterface ui = BigPictureOptions.Enabled ? new BigPictureInterface() : new ImGuiInterface();
        HostLoop.Run(ui, () => Entry.Run(new PSMemory()));
    }
}
