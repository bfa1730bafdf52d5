namespace MediEvil;

/// <summary>
/// One entry of the level's texture table (<see cref="Game.TextureListAddr"/>), laid out as the
/// code that copies it into primitives reads it (MediEvil_game.func_800B36FC.cs, .func_800B370C.cs, .func_80043E4C.cs): bits
/// 12-14 of halfword +0 pick the attribute slot, bytes +2 and +3 are the width and height, bytes +4
/// and +5 the position in the texture page, halfword +6 the palette and halfword +10 the page.
/// </summary>
public readonly struct Texture
{
    public readonly uint TPage;
    public readonly uint Clut;
    public readonly (int X, int Y, int Width, int Height) Bounds;
    public readonly int UserField;

    private Texture(uint entry)
    {
        var m = Game.M;
        UserField = (m.ReadU16(entry) >> 12) & 7;
        Bounds = (m.ReadU8(entry + 4), m.ReadU8(entry + 5), m.ReadU8(entry + 2), m.ReadU8(entry + 3));
        Clut = m.ReadU16(entry + 6);
        TPage = m.ReadU16(entry + 10);
    }

    /// <summary>The texture at <paramref name="index"/>, or null where the table or its entry is not in RAM.</summary>
    public static Texture? At(int index)
    {
        uint list = Game.TextureListAddr;
        if (!Game.IsRam(list)) return null;
        uint entry = Game.M.ReadU32(list + (uint)index * 4);
        return Game.IsRam(entry) ? new Texture(entry) : null;
    }
}
