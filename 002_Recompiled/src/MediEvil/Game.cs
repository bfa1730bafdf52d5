using ZalriVel.Runtime.Memory;

namespace MediEvil;

/// <summary>
/// The game's state as its memory holds it. Every address below is taken from the recompiled code:
/// the game executable's start-up sets GP to 0x800F0000 - 10796 = 0x800ED5D4
/// (MediEvil_game.func_80099374-func_80099B84.cs), and the code reaches most of its globals from there.
/// </summary>
public static class Game
{
    public const uint Gp = 0x800E_D5D4;

    // GP+0x568: the player block (MediEvil_game.func_8007E2C8.cs, "GP+0x568 points to the player block").
    private const uint PlayerSlot = Gp + 0x568;
    // GP+0x5E0: the main viewport, the one func_80065660 hands to MRRenderViewport
    // (MediEvil_game.func_800653CC-func_80065D00.cs; CameraControlPatch.MainViewport).
    private const uint MainViewportSlot = Gp + 0x5E0;
    // GP+1984: the pointer table of the level's textures (MediEvil_game.func_800B36FC.cs, .func_800B370C.cs).
    private const uint TextureListSlot = Gp + 0x7C0;
    // 0x800F0000 - 10300: eight attribute bytes, picked by bits 12-14 of a texture's first
    // halfword (MediEvil_game.func_80043E4C.cs, .func_80044040.cs).
    private const uint TextureAttributeTable = 0x800E_D7C4;
    // 0x800F0000 - 4580 + 16: the level number that indexes the 100-byte level records
    // (MediEvil_game.func_800653CC-func_80065D00.cs, LevelStartUp).
    private const uint LevelSlot = 0x800E_EE2C;

    /// <summary>The memory the runtime runs the game on.</summary>
    public static IMemory M => ZalriVel.Runtime.Runtime.Memory!;

    /// <summary>
    /// True once the runtime holds the game's memory and the game executable has started, which its
    /// start-up marks by setting GP to the executable's own (the boot program uses another).
    /// </summary>
    public static bool Available =>
        ZalriVel.Runtime.Runtime.Memory != null && ZalriVel.Runtime.Runtime.Context?.GP == Gp;

    /// <summary>KSEG0 main RAM, 0x8000_0000 up to the 2 MiB mark.</summary>
    public static bool IsRam(uint address) => (address & 0xFF00_0000) == 0x8000_0000 &&
                                              (address & 0x00FF_FFFF) < 0x0020_0000;

    public static uint PlayerAddr => M.ReadU32(PlayerSlot);

    public static uint MainViewportAddr => M.ReadU32(MainViewportSlot);

    public static uint TextureListAddr => M.ReadU32(TextureListSlot);

    /// <summary>The <see cref="TextureAttribute"/> flags of attribute slot 0..7.</summary>
    public static int TextureAttributes(int slot) => M.ReadU8(TextureAttributeTable + (uint)slot);

    public static int CurrentLevel => (int)M.ReadU32(LevelSlot);
}
