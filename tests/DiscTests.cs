using Xunit;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Memory;

namespace Tests;

[Collection("Runtime")]
public sealed class DiscTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("disc").FullName;

    public void Dispose() => Directory.Delete(_dir, recursive: true);

    private static byte[] Bytes(int n, int seed)
    {
        var b = new byte[n];
        new Random(seed).NextBytes(b);
        return b;
    }

    [Fact]
    public void LoadToMemoryCopiesTheFileFromItsOffset()
    {
        byte[] exe = Bytes(5000, 1);
        string cue = DiscImage.Write(_dir, new Dictionary<string, byte[]> { ["README.TXT"] = Bytes(100, 2), ["SCUS_942.27"] = exe });
        using DiscFs fs = DiscFs.Open(cue);
        Assert.True(fs.FileExists("SCUS_942.27"));
        Assert.True(fs.FileExists("\\SCUS_942.27;1"));
        Assert.False(fs.FileExists("SCUS_942.28"));

        var m = new PSMemory();
        new CdController(fs, m).LoadToMemory("SCUS_942.27", 0x801B_0000, 2048, 2900);
        Assert.Equal(exe.AsSpan(2048, 2900).ToArray(), m.Ram.AsSpan(0x1B_0000, 2900).ToArray());
        Assert.Equal(0, m.Ram[0x1B_0000 + 2900]);
    }

    [Fact]
    public void ValidateDiscAcceptsOnlyAnImageHoldingTheExecutable()
    {
        Assert.NotNull(Runtime.ValidateDisc(Path.Combine(_dir, "missing.cue")));
        string without = DiscImage.Write(Path.Combine(_dir, "a"), new Dictionary<string, byte[]> { ["OTHER.BIN"] = Bytes(10, 3) });
        Assert.NotNull(Runtime.ValidateDisc(without));
        string good = DiscImage.Write(Path.Combine(_dir, "b"), new Dictionary<string, byte[]> { [Runtime.ExecutableName] = Bytes(10, 4) });
        Assert.Null(Runtime.ValidateDisc(good));
    }

    [Fact]
    public void GteProjectsAndTestsWinding()
    {
        // Identity rotation, translation z = 1000, screen centre (160, 120), H = 500: a point
        // (100, -50, 0) lands at depth 1000, scaled by 500 / 1000.
        Gte.WriteControl(0, 0x0000_1000);
        Gte.WriteControl(1, 0);
        Gte.WriteControl(2, 0x0000_1000);
        Gte.WriteControl(3, 0);
        Gte.WriteControl(4, 0x1000);
        Gte.WriteControl(5, 0);
        Gte.WriteControl(6, 0);
        Gte.WriteControl(7, 1000);
        Gte.WriteControl(24, 160u << 16);
        Gte.WriteControl(25, 120u << 16);
        Gte.WriteControl(26, 500);
        Gte.WriteControl(27, 0);
        Gte.WriteControl(28, 0);
        Gte.Write(0, 100u | 0xFFCEu << 16); // (100, -50)
        Gte.Write(1, 0);
        Gte.Rtps(12, false);
        Assert.Equal(210u | 95u << 16, Gte.Read(14));
        Assert.Equal(1000u, Gte.Read(19));
        Assert.Equal(0u, Gte.ReadControl(31));

        // Too near (z = 100 < H / 2): the divide overflows and is flagged.
        Gte.WriteControl(7, 100);
        Gte.Rtps(12, false);
        Assert.Equal(0x8002_0000u, Gte.ReadControl(31));

        // (0,0), (10,0), (0,10): twice the signed area, +100; the other winding gives -100.
        Gte.Write(12, 0);
        Gte.Write(13, 10);
        Gte.Write(14, 10u << 16);
        Gte.Nclip();
        Assert.Equal(100u, Gte.Read(24));
        Gte.Write(13, 10u << 16);
        Gte.Write(14, 10);
        Gte.Nclip();
        Assert.Equal(unchecked((uint)-100), Gte.Read(24));
    }
}
