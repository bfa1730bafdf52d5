using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class CameraControlPatch
{
    /// <summary>Matrix entries are 4.12 fixed point.</summary>
    private const float MatrixOne = 4096;

    /// <summary>
    /// Runs after the game's camera update (func_8002D21C). While camera control is on and the
    /// stick has freed the camera, it swings the camera frame about the focus point by the free
    /// yaw and pitch, pulls it in clear of walls, and writes the frame back; otherwise the frame
    /// the game built stands.
    /// </summary>
    public static void AfterCameraUpdate(CpuContext c, IMemory m)
    {
        if (!QualityOfLife.CameraControl || Scripted(c, m))
        {
            Release();
            _hasLast = false;
            return;
        }

        var viewport = m.ReadU32(c.GP + MainViewport);
        var data = m.ReadU32(c.GP + CameraData);
        if (!IsRam(viewport) || !IsRam(data)) return;
        var frame = m.ReadU32(viewport + ViewportCamera);
        if (!IsRam(frame)) return;

        float fx = (int)m.ReadU32(data + FocusPos);
        float fy = (int)m.ReadU32(data + FocusPos + 4);
        float fz = (int)m.ReadU32(data + FocusPos + 8);

        // A focus that jumps further than a walk could take it is a cut: the free angles go.
        if (_hasLast && Distance(fx - _lastX, fy - _lastY, fz - _lastZ) > CutDistance)
            Release();
        _hasLast = true;
        _lastX = fx;
        _lastY = fy;
        _lastZ = fz;

        var gameYaw = (short)m.ReadU16(frame + FrameYaw) * 2 * MathF.PI / AngleUnits;
        Steer(gameYaw);
        if (!_free) return;

        Span<float> matrix = stackalloc float[9];
        for (var i = 0; i < 9; i++)
            matrix[i] = (short)m.ReadU16(frame + FrameMatrix + (uint)i * 2) / MatrixOne;

        // The game's own offset from the focus this frame, turned by the free angles.
        var gx = (int)m.ReadU32(frame + FramePosition) - fx;
        var gy = (int)m.ReadU32(frame + FramePosition + 4) - fy;
        var gz = (int)m.ReadU32(frame + FramePosition + 8) - fz;
        Span<float> rotated = stackalloc float[9];
        var (ox, oy, oz) = Orient(matrix, gx, gy, gz, _yaw, _pitch, rotated);
        (ox, oy, oz) = Collide(c, m, fx, fy, fz, ox, oy, oz);

        // Column 0 is the sideways vector the game keeps; the direction columns are replaced.
        for (var row = 0; row < 3; row++)
            for (var col = 1; col < 3; col++)
            {
                var value = (int)MathF.Round(Math.Clamp(rotated[row * 3 + col], -7.99f, 7.99f) * MatrixOne);
                m.WriteU16(frame + FrameMatrix + (uint)(row * 3 + col) * 2, (ushort)value);
            }
        WriteVec(m, frame + FramePosition, fx + ox, fy + oy, fz + oz);
    }

    /// <summary>
    /// Asks the game's IsPointOccluded (0x80049420) whether anything solid lies on the segment from
    /// the focus (fx, fy, fz) along (tx, ty, tz). On a hit, <paramref name="by"/> is the distance
    /// from the focus to the hit point. The points are built in the workspace below the stack
    /// pointer, and the registers are put back afterwards.
    /// </summary>
    private static bool Trace(CpuContext c, IMemory m,
        float fx, float fy, float fz, float tx, float ty, float tz, out float by)
    {
        var saved = new CpuContext();
        saved.CopyFrom(c);
        var start = c.SP - ScratchBelowStack;
        var end = start + 12;
        var hit = start + 24;
        WritePoint(m, start, fx, fy, fz);
        WritePoint(m, end, fx + tx, fy + ty, fz + tz);
        WritePoint(m, hit, fx + tx, fy + ty, fz + tz);

        // The callee's frame, and the 16 bytes of argument slots above it that it may write, go
        // below the workspace.
        c.SP = start - 16;
        c.A0 = start;
        c.A1 = end;
        c.A2 = hit;
        c.A3 = OccludeExtensive | OccludeCamera;
        Dispatcher.Call(c, m, MediEvil.Functions.EntLibPointOccluded);
        var found = c.V0 != 0;
        c.CopyFrom(saved);

        by = 0;
        if (!found) return false;
        by = Distance((int)m.ReadU32(hit) - fx, (int)m.ReadU32(hit + 4) - fy, (int)m.ReadU32(hit + 8) - fz);
        return true;
    }

    private static void WritePoint(IMemory m, uint address, float x, float y, float z)
    {
        m.WriteU32(address, (uint)(int)MathF.Round(x));
        m.WriteU32(address + 4, (uint)(int)MathF.Round(y));
        m.WriteU32(address + 8, (uint)(int)MathF.Round(z));
    }
}
