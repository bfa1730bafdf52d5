// Stand-in for the host runtime's frame interpolation statistics: a ring of recent values.
namespace ZalriVel.Runtime.Interp;

/// <summary>
/// The last <c>Data.Length</c> values pushed, oldest first from <see cref="Offset"/>: values are
/// written at <see cref="Head"/>, which then moves on and wraps.
/// </summary>
public sealed class InterpRing
{
    public readonly float[] Data;
    public int Head;
    public int Count;

    public InterpRing(int capacity) => Data = new float[capacity];

    /// <summary>Where the oldest value sits: 0 until the ring has wrapped, then the next slot to be written.</summary>
    public int Offset => Count < Data.Length ? 0 : Head;

    /// <summary>The value pushed last, 0 while the ring is empty.</summary>
    public float Last => Count == 0 ? 0f : Data[(Head + Data.Length - 1) % Data.Length];

    public void Push(float value)
    {
        Data[Head] = value;
        Head = (Head + 1) % Data.Length;
        if (Count < Data.Length) Count++;
    }

    public void Clear()
    {
        Head = 0;
        Count = 0;
    }
}
