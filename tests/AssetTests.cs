using System.Buffers.Binary;
using StbImageWriteSharp;
using Xunit;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Assets.Sfx;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;
using ZalriVel.UI;

namespace Tests;

[Collection("Runtime")]
public class AssetTests
{
    [Fact]
    public void PackReplacementsResolveOnlyWhileThePackIsOn()
    {
        string dir = TestSettings.UseTempFolder();
        string png = Path.Combine(dir, "new.png");
        using (var s = File.Create(png))
            new ImageWriter().WritePng(new byte[2 * 2 * 4], 2, 2, ColorComponents.RedGreenBlueAlpha, s);
        string wav = Path.Combine(dir, "new.wav");
        WavWriter.Write(wav, new AudioClip { Pcm = [1, -1, 2, -2], Channels = 1, Rate = 22050 });

        var pack = PackAuthoring.Create("My Pack");
        PackAuthoring.SetTexture(pack, 0xABCDEFul, 0x1234ul, false, png);
        PackAuthoring.SetSound(pack, 0x42ul, wav);

        var contents = PackContents.Read(AssetReplacerManager.Instance.Packs.Single());
        var texture = Assert.Single(contents.Textures);
        Assert.Equal((0xABCDEFul, 0ul), (texture.Index, texture.Clut));
        Assert.Equal(0x42ul, Assert.Single(contents.Sounds).Hash);

        var manager = AssetReplacerManager.Instance;
        Assert.Equal(pack.Id, manager.ResolveTexture(0xABCDEF, 0x1234)?.PackId);
        Assert.Equal(pack.Id, manager.ResolveSfx(0x42)?.PackId);
        Assert.Null(manager.ResolveSfx(0x43));

        int generation = manager.Generation;
        manager.SetPackEnabled(pack.Id, false);
        Assert.NotEqual(generation, manager.Generation);
        Assert.Null(manager.ResolveTexture(0xABCDEF, 0x1234));
        Assert.Null(manager.ResolveSfx(0x42));
    }

    [Fact]
    public void SpuAdpcmDecodesAHandEncodedBlock()
    {
        // Shift 12, filter 0: each nibble comes out as itself. Filter 1 adds 60/64 of the last sample.
        var block = new byte[32];
        block[0] = 0x0C;
        block[2] = 0x71;            // samples 1, 7
        block[3] = 0x0F;            // samples -1, 0
        block[16] = 0x1C;           // second block: shift 12, filter 1
        block[17] = 0x01;           // end
        block[18] = 0x02;           // samples 2, 0
        short[] pcm = SpuAdpcm.Decode(block);
        Assert.Equal(56, pcm.Length);
        Assert.Equal(new short[] { 1, 7, -1, 0 }, pcm[..4]);
        // After 24 zeros the history is 0, so the filter adds nothing: 2, then 2 * 60 / 64 rounded.
        Assert.Equal(new short[] { 2, 2 }, pcm[28..30]);
    }

    // An 8x8 4-bit image and its palette uploaded with LoadImage, drawn by a textured quad in an
    // ordering table while the asset pack editor is open, is listed under the FNV-1a of its indices.
    [Fact]
    public void TextureDrawnWhileTheEditorIsOpenIsSeenAndReplaceable()
    {
        string dir = TestSettings.UseTempFolder();
        var m = new PSMemory();
        var c = new CpuContext { SP = 0x801F_FF00 };
        void Upload(int x, int y, int w, int h, Func<int, ushort> pixel)
        {
            (c.A0, c.A1) = (0x8010_0000, 0x8010_0100);
            foreach (var (i, v) in new[] { (0, x), (2, y), (4, w), (6, h) }) m.WriteU16(c.A0 + (uint)i, (ushort)v);
            for (int i = 0; i < w * h; i++) m.WriteU16(c.A1 + (uint)i * 2, pixel(i));
            LibGpu.LoadImage(c, m);
        }
        Upload(640, 0, 2, 8, i => (ushort)(i % 2 == 0 ? 0x3210 : 0x7654)); // each row: indices 0..7
        Upload(0, 480, 16, 1, i => (ushort)(i + 1));
        // The table's one entry leads to a flat textured quad (0x2C): clut 0x7800 (0, 480), page 10 (640, 0), 4-bit, UVs 0..7.
        uint[] quad = [0x2C80_8080, 0, 0x7800_0000, 0, 0x000A_0007, 0, 0x0700, 0, 0x0707];
        m.WriteU32(0x8010_1000, 0x0010_1100);
        m.WriteU32(0x8010_1100, 9u << 24 | 0xFF_FFFF);
        for (int i = 0; i < quad.Length; i++) m.WriteU32(0x8010_1104 + (uint)i * 4, quad[i]);

        var editor = new AssetPackEditor { IsOpen = true };
        try
        {
            TextureRegistry.Clear();
            c.A0 = 0x8010_1000;
            LibGpu.DrawOTag(c, m);
        }
        finally { editor.IsOpen = false; }

        ulong hash = 14695981039346656037;
        for (int i = 0; i < 64; i++) hash = (hash ^ (byte)(i % 8)) * 1099511628211 * 1099511628211; // each index a little-endian u16
        var seen = Assert.Single(TextureRegistry.Snapshot());
        Assert.Equal((hash, 8, 8), (seen.IndexHash, seen.W, seen.H));

        string png = Path.Combine(dir, "new.png");
        using (var s = File.Create(png))
            new ImageWriter().WritePng(new byte[8 * 8 * 4], 8, 8, ColorComponents.RedGreenBlueAlpha, s);
        var pack = PackAuthoring.Create("Seen Pack"); // not "My Pack", which the test above leaves turned off
        PackAuthoring.SetTexture(pack, seen.IndexHash, seen.ClutHash, false, png);
        Assert.Equal(File.ReadAllBytes(png), AssetReplacerManager.Instance.ResolveTexture(seen.IndexHash, seen.ClutHash)?.Open());
    }
}
