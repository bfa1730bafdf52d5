/*
 * Declares widescreen config options, with an aspect ratio defaulting to 16:9 (about 1.778) and
 * clamped to 1–3, plus an original-aspect toggle.
 */
using ZalriVel.Runtime.Config;
using System;

namespace Recompiled;

public static class WidescreenOptions
{
    public static readonly Option<float> Aspect = Options.Float("widescreen.aspect", 16.0f / 9.0f).Normalized(v => Math.Clamp(v, 1.0f, 3.0f));
    public static readonly Option<bool> OriginalAspect = Options.Bool("widescreen.original_aspect", false);
}
