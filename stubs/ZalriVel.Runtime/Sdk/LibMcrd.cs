// Stand-in for the console SDK's memory card library: cards are image files (see MemoryCard), each call's result reported through MemCardSync.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Sdk;

/// <summary>
/// The memory card library over <see cref="MemoryCard"/>. Channels are 0x00 (card A) and 0x10 (card B).
/// The asynchronous calls do their work at once, return 1 (registered), and leave their command and
/// result for MemCardSync; the others return their result.
/// </summary>
public static class LibMcrd
{
    // Results and commands as the library numbers them.
    private const uint McErrNone = 0, McErrCardNotExist = 1, McErrNotFormat = 4, McErrFileNotExist = 5,
        McErrAlreadyExist = 6, McErrBlockFull = 7;
    private const uint McFuncExist = 1, McFuncAccept = 2, McFuncReadFile = 3, McFuncWriteFile = 4,
        McFuncReadData = 5, McFuncWriteData = 6;

    private static (uint Command, uint Result)? _done;
    private static bool _started;

    /// <summary>The file the data calls work on: the one the last file call named (channel, name).</summary>
    private static (uint Channel, string Name)? _file;

    /// <summary>void MemCardInit(long val): no call is pending.</summary>
    public static void MemCardInit(CpuContext c, IMemory m)
    {
        _done = null;
        _file = null;
        _started = true;
    }

    /// <summary>void MemCardEnd(void).</summary>
    public static void MemCardEnd(CpuContext c, IMemory m)
    {
        _done = null;
        _started = false;
    }

    private static void Finish(CpuContext c, uint command, uint result)
    {
        _done = (command, result);
        c.V0 = _started ? 1u : 0u;
    }

    /// <summary>long MemCardExist(long chan): is a card there (McErrNone / McErrCardNotExist).</summary>
    public static void MemCardExist(CpuContext c, IMemory m) =>
        Finish(c, McFuncExist, MemoryCard.Port((int)c.A0).Enabled ? McErrNone : McErrCardNotExist);

    /// <summary>long MemCardAccept(long chan): is the card there and formatted (McErrNone / McErrCardNotExist / McErrNotFormat).</summary>
    public static void MemCardAccept(CpuContext c, IMemory m) => Finish(c, McFuncAccept, CardState((int)c.A0));

    private static uint CardState(int chan)
    {
        var card = MemoryCard.Port(chan);
        if (!card.Enabled) return McErrCardNotExist;
        return card.IsFormatted() ? McErrNone : McErrNotFormat;
    }

    /// <summary>long MemCardSync(long mode, long *cmds, long *rslt): 1 with the finished call's command and result, or -1 when none is pending.</summary>
    public static void MemCardSync(CpuContext c, IMemory m)
    {
        if (_done is not { } done)
        {
            c.V0 = uint.MaxValue;
            return;
        }
        if (c.A1 != 0) m.WriteU32(c.A1, done.Command);
        if (c.A2 != 0) m.WriteU32(c.A2, done.Result);
        _done = null;
        c.V0 = 1;
    }

    /// <summary>long MemCardFormat(long chan): formats the card; its result.</summary>
    public static void MemCardFormat(CpuContext c, IMemory m)
    {
        var card = MemoryCard.Port((int)c.A0);
        if (!card.Enabled)
        {
            c.V0 = McErrCardNotExist;
            return;
        }
        card.Format();
        c.V0 = McErrNone;
    }

    /// <summary>long MemCardCreateFile(long chan, char *file, long blocks): its result.</summary>
    public static void MemCardCreateFile(CpuContext c, IMemory m)
    {
        uint state = CardState((int)c.A0);
        if (state != McErrNone)
        {
            c.V0 = state;
            return;
        }
        string name = Ram.ReadString(m, c.A1, 21);
        c.V0 = MemoryCard.Port((int)c.A0).Create(name, (int)c.A2) switch
        {
            MemoryCard.Result.Ok => McErrNone,
            MemoryCard.Result.Exists => McErrAlreadyExist,
            MemoryCard.Result.Full => McErrBlockFull,
            _ => McErrNotFormat,
        };
        if (c.V0 == McErrNone) _file = (c.A0, name);
    }

    /// <summary>long MemCardReadFile(long chan, char *file, u_long *adrs, long ofs, long bytes).</summary>
    public static void MemCardReadFile(CpuContext c, IMemory m)
    {
        uint chan = c.A0;
        _file = (chan, Ram.ReadString(m, c.A1, 21));
        Finish(c, McFuncReadFile, Read(m, chan, _file.Value.Name, c.A2, (int)c.A3, (int)Ram.Arg(c, m, 4)));
    }

    /// <summary>long MemCardWriteFile(long chan, char *file, u_long *adrs, long ofs, long bytes).</summary>
    public static void MemCardWriteFile(CpuContext c, IMemory m)
    {
        uint chan = c.A0;
        _file = (chan, Ram.ReadString(m, c.A1, 21));
        Finish(c, McFuncWriteFile, Write(m, chan, _file.Value.Name, c.A2, (int)c.A3, (int)Ram.Arg(c, m, 4)));
    }

    /// <summary>long MemCardReadData(u_long *adrs, long ofs, long bytes): on the file the last file call named.</summary>
    public static void MemCardReadData(CpuContext c, IMemory m) =>
        Finish(c, McFuncReadData, _file is { } f ? Read(m, f.Channel, f.Name, c.A0, (int)c.A1, (int)c.A2) : McErrFileNotExist);

    /// <summary>long MemCardWriteData(u_long *adrs, long ofs, long bytes): on the file the last file call named.</summary>
    public static void MemCardWriteData(CpuContext c, IMemory m) =>
        Finish(c, McFuncWriteData, _file is { } f ? Write(m, f.Channel, f.Name, c.A0, (int)c.A1, (int)c.A2) : McErrFileNotExist);

    private static uint Read(IMemory m, uint chan, string name, uint address, int offset, int bytes)
    {
        uint state = CardState((int)chan);
        if (state != McErrNone) return state;
        if (MemoryCard.Port((int)chan).Read(name, offset, bytes) is not { } data) return McErrFileNotExist;
        Ram.Write(m, address, data);
        return McErrNone;
    }

    private static uint Write(IMemory m, uint chan, string name, uint address, int offset, int bytes)
    {
        uint state = CardState((int)chan);
        if (state != McErrNone) return state;
        return MemoryCard.Port((int)chan).Write(name, offset, Ram.Read(m, address, bytes)) ? McErrNone : McErrFileNotExist;
    }

    /// <summary>
    /// long MemCardGetDirentry(long chan, char *name, struct DIRENTRY *dir, long *files, long ofs, long max):
    /// fills up to max 40-byte entries with the files matching name ('?' any character, '*' the rest),
    /// skipping the first ofs matches; *files = the count filled. Its result.
    /// </summary>
    public static void MemCardGetDirentry(CpuContext c, IMemory m)
    {
        uint chan = c.A0, dir = c.A2, files = c.A3;
        int ofs = (int)Ram.Arg(c, m, 4), max = (int)Ram.Arg(c, m, 5);
        string pattern = Ram.ReadString(m, c.A1, 21);
        uint state = CardState((int)chan);
        int n = 0;
        if (state == McErrNone)
        {
            var matches = MemoryCard.Port((int)chan).Files().Where(f => Bios.Bios.Matches(pattern, f.Name)).Skip(ofs).Take(max);
            foreach (var f in matches) Bios.Bios.WriteDirEntry(m, dir + (uint)(n++ * 40), f);
        }
        if (files != 0) m.WriteU32(files, (uint)n);
        c.V0 = state;
    }
}
