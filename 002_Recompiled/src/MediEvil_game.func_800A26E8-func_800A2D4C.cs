/*
 * Maintains auxiliary data reached through an object's pointer at offset 32 (called p below),
 * working on an emulated CPU state. Arguments arrive in A0–A3, results leave in V0, and
 * callee-saved registers are spilled to a stack frame in memory. func_800A26E8 builds a 28-byte
 * node and pushes it onto a list. func_800A2C1C, func_800A2CEC and func_800A2D4C create the arrays
 * at p+20, p+28 and p+32, and three helpers set or clear bits in the object's halfwords at +8 and
 * +10. func_800A292C only works once func_800A2CEC has set bit 0x10 at +10, and it stores the
 * address at 0x1F800038 that func_800A2A84 then reads for every element it fills.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Takes an owner object in A0, a second object in A1 and a value in A2, and returns in V0 a
    /// new 28-byte node pushed onto the front of the list whose head cell is the word at *(A1+280).
    /// The node holds 1 at +16 and the two objects at +8 and +12. At +20 it holds a pointer to its
    /// own last word at +24, which receives func_8009F530's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A26E8(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        // The 40-byte frame keeps S0–S3 and RA so they can be restored at the end; RA is loaded
        // with the return address before each call.
        c.SP = c.SP - 40u;
        _mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        _mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        // Requests a 28-byte block, second argument 0, from func_800A403C; the returned address
        // becomes the node kept in S0.
        c.A0 = 28u;
        c.A1 = 0u;
        _mem.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        _mem.WriteU32(c.SP + 32u, c.RA);
        _mem.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x800A2718u;
        func_800A403C(c, m);
        c.S0 = c.V0;
        c.V0 = 1u;
        _mem.WriteU16(c.S0 + 16u, unchecked((ushort)c.V0));
        c.V0 = c.S0 + 24u;
        _mem.WriteU32(c.S0 + 8u, c.S1);
        _mem.WriteU32(c.S0 + 12u, c.S2);
        _mem.WriteU32(c.S0 + 20u, c.V0);
        // Bit 0x4000 of the owner's halfword at +8 (see func_800A2BD4 and func_800A2BEC) picks
        // which word of the block at *(owner+32) goes to func_800A8F530's first argument: the word
        // at +4 when clear, the first word when set.
        c.V0 = _mem.ReadU16(c.S1 + 8u);
        c.V0 = c.V0 & 16384u;
        if (c.V0 == 0u)
        {
            c.A1 = c.S2;
            c.V0 = _mem.ReadU32(c.S1 + 32u);
            c.A0 = _mem.ReadU32(c.V0 + 4u);
        }
        else
        {
            c.A1 = c.S2;
            c.V0 = _mem.ReadU32(c.S1 + 32u);
            c.A0 = _mem.ReadU32(c.V0);
        }
        // func_8009F530 also receives the second object and the low 16 bits of the third argument.
        c.A2 = c.S3 & 65535u;
        c.RA = 0x800A2770u;
        func_8009F530(c, m);
        c.V1 = _mem.ReadU32(c.S0 + 20u);
        _mem.WriteU32(c.V1, c.V0);
        // The owner's halfword at +16 counts nodes made for it; being a 16-bit store it wraps to 0
        // after 0xFFFF.
        c.V0 = _mem.ReadU16(c.S1 + 16u);
        c.V0 = c.V0 + 1u;
        _mem.WriteU16(c.S1 + 16u, unchecked((ushort)c.V0));
        // Front insertion: the node's +0 takes the old head, the old head's +4 (when there is one)
        // is pointed back at the node, and the new first node's +4 points at the head cell itself
        // rather than at a node.
        c.A1 = _mem.ReadU32(c.S2 + 280u);
        c.V0 = _mem.ReadU32(c.A1);
        if (c.V0 == 0u)
        {
            _mem.WriteU32(c.S0, c.V0);
        }
        else
        {
            _mem.WriteU32(c.S0, c.V0);
            c.V0 = _mem.ReadU32(c.A1);
            _mem.WriteU32(c.V0 + 4u, c.S0);
        }
        c.V0 = c.S0;
        _mem.WriteU32(c.A1, c.V0);
        _mem.WriteU32(c.V0 + 4u, c.A1);
        // Halfword +18 is cleared last; V0 still holds the node, which is the return value.
        _mem.WriteU16(c.V0 + 18u, unchecked((ushort)0));
        c.RA = _mem.ReadU32(c.SP + 32u);
        c.S3 = _mem.ReadU32(c.SP + 28u);
        c.S2 = _mem.ReadU32(c.SP + 24u);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Runs four steps on one result. func_800A21BC gets the four incoming arguments unchanged, and
    /// its V0 is kept in S0. func_800A2298 then receives (result, first argument, low 16 bits of
    /// second, 0), and func_800A22E4 receives (result, fourth argument, low 16 bits of third).
    /// func_800A2378 receives the result alone, and V0 returns it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A27DC(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        _mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        _mem.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A3;
        _mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        _mem.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        _mem.WriteU32(c.SP + 36u, c.RA);
        _mem.WriteU32(c.SP + 16u, c.S0);
        c.RA = 0x800A280Cu;
        func_800A21BC(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.A1 = c.S2;
        c.A2 = c.S1 & 65535u;
        c.A3 = 0u;
        c.RA = 0x800A2824u;
        func_800A2298(c, m);
        c.A0 = c.S0;
        c.A1 = c.S4;
        c.A2 = c.S3 & 65535u;
        c.RA = 0x800A2834u;
        func_800A22E4(c, m);
        c.A0 = c.S0;
        c.RA = 0x800A283Cu;
        func_800A2378(c, m);
        c.V0 = c.S0;
        c.RA = _mem.ReadU32(c.SP + 36u);
        c.S4 = _mem.ReadU32(c.SP + 32u);
        c.S3 = _mem.ReadU32(c.SP + 28u);
        c.S2 = _mem.ReadU32(c.SP + 24u);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Fills an output block at A1 for the object in A0. Bytes 0–17 are copied from the record
    /// func_800A2E14 returns, and +20, +24, +28 get the signed halfwords at 0x1F800080, 0x1F800082
    /// and 0x1F800084 widened to 32 bits. A2 reaches func_800A2E14 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2860(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        _mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A1;
        _mem.WriteU32(c.SP + 36u, c.RA);
        // Selects 16-byte entry number s16 p+18 from the table whose base is *(*(*p+8)+4); index
        // 3, for example, gives base + 48.
        c.A1 = _mem.ReadU32(c.A0 + 32u);
        c.V0 = _mem.ReadU32(c.A1);
        c.V1 = _mem.ReadU32(c.V0 + 8u);
        c.V0 = (uint)(short)_mem.ReadU16(c.A1 + 18u);
        c.V1 = _mem.ReadU32(c.V1 + 4u);
        c.V0 = c.V0 << 4;
        // Request record on the stack: +0 entry address, +4 halfword 0, +6 the low 16 bits of A3,
        // +8 p's halfword at +16. func_800A2A84 builds the same layout with other halfwords.
        _mem.WriteU16(c.SP + 20u, unchecked((ushort)0));
        _mem.WriteU16(c.SP + 22u, unchecked((ushort)c.A3));
        c.V1 = c.V1 + c.V0;
        _mem.WriteU32(c.SP + 16u, c.V1);
        c.V0 = _mem.ReadU16(c.A1 + 16u);
        c.A1 = c.SP + 16u;
        _mem.WriteU16(c.SP + 24u, unchecked((ushort)c.V0));
        c.RA = 0x800A28B0u;
        func_800A2E14(c, m);
        // Copies four words and one halfword, 18 bytes, field by field from the returned address.
        c.V1 = _mem.ReadU32(c.V0);
        _mem.WriteU32(c.S0, c.V1);
        c.V1 = _mem.ReadU32(c.V0 + 4u);
        _mem.WriteU32(c.S0 + 4u, c.V1);
        c.V1 = _mem.ReadU32(c.V0 + 8u);
        _mem.WriteU32(c.S0 + 8u, c.V1);
        c.V1 = _mem.ReadU32(c.V0 + 12u);
        _mem.WriteU32(c.S0 + 12u, c.V1);
        c.V0 = _mem.ReadU16(c.V0 + 16u);
        _mem.WriteU16(c.S0 + 16u, unchecked((ushort)c.V0));
        c.V0 = 0x1F800000u;
        c.V0 = (uint)(short)_mem.ReadU16(c.V0 + 128u);
        _mem.WriteU32(c.S0 + 20u, c.V0);
        c.V0 = 0x1F800000u;
        c.V0 = (uint)(short)_mem.ReadU16(c.V0 + 130u);
        _mem.WriteU32(c.S0 + 24u, c.V0);
        c.V0 = 0x1F800000u;
        c.V0 = (uint)(short)_mem.ReadU16(c.V0 + 132u);
        _mem.WriteU32(c.S0 + 28u, c.V0);
        c.RA = _mem.ReadU32(c.SP + 36u);
        c.S0 = _mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Recomputes the elements for the object in A0, but only when bit 0x10 at +10 is set and both
    /// signed halfwords p+18 and p+16 are non-negative.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A292C(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        _mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = _mem.ReadU16(c.A0 + 10u);
        c.V0 = c.V0 & 16u;
        if (c.V0 != 0u)
        {
            c.A3 = _mem.ReadU32(c.A0 + 32u);
            c.A1 = (uint)(short)_mem.ReadU16(c.A3 + 18u);
            c.T1 = _mem.ReadU32(c.A3 + 4u);
            if ((int)c.A1 >= 0)
            {
                c.V0 = (uint)(short)_mem.ReadU16(c.A3 + 16u);
                c.A2 = _mem.ReadU16(c.A3 + 16u);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = _mem.ReadU32(c.A3);
                    c.V0 = _mem.ReadU32(c.V0 + 8u);
                    c.V1 = _mem.ReadU32(c.V0 + 4u);
                    // Same 16-byte entry lookup as func_800A2860: base from *(*(*p+8)+4) plus s16
                    // p+18 times 16.
                    c.V0 = c.A1 << 4;
                    c.A1 = c.V1 + c.V0;
                    // The first byte at *(obj+20) decides the value. When it equals 49, the
                    // halfword p+16 indexes the entry's halfword array at *(entry+8) and the
                    // fetched halfword is used as is; otherwise 1 is subtracted from it.
                    c.V0 = _mem.ReadU32(c.A0 + 20u);
                    c.V1 = _mem.ReadU8(c.V0);
                    c.V0 = 49u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.A2 & 65535u;
                        c.V1 = _mem.ReadU32(c.A1 + 8u);
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = _mem.ReadU16(c.V0);
                        c.T0 = c.V0 - 1u;
                    }
                    else
                    {
                        c.V0 = c.A2 & 65535u;
                        c.V1 = _mem.ReadU32(c.A1 + 8u);
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.T0 = _mem.ReadU16(c.V0);
                    }
                    // The work is skipped when the inputs match the last run: p+14 caches the last
                    // entry index and p+12 the last value. Even on a match the update still runs
                    // if bit 0x80 at *(p+4)+10 is clear and bit 0x10 of the halfword at
                    // *(*(p+4)+12)+8 is set.
                    var frameUnchanged = false;
                    c.V1 = (uint)(short)_mem.ReadU16(c.A3 + 18u);
                    c.V0 = (uint)(short)_mem.ReadU16(c.A3 + 14u);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.T0 & 65535u;
                    }
                    else
                    {
                        c.V0 = c.T0 & 65535u;
                        c.V1 = (uint)(short)_mem.ReadU16(c.A3 + 12u);
                        // p+12 is read sign-extended but T0 is masked to 16 bits. So a value of
                        // 0x8000 or more, including 0xFFFF produced by 0 − 1, never matches and
                        // always takes the update path.
                        if (c.V0 == c.V1)
                        {
                            c.V0 = _mem.ReadU16(c.T1 + 10u);
                            c.V0 = c.V0 & 128u;
                            if (c.V0 != 0u)
                            {
                                frameUnchanged = true;
                            }
                            else
                            {
                                c.V0 = _mem.ReadU32(c.T1 + 12u);
                                c.V0 = _mem.ReadU16(c.V0 + 8u);
                                c.V0 = c.V0 & 16u;
                                frameUnchanged = c.V0 == 0u;
                            }
                        }
                    }
                    if (!frameUnchanged)
                    {
                        // The cache is written before the call so the next run compares against
                        // these values.
                        c.V0 = _mem.ReadU16(c.A3 + 18u);
                        _mem.WriteU16(c.A3 + 12u, unchecked((ushort)c.T0));
                        _mem.WriteU16(c.A3 + 14u, unchecked((ushort)c.V0));
                        // The address stored at 0x1F800038 is the word at *(p+4)+12, advanced by
                        // 96 bytes when bit 0x80 at *(p+4)+10 is clear. func_800A2A84 reads it
                        // back for each element, so it must be written before that call.
                        c.V0 = _mem.ReadU16(c.T1 + 10u);
                        c.V0 = c.V0 & 128u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = _mem.ReadU32(c.T1 + 12u);
                        }
                        else
                        {
                            c.V0 = _mem.ReadU32(c.T1 + 12u);
                            c.V0 = c.V0 + 96u;
                        }
                        c.At = 0x1F800000u;
                        _mem.WriteU32(c.At + 56u, c.V0);
                        // func_800A2A84 gets the object still in A0, the entry address in A1, the
                        // low 16 bits of p+16 in A2 and 0 in A3.
                        c.A2 = c.A2 & 65535u;
                        c.A3 = 0u;
                        c.RA = 0x800A2A74u;
                        func_800A2A84(c, m);
                    }
                }
            }
        }
        c.RA = _mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Fills one 32-byte element of the array at p+28 for each unit of the halfword count at
    /// entry+2, where the entry arrives in A1 and the 16-bit values in A2 and A3 are passed on
    /// through the request record. For each element, func_800A4E3C gets the element address as its
    /// third argument. Words +20, +24 and +28 then become func_800A4880's triple at SP+16 plus the
    /// words at +20, +24 and +28 of the block addressed by 0x1F800038.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2A84(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 88u;
        _mem.WriteU32(c.SP + 68u, c.S5);
        c.S5 = c.A0;
        _mem.WriteU32(c.SP + 72u, c.S6);
        c.S6 = c.A1;
        _mem.WriteU32(c.SP + 52u, c.S1);
        c.S1 = 0u;
        _mem.WriteU32(c.SP + 80u, c.FP);
        c.FP = c.A2;
        _mem.WriteU32(c.SP + 76u, c.S7);
        _mem.WriteU32(c.SP + 84u, c.RA);
        _mem.WriteU32(c.SP + 64u, c.S4);
        _mem.WriteU32(c.SP + 60u, c.S3);
        _mem.WriteU32(c.SP + 56u, c.S2);
        _mem.WriteU32(c.SP + 48u, c.S0);
        c.V0 = _mem.ReadU32(c.S5 + 32u);
        c.S4 = _mem.ReadU16(c.S6 + 2u);
        c.S2 = _mem.ReadU32(c.V0 + 28u);
        c.S3 = _mem.ReadU32(c.V0 + 20u);
        // A count of 0 leaves every element untouched.
        if (c.S4 == 0u)
        {
            c.S7 = c.A3;
        }
        else
        {
            c.S7 = c.A3;
            // S0 tracks the current element's word at +28, so S0−8 and S0−4 address +20 and +24;
            // S0 and S2 both step by 32 per element.
            c.S0 = c.S2 + 28u;
            while (true)
            {
                Interrupts.Poll(c, m);
                var skipJoint = false;
                // When p+20 holds a flag array (see func_800A2C1C), elements whose byte has bit 8
                // set are skipped but still counted; with no array, every element is processed.
                if (c.S3 == 0u)
                {
                    c.V0 = c.S1 & 65535u;
                }
                else
                {
                    c.V0 = c.S1 & 65535u;
                    c.V0 = c.S3 + c.V0;
                    c.V0 = _mem.ReadU8(c.V0);
                    c.V0 = c.V0 & 8u;
                    skipJoint = c.V0 != 0u;
                }
                if (!skipJoint)
                {
                    c.A0 = c.S5;
                    // Request record: +0 entry address, +4 A3, +6 the element index, +8 A2.
                    c.A1 = c.SP + 32u;
                    _mem.WriteU32(c.SP + 32u, c.S6);
                    _mem.WriteU16(c.SP + 36u, unchecked((ushort)c.S7));
                    _mem.WriteU16(c.SP + 38u, unchecked((ushort)c.S1));
                    _mem.WriteU16(c.SP + 40u, unchecked((ushort)c.FP));
                    c.RA = 0x800A2B18u;
                    func_800A2E14(c, m);
                    c.A1 = c.V0;
                    // The address at 0x1F800038 is reloaded from memory before each use rather
                    // than kept in a register across the calls.
                    c.A0 = 0x1F800000u;
                    c.A0 = _mem.ReadU32(c.A0 + 56u);
                    c.A2 = c.S2;
                    c.RA = 0x800A2B2Cu;
                    func_800A4E3C(c, m);
                    c.A1 = 0x1F800000u;
                    c.A1 = c.A1 + 128u;
                    c.A0 = 0x1F800000u;
                    c.A0 = _mem.ReadU32(c.A0 + 56u);
                    // The second argument is 0x1F800080, the place whose three halfwords
                    // func_800A2860 also reads.
                    c.A2 = c.SP + 16u;
                    c.RA = 0x800A2B44u;
                    func_800A4880(c, m);
                    c.A0 = 0x1F800000u;
                    c.A0 = _mem.ReadU32(c.A0 + 56u);
                    c.V0 = _mem.ReadU32(c.SP + 16u);
                    c.V1 = _mem.ReadU32(c.A0 + 20u);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S0 - 8u, c.V0);
                    c.V0 = _mem.ReadU32(c.SP + 20u);
                    c.V1 = _mem.ReadU32(c.A0 + 24u);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S0 - 4u, c.V0);
                    c.V0 = _mem.ReadU32(c.SP + 24u);
                    c.V1 = _mem.ReadU32(c.A0 + 28u);
                    c.V0 = c.V0 + c.V1;
                    _mem.WriteU32(c.S0, c.V0);
                }
                c.S0 = c.S0 + 32u;
                c.S1 = c.S1 + 1u;
                // The loop runs while the 16-bit index is below the 16-bit count, so count 3
                // processes indices 0, 1 and 2. The extra S2 step after the loop only touches a
                // register that is restored afterwards.
                c.V0 = c.S1 & 65535u;
                c.V1 = c.S4 & 65535u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S2 = c.S2 + 32u;
            }
            c.S2 = c.S2 + 32u;
        }
        c.RA = _mem.ReadU32(c.SP + 84u);
        c.FP = _mem.ReadU32(c.SP + 80u);
        c.S7 = _mem.ReadU32(c.SP + 76u);
        c.S6 = _mem.ReadU32(c.SP + 72u);
        c.S5 = _mem.ReadU32(c.SP + 68u);
        c.S4 = _mem.ReadU32(c.SP + 64u);
        c.S3 = _mem.ReadU32(c.SP + 60u);
        c.S2 = _mem.ReadU32(c.SP + 56u);
        c.S1 = _mem.ReadU32(c.SP + 52u);
        c.S0 = _mem.ReadU32(c.SP + 48u);
        c.SP = c.SP + 88u;
    }

    /// <summary>
    /// Sets the bits of A1 in the halfword at A0+8 and returns the new halfword in V0; only the low
    /// 16 bits of A1 survive the store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2BD4(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.V0 = _mem.ReadU16(c.A0 + 8u);
        c.V0 = c.V0 | c.A1;
        _mem.WriteU16(c.A0 + 8u, unchecked((ushort)c.V0));
        c.V0 = c.V0 & 65535u;
    }

    /// <summary>
    /// Clears the bits of A1 in the halfword at A0+8 and returns the result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2BEC(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.V0 = _mem.ReadU16(c.A0 + 8u);
        c.A1 = ~(0u | c.A1);
        c.V0 = c.V0 & c.A1;
        _mem.WriteU16(c.A0 + 8u, unchecked((ushort)c.V0));
        c.V0 = c.V0 & 65535u;
    }

    /// <summary>
    /// Sets the bits of A1 in the halfword at A0+10, the field where func_800A2CEC and
    /// func_800A2D4C set 0x10 and 0x20, and returns the new value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2C04(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.V0 = _mem.ReadU16(c.A0 + 10u);
        c.V0 = c.V0 | c.A1;
        _mem.WriteU16(c.A0 + 10u, unchecked((ushort)c.V0));
        c.V0 = c.V0 & 65535u;
    }

    /// <summary>
    /// ORs the low byte of A2 into entry A1 (16-bit index) of the byte array at p+20 and returns
    /// that byte in V0. If p+20 is 0, the array is created first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2C1C(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        _mem.WriteU32(c.SP + 32u, c.RA);
        _mem.WriteU32(c.SP + 28u, c.S3);
        _mem.WriteU32(c.SP + 24u, c.S2);
        _mem.WriteU32(c.SP + 20u, c.S1);
        _mem.WriteU32(c.SP + 16u, c.S0);
        c.S1 = _mem.ReadU32(c.A0 + 32u);
        c.S2 = c.A1;
        c.V0 = _mem.ReadU32(c.S1 + 20u);
        if (c.V0 != 0u)
        {
            c.S3 = c.A2;
        }
        else
        {
            c.S3 = c.A2;
            c.V0 = _mem.ReadU32(c.S1);
            // The size is the halfword count at *p+4 rounded up to a multiple of 4, so 5 gives 8
            // and 8 stays 8. The 65532 mask also drops bit 16, so counts of 0xFFFD and above give
            // 0.
            c.S0 = _mem.ReadU16(c.V0 + 4u);
            c.A1 = 0u;
            c.S0 = c.S0 + 3u;
            c.S0 = c.S0 & 65532u;
            c.A0 = c.S0;
            c.RA = 0x800A2C6Cu;
            func_800A403C(c, m);
            c.V1 = c.V0;
            // The pointer is stored, then each byte of the rounded size is set to 1 while a 16-bit
            // counter runs down from size−1 to 0. Size 8 writes 8 bytes; size 0 makes the counter
            // 0xFFFF at once and writes nothing.
            c.S0 = c.S0 - 1u;
            c.A0 = c.S0;
            c.S0 = c.S0 & 65535u;
            c.V0 = 65535u;
            if (c.S0 == c.V0)
            {
                _mem.WriteU32(c.S1 + 20u, c.V1);
            }
            else
            {
                _mem.WriteU32(c.S1 + 20u, c.V1);
                c.A2 = 1u;
                c.A1 = c.V0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    _mem.WriteU8(c.V1, unchecked((byte)c.A2));
                    c.V0 = c.A0 - 1u;
                    c.A0 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (c.V0 == c.A1)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 1u;
                }
                c.V1 = c.V1 + 1u;
            }
        }
        // A0 keeps the index so the byte can be read back into V0 after the saved registers are
        // restored.
        c.V1 = _mem.ReadU32(c.S1 + 20u);
        c.A0 = c.S2 & 65535u;
        c.V1 = c.V1 + c.A0;
        c.V0 = _mem.ReadU8(c.V1);
        c.V0 = c.V0 | c.S3;
        _mem.WriteU8(c.V1, unchecked((byte)c.V0));
        c.V0 = _mem.ReadU32(c.S1 + 20u);
        c.RA = _mem.ReadU32(c.SP + 32u);
        c.S3 = _mem.ReadU32(c.SP + 28u);
        c.S2 = _mem.ReadU32(c.SP + 24u);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        c.V0 = c.V0 + c.A0;
        c.V0 = _mem.ReadU8(c.V0);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Gets a block of 32 bytes per element for the halfword count at *p+4 (count 10 requests 320
    /// bytes) and stores it at p+28. It then sets bit 0x10 at the object's +10 so func_800A292C
    /// starts processing, and returns the address. This call replaces p+28 each time and does not
    /// fill the block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2CEC(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 32u;
        _mem.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        _mem.WriteU32(c.SP + 24u, c.RA);
        _mem.WriteU32(c.SP + 20u, c.S1);
        c.S1 = _mem.ReadU32(c.S0 + 32u);
        c.V0 = _mem.ReadU32(c.S1);
        c.A0 = _mem.ReadU16(c.V0 + 4u);
        c.A1 = 0u;
        c.A0 = c.A0 << 5;
        c.RA = 0x800A2D20u;
        func_800A403C(c, m);
        _mem.WriteU32(c.S1 + 28u, c.V0);
        c.V0 = _mem.ReadU16(c.S0 + 10u);
        c.V0 = c.V0 | 16u;
        _mem.WriteU16(c.S0 + 10u, unchecked((ushort)c.V0));
        c.V0 = _mem.ReadU32(c.S1 + 28u);
        c.RA = _mem.ReadU32(c.SP + 24u);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Stores the 32-bit A2 at word index A1 (16-bit) of the table at p+32 and sets bit 0x20 at the
    /// object's +10, creating the table first when p+32 is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A2D4C(CpuContext c, IMemory m)
    {
        var _mem = (PSMemory)m;
        c.SP = c.SP - 40u;
        _mem.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A0;
        _mem.WriteU32(c.SP + 36u, c.RA);
        _mem.WriteU32(c.SP + 32u, c.S4);
        _mem.WriteU32(c.SP + 28u, c.S3);
        _mem.WriteU32(c.SP + 20u, c.S1);
        _mem.WriteU32(c.SP + 16u, c.S0);
        c.S1 = _mem.ReadU32(c.S2 + 32u);
        c.S4 = c.A2;
        c.V0 = _mem.ReadU32(c.S1 + 32u);
        if (c.V0 != 0u)
        {
            c.S3 = c.A1;
        }
        else
        {
            c.S3 = c.A1;
            // The table gets 4 bytes per element of the halfword count at *p+4, with no rounding;
            // 6 gives 24 bytes.
            c.V0 = _mem.ReadU32(c.S1);
            c.S0 = _mem.ReadU16(c.V0 + 4u);
            c.A1 = 0u;
            c.A0 = c.S0 << 2;
            c.RA = 0x800A2D9Cu;
            func_800A403C(c, m);
            c.A0 = c.V0;
            // Same countdown as func_800A2C1C: the pointer is stored, then count words are zeroed,
            // or none when count is 0.
            c.V0 = c.S0 - 1u;
            c.S0 = c.V0;
            c.V0 = c.V0 & 65535u;
            c.V1 = 65535u;
            if (c.V0 == c.V1)
            {
                _mem.WriteU32(c.S1 + 32u, c.A0);
            }
            else
            {
                _mem.WriteU32(c.S1 + 32u, c.A0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    _mem.WriteU32(c.A0, 0u);
                    c.V0 = c.S0 - 1u;
                    c.S0 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (c.V0 == c.V1)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4u;
                }
                c.A0 = c.A0 + 4u;
            }
        }
        // The slot address is base + index × 4, so index 5 writes at base + 20.
        c.V0 = c.S3 & 65535u;
        c.V1 = _mem.ReadU32(c.S1 + 32u);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        _mem.WriteU32(c.V0, c.S4);
        c.V0 = _mem.ReadU16(c.S2 + 10u);
        c.V0 = c.V0 | 32u;
        _mem.WriteU16(c.S2 + 10u, unchecked((ushort)c.V0));
        c.RA = _mem.ReadU32(c.SP + 36u);
        c.S4 = _mem.ReadU32(c.SP + 32u);
        c.S3 = _mem.ReadU32(c.SP + 28u);
        c.S2 = _mem.ReadU32(c.SP + 24u);
        c.S1 = _mem.ReadU32(c.SP + 20u);
        c.S0 = _mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
}
