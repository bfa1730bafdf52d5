/*
 * Keeps plain static copies of the camera options, so the per-frame camera code reads bools
 * instead of options. The copies change only when Load runs, so a setting takes effect at the next
 * Load.
 */
using ZalriVel.Runtime.Events;
using ZalriVel.UI;

namespace Recompiled;

/// <summary>
/// Cached copies of the quality-of-life settings.
/// </summary>
internal static class QualityOfLife
{
    public static bool CameraControl, CameraRecenter, InvertCameraX, InvertCameraY, NoCameraCollision;

    public static void Load()
    {
        CameraControl = QualityOfLifeOptions.CameraControl;
        CameraRecenter = QualityOfLifeOptions.CameraRecenter;
        InvertCameraX = QualityOfLifeOptions.InvertCameraX;
        InvertCameraY = QualityOfLifeOptions.InvertCameraY;
        NoCameraCollision = QualityOfLifeOptions.NoCameraCollision;
    }
}
