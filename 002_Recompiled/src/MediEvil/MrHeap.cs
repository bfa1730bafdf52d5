namespace MediEvil;

/// <summary>
/// The game's heap (MRAllocMem 0x800A403C, MRFreeMem 0x800A42B4 in MediEvil_game.func_800A3ADC-func_800A43B8.cs). Each
/// block handed out has a 20-byte header just before it whose last word is the block's size,
/// negated while the block is in use and positive once it is freed.
/// </summary>
public static class MrHeap
{
    /// <summary>The size word of the block whose user pointer is <paramref name="block"/>.</summary>
    public static uint SizeTag(uint block) => Game.M.ReadU32(block - 4);

    public static bool IsAllocated(uint block) => (int)SizeTag(block) < 0;
}
