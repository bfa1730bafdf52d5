using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Xml.Linq;

namespace ZalriVel.UI.BigPicture.Glyphs.Svg;

/// <summary>
/// One filled path inside an icon, ready to rasterize. Contours are outlines already flattened to
/// line segments in the icon's own units, so the rasterizer never sees curves.
///
/// Colour belongs to the element rather than to the icon, so a multi-coloured icon keeps its parts.
/// </summary>
internal readonly record struct SvgShape(List<List<Vector2>> Contours, byte R, byte G, byte B, float Alpha);

/// <summary>
/// An SVG icon reduced to its filled paths.
///
/// Not a general SVG renderer: only <c>path</c> elements with a fill are read. Transforms, clip paths,
/// gradients, strokes and text are all ignored.
/// </summary>
public sealed class SvgIcon {
    private readonly List<SvgShape> _shapes = new();

    internal IReadOnlyList<SvgShape> Shapes => _shapes;

    public float Width { get; private init; }
    public float Height { get; private init; }

    public static SvgIcon Parse(string xml) {
        // A document with no root is rejected as a FormatException.
        var document = XDocument.Parse(xml).Root ?? throw new System.FormatException("empty svg");
        // Only a four-number viewBox is used, and the size comes from its third and fourth
        // numbers. Otherwise the width and height attributes are read, each defaulting to 64.
        var view = ((string?)document.Attribute("viewBox"))?.Split([' ', ','], System.StringSplitOptions.RemoveEmptyEntries);
        var icon = new SvgIcon {
            Width = view is { Length: 4 } ? SvgPath.Number(view[2]) : SvgPath.Number((string?)document.Attribute("width") ?? "64"),
            Height = view is { Length: 4 } ? SvgPath.Number(view[3]) : SvgPath.Number((string?)document.Attribute("height") ?? "64"),
        };

        // Matching on the local name finds paths whether or not the SVG namespace is declared.
        foreach (var element in document.Descendants().Where(e => e.Name.LocalName == "path")) {
            // Fill is inherited from the nearest ancestor that sets it, defaulting to black. Only
            // the attribute is read, not a style property.
            string fill = Attr(element, "fill") ?? "#000000";
            // Strokes are ignored, which is right for these glyphs: they are solid fills.
            if (fill == "none") {
                continue;
            }

            // fill-opacity and opacity both apply and multiply together.
            float alpha = Opacity(element, "fill-opacity") * Opacity(element, "opacity");
            // Zero or negative opacity drops the shape entirely.
            if (alpha <= 0f) {
                continue;
            }

            var (r, g, b) = Color(fill);
            // A path with no d yields no contours and is skipped.
            var contours = SvgPath.Contours((string?)element.Attribute("d") ?? "");
            if (contours.Count > 0) {
                icon._shapes.Add(new SvgShape(contours, r, g, b, alpha));
            }
        }

        return icon;
    }

    /// <summary>Rasterizes the filled shapes at an exact pixel size.</summary>
    public byte[] Rasterize(int width, int height) => SvgRasterizer.Rasterize(this, width, height);

    private static string? Attr(XElement element, string name) {
        // The search starts at the element itself, so the nearest value wins.
        for (var e = element; e != null; e = e.Parent) {
            if ((string?)e.Attribute(name) is { } value) {
                return value;
            }
        }
        return null;
    }

    /// <summary>
    /// <c>opacity</c> multiplies through every ancestor group rather than being read from the path
    /// alone, so a fade applied on a <c>&lt;g&gt;</c> is not silently ignored.
    /// </summary>
    private static float Opacity(XElement element, string name) {
        float alpha = 1f;
        for (var e = element; e != null; e = e.Parent) {
            if ((string?)e.Attribute(name) is { } value) {
                // For example, 0.5 on the path inside a 0.5 group gives 0.25.
                alpha *= SvgPath.Number(value);
            }
        }
        return alpha;
    }

    private static (byte R, byte G, byte B) Color(string fill) {
        // Anything that is not three or six hex digits, such as a named colour, ends up white.
        string hex = fill.TrimStart('#');
        if (hex.Length == 3) {
            // #FFF shortened notation, doubled rather than padded with zeros.
            hex = string.Concat(hex.Select(c => $"{c}{c}"));
        }
        if (hex.Length != 6 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint rgb)) {
            // Unparsed colours fall back to white rather than invisible: a visible glyph that is
            // slightly off beats a prompt that quietly has nothing in it.
            return (255, 255, 255);
        }
        // The byte casts keep only the low eight bits of each shift, which picks out one channel.
        return ((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
    }
}
