using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093D88(CpuContext c, IMemory m)
        {
            PSMemory __ram = (PSMemory)m;
            // V1 walks the records from base+1000 in steps of 4. S0 tracks the halfword at +2 of
            // the same record, which is the index used on a match.
            c.V0 = 2148401152u; // lui v0, 32782
            c.V1 = c.V0 + 1000u; // addiu v1, v0, 1000
            c.V0 = 2148401152u; // lui v0, 32782
            c.A1 = c.V0 - 24760u; // addiu a1, v0, -24760
            c.S0 = c.V1 + 2u; // addiu s0, v1, 2
            // The scan has no bound or end marker, so the id must be present in the records or the
            // loop never exits.
            while (true)
            {
                Poll(c, m);
                c.V0 = __ram.ReadU16(c.V1); // lhu v0, 0(v1)
                if (c.V0 == c.A0)
                {
                    // The object pointer is read from word 164 of the block at 528482304. Its
                    // three words at +36, +40 and +44 are copied to a 12-byte vector at SP+24 for
                    // the call below.
                    c.V1 = 528482304u; // lui v1, 8064
                    c.V1 = __ram.ReadU32(c.V1 + 164u); // lw v1, 164(v1)
                    c.V0 = __ram.ReadU32(c.V1 + 36u); // lw v0, 36(v1)
                    __ram.WriteU32(c.SP + 24u, c.V0); // sw v0, 24(sp)
                    c.A0 = __ram.ReadU32(c.V1 + 40u); // lw a0, 40(v1)
                    __ram.WriteU32(c.SP + 28u, c.A0); // sw a0, 28(sp)
                    c.V0 = __ram.ReadU32(c.V1 + 44u); // lw v0, 44(v1)
                    __ram.WriteU32(c.SP + 32u, c.V0); // sw v0, 32(sp)
                    // Halfword +88 of the object at +8 is sign-extended and halved by the shift
                    // pair, then subtracted from the middle component: 200 gives 100, and 0xFF38
                    // (-200) gives -100. Only the copy at SP+28 changes, not the object.
                    c.V0 = __ram.ReadU32(c.V1 + 8u); // lw v0, 8(v1)
                    c.V0 = __ram.ReadU16(c.V0 + 88u); // lhu v0, 88(v0)
                    c.V0 = c.V0 << 16; // sll v0, 16
                    c.V0 = (uint)((int)c.V0 >> 17); // sra v0, 17
                    c.A0 = c.A0 - c.V0; // subu a0, a0, v0
                    __ram.WriteU32(c.SP + 28u, c.A0); // sw a0, 28(sp)
                    // Record index times 20 (shift by 2, add, shift by 2) selects a 20-byte entry
                    // of the table at A1. If bit 3 of its first word is set, the call with the
                    // vector is skipped.
                    c.A0 = __ram.ReadU16(c.S0); // lhu a0, 0(s0)
                    c.V0 = c.A0 << 2; // sll v0, a0, 2
                    c.V0 = c.V0 + c.A0; // addu v0, v0, a0
                    c.V0 = c.V0 << 2; // sll v0, 2
                    c.V0 = c.V0 + c.A1; // addu v0, v0, a1
                    c.V0 = __ram.ReadU32(c.V0); // lw v0, 0(v0)
                    c.V0 = c.V0 & 8u; // andi v0, 8
                    if (c.V0 == 0u)
                    {
                        // Arguments are the index in A0 and the vector pointer in A1.
                        c.A1 = c.SP + 24u;
                        // RA gets the address the call would return to, so callees that read RA
                        // see the same value.
                        c.RA = 2148089392u;
                        func_80076B68(c, m);
                        // Reloaded because the call may overwrite A0, and func_8005E07C needs the
                        // index on both paths.
                        c.A0 = __ram.ReadU16(c.S0); // lhu a0, 0(s0)
                    }
                    c.A1 = 1u;
                    c.RA = 2148089404u;
                    func_8005E07C(c, m);
                    break;
                }
                c.S0 = c.S0 + 4u; // addiu s0, 4
                c.V1 = c.V1 + 4u; // addiu v1, 4
            }
            // S2 selects a second call with the object's vector at +36. The pointer is reloaded
            // from word 164 because the calls above may have changed V1.
            if (c.S2 == 0u)
            {
                c.A1 = c.S2;
            }
            else
            {
                c.A1 = c.S2;
                c.A0 = 528482304u; // lui a0, 8064
                c.A0 = __ram.ReadU32(c.A0 + 164u); // lw a0, 164(a0)
                c.A2 = 1u;
                c.A0 = c.A0 + 36u; // addiu a0, 36
                c.RA = 2148089452u;
                func_80075FBC(c, m);
            }
            if (c.S1 == 0u)
            {
                c.A0 = c.S1;
            }
            else
            {
                c.A0 = c.S1;
                // Under the MIPS o32 convention the fifth argument goes on the stack at SP+16. It
                // is zero, like A1–A3.
                __ram.WriteU32(c.SP + 16u, 0u); // sw zero, 16(sp)
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2148089480u;
                func_80066E28(c, m);
            }
            c.RA = __ram.ReadU32(c.SP + 52u); // lw ra, 52(sp)
            c.S2 = __ram.ReadU32(c.SP + 48u); // lw s2, 48(sp)
            c.S1 = __ram.ReadU32(c.SP + 44u); // lw s1, 44(sp)
            c.S0 = __ram.ReadU32(c.SP + 40u); // lw s0, 40(sp)
            c.SP = c.SP + 56u; // addiu sp, 56
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093EA0(CpuContext c, IMemory m)
        {
            PSMemory __ram = (PSMemory)m;
            c.SP = c.SP - 32u; // addiu sp, -32
            __ram.WriteU32(c.SP + 28u, c.RA); // sw ra, 28(sp)
            __ram.WriteU32(c.SP + 24u, c.S2); // sw s2, 24(sp)
            __ram.WriteU32(c.SP + 20u, c.S1); // sw s1, 20(sp)
            __ram.WriteU32(c.SP + 16u, c.S0); // sw s0, 16(sp)
            c.S0 = __ram.ReadU32(c.A0 + 44u); // lw s0, 44(a0)
            c.V0 = __ram.ReadU16(c.S0 + 2u); // lhu v0, 2(s0)
            c.V0 = c.V0 & 2u; // andi v0, 2
            if (c.V0 != 0u)
            {
                c.S2 = c.A1;
            }
            else
            {
                c.S2 = c.A1;
                c.V0 = (uint)(short)__ram.ReadU16(c.S0 + 26u); // lh v0, 26(s0)
                if (c.V0 != 0u)
                {
                    c.V1 = __ram.ReadU16(c.S0 + 52u); // lhu v1, 52(s0)
                    // The entry address is base (+32) + index*40, built as index*5*8: index 3
                    // gives offset 120. The new index is stored before the wrap check.
                    c.A0 = c.V1 + 1u; // addiu a0, v1, 1
                    c.V0 = c.V1 << 2; // sll v0, v1, 2
                    c.V0 = c.V0 + c.V1; // addu v0, v0, v1
                    c.V1 = __ram.ReadU32(c.S0 + 32u); // lw v1, 32(s0)
                    c.V0 = c.V0 << 3; // sll v0, 3
                    __ram.WriteU16(c.S0 + 52u, (ushort)c.A0); // sh a0, 52(s0)
                    c.S1 = c.V1 + c.V0; // addu s1, v1, v0
                    c.V0 = __ram.ReadU16(c.S0 + 24u); // lhu v0, 24(s0)
                    // Compared as 16 bits to match the stored halfword: index 0xFFFF gives
                    // 0x10000, which masks to 0. The wrap happens only on exact equality with the
                    // count, e.g. with count 8 the index goes 7 → 8 → 0.
                    c.A0 = c.A0 & 65535u; // andi a0, 65535
                    if (c.A0 == c.V0)
                    {
                        __ram.WriteU16(c.S0 + 52u, (ushort)0u); // sh zero, 52(s0)
                    }
                    c.RA = 2148089632u;
                    // func_800A43B8 supplies the random value in V0. Each call below draws a fresh
                    // one.
                    func_800A43B8(c, m);
                    // The word at +32 becomes low + rand % (high - low), from the halfwords at +28
                    // and +30: low 10, high 30, rand 47 gives 17.
                    c.A0 = __ram.ReadU16(c.S0 + 28u); // lhu a0, 28(s0)
                    c.V1 = __ram.ReadU16(c.S0 + 30u); // lhu v1, 30(s0)
                    c.V1 = c.V1 - c.A0; // subu v1, v1, a0
                    if (c.V1 != 0u)
                    {
                        // C# throws OverflowException for int.MinValue / -1, so this case sets the
                        // MIPS result directly instead of dividing.
                        if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                        {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        }
                        else
                        {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI; // mfhi v1
                    c.A0 = c.A0 + c.V1; // addu a0, a0, v1
                    __ram.WriteU32(c.S1 + 32u, c.A0); // sw a0, 32(s1)
                    c.RA = 2148089672u;
                    func_800A43B8(c, m);
                    // (rand & 31) - 15 spans -15..16 and is moved into the upper halfword, so the
                    // halfword at +2 carries the integer part: 3 gives -12, stored as 0xFFF40000.
                    // Word +4 is cleared, and +8 is built the same way.
                    c.V0 = c.V0 & 31u; // andi v0, 31
                    c.V0 = c.V0 - 15u; // addiu v0, -15
                    c.V0 = c.V0 << 16; // sll v0, 16
                    __ram.WriteU32(c.S1 + 0u, c.V0); // sw v0, 0(s1)
                    __ram.WriteU32(c.S1 + 4u, 0u); // sw zero, 4(s1)
                    c.RA = 2148089696u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 31u; // andi v0, 31
                    c.V0 = c.V0 - 15u; // addiu v0, -15
                    c.V0 = c.V0 << 16; // sll v0, 16
                    __ram.WriteU32(c.S1 + 8u, c.V0); // sw v0, 8(s1)
                    c.RA = 2148089716u;
                    func_800A43B8(c, m);
                    // (rand & 8191) - 4096 spans -4096..4095. Shifted by 5, it lies in
                    // -131072..131040.
                    c.V0 = c.V0 & 8191u; // andi v0, 8191
                    c.V0 = c.V0 - 4096u; // addiu v0, -4096
                    c.V0 = c.V0 << 5; // sll v0, 5
                    __ram.WriteU32(c.S1 + 16u, c.V0); // sw v0, 16(s1)
                    c.RA = 2148089736u;
                    func_800A43B8(c, m);
                    // Adding 4096 before negating keeps this always negative: 4096..12287 becomes
                    // -262144..-786368 after the shift by 6.
                    c.V0 = c.V0 & 8191u; // andi v0, 8191
                    c.V0 = c.V0 + 4096u; // addiu v0, 4096
                    c.V0 = 0u - c.V0; // negu v0
                    c.V0 = c.V0 << 6; // sll v0, 6
                    __ram.WriteU32(c.S1 + 20u, c.V0); // sw v0, 20(s1)
                    c.RA = 2148089760u;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 8191u; // andi v0, 8191
                    c.V0 = c.V0 - 4096u; // addiu v0, -4096
                    c.V0 = c.V0 << 5; // sll v0, 5
                    // From here S0 no longer holds the block pointer. 31 << (A1 & 31) is truncated
                    // to a byte at +36 and +38: 0 gives 31, 2 gives 124, and 4 gives 496, which
                    // stores as 240.
                    c.S0 = 31u; // addiu s0, zero, 31
                    c.S0 = c.S0 << ((int)c.S2 & 31); // sllv s0, s0, s2
                    __ram.WriteU32(c.S1 + 24u, c.V0); // sw v0, 24(s1)
                    __ram.WriteU8(c.S1 + 36u, (byte)c.S0); // sb s0, 36(s1)
                    c.RA = 2148089792u;
                    func_800A43B8(c, m);
                    // (rand & 31) - 40 spans -40..-9 and stores as bytes 216..247.
                    c.V0 = c.V0 & 31u; // andi v0, 31
                    c.V0 = c.V0 - 40u; // addiu v0, -40
                    __ram.WriteU8(c.S1 + 37u, (byte)c.V0); // sb v0, 37(s1)
                    __ram.WriteU8(c.S1 + 38u, (byte)c.S0); // sb s0, 38(s1)
                    c.RA = 2148089812u;
                    func_800A43B8(c, m);
                    // Byte +39 gets 4..11, and the draw code adds it to the sprite size.
                    c.V0 = c.V0 & 7u; // andi v0, 7
                    c.V0 = c.V0 + 4u; // addiu v0, 4
                    __ram.WriteU8(c.S1 + 39u, (byte)c.V0); // sb v0, 39(s1)
                }
            }
            c.RA = __ram.ReadU32(c.SP + 28u); // lw ra, 28(sp)
            c.S2 = __ram.ReadU32(c.SP + 24u); // lw s2, 24(sp)
            c.S1 = __ram.ReadU32(c.SP + 20u); // lw s1, 20(sp)
            c.S0 = __ram.ReadU32(c.SP + 16u); // lw s0, 16(sp)
            c.SP = c.SP + 32u; // addiu sp, 32
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093FF8(CpuContext c, IMemory m)
        {
            PSMemory __ram = (PSMemory)m;
            c.SP = c.SP - 72u; // addiu sp, -72
            __ram.WriteU32(c.SP + 56u, c.S4); // sw s4, 56(sp)
            c.S4 = c.A1; // addu s4, zero, a1
            c.V0 = 2148466688u; // lui v0, 32783
            c.V0 = c.V0 - 8708u; // addiu v0, -8708
            __ram.WriteU32(c.SP + 68u, c.RA); // sw ra, 68(sp)
            __ram.WriteU32(c.SP + 64u, c.S6); // sw s6, 64(sp)
            __ram.WriteU32(c.SP + 60u, c.S5); // sw s5, 60(sp)
            __ram.WriteU32(c.SP + 52u, c.S3); // sw s3, 52(sp)
            __ram.WriteU32(c.SP + 48u, c.S2); // sw s2, 48(sp)
            __ram.WriteU32(c.SP + 44u, c.S1); // sw s1, 44(sp)
            __ram.WriteU32(c.SP + 40u, c.S0); // sw s0, 40(sp)
            // Work is done only if the write pointer (word 16) is below the word picked from the
            // table at V0 by word 4. The check is made once, not per particle.
            c.A2 = __ram.ReadU32(c.A0 + 8u); // lw a2, 8(a0)
            c.V1 = 528482304u; // lui v1, 8064
            c.V1 = __ram.ReadU32(c.V1 + 4u); // lw v1, 4(v1)
            c.A1 = __ram.ReadU32(c.GP + 1984u); // lw a1, 1984(gp)
            c.V1 = c.V1 << 2; // sll v1, 2
            c.V1 = c.V1 + c.V0; // addu v1, v1, v0
            c.V0 = 528482304u; // lui v0, 8064
            c.V0 = __ram.ReadU32(c.V0 + 16u); // lw v0, 16(v0)
            c.V1 = __ram.ReadU32(c.V1 + 0u); // lw v1, 0(v1)
            c.S5 = __ram.ReadU32(c.A2 + 44u); // lw s5, 44(a2)
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0); // sltu v0, v0, v1
            c.S3 = __ram.ReadU32(c.S5 + 32u); // lw s3, 32(s5)
            c.A0 = __ram.ReadU32(c.S5 + 48u); // lw a0, 48(s5)
            // S2 is the ring count, S3 the first entry, and S1 the descriptor picked from the
            // table at GP+1984 by the index at +48.
            c.S2 = __ram.ReadU16(c.S5 + 24u); // lhu s2, 24(s5)
            c.A0 = c.A0 << 2; // sll a0, 2
            c.A0 = c.A0 + c.A1; // addu a0, a0, a1
            c.S1 = __ram.ReadU32(c.A0 + 0u); // lw s1, 0(a0)
            if (c.V0 != 0u)
            {
                c.V0 = __ram.ReadU16(c.S1 + 10u); // lhu v0, 10(s1)
                c.V1 = __ram.ReadU16(c.A2 + 10u); // lhu v1, 10(a2)
                // Only the bits in mask 415 of the descriptor halfword are kept, and bit 5 is
                // forced on. The result is written into every quad at +22.
                c.V0 = c.V0 & 415u; // andi v0, 415
                c.V1 = c.V1 & 64u; // andi v1, 64
                // Nothing is drawn if bit 6 of the object's flags at +10 or bit 2 of the block
                // flags at +2 is set.
                if (c.V1 != 0u)
                {
                    c.S6 = c.V0 | 32u; // ori s6, v0, 32
                }
                else
                {
                    c.S6 = c.V0 | 32u; // ori s6, v0, 32
                    c.V0 = __ram.ReadU16(c.S5 + 2u); // lhu v0, 2(s5)
                    c.V0 = c.V0 & 4u; // andi v0, 4
                    if (c.V0 != 0u)
                    {
                        c.S0 = c.S4 + 160u;
                    }
                    else
                    {
                        c.S0 = c.S4 + 160u; // addiu s0, s4, 160
                        // Word 12 of the object is parked in word 56 of the block, and the offset
                        // below reads it back from there.
                        c.A1 = __ram.ReadU32(c.A2 + 12u); // lw a1, 12(a2)
                        c.A2 = 528482304u; // lui a2, 8064
                        c.A2 = __ram.ReadU32(c.A2 + 52u); // lw a2, 52(a2)
                        c.At = 528482304u; // lui at, 8064
                        __ram.WriteU32(c.At + 56u, c.A1); // sw a1, 56(at)
                        c.A0 = c.S0; // addu a0, zero, s0
                        c.RA = 2148090044u;
                        func_800A4E3C(c, m);
                        c.A2 = 528482304u; // lui a2, 8064
                        c.A2 = __ram.ReadU32(c.A2 + 56u); // lw a2, 56(a2)
                        // Three halfwords (+20, +24 and +28 of that record, minus +116, +120 and
                        // +124 of the record at S4+124) form a short vector at SP+16. It is passed
                        // to func_800A4880 with the matrix at word 52 plus 20.
                        c.V1 = __ram.ReadU32(c.S4 + 124u); // lw v1, 124(s4)
                        c.V0 = __ram.ReadU16(c.A2 + 20u); // lhu v0, 20(a2)
                        c.V1 = __ram.ReadU16(c.V1 + 116u); // lhu v1, 116(v1)
                        c.A0 = c.S0; // addu a0, zero, s0
                        c.V0 = c.V0 - c.V1; // subu v0, v0, v1
                        __ram.WriteU16(c.SP + 16u, (ushort)c.V0); // sh v0, 16(sp)
                        c.V1 = __ram.ReadU32(c.S4 + 124u); // lw v1, 124(s4)
                        c.V0 = __ram.ReadU16(c.A2 + 24u); // lhu v0, 24(a2)
                        c.V1 = __ram.ReadU16(c.V1 + 120u); // lhu v1, 120(v1)
                        c.A1 = c.SP + 16u; // addiu a1, sp, 16
                        c.V0 = c.V0 - c.V1; // subu v0, v0, v1
                        __ram.WriteU16(c.SP + 18u, (ushort)c.V0); // sh v0, 18(sp)
                        c.V1 = __ram.ReadU32(c.S4 + 124u); // lw v1, 124(s4)
                        c.V0 = __ram.ReadU16(c.A2 + 28u); // lhu v0, 28(a2)
                        c.A2 = 528482304u; // lui a2, 8064
                        c.A2 = __ram.ReadU32(c.A2 + 52u); // lw a2, 52(a2)
                        c.V1 = __ram.ReadU16(c.V1 + 124u); // lhu v1, 124(v1)
                        c.A2 = c.A2 + 20u; // addiu a2, 20
                        c.V0 = c.V0 - c.V1; // subu v0, v0, v1
                        __ram.WriteU16(c.SP + 20u, (ushort)c.V0); // sh v0, 20(sp)
                        c.RA = 2148090136u;
                        func_800A4880(c, m);
                        // Loaded after func_800A4880, whose third argument points at the last
                        // three of these words, so any change it makes to them reaches the GTE.
                        // The GTE receives rotation in control 0–4 and translation in 5–7.
                        c.T7 = 528482304u; // lui t7, 8064
                        c.T7 = __ram.ReadU32(c.T7 + 52u); // lw t7, 52(t7)
                        c.T4 = __ram.ReadU32(c.T7 + 0u); // lw t4, 0(t7)
                        c.T5 = __ram.ReadU32(c.T7 + 4u); // lw t5, 4(t7)
                        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2148090156u); // ctc2 t4, 0
                        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2148090160u); // ctc2 t5, 1
                        c.T4 = __ram.ReadU32(c.T7 + 8u); // lw t4, 8(t7)
                        c.T5 = __ram.ReadU32(c.T7 + 12u); // lw t5, 12(t7)
                        c.T6 = __ram.ReadU32(c.T7 + 16u); // lw t6, 16(t7)
                        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2148090176u); // ctc2 t4, 2
                        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2148090180u); // ctc2 t5, 3
                        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2148090184u); // ctc2 t6, 4
                        c.T4 = __ram.ReadU32(c.T7 + 20u); // lw t4, 20(t7)
                        c.T5 = __ram.ReadU32(c.T7 + 24u); // lw t5, 24(t7)
                        ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2148090196u); // ctc2 t4, 5
                        c.T6 = __ram.ReadU32(c.T7 + 28u); // lw t6, 28(t7)
                        ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2148090204u); // ctc2 t5, 6
                        ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2148090208u); // ctc2 t6, 7
                        c.V0 = c.S2; // addu v0, zero, s2
                        c.T2 = 528482304u; // lui t2, 8064
                        c.T2 = __ram.ReadU32(c.T2 + 16u); // lw t2, 16(t2)
                        // A count of 0 skips the loop. Otherwise the decrement-then-test at the
                        // bottom runs it exactly count times.
                        if (c.V0 == 0u)
                        {
                            c.S2 = c.S2 - 1u; // addiu s2, -1
                        }
                        else
                        {
                            c.S2 = c.S2 - 1u; // addiu s2, -1
                            c.V0 = 2148401152u; // lui v0, 32782
                            // T5 is the table indexed by each entry's +32 value. T3 and T4 are the
                            // 24-bit link mask and the top-byte mask. T0 points at entry+38, so
                            // the colour bytes at +36..+38 are T0-2..T0. A1 is the quad+22 cursor.
                            c.T5 = c.V0 - 11048u; // addiu t5, v0, -11048
                            c.T3 = 16711680u; // lui t3, 255
                            c.T3 = c.T3 | 65535u; // ori t3, 65535
                            c.T4 = 4278190080u; // lui t4, 65280
                            c.T0 = c.S3 + 38u; // addiu t0, s3, 38
                            c.A1 = c.T2 + 22u; // addiu a1, t2, 22
                            while (true)
                            {
                                Poll(c, m);
                                // Entries with a zero word at +32 are skipped and take no quad.
                                c.V0 = __ram.ReadU32(c.T0 - 6u); // lw v0, -6(t0)
                                if (c.V0 != 0u)
                                {
                                    // The upper halfwords +2, +6 and +10 of the words at +0, +4
                                    // and +8 form the short vector. The pad at SP+22 is not
                                    // written.
                                    c.V0 = (uint)(short)__ram.ReadU16(c.S3 + 2u); // lh v0, 2(s3)
                                    __ram.WriteU16(c.SP + 16u, (ushort)c.V0); // sh v0, 16(sp)
                                    c.V0 = (uint)(short)__ram.ReadU16(c.T0 - 32u); // lh v0, -32(t0)
                                    __ram.WriteU16(c.SP + 18u, (ushort)c.V0); // sh v0, 18(sp)
                                    c.V0 = (uint)(short)__ram.ReadU16(c.T0 - 28u); // lh v0, -28(t0)
                                    __ram.WriteU16(c.SP + 20u, (ushort)c.V0); // sh v0, 20(sp)
                                    c.V0 = c.SP + 16u; // addiu v0, sp, 16
                                    {
                                        // VXY0 and VZ0 are loaded, then RTPS transforms them.
                                        // Depth is read from SZ3 (data 19) and the screen point
                                        // from SXY2 (data 14).
                                        uint _gte = __ram.ReadU32(c.V0); // lwc2 $0, 0(v0)
                                        ZalriVel.Runtime.Gte.Write(0, _gte);
                                    }
                                    {
                                        uint _gte = __ram.ReadU32(c.V0 + 4u); // lwc2 $1, 4(v0)
                                        ZalriVel.Runtime.Gte.Write(1, _gte);
                                    }
                                    NativeProjection.Rtps(12, false); // cop2 0x180001
                                    // The header bytes at quad+3 and +7 are written before the
                                    // depth test. A rejected particle leaves T2 where it is, so
                                    // the next one reuses these 40 bytes.
                                    c.V0 = 9u; // addiu v0, zero, 9
                                    __ram.WriteU8(c.A1 - 19u, (byte)c.V0); // sb v0, -19(a1)
                                    c.V0 = 46u; // addiu v0, zero, 46
                                    __ram.WriteU8(c.A1 - 15u, (byte)c.V0); // sb v0, -15(a1)
                                    c.V0 = c.SP + 32u; // addiu v0, sp, 32
                                    {
                                        uint _gte = ZalriVel.Runtime.Gte.Read(19); // swc2 $19, 0($v0)
                                        __ram.WriteU32(c.V0 + 0, _gte);
                                    }
                                    c.A0 = __ram.ReadU32(c.SP + 32u); // lw a0, 32(sp)
                                    // Only depths in 1..(halfword 142 - 1) are drawn. This also
                                    // keeps the divisors below nonzero.
                                    if ((int)c.A0 > 0)
                                    {
                                        c.V0 = 528482304u; // lui v0, 8064
                                        c.V0 = __ram.ReadU16(c.V0 + 142u); // lhu v0, 142(v0)
                                        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0); // slt v0, a0, v0
                                        if (c.V0 != 0u)
                                        {
                                            // Half-width = (descriptor byte +2 + entry byte +39 +
                                            // 4) × the block word at +44 / depth, capped at 12:
                                            // with bytes 4 and 6, word 100 and depth 200, this
                                            // gives 1400 / 200 = 7. The cap tests the low 16 bits
                                            // as signed.
                                            c.A3 = __ram.ReadU8(c.T0 + 1u); // lbu a3, 1(t0)
                                            c.V0 = __ram.ReadU8(c.S1 + 2u); // lbu v0, 2(s1)
                                            c.A2 = __ram.ReadU32(c.S5 + 44u); // lw a2, 44(s5)
                                            c.V1 = c.A3 + 4u; // addiu v1, a3, 4
                                            c.V0 = c.V0 + c.V1; // addu v0, v0, v1
                                            c.LO = (uint)((int)c.V0 * (int)c.A2); c.HI = (uint)(((ulong)((long)(int)c.V0 * (long)(int)c.A2)) >> 32); // mult v0, a2
                                            c.V1 = c.LO; // mflo v1
                                            if (c.A0 != 0u)
                                            {
                                                c.LO = c.V1 / c.A0;
                                                c.HI = c.V1 % c.A0;
                                            }
                                            c.V0 = c.LO; // mflo v0
                                            c.T1 = c.V0; // addu t1, zero, v0
                                            c.V0 = c.V0 << 16; // sll v0, 16
                                            c.V0 = (uint)((int)c.V0 >> 16); // sra v0, 16
                                            c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0); // slti v0, v0, 13
                                            if (c.V0 == 0u)
                                            {
                                                c.T1 = 12u; // addiu t1, zero, 12
                                            }
                                            // Half-height uses descriptor byte +3 without the
                                            // extra 4 and is capped at 8.
                                            c.V0 = __ram.ReadU8(c.S1 + 3u); // lbu v0, 3(s1)
                                            c.V0 = c.V0 + c.A3; // addu v0, v0, a3
                                            c.LO = (uint)((int)c.V0 * (int)c.A2); c.HI = (uint)(((ulong)((long)(int)c.V0 * (long)(int)c.A2)) >> 32); // mult v0, a2
                                            c.V1 = c.LO; // mflo v1
                                            if (c.A0 != 0u)
                                            {
                                                c.LO = c.V1 / c.A0;
                                                c.HI = c.V1 % c.A0;
                                            }
                                            c.V0 = c.LO; // mflo v0
                                            c.A2 = c.V0; // addu a2, zero, v0
                                            c.V0 = c.V0 << 16; // sll v0, 16
                                            c.V0 = (uint)((int)c.V0 >> 16); // sra v0, 16
                                            c.V0 = (uint)((int)c.V0 < 9 ? 1 : 0); // slti v0, v0, 9
                                            if (c.V0 != 0u)
                                            {
                                                c.V0 = c.SP + 24u; // addiu v0, sp, 24
                                            }
                                            else
                                            {
                                                c.V0 = c.SP + 24u; // addiu v0, sp, 24
                                                c.A2 = 8u; // addiu a2, zero, 8
                                            }
                                            {
                                                uint _gte = ZalriVel.Runtime.Gte.Read(14); // swc2 $14, 0($v0)
                                                uint addr = c.V0; __ram.WriteU32(addr, _gte);
                                                NativeProjection.Store(14, addr, _gte, false);
                                            }
                                            // Each colour channel = (table word >> 11) + (value ×
                                            // byte) >> 6, kept to 8 bits. The table word is
                                            // indexed by the low 4 bits of the +32 value with a
                                            // 16-byte stride. For example, value 20 with byte 31
                                            // adds 620 >> 6 = 9 to the table part.
                                            c.A0 = __ram.ReadU32(c.T0 - 6u); // lw a0, -6(t0)
                                            c.V0 = __ram.ReadU8(c.T0 - 2u); // lbu v0, -2(t0)
                                            c.LO = (uint)((int)c.A0 * (int)c.V0); c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32); // mult a0, v0
                                            c.V0 = c.A0 << 4; // sll v0, a0, 4
                                            c.V0 = c.V0 & 240u; // andi v0, 240
                                            c.V0 = c.V0 + c.T5; // addu v0, v0, t5
                                            c.V1 = __ram.ReadU32(c.V0 + 0u); // lw v1, 0(v0)
                                            c.V1 = (uint)((int)c.V1 >> 11); // sra v1, 11
                                            c.T7 = c.LO; // mflo t7
                                            c.V0 = c.T7 >> 6; // srl v0, 6
                                            c.V0 = c.V1 + c.V0; // addu v0, v1, v0
                                            __ram.WriteU8(c.A1 - 18u, (byte)c.V0); // sb v0, -18(a1)
                                            c.V0 = __ram.ReadU8(c.T0 - 1u); // lbu v0, -1(t0)
                                            c.LO = (uint)((int)c.A0 * (int)c.V0); c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32); // mult a0, v0
                                            c.T7 = c.LO; // mflo t7
                                            c.V0 = c.T7 >> 6; // srl v0, 6
                                            c.V0 = c.V1 + c.V0; // addu v0, v1, v0
                                            __ram.WriteU8(c.A1 - 17u, (byte)c.V0); // sb v0, -17(a1)
                                            c.V0 = __ram.ReadU8(c.T0); // lbu v0, 0(t0)
                                            c.LO = (uint)((int)c.A0 * (int)c.V0); c.HI = (uint)(((ulong)((long)(int)c.A0 * (long)(int)c.V0)) >> 32); // mult a0, v0
                                            c.T7 = c.LO; // mflo t7
                                            c.V0 = c.T7 >> 6; // srl v0, 6
                                            c.V1 = c.V1 + c.V0; // addu v1, v1, v0
                                            __ram.WriteU8(c.A1 - 16u, (byte)c.V1); // sb v1, -16(a1)
                                            // The corners are +8 (x-w, y-h), +16 (x+w, y-h), +24
                                            // (x-w, y+h) and +32 (x+w, y+h). The words between
                                            // them come from descriptor +4, +8, +12 and +14, with
                                            // S6 at +22.
                                            c.V0 = __ram.ReadU16(c.SP + 24u); // lhu v0, 24(sp)
                                            c.V0 = c.V0 - c.T1; // subu v0, v0, t1
                                            __ram.WriteU16(c.A1 - 14u, (ushort)c.V0); // sh v0, -14(a1)
                                            __ram.WriteU16(c.A1 + 2u, (ushort)c.V0); // sh v0, 2(a1)
                                            c.V0 = __ram.ReadU16(c.SP + 24u); // lhu v0, 24(sp)
                                            c.V0 = c.V0 + c.T1; // addu v0, v0, t1
                                            __ram.WriteU16(c.A1 - 6u, (ushort)c.V0); // sh v0, -6(a1)
                                            __ram.WriteU16(c.A1 + 10u, (ushort)c.V0); // sh v0, 10(a1)
                                            c.V0 = __ram.ReadU16(c.SP + 26u); // lhu v0, 26(sp)
                                            c.V0 = c.V0 - c.A2; // subu v0, v0, a2
                                            __ram.WriteU16(c.A1 - 12u, (ushort)c.V0); // sh v0, -12(a1)
                                            __ram.WriteU16(c.A1 - 4u, (ushort)c.V0); // sh v0, -4(a1)
                                            c.V0 = __ram.ReadU16(c.SP + 26u); // lhu v0, 26(sp)
                                            c.V0 = c.V0 + c.A2; // addu v0, v0, a2
                                            __ram.WriteU16(c.A1 + 12u, (ushort)c.V0); // sh v0, 12(a1)
                                            __ram.WriteU16(c.A1 + 4u, (ushort)c.V0); // sh v0, 4(a1)
                                            c.V0 = __ram.ReadU32(c.S1 + 4u); // lw v0, 4(s1)
                                            __ram.WriteU32(c.A1 - 10u, c.V0); // sw v0, -10(a1)
                                            c.V0 = __ram.ReadU32(c.S1 + 8u); // lw v0, 8(s1)
                                            __ram.WriteU32(c.A1 - 2u, c.V0); // sw v0, -2(a1)
                                            c.V0 = __ram.ReadU16(c.S1 + 12u); // lhu v0, 12(s1)
                                            __ram.WriteU16(c.A1 + 6u, (ushort)c.V0); // sh v0, 6(a1)
                                            c.V0 = __ram.ReadU16(c.S1 + 14u); // lhu v0, 14(s1)
                                            __ram.WriteU16(c.A1 + 0u, (ushort)c.S6); // sh s6, 0(a1)
                                            __ram.WriteU16(c.A1 + 14u, (ushort)c.V0); // sh v0, 14(a1)
                                            c.A1 = c.A1 + 40u; // addiu a1, 40
                                            // The depth is reloaded because A0 now holds the entry
                                            // value. It indexes the table at word 156 in 4-byte
                                            // slots.
                                            c.A0 = __ram.ReadU32(c.SP + 32u); // lw a0, 32(sp)
                                            c.V0 = 528482304u; // lui v0, 8064
                                            c.V0 = __ram.ReadU32(c.V0 + 156u); // lw v0, 156(v0)
                                            c.V1 = __ram.ReadU32(c.T2 + 0u); // lw v1, 0(t2)
                                            c.A0 = c.A0 << 2; // sll a0, 2
                                            c.A0 = c.A0 + c.V0; // addu a0, a0, v0
                                            c.V0 = __ram.ReadU32(c.A0 + 0u); // lw v0, 0(a0)
                                            // Pushes the quad onto the front of that slot's list.
                                            // The quad's low 24 bits take the slot's old link
                                            // while its top byte (9) stays, and the slot's low 24
                                            // bits now point at the quad.
                                            c.V1 = c.V1 & c.T4; // and v1, v1, t4
                                            c.V0 = c.V0 & c.T3; // and v0, v0, t3
                                            c.V1 = c.V1 | c.V0; // or v1, v1, v0
                                            __ram.WriteU32(c.T2 + 0u, c.V1); // sw v1, 0(t2)
                                            c.V1 = c.T2 & c.T3; // and v1, t2, t3
                                            c.V0 = __ram.ReadU32(c.A0 + 0u); // lw v0, 0(a0)
                                            c.T2 = c.T2 + 40u; // addiu t2, 40
                                            c.V0 = c.V0 & c.T4; // and v0, v0, t4
                                            c.V0 = c.V0 | c.V1; // or v0, v0, v1
                                            __ram.WriteU32(c.A0 + 0u, c.V0); // sw v0, 0(a0)
                                        }
                                    }
                                }
                                // The entry stride of 40 matches the ring layout written by
                                // func_80093EA0.
                                c.T0 = c.T0 + 40u; // addiu t0, 40
                                c.S3 = c.S3 + 40u; // addiu s3, 40
                                c.V0 = c.S2; // addu v0, zero, s2
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S2 = c.S2 - 1u; // addiu s2, -1
                            }
                            c.S2 = c.S2 - 1u; // addiu s2, -1
                        }
                        // Saves the advanced pointer so the next writer starts after the emitted
                        // quads. It is unchanged when nothing was drawn.
                        c.At = 528482304u; // lui at, 8064
                        __ram.WriteU32(c.At + 16u, c.T2); // sw t2, 16(at)
                    }
                }
            }
            c.RA = __ram.ReadU32(c.SP + 68u); // lw ra, 68(sp)
            c.S6 = __ram.ReadU32(c.SP + 64u); // lw s6, 64(sp)
            c.S5 = __ram.ReadU32(c.SP + 60u); // lw s5, 60(sp)
            c.S4 = __ram.ReadU32(c.SP + 56u); // lw s4, 56(sp)
            c.S3 = __ram.ReadU32(c.SP + 52u); // lw s3, 52(sp)
            c.S2 = __ram.ReadU32(c.SP + 48u); // lw s2, 48(sp)
            c.S1 = __ram.ReadU32(c.SP + 44u); // lw s1, 44(sp)
            c.S0 = __ram.ReadU32(c.SP + 40u); // lw s0, 40(sp)
            c.SP = c.SP + 72u; // addiu sp, 72
            return;
        }
    }
}
