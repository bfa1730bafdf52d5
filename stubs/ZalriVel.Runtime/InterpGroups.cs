// Stand-in for the host runtime's interpolation groups: which object the primitives being drawn belong to.
namespace ZalriVel.Runtime;

/// <summary>
/// The frame interpolator matches primitives between frames by the object that drew them. Each mesh
/// opens a group keyed by its instance (and a sub-key for static meshes) and closes it when done;
/// <see cref="Part"/> names the part of the mesh being drawn.
/// </summary>
public static class InterpGroups
{
    private static readonly Stack<(uint Key, uint Sub, uint Part)> Open = new();

    public static void Push(uint key) => Push(key, 0);

    public static void Push(uint key, uint sub) => Open.Push((key, sub, 0));

    /// <summary>Sets the part of the innermost open group; ignored while none is open.</summary>
    public static void Part(uint part)
    {
        if (Open.Count == 0) return;
        var (key, sub, _) = Open.Pop();
        Open.Push((key, sub, part));
    }

    /// <summary>Closes the innermost group; ignored while none is open.</summary>
    public static void Pop()
    {
        if (Open.Count > 0) Open.Pop();
    }
}
