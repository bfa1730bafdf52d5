using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
public static partial class MediEvil_game
{
/// <summary>
/// Fills a control block whose address is the tenth argument (caller stack +36). Words: 0 = a1, 4 =
/// a3 high / a2 low, 8 = fifth argument, 12 = 62500, 16 = two table lookups, 20 = a0 high / eighth
/// argument low, 24 = ninth argument, 28 = 0, 32 = func_800A403C's result. That result is also left
/// in V0 as this routine's return value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C344(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.SP = unchecked(ctx.SP - 24); // addiu sp, sp, -24
    ctx.A2 = ctx.A2 & 65535; // andi a2, a2, 65535
    ctx.A3 = unchecked(ctx.A3 << 16); // sll a3, a3, 16
    // s0 is saved before it is reused as the block pointer. ra is saved because the call below
    // overwrites it. Both are restored before returning.
    ram.WriteU32(unchecked(ctx.SP + 16), unchecked((uint)ctx.S0)); // sw s0, 16(sp)
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP + 60)); // lw s0, 60(sp)
    ctx.A2 = unchecked(ctx.A2 | ctx.A3); // or a2, a2, a3
    ram.WriteU32(unchecked(ctx.SP + 20), unchecked((uint)ctx.RA)); // sw ra, 20(sp)
    ram.WriteU32(ctx.S0, unchecked((uint)ctx.A1)); // sw a1, 0(s0)
    // Stack arguments are read at the caller's offsets plus 24 because this frame is already
    // pushed. Moving these reads above the sp adjustment would shift every offset.
    ctx.V0 = ram.ReadU32(unchecked(ctx.SP + 40)); // lw v0, 40(sp)
    ctx.V1 = ram.ReadU32(unchecked(ctx.SP + 44)); // lw v1, 44(sp)
    ctx.A1 = ram.ReadU32(unchecked(ctx.SP + 48)); // lw a1, 48(sp)
    ctx.T1 = ram.ReadU32(unchecked(ctx.SP + 56)); // lw t1, 56(sp)
    // Only the low halfword of the eighth argument is used. It becomes the low half of word 20,
    // with a0's low half on top.
    ctx.T0 = ram.ReadU16(unchecked(ctx.SP + 52)); // lhu t0, 52(sp)
    ctx.A0 = unchecked(ctx.A0 << 16); // sll a0, a0, 16
    ram.WriteU32(unchecked(ctx.S0 + 4), unchecked((uint)ctx.A2)); // sw a2, 4(s0)
    ram.WriteU32(unchecked(ctx.S0 + 8), unchecked((uint)ctx.V0)); // sw v0, 8(s0)
    ctx.V0 = 62500; // addiu v0, zero, 62500
    ram.WriteU32(unchecked(ctx.S0 + 12), unchecked((uint)ctx.V0)); // sw v0, 12(s0)
    ctx.V0 = 2148401152; // lui v0, 32782
    ctx.V0 = unchecked(ctx.V0 + 4576); // addiu v0, v0, 4576
    // The index is (v << 1) & 0x3FFC, which keeps bits 1..12 of the argument. So 4 and 5 both land
    // at byte offset 8 of the halfword table at 0x800E11E0, and 8192 wraps back to offset 0.
    ctx.V1 = unchecked(ctx.V1 << 1); // sll v1, v1, 1
    ctx.V1 = ctx.V1 & 16380; // andi v1, v1, 16380
    ctx.V1 = unchecked(ctx.V1 + ctx.V0); // addu v1, v1, v0
    ctx.A1 = unchecked(ctx.A1 << 1); // sll a1, a1, 1
    ctx.A1 = ctx.A1 & 16380; // andi a1, a1, 16380
    ctx.A1 = unchecked(ctx.A1 + ctx.V0); // addu a1, a1, v0
    ctx.T0 = ctx.T0 & 65535; // andi t0, t0, 65535
    ctx.T0 = ctx.T0 | ctx.A0; // or t0, t0, a0
    // func_800A403C gets the ninth argument times 8 in a0 (3 gives 24) and zero in a1.
    ctx.A0 = unchecked(ctx.T1 << 3); // sll a0, t1, 3
    // The sixth argument's entry becomes the low half of word 16, and the seventh's the high half.
    ctx.V1 = ram.ReadU16(unchecked(ctx.V1)); // lhu v1, 0(v1)
    ctx.V0 = ram.ReadU16(unchecked(ctx.A1)); // lhu v0, 0(a1)
    ctx.A1 = unchecked(0u); // move a1, zero
    ram.WriteU32(unchecked(ctx.S0 + 20), unchecked((uint)ctx.T0)); // sw t0, 20(s0)
    ram.WriteU32(unchecked(ctx.S0 + 24), unchecked((uint)ctx.T1)); // sw t1, 24(s0)
    ram.WriteU32(unchecked(ctx.S0 + 28), unchecked(0u)); // sw zero, 28(s0)
    ctx.V0 = unchecked(ctx.V0 << 16); // sll v0, v0, 16
    ctx.V1 = unchecked(ctx.V1 | ctx.V0); // or v1, v1, v0
    ram.WriteU32(unchecked(ctx.S0 + 16), unchecked((uint)ctx.V1)); // sw v1, 16(s0)
    ctx.RA = 2147730400; // jal 0x800a403c
    func_800A403C(ctx, mem);
    // The value kept in word 32 is what func_8003C3F4 later passes to func_800A42B4.
    ram.WriteU32(unchecked(ctx.S0 + 32), unchecked((uint)ctx.V0)); // sw v0, 32(s0)
    ctx.RA = ram.ReadU32(unchecked(ctx.SP + 20)); // lw ra, 20(sp)
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP + 16)); // lw s0, 16(sp)
    ctx.SP = unchecked(ctx.SP + 24); // addiu sp, sp, 24
    return;
}

/// <summary>
/// Stops a block filled by func_8003C344: clears word 24, then calls func_800A42B4 with word 32.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C3F4(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.SP = unchecked(ctx.SP - 24); // addiu sp, sp, -24
    // a0 is copied to v0 because a0 is about to be reloaded with word 32.
    ctx.V0 = unchecked(ctx.A0); // move v0, a0
    ram.WriteU32(unchecked(ctx.SP + 16), unchecked((uint)ctx.RA)); // sw ra, 16(sp)
    ctx.A0 = ram.ReadU32(unchecked(ctx.V0 + 32)); // lw a0, 32(v0)
    ram.WriteU32(unchecked(ctx.V0 + 24), unchecked(0u)); // sw zero, 24(v0)
    ctx.RA = 2147730444; // jal 0x800a42b4
    func_800A42B4(ctx, mem);
    ctx.RA = ram.ReadU32(unchecked(ctx.SP + 16)); // lw ra, 16(sp)
    ctx.SP = unchecked(ctx.SP + 24); // addiu sp, sp, 24
    return;
}

/// <summary>
/// a0 = object, a1 = part index (low 16 bits), a2 = address receiving three words. a3 selects the
/// helper: exactly 1 uses func_8003B394, anything else func_8003B27C. Both receive the object, the
/// index and 1, and the block pointer they return is kept in s1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C41C(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.SP = unchecked(ctx.SP - 56); // addiu sp, sp, -56
    ram.WriteU32(unchecked(ctx.SP + 40), unchecked((uint)ctx.S2)); // sw s2, 40(sp)
    ctx.S2 = unchecked(ctx.A0); // move s2, a0
    ram.WriteU32(unchecked(ctx.SP + 44), unchecked((uint)ctx.S3)); // sw s3, 44(sp)
    ctx.S3 = unchecked(ctx.A2); // move s3, a2
    ram.WriteU32(unchecked(ctx.SP + 32), unchecked((uint)ctx.S0)); // sw s0, 32(sp)
    ctx.S0 = unchecked(ctx.A1); // move s0, a1
    ctx.V0 = unchecked(1u); // addiu v0, zero, 1
    ram.WriteU32(unchecked(ctx.SP + 48), unchecked((uint)ctx.RA)); // sw ra, 48(sp)
    if (ctx.A3 != ctx.V0) goto label_8003C48C;
    // s1 is saved on both paths before the helper's result overwrites it.
    ram.WriteU32(unchecked(ctx.SP + 36), unchecked((uint)ctx.S1)); // sw s1, 36(sp)
    ctx.A1 = ctx.S0 & 65535; // andi a1, s0, 65535
    // a0 still holds the object pointer here; nothing on this path changed it.
    ctx.A2 = unchecked(ctx.V0); // move a2, v0
    ctx.RA = 2147730516; // jal 0x8003b394
    func_8003B394(ctx, mem);
    ctx.S1 = unchecked(ctx.V0); // move s1, v0
    goto label_8003C4CC;
label_8003C48C:
    ram.WriteU32(unchecked(ctx.SP + 36), unchecked((uint)ctx.S1)); // sw s1, 36(sp)
    ctx.A0 = unchecked(ctx.S2); // move a0, s2
    ctx.A1 = ctx.S0 & 65535; // andi a1, s0, 65535
    ctx.A2 = unchecked(1u); // addiu a2, zero, 1
    ctx.RA = 2147730540; // jal 0x8003b27c
    func_8003B27C(ctx, mem);
    ctx.S1 = unchecked(ctx.V0); // move s1, v0
label_8003C4CC:
    ctx.V0 = ctx.S0 & 65535; // andi v0, s0, 65535
    // Part records are 96 bytes each ((index * 3) << 5, so index 2 gives 192). They sit in the
    // array whose pointer is word 4 of the structure at object+124.
    ctx.V1 = unchecked(ctx.V0 << 1); // sll v1, v0, 1
    ctx.A0 = ram.ReadU32(unchecked(ctx.S2 + 124)); // lw a0, 124(s2)
    ctx.V1 = unchecked(ctx.V1 + ctx.V0); // addu v1, v1, v0
    ctx.V0 = ram.ReadU32(unchecked(ctx.A0 + 4)); // lw v0, 4(a0)
    ctx.V1 = unchecked(ctx.V1 << 5); // sll v1, v1, 5
    ctx.V0 = unchecked(ctx.V1 + ctx.V0); // addu v0, v1, v0
    // The halfwords at 64, 66 and 68 are sign-extended into words at sp+16..24, so negative
    // components keep their sign.
    ctx.V0 = unchecked((uint)(short)ram.ReadU16(unchecked(ctx.V0 + 64))); // lh v0, 64(v0)
    ram.WriteU32(unchecked(ctx.SP + 16), unchecked((uint)ctx.V0)); // sw v0, 16(sp)
    // v1 keeps the record offset across all three reads, but the array pointer is reloaded each
    // time because v0 is reused.
    ctx.V0 = ram.ReadU32(unchecked(ctx.S2 + 124)); // lw v0, 124(s2)
    ctx.V0 = ram.ReadU32(unchecked(ctx.V0 + 4)); // lw v0, 4(v0)
    ctx.V0 = unchecked(ctx.V1 + ctx.V0); // addu v0, v1, v0
    ctx.V0 = unchecked((uint)(short)ram.ReadU16(unchecked(ctx.V0 + 66))); // lh v0, 66(v0)
    ram.WriteU32(unchecked(ctx.SP + 20), unchecked((uint)ctx.V0)); // sw v0, 20(sp)
    ctx.V0 = ram.ReadU32(unchecked(ctx.S2 + 124)); // lw v0, 124(s2)
    // func_800A65F8 gets the helper's block with a1 and a2 both pointing at the local vector. The
    // words read back below are whatever that vector holds after the call.
    ctx.A1 = unchecked(ctx.SP + 16); // addiu a1, sp, 16
    ctx.V0 = ram.ReadU32(unchecked(ctx.V0 + 4)); // lw v0, 4(v0)
    ctx.A2 = unchecked(ctx.A1); // move a2, a1
    ctx.V1 = unchecked(ctx.V1 + ctx.V0); // addu v1, v1, v0
    ctx.V0 = unchecked((uint)(short)ram.ReadU16(unchecked(ctx.V1 + 68))); // lh v0, 68(v1)
    ctx.A0 = unchecked(ctx.S1); // move a0, s1
    ram.WriteU32(unchecked(ctx.SP + 24), unchecked((uint)ctx.V0)); // sw v0, 24(sp)
    ctx.RA = 2147730652; // jal 0x800a65f8
    func_800A65F8(ctx, mem);
    // Each output word is a vector component plus word 20, 24 or 28 of the helper's block. The
    // additions wrap without error.
    ctx.V0 = ram.ReadU32(unchecked(ctx.SP + 16)); // lw v0, 16(sp)
    ctx.V1 = ram.ReadU32(unchecked(ctx.S1 + 20)); // lw v1, 20(s1)
    ctx.V0 = unchecked(ctx.V0 + ctx.V1); // addu v0, v0, v1
    ram.WriteU32(unchecked(ctx.S3), unchecked((uint)ctx.V0)); // sw v0, 0(s3)
    ctx.V0 = ram.ReadU32(unchecked(ctx.SP + 20)); // lw v0, 20(sp)
    ctx.V1 = ram.ReadU32(unchecked(ctx.S1 + 24)); // lw v1, 24(s1)
    ctx.V0 = unchecked(ctx.V0 + ctx.V1); // addu v0, v0, v1
    ram.WriteU32(unchecked(ctx.S3 + 4), unchecked((uint)ctx.V0)); // sw v0, 4(s3)
    ctx.V0 = ram.ReadU32(unchecked(ctx.SP + 24)); // lw v0, 24(sp)
    ctx.V1 = ram.ReadU32(unchecked(ctx.S1 + 28)); // lw v1, 28(s1)
    ctx.V0 = unchecked(ctx.V0 + ctx.V1); // addu v0, v0, v1
    ram.WriteU32(unchecked(ctx.S3 + 8), unchecked((uint)ctx.V0)); // sw v0, 8(s3)
    ctx.RA = ram.ReadU32(unchecked(ctx.SP + 48)); // lw ra, 48(sp)
    ctx.S3 = ram.ReadU32(unchecked(ctx.SP + 44)); // lw s3, 44(sp)
    ctx.S2 = ram.ReadU32(unchecked(ctx.SP + 40)); // lw s2, 40(sp)
    ctx.S1 = ram.ReadU32(unchecked(ctx.SP + 36)); // lw s1, 36(sp)
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP + 32)); // lw s0, 32(sp)
    ctx.SP = unchecked(ctx.SP + 56); // addiu sp, sp, 56
    return;
}

/// <summary>
/// a0 goes unchanged to func_800A8648, whose result is the model data. a1 is a list of 8-byte pairs
/// (old, new) ended by the first pair whose two words are equal. If bit 8 of the model's word 8 is
/// clear, func_8003C60C patches the model once. Otherwise it patches each entry of the pointer
/// array at word 24, using the count in halfword 14.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C534(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.SP = unchecked(ctx.SP - 40); // addiu sp, sp, -40
    ram.WriteU32(unchecked(ctx.SP + 28), unchecked((uint)ctx.S3)); // sw s3, 28(sp)
    ctx.S3 = unchecked(ctx.A1); // move s3, a1
    ram.WriteU32(unchecked(ctx.SP + 20), unchecked((uint)ctx.S1)); // sw s1, 20(sp)
    ctx.S1 = unchecked(0u); // move s1, zero
    ram.WriteU32(unchecked(ctx.SP + 32), unchecked((uint)ctx.RA)); // sw ra, 32(sp)
    ram.WriteU32(unchecked(ctx.SP + 24), unchecked((uint)ctx.S2)); // sw s2, 24(sp)
    ram.WriteU32(unchecked(ctx.SP + 16), unchecked((uint)ctx.S0)); // sw s0, 16(sp)
    ctx.RA = 2147730776; // jal 0x800a8648
    func_800A8648(ctx, mem);
    ctx.A0 = ram.ReadU32(unchecked(ctx.S3)); // lw a0, 0(s3)
    ctx.V1 = ram.ReadU32(unchecked(ctx.S3 + 4)); // lw v1, 4(s3)
    // s1 grows by 2 per pair before the terminator: (A,B),(C,D),(X,X) gives 4, halved to a pair
    // count of 2. A first pair that is already equal gives 0, an empty list.
    if (ctx.A0 == ctx.V1) goto label_8003C5E4;
    ctx.A1 = unchecked(ctx.V0); // move a1, v0
    ctx.A0 = unchecked(ctx.S3); // move a0, s3
label_8003C598:
    Interrupts.Poll(ctx, mem);
    // The scan starts at the second pair because the first was tested above.
    ctx.A0 = unchecked(ctx.A0 + 8); // addiu a0, a0, 8
    ctx.V1 = ram.ReadU32(unchecked(ctx.A0)); // lw v1, 0(a0)
    ctx.V0 = ram.ReadU32(unchecked(ctx.A0 + 4)); // lw v0, 4(a0)
    if (ctx.V1 == ctx.V0) goto label_8003C5CC;
    ctx.S1 = unchecked(ctx.S1 + 2); // addiu s1, s1, 2
    goto label_8003C598;
label_8003C5CC:
    ctx.S1 = unchecked(ctx.S1 + 2); // addiu s1, s1, 2
    goto label_8003C5E8;
label_8003C5E4:
    ctx.A1 = unchecked(ctx.V0); // move a1, v0
label_8003C5E8:
    ctx.V0 = ram.ReadU32(unchecked(ctx.A1 + 8)); // lw v0, 8(a1)
    ctx.V0 = ctx.V0 & 8; // andi v0, v0, 8
    if (ctx.V0 != 0) goto label_8003C620;
    // s1 is small and non-negative, so the arithmetic shift is a plain halving.
    ctx.S1 = ctx.S1 >> 1; // sra s1, s1, 1
    goto label_8003C694;
label_8003C620:
    ctx.S1 = ctx.S1 >> 1; // sra s1, s1, 1
    ctx.V0 = ram.ReadU16(unchecked(ctx.A1 + 14)); // lhu v0, 14(a1)
    // Entries are processed from count-1 down to 0. A count of 0 yields -1 and skips the loop. s0
    // is decremented before each call, and the loop test uses the decremented value.
    ctx.S0 = unchecked((uint)(int)(ctx.V0 - 1)); // addiu s0, v0, -1
    ctx.S2 = unchecked(ctx.A1); // move s2, a1
    if ((int)ctx.S0 < 0) goto label_8003C69C;
    ctx.A1 = unchecked(ctx.S3); // move a1, s3
label_8003C640:
    Interrupts.Poll(ctx, mem);
    ctx.A2 = unchecked(ctx.S1); // move a2, s1
    ctx.V1 = ram.ReadU32(unchecked(ctx.S2 + 24)); // lw v1, 24(s2)
    ctx.V0 = unchecked(ctx.S0 << 2); // sll v0, s0, 2
    ctx.V0 = unchecked(ctx.V0 + ctx.V1); // addu v0, v0, v1
    ctx.A0 = ram.ReadU32(unchecked(ctx.V0)); // lw a0, 0(v0)
    ctx.S0 = unchecked((uint)(int)(ctx.S0 - 1)); // addiu s0, s0, -1
    ctx.RA = 2147730896; // jal 0x8003c60c
    func_8003C60C(ctx, mem);
    // a1 is reloaded with the list after each call because argument registers are not preserved
    // across calls.
    ctx.A1 = unchecked(ctx.S3); // move a1, s3
    if ((int)ctx.S0 >= 0) goto label_8003C640;
    goto label_8003C69C;
label_8003C694:
    ctx.A0 = unchecked(ctx.A1); // move a0, a1
    ctx.A1 = unchecked(ctx.S3); // move a1, s3
    ctx.A2 = unchecked(ctx.S1); // move a2, s1
    ctx.RA = 2147730928; // jal 0x8003c60c
    func_8003C60C(ctx, mem);
label_8003C69C:
    ctx.RA = ram.ReadU32(unchecked(ctx.SP + 32)); // lw ra, 32(sp)
    ctx.S3 = ram.ReadU32(unchecked(ctx.SP + 28)); // lw s3, 28(sp)
    ctx.S2 = ram.ReadU32(unchecked(ctx.SP + 24)); // lw s2, 24(sp)
    ctx.S1 = ram.ReadU32(unchecked(ctx.SP + 20)); // lw s1, 20(sp)
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP + 16)); // lw s0, 16(sp)
    ctx.SP = unchecked(ctx.SP + 40); // addiu sp, sp, 40
    return;
}

/// <summary>
/// a0 = model data, a1 = pair list, a2 = pair count. Sections are 44 bytes apart, with an entry
/// count halfword at model+24 and a group pointer at model+32. For every entry of every section,
/// the low 24 bits of the entry's patch word are replaced by a pair's new value when they equal
/// that pair's old value. The top byte is kept.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C60C(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.SP = unchecked(ctx.SP - 8); // addiu sp, sp, -8
    ram.WriteU32(unchecked(ctx.SP), unchecked((uint)ctx.S0)); // sw s0, 0(sp)
    ctx.T7 = ram.ReadU32(unchecked(ctx.A0 + 12)); // lw t7, 12(a0)
    // a2 is doubled so t0 indexes words. With 3 pairs t0 starts at 4 (byte offset 16, the last
    // pair), and pairs are checked from last to first.
    ctx.A2 = unchecked(ctx.A2 << 1); // sll a2, a2, 1
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    // t7 is tested before each decrement, so the section loop runs exactly [a0+12] times. A count
    // of 0 returns at once, still popping the frame.
    if (ctx.V0 == 0) goto label_8003C7EC;
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    // s0 = 0x800C5830, a table of 16 code addresses indexed by group type. Known addresses map to
    // the inline cases below. Any other address goes to Dispatcher.Call, and this routine returns
    // right after.
    ctx.V0 = unchecked(2148270080u); // lui v0, 32780
    ctx.S0 = unchecked(ctx.V0 + 22576); // addiu s0, v0, 22576
    // t8 = 0x00FFFFFF selects the compared bits; t9 = 0xFF000000 keeps the top byte when patching.
    ctx.T8 = unchecked(16711680u); // lui t8, 255
    ctx.T8 = unchecked(ctx.T8 | 65535); // ori t8, t8, 65535
    ctx.T9 = unchecked(4278190080u); // lui t9, 65280
    ctx.A0 = unchecked(ctx.A0 + 32); // addiu a0, a0, 32
label_8003C640:
    Interrupts.Poll(ctx, mem);
    // This count covers entries across all groups of the section and drops by one per entry. New
    // group headers are read while it is nonzero; zero skips the section.
    ctx.T6 = ram.ReadU16(unchecked(ctx.A0 - 8)); // lhu t6, -8(a0)
    ctx.T2 = ram.ReadU32(unchecked(ctx.A0)); // lw t2, 0(a0)
    if (ctx.T6 == 0) goto label_8003C730;
label_8003C650:
    Interrupts.Poll(ctx, mem);
    // Group header: halfword 0 = type, halfword 2 = entry count. Entries follow the 4-byte header.
    ctx.T4 = ram.ReadU16(unchecked(ctx.T2 + 2)); // lhu t4, 2(t2)
    ctx.V1 = ram.ReadU16(unchecked(ctx.T2)); // lhu v1, 0(t2)
    // Types 16 and above bypass the table and take the same case as label_8003C6B0 (t1 and t3
    // zero).
    ctx.V0 = unchecked((uint)(ctx.V1 < 16 ? 1 : 0)); // sltiu v0, v1, 16
    ctx.T2 = unchecked(ctx.T2 + 4); // addiu t2, t2, 4
    if (ctx.V0 == 0) goto label_8003C6B0;
    ctx.V0 = unchecked(ctx.V1 << 2); // sll v0, v1, 2
    ctx.V0 = unchecked(ctx.V0 + ctx.S0); // addu v0, v0, s0
    ctx.V0 = ram.ReadU32(unchecked(ctx.V0)); // lw v0, 0(v0)
    if (ctx.V0 == 2147731072) goto label_8003C680;
    if (ctx.V0 == 2147731084) goto label_8003C68C;
    if (ctx.V0 == 2147731096) goto label_8003C698;
    if (ctx.V0 == 2147731108) goto label_8003C6A4;
    if (ctx.V0 == 2147731120) goto label_8003C6B0;
    Dispatcher.Call(ctx, mem, ctx.V0);
    return;
// Per type, the patch word offset and entry size are 12/16, 24/28, 16/20 and 32/36. Offsets are
// from the first entry because t2 is already past the header.
label_8003C680:
    ctx.T1 = unchecked(ctx.T2 + 12); // addiu t1, t2, 12
    ctx.T3 = unchecked(16u); // addiu t3, zero, 16
    goto check_count;
label_8003C68C:
    ctx.T1 = unchecked(ctx.T2 + 24); // addiu t1, t2, 24
    ctx.T3 = unchecked(28u); // addiu t3, zero, 28
    goto check_count;
label_8003C698:
    ctx.T1 = unchecked(ctx.T2 + 16); // addiu t1, t2, 16
    ctx.T3 = unchecked(20u); // addiu t3, zero, 20
    goto check_count;
label_8003C6A4:
    ctx.T1 = unchecked(ctx.T2 + 32); // addiu t1, t2, 32
    ctx.T3 = unchecked(36u); // addiu t3, zero, 36
    goto check_count;
label_8003C6B0:
    ctx.T1 = unchecked(0u); // move t1, zero
    ctx.T3 = unchecked(ctx.T1); // move t3, t1
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    // An empty list (a2 = 0) gives t0 = -2 and leaves the entry untouched.
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    // The masked value is compared with the whole old-value word, so an old value with any bit
    // above bit 23 set never matches.
    if (ctx.T5 != ctx.V0) goto next_slot;
    // t5 is not refreshed after a patch, so lower-index pairs still compare against the original
    // value. If several pairs share an old value, the lowest-index one is written last and wins.
    // Example: 0x2A001234 with pair (0x001234, 0x005678) becomes 0x2A005678.
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    // The new-value word is ORed in whole, so any bits it has above bit 23 merge into the kept top
    // byte.
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
// The patch pointer and the group cursor both step by the entry size, so after the last entry t2
// sits on the next group header.
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    // t4 is tested before its decrement, so exactly t4 entries are visited.
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    // While the section's entry count is nonzero, another group header is read at t2.
    if (ctx.T6 != 0) goto label_8003C650;
// The next section starts 44 bytes on.
label_8003C730:
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 == 0) goto label_8003C7EC;
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    goto label_8003C640;
label_8003C7EC:
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    // s0 is restored because it held the table base, and the 8-byte frame is popped. The entry
    // functions below end the same way.
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

/// <summary>
/// Entry at the section-loop head of func_8003C60C for dispatched jumps. It relies on that
/// routine's registers (s0 table, t7 section count, t8/t9 masks, a0..a2). It must only be reached
/// while that routine's 8-byte frame is still on the stack, because its exit pops the frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C640(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
label_8003C640:
    ctx.T6 = ram.ReadU16(unchecked(ctx.A0 - 8)); // lhu t6, -8(a0)
    ctx.T2 = ram.ReadU32(unchecked(ctx.A0)); // lw t2, 0(a0)
    if (ctx.T6 != 0) goto label_8003C650;
    func_8003C730(ctx, mem);
    return;
label_8003C650:
    ctx.T4 = ram.ReadU16(unchecked(ctx.T2 + 2)); // lhu t4, 2(t2)
    ctx.V1 = ram.ReadU16(unchecked(ctx.T2)); // lhu v1, 0(t2)
    ctx.V0 = unchecked((uint)(ctx.V1 < 16 ? 1 : 0)); // sltiu v0, v1, 16
    if (ctx.V0 != 0) goto in_table;
    ctx.T2 = unchecked(ctx.T2 + 4); // addiu t2, t2, 4
    func_8003C6B0(ctx, mem);
    return;
in_table:
    ctx.T2 = unchecked(ctx.T2 + 4); // addiu t2, t2, 4
label_8003C668:
    ctx.V0 = unchecked(ctx.V1 << 2); // sll v0, v1, 2
    ctx.V0 = unchecked(ctx.V0 + ctx.S0); // addu v0, v0, s0
    ctx.V0 = ram.ReadU32(unchecked(ctx.V0)); // lw v0, 0(v0)
    if (ctx.V0 == 2147731008) goto label_8003C640;
    if (ctx.V0 == 2147731024) goto label_8003C650;
    if (ctx.V0 == 2147731048) goto label_8003C668;
    Dispatcher.Call(ctx, mem, ctx.V0);
    return;
}

/// <summary>
/// Entry at a group header read, with the same register and frame preconditions as func_8003C640.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C650(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
label_8003C650:
    ctx.T4 = ram.ReadU16(unchecked(ctx.T2 + 2)); // lhu t4, 2(t2)
    ctx.V1 = ram.ReadU16(unchecked(ctx.T2)); // lhu v1, 0(t2)
    ctx.V0 = unchecked((uint)(ctx.V1 < 16 ? 1 : 0)); // sltiu v0, v1, 16
    if (ctx.V0 != 0) goto in_table;
    ctx.T2 = unchecked(ctx.T2 + 4); // addiu t2, t2, 4
    func_8003C6B0(ctx, mem);
    return;
in_table:
    ctx.T2 = unchecked(ctx.T2 + 4); // addiu t2, t2, 4
label_8003C668:
    ctx.V0 = unchecked(ctx.V1 << 2); // sll v0, v1, 2
    ctx.V0 = unchecked(ctx.V0 + ctx.S0); // addu v0, v0, s0
    ctx.V0 = ram.ReadU32(unchecked(ctx.V0)); // lw v0, 0(v0)
    if (ctx.V0 == 2147731024) goto label_8003C650;
    if (ctx.V0 == 2147731048) goto label_8003C668;
    Dispatcher.Call(ctx, mem, ctx.V0);
    return;
}

/// <summary>
/// This and the next four functions are entries at each type case. Each handles one group, then
/// continues with the next group (func_8003C650), the next section (func_8003C640), or returns
/// popping the frame.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C680(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.T1 = unchecked(ctx.T2 + 12); // addiu t1, t2, 12
    ctx.T3 = unchecked(16u); // addiu t3, zero, 16
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    if (ctx.T5 != ctx.V0) goto next_slot;
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    // Continuations are tail calls; returning right after keeps the frame popped exactly once.
    if (ctx.T6 != 0) { func_8003C650(ctx, mem); return; }
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C68C(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.T1 = unchecked(ctx.T2 + 24); // addiu t1, t2, 24
    ctx.T3 = unchecked(28u); // addiu t3, zero, 28
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    if (ctx.T5 != ctx.V0) goto next_slot;
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    if (ctx.T6 != 0) { func_8003C650(ctx, mem); return; }
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C698(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.T1 = unchecked(ctx.T2 + 16); // addiu t1, t2, 16
    ctx.T3 = unchecked(20u); // addiu t3, zero, 20
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    if (ctx.T5 != ctx.V0) goto next_slot;
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    if (ctx.T6 != 0) { func_8003C650(ctx, mem); return; }
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C6A4(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.T1 = unchecked(ctx.T2 + 32); // addiu t1, t2, 32
    ctx.T3 = unchecked(36u); // addiu t3, zero, 36
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    if (ctx.T5 != ctx.V0) goto next_slot;
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    if (ctx.T6 != 0) { func_8003C650(ctx, mem); return; }
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C6B0(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.T1 = unchecked(0u); // move t1, zero
    ctx.T3 = unchecked(ctx.T1); // move t3, t1
    goto check_count;
patch_entry:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.T0 = unchecked((uint)(int)(ctx.A2 - 2)); // addiu t0, a2, -2
    ctx.T5 = ctx.V0 & ctx.T8; // and t5, v0, t8
    if ((int)ctx.T0 < 0) goto advance;
    ctx.V0 = unchecked(ctx.T0 << 2); // sll v0, t0, 2
    ctx.A3 = unchecked(ctx.V0 + ctx.A1); // addu a3, v0, a1
match_slot:
    Interrupts.Poll(ctx, mem);
    ctx.V0 = ram.ReadU32(unchecked(ctx.A3)); // lw v0, 0(a3)
    if (ctx.T5 != ctx.V0) goto next_slot;
    ctx.V0 = ram.ReadU32(unchecked(ctx.T1)); // lw v0, 0(t1)
    ctx.V0 = ctx.V0 & ctx.T9; // and v0, v0, t9
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
    ctx.V1 = ram.ReadU32(unchecked(ctx.A3 + 4)); // lw v1, 4(a3)
    ctx.V0 = ctx.V0 | ctx.V1; // or v0, v0, v1
    ram.WriteU32(unchecked(ctx.T1), unchecked((uint)ctx.V0)); // sw v0, 0(t1)
next_slot:
    ctx.T0 = unchecked((uint)(int)(ctx.T0 - 2)); // addiu t0, t0, -2
    if ((int)ctx.T0 < 0) goto slots_done;
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
    goto match_slot;
slots_done:
    ctx.A3 = unchecked(ctx.A3 - 8); // addiu a3, a3, -8
advance:
    ctx.T1 = unchecked(ctx.T1 + ctx.T3); // addu t1, t1, t3
    ctx.T2 = unchecked(ctx.T2 + ctx.T3); // addu t2, t2, t3
    ctx.T6 = unchecked((uint)(int)(ctx.T6 - 1)); // addiu t6, t6, -1
check_count:
    ctx.V0 = ctx.T4;
    if (ctx.V0 == 0) goto count_done;
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    goto patch_entry;
count_done:
    ctx.T4 = unchecked((uint)(int)(ctx.T4 - 1)); // addiu t4, t4, -1
    if (ctx.T6 != 0) { func_8003C650(ctx, mem); return; }
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

/// <summary>
/// Entry at the end of a section, with the same preconditions as func_8003C640.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C730(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.A0 = unchecked(ctx.A0 + 44); // addiu a0, a0, 44
    ctx.V0 = unchecked(ctx.T7); // move v0, t7
    if (ctx.V0 != 0) {
        ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
        func_8003C640(ctx, mem);
        return;
    }
    ctx.T7 = unchecked((uint)(int)(ctx.T7 - 1)); // addiu t7, t7, -1
    ctx.S0 = ram.ReadU32(unchecked(ctx.SP)); // lw s0, 0(sp)
    ctx.SP = unchecked(ctx.SP + 8); // addiu sp, sp, 8
    return;
}

/// <summary>
/// a0 = object. a1..a3 go to words 88, 92 and 96 of the record at object+128. The fifth argument
/// (sp+16, since there is no frame here) is stored as a byte at 166. A sixth argument equal to 1
/// skips the busy-byte check. Returns 1 when stored, 0 when refused.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8003C74C(CpuContext ctx, IMemory mem) {
    PSMemory ram = (PSMemory)mem;
    ctx.V0 = ram.ReadU32(unchecked(ctx.A0 + 84)); // lw v0, 84(a0)
    ctx.T1 = ram.ReadU32(unchecked(ctx.SP + 16)); // lw t1, 16(sp)
    ctx.V1 = ram.ReadU32(unchecked(ctx.SP + 20)); // lw v1, 20(sp)
    ctx.V0 = ctx.V0 & 32768; // andi v0, v0, 32768
    // Bit 0x8000 of the object's word 84 refuses the call even when forced.
    if (ctx.V0 != 0) goto label_8003C7C8;
    ctx.V0 = unchecked(1u); // addiu v0, zero, 1
    ctx.T0 = ram.ReadU32(unchecked(ctx.A0 + 128)); // lw t0, 128(a0)
    // v0 already holds 1 on this path, which is the success result.
    if (ctx.V1 == ctx.V0) goto label_8003C7A0;
    ctx.V0 = ram.ReadU8(unchecked(ctx.T0 + 166)); // lbu v0, 166(t0)
    if (ctx.V0 != 0) goto label_8003C7C8;
    ctx.V0 = unchecked(1u); // addiu v0, zero, 1
label_8003C7A0:
    ctx.V1 = ram.ReadU32(unchecked(ctx.T0)); // lw v1, 0(t0)
    ctx.A0 = unchecked(65536u); // lui a0, 1
    ram.WriteU32(unchecked(ctx.T0 + 88), unchecked((uint)ctx.A1)); // sw a1, 88(t0)
    ram.WriteU32(unchecked(ctx.T0 + 92), unchecked((uint)ctx.A2)); // sw a2, 92(t0)
    ram.WriteU32(unchecked(ctx.T0 + 96), unchecked((uint)ctx.A3)); // sw a3, 96(t0)
    // Only the low byte of the fifth argument is kept. While that byte is nonzero, later
    // non-forced calls return 0.
    ram.WriteU8(unchecked(ctx.T0 + 166), unchecked((byte)ctx.T1)); // sb t1, 166(t0)
    // Bit 0x10000 of the record's first word is set, and its other bits are kept.
    ctx.V1 = ctx.V1 | ctx.A0; // or v1, v1, a0
    ram.WriteU32(unchecked(ctx.T0), unchecked((uint)ctx.V1)); // sw v1, 0(t0)
    return;
label_8003C7C8:
    ctx.V0 = unchecked(0u); // move v0, zero
    return;
}
}
}
