/*
 * Declares two static float caches on CullPatch; both start as NaN until first assigned.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class CullPatch
{
    /// <summary>
    /// NaN equals nothing, not even NaN, so equality checks against these fail until set.
    /// </summary>
    private static float _cachedWide = float.NaN;
    private static float _cachedSource = float.NaN;
}
