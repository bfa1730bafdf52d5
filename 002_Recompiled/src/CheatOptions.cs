/*
 * Declares the two cheat switches as boolean options, both off by default; CheatsPatch walks All
 * to reload its cached flags whenever either one changes.
 */
using System.Collections.Generic;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Events;

namespace Recompiled;

/// <summary>
/// The cheat settings.
/// </summary>
public static class CheatOptions
{
    public static IEnumerable<Option<bool>> All =>
    [
        UnlockMenu,
        InfiniteHealth,
    ];

    public static readonly Option<bool> UnlockMenu = Options.Bool("cheats.unlock_menu", false);
    public static readonly Option<bool> InfiniteHealth = Options.Bool("cheats.infinite_health", false);
}
