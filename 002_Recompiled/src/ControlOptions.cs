/*
 * Declares the one controller-layout option, off by default, which ControlsPatch reads once and
 * then follows through Changed.
 */
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;
using MediEvil;

namespace Recompiled;

public static class ControlOptions
{
    public static readonly Option<bool> ModernLayout = Options.Bool("controls.modern_layout", false);
}
