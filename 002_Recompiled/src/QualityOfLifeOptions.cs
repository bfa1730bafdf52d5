/*
 * Declares the five camera settings as boolean options under qol keys, all off by default.
 */
using System.Collections.Generic;
using ZalriVel.Runtime.Config;

namespace Recompiled;

public static class QualityOfLifeOptions
{
    /// <summary>
    /// Each read builds a new sequence of the same five options. QualityOfLife.Load copies exactly
    /// these values, so an option added here also needs a field and a line there.
    /// </summary>
    public static IEnumerable<Option<bool>> All =>
    [
        CameraControl,
        CameraRecenter,
        InvertCameraX,
        InvertCameraY,
        NoCameraCollision,
    ];

    public static readonly Option<bool> CameraControl = Options.Bool("qol.camera_control", false);
    public static readonly Option<bool> CameraRecenter = Options.Bool("qol.camera_recenter", false);
    public static readonly Option<bool> InvertCameraX = Options.Bool("qol.invert_camera_x", false);
    public static readonly Option<bool> InvertCameraY = Options.Bool("qol.invert_camera_y", false);
    public static readonly Option<bool> NoCameraCollision = Options.Bool("qol.no_camera_collision", false);
}
