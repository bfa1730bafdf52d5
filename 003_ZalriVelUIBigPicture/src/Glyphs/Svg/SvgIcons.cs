using System;
using System.Collections.Generic;
using System.IO;
using ZalriVel.Runtime.Host;

namespace ZalriVel.UI.BigPicture.Glyphs.Svg;

/// <summary>
/// The embedded SVG glyphs, parsed on first use and cached as textures per pixel size.
///
/// Icons are found by walking the embedded <c>Glyphs/</c> resources, so adding a pack is adding
/// files, with no code per glyph.
/// </summary>
public static class SvgIcons {
    private const string Prefix = "Glyphs/";

    /// <summary>
    /// Resource-relative name (without extension) to embedded resource name. Built from the assembly
    /// manifest rather than hard coded, so a file added under <c>Glyphs</c> needs no edit here, and a
    /// case difference never becomes a silently missing icon.
    /// </summary>
    private static readonly Dictionary<string, string> _resources = Index();
    /// <summary>
    /// Failed loads are stored as null so they are not parsed again.
    /// </summary>
    private static readonly Dictionary<string, SvgIcon> _icons = new();
    /// <summary>
    /// Keyed by name and pixel size. A zero result is cached too, so a failing icon is not
    /// rasterized every frame.
    /// </summary>
    private static readonly Dictionary<(string, int), uint> _textures = new();

    /// <summary>
    /// This only checks the manifest index. An icon that fails to parse still counts as existing
    /// here.
    /// </summary>
    public static bool Exists(string name) => _resources.ContainsKey(name);

    /// <summary>
    /// A square texture of the icon at <paramref name="size"/> pixels, or <c>0</c> when missing.
    /// Rasterized per size rather than scaled from one bitmap.
    /// </summary>
    public static uint Texture(string name, int size) {
        // A non-positive size returns 0 without caching, and the caller falls back to a keycap.
        if (size <= 0) {
            return 0;
        }
        if (_textures.TryGetValue((name, size), out uint cached)) {
            return cached;
        }

        var icon = Load(name);
        uint texture = icon is null ? 0u : HostWindow.UploadTexture(icon.Rasterize(size, size), size, size);
        _textures[(name, size)] = texture;
        return texture;
    }

    private static SvgIcon? Load(string name) {
        if (_icons.TryGetValue(name, out var icon)) {
            return icon;
        }

        icon = null;
        if (_resources.TryGetValue(name, out string? resource)) {
            try {
                using var stream = typeof(SvgIcons).Assembly.GetManifestResourceStream(resource);
                if (stream is not null) {
                    // A parse error is logged and treated as a missing icon.
                    icon = SvgIcon.Parse(new StreamReader(stream).ReadToEnd());
                }
            } catch (Exception error) {
                Console.Error.WriteLine($"[SvgIcons] {name}: {error.Message}");
            }
        }
        _icons[name] = icon!;
        return icon;
    }

    private static Dictionary<string, string> Index() {
        var index = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string resource in typeof(SvgIcons).Assembly.GetManifestResourceNames()) {
            // Backslashes are normalized so names match whichever separator the manifest uses.
            string normalized = resource.Replace('\\', '/');
            // The prefix and extension checks are case-sensitive, but lookups afterwards are not.
            // For example, "Glyphs/xbox/south.svg" is indexed as "xbox/south".
            if (normalized.StartsWith(Prefix, StringComparison.Ordinal) && normalized.EndsWith(".svg", StringComparison.Ordinal)) {
                index[normalized[Prefix.Length..^4]] = resource;
            }
        }
        return index;
    }
}
