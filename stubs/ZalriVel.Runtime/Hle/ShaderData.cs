// Stand-in for the host runtime's named shader inputs, the values handed to the post-process shaders.
namespace ZalriVel.Runtime.Hle;

/// <summary>Named values the shaders read, set by the scene and removed when they no longer apply.</summary>
public static class ShaderData
{
    private static readonly Dictionary<string, float> Values = new();

    internal static void Set(string key, float value)
    {
        lock (Values) Values[key] = value;
    }

    public static void Remove(string key)
    {
        lock (Values) Values.Remove(key);
    }
}
