// Stand-in for the console's geometry transformation engine (coprocessor 2): its registers and operations as publicly documented.
using System.Numerics;

namespace ZalriVel.Runtime;

/// <summary>
/// The GTE: 32 data and 32 control registers, and the operations the recompiled code issues.
/// <c>sf</c> is the shift applied to the products (12 or 0), <c>lm</c> clamps the IR results to 0 and up.
/// Results, saturation and FLAG bits follow the documented hardware behaviour.
/// </summary>
public static class Gte
{
    // Data registers are kept as they read back; control registers likewise.
    private static readonly uint[] D = new uint[32];
    private static readonly uint[] C = new uint[32];
    private static uint _flag;

    // Data register numbers.
    private const int VXY0 = 0, RGBC = 6, OTZ = 7, IR0 = 8, IR1 = 9, IR2 = 10, IR3 = 11;
    private const int SXY0 = 12, SXY1 = 13, SXY2 = 14, SXYP = 15, SZ0 = 16, SZ1 = 17, SZ2 = 18, SZ3 = 19;
    private const int RGB0 = 20, RGB1 = 21, RGB2 = 22, MAC0 = 24, MAC1 = 25, MAC2 = 26, MAC3 = 27;
    private const int IRGB = 28, ORGB = 29, LZCS = 30, LZCR = 31;

    // Control register numbers.
    private const int RT = 0, TR = 5, LLM = 8, BK = 13, LCM = 16, FC = 21, OFX = 24, OFY = 25, H = 26, DQA = 27, DQB = 28;
    private const int ZSF3 = 29, ZSF4 = 30, FLAG = 31;

    // FLAG bits.
    private const uint MacPos1 = 1u << 30, MacNeg1 = 1u << 27, IrSat1 = 1u << 24, ColorSatR = 1u << 21;
    private const uint OtzSat = 1u << 18, DivOverflow = 1u << 17, Mac0Pos = 1u << 16, Mac0Neg = 1u << 15;
    private const uint SxSat = 1u << 14, SySat = 1u << 13, Ir0Sat = 1u << 12;

    private static readonly byte[] UnrTable = BuildUnrTable();

    public static uint Read(int reg)
    {
        switch (reg & 31)
        {
            case SXYP: return D[SXY2];
            case IRGB:
            case ORGB:
                return Color5(D[IR1]) | Color5(D[IR2]) << 5 | Color5(D[IR3]) << 10;
            case LZCR:
                uint v = D[LZCS];
                return (uint)BitOperations.LeadingZeroCount((int)v < 0 ? ~v : v);
            default: return D[reg & 31];
        }
    }

    private static uint Color5(uint ir) => (uint)Math.Clamp((short)ir >> 7, 0, 0x1F);

    public static void Write(int reg, uint value)
    {
        reg &= 31;
        switch (reg)
        {
            case 1: case 3: case 5: case IR0: case IR1: case IR2: case IR3:
                D[reg] = (uint)(short)value; break;
            case OTZ: case SZ0: case SZ1: case SZ2: case SZ3:
                D[reg] = value & 0xFFFF; break;
            case SXYP:
                D[SXY0] = D[SXY1]; D[SXY1] = D[SXY2]; D[SXY2] = value; break;
            case IRGB:
                D[IR1] = (value & 0x1F) << 7;
                D[IR2] = (value >> 5 & 0x1F) << 7;
                D[IR3] = (value >> 10 & 0x1F) << 7;
                break;
            case ORGB: case LZCR: break;
            default: D[reg] = value; break;
        }
    }

    public static uint ReadControl(int reg)
    {
        reg &= 31;
        if (reg == FLAG) return Flag();
        return C[reg];
    }

    public static void WriteControl(int reg, uint value)
    {
        reg &= 31;
        switch (reg)
        {
            // The lone 16-bit entries (RT33, L33, LB3, H, DQA, ZSF3, ZSF4) read back sign-extended.
            case 4: case 12: case 20: case H: case DQA: case ZSF3: case ZSF4:
                C[reg] = (uint)(short)value; break;
            case FLAG:
                _flag = value & 0x7FFF_F000; break;
            default: C[reg] = value; break;
        }
    }

    /// <summary>The same write, from the instruction at <paramref name="pc"/>.</summary>
    public static void WriteControl(int reg, uint value, uint pc) => WriteControl(reg, value);

    private static uint Flag() => _flag | ((_flag & 0x7F87_E000) != 0 ? 0x8000_0000u : 0);

    // ---- Register fields ----

    private static short Lo(uint v) => (short)v;
    private static short Hi(uint v) => (short)(v >> 16);

    /// <summary>Element (row, col) of the 3x3 matrix starting at control register <paramref name="baseReg"/>.</summary>
    private static short Mat(int baseReg, int row, int col)
    {
        int i = row * 3 + col;
        uint w = C[baseReg + i / 2];
        return i % 2 == 0 ? Lo(w) : Hi(w);
    }

    private static (int X, int Y, int Z) Vec(int n) => (Lo(D[VXY0 + n * 2]), Hi(D[VXY0 + n * 2]), (short)D[VXY0 + n * 2 + 1]);

    private static int Ir(int i) => (short)D[IR0 + i];

    // ---- Saturation and flags ----

    /// <summary>Checks a MAC1..3 intermediate against the 44-bit range and returns it wrapped to 44 bits.</summary>
    private static long A(int i, long v)
    {
        if (v >= 1L << 43) _flag |= MacPos1 >> (i - 1);
        else if (v < -(1L << 43)) _flag |= MacNeg1 >> (i - 1);
        return v << 20 >> 20;
    }

    private static void SetMac(int i, long v, int sf) => D[MAC0 + i] = (uint)(int)(v >> sf);

    private static void SetIr(int i, long v, bool lm)
    {
        int min = lm ? 0 : -0x8000;
        if (v < min || v > 0x7FFF) _flag |= IrSat1 >> (i - 1);
        D[IR0 + i] = (uint)(short)Math.Clamp(v, min, 0x7FFF);
    }

    /// <summary>Sets MAC1..3 from 44-bit sums (shifted by sf) and IR1..3 from the MACs.</summary>
    private static void SetMacIr(long x, long y, long z, int sf, bool lm)
    {
        SetMac(1, A(1, x), sf); SetMac(2, A(2, y), sf); SetMac(3, A(3, z), sf);
        SetIr(1, (int)D[MAC1], lm); SetIr(2, (int)D[MAC2], lm); SetIr(3, (int)D[MAC3], lm);
    }

    private static long Mac0(long v)
    {
        if (v > int.MaxValue) _flag |= Mac0Pos;
        else if (v < int.MinValue) _flag |= Mac0Neg;
        D[MAC0] = (uint)(int)v;
        return v;
    }

    private static byte Color(int i, int v)
    {
        if (v < 0 || v > 0xFF) _flag |= ColorSatR >> (i - 1);
        return (byte)Math.Clamp(v, 0, 0xFF);
    }

    /// <summary>Pushes MAC1..3 / 16 with RGBC's code byte onto the colour FIFO.</summary>
    private static void PushColor()
    {
        D[RGB0] = D[RGB1];
        D[RGB1] = D[RGB2];
        D[RGB2] = Color(1, (int)D[MAC1] >> 4) | (uint)Color(2, (int)D[MAC2] >> 4) << 8 |
                  (uint)Color(3, (int)D[MAC3] >> 4) << 16 | (D[RGBC] & 0xFF00_0000);
    }

    private static void PushSz(long v)
    {
        if (v < 0 || v > 0xFFFF) _flag |= OtzSat;
        D[SZ0] = D[SZ1]; D[SZ1] = D[SZ2]; D[SZ2] = D[SZ3];
        D[SZ3] = (uint)Math.Clamp(v, 0, 0xFFFF);
    }

    private static void PushSxy(long x, long y)
    {
        if (x < -0x400 || x > 0x3FF) _flag |= SxSat;
        if (y < -0x400 || y > 0x3FF) _flag |= SySat;
        D[SXY0] = D[SXY1]; D[SXY1] = D[SXY2];
        D[SXY2] = (ushort)(short)Math.Clamp(x, -0x400, 0x3FF) | (uint)(ushort)(short)Math.Clamp(y, -0x400, 0x3FF) << 16;
    }

    // ---- Operations ----

    public static void Rtps(int sf, bool lm)
    {
        _flag = 0;
        Rtp(0, sf, lm, last: true);
    }

    public static void Rtpt(int sf, bool lm)
    {
        _flag = 0;
        for (int n = 0; n < 3; n++) Rtp(n, sf, lm, last: n == 2);
    }

    /// <summary>Perspective transform of vector <paramref name="n"/>: rotate and translate, project to screen, and (last) depth cue.</summary>
    private static void Rtp(int n, int sf, bool lm, bool last)
    {
        var (vx, vy, vz) = Vec(n);
        Span<long> mac = stackalloc long[4];
        for (int i = 1; i <= 3; i++)
        {
            long sum = A(i, (long)(int)C[TR + i - 1] * 0x1000 + Mat(RT, i - 1, 0) * vx);
            sum = A(i, sum + Mat(RT, i - 1, 1) * vy);
            sum = A(i, sum + Mat(RT, i - 1, 2) * vz);
            mac[i] = sum;
            SetMac(i, sum, sf);
        }
        SetIr(1, (int)D[MAC1], lm);
        SetIr(2, (int)D[MAC2], lm);
        // IR3 saturates on MAC3, but its flag is raised from MAC3 >> 12 whatever sf is.
        int mac3 = (int)D[MAC3];
        long z12 = mac[3] >> 12;
        if (z12 < -0x8000 || z12 > 0x7FFF) _flag |= IrSat1 >> 2;
        D[IR3] = (uint)(short)Math.Clamp(mac3, lm ? 0 : -0x8000, 0x7FFF);

        PushSz(mac[3] >> 12);
        long q = Divide((ushort)C[H], D[SZ3]);
        long sx = Mac0(q * Ir(1) + (int)C[OFX]) >> 16;
        long sy = Mac0(q * Ir(2) + (int)C[OFY]) >> 16;
        PushSxy(sx, sy);
        if (last)
        {
            long dq = Mac0(q * (short)C[DQA] + (int)C[DQB]);
            long ir0 = dq >> 12;
            if (ir0 < 0 || ir0 > 0x1000) _flag |= Ir0Sat;
            D[IR0] = (uint)Math.Clamp(ir0, 0, 0x1000);
        }
    }

    /// <summary>H / SZ3 as the hardware's reciprocal divider computes it (16.16 fixed point, at most 0x1FFFF).</summary>
    private static long Divide(uint h, uint sz3)
    {
        if (h >= sz3 * 2)
        {
            _flag |= DivOverflow;
            return 0x1FFFF;
        }
        int z = BitOperations.LeadingZeroCount(sz3) - 16;
        long n = (long)h << z;
        long d = sz3 << z;
        long u = UnrTable[(d - 0x7FC0) >> 7] + 0x101;
        d = (0x200_0080 - d * u) >> 8;
        d = (0x80 + d * u) >> 8;
        return Math.Min(0x1FFFF, (n * d + 0x8000) >> 16);
    }

    private static byte[] BuildUnrTable()
    {
        var t = new byte[0x101];
        for (int i = 0; i < t.Length; i++) t[i] = (byte)Math.Max(0, (0x40000 / (i + 0x100) + 1) / 2 - 0x101);
        return t;
    }

    public static void Nclip()
    {
        _flag = 0;
        long x0 = Lo(D[SXY0]), y0 = Hi(D[SXY0]), x1 = Lo(D[SXY1]), y1 = Hi(D[SXY1]), x2 = Lo(D[SXY2]), y2 = Hi(D[SXY2]);
        Mac0(x0 * y1 + x1 * y2 + x2 * y0 - x0 * y2 - x1 * y0 - x2 * y1);
    }

    public static void Avsz3()
    {
        _flag = 0;
        Otz(Mac0((long)(short)C[ZSF3] * (D[SZ1] + D[SZ2] + D[SZ3])));
    }

    public static void Avsz4()
    {
        _flag = 0;
        Otz(Mac0((long)(short)C[ZSF4] * (D[SZ0] + D[SZ1] + D[SZ2] + D[SZ3])));
    }

    private static void Otz(long mac0)
    {
        long v = mac0 >> 12;
        if (v < 0 || v > 0xFFFF) _flag |= OtzSat;
        D[OTZ] = (uint)Math.Clamp(v, 0, 0xFFFF);
    }

    /// <summary>
    /// Matrix times vector plus translation. mx: 0 rotation, 1 light, 2 light colour, 3 the
    /// documented garbage matrix; v: V0..V2 or 3 for IR; cv: 0 TR, 1 BK, 2 FC (whose first partial
    /// sum only raises flags), 3 none.
    /// </summary>
    public static void MvmvaOp(int sf, bool lm, int mx, int v, int cv)
    {
        _flag = 0;
        var (vx, vy, vz) = v == 3 ? (Ir(1), Ir(2), Ir(3)) : Vec(v);
        for (int i = 1; i <= 3; i++)
        {
            int r = i - 1;
            long m1 = MvmvaMat(mx, r, 0), m2 = MvmvaMat(mx, r, 1), m3 = MvmvaMat(mx, r, 2);
            long t = cv switch { 0 => (int)C[TR + r], 1 => (int)C[BK + r], 2 => (int)C[FC + r], _ => 0 };
            long sum = A(i, t * 0x1000 + m1 * vx);
            if (cv == 2)
            {
                SetIr(i, sum >> sf, false);
                sum = 0;
            }
            sum = A(i, sum + m2 * vy);
            sum = A(i, sum + m3 * vz);
            SetMac(i, sum, sf);
        }
        SetIr(1, (int)D[MAC1], lm); SetIr(2, (int)D[MAC2], lm); SetIr(3, (int)D[MAC3], lm);
    }

    private static long MvmvaMat(int mx, int row, int col) => mx switch
    {
        0 => Mat(RT, row, col),
        1 => Mat(LLM, row, col),
        2 => Mat(LCM, row, col),
        // The garbage matrix: -R*16, R*16, IR0 / RT13 x3 / RT22 x3.
        _ => row switch
        {
            0 => col switch { 0 => -(int)((D[RGBC] & 0xFF) << 4), 1 => (int)((D[RGBC] & 0xFF) << 4), _ => Ir(0) },
            1 => Mat(RT, 0, 2),
            _ => Mat(RT, 1, 1),
        },
    };

    /// <summary>Depth cue of RGBC towards the far colour by IR0.</summary>
    public static void Dpcs(int sf, bool lm)
    {
        _flag = 0;
        uint c = D[RGBC];
        Interpolate((long)(c & 0xFF) << 16, (long)(c >> 8 & 0xFF) << 16, (long)(c >> 16 & 0xFF) << 16, sf, lm);
        PushColor();
    }

    /// <summary>Depth cue of RGBC times IR towards the far colour by IR0.</summary>
    public static void Dcpl(int sf, bool lm)
    {
        _flag = 0;
        uint c = D[RGBC];
        Interpolate((long)(c & 0xFF) * Ir(1) << 4, (long)(c >> 8 & 0xFF) * Ir(2) << 4, (long)(c >> 16 & 0xFF) * Ir(3) << 4, sf, lm);
        PushColor();
    }

    /// <summary>MAC = MAC + (FC - MAC) * IR0, the far-colour interpolation the colour operations share.</summary>
    private static void Interpolate(long m1, long m2, long m3, int sf, bool lm)
    {
        Span<long> m = [0, m1, m2, m3];
        for (int i = 1; i <= 3; i++)
        {
            SetMac(i, A(i, ((long)(int)C[FC + i - 1] << 12) - m[i]), sf);
            SetIr(i, (int)D[MAC0 + i], false);
        }
        for (int i = 1; i <= 3; i++) SetMac(i, A(i, (long)Ir(i) * Ir(0) + m[i]), sf);
        SetIr(1, (int)D[MAC1], lm); SetIr(2, (int)D[MAC2], lm); SetIr(3, (int)D[MAC3], lm);
    }

    /// <summary>IR times IR0.</summary>
    public static void Gpf(int sf, bool lm)
    {
        _flag = 0;
        long ir0 = Ir(0);
        SetMacIr(Ir(1) * ir0, Ir(2) * ir0, Ir(3) * ir0, sf, lm);
        PushColor();
    }

    /// <summary>IR times IR0 added to MAC.</summary>
    public static void Gpl(int sf, bool lm)
    {
        _flag = 0;
        long ir0 = Ir(0);
        SetMacIr(((long)(int)D[MAC1] << sf) + Ir(1) * ir0, ((long)(int)D[MAC2] << sf) + Ir(2) * ir0,
                 ((long)(int)D[MAC3] << sf) + Ir(3) * ir0, sf, lm);
        PushColor();
    }

    public static void NccsOp(int sf, bool lm) { _flag = 0; Nc(0, sf, lm, depthCue: false); }
    public static void NcctOp(int sf, bool lm) { _flag = 0; for (int n = 0; n < 3; n++) Nc(n, sf, lm, depthCue: false); }
    public static void NcdsOp(int sf, bool lm) { _flag = 0; Nc(0, sf, lm, depthCue: true); }
    public static void NcdtOp(int sf, bool lm) { _flag = 0; for (int n = 0; n < 3; n++) Nc(n, sf, lm, depthCue: true); }

    /// <summary>Normal colour of vector n: light matrix, then back colour plus light colours, times RGBC, optionally depth cued.</summary>
    private static void Nc(int n, int sf, bool lm, bool depthCue)
    {
        var (vx, vy, vz) = Vec(n);
        Span<long> s = stackalloc long[4];
        for (int i = 1; i <= 3; i++)
            s[i] = A(i, A(i, A(i, (long)Mat(LLM, i - 1, 0) * vx) + (long)Mat(LLM, i - 1, 1) * vy) + (long)Mat(LLM, i - 1, 2) * vz);
        SetMacIr(s[1], s[2], s[3], sf, lm);
        int ir1 = Ir(1), ir2 = Ir(2), ir3 = Ir(3);
        for (int i = 1; i <= 3; i++)
            s[i] = A(i, A(i, A(i, ((long)(int)C[BK + i - 1] << 12) + (long)Mat(LCM, i - 1, 0) * ir1) + (long)Mat(LCM, i - 1, 1) * ir2) + (long)Mat(LCM, i - 1, 2) * ir3);
        SetMacIr(s[1], s[2], s[3], sf, lm);
        uint c = D[RGBC];
        long r = (long)(c & 0xFF) * Ir(1) << 4, g = (long)(c >> 8 & 0xFF) * Ir(2) << 4, b = (long)(c >> 16 & 0xFF) * Ir(3) << 4;
        if (depthCue) Interpolate(r, g, b, sf, lm);
        else SetMacIr(r, g, b, sf, lm);
        PushColor();
    }

    /// <summary>Outer product of IR with the rotation matrix's diagonal.</summary>
    public static void Cross(int sf, bool lm)
    {
        _flag = 0;
        long d1 = Mat(RT, 0, 0), d2 = Mat(RT, 1, 1), d3 = Mat(RT, 2, 2);
        long i1 = Ir(1), i2 = Ir(2), i3 = Ir(3);
        SetMacIr(i3 * d2 - i2 * d3, i1 * d3 - i3 * d1, i2 * d1 - i1 * d2, sf, lm);
    }

    /// <summary>IR squared.</summary>
    public static void Sqr(int sf, bool lm)
    {
        _flag = 0;
        long i1 = Ir(1), i2 = Ir(2), i3 = Ir(3);
        SetMacIr(i1 * i1, i2 * i2, i3 * i3, sf, lm);
    }

    /// <summary>Runs a COP2 command word: the operation in bits 0-5, sf in bit 19, lm in bit 10, and MVMVA's fields.</summary>
    public static void Execute(uint command)
    {
        int sf = (command >> 19 & 1) != 0 ? 12 : 0;
        bool lm = (command >> 10 & 1) != 0;
        switch (command & 0x3F)
        {
            case 0x01: Rtps(sf, lm); break;
            case 0x06: Nclip(); break;
            case 0x0C: Cross(sf, lm); break;
            case 0x10: Dpcs(sf, lm); break;
            case 0x12: MvmvaOp(sf, lm, (int)(command >> 17 & 3), (int)(command >> 15 & 3), (int)(command >> 13 & 3)); break;
            case 0x13: NcdsOp(sf, lm); break;
            case 0x16: NcdtOp(sf, lm); break;
            case 0x1B: NccsOp(sf, lm); break;
            case 0x28: Sqr(sf, lm); break;
            case 0x29: Dcpl(sf, lm); break;
            case 0x2D: Avsz3(); break;
            case 0x2E: Avsz4(); break;
            case 0x30: Rtpt(sf, lm); break;
            case 0x3D: Gpf(sf, lm); break;
            case 0x3E: Gpl(sf, lm); break;
            case 0x3F: NcctOp(sf, lm); break;
            default: throw new NotSupportedException($"GTE command 0x{command:X8} is not one the code issues.");
        }
    }
}
