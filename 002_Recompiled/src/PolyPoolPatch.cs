using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Move os dois pools dinâmicos de primitivas para uma região fixa da RAM, de 512 KiB cada, quando
/// isso os deixa maiores que o tamanho original. Restore devolve o bloco original do heap se ele
/// ainda estiver alocado com a mesma tag; caso contrário zera os pools e seus tamanhos.
/// </summary>
public static class PolyPoolPatch
{
    private const uint Pools = 0x800EDDF4u, PoolsEnd = 0x800EDDFCu, PoolSizeSlot = 0x81Cu, BufferSizeSlot = 0x818u, PoolBase = 0x80200000u, PoolStride = 512 * 1024;
    static uint _heapPool, _heapTag;   // alocação original do pool e sua tag; 0 = já revertida

    /// <summary>Troca a alocação do pool pela região fixa e devolve a nova base em V0.</summary>
    public static void Relocate(CpuContext c, IMemory m)
    {
        uint oldBase = m.ReadU32(Pools);
        if (oldBase == 0) return;
        uint frameBytes = m.ReadU32(c.GP + BufferSizeSlot);
        // Each 512 KiB slot also holds the frame buffer bytes; e.g. 64 KiB of them leaves a 448
        // KiB pool.
        if (frameBytes >= PoolStride) return;
        uint newPoolSize = PoolStride - frameBytes;
        // Relocation happens only when it enlarges the pool.
        if (newPoolSize <= m.ReadU32(c.GP + PoolSizeSlot)) return;
        _heapPool = oldBase;
        // The tag lets Restore tell whether the heap block was freed or reused since.
        _heapTag = MediEvil.MrHeap.SizeTag(oldBase);
        m.WriteU32(Pools, PoolBase);
        // The second pool starts 512 KiB after the first, so the two never overlap.
        m.WriteU32(Pools + 4, PoolBase + PoolStride);
        m.WriteU32(PoolsEnd, PoolBase + newPoolSize);
        m.WriteU32(PoolsEnd + 4, PoolBase + PoolStride + newPoolSize);
        m.WriteU32(c.GP + PoolSizeSlot, newPoolSize);
        // V0 returns the new base as the allocation result.
        c.V0 = PoolBase;
    }

    public static bool Restore(CpuContext c, IMemory m)
    {
        // Nothing to undo unless the pools were moved here.
        if (m.ReadU32(Pools) != PoolBase) return true;
        // Cleared first, so a second Restore cannot hand back the same block.
        uint heapPool = _heapPool; _heapPool = 0;
        if (heapPool != 0 && Allocated(m, heapPool))
        { m.WriteU32(Pools, heapPool); return true; }
        // False tells the caller that the pools and both sizes were zeroed.
        m.WriteU32(Pools, 0);
        m.WriteU32(Pools + 4, 0);
        m.WriteU32(PoolsEnd, 0);
        m.WriteU32(PoolsEnd + 4, 0);
        m.WriteU32(c.GP + PoolSizeSlot, 0);
        m.WriteU32(c.GP + BufferSizeSlot, 0);
        return false;
    }

    /// <summary>True se o bloco ainda é uma alocação ativa do heap com a mesma tag guardada.</summary>
    private static bool Allocated(IMemory m, uint block)
        => MediEvil.MrHeap.IsAllocated(block) && MediEvil.MrHeap.SizeTag(block) == _heapTag;
}
