/*
 * Checks disc and console pieces against images that DiscImage writes into a temporary folder:
 * finding and loading a file, checking a disc, GTE projection and winding, an overlay landing
 * through library CD calls, a cue sheet with an audio track, and a memory card save round trip.
 * Library calls are driven as the game makes them, with arguments in A0 to A3, any further ones in
 * stack words from SP+0x10, and the result read from V0. xUnit builds a new instance for every
 * test, so each test gets its own folder, and Dispose deletes it.
 */
using Xunit;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Tests;

[Collection("Runtime")]
public sealed class DiscTests : IDisposable
{
    private readonly string _dir = Directory.CreateTempSubdirectory("disc").FullName;

    public void Dispose() => Directory.Delete(_dir, recursive: true);

    /// <summary>
    /// The same seed always yields the same bytes, so tests can compare against what they wrote.
    /// </summary>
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
        // Lookup takes the bare name as well as the ISO form with a leading backslash and a ";1"
        // version.
        Assert.True(fs.FileExists("SCUS_942.27"));
        Assert.True(fs.FileExists("\\SCUS_942.27;1"));
        Assert.False(fs.FileExists("SCUS_942.28"));

        var m = new PSMemory();
        // Copies 2900 bytes from offset 2048 of the file; RAM is indexed by the address's low 21
        // bits, so 0x801B0000 is Ram[0x1B0000].
        new CdController(fs, m).LoadToMemory("SCUS_942.27", 0x801B_0000, 2048, 2900);
        Assert.Equal(exe.AsSpan(2048, 2900).ToArray(), m.Ram.AsSpan(0x1B_0000, 2900).ToArray());
        // The byte just past the copied range stays zero, showing the length is kept.
        Assert.Equal(0, m.Ram[0x1B_0000 + 2900]);
    }

    [Fact]
    public void ValidateDiscAcceptsOnlyAnImageHoldingTheExecutable()
    {
        // A non-null result reports a problem: a missing cue sheet, or an image without the
        // executable. Null means the disc is accepted.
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
        // 0xFFCE is -50 as a 16-bit value.
        Gte.Write(0, 100u | 0xFFCEu << 16); // (100, -50)
        Gte.Write(1, 0);
        Gte.Rtps(12, false);
        // x = 100 × 500 / 1000 + 160 = 210 and y = -50 × 500 / 1000 + 120 = 95, packed with y in
        // the high half.
        Assert.Equal(210u | 95u << 16, Gte.Read(14));
        Assert.Equal(1000u, Gte.Read(19));
        Assert.Equal(0u, Gte.ReadControl(31));

        // Too near (z = 100 < H / 2): the divide overflows and is flagged.
        Gte.WriteControl(7, 100);
        Gte.Rtps(12, false);
        // Bit 17 flags the divide overflow and bit 31 is set along with it.
        Assert.Equal(0x8002_0000u, Gte.ReadControl(31));

        // (0,0), (10,0), (0,10): twice the signed area, +100; the other winding gives -100.
        Gte.Write(12, 0);
        Gte.Write(13, 10);
        Gte.Write(14, 10u << 16);
        Gte.Nclip();
        // (10 - 0) × (10 - 0) - (0 - 0) × (0 - 0) = 100.
        Assert.Equal(100u, Gte.Read(24));
        Gte.Write(13, 10u << 16);
        Gte.Write(14, 10);
        Gte.Nclip();
        Assert.Equal(unchecked((uint)-100), Gte.Read(24));
    }

    /// <summary>
    /// Only the name, start sector, base and size matter here; the function table is left empty.
    /// </summary>
    private sealed record Overlay(string Name, int LbaStart, uint Base, uint Size) : IOverlay
    {
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } = new Dictionary<uint, Action<CpuContext, IMemory>>();
    }

    private static void Put(PSMemory m, uint address, ReadOnlySpan<byte> data) => data.CopyTo(m.Ram.AsSpan((int)(address & 0x1F_FFFF)));

    [Fact]
    public void CdReadOfAnOverlaysSectorsLandsItAndMakesItCurrent()
    {
        byte[] code = Bytes(3000, 5);
        string cue = DiscImage.Write(_dir, new Dictionary<string, byte[]> { ["SCUS_942.27"] = Bytes(10, 6) },
            new Dictionary<int, byte[]> { [40] = code });
        using DiscFs fs = DiscFs.Open(cue);
        var m = new PSMemory();
        m.SetCd(new CdController(fs, m));
        Dispatcher.Reset();
        var overlay = new Overlay("ov", 40, 0x8010_0000, 3000);
        Dispatcher.Register("ov", overlay);
        var c = new CpuContext { SP = 0x801F_FF00 };

        // A0 points to the result record and A1 to the name; V0 returns the record, and its word
        // at +4 holds the file's size, 10.
        Put(m, 0x8001_0000, "\\SCUS_942.27;1\0"u8);
        (c.A0, c.A1) = (0x8001_0100, 0x8001_0000);
        LibCd.CdSearchFile(c, m);
        Assert.Equal(0x8001_0100u, c.V0);
        Assert.Equal(10u, m.ReadU32(0x8001_0104));

        // The bytes are BCD minute, second and frame: (0 × 60 + 2) × 75 + 40 - 150 = 40.
        Put(m, 0x8001_0200, [0x00, 0x02, 0x40]); // 00:02:40 is sector 40
        (c.A0, c.A1, c.A2) = (2, 0x8001_0200, 0);
        LibCd.CdControl(c, m);
        (c.A0, c.A1, c.A2) = (2, 0x8010_0000, 0x80);
        // Two sectors of 2048 bytes hold the 3000 bytes; reading the overlay's start sector into
        // its base makes it the loaded overlay.
        LibCd.CdRead(c, m);
        Assert.Equal(code, m.Ram.AsSpan(0x10_0000, 3000).ToArray());
        Assert.Same(overlay, Dispatcher.Loaded);
        // The dispatcher is static, so it is reset for the tests that follow.
        Dispatcher.Reset();
    }

    [Fact]
    public void CueWithAnAudioTrackFilePlacesItAfterTheData()
    {
        string cue = DiscImage.Write(_dir, new Dictionary<string, byte[]> { ["SCUS_942.27"] = Bytes(10, 7) });
        // The data track's length in sectors, taken from the size of the .bin.
        int data = (int)(new FileInfo(Path.Combine(_dir, "disc.bin")).Length / 2352);
        byte[] audio = Bytes(300 * 2352, 8);
        File.WriteAllBytes(Path.Combine(_dir, "audio.bin"), audio);
        // The audio file adds a 2-second pregap, 150 sectors, before INDEX 01.
        File.AppendAllText(cue, "FILE \"audio.bin\" BINARY\n  TRACK 02 AUDIO\n    INDEX 00 00:00:00\n    INDEX 01 00:02:00\n");
        using DiscFs fs = DiscFs.Open(cue);
        Assert.Equal(data + 300, fs.SectorCount);
        // The track runs from sector data + 150 to data + 299, both ends included.
        Assert.Equal([(2, data + 150, data + 299)], fs.AudioTracks);
        var raw = new byte[DiscFs.RawSectorSize];
        fs.ReadRawSector(data + 150, raw);
        Assert.Equal(audio.AsSpan(150 * 2352, 2352).ToArray(), raw);
        Assert.True(fs.FileExists("SCUS_942.27"));
    }

    [Fact]
    public void MemoryCardFileWrittenIsReadBackFromTheCardImage()
    {
        string folder = TestSettings.UseTempFolder();
        // A path cleared on the Paths page is saved empty: the card is the default file.
        Settings.System.CardA.Path = "";
        var m = new PSMemory();
        var c = new CpuContext { SP = 0x801F_FF00 };
        byte[] save = Bytes(256, 9);
        Put(m, 0x8001_0000, "BASCUS-94227SAVE\0"u8);
        Put(m, 0x8002_0000, save);
        LibMcrd.MemCardInit(c, m);
        (c.A0, c.A1, c.A2) = (0, 0x8001_0000, 1);
        LibMcrd.MemCardCreateFile(c, m);
        Assert.Equal(0u, c.V0);

        // The word at SP+0x10 carries the fifth argument, 256; the read below passes the same 128
        // in A3 and gets the same bytes back.
        m.WriteU32(c.SP + 0x10, 256);
        (c.A0, c.A1, c.A2, c.A3) = (0, 0x8001_0000, 0x8002_0000, 128);
        LibMcrd.MemCardWriteFile(c, m);
        (c.A0, c.A1, c.A2) = (0, 0x8003_0000, 0x8003_0004);
        LibMcrd.MemCardSync(c, m);
        Assert.Equal((1u, 4u, 0u), (c.V0, m.ReadU32(0x8003_0000), m.ReadU32(0x8003_0004)));
        // A card image takes 128 KiB as soon as it is written.
        Assert.Equal(128 * 1024, new FileInfo(Path.Combine(folder, "card_a.mcd")).Length);

        (c.A0, c.A1, c.A2, c.A3) = (0, 0x8001_0000, 0x8004_0000, 128);
        LibMcrd.MemCardReadFile(c, m);
        (c.A0, c.A1, c.A2) = (0, 0x8003_0000, 0x8003_0004);
        LibMcrd.MemCardSync(c, m);
        Assert.Equal(0u, m.ReadU32(0x8003_0004));
        Assert.Equal(save, m.Ram.AsSpan(0x4_0000, 256).ToArray());

        Put(m, 0x8001_0100, "BAS*\0"u8);
        m.WriteU32(c.SP + 0x10, 0);
        // The directory search gets 0 and 15 as its fifth and sixth arguments; A3 receives the
        // number of entries found.
        m.WriteU32(c.SP + 0x14, 15);
        (c.A0, c.A1, c.A2, c.A3) = (0, 0x8001_0100, 0x8005_0000, 0x8003_0008);
        LibMcrd.MemCardGetDirentry(c, m);
        Assert.Equal((0u, 1u), (c.V0, m.ReadU32(0x8003_0008)));
        // The entry reports 8192 bytes, the size of the one block the file was created with.
        Assert.Equal(8192u, m.ReadU32(0x8005_0000 + 24));
    }
}
