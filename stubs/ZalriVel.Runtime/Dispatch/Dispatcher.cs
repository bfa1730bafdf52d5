// Stand-in for the host runtime's dispatcher: runs the recompiled function that stands for an address.
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime.Dispatch;

/// <summary>
/// Keeps the registered dispatch tables, the resident "main" table and the overlays in memory, and
/// calls the function registered for a jump target among them.
/// </summary>
public static class Dispatcher
{
    private static readonly Dictionary<string, IOverlay> Tables = new();
    private static IOverlay? _main;
    private static readonly List<IOverlay> InMemory = new();
    private static readonly Dictionary<uint, Action<CpuContext, IMemory>> Natives = new();

    /// <summary>The overlay loaded last (besides main), still in memory, or null.</summary>
    public static IOverlay? Loaded { get; private set; }

    /// <summary>The overlay loads seen, oldest first.</summary>
    public static List<string> LoadHistory { get; } = new();

    public static void Register(string name, IOverlay overlay) => Tables[name] = overlay;

    /// <summary>Makes a stand-in's own code (the BIOS vectors) the function at <paramref name="address"/>.</summary>
    public static void RegisterNative(uint address, Action<CpuContext, IMemory> function) => Natives[address] = function;

    /// <summary>
    /// Loads an overlay: reads its Size bytes from the disc at LbaStart into Base (a table with no
    /// sectors is only made current), puts out the overlays whose range it overlaps and raises
    /// <see cref="OverlayLoadedEvent"/>.
    /// </summary>
    public static void Load(string name)
    {
        if (!Tables.TryGetValue(name, out IOverlay? overlay))
            throw new InvalidOperationException($"No dispatch table is registered as \"{name}\".");
        if (overlay.LbaStart >= 0 && overlay.Size > 0)
        {
            var cd = Runtime.Cd ?? throw new InvalidOperationException($"Overlay \"{name}\" needs a disc to load from.");
            cd.ReadSectors(overlay.LbaStart, overlay.Base, (int)overlay.Size);
        }
        Activate(overlay);
    }

    /// <summary>
    /// Told by the CD stand-in of each read into memory: a read that starts at an overlay's first
    /// sector and lands at its base is the game loading that overlay itself.
    /// </summary>
    public static void NoteDiscRead(int lba, uint address)
    {
        foreach (IOverlay o in Tables.Values)
            if (o.LbaStart == lba && o.Size > 0 && (o.Base & 0x1FFF_FFFF) == (address & 0x1FFF_FFFF))
            {
                Activate(o);
                return;
            }
    }

    private static void Activate(IOverlay overlay)
    {
        if (overlay.Name == "main" || overlay.LbaStart < 0 && overlay.Size == 0)
            _main = overlay;
        else
        {
            InMemory.RemoveAll(o => o == overlay || o.Base < overlay.Base + overlay.Size && overlay.Base < o.Base + o.Size);
            InMemory.Add(overlay);
            Loaded = overlay;
        }
        LoadHistory.Add(overlay.Name);
        Event.Raise(new OverlayLoadedEvent(overlay.Name));
    }

    /// <summary>Forgets what is loaded and registered (a new boot).</summary>
    public static void Reset()
    {
        Tables.Clear();
        _main = null;
        Loaded = null;
        InMemory.Clear();
        LoadHistory.Clear();
    }

    /// <summary>Runs the function registered for <paramref name="address"/> in the overlay in memory whose range holds it, or in main.</summary>
    public static void Call(CpuContext c, IMemory m, uint address)
    {
        Action<CpuContext, IMemory>? f = null;
        foreach (IOverlay o in InMemory)
            if (address - o.Base < o.Size && o.Functions.TryGetValue(address, out f))
                break;
        if (f == null && _main != null)
            _main.Functions.TryGetValue(address, out f);
        if (f == null)
            Natives.TryGetValue(address, out f);
        if (f == null)
            throw new InvalidOperationException(
                $"No recompiled function at 0x{address:X8} (overlays in memory: {(InMemory.Count == 0 ? "none" : string.Join(", ", InMemory.Select(o => o.Name)))}).");
        f(c, m);
    }
}
