// Stand-in for the host runtime's native projection: the GTE's perspective transform, keeping the sub-pixel screen positions of the SXY results the game stores.
namespace ZalriVel.Runtime.Hle;

/// <summary>
/// Projects through <see cref="Gte"/> (so registers and memory end as on the GTE path) and keeps, beside
/// the screen-XY FIFO, each result's unrounded position. When the game stores an SXY word into a
/// primitive, <see cref="Store"/> records that position for the word's address, for a renderer that
/// draws at sub-pixel precision.
/// </summary>
public static class NativeProjection
{
    public readonly record struct Vertex(uint Sxy, float X, float Y, bool Flag);

    // The unrounded twins of SXY0, SXY1, SXY2, and of the entry the last push dropped.
    private static readonly Vertex[] Fifo = new Vertex[3];
    private static Vertex _first;

    /// <summary>Unrounded screen positions by the (physical) address of the SXY word stored there.</summary>
    public static Dictionary<uint, Vertex> Vertices { get; } = new();

    public static void Rtps(int sf, bool lm = false)
    {
        Gte.Rtps(sf, lm);
        Shift(Project(0, sf, lm, Gte.Read(14)));
    }

    public static void Rtpt(int sf, bool lm = false)
    {
        Gte.Rtpt(sf, lm);
        for (int n = 0; n < 3; n++) Shift(Project(n, sf, lm, Gte.Read(12 + n)));
    }

    /// <summary>Notes that the SXY word <paramref name="value"/> from register <paramref name="sxyReg"/> (12..15) was stored at <paramref name="address"/>.</summary>
    public static void Store(int sxyReg, uint address, uint value, bool flag = false)
    {
        Vertex v = Fifo[Math.Clamp(sxyReg - 12, 0, 2)];
        Keep(address, v, value, flag);
    }

    /// <summary>Notes that the entry pushed out of the FIFO by the last projection was stored at <paramref name="address"/>.</summary>
    public static void StoreFirst(uint address, uint value) => Keep(address, _first, value, false);

    private static void Keep(uint address, Vertex v, uint value, bool flag)
    {
        address &= 0x1FFF_FFFF;
        if (v.Sxy == value) Vertices[address] = v with { Flag = flag };
        else Vertices.Remove(address); // the word came from elsewhere: only its rounded value is known
    }

    /// <summary>Vector n's screen position as the GTE computes it, before rounding: (OFX + IR1 * H / SZ3, OFY + IR2 * H / SZ3).</summary>
    private static Vertex Project(int n, int sf, bool lm, uint sxy)
    {
        uint xy = Gte.Read(n * 2);
        long vx = (short)xy, vy = (short)(xy >> 16), vz = (short)Gte.Read(n * 2 + 1);
        long Row(int r)
        {
            int i = r * 3;
            long m1 = Element(i), m2 = Element(i + 1), m3 = Element(i + 2);
            return (long)(int)Gte.ReadControl(5 + r) * 0x1000 + m1 * vx + m2 * vy + m3 * vz;
        }
        long ir1 = Math.Clamp(Row(0) >> sf, lm ? 0 : -0x8000, 0x7FFF);
        long ir2 = Math.Clamp(Row(1) >> sf, lm ? 0 : -0x8000, 0x7FFF);
        long sz = Math.Clamp(Row(2) >> 12, 0, 0xFFFF);
        uint h = (ushort)Gte.ReadControl(26);
        if (h >= sz * 2) return new Vertex(sxy, (short)sxy, (short)(sxy >> 16), false);
        double q = (double)h / sz;
        double x = Math.Clamp(((int)Gte.ReadControl(24) / 65536.0) + q * ir1, -0x400, 0x3FF);
        double y = Math.Clamp(((int)Gte.ReadControl(25) / 65536.0) + q * ir2, -0x400, 0x3FF);
        return new Vertex(sxy, (float)x, (float)y, false);
    }

    /// <summary>Rotation matrix element i (row-major, 0..8).</summary>
    private static short Element(int i)
    {
        uint w = Gte.ReadControl(i / 2);
        return i % 2 == 0 ? (short)w : (short)(w >> 16);
    }

    private static void Shift(Vertex v)
    {
        _first = Fifo[0];
        Fifo[0] = Fifo[1];
        Fifo[1] = Fifo[2];
        Fifo[2] = v;
    }
}
