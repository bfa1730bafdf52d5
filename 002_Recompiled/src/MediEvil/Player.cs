namespace MediEvil;

/// <summary>The player block that <see cref="Game.PlayerAddr"/> points to.</summary>
public static class Player
{
    public static bool Available => Game.IsRam(Game.PlayerAddr);

    /// <summary>
    /// The energy, word 0 of the player block: the damage code subtracts from it, writes it back and
    /// refills it from the reserve at word +4 (MediEvil_game.func_800458E8-func_80046138.cs).
    /// </summary>
    public static int EnergyValue
    {
        get => (int)Game.M.ReadU32(Game.PlayerAddr);
        set => Game.M.WriteU32(Game.PlayerAddr, (uint)value);
    }
}
