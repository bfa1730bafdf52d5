// Stand-in for Hexa.NET.ImGui's texture handles: ImGui.NET 1.89.1 takes the plain handle.
namespace Hexa.NET.ImGui;

public readonly struct ImTextureID
{
    public readonly nint Handle;

    public ImTextureID(nint handle) => Handle = handle;

    public static explicit operator ImTextureID(nint handle) => new(handle);
}

public readonly unsafe struct ImTextureRef
{
    public readonly ImTextureID TexID;

    /// <summary>A texture by its handle; 1.89.1 has no managed texture data, so <paramref name="texData"/> is unused.</summary>
    public ImTextureRef(void* texData, ImTextureID texId) => TexID = texId;
}
