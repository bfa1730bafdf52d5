// Stand-in for the host runtime's window services: clear colour, title and texture uploads on its OpenGL context.
using System.Numerics;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;
using StbImageSharp;

namespace ZalriVel.Runtime.Host;

public static class HostWindow
{
    private static GL? _gl;
    private static IWindow? _window;

    /// <summary>The colour the window is cleared to before each frame.</summary>
    public static Vector3 ClearColor { get; set; }

    /// <summary>The window's title.</summary>
    public static string Title => _window?.Title ?? Runtime.Title;

    internal static void Attach(IWindow? window, GL? gl)
    {
        _window = window;
        _gl = gl;
        Hle.GpuGlAccess.Gl = gl;
    }

    /// <summary>An OpenGL texture holding <paramref name="rgba"/> (8 bits a channel, rows top down).</summary>
    public static uint UploadTexture(byte[] rgba, int width, int height)
    {
        var gl = _gl ?? throw new InvalidOperationException("The window is not open.");
        uint texture = gl.GenTexture();
        gl.BindTexture(TextureTarget.Texture2D, texture);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)GLEnum.Linear);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)GLEnum.Linear);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)GLEnum.ClampToEdge);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)GLEnum.ClampToEdge);
        gl.PixelStore(PixelStoreParameter.UnpackAlignment, 1);
        gl.TexImage2D(TextureTarget.Texture2D, 0, InternalFormat.Rgba8, (uint)width, (uint)height, 0,
            PixelFormat.Rgba, PixelType.UnsignedByte, new ReadOnlySpan<byte>(rgba, 0, width * height * 4));
        gl.BindTexture(TextureTarget.Texture2D, 0);
        return texture;
    }

    /// <summary>An OpenGL texture holding a decoded PNG (or any image StbImageSharp reads).</summary>
    public static uint UploadPng(byte[] png)
    {
        var image = ImageResult.FromMemory(png, ColorComponents.RedGreenBlueAlpha);
        return UploadTexture(image.Data, image.Width, image.Height);
    }
}
