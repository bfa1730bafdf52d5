using MediEvil;
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using Xunit;
using ZalriVel.UI;

namespace Tests;

/// <summary>
/// The game-side patches as the program joins them: Patches.RegisterAll, the game's memory handed
/// over through Runtime.SetContext, and vertical blanks raised by the runtime.
/// </summary>
[Collection("Runtime")]
public class PatchTests
{
    private const uint MenuUnlockFlags = 0x800E_EE3E;
    private const uint Bindings = 0x800C_DF2C, ActiveMap = 0x800E_E020;
    private static readonly uint[] OriginalLayout = [0x800C_DE0C, 0x800C_DE2C, 0x800C_DE4C, 0x800C_DDEC];
    private static readonly uint[] ModernLayout = [0x800C_DE2C, 0x800C_DE4C, 0x800C_DE0C, 0x800C_DDEC];

    private static readonly Lazy<bool> Registered = new(() =>
    {
        TestSettings.UseTempFolder();
        Patches.RegisterAll();
        return true;
    });

    /// <summary>A fresh memory and a context whose GP says the game executable has started.</summary>
    private static (CpuContext c, PSMemory m) Start()
    {
        _ = Registered.Value;
        var c = new CpuContext { GP = Game.Gp, SP = 0x801F_FFF0 };
        var m = new PSMemory();
        Runtime.SetContext(c, m);
        return (c, m);
    }

    [Fact]
    public void CheatsUnlockTheMenuAndPutBackLostEnergy()
    {
        var (c, m) = Start();
        const uint player = 0x8010_0000;
        m.WriteU32(Game.Gp + 0x568, player);
        m.WriteU32(player, 300);
        try
        {
            CheatOptions.UnlockMenu.Value = true;
            CheatOptions.InfiniteHealth.Value = true;
            Interrupts.VBlank(c, m);
            Assert.Equal(1, m.ReadU16(MenuUnlockFlags) & 1);

            m.WriteU32(player, 250);
            Interrupts.VBlank(c, m);
            Assert.Equal(300u, m.ReadU32(player));
        }
        finally
        {
            CheatOptions.UnlockMenu.Value = false;
            CheatOptions.InfiniteHealth.Value = false;
        }
    }

    [Fact]
    public void ModernLayoutSwitchesTheBindingTableAndBack()
    {
        var (c, m) = Start();
        for (uint i = 0; i < 4; i++)
        {
            m.WriteU32(Bindings + i * 4, OriginalLayout[i]);
            m.WriteU32(ActiveMap + i * 4, OriginalLayout[i]);
        }
        try
        {
            ControlOptions.ModernLayout.Value = true;
            Interrupts.VBlank(c, m);
            Assert.Equal(ModernLayout, Read(m, Bindings));
            Assert.Equal(ModernLayout, Read(m, ActiveMap));

            ControlOptions.ModernLayout.Value = false;
            Interrupts.VBlank(c, m);
            Assert.Equal(OriginalLayout, Read(m, Bindings));
            Assert.Equal(OriginalLayout, Read(m, ActiveMap));
        }
        finally
        {
            ControlOptions.ModernLayout.Value = false;
        }
    }

    [Fact]
    public void QualityOfLifeTogglesReachTheCachedCopies()
    {
        _ = Registered.Value;
        try
        {
            QualityOfLifeOptions.CameraControl.Value = true;
            QualityOfLifeOptions.InvertCameraY.Value = true;
            Assert.True(QualityOfLife.CameraControl);
            Assert.True(QualityOfLife.InvertCameraY);

            QualityOfLifeOptions.CameraControl.Value = false;
            Assert.False(QualityOfLife.CameraControl);
        }
        finally
        {
            QualityOfLifeOptions.CameraControl.Value = false;
            QualityOfLifeOptions.InvertCameraY.Value = false;
        }
    }

    [Fact]
    public void QualityOfLifePanelOpensFromItsMenuEntry()
    {
        _ = Registered.Value;
        var panel = PanelManager.Get<QualityOfLifePanel>();
        Assert.NotNull(panel);
        var open = panel.IsOpen;
        MenuRegistry.Roots.Single(n => n.LabelKey == "panel.qol").OnClick!();
        Assert.Equal(!open, panel.IsOpen);
    }

    /// <summary>
    /// func_8009A61C, which CullPatch replaces, tells whether a box's eight corners are on screen.
    /// Corners projected 20 pixels left of the picture are off screen in the original 4:3 picture
    /// and on it once the picture is widened to 16:9.
    /// </summary>
    [Fact]
    public void CullingKeepsCornersInTheWidenedMargin()
    {
        var (c, m) = Start();
        // Identity rotation, no translation, projection distance 256 and no screen offset, so a
        // corner at depth 256 lands at its own x and y.
        Gte.WriteControl(0, 0x1000);
        Gte.WriteControl(2, 0x1000);
        Gte.WriteControl(4, 0x1000);
        foreach (var reg in new[] { 1, 3, 5, 6, 7, 24, 25 }) Gte.WriteControl(reg, 0);
        Gte.WriteControl(26, 256);
        m.WriteU16(0x1F80_0098, 320);
        m.WriteU16(0x1F80_009A, 240);
        const uint box = 0x8010_0000;
        for (uint i = 0; i < 8; i++)
        {
            m.WriteU32(box + i * 8, unchecked((uint)(ushort)-20) | 100u << 16);
            m.WriteU32(box + i * 8 + 4, 256);
        }

        uint Visible()
        {
            c.A0 = box;
            c.A1 = 0x8010_0100;
            MediEvil_game.func_8009A61C(c, m);
            return c.V0;
        }

        try
        {
            WidescreenOptions.OriginalAspect.Value = true;
            Assert.Equal(0u, Visible());
            WidescreenOptions.OriginalAspect.Value = false;
            WidescreenOptions.Aspect.Value = 16f / 9f;
            Assert.Equal(2u, Visible());
        }
        finally
        {
            WidescreenOptions.OriginalAspect.Value = false;
        }
    }

    /// <summary>
    /// func_8004F2B0 draws the screen fade as one quad over the 320-pixel picture; widened to 16:9
    /// it reaches 53 pixels past each side.
    /// </summary>
    [Fact]
    public void ScreenFadeCoversTheWidenedPicture()
    {
        var (c, m) = Start();
        const uint buffer = 0x8018_0000, fade = 0x8017_0000, state = 0x8017_1000, def = 0x8017_2000, view = 0x8017_3000;
        m.WriteU32(0x800E_DDFC, buffer + 0x1000); // end of the primitive buffer
        m.WriteU32(fade + 8, 2);                 // a mode that takes the computed colour
        m.WriteU32(fade + 32, state);
        m.WriteU32(state, def);
        m.WriteU32(0x1F80_0088, view);
        m.WriteU16(view + 16, 320);
        m.WriteU16(view + 18, 240);
        m.WriteU32(view + 120, 0x8017_4000);     // ordering table

        short[] Corners()
        {
            m.WriteU32(0x1F80_0010, buffer);
            c.A0 = fade;
            MediEvil_game.func_8004F2B0(c, m);
            return [(short)m.ReadU16(buffer + 8), (short)m.ReadU16(buffer + 12), (short)m.ReadU16(buffer + 16), (short)m.ReadU16(buffer + 20)];
        }

        try
        {
            WidescreenOptions.OriginalAspect.Value = true;
            Assert.Equal(new short[] { 0, 320, 0, 320 }, Corners());
            WidescreenOptions.OriginalAspect.Value = false;
            WidescreenOptions.Aspect.Value = 16f / 9f;
            Assert.Equal(new short[] { -53, 373, -53, 373 }, Corners());
        }
        finally
        {
            WidescreenOptions.OriginalAspect.Value = false;
        }
    }

    /// <summary>
    /// MRAllocateDynamicPolys takes its pools from the game's heap; PolyPoolPatch moves them to the
    /// larger fixed region, and MRFreeDynamicPolys hands the heap block back, freed.
    /// </summary>
    [Fact]
    public void PolygonPoolsMoveAboveTheGameAndTheirHeapBlockIsFreed()
    {
        var (c, m) = Start();
        const uint pools = 0x800E_DDF4, block = FreeBlock + 20;
        FreeHeap(m);

        c.A0 = 0x8000;
        c.A1 = 0x1000;
        MediEvil_game.func_800A47C0(c, m);
        Assert.Equal(0x8020_0000u, m.ReadU32(pools));
        Assert.True(MrHeap.IsAllocated(block));

        MediEvil_game.func_800A4830(c, m);
        Assert.Equal(0u, m.ReadU32(pools));
        Assert.False(MrHeap.IsAllocated(block));
    }

    /// <summary>
    /// func_8002D21C, the game's camera update, ends with the free camera. A full right stick turns
    /// the camera 2.6 / 30 = 0.0867 rad about the focus in one frame. With this memory the game's
    /// update leaves the focus at the origin, so the camera at (0, 0, -1000) goes to
    /// (-1000 sin, 0, -1000 cos) = (-86.6, 0, -996.2). The wall probe, the game overlay's
    /// IsPointOccluded, answers while a level overlay is in memory too and finds no wall here; the
    /// next level overlay puts the first out.
    /// </summary>
    [Fact]
    public void RightStickSwingsTheCameraAboutTheFocus()
    {
        var (c, m) = Start();
        // The game overlay's and zl's sectors lie before the end of zl's, the last on this disc.
        var dir = Directory.CreateTempSubdirectory("disc").FullName;
        using var fs = DiscFs.Open(DiscImage.Write(dir, new Dictionary<string, byte[]>(), new Dictionary<int, byte[]> { [220111] = new byte[67584] }));
        m.SetCd(new CdController(fs, m));
        Dispatcher.Register("game", new GameDispatchTable());
        Dispatcher.Register("zl", new ZlDispatchTable());
        Dispatcher.Register("cr", new CrDispatchTable());
        Dispatcher.Load("game");
        Dispatcher.Load("zl");
        const uint plugin = 0x8010_0000, viewport = 0x8010_1000, frame = 0x8010_2000, data = 0x8010_3000;
        m.WriteU32(Game.Gp + 0x484, plugin);
        m.WriteU32(Game.Gp + 0x5E0, viewport);
        m.WriteU32(Game.Gp + 0x470, data);
        m.WriteU32(viewport + 0x7C, frame);
        foreach (uint i in new uint[] { 0, 4, 8 }) m.WriteU16(frame + 0x0C + i * 2, 0x1000);
        m.WriteU32(frame + 0x28, unchecked((uint)-1000));
        try
        {
            QualityOfLifeOptions.CameraControl.Value = true;
            ZalriVel.Runtime.Hardware.Controller.RightX = 0xFF;
            MediEvil_game.func_8002D21C(c, m);
            Assert.Equal(new[] { -87, 0, -996 }, new[] { (int)m.ReadU32(frame + 0x20), (int)m.ReadU32(frame + 0x24), (int)m.ReadU32(frame + 0x28) });
            // 0x80011DB8, a zl function past cr's end, is gone with zl.
            Dispatcher.Load("cr");
            Assert.EndsWith("(overlays in memory: game, cr).", Assert.Throws<InvalidOperationException>(() => Dispatcher.Call(c, m, 0x8001_1DB8)).Message);
        }
        finally
        {
            ZalriVel.Runtime.Hardware.Controller.RightX = 0x80;
            QualityOfLifeOptions.CameraControl.Value = false;
            Dispatcher.Reset();
            Directory.Delete(dir, recursive: true);
        }
    }

    /// <summary>
    /// With the probe on, each vertical blank walks the main viewport's mesh instances; a mesh whose
    /// NO_DISPLAY bit turns on is logged with its distance from the camera (3-4-5: 500, 300 across).
    /// </summary>
    [Fact]
    public void EntityProbeLogsAMeshThatHides()
    {
        var (c, m) = Start();
        const uint viewport = 0x8010_1000, camera = 0x8010_2000, root = 0x8010_3000, inst = 0x8010_4000, mesh = 0x8010_5000, anim = 0x8010_6000;
        m.WriteU32(Game.Gp + 0x5E0, viewport);
        m.WriteU32(viewport + 124, camera);
        m.WriteU32(viewport + 260, root);
        m.WriteU32(root, inst);
        m.WriteU32(inst + 8, mesh);
        m.WriteU32(mesh + 12, anim);
        m.WriteU32(anim + 96 + 20, 300);
        m.WriteU32(anim + 96 + 24, 400);
        string log = Path.Combine(AppContext.BaseDirectory, "entity_probe.log");
        File.Delete(log);
        try
        {
            EntityProbe.Enabled.Value = true;
            Interrupts.VBlank(c, m);
            m.WriteU16(mesh + 10, 0x40);
            Interrupts.VBlank(c, m);
        }
        finally
        {
            EntityProbe.Enabled.Value = false;
        }
        var hide = File.ReadAllLines(log).Single(l => l.StartsWith("HIDE"));
        Assert.EndsWith($"inst={inst:X8} obj={mesh:X8} flags=0040 dist3d=500 distXZ=300 por=(sem func_ na pilha)", hide);
    }

    /// <summary>
    /// MRRenderViewport (func_8009FD78) takes the draw distance for the main viewport, and a static
    /// mesh drawn in it (func_800B41C8) is kept up to its clip distance times that scale: the
    /// probe's log shows the mesh appear against a clip of 1000 × 2.
    /// </summary>
    [Fact]
    public void DrawDistanceScalesTheMeshClipInTheMainViewport()
    {
        var (c, m) = Start();
        const uint viewport = 0x8010_1000, mesh = 0x8011_0000, header = 0x8011_1000, descriptor = 0x8011_2000;
        m.WriteU32(Game.Gp + 0x5E0, viewport);
        m.WriteU32(0x800F_0000 - 8708, 0xFFFF_FFFF); // room left in the primitive buffer
        m.WriteU32(mesh + 8, header);
        m.WriteU32(header + 44, descriptor);
        m.WriteU16(descriptor + 8, 1000);
        string log = Path.Combine(AppContext.BaseDirectory, "entity_probe.log");
        File.Delete(log);
        try
        {
            RenderOptions.DrawDistance.Value = 2f;
            EntityProbe.Enabled.Value = true;
            for (int i = 0; i < 3; i++) Interrupts.VBlank(c, m);
            c.A0 = viewport;
            MediEvil_game.func_8009FD78(c, m);
            c.A0 = mesh;
            c.A1 = 0x8012_0000;
            MediEvil_game.func_800B41C8(c, m);
        }
        finally
        {
            EntityProbe.Enabled.Value = false;
            RenderOptions.DrawDistance.Value = 1f;
        }
        Assert.Contains($"inst={mesh:X8} kind=3 sz=0 clip=2000 ", File.ReadAllLines(log).Single(l => l.StartsWith("APPEAR")));
    }

    /// <summary>
    /// func_80041BF8 sorts the live objects by squared distance against the show and hide limits of
    /// the table at 0x800EE930 (100 and 400). At object distance 2 both are taken four times over
    /// while it runs, so an object 30 away (900) is in the middle band (bit 29 of +0x50) instead of
    /// far (bits 29 and 30); the limits are put back afterwards.
    /// </summary>
    [Fact]
    public void ObjectDistanceKeepsFartherObjectsOutOfTheFarBand()
    {
        RenderOptions.ObjectDistance.Value = 2f; // its default, taken when the runtime is ready
        var (c, m) = Start();
        const uint first = 0x800E_E7EC, second = 0x800E_E884, table = 0x8010_0000, obj = 0x8010_1000, record = 0x8010_2000;
        FreeHeap(m);
        m.WriteU32(0x800E_E930, table);
        m.WriteU32(table, 100);
        m.WriteU32(table + 4, 400);
        m.WriteU32(first + 4, obj);
        m.WriteU32(obj + 4, first);
        m.WriteU32(second + 4, second);
        m.WriteU32(obj + 8, record);
        m.WriteU32(obj + 0x24, 30);
        m.WriteU32(obj + 0x4C, 0x40);
        c.V0 = 0;
        c.V1 = 1; // not equal: no cell rebuild first
        MediEvil_game.func_80041BF8(c, m);
        Assert.Equal(0x2000_0000u, m.ReadU32(obj + 0x50));
        Assert.Equal([100u, 400u], [m.ReadU32(table), m.ReadU32(table + 4)]);
    }

    /// <summary>
    /// func_800B3FAC, which CullPatch replaces, zeroes the lighting bytes of each group's records
    /// before drawing. A group of one 28-byte record (type 3 through the table at 0x800C7810) has
    /// that record's pairs at +12, +16, +20 and +22 cleared, and the bytes after it kept.
    /// </summary>
    [Fact]
    public void LightingClearStopsAtTheGroupsLastRecord()
    {
        var (c, m) = Start();
        const uint model = 0x8010_0000, list = 0x8011_0000, records = list + 4;
        m.WriteU32(0x800C_7810 + 3 * 4, 0x800B_405C);
        m.WriteU32(model + 12, 1);
        m.WriteU16(model + 24, 1);
        m.WriteU32(model + 32, list);
        m.WriteU16(list, 3);
        m.WriteU16(list + 2, 1);
        for (uint i = 0; i < 56; i++) m.WriteU8(records + i, 0xAA);
        c.A0 = model;
        MediEvil_game.func_800B3FAC(c, m);
        foreach (uint pair in new[] { 12u, 16u, 20u, 22u }) Assert.Equal(0, m.ReadU16(records + pair));
        for (uint i = 28; i < 56; i++) Assert.Equal(0xAA, m.ReadU8(records + i));
    }

    private const uint FreeBlock = 0x8014_0000;

    /// <summary>The game's heap: twelve empty size buckets, then one free 256 KiB block in the last.</summary>
    private static void FreeHeap(IMemory m)
    {
        const uint buckets = 0x800F_38A4;
        for (uint i = 0; i < 12; i++)
        {
            uint head = buckets + i * 20;
            m.WriteU32(head + 8, head);
            m.WriteU32(head + 12, head);
            m.WriteU32(head + 16, 0x7FFF_FFFF);
        }
        uint last = buckets + 11 * 20;
        m.WriteU32(last + 8, FreeBlock);
        m.WriteU32(last + 12, FreeBlock);
        m.WriteU32(FreeBlock + 8, last);
        m.WriteU32(FreeBlock + 12, last);
        m.WriteU32(FreeBlock + 16, 0x4_0000);
    }

    private static uint[] Read(IMemory m, uint address) =>
        [m.ReadU32(address), m.ReadU32(address + 4), m.ReadU32(address + 8), m.ReadU32(address + 12)];
}
