// Stand-in for the host runtime's shader material table: texture areas the shaders treat specially.
namespace ZalriVel.Runtime.Hle;

/// <summary>
/// The texture areas (page, palette and rectangle within the page) that carry a material flag for
/// the shaders, such as water. The game side publishes the whole set whenever it changes.
/// </summary>
public static class ShaderMaterials
{
    private static readonly List<(int Page, int Clut, int X, int Y, int Width, int Height, byte Flags)> Tags = new();

    public static void Replace(IReadOnlyList<(int Page, int Clut, int X, int Y, int Width, int Height, byte Flags)> tags)
    {
        lock (Tags)
        {
            Tags.Clear();
            Tags.AddRange(tags);
        }
    }

    public static void Clear()
    {
        lock (Tags) Tags.Clear();
    }
}
