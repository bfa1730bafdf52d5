using System;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Events;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Experimento opcional de RenderOptions.ObjectDistance: com escala acima de 1, amplia
/// temporariamente, durante a reconstrução do mapa de entidades, os limiares de distância (ao
/// quadrado) com que o jogo cria e remove objetos, desde que o heap tenha folga.
/// </summary>
public static partial class EntityRangePatch
{
    const uint TableSlot = 0x800EE930u;              // ponteiro para os limiares (mostrar, esconder)
    const uint FocusPoint = 0x800EE91Cu;
    const uint CurrentMap = 0x800EEE7Cu;
    const uint MapEntityGrid = 0x4cu;
    const uint TypeTable = 0x800D76C8u;
    const uint HeapBuckets = 0x800F38A4u;            // 12 buckets do heap, 20 bytes cada
    const int BucketCount = 12;
    const uint BucketStride = 20;
    const int CellStride = 24;
    const uint GpHeapSize = 0x810u;                  // GP+0x810: tamanho do heap
    const long MinReserve = 48 * 1024, MaxReserve = 160 * 1024, MinLargestBlock = 16 * 1024;
    const long MaxBlockBytes = 2 * 1024 * 1024;      // acima disto o valor lido não é um bloco válido
    static float _scale = 1f;
    static int _depth;
    static uint _table, _origShow, _origHide, _scaledShow, _scaledHide;

    public static void Register()
    {
        // The starting scale is read once the runtime is ready.
        Event.AddListener<RuntimeReadyEvent>(_ => _scale = RenderOptions.ObjectDistance);
        RenderOptions.ObjectDistance.Changed += v => _scale = v;   // aplica no próximo rebuild
        // A new overlay abandons any open nesting, so End never restores into a table from the
        // previous level.
        Event.AddListener<OverlayLoadedEvent>(_ => { _depth = 0; _table = 0; });
    }

    /// <summary>
    /// Scales up to 1.001 count as 1 and leave the thresholds untouched.
    /// </summary>
    static bool Active => _scale > 1.001f;
    /// <summary>
    /// Thresholds are squared distances, so they scale by the square: scale 1.5 turns 10000 into
    /// 22500. The result is clamped to int.MaxValue.
    /// </summary>
    static uint Scaled(uint squared) => (uint)Math.Min(int.MaxValue, (long)Math.Round((double)(int)squared * _scale * _scale));

    /// <summary>Soma os blocos livres dos buckets do heap e acha o maior; false se a lista parecer corrompida.</summary>
    static bool HeapStats(CpuContext c, IMemory m, out long free, out long largest)
    {
        free = 0; largest = 0; int walked = 0;
        for (int bucket = 0; bucket < BucketCount; bucket++)
        {
            uint sentinel = HeapBuckets + (uint)bucket * BucketStride;   // sentinela do bucket
            for (uint node = m.ReadU32(sentinel + 12); node != sentinel; node = m.ReadU32(node + 12))
            {
                // A node outside RAM, or more than 8192 nodes in total, is taken as a corrupted
                // list.
                if (!MediEvil.Game.IsRam(node) || ++walked > 8192) return false;
                int bytes = (int)m.ReadU32(node + 16); // tamanho do bloco livre
                // Sizes outside 1 byte..2 MiB are left out of both totals.
                if (bytes > 0 && bytes < MaxBlockBytes)
                {
                    free += bytes;
                    if (bytes > largest) largest = bytes;
                }
            }
        }
        return true;
    }

    /// <summary>Reserva 1/8 do tamanho do heap, limitada entre 48 KiB e 160 KiB.</summary>
    static long Reserve(CpuContext c, IMemory m)
    {
        // e.g. a 768 KiB heap gives 96 KiB; 256 KiB would give 32 KiB and is raised to 48 KiB.
        long heap = m.ReadU32(c.GP + GpHeapSize);
        if (heap <= 0 || heap > MaxBlockBytes) return MinReserve;
        return Math.Clamp(heap / 8, MinReserve, MaxReserve);
    }

    static bool HeapHasRoom(CpuContext c, IMemory m, long reserve)
    {
        if (!HeapStats(c, m, out var free, out var largest)) return false;
        return free >= reserve && largest >= MinLargestBlock;
    }

    /// <summary>
    /// Antes da reconstrução multiplica os limiares de mostrar e esconder pelo quadrado da escala,
    /// se o heap tiver folga.
    /// </summary>
    public static void Begin(CpuContext c, IMemory m)
    {
        if (!Active) return;
        if (_depth++ > 0) return;                    // chamadas aninhadas só contam a profundidade
        // Begin requires only half the reserve and half the minimum block, less than HeapHasRoom.
        if (!HeapStats(c, m, out var free, out var largest) || free < Reserve(c, m) / 2 || largest < MinLargestBlock / 2)
        { _table = 0; return; }
        uint table = m.ReadU32(TableSlot);
        if (!MediEvil.Game.IsRam(table)) { _table = 0; return; }
        _table = table;
        _origShow = m.ReadU32(table); _origHide = m.ReadU32(table + 4);
        // Thresholds read as zero or negative leave the table unscaled.
        if ((int)_origShow <= 0 || (int)_origHide <= 0) { _table = 0; return; }
        _scaledShow = Scaled(_origShow);
        _scaledHide = Math.Max(Scaled(_origHide), _scaledShow);   // esconder nunca fica abaixo de mostrar
        m.WriteU32(table, _scaledShow);
        m.WriteU32(table + 4, _scaledHide);
    }

    /// <summary>Ao sair do nível mais externo, restaura os limiares originais se ainda estiverem escalados.</summary>
    public static void End(CpuContext c, IMemory m)
    {
        if (_depth == 0) return;
        if (--_depth > 0) return;
        if (_table == 0) return;
        // Each value is restored only if it still holds the scaled value, so a threshold the game
        // changed meanwhile is kept.
        if (m.ReadU32(_table) == _scaledShow) m.WriteU32(_table, _origShow);
        if (m.ReadU32(_table + 4) == _scaledHide) m.WriteU32(_table + 4, _origHide);
        _table = 0;                                  // nada de escala mantida entre rebuilds
    }

    /// <summary>Antes do rebuild nativo, volta os limiares aos valores originais.</summary>
    public static void BeforeRebuild(CpuContext c, IMemory m)
    {
        // The native rebuild runs with the original thresholds, and the extra pass runs with the
        // scaled ones.
        if (_depth == 0 || _table == 0) return;
        m.WriteU32(_table, _origShow);
        m.WriteU32(_table + 4, _origHide);
    }

    /// <summary>Depois do rebuild nativo, faz o passe extra e reaplica os limiares escalados.</summary>
    public static void AfterRebuild(CpuContext c, IMemory m)
    {
        if (_depth == 0 || _table == 0) return;
        try { ExtraPass(c, m); }
        finally { m.WriteU32(_table, _scaledShow); m.WriteU32(_table + 4, _scaledHide); }
    }
}
