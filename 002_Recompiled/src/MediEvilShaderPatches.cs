/*
 * Two static patches adjust rendering at runtime. WaterMaterialPatch is driven by overlay-load
 * events and level begin and end hooks. Its Update runs only after BeginLevel, and then once every
 * 15 frames. It sets or removes the scene water level and hashes the water-flagged textures, so
 * shader materials are replaced only when that hash changes. FadeWidenPatch records the dynamic
 * polygon buffer pointer in a begin hook and reads it again in the end hook, then horizontally
 * stretches the packets written between the two.
 */
using System;
using System.Collections.Generic;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Hle;

namespace Recompiled;

/// <summary>
/// Sets the scene water level while the lake overlay is loaded and publishes the level's
/// semi-transparent textures as shader materials whenever the visible set changes.
/// </summary>
public static class WaterMaterialPatch
{
    private const string LakeOverlay = "la";
    private const float LakeWaterLevel = 0f;
    private const int ScanInterval = 15;
    /// <summary>
    /// Reused list of texture rectangles for the current pass; the trailing 1 is the same flags
    /// value for every tag.
    /// </summary>
    private static readonly List<(int Page, int Clut, int X, int Y, int Width, int Height, byte Flags)> Tags = [];
    private static int _frame;
    /// <summary>
    /// Hash of the last published set; Reset zeroes it, and a pass producing an equal hash
    /// publishes nothing.
    /// </summary>
    private static long _signature;
    private static bool _lake;
    private static bool _inLevel;

    public static void Register()
    {
        // The flag follows the most recent overlay load, so loading any other overlay turns it off
        // again.
        Event.AddListener<OverlayLoadedEvent>(e => _lake = e.Name == LakeOverlay);
    }

    public static void BeginLevel(CpuContext c, IMemory m)
    {
        Reset();
        _inLevel = true;
    }

    public static void EndLevel(CpuContext c, IMemory m)
    {
        _inLevel = false;
        Reset();
    }

    public static void Update(CpuContext c, IMemory m)
    {
        // Sync only while a level is active, and only once every ScanInterval frames.
        if (!_inLevel || _frame++ % ScanInterval != 0) return;

        if (_lake) ShaderScene.SetWaterLevel(LakeWaterLevel);
        else ShaderData.Remove("SceneWaterLevel");

        // Bit n set means slot n carries the Water attribute; for example, water in slots 1 and 3
        // gives 0b1010.
        int slots = 0;
        for (int slot = 0; slot < 8; slot++)
            if ((MediEvil.Game.TextureAttributes(slot) & (int)MediEvil.TextureAttribute.Water) != 0)
                slots |= 1 << slot;

        Tags.Clear();
        // Seeding with the list address and mask means a change of either alters the hash even
        // when no texture matches.
        long signature = MediEvil.Game.TextureListAddr * 31L + slots;
        if (slots != 0)
        {
            for (int streamed = 0; streamed < 4616; streamed++)
            {
                if (MediEvil.Texture.At(streamed) is not { } texture) continue;
                if ((slots & 1 << texture.UserField) == 0) continue;
                var (x, y, width, height) = texture.Bounds;
                Tags.Add(((int)texture.TPage, (int)texture.Clut, x, y, width, height, 1));
                // Rolling base-31 hash of each tag's fields in scan order; the shifted fields
                // overlap, so this is a hash, not an exact key.
                signature = signature * 31 + ((long)texture.TPage << 48 | (long)texture.Clut << 32 |
                    (long)x << 24 | (long)y << 16 | (long)width << 8 | (uint)height);
            }
        }
        if (signature == _signature) return;
        _signature = signature;
        if (Tags.Count == 0)
        {
            ShaderMaterials.Clear();
            return;
        }
        ShaderMaterials.Replace(Tags);
    }

    private static void Reset()
    {
        _frame = 0;
        _signature = 0;
        Tags.Clear();
        ShaderMaterials.Clear();
        ShaderData.Remove("SceneWaterLevel");
    }
}

/// <summary>
/// Stretches the fade polygons written to the dynamic polygon buffer so that non-screen fades
/// cover the expanded widescreen area.
/// </summary>
public static class FadeWidenPatch
{
    private const uint DynamicPolyPtr = 0x1F800010u;
    private const uint FadeType = 4;
    private const uint ScreenFade = 0;
    private const int ScreenWidth = 512;
    private const int MaxPrimWords = 16;
    /// <summary>
    /// The stack pairs each end hook with the latest unmatched begin, so nested fade updates each
    /// get their own start pointer.
    /// </summary>
    private static readonly Stack<(uint Start, uint Fade)> _updates = [];

    public static void BeginFadeUpdate(CpuContext c, IMemory m)
    {
        // Saves the buffer pointer before the fade writes, plus the word at A0+4 that the end hook
        // compares with ScreenFade.
        _updates.Push((m.ReadU32(DynamicPolyPtr), m.ReadU32(c.A0 + 4)));
    }

    public static void EndFadeUpdate(CpuContext c, IMemory m)
    {
        if (_updates.Count == 0) return;
        var (start, fade) = _updates.Pop();
        if (fade == ScreenFade || Display.WideAspect <= 0f) return;
        uint end = m.ReadU32(DynamicPolyPtr);
        int margin = Display.WideMargin(ScreenWidth);
        // Skips the pass when the pointer did not advance or moved by more than 64 KiB.
        if (margin <= 0 || end <= start || end - start > 65536) return;
        // With margin 64, scale is (512 + 128) / 512 = 1.25.
        float scale = (ScreenWidth + margin * 2) / (float)ScreenWidth;

        uint p = start;
        while (p < end)
        {
            // The header's top byte is the body length in words; the walk steps past the header
            // and body, leaving packets over MaxPrimWords unchanged.
            int words = (int)(m.ReadU32(p) >>> 24);
            if (words == 0) { p += 4; continue; }
            if (words <= MaxPrimWords) Widen(m, p + 4, words, scale, margin);
            p += (uint)(4 + words * 4);
        }
    }

    private static void Widen(IMemory m, uint body, int words, float scale, int margin)
    {
        uint command = m.ReadU32(body) >> 24;
        if (command is >= 0x20 and <= 0x3F)
        {
            bool shade = (command & 0x08) != 0, strips = (command & 0x10) != 0, quad = (command & 0x04) != 0;
            int corners = shade ? 4 : 3;

            // Word 0 holds the command, so vertices start at word 1. Bit 0x08 gives four vertices,
            // bit 0x10 adds a word before each vertex after the first, and bit 0x04 adds a word
            // after each. For 0x38 the vertices sit at words 1, 3, 5 and 7.
            int i = 1;
            for (int corner = 0; corner < corners; corner++)
            {
                if (strips && corner > 0) i++;
                if (i >= words) return;
                Stretch(m, body + (uint)(i * 4), scale, margin);
                i += 1 + (quad ? 1 : 0);
            }
        }
        else if (command is >= 0x60 and <= 0x7F && words >= 2)
        {
            Stretch(m, body + 4, scale, margin);
            // Only with bits 0x18 clear is there a size word, at word 3 if bit 0x04 is set, else
            // word 2. Its width is scaled without the margin shift.
            bool flat = (command & 0x18) == 0;
            int size = (command & 0x04) != 0 ? 3 : 2;
            if (!flat || size >= words) return;
            uint sizeWord = body + (uint)(size * 4);
            uint value = m.ReadU32(sizeWord);
            int width = (int)MathF.Round((ushort)(value & 0xFFFF) * scale);
            m.WriteU32(sizeWord, (value & 0xFFFF0000u) | (ushort)width);
        }
    }

    private static void Stretch(IMemory m, uint address, float scale, int margin)
    {
        uint value = m.ReadU32(address);
        // The low half is the signed x. With margin 64, x values 0 to 512 map to -64 to 576, and
        // the upper half is kept.
        int x = (int)MathF.Round((short)(value & 0xFFFF) * scale) - margin;
        m.WriteU32(address, (value & 0xFFFF0000u) | (ushort)x);
    }
}
