// Stand-in for the host runtime's texture replacement types: the options of a replacement image and the seen textures.
namespace ZalriVel.Runtime.Assets.Textures;

public enum TextureMode
{
    /// <summary>An ordinary replacement image.</summary>
    Image,
    /// <summary>An image of palette indices.</summary>
    Image4,
}

/// <summary>The sides a replacement may grow past the original's edges.</summary>
[Flags]
public enum TextureExpand
{
    None = 0,
    Left = 1,
    Right = 2,
    Top = 4,
    Bottom = 8,
}

public enum TextureFilter : byte
{
    Auto,
    Sharp,
    Smooth,
}

/// <summary>The options of one replacement image in pack.json; File is its path in the pack.</summary>
public sealed class TextureEntryDto
{
    public string File { get; set; } = "";
    public string? Expand { get; set; }
    public float? Scale { get; set; }
    public string? Filter { get; set; }
}

/// <summary>Reads and writes the option strings of <see cref="TextureEntryDto"/>: "left,top" and "sharp".</summary>
public static class TextureStretch
{
    public static TextureExpand ParseExpand(string? s)
    {
        var e = TextureExpand.None;
        foreach (string part in (s ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            if (Enum.TryParse(part, true, out TextureExpand side)) e |= side;
        return e;
    }

    /// <summary>Null when no side expands, so the default is not written.</summary>
    public static string? ExpandNames(TextureExpand e)
    {
        var names = new[] { TextureExpand.Left, TextureExpand.Right, TextureExpand.Top, TextureExpand.Bottom }
            .Where(side => (e & side) != 0).Select(side => side.ToString().ToLowerInvariant());
        string joined = string.Join(",", names);
        return joined.Length == 0 ? null : joined;
    }

    public static TextureFilter ParseFilter(string? s)
        => Enum.TryParse(s, true, out TextureFilter f) ? f : TextureFilter.Auto;

    /// <summary>Null for Auto, the default.</summary>
    public static string? FilterName(TextureFilter f) => f == TextureFilter.Auto ? null : f.ToString().ToLowerInvariant();
}

/// <summary>A replacement image that a pack holds.</summary>
public sealed class TextureAsset
{
    private readonly AssetPack _pack;

    internal TextureAsset(AssetPack pack, string fileName)
    {
        _pack = pack;
        FileName = fileName;
    }

    public string PackId => _pack.Id;
    public string FileName { get; }
    public byte[]? Open() => _pack.ReadAsset(FileName);
}
