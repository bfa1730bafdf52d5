/*
 * Declares rendering settings as config options, each with a key and a default.
 */
using ZalriVel.Runtime.Config;
using System;

namespace Recompiled;

public static class RenderOptions
{
    /// <summary>
    /// The float options are normalized by clamping, so a stored 5.0 draw distance becomes 3.0.
    /// </summary>
    public static readonly Option<float> DrawDistance = Options.Float("render.draw_distance", 1.0f).Normalized(v => Math.Clamp(v, 1.0f, 3.0f));
    public static readonly Option<bool> BetterRendering = Options.Bool("render.better_rendering", true);
    public static readonly Option<float> ObjectDistance = Options.Float("render.object_distance", 2.0f).Normalized(v => Math.Clamp(v, 1.0f, 3.0f));
    /// <summary>
    /// Fov accepts 0.8 to 1.6, so a stored 2.0 becomes 1.6.
    /// </summary>
    public static readonly Option<float> Fov = Options.Float("render.fov", 1.0f).Normalized(v => Math.Clamp(v, 0.8f, 1.6f));
}
