using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hardware;
using ZalriVel.Runtime.Memory;
using MediEvil;

namespace Recompiled;

/// <summary>
/// Adds a free camera steered with the right stick and leaves the original game
/// alone whenever nothing is used.
///
/// The game keeps the camera a fixed distance behind the player and aims at a
/// point its own script chases around a little. This rides on top of that: it
/// swings the camera around the player and leaves the look point where it is.
/// The view direction comes from the camera's frame transform, and the four
/// values of that transform that express the direction are replaced; the
/// remaining components are what the game reads as its sideways vector, so
/// leaving them alone keeps the horizon level. Rotating the whole transform
/// instead would also turn the game's sideways vector and tilt the horizon.
///
/// The camera only moves between frames, so the write has to be reapplied each
/// frame rather than made once on the stick input. During the cutscenes and the
/// intermission the script orders the moves itself, so the camera is left alone
/// there. Blending back towards the player only starts once the player has
/// walked away, so a camera that has been turned remains available to look
/// around with while standing still.
/// </summary>
public static partial class CameraControlPatch
{
    /// <summary>
    /// Offsets into the game's structures; ActivePlugin is read relative to GP.
    /// </summary>
    private const uint MainViewport = 0x05E0;
    private const uint CameraData = 0x0470;
    private const uint ViewportCamera = 0x7C;
    private const uint FocusPos = 0x28;
    private const uint FocalOffset = 0x38;
    private const uint FrameMatrix = 0x0C;
    private const uint FramePosition = 0x20;
    private const uint FrameYaw = 0x34;

    private const uint ActivePlugin = 0x0484;
    /// <summary>
    /// Plugin ids that Scripted treats as driving the camera themselves.
    /// </summary>
    private const int PluginLookWithDan = 16;
    private const int PluginIntermission = 20;
    private const int PluginDeath = 26;

    // IsPointOccluded() flags
    private const uint OccludeExtensive = 0x0001;
    private const uint OccludeCamera = 0x0008;

    // The occlusion workspace that sits just below the stack pointer.
    private const uint ScratchBelowStack = 0x200;

    /// <summary>
    /// Side and vertical probes are shifted by this, and it is also taken off each hit distance, so
    /// the camera stops this far short of a wall.
    /// </summary>
    private const float WallMargin = 64;
    private const float CameraRadius = 0x40;
    private const float FloorSlack = 16;

    // The feet must show at the bottom edge of the view, which is offset down from
    // the centre it projects through.
    private const float FeetMargin = 48;
    /// <summary>
    /// Floor on the pulled-in radius, though never more than the unoccluded distance.
    /// </summary>
    private const float MinDistance = 32;

    /// <summary>
    /// Per-frame steps assume 30 ticks a second: a full right stick turns 2.6 / 30 ≈ 0.087 rad,
    /// about 5 degrees, per frame.
    /// </summary>
    private const float FrameRate = 30;
    private const float YawSpeed = 2.6f;
    private const float PitchSpeed = 1.6f;
    private const float MaxPitch = 0.55f;
    /// <summary>
    /// Stick readings below this magnitude count as zero; larger ones are rescaled so output runs
    /// from 0 at the deadzone edge to 1 at full tilt.
    /// </summary>
    private const float StickDeadzone = 0.18f;
    /// <summary>
    /// Left-stick magnitude, on the -1..1 scale, above which the player counts as walking.
    /// </summary>
    private const float WalkThreshold = 0.35f;

    // The camera keeps its angles once free, so that a player wanting a look has
    // time to find one. Blending back starts once the player has walked for
    // RecenterDelay seconds without touching the stick, and stops at once the
    // stick is used again.
    private const float RecenterDelay = 1.5f;

    // Fraction of the remaining angle taken away each 30 Hz frame while blending.
    private const float RecenterRate = 0.08f;

    // A move of more than this between frames is a cutscene cut.
    private const float CutDistance = 2500;

    private const float AngleUnits = 4096;
    /// <summary>
    /// Both the remaining yaw and the pitch must fall below this many radians before control is
    /// handed back.
    /// </summary>
    private const float SettledAngle = 0.01f;

    /// <summary>
    /// _heading is world space; _yaw is its offset from the game's yaw, recomputed on every Steer.
    /// </summary>
    private static float _yaw, _pitch, _heading;
    private static bool _free;

    private static float _idle;

    // Speeds recovering from an occlusion, so that releasing the wall does not pop
    // the camera.
    private const float ReachRecover = 0.15f;
    /// <summary>
    /// Scale on the camera offset, 0 to 1; 1 leaves the game's distance unchanged.
    /// </summary>
    private static float _reach = 1;

    private static bool _hasLast;
    private static float _lastX, _lastY, _lastZ;

    // True during the scripted openings (pointing Dan out, the intermission) and
    // the death, which drive the camera themselves.
    private static bool Scripted(CpuContext c, IMemory m)
    {
        // A pointer outside RAM is treated as scripted, so the camera is left alone until the game
        // state is set up.
        var address = m.ReadU32(c.GP + ActivePlugin);
        if (!IsRam(address))
            return true;

        var plugin = (int)m.ReadU32(address);
        if (plugin == PluginLookWithDan || plugin == PluginIntermission || plugin == PluginDeath)
            return true;
        return false;
    }

    // Turns the transform and the offset (gx, gy, gz) by the yaw about the
    // vertical axis, then by the pitch about the transform's sideways axis.
    private static (float x, float y, float z) Orient(
        ReadOnlySpan<float> matrix, float gx, float gy, float gz,
        float yawAngle, float pitchAngle, Span<float> rotated)
    {
        // The yaw goes first, about world up, so the sideways axis for the pitch is taken from the
        // already turned transform.
        Span<float> yaw = stackalloc float[9];
        AxisRotation(0, 1, 0, yawAngle, yaw);
        Multiply(yaw, matrix, rotated);
        var (x, y, z) = Apply(yaw, gx, gy, gz);

        // Pitch about the sideways axis, the first column of the turned
        // transform; the offset turns with the same rotation.
        var sx = rotated[0];
        var sy = rotated[3];
        var sz = rotated[6];
        var length = Distance(sx, sy, sz);
        // A near-zero sideways axis cannot be normalised; then only the yaw is applied.
        if (length > 0.0001f)
        {
            Span<float> pitch = stackalloc float[9];
            AxisRotation(sx / length, sy / length, sz / length, pitchAngle, pitch);

            // Multiply reads its inputs while writing, so the result cannot go straight into
            // rotated.
            Span<float> done = stackalloc float[9];
            Multiply(pitch, rotated, done);
            done.CopyTo(rotated);
            (x, y, z) = Apply(pitch, x, y, z);
        }

        return (x, y, z);
    }

    // Pulls the camera in towards the player so that nothing solid stands
    // between them.
    //
    // The offset is scaled towards the player by the smallest clearance found;
    // the scale drops at once and recovers gradually.
    //
    // Besides the offset itself, three probes shifted sideways and vertically by
    // the wall margin are traced, so that a camera grazing a wall is pulled in
    // before it clips into it.
    private static (float x, float y, float z) Collide(
        CpuContext c, IMemory m,
        float fx, float fy, float fz,
        float ox, float oy, float oz)
    {
        var distance = Distance(ox, oy, oz);
        var limit = 1f;
        if (!QualityOfLife.NoCameraCollision && distance >= 1)
        {
            // The vertical probe goes further in the direction the offset already points: down
            // when it is at or below the focus, up otherwise.
            var y = oy <= 0 ? -WallMargin : WallMargin;
            // (-oz, ox) is the horizontal perpendicular to the offset. For a straight up or down
            // offset it is zero, and the side probes repeat the offset.
            var sx = -oz;
            var sz = ox;
            var side = MathF.Sqrt(sx * sx + sz * sz);
            if (side > 0.001f)
            {
                sx = sx / side * WallMargin;
                sz = sz / side * WallMargin;
            }

            Span<(float x, float y, float z)> offsets =
            [
                (ox, oy, oz),
                (ox + sx, oy, oz + sz),
                (ox - sx, oy, oz - sz),
                (ox, oy + y, oz),
            ];

            // Probes shorter than 1 unit, or that hit nothing, leave the limit alone.
            foreach (var (tx, ty, tz) in offsets)
            {
                var length = Distance(tx, ty, tz);
                if (length < 1 || !Trace(c, m, fx, fy, fz, tx, ty, tz, out var by))
                    continue;

                // Length 400, hit at 200: radius 200 - 64 = 136, scale 0.34.
                var radius = Math.Clamp(by - WallMargin, Math.Min(MinDistance, distance), length);
                var scale = radius / length;
                if (scale < limit)
                    limit = scale;
            }
        }

        // A tighter limit applies at once; a looser one is approached 15% per frame, so 0.5
        // towards 1 gives 0.575.
        _reach = limit < _reach ? limit : _reach + (limit - _reach) * ReachRecover;
        return (ox * _reach, oy * _reach, oz * _reach);
    }

    private static void WriteVec(IMemory m, uint address, float x, float y, float z)
    {
        // Rounded to whole units and stored as 32-bit words, negatives as two's complement.
        m.WriteU32(address, (uint)(int)MathF.Round(x));
        m.WriteU32(address + 4, (uint)(int)MathF.Round(y));
        m.WriteU32(address + 8, (uint)(int)MathF.Round(z));
        m.WriteU32(address + FrameMatrix, 0);
    }

    /// <summary>
    /// Hands the camera back to the game: full reach, no angle offset, recenter timer cleared.
    /// </summary>
    private static void Release()
    {
        _reach = 1;
        _yaw = _pitch = 0;
        _idle = 0;
        _free = false;
    }

    // Recenters settle: once the player has walked for a while the angle
    // winds back onto the game's, and the control is handed over there.
    //
    // The heading is world space -- the direction the camera looks, taken from
    // the game's own pose the first time the stick is used -- and the offset the
    // game applies is derived from that every frame, so the game's own motion
    // is carried through.
    private static void Steer(float gameYaw)
    {
        var right = Stick(Controller.RightX);
        var up = Stick(Controller.RightY);
        if (QualityOfLife.InvertCameraX) right = -right;
        if (QualityOfLife.InvertCameraY) up = -up;

        if (right != 0 || up != 0)
        {
            // The heading is seeded from the current view on first use, so taking the stick does
            // not jump the camera.
            if (!_free) _heading = gameYaw + _yaw;
            _free = true;

            _heading = Wrap(_heading + right * YawSpeed / FrameRate);
            // Pitch is held within ±0.55 rad.
            _pitch = Math.Clamp(_pitch + up * PitchSpeed / FrameRate, -MaxPitch, MaxPitch);
            _idle = 0;
        }
        else if (_free && QualityOfLife.CameraRecenter && Walking())
        {
            // Only the stick resets this count; standing still pauses it.
            _idle += 1 / FrameRate;
            if (_idle >= RecenterDelay)
            {
                var step = Wrap(gameYaw - _heading);
                // With 1 rad left, this frame turns 0.08 rad, leaving 0.92.
                _heading = Wrap(_heading + step * RecenterRate);
                _pitch -= _pitch * RecenterRate;
                if (MathF.Abs(step) < SettledAngle && MathF.Abs(_pitch) < SettledAngle)
                    Release();
            }
        }

        // While not free the offset is zero, and the game's own yaw stands.
        _yaw = _free ? Wrap(_heading - gameYaw) : 0;
    }

    private static bool Walking()
    {
        // Stick bytes centre on 128, so 0 maps slightly beyond -1.
        var x = (Controller.LeftX - 128) / 127f;
        var y = (Controller.LeftY - 128) / 127f;
        return Distance(x, y, 0) > WalkThreshold;
    }

    private static float Stick(byte value)
    {
        var v = (value - 128) / 127f;
        if (MathF.Abs(v) < StickDeadzone)
            return 0;
        return MathF.Sign(v) * (MathF.Abs(v) - StickDeadzone) / (1 - StickDeadzone);
    }

    private static float Wrap(float angle)
    {
        while (angle > MathF.PI) angle -= 2 * MathF.PI;
        while (angle < -MathF.PI) angle += 2 * MathF.PI;
        return angle;
    }

    private static void AxisRotation(float x, float y, float z, float angle, Span<float> r)
    {
        var c = MathF.Cos(angle);
        var s = MathF.Sin(angle);
        var d = 1 - c;
        // Rodrigues' rotation matrix, row-major; the axis must be unit length.
        r[0] = d * x * x + c;     r[1] = d * x * y - s * z; r[2] = d * x * z + s * y;
        r[3] = d * x * y + s * z; r[4] = d * y * y + c;     r[5] = d * y * z - s * x;
        r[6] = d * x * z - s * y; r[7] = d * y * z + s * x; r[8] = d * z * z + c;
    }

    private static void Multiply(ReadOnlySpan<float> a, ReadOnlySpan<float> b, Span<float> result)
    {
        // Row-major 3×3 product a·b; result must not alias a or b.
        for (var row = 0; row < 3; row++)
            for (var col = 0; col < 3; col++)
                result[row * 3 + col] =
                    a[row * 3 + 0] * b[col] + a[row * 3 + 1] * b[3 + col] + a[row * 3 + 2] * b[6 + col];
    }

    private static (float x, float y, float z) Apply(
        ReadOnlySpan<float> r, float x, float y, float z)
    {
        return (
            r[0] * x + r[1] * y + r[2] * z,
            r[3] * x + r[4] * y + r[5] * z,
            r[6] * x + r[7] * y + r[8] * z);
    }

    private static float Distance(float x, float y, float z) => (float)Math.Sqrt(x * x + y * y + z * z);

    /// <summary>
    /// KSEG0 main RAM, 0x8000_0000 up to the 2 MiB mark.
    /// </summary>
    private static bool IsRam(uint address) => (address & 0xFF00_0000) == 0x8000_0000 &&
                                               (address & 0x00FF_FFFF) < 0x0020_0000;
}
