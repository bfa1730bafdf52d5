using ZalriVel.Runtime.Events;
using MediEvil;

namespace Recompiled;

/// <summary>
/// Cheats.
/// </summary>
public static class CheatsPatch
{
    // The word holding the start menu's options, and the bit that adds the cheats
    // entry to that menu.
    private const uint MenuUnlockFlags = 0x800E_EE3E; // gotvar_flag_gameUnlocks

    /// <summary>
    /// Bit 0 of the 16-bit flags word.
    /// </summary>
    private const ushort CheatsVisible = 1 << 0;

    private static bool _unlock;
    private static bool _health;

    public static void Register()
    {
        Load();
        Event.AddListener<RuntimeReadyEvent>(_ => Load());
        // A new overlay drops the recorded energy, so a stale level is never written back.
        Event.AddListener<OverlayLoadedEvent>(_ => _energy = -1);
        foreach (var option in CheatOptions.All)
            option.Changed += _ => Load();
        Event.AddListener<VSyncEvent>(_ => Tick());
    }

    private static void Load()
    {
        _unlock = CheatOptions.UnlockMenu;
        _health = CheatOptions.InfiniteHealth;
        // Forgetting the record makes a freshly enabled cheat hold the current energy.
        _energy = -1;
    }

    private static int _energy = -1;
    private static uint _player;

    private static void Tick()
    {
        if (!Game.Available) return;

        var m = Game.M;
        if (_unlock)
        {
            var flags = m.ReadU16(MenuUnlockFlags);
            // Written only when the bit is clear, keeping the other flags.
            if ((flags & CheatsVisible) == 0)
                m.WriteU16(MenuUnlockFlags, (ushort)(flags | CheatsVisible));
        }

        // Any drop in energy is undone. A new player object starts the record
        // afresh, and readings outside the valid range are ignored so that
        // nothing is recorded before the player is set up.
        if (_health && Player.Available)
        {
            var player = Game.PlayerAddr;
            if (player != _player)
            {
                _player = player;
                _energy = -1;
            }

            var energy = Player.EnergyValue;
            if (energy < 0 || energy > 65536)
                return;

            // Rises are kept as the new level to hold; drops are put back.
            if (_energy >= 0 && energy < _energy)
                Player.EnergyValue = _energy;
            else
                _energy = energy;
        }
    }
}
