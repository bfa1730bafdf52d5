using System.Collections.Generic;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Grupos de interpolação por objeto: cada mesh animado ou estático abre um grupo, e cada viewport
/// com câmera empilha sua matriz de render para a câmera interpolada.
/// </summary>
public static class InterpGroupPatch
{
    const uint ViewportRoot = 0x7f0, ViewportCamera = 0x7c;
    const uint ViewportWidth = 0x10, ViewportHeight = 0x12;
    const uint RenderMatrix = 0xa0;
    const int MaxViewports = 16;                               // limite de nós percorridos

    /// <summary>
    /// Escolhe, entre as viewports com câmera, a de maior área (largura × altura) e usa sua matriz
    /// como câmera do quadro.
    /// </summary>
    public static void UpdateCamera(CpuContext c, IMemory m)
    {
        uint root = m.ReadU32(c.GP + ViewportRoot);
        if (root == 0) return;
        // Starting at -1 lets a zero-area viewport still be chosen; on equal area the earlier node
        // is kept.
        uint vp = 0; int pixels = -1;
        for (uint node = m.ReadU32(root), i = 0; node != 0 && i < MaxViewports; i++, node = m.ReadU32(node))
            if (m.ReadU32(node + ViewportCamera) != 0)
            {
                // Width and height are read as signed 16-bit values.
                int candidate = (short)m.ReadU16(node + ViewportWidth) * (short)m.ReadU16(node + ViewportHeight);
                if (candidate > pixels) { pixels = candidate; vp = node; }
            }
        if (vp != 0) InterpCamera.Set(m, vp + RenderMatrix);
    }
    static readonly Stack<bool> _cameras = new();             // um por viewport aninhada: se empilhou câmera

    public static void BeginViewport(CpuContext c, IMemory m)
    {
        ParticleIdentityPatch.Register(m, c.A0);
        bool camera = m.ReadU32(c.A0 + ViewportCamera) != 0;
        // Pushed even without a camera, so each EndViewport pops only the camera its own
        // BeginViewport pushed.
        _cameras.Push(camera);
        if (camera) InterpCamera.Push(m, c.A0 + RenderMatrix);
    }
    /// <summary>
    /// An EndViewport with nothing on the stack is ignored.
    /// </summary>
    public static void EndViewport(CpuContext c, IMemory m) { if (_cameras.Count > 0 && _cameras.Pop()) InterpCamera.Pop(); }

    public static void BeginAnimMesh(CpuContext c, IMemory m) => InterpGroups.Push(c.A0);
    /// <summary>
    /// The low bytes of A2 and A3 form a 16-bit key, e.g. A2=0x12 and A3=0x34 give 0x3412.
    /// </summary>
    public static void BeginStaticMesh(CpuContext c, IMemory m) => InterpGroups.Push(c.A0, c.A2 & 0xff | (c.A3 & 0xff) << 8);
    public static void EndMesh(CpuContext c, IMemory m) => InterpGroups.Pop();
}
