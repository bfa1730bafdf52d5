using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class EntityRangePatch
{
    /// <summary>
    /// After the native rebuild has placed the entities within the original thresholds, runs the
    /// rebuild once more (func_800420E4's body, which reads the focus point, the current map's
    /// entity grid and the thresholds from the table) with the scaled thresholds, so the entities
    /// between the two distances are created as well. Skipped when the heap lacks the reserve.
    /// The registers are put back afterwards, so the caller sees what the native rebuild left.
    /// </summary>
    static void ExtraPass(CpuContext c, IMemory m)
    {
        if (!HeapHasRoom(c, m, Reserve(c, m))) return;
        var saved = new CpuContext();
        saved.CopyFrom(c);
        m.WriteU32(_table, _scaledShow);
        m.WriteU32(_table + 4, _scaledHide);
        try { MediEvil_game.func_800420E4_Impl(c, m); }
        finally { c.CopyFrom(saved); }
    }
}
