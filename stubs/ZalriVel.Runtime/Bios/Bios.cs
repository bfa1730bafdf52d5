// Stand-in for the console's BIOS: the kernel functions the game reaches through the 0xA0, 0xB0 and 0xC0 vectors, its system calls and break.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace ZalriVel.Runtime.Bios;

/// <summary>
/// The kernel as the game uses it: the three call vectors dispatch on the function number in T1
/// (arguments in A0..A3, result in V0); events, interrupt handler chains, the critical section, the
/// kernel tables the game reads, and the memory card device ("bu00:", "bu10:").
/// </summary>
public static partial class Bios
{
    /// <summary>Where the vectors' function tables sit in kernel RAM, as on the console.</summary>
    public const uint TableA0 = 0x0200, TableB0 = 0x0874, TableC0 = 0x0674;

    /// <summary>A note of each BREAK the game reaches (with its return address), for a console panel.</summary>
    public static List<string> ConsoleLines { get; } = new();

    private static readonly Dictionary<(int Vector, uint Function), Action<CpuContext, IMemory>> Functions = new()
    {
        [(0xA0, 0x39)] = InitHeap,
        [(0xA0, 0x43)] = Exec,
        [(0xA0, 0x44)] = (c, m) => { }, // FlushCache: the stand-in has no instruction cache
        [(0xA0, 0x49)] = (c, m) => { }, // GPU_cw: the GPU stand-in draws from the SDK's calls, not from command words
        [(0xA0, 0x70)] = (c, m) => { }, // _bu_init: the card device needs no setting up
        [(0xA0, 0x72)] = (c, m) => { }, // CdRemove: the CD stand-in keeps no kernel handlers
        [(0xA0, 0xAB)] = CardInfo,
        [(0xA0, 0xAC)] = CardLoad,
        [(0xB0, 0x07)] = (c, m) => c.V0 = DeliverEvent(c, m, c.A0, c.A1),
        [(0xB0, 0x08)] = OpenEvent,
        [(0xB0, 0x09)] = CloseEvent,
        [(0xB0, 0x0A)] = WaitEvent,
        [(0xB0, 0x0B)] = TestEvent,
        [(0xB0, 0x0C)] = (c, m) => c.V0 = SetEventStatus(c.A0, EvStActive),
        [(0xB0, 0x0D)] = (c, m) => c.V0 = SetEventStatus(c.A0, EvStWait),
        [(0xB0, 0x17)] = (c, m) => { }, // ReturnFromException: no exception is ever being handled
        [(0xB0, 0x18)] = (c, m) => _exitFromException = 0,
        [(0xB0, 0x19)] = (c, m) => _exitFromException = c.A0,
        [(0xB0, 0x32)] = FileOpen,
        [(0xB0, 0x33)] = FileSeek,
        [(0xB0, 0x34)] = FileRead,
        [(0xB0, 0x35)] = FileWrite,
        [(0xB0, 0x36)] = FileClose,
        [(0xB0, 0x41)] = FormatDevice,
        [(0xB0, 0x42)] = FirstFile,
        [(0xB0, 0x43)] = NextFile,
        [(0xB0, 0x4A)] = (c, m) => { }, // InitCard: the card ports need no setting up
        [(0xB0, 0x4B)] = (c, m) => { }, // StartCard
        [(0xB0, 0x4E)] = WriteCardSector,
        [(0xB0, 0x50)] = (c, m) => { }, // allow_new_card
        [(0xB0, 0x56)] = (c, m) => c.V0 = TableC0,
        [(0xB0, 0x57)] = (c, m) => c.V0 = TableB0,
        [(0xB0, 0x5B)] = (c, m) => { c.V0 = _clearPad; _clearPad = c.A0; },
        [(0xC0, 0x02)] = SysEnqIntRP,
        [(0xC0, 0x03)] = SysDeqIntRP,
        [(0xC0, 0x0A)] = (c, m) => { c.V0 = _clearRCnt[c.A0 & 3]; _clearRCnt[c.A0 & 3] = c.A1; },
    };

    private static uint _exitFromException, _clearPad;
    private static readonly uint[] _clearRCnt = new uint[4];
    private static uint _heapStart, _heapSize;
    private static bool _critical;

    /// <summary>
    /// Sets the kernel up in memory: the three vectors reachable through the dispatcher, their
    /// function tables in kernel RAM (entries pointing into the ROM, where nothing can be patched),
    /// and the vertical blank that runs the interrupt chains and delivers the vertical-blank event.
    /// </summary>
    public static void Init(IMemory m)
    {
        foreach (int vector in new[] { 0xA0, 0xB0, 0xC0 })
        {
            Dispatcher.RegisterNative((uint)vector, (c, mem) => Call(vector, c, mem));
        }
        for (uint i = 0; i < 0xC0; i++) m.WriteU32(TableA0 + i * 4, 0xBFC1_0000 + i * 4);
        for (uint i = 0; i < 0x5E; i++) m.WriteU32(TableB0 + i * 4, 0xBFC1_1000 + i * 4);
        for (uint i = 0; i < 0x1E; i++) m.WriteU32(TableC0 + i * 4, 0xBFC1_2000 + i * 4);
        Events.Clear();
        Chains.Clear();
        Files.Clear();
        _critical = false;
        Interrupts.VBlankCallbacks.Remove(VBlank);
        Interrupts.VBlankCallbacks.Add(VBlank);
    }

    private static void Call(int vector, CpuContext c, IMemory m)
    {
        if (!Functions.TryGetValue((vector, c.T1), out var f))
            throw new NotSupportedException($"BIOS function {vector:X2}h:{c.T1:X2}h is not one the game calls.");
        f(c, m);
    }

    /// <summary>BREAK (the game's startup has one after main returns): adds a console line and the game goes on.</summary>
    public static void Break(CpuContext c, IMemory m) => ConsoleLines.Add($"break (RA {c.RA:X8})");

    /// <summary>SYSCALL with A0 = 1 (EnterCriticalSection: V0 = 1 when interrupts were on) or 2 (ExitCriticalSection).</summary>
    public static void Syscall(CpuContext c, IMemory m)
    {
        switch (c.A0)
        {
            case 1:
                c.V0 = _critical ? 0u : 1u;
                _critical = true;
                break;
            case 2:
                _critical = false;
                break;
        }
    }

    /// <summary>A(39h) InitHeap(address, size): the kernel's allocator is given its block.</summary>
    private static void InitHeap(CpuContext c, IMemory m)
    {
        _heapStart = c.A0;
        _heapSize = c.A1;
    }

    /// <summary>
    /// A(43h) Exec(header, argc, argv): clears the loaded executable's BSS, sets its stack (when the
    /// header names one) and GP, and runs it from its entry point; returns 1 when it returns.
    /// </summary>
    private static void Exec(CpuContext c, IMemory m)
    {
        uint h = c.A0;
        uint pc = m.ReadU32(h), gp = m.ReadU32(h + 4), bss = m.ReadU32(h + 24), bssSize = m.ReadU32(h + 28);
        uint stack = m.ReadU32(h + 32), stackSize = m.ReadU32(h + 36);
        for (uint i = 0; i < bssSize; i += 4) m.WriteU32(bss + i, 0);
        var saved = new CpuContext();
        saved.CopyFrom(c);
        if (stack != 0) c.SP = c.FP = stack + stackSize;
        c.GP = gp;
        c.A0 = saved.A1;
        c.A1 = saved.A2;
        Dispatcher.Call(c, m, pc);
        c.CopyFrom(saved);
        c.V0 = 1;
    }

    // ---- Events ----

    private const uint EvStWait = 0x1000, EvStActive = 0x2000, EvStAlready = 0x4000;
    private const uint EvMdIntr = 0x1000, EvMdNoIntr = 0x2000;
    private const uint HandleBase = 0xF100_0000;

    private sealed class KernelEvent
    {
        public uint Class, Spec, Mode, Func, Status;
    }

    private static readonly List<KernelEvent?> Events = new();

    private static KernelEvent? EventOf(uint handle)
    {
        int i = (int)(handle - HandleBase);
        return i >= 0 && i < Events.Count ? Events[i] : null;
    }

    /// <summary>B(08h) OpenEvent(class, spec, mode, func): a new event, disabled; V0 = its handle, or -1.</summary>
    private static void OpenEvent(CpuContext c, IMemory m)
    {
        var e = new KernelEvent { Class = c.A0, Spec = c.A1, Mode = c.A2, Func = c.A3, Status = EvStWait };
        int i = Events.IndexOf(null);
        if (i < 0)
        {
            i = Events.Count;
            Events.Add(e);
        }
        else Events[i] = e;
        c.V0 = HandleBase + (uint)i;
    }

    /// <summary>B(09h) CloseEvent(handle).</summary>
    private static void CloseEvent(CpuContext c, IMemory m)
    {
        int i = (int)(c.A0 - HandleBase);
        if (i >= 0 && i < Events.Count) Events[i] = null;
        c.V0 = 1;
    }

    private static uint SetEventStatus(uint handle, uint status)
    {
        if (EventOf(handle) is not { } e) return 0;
        e.Status = status;
        return 1;
    }

    /// <summary>B(0Bh) TestEvent(handle): 1 (and re-armed) when the event has been delivered, else 0.</summary>
    private static void TestEvent(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        if (EventOf(c.A0) is { Status: EvStAlready } e)
        {
            e.Status = EvStActive;
            c.V0 = 1;
        }
    }

    /// <summary>B(0Ah) WaitEvent(handle): waits, frame by frame, until the event is delivered; 0 when it is not enabled.</summary>
    private static void WaitEvent(CpuContext c, IMemory m)
    {
        uint handle = c.A0;
        while (EventOf(handle) is { Status: EvStActive })
        {
            Runtime.Quit.Token.ThrowIfCancellationRequested();
            Interrupts.WaitVBlank(c, m);
        }
        if (EventOf(handle) is { Status: EvStAlready } e)
        {
            e.Status = EvStActive;
            c.V0 = 1;
        }
        else c.V0 = 0;
    }

    /// <summary>
    /// B(07h) DeliverEvent(class, spec): each enabled event of that class and spec either has its
    /// handler run (interrupt mode) or becomes ready for TestEvent/WaitEvent.
    /// </summary>
    public static uint DeliverEvent(CpuContext c, IMemory m, uint cls, uint spec)
    {
        foreach (KernelEvent? e in Events.ToArray())
        {
            if (e == null || e.Class != cls || (e.Spec & spec) == 0 || e.Status != EvStActive) continue;
            if (e.Mode == EvMdIntr)
            {
                if (e.Func != 0) Ram.Callback(c, m, e.Func);
            }
            else if (e.Mode == EvMdNoIntr) e.Status = EvStAlready;
        }
        return 1;
    }

    // ---- Interrupts ----

    private const uint IStat = 0x1F80_1070;
    private static readonly SortedDictionary<uint, List<uint>> Chains = new();

    /// <summary>C(02h) SysEnqIntRP(priority, struct): puts a handler record (+4 second function, +8 first function) at the head of a chain.</summary>
    private static void SysEnqIntRP(CpuContext c, IMemory m)
    {
        if (!Chains.TryGetValue(c.A0, out var chain)) Chains[c.A0] = chain = new List<uint>();
        m.WriteU32(c.A1, chain.Count > 0 ? chain[0] : 0);
        chain.Insert(0, c.A1);
        c.V0 = 0;
    }

    /// <summary>C(03h) SysDeqIntRP(priority, struct): takes a handler record out of its chain.</summary>
    private static void SysDeqIntRP(CpuContext c, IMemory m)
    {
        if (Chains.TryGetValue(c.A0, out var chain))
        {
            int i = chain.IndexOf(c.A1);
            if (i > 0) m.WriteU32(chain[i - 1], i + 1 < chain.Count ? chain[i + 1] : 0);
            if (i >= 0) chain.RemoveAt(i);
        }
        c.V0 = 0;
    }

    /// <summary>
    /// The vertical blank interrupt (unless in a critical section): raises the VBlank bit of the
    /// interrupt status, runs each chain's handlers in priority order (the second function, when
    /// the first returns non-zero, gets that value), then delivers the root counter 3 event.
    /// </summary>
    private static void VBlank(CpuContext c, IMemory m)
    {
        if (_critical) return;
        if (m is PSMemory ps) ps.Io[IStat - PSMemory.IoBase] |= 1; // the device side sets the bit; writes only clear
        foreach (List<uint> chain in Chains.Values)
            foreach (uint rec in chain.ToArray())
            {
                uint first = m.ReadU32(rec + 8), second = m.ReadU32(rec + 4);
                if (first == 0) continue;
                var saved = new CpuContext();
                saved.CopyFrom(c);
                c.RA = 0;
                Dispatcher.Call(c, m, first);
                uint result = c.V0;
                if (result != 0 && second != 0)
                {
                    c.A0 = result;
                    c.RA = 0;
                    Dispatcher.Call(c, m, second);
                }
                c.CopyFrom(saved);
            }
        m.WriteU32(IStat, ~1u);
        DeliverEvent(c, m, 0xF200_0003, 0x0002);
    }

    // ---- Memory card device ----

    private const uint SwCard = 0xF400_0001, HwCard = 0xF000_0011, EvSpIoe = 0x0004, EvSpTimeout = 0x0100;

    /// <summary>A(ABh) _card_info(port): reports the card by the card event: done when one is there, time-out when not.</summary>
    private static void CardInfo(CpuContext c, IMemory m)
    {
        DeliverEvent(c, m, SwCard, MemoryCard.Port((int)c.A0).Enabled ? EvSpIoe : EvSpTimeout);
        c.V0 = 1;
    }

    /// <summary>A(ACh) _card_load(port): reads the card's directory; done (or time-out) by the card event.</summary>
    private static void CardLoad(CpuContext c, IMemory m) => CardInfo(c, m);

    /// <summary>B(4Eh) write_card_sector(port, sector, source): writes one 128-byte frame; done by the hardware card event.</summary>
    private static void WriteCardSector(CpuContext c, IMemory m)
    {
        var card = MemoryCard.Port((int)c.A0);
        if (!card.Enabled || c.A1 >= MemoryCard.Size / MemoryCard.FrameSize)
        {
            DeliverEvent(c, m, HwCard, EvSpTimeout);
            c.V0 = 0;
            return;
        }
        card.WriteFrame((int)c.A1, Ram.Read(m, c.A2, MemoryCard.FrameSize));
        DeliverEvent(c, m, HwCard, EvSpIoe);
        c.V0 = 1;
    }

    private sealed class OpenFile
    {
        public required MemoryCard Card;
        public required string Name;
        public int Position;
    }

    private static readonly Dictionary<uint, OpenFile> Files = new();
    private static (MemoryCard Card, string Pattern, int Next)? _search;

    /// <summary>Splits "bu00:NAME" / "bu10:NAME" into its card and file name; null for other devices.</summary>
    private static (MemoryCard Card, string Name)? CardPath(string path)
    {
        if (!path.StartsWith("bu", StringComparison.OrdinalIgnoreCase) || path.Length < 5 || path[4] != ':') return null;
        return (MemoryCard.Port(path[2] == '1' ? 1 : 0), path[5..]);
    }

    /// <summary>B(32h) FileOpen(name, mode): opens (mode bit 9: creates, with the block count in bits 16..31) a card file; V0 = handle, or -1.</summary>
    private static void FileOpen(CpuContext c, IMemory m)
    {
        c.V0 = uint.MaxValue;
        if (CardPath(Ram.ReadString(m, c.A0)) is not { Card.Enabled: true } path) return;
        var (card, name) = path;
        if ((c.A1 & 0x200) != 0 && card.Create(name, (int)Math.Max(1, c.A1 >> 16)) != MemoryCard.Result.Ok) return;
        if (card.Find(name) == null) return;
        uint fd = 2;
        while (Files.ContainsKey(fd)) fd++;
        Files[fd] = new OpenFile { Card = card, Name = name };
        c.V0 = fd;
    }

    /// <summary>B(33h) FileSeek(handle, offset, origin 0 start / 1 current): V0 = the new position, or -1.</summary>
    private static void FileSeek(CpuContext c, IMemory m)
    {
        if (!Files.TryGetValue(c.A0, out var f) || c.A2 > 1)
        {
            c.V0 = uint.MaxValue;
            return;
        }
        f.Position = (c.A2 == 0 ? 0 : f.Position) + (int)c.A1;
        c.V0 = (uint)f.Position;
    }

    /// <summary>B(34h) FileRead(handle, destination, length): V0 = bytes read, or -1.</summary>
    private static void FileRead(CpuContext c, IMemory m)
    {
        if (!Files.TryGetValue(c.A0, out var f) || f.Card.Read(f.Name, f.Position, (int)c.A2) is not { } data)
        {
            c.V0 = uint.MaxValue;
            return;
        }
        Ram.Write(m, c.A1, data);
        f.Position += data.Length;
        c.V0 = (uint)data.Length;
    }

    /// <summary>B(35h) FileWrite(handle, source, length): V0 = bytes written, or -1.</summary>
    private static void FileWrite(CpuContext c, IMemory m)
    {
        if (!Files.TryGetValue(c.A0, out var f) || !f.Card.Write(f.Name, f.Position, Ram.Read(m, c.A1, (int)c.A2)))
        {
            c.V0 = uint.MaxValue;
            return;
        }
        f.Position += (int)c.A2;
        c.V0 = c.A2;
    }

    /// <summary>B(36h) FileClose(handle): V0 = the handle, or -1.</summary>
    private static void FileClose(CpuContext c, IMemory m) => c.V0 = Files.Remove(c.A0) ? c.A0 : uint.MaxValue;

    /// <summary>B(41h) FormatDevice("bu00:"): V0 = 1 when done.</summary>
    private static void FormatDevice(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        if (CardPath(Ram.ReadString(m, c.A0)) is not { Card.Enabled: true } path) return;
        path.Card.Format();
        c.V0 = 1;
    }

    /// <summary>B(42h) firstfile(pattern, direntry): fills the 40-byte entry with the first match ('?' any one character, '*' the rest); V0 = direntry, or 0.</summary>
    private static void FirstFile(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        _search = null;
        if (CardPath(Ram.ReadString(m, c.A0)) is not { Card.Enabled: true } path) return;
        _search = (path.Card, path.Name, 0);
        NextFile(c, m);
    }

    /// <summary>B(43h) nextfile(direntry): the next match of the last firstfile; V0 = direntry, or 0.</summary>
    private static void NextFile(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        if (_search is not { } search) return;
        var (card, pattern, next) = search;
        List<MemoryCard.Entry> files = card.Files();
        for (int i = next; i < files.Count; i++)
        {
            if (!Matches(pattern, files[i].Name)) continue;
            _search = (card, pattern, i + 1);
            WriteDirEntry(m, c.A0, files[i]);
            c.V0 = c.A0;
            return;
        }
        _search = null;
    }

    /// <summary>A directory entry: name[20], attr, size, next, head (first block), system[4].</summary>
    internal static void WriteDirEntry(IMemory m, uint at, MemoryCard.Entry e)
    {
        Ram.WriteString(m, at, e.Name, 20);
        m.WriteU32(at + 20, 0x50);
        m.WriteU32(at + 24, (uint)e.Size);
        m.WriteU32(at + 28, 0);
        m.WriteU32(at + 32, (uint)e.FirstBlock);
        m.WriteU32(at + 36, 0);
    }

    internal static bool Matches(string pattern, string name)
    {
        for (int i = 0; i < pattern.Length; i++)
        {
            if (pattern[i] == '*') return true;
            if (i >= name.Length || pattern[i] != '?' && pattern[i] != name[i]) return false;
        }
        return pattern.Length == name.Length;
    }
}
