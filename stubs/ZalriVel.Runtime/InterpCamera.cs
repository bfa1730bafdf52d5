// Stand-in for the host runtime's interpolated camera: the view matrix the frame interpolator blends.
using ZalriVel.Runtime.Memory;

namespace ZalriVel.Runtime;

/// <summary>
/// The camera of the frame, read from a matrix in the game's memory: a 3x3 rotation of signed
/// 16-bit values (4.12 fixed point), two bytes of padding, then a translation of three 32-bit words.
/// Nested viewports push their own camera over the frame's and pop it when done.
/// </summary>
public static class InterpCamera
{
    private static readonly Stack<(short[] Rotation, int[] Translation)> Saved = new();
    private static (short[] Rotation, int[] Translation) _current = (new short[9], new int[3]);

    /// <summary>Makes the matrix at <paramref name="matrixAddress"/> the frame's camera.</summary>
    public static void Set(IMemory m, uint matrixAddress) => _current = Read(m, matrixAddress);

    /// <summary>Keeps the current camera and makes the matrix at <paramref name="matrixAddress"/> current.</summary>
    public static void Push(IMemory m, uint matrixAddress)
    {
        Saved.Push(_current);
        _current = Read(m, matrixAddress);
    }

    /// <summary>Goes back to the camera kept by the last <see cref="Push"/>; ignored when none is kept.</summary>
    public static void Pop()
    {
        if (Saved.Count > 0) _current = Saved.Pop();
    }

    private static (short[] Rotation, int[] Translation) Read(IMemory m, uint address)
    {
        var rotation = new short[9];
        for (uint i = 0; i < 9; i++) rotation[i] = (short)m.ReadU16(address + i * 2);
        var translation = new int[3];
        for (uint i = 0; i < 3; i++) translation[i] = (int)m.ReadU32(address + 20 + i * 4);
        return (rotation, translation);
    }
}
