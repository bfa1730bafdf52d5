/*
 * Boots the game: it initializes the runtime, mounts the disc, registers the named dispatch tables
 * and loads mods. It then copies the executable into memory and enters it with a fresh CPU
 * context. The order is fixed: the CD controller is attached before the executable is loaded, and
 * the tables are registered before "main" is loaded and called.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Bios;
using ZalriVel.Runtime.Cdrom;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Modding;

namespace Recompiled;

public static class Entry
{
    /// <summary>
    /// A null title falls back to a fixed title and a null cuePath to Runtime.CdPath. The disc file
    /// system is disposed when Run returns, so it stays open only while the final Dispatcher.Call
    /// runs.
    /// </summary>
    public static void Run(IMemory m, string? cuePath = null, string? title = null)
    {
        Runtime.Initialize(title ?? "MediEvil");
        Runtime.WaitForValidDisc();

        using var fs = DiscFs.Open(cuePath ?? Runtime.CdPath);
        var cd = new CdController(fs, m);
        m.SetCd(cd);

        Dispatcher.Register("main", new MainDispatchTable());
        Dispatcher.Register("game", new GameDispatchTable());
        Dispatcher.Register("ac", new AcDispatchTable());
        Dispatcher.Register("ag", new AgDispatchTable());
        Dispatcher.Register("cc", new CcDispatchTable());
        Dispatcher.Register("ch", new ChDispatchTable());
        Dispatcher.Register("cr", new CrDispatchTable());
        Dispatcher.Register("credits", new CreditsDispatchTable());
        Dispatcher.Register("dc", new DcDispatchTable());
        Dispatcher.Register("ee", new EeDispatchTable());
        Dispatcher.Register("eh", new EhDispatchTable());
        Dispatcher.Register("gg", new GgDispatchTable());
        Dispatcher.Register("gs", new GsDispatchTable());
        Dispatcher.Register("gy1", new Gy1DispatchTable());
        Dispatcher.Register("gy2", new Gy2DispatchTable());
        Dispatcher.Register("hh", new HhDispatchTable());
        Dispatcher.Register("hr", new HrDispatchTable());
        Dispatcher.Register("ia", new IaDispatchTable());
        Dispatcher.Register("la", new LaDispatchTable());
        Dispatcher.Register("landmap", new LandmapDispatchTable());
        Dispatcher.Register("pd", new PdDispatchTable());
        Dispatcher.Register("pg", new PgDispatchTable());
        Dispatcher.Register("ps", new PsDispatchTable());
        Dispatcher.Register("sf", new SfDispatchTable());
        Dispatcher.Register("sv", new SvDispatchTable());
        Dispatcher.Register("td", new TdDispatchTable());
        Dispatcher.Register("tl", new TlDispatchTable());
        Dispatcher.Register("zl", new ZlDispatchTable());

        ModLoader.LoadAll(null);

        // Reads through the CD controller attached above. The entry address called at the end,
        // 0x801B5CD0, is 0x5CD0 bytes past this load address.
        cd.LoadToMemory(Runtime.ExecutableName, 0x801B_0000, 2048, 133120);
        Dispatcher.Load("main");

        // The stack pointer starts at 0x801FFFF0, with the frame pointer equal to it. RA is set to
        // 0, so the entry function has no caller address to return to.
        var ctx = new CpuContext { GP = 0, SP = 0x801F_FFF0 };
        ctx.FP = ctx.SP;
        ctx.RA = 0;

        // The context is handed to the runtime and the BIOS is initialized before the first call,
        // so both are in place when the code at the entry address starts.
        Runtime.SetContext(ctx, m);
        Bios.Init(m);

        Dispatcher.Call(ctx, m, 0x801B_5CD0);
    }
}
