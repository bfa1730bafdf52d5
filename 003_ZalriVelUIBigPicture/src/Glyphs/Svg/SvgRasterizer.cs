/*
 * Rasterizes an SvgIcon's shapes into a straight-alpha RGBA buffer, compositing the shapes in
 * order with source-over. Each pixel row is scanned at 4 sub-rows; at each, edge crossings are
 * sorted and nonzero-winding spans are added into a per-pixel count. Fill also splits each pixel
 * into 4 sub-columns, so one pixel reaches at most 16. That count over 16, times the shape alpha,
 * drives Blend.
 */
using System.Numerics;

namespace ZalriVel.UI.BigPicture.Glyphs.Svg;

internal static class SvgRasterizer
{
    private const int Samples = 4;

    public static byte[] Rasterize(SvgIcon icon, int width, int height)
    {
        var rgba = new byte[width * height * 4];
        var scale = new Vector2(width / icon.Width, height / icon.Height);
        var coverage = new int[width];
        List<(float x, int direction)> crossings = [];

        foreach (SvgShape shape in icon.Shapes)
        {
            List<(Vector2 a, Vector2 b)> edges = [];
            foreach (List<Vector2> contour in shape.Contours)
            {
                for (int i = 0; i < contour.Count; i++)
                {
                    // The modulo adds an edge from the last point back to the first, closing every
                    // contour.
                    edges.Add((contour[i] * scale, contour[(i + 1) % contour.Count] * scale));
                }
            }

            for (int row = 0; row < height; row++)
            {
                Array.Clear(coverage);
                for (int sample = 0; sample < Samples; sample++)
                {
                    // Sub-rows sit at 0.125, 0.375, 0.625 and 0.875 within the row.
                    float y = row + (sample + 0.5f) / Samples;
                    crossings.Clear();
                    foreach ((Vector2 a, Vector2 b) in edges)
                    {
                        // Half-open at one end guarantees shared vertices are crossed once.
                        if ((a.Y <= y) == (b.Y <= y))
                        {
                            continue;
                        }
                        float t = (y - a.Y) / (b.Y - a.Y);
                        // Edges heading down in y count +1 and edges heading up count -1;
                        // horizontal edges never reach here.
                        crossings.Add((a.X + (b.X - a.X) * t, b.Y > a.Y ? 1 : -1));
                    }
                    crossings.Sort((l, r) => l.x.CompareTo(r.x));

                    // Spans where the winding number is nonzero are inside the shape.
                    int winding = 0;
                    // Stopping one short keeps a span from opening at the last crossing.
                    for (int i = 0; i < crossings.Count - 1; i++)
                    {
                        winding += crossings[i].direction;
                        if (winding != 0)
                        {
                            Fill(coverage, crossings[i].x, crossings[i + 1].x, width);
                        }
                    }
                }
                for (int column = 0; column < width; column++)
                {
                    if (coverage[column] != 0)
                    {
                        Blend(rgba, (row * width + column) * 4, shape, shape.Alpha * coverage[column] / (Samples * Samples));
                    }
                }
            }
        }
        return rgba;
    }

    private static void Fill(int[] coverage, float from, float to, int width)
    {
        // A sub-column counts when its centre, (s + 0.5) / 4, lies in [from, to); for example, 1.0
        // to 2.3 gives sub-columns 4 to 8, which is four for pixel 1 and one for pixel 2.
        int start = Math.Max(0, (int)MathF.Ceiling(from * Samples - 0.5f));
        int end = Math.Min(width * Samples, (int)MathF.Ceiling(to * Samples - 0.5f));
        for (int sample = start; sample < end; sample++)
        {
            coverage[sample / Samples]++;
        }
    }

    private static void Blend(byte[] rgba, int at, SvgShape shape, float alpha)
    {
        float below = rgba[at + 3] / 255f;
        // Half coverage over a transparent pixel gives result 0.5 and the shape's own colour,
        // stored with alpha 128.
        float result = alpha + below * (1 - alpha);

        byte Mix(byte top, byte bottom)
            => (byte)MathF.Round((top * alpha + bottom * below * (1 - alpha)) / result);

        if (result <= 0)
        {
            return;
        }
        rgba[at] = Mix(shape.R, rgba[at]);
        rgba[at + 1] = Mix(shape.G, rgba[at + 1]);
        rgba[at + 2] = Mix(shape.B, rgba[at + 2]);
        rgba[at + 3] = (byte)MathF.Round(result * 255);
    }
}
