using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;
using MediEvil;

namespace Recompiled;

/// <summary>
/// Optional controller map. The binding table and the active map are only
/// rewritten while they hold one of the two known arrangements, so that
/// foreign data is left alone.
/// </summary>
public static class ControlsPatch
{
    private const uint Layout0 = 0x800C_DF2C; // gotvar_control_bindings[0]

    private const uint ActiveMap = 0x800E_E020; // gotvar_controlScheme_pointer

    // The entries the four face buttons can be bound to.
    private const uint Triangle = 0x800C_DDEC; // gotvar_controlScheme_ext_trianglePadButton
    private const uint Circle = 0x800C_DE0C; // gotvar_controlScheme_ext_circlePadButton
    private const uint Cross = 0x800C_DE2C; // gotvar_controlScheme_ext_crossPadButton
    private const uint Square = 0x800C_DE4C; // gotvar_controlScheme_ext_squarePadButton

    /// <summary>
    /// Slot order in the binding table; Triangle stays fourth in both.
    /// </summary>
    private static readonly uint[] Original = [Circle, Cross, Square, Triangle];
    private static readonly uint[] Modern = [Cross, Square, Circle, Triangle];

    private static bool _modern;

    public static void Register()
    {
        _modern = ControlOptions.ModernLayout;
        ControlOptions.ModernLayout.Changed += v => _modern = v;
        // Runs every frame, so a table the game restores is switched again on the next tick.
        Event.AddListener<VSyncEvent>(_ => Tick());
    }

    private static bool Matches(uint address, uint[] layout)
    {
        var m = Game.M;
        for (var i = 0; i < 4; i++)
            if (m.ReadU32(address + (uint)i * 4) != layout[i])
                return false;
        return true;
    }

    private static void Store(uint address, uint[] layout)
    {
        var m = Game.M;
        for (var i = 0; i < 4; i++)
            m.WriteU32(address + (uint)i * 4, layout[i]);
    }

    private static void Tick()
    {
        if (!Game.Available) return;

        var wanted = _modern ? Modern : Original;
        var other = _modern ? Original : Modern;

        // The table is rewritten only from the other known layout; anything else returns before
        // the active map is touched too.
        if (!Matches(Layout0, wanted))
        {
            if (!Matches(Layout0, other)) return;
            Store(Layout0, wanted);
        }

        // The active map is switched only once the table holds the wanted layout, and only from
        // the other known one.
        if (Matches(ActiveMap, other))
            Store(ActiveMap, wanted);
    }
}
