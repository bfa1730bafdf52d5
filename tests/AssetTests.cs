using System.Buffers.Binary;
using StbImageWriteSharp;
using Xunit;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Assets.Sfx;
using ZalriVel.Runtime.Config;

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
}
