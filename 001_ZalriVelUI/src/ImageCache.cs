using StbImageSharp;
using ZalriVel.Runtime.Host;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Assets.Textures;
using Silk.NET.OpenGL;

namespace ZalriVel.UI;

/// <summary>Loads and uploads textures on demand, caching by key.</summary>
public sealed class ImageCache
{
    private readonly Dictionary<string, Entry> _entries = [];
    /// <summary>
    /// Keys that failed once are never retried until Clear, so a missing or bad image is not
    /// reloaded every frame.
    /// </summary>
    private readonly HashSet<string> _failed = [];
    private readonly record struct Entry(uint Tex, int W, int H);

    /// <summary>Gets a cached texture, loading via the callback on first request.</summary>
    public (uint Tex, int W, int H) Get(string key, Func<byte[]?> load)
    {
        if (_entries.TryGetValue(key, out var e)) return (e.Tex, e.W, e.H);
        // On failure the result is texture 0 with zero size, and callers must treat 0 as nothing
        // to draw.
        if (_failed.Contains(key)) return (0, 0, 0);

        try {
            // Decodes + uploads; a null/undecodable file falls to the catch below.
            var bytes = load() ?? throw new FileNotFoundException(key);
            var img = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha);
            var tex = HostWindow.UploadTexture(img.Data, img.Width, img.Height);
            // GL never hands out 0 as a texture name, so 0 means the upload produced nothing and
            // the key goes to _failed.
            if (tex == 0) throw new InvalidOperationException("upload failed");
            _entries[key] = new Entry(tex, img.Width, img.Height);
            return (tex, img.Width, img.Height);
        }
        catch { _failed.Add(key); return (0, 0, 0); }
    }

    /// <summary>Deletes all cached textures. Call on title switch.</summary>
    public void Clear()
    {
        var gl = GpuGlAccess.Gl;
        // Without a GL context the textures cannot be deleted, but the entries are still dropped.
        if (gl is not null) foreach (var e in _entries.Values) gl.DeleteTexture(e.Tex);
        _entries.Clear(); _failed.Clear();
    }

    /// <summary>Re-uploads a captured texture (after game cleanup) and keeps its GL id registered.</summary>
    public static uint Seen(SeenTexture t)
    {
        var gl = GpuGlAccess.Gl;
        if (gl is null || t.Thumb.Length == 0) return 0;
        // A non-zero GlTex means the thumbnail is already on the GPU, so it is reused without
        // uploading again.
        if (t.GlTex != 0) return t.GlTex;
        t.GlTex = gl.GenTexture();
        gl.BindTexture(TextureTarget.Texture2D, t.GlTex);
        // Nearest filtering keeps small game textures pixel-sharp when the preview is scaled up.
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)GLEnum.Nearest);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)GLEnum.Nearest);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)GLEnum.ClampToEdge);
        gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)GLEnum.ClampToEdge);
        // Thumb must hold W*H*4 bytes of RGBA.
        gl.TexImage2D(TextureTarget.Texture2D, 0, (int)InternalFormat.Rgba8, (uint)t.W, (uint)t.H, 0,
            PixelFormat.Rgba, PixelType.UnsignedByte, (ReadOnlySpan<byte>)t.Thumb);
        gl.BindTexture(TextureTarget.Texture2D, 0);
        return t.GlTex;
    }

    /// <summary>Frees texture objects whose registry entry was evicted (LRU).</summary>
    public static void ReleaseOrphans()
    {
        var gl = GpuGlAccess.Gl;
        var dead = TextureRegistry.TakeOrphanTextures();
        if (gl is null || dead.Length == 0) return;
        foreach (var glTex in dead) gl.DeleteTexture(glTex);
    }
}
