// Stand-in for Hexa.NET.ImGui's pointer members that ImGui.NET 1.89.1 does not wrap, through its native calls.
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;

namespace Hexa.NET.ImGui;

public readonly unsafe partial struct ImDrawListPtr
{
    public void AddImage(ImTextureRef texture, Vector2 pMin, Vector2 pMax)
        => _p.AddImage(texture.TexID.Handle, pMin, pMax);

    public void AddImage(ImTextureRef texture, Vector2 pMin, Vector2 pMax, Vector2 uvMin, Vector2 uvMax, uint col)
        => _p.AddImage(texture.TexID.Handle, pMin, pMax, uvMin, uvMax, col);

    /// <summary>Text in a given font, wrapped at <paramref name="wrapWidth"/> when it is above 0.</summary>
    public void AddText(ImFontPtr font, float fontSize, Vector2 pos, uint col, string text, float wrapWidth)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        fixed (byte* begin = bytes)
            ImGuiNET.ImGuiNative.ImDrawList_AddText_FontPtr(_p.NativePtr, ((ImGuiNET.ImFontPtr)font).NativePtr, fontSize, pos, col,
                begin, begin + bytes.Length, wrapWidth, null);
    }
}

public readonly unsafe partial struct ImFontPtr
{
    /// <summary>The size of <paramref name="text"/> at <paramref name="size"/>, wrapped at <paramref name="wrapWidth"/> when above 0.</summary>
    public Vector2 CalcTextSizeA(float size, float maxWidth, float wrapWidth, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        Vector2 result;
        fixed (byte* begin = bytes)
            ImGuiNET.ImGuiNative.ImFont_CalcTextSizeA(&result, _p.NativePtr, size, maxWidth, wrapWidth, begin, begin + bytes.Length, null);
        return result;
    }
}

public readonly unsafe partial struct ImGuiStylePtr
{
    /// <summary>The style colours, indexed by <see cref="ImGuiCol"/>.</summary>
    public Span<Vector4> Colors => new(_p.Colors.Data, _p.Colors.Count);
}

public readonly unsafe partial struct ImGuiIOPtr
{
    /// <summary>The file ImGui saves its settings to by itself; null turns that off.</summary>
    public ref byte* IniFilename => ref _p.NativePtr->IniFilename;
}

public readonly unsafe partial struct ImFontAtlasPtr
{
    /// <summary>The atlas's fonts, in the order they were added.</summary>
    public ImFontPtrVector Fonts => new(_p.Fonts);
}

/// <summary>The atlas's list of fonts, read by index.</summary>
public readonly struct ImFontPtrVector
{
    private readonly ImGuiNET.ImVector<ImGuiNET.ImFontPtr> _fonts;

    public ImFontPtrVector(ImGuiNET.ImVector<ImGuiNET.ImFontPtr> fonts) => _fonts = fonts;

    public ImFontPtr this[int index] => _fonts[index];
}
