/*
 * Works on a block P, found through the word at 528482304 + 164, and on four record pointers
 * listed in the array at P's +144 field. func_80015E08 fills those four slots with the V0 results
 * of func_80057190, using positions offset from P's words at +36..+44. func_80015F74_dc and
 * func_80015FC8_dc hand each of the four slot words to another routine. func_8001601C uses the
 * byte at P+92 to pick one of five setups, then writes position, +30 and +32 fields into each
 * record; func_80015D34 separately counts down a record's timer and advances word triples in a
 * table. The remaining methods enter func_8001601C's loops part way through, relying on the
 * registers and the 48-byte frame its prologue sets up; values pass between all methods through
 * c's registers and through words saved on the c.SP stack in m.
 */
namespace Recompiled;

public static partial class MediEvil_dc {
/// <summary>
/// Returns 1 in V0 while a countdown is still running and 0 once it has reached zero; A0 points at
/// the record and A1 selects an extra step. When the global word at 2148466688 - 4496 is nonzero,
/// the record is left untouched and V0 is 1. Otherwise the signed count at A0+16 is decremented
/// only if it is positive, and each entry of the table at the record's +40 pointer has its three
/// running words advanced.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80015D34(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = 2148466688u;
    c.V0 = mem.ReadU32(c.V0 - 4496u);
    // A nonzero global skips all updates, but T1 is still loaded with A0 as on the normal path.
    if (c.V0 != 0u) {
        c.T1 = c.A0;
        c.V0 = 1u;
        return;
    }
    c.T1 = c.A0;
    c.V0 = mem.ReadU32(c.T1 + 16u);
    // Signed test: a count of 0 or below skips the update, and V0 keeps the unchanged count for
    // the final compare, so a count of 0 gives a result of 0.
    if ((int)c.V0 > 0) {
        c.V0 = c.V0 - 1u;
        mem.WriteU32(c.T1 + 16u, c.V0);
        c.V0 = 1u;
        // Only when A1 is exactly 1 do the halfwords at +20, +22 and +24 advance by 20, 30 and 25,
        // wrapped into 0..4095 by the mask; for example 4090 + 20 = 4110, and 4110 & 4095 = 14.
        if (c.A1 == c.V0) {
            c.V0 = mem.ReadU16(c.T1 + 20u);
            c.V1 = mem.ReadU16(c.T1 + 22u);
            c.V0 = c.V0 + 20u;
            c.V0 = c.V0 & 4095u;
            c.V1 = c.V1 + 30u;
            mem.WriteU16(c.T1 + 20u, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.T1 + 24u);
            c.V1 = c.V1 & 4095u;
            mem.WriteU16(c.T1 + 22u, (ushort)c.V1);
            c.V0 = c.V0 + 25u;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.T1 + 24u, (ushort)c.V0);
        }
        // The word at +12 is the entry count N and the word at +40 is the table base; with N = 0
        // the loop is skipped.
        c.T0 = mem.ReadU32(c.T1 + 12u);
        c.V1 = mem.ReadU32(c.T1 + 40u);
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            // A3 starts at base + 64, so A3 - 8, A3 - 4 and A3 address an entry's words at +56,
            // +60 and +64, while A3 + 8..16 address its words at +72, +76 and +80.
            c.A3 = c.V1 + 64u;
            // A2 holds the counter before its decrement, so N entries are processed: with N = 3,
            // A2 runs 2, 1, 0 and the loop breaks after the third entry, with entries 88 bytes
            // apart.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A2 = c.T0;
                c.T0 = c.T0 - 1u;
                c.V0 = mem.ReadU32(c.A3 - 8u);
                c.V1 = mem.ReadU32(c.A3 + 8u);
                c.A0 = mem.ReadU32(c.A3 + 12u);
                c.A1 = mem.ReadU32(c.A3 + 16u);
                // Each of the three words at +56..+64 gains the matching word at +72..+80, with
                // 32-bit wraparound.
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.A3 - 8u, c.V0);
                c.V0 = mem.ReadU32(c.A3 - 4u);
                c.V1 = mem.ReadU32(c.A3);
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A1;
                mem.WriteU32(c.A3 - 4u, c.V0);
                mem.WriteU32(c.A3, c.V1);
                if (c.A2 == 0u) {
                    break;
                }
                c.A3 = c.A3 + 88u;
            }
            c.A3 = c.A3 + 88u;
        }
        // Reloads the already-decremented count: a count that went from 1 to 0 yields 0 below, and
        // one that went from 5 to 4 yields 1.
        c.V0 = mem.ReadU32(c.T1 + 16u);
    }
    c.V0 = (uint)((0u < c.V0) ? 1 : 0);
}

/// <summary>
/// Saves S0..S4 and RA in a 96-byte frame and builds a parameter block on that frame once, before
/// the loop. After the four slots are filled it calls func_80046D74 with A0 = A1 = 1.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80015E08(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.SP = c.SP - 96u;
    mem.WriteU32(c.SP + 88u, c.S4);
    c.S4 = 0u;
    c.V0 = 528482304u;
    mem.WriteU32(c.SP + 80u, c.S2);
    c.S2 = c.V0;
    c.V0 = 2147614720u;
    c.V1 = mem.ReadU32(c.S2 + 164u);
    c.V0 = c.V0 - 11848u;
    mem.WriteU32(c.SP + 84u, c.S3);
    // S1 walks an 8-byte-stride table at 2147614720 - 11848, and S3 reads the halfword 4 bytes
    // into the same entry, so pass k reads entry k for k = 0..3.
    c.S3 = c.V0 + 4u;
    mem.WriteU32(c.SP + 76u, c.S1);
    c.S1 = c.V0;
    mem.WriteU32(c.SP + 92u, c.RA);
    mem.WriteU32(c.SP + 72u, c.S0);
    c.A0 = mem.ReadU32(c.V1 + 144u);
    c.V0 = 6u;
    // Bytes 6, 1, 18 and 0 at SP+24..27, the halfword 8 at SP+28, the word 32768 at SP+44 and the
    // word at SP+48 are written only here, so all four func_80057190 calls share them through A0 =
    // SP+24.
    mem.WriteU8(c.SP + 24u, (byte)c.V0);
    c.V0 = 1u;
    mem.WriteU8(c.SP + 25u, (byte)c.V0);
    c.V0 = 18u;
    mem.WriteU8(c.SP + 26u, (byte)c.V0);
    c.V0 = 8u;
    mem.WriteU16(c.SP + 28u, (ushort)c.V0);
    c.V0 = 2148466688u;
    c.V1 = mem.ReadU32(c.V0 - 8812u);
    c.V0 = 32768u;
    mem.WriteU8(c.SP + 27u, (byte)0);
    mem.WriteU32(c.SP + 44u, c.V0);
    // SP+48 takes the word at +17540 of the structure whose address is stored at 2148466688 -
    // 8812.
    c.V0 = mem.ReadU32(c.V1 + 17540u);
    c.S0 = c.A0;
    mem.WriteU32(c.SP + 48u, c.V0);
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // S4 is incremented before the body, so the S4 < 4 test after the fourth call ends the
        // loop after exactly four passes.
        c.S4 = c.S4 + 1u;
        c.RA = 2147573392u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S2 + 164u);
        c.V1 = mem.ReadU32(c.V1 + 36u);
        // Only the low 6 bits of func_800A43B8's V0 are kept, so the offset added to P's word at
        // +36 is 0..63 minus 32, that is -32..31; the same is done for +40 and +44, giving
        // SP+56..64.
        c.V0 = c.V0 & 63u;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 32u;
        mem.WriteU32(c.SP + 56u, c.V1);
        c.RA = 2147573424u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S2 + 164u);
        c.V1 = mem.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 & 63u;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 32u;
        mem.WriteU32(c.SP + 60u, c.V1);
        c.RA = 2147573456u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S2 + 164u);
        c.V1 = mem.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 & 63u;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 32u;
        mem.WriteU32(c.SP + 64u, c.V1);
        c.V0 = mem.ReadU32(c.S1);
        c.S1 = c.S1 + 8u;
        mem.WriteU32(c.SP + 36u, c.V0);
        c.V0 = mem.ReadU16(c.S3);
        c.S3 = c.S3 + 8u;
        mem.WriteU16(c.SP + 40u, (ushort)c.V0);
        c.RA = 2147573512u;
        MediEvil_game.func_800A43B8(c, m);
        // Two more func_800A43B8 results are masked to 0..4095 and stored at SP+16 and SP+18, and
        // SP+20 is zeroed, forming the block passed as A2.
        c.V0 = c.V0 & 4095u;
        mem.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.RA = 2147573524u;
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = c.SP + 24u;
        c.A1 = c.SP + 56u;
        c.V0 = c.V0 & 4095u;
        c.A3 = mem.ReadU32(c.S2 + 164u);
        c.A2 = c.SP + 16u;
        mem.WriteU16(c.SP + 18u, (ushort)c.V0);
        mem.WriteU16(c.SP + 20u, (ushort)0);
        // Arguments: A0 is the parameter block, A1 the offset position at SP+56, A2 the SP+16
        // triple, and A3 the address of P's unoffset words at +36.
        c.A3 = c.A3 + 36u;
        c.RA = 2147573560u;
        MediEvil_game.func_80057190(c, m);
        // The call's V0 result goes into the current slot before S0 moves on to the next one.
        mem.WriteU32(c.S0, c.V0);
        c.V0 = (uint)((c.S4 < 4u) ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        c.S0 = c.S0 + 4u;
    }
    c.S0 = c.S0 + 4u;
    c.A0 = 1u;
    c.A1 = c.A0;
    c.RA = 2147573588u;
    MediEvil_game.func_80046D74(c, m);
    c.RA = mem.ReadU32(c.SP + 92u);
    c.S4 = mem.ReadU32(c.SP + 88u);
    c.S3 = mem.ReadU32(c.SP + 84u);
    c.S2 = mem.ReadU32(c.SP + 80u);
    c.S1 = mem.ReadU32(c.SP + 76u);
    c.S0 = mem.ReadU32(c.SP + 72u);
    c.SP = c.SP + 96u;
}

/// <summary>
/// Passes each of the four slot words at P+144 in A0 to func_800576A8, in slot order; the do-while
/// runs exactly four times because S1 reaches 4 on the fourth pass.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80015F74_dc(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = mem.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 32u;
    mem.WriteU32(c.SP + 20u, c.S1);
    c.S1 = 0u;
    mem.WriteU32(c.SP + 24u, c.RA);
    mem.WriteU32(c.SP + 16u, c.S0);
    c.S0 = mem.ReadU32(c.V0 + 144u);
    do {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.S0);
        c.S0 = c.S0 + 4u;
        c.S1 = c.S1 + 1u;
        c.RA = 2147573672u;
        MediEvil_game.func_800576A8(c, m);
        c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
    } while (c.V0 != 0u);
    c.RA = mem.ReadU32(c.SP + 24u);
    c.S1 = mem.ReadU32(c.SP + 20u);
    c.S0 = mem.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
}

/// <summary>
/// Same walk over the four slot words as func_80015F74_dc, but each word goes to func_80057BAC.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80015FC8_dc(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = 528482304u;
    c.V0 = mem.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 32u;
    mem.WriteU32(c.SP + 20u, c.S1);
    c.S1 = 0u;
    mem.WriteU32(c.SP + 24u, c.RA);
    mem.WriteU32(c.SP + 16u, c.S0);
    c.S0 = mem.ReadU32(c.V0 + 144u);
    do {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.A0 = mem.ReadU32(c.S0);
        c.S0 = c.S0 + 4u;
        c.S1 = c.S1 + 1u;
        c.RA = 2147573756u;
        MediEvil_game.func_80057BAC(c, m);
        c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
    } while (c.V0 != 0u);
    c.RA = mem.ReadU32(c.SP + 24u);
    c.S1 = mem.ReadU32(c.SP + 20u);
    c.S0 = mem.ReadU32(c.SP + 16u);
    c.SP = c.SP + 32u;
}

/// <summary>
/// Reads the byte at P+92, subtracts 1 and sign-extends the result to pick a setup for the four
/// records listed at P+144, which A1 holds in every case. Byte values 1..5 map to indices 0..4. A
/// value of 0 becomes -1, which fails the unsigned &lt; 5 test, as does any value above 5; in those
/// cases only the frame is unwound.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001601C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = 528482304u;
    c.V1 = mem.ReadU32(c.V0 + 164u);
    c.SP = c.SP - 48u;
    mem.WriteU32(c.SP + 44u, c.RA);
    mem.WriteU32(c.SP + 40u, c.S4);
    mem.WriteU32(c.SP + 36u, c.S3);
    mem.WriteU32(c.SP + 32u, c.S2);
    mem.WriteU32(c.SP + 28u, c.S1);
    mem.WriteU32(c.SP + 24u, c.S0);
    c.V0 = mem.ReadU8(c.V1 + 92u);
    c.A1 = mem.ReadU32(c.V1 + 144u);
    c.V0 = c.V0 - 1u;
    c.V0 = c.V0 << 24;
    c.A0 = (uint)((int)c.V0 >> 24);
    c.V0 = (uint)((c.A0 < 5u) ? 1 : 0);
    if (c.V0 == 0u) {
        c.V0 = 2147549184u;
    } else {
        c.V0 = 2147549184u;
        // The target is the word at 2147549184 + 328 + 4 × index; for a byte value of 3, index 2
        // reads the word at offset 336. Each case matches that word against the code address it
        // stands for.
        c.V0 = c.V0 + 328u;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU32(c.V1);
        switch (c.V0) {
            // Setup matching func_8001607C: each record takes P's words at +36, +40 and +44 into
            // its +76, +80 and +84, gets a +32 value of 8..11 from the low 2 bits of
            // func_800A43B8, and gets 512 at +30.
            case 0x8001607Cu:
                c.S1 = 0u;
                c.S4 = 528482304u;
                c.S3 = 512u;
                c.S2 = c.A1;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S4 + 164u);
                    c.S0 = mem.ReadU32(c.S2);
                    c.V0 = mem.ReadU32(c.V1 + 36u);
                    mem.WriteU32(c.S0 + 76u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 40u);
                    c.S2 = c.S2 + 4u;
                    mem.WriteU32(c.S0 + 80u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 44u);
                    c.S1 = c.S1 + 1u;
                    mem.WriteU32(c.S0 + 84u, c.V0);
                    c.RA = 2147573948u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 3u;
                    c.V0 = c.V0 + 8u;
                    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    // The +30 store sits after the exit test, so the loop skips it on the fourth
                    // record and the store after the loop supplies it; all four records end with
                    // +30 set.
                    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                }
                mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                break;
            // Like the previous case, but with +32 in 16..23 and +30 = 128; afterwards the
            // halfword at P+98 is set to 90.
            case 0x800160DCu:
                c.S1 = 0u;
                c.S4 = 528482304u;
                c.S3 = 128u;
                c.S2 = c.A1;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S4 + 164u);
                    c.S0 = mem.ReadU32(c.S2);
                    c.V0 = mem.ReadU32(c.V1 + 36u);
                    mem.WriteU32(c.S0 + 76u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 40u);
                    c.S2 = c.S2 + 4u;
                    mem.WriteU32(c.S0 + 80u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 44u);
                    c.S1 = c.S1 + 1u;
                    mem.WriteU32(c.S0 + 84u, c.V0);
                    c.RA = 2147574044u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7u;
                    c.V0 = c.V0 + 16u;
                    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                }
                mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                c.V0 = 528482304u;
                c.V1 = mem.ReadU32(c.V0 + 164u);
                c.V0 = 90u;
                mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            // Same pattern, except the copied +40 word is lowered by 1000 and +30 = 384.
            // Afterwards P+98 is set to 60 and func_80066E28 is called with A0 = 163, A1 = A2 = A3
            // = 0, and 0 in the stack argument word at SP+16.
            case 0x80016144u:
                c.S1 = 0u;
                c.S4 = 528482304u;
                c.S3 = 384u;
                c.S2 = c.A1;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU32(c.S4 + 164u);
                    c.S0 = mem.ReadU32(c.S2);
                    c.V0 = mem.ReadU32(c.V1 + 36u);
                    mem.WriteU32(c.S0 + 76u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 40u);
                    c.S2 = c.S2 + 4u;
                    c.V0 = c.V0 - 1000u;
                    mem.WriteU32(c.S0 + 80u, c.V0);
                    c.V0 = mem.ReadU32(c.V1 + 44u);
                    c.S1 = c.S1 + 1u;
                    mem.WriteU32(c.S0 + 84u, c.V0);
                    c.RA = 2147574152u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7u;
                    c.V0 = c.V0 + 16u;
                    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                }
                mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
                c.V0 = 528482304u;
                c.V1 = mem.ReadU32(c.V0 + 164u);
                c.V0 = 60u;
                c.A0 = 163u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
                mem.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147574216u;
                MediEvil_game.func_80066E28(c, m);
                break;
            // Positions come from three signed halfwords at 2147614720 - 15564, +2 and +4 instead
            // of from P, each shifted by -32..31 as in func_80015E08. The result is also copied to
            // +56, +60 and +64, +30 is 128, and P+98 is left alone.
            case 0x800161D0u:
                c.S1 = 0u;
                c.S4 = 2147614720u;
                c.S3 = c.S4 - 15564u;
                c.S2 = c.A1;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S0 = mem.ReadU32(c.S2);
                    c.S2 = c.S2 + 4u;
                    c.RA = 2147574252u;
                    MediEvil_game.func_800A43B8(c, m);
                    // The (short) cast sign-extends the halfword, so a negative coordinate stays
                    // negative in the 32-bit field.
                    c.V1 = (uint)(short)mem.ReadU16(c.S4 - 15564u);
                    c.V0 = c.V0 & 63u;
                    c.V1 = c.V1 - 32u;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S0 + 76u, c.V1);
                    c.RA = 2147574276u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                    c.V0 = c.V0 & 63u;
                    c.V1 = c.V1 - 32u;
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S0 + 80u, c.V1);
                    c.RA = 2147574300u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                    c.V0 = c.V0 & 63u;
                    c.V1 = c.V1 - 32u;
                    c.V1 = c.V1 + c.V0;
                    // The three words just written are read back, so +56..+64 hold the same offset
                    // values as +76..+84.
                    c.V0 = mem.ReadU32(c.S0 + 76u);
                    mem.WriteU32(c.S0 + 84u, c.V1);
                    c.V1 = mem.ReadU32(c.S0 + 80u);
                    c.A0 = mem.ReadU32(c.S0 + 84u);
                    c.S1 = c.S1 + 1u;
                    mem.WriteU32(c.S0 + 56u, c.V0);
                    mem.WriteU32(c.S0 + 60u, c.V1);
                    mem.WriteU32(c.S0 + 64u, c.A0);
                    c.RA = 2147574352u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7u;
                    c.V0 = c.V0 + 16u;
                    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                    c.V0 = 128u;
                    mem.WriteU16(c.S0 + 30u, (ushort)c.V0);
                    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                } while (c.V0 != 0u);
                break;
            // Copies the three signed halfwords at 2147614720 - 15556 unchanged into +76..+84,
            // sets +30 to 384 and +32 to 16..23, then sets P+98 to 120.
            case 0x80016278u:
                c.S1 = 0u;
                c.S4 = 2147614720u;
                c.S3 = c.S4 - 15556u;
                c.S2 = c.A1;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S0 = mem.ReadU32(c.S2);
                    c.V0 = (uint)(short)mem.ReadU16(c.S4 - 15556u);
                    mem.WriteU32(c.S0 + 76u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2u);
                    c.S2 = c.S2 + 4u;
                    mem.WriteU32(c.S0 + 80u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S3 + 4u);
                    c.S1 = c.S1 + 1u;
                    mem.WriteU32(c.S0 + 84u, c.V0);
                    c.RA = 2147574452u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 7u;
                    c.V0 = c.V0 + 16u;
                    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
                    c.V0 = 384u;
                    mem.WriteU16(c.S0 + 30u, (ushort)c.V0);
                    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = 528482304u;
                }
                c.V0 = 528482304u;
                c.V1 = mem.ReadU32(c.V0 + 164u);
                c.V0 = 120u;
                mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
                break;
            default:
                // A table word that matches no inline case is entered through Dispatcher.Call, and
                // this method returns at once, skipping the register and SP restore below.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
        }
    }
    // Shared exit for the inline cases and for an index outside 0..4.
    c.RA = mem.ReadU32(c.SP + 44u);
    c.S4 = mem.ReadU32(c.SP + 40u);
    c.S3 = mem.ReadU32(c.SP + 36u);
    c.S2 = mem.ReadU32(c.SP + 32u);
    c.S1 = mem.ReadU32(c.SP + 28u);
    c.S0 = mem.ReadU32(c.SP + 24u);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Entry at the start of one of func_8001601C's setups. It expects A1 to point at the four-slot
/// list and c.SP to be already lowered by 48, with S0..S4 and RA saved at SP+24..44, because it
/// ends by restoring them and releasing that frame.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001607C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.S1 = 0u;
    c.S4 = 528482304u;
    c.S3 = 512u;
    c.S2 = c.A1;
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(c.S4 + 164u);
        c.S0 = mem.ReadU32(c.S2);
        c.V0 = mem.ReadU32(c.V1 + 36u);
        mem.WriteU32(c.S0 + 76u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 40u);
        c.S2 = c.S2 + 4u;
        mem.WriteU32(c.S0 + 80u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 44u);
        c.S1 = c.S1 + 1u;
        mem.WriteU32(c.S0 + 84u, c.V0);
        c.RA = 2147573948u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 3u;
        c.V0 = c.V0 + 8u;
        mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
        c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    }
    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    c.RA = mem.ReadU32(c.SP + 44u);
    c.S4 = mem.ReadU32(c.SP + 40u);
    c.S3 = mem.ReadU32(c.SP + 36u);
    c.S2 = mem.ReadU32(c.SP + 32u);
    c.S1 = mem.ReadU32(c.SP + 28u);
    c.S0 = mem.ReadU32(c.SP + 24u);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Entry matching func_8001601C's setup with +30 = 128 and +32 in 16..23, followed by P+98 = 90. It
/// has the same frame and A1 preconditions as func_8001607C.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800160DC_dc(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.S1 = 0u;
    c.S4 = 528482304u;
    c.S3 = 128u;
    c.S2 = c.A1;
    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(c.S4 + 164u);
        c.S0 = mem.ReadU32(c.S2);
        c.V0 = mem.ReadU32(c.V1 + 36u);
        mem.WriteU32(c.S0 + 76u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 40u);
        c.S2 = c.S2 + 4u;
        mem.WriteU32(c.S0 + 80u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 44u);
        c.S1 = c.S1 + 1u;
        mem.WriteU32(c.S0 + 84u, c.V0);
        c.RA = 2147574044u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 7u;
        c.V0 = c.V0 + 16u;
        mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
        c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
        if (c.V0 == 0u) {
            break;
        }
        mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    }
    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    c.V0 = 528482304u;
    c.V1 = mem.ReadU32(c.V0 + 164u);
    c.V0 = 90u;
    mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
    c.RA = mem.ReadU32(c.SP + 44u);
    c.S4 = mem.ReadU32(c.SP + 40u);
    c.S3 = mem.ReadU32(c.SP + 36u);
    c.S2 = mem.ReadU32(c.SP + 32u);
    c.S1 = mem.ReadU32(c.SP + 28u);
    c.S0 = mem.ReadU32(c.SP + 24u);
    c.SP = c.SP + 48u;
}

/// <summary>
/// Head of that setup's loop for one record; it expects S4 = 528482304, S2 at the next slot
/// pointer, and S0..S4 plus the frame from func_8001601C. It loads the record into S0 and stores
/// P's +36 word at +76. It then leaves P's +40 word in V0 and P in V1, advances S2, and passes
/// control on through Dispatcher.Call; func_80016108_dc begins with exactly the stores still
/// missing.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800160EC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V1 = mem.ReadU32(c.S4 + 164u);
    c.S0 = mem.ReadU32(c.S2);
    c.V0 = mem.ReadU32(c.V1 + 36u);
    mem.WriteU32(c.S0 + 76u, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 40u);
    c.S2 = c.S2 + 4u;
    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147574024u);
}

/// <summary>
/// Second half of a record's setup: stores V0 at +80 and P's +44 word (read through V1) at +84,
/// counts the record in S1 and picks a +32 value in 16..23. While S1 &lt; 4 it writes +30 = S3 and
/// re-enters func_800160EC for the next slot, so the four records take up to four nested calls.
/// After the fourth record it writes +30 and passes V1 = P and V0 = 90 to func_800162DC.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80016108_dc(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    mem.WriteU32(c.S0 + 80u, c.V0);
    c.V0 = mem.ReadU32(c.V1 + 44u);
    c.S1 = c.S1 + 1u;
    mem.WriteU32(c.S0 + 84u, c.V0);
    c.RA = 2147574044u;
    MediEvil_game.func_800A43B8(c, m);
    c.V0 = c.V0 & 7u;
    c.V0 = c.V0 + 16u;
    mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
    c.V0 = (uint)((c.S1 < 4u) ? 1 : 0);
    if (c.V0 != 0u) {
        mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
        func_800160EC(c, m);
        return;
    }
    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    c.V0 = 528482304u;
    c.V1 = mem.ReadU32(c.V0 + 164u);
    c.V0 = 90u;
    func_800162DC(c, m);
}

/// <summary>
/// Continues from the loop's exit test and repeats the tail of func_80016108_dc. V0 must already
/// hold the S1 &lt; 4 flag, and S0, S3 and the frame must be set as in func_80016108_dc.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8001612C_dc(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
    if (c.V0 != 0u) {
        mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
        func_800160EC(c, m);
        return;
    }
    mem.WriteU16(c.S0 + 30u, (ushort)c.S3);
    c.V0 = 528482304u;
    c.V1 = mem.ReadU32(c.V0 + 164u);
    c.V0 = 90u;
    func_800162DC(c, m);
}
}
