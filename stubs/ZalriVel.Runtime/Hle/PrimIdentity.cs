// Stand-in for the host runtime's primitive identity table, which tells the frame interpolator that
// primitives written at two addresses are the same object.
namespace ZalriVel.Runtime.Hle;

/// <summary>
/// Keeps the address ranges whose primitives stand for the ones at another range (double-buffered
/// pools, particle and sprite lists), so a primitive is recognised from one frame to the next.
/// </summary>
public static class PrimIdentity
{
    private static readonly Dictionary<uint, (uint Source, uint Length)> Aliases = new();

    /// <summary>
    /// Marks the <paramref name="length"/> bytes from <paramref name="start"/> as the same
    /// primitives as those from <paramref name="source"/>. A range given again replaces its alias.
    /// </summary>
    public static void Alias(uint start, uint source, uint length)
    {
        lock (Aliases) Aliases[start] = (source, length);
    }
}
