/*
 * Picks a mode of 0, 1 or 2, enables entries in a six-entry table of 104-byte records, then keeps
 * or releases two handle slots. S1 points to a block holding record pointers at +0 to +20,
 * halfwords at +28/+40/+52/+64, a table owner at +80 and handle slots at +108/+112. S3+8 holds the
 * mode. If none of records 0–3 has signed byte 2 at +92, the mode is rewritten from two
 * func_80076550(2) queries and the halfword pattern. Otherwise the stored mode is used as it
 * stands. Modes 0 and 2 refill entries from record words at +36/+40/+44 plus fixed offsets, and
 * mode 1 only calls func_8004E730 for seven ids.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
public static partial class MediEvil_td
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80013F50(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        // This pointer (call it P) is read again before the entries are filled and after L3. Its
        // words +36/+40/+44 seed entries 0 and 2, and its byte +92 picks the final call.
        c.V0 = mem.ReadU32(c.V0 + 164u);
        // Reserves a 48-byte frame and saves RA and S0–S3 at SP+24..+40, which are restored at L4.
        // SP+16 serves as the extra argument slot for func_80066E28.
        c.SP = c.SP - 48u;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S3);
        mem.WriteU32(c.SP + 32u, c.S2);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        // S1 is the block described in the overview, and each record it points to has a signed
        // byte at +92.
        c.S1 = mem.ReadU32(c.V0 + 144u);
        c.V1 = 2148466688u;
        c.V0 = mem.ReadU32(c.S1);
        c.S2 = 2u;
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
        // S3 is the state block: +8 holds the mode and +12 is a flag tested near the end.
        c.S3 = mem.ReadU32(c.V1 - 5768u);
        // If record 0's byte is 2, mode selection is skipped entirely and S3+8 keeps whatever
        // value it already had.
        if (c.V0 == c.S2) {
            c.A1 = 0u;
        } else {
            c.A1 = 0u;
            // Records 1, 2 and 3 are checked in order. Any match reaches L2 with A0 = A1 = 0, the
            // same state as the direct case.
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            if (c.V0 == c.S2) {
                c.A0 = c.A1;
                goto L2;
            }
            c.A0 = c.A1;
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            if (c.V0 == c.S2) {
                goto L2;
            }
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            if (c.V0 == c.S2) {
                goto L2;
            }
            // Reached only when none of records 0–3 has byte 2. The result is moved into S0, a
            // saved register, so it survives the following func_80076550 call and can be used at
            // +32 later.
            c.A0 = 46790u;
            c.RA = 2147565536u;
            MediEvil_game.func_8005BB9C(c, m);
            c.A0 = c.S2;
            c.S0 = c.V0;
            c.RA = 2147565548u;
            MediEvil_game.func_80076550(c, m);
            c.V1 = 4294967295u;
            // A result of -1 from func_80076550(2) is the only case where the halfword pattern is
            // checked.
            if (c.V0 == c.V1) {
                // The pattern (S1+28, +40, +52, +64) = (0, 2, 3, 1) selects mode 0. Any other
                // pattern falls through to the second query.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28u);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 40u);
                    if (c.V0 != c.S2) {
                        c.V0 = 3u;
                    } else {
                        c.V0 = 3u;
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 52u);
                        if (c.V1 != c.V0) {
                            c.V0 = 1u;
                        } else {
                            c.V0 = 1u;
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 64u);
                            if (c.V1 == c.V0) {
                                // Mode 0 stores 0 and sets bits 14–15 of the halfword at S0+32;
                                // for example 0x0123 | 0xC000 gives 0xC123.
                                mem.WriteU32(c.S3 + 8u, 0u);
                                c.V0 = mem.ReadU16(c.S0 + 32u);
                                c.V0 = c.V0 | 49152u;
                                goto L1;
                            }
                        }
                    }
                }
            }
            // The query is repeated. Any result other than -1 leaves V0 = 1, so the mode becomes
            // 1.
            c.A0 = 2u;
            c.RA = 2147565648u;
            MediEvil_game.func_80076550(c, m);
            c.V1 = 4294967295u;
            if (c.V0 != c.V1) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                // The pattern (0, 3, 2, 1) selects mode 2. A0 still holds the 2 read from S1+52,
                // so writing A0 stores 2.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28u);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 40u);
                    c.V0 = 3u;
                    if (c.V1 != c.V0) {
                        c.V0 = 1u;
                    } else {
                        c.V0 = 1u;
                        c.A0 = (uint)(short)mem.ReadU16(c.S1 + 52u);
                        c.V0 = 2u;
                        if (c.A0 != c.V0) {
                            c.V0 = 1u;
                        } else {
                            c.V0 = 1u;
                            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 64u);
                            if (c.V1 == c.V0) {
                                mem.WriteU32(c.S3 + 8u, c.A0);
                                goto L0;
                            }
                        }
                    }
                }
            }
            // The default mode is 1.
            mem.WriteU32(c.S3 + 8u, c.V0);
            L0:
            c.V0 = mem.ReadU16(c.S0 + 32u);
            c.V0 = c.V0 & 16383u;
            L1:
            mem.WriteU16(c.S0 + 32u, (ushort)c.V0);
            c.A1 = 0u;
        }
        // A0 is the byte offset into the table and A1 counts passes.
        c.A0 = c.A1;
        L2:
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.S1 + 80u);
            c.V1 = mem.ReadU32(c.V0 + 32u);
            c.A1 = c.A1 + 1u;
            c.V1 = c.A0 + c.V1;
            c.V0 = mem.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 & 65534u;
            mem.WriteU16(c.V1 + 28u, (ushort)c.V0);
            c.V0 = (uint)(c.A1 < 6u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 104u;
        }
        c.A0 = c.A0 + 104u;
        // Mode 1 skips the whole fill and goes to the seven-call loop after this block.
        c.V1 = mem.ReadU32(c.S3 + 8u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.S0 = 4294967295u;
        } else {
            c.S0 = 4294967295u;
            // A slot holding -1 is empty. func_80066E28 is called with 139, 0, a fixed address and
            // the slot's own address, with zero written to SP+16, and its result is stored back
            // into the slot.
            c.V0 = mem.ReadU32(c.S1 + 108u);
            if (c.V0 != c.S0) {
                c.A0 = 139u;
            } else {
                c.A0 = 139u;
                c.A1 = 0u;
                c.A2 = 2147614720u;
                c.A2 = c.A2 - 25376u;
                c.A3 = c.S1 + 108u;
                mem.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147565864u;
                MediEvil_game.func_80066E28(c, m);
                mem.WriteU32(c.S1 + 108u, c.V0);
            }
            // The same check is made for the second slot, using a fixed address 16 bytes higher.
            c.V0 = mem.ReadU32(c.S1 + 112u);
            if (c.V0 != c.S0) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.A0 = 139u;
                c.A1 = 0u;
                c.A2 = 2147614720u;
                c.A2 = c.A2 - 25360u;
                c.A3 = c.S1 + 112u;
                mem.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147565912u;
                MediEvil_game.func_80066E28(c, m);
                mem.WriteU32(c.S1 + 112u, c.V0);
                c.V0 = 528482304u;
            }
            // A0 is reloaded with P and S0 with the first table entry; S0 then steps 104 bytes per
            // entry.
            c.V1 = mem.ReadU32(c.S1 + 80u);
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.S0 = mem.ReadU32(c.V1 + 32u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            // Entry 0 takes +60/+64/+68 from P (+36, +40 − 1248, +44 − 192) and +92/+96/+100 from
            // record 0 (+36, +40 − 160, +44 + 120).
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 - 1248u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.V0 = c.V0 - 192u;
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            // Re-enables the bit 0 that the earlier loop cleared.
            c.V0 = c.V0 | 1u;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            c.V1 = c.V1 + 120u;
            mem.WriteU32(c.S0 + 100u, c.V1);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            // Entry 1 pairs record 0 (+36 + 120, +40 − 160, +44) with record 1 (+36 − 120, +40 −
            // 160, +44).
            c.S0 = c.S0 + 104u;
            c.V0 = c.V0 + 120u;
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S1);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            c.V0 = c.V0 - 120u;
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 | 1u;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            mem.WriteU32(c.S0 + 100u, c.V1);
            // Entry 2 repeats entry 0's P-based values but adds 192 at +68 instead of subtracting
            // it, and pairs them with record 3 (+44 − 120).
            c.V0 = mem.ReadU32(c.A0 + 36u);
            c.S0 = c.S0 + 104u;
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 - 1248u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.V0 = c.V0 + 192u;
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 | 1u;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            c.V1 = c.V1 - 120u;
            mem.WriteU32(c.S0 + 100u, c.V1);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            // Entry 3 pairs record 3 (+36 + 120) with record 2 (+36 − 120), both with +40 − 160.
            c.S0 = c.S0 + 104u;
            c.V0 = c.V0 + 120u;
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 12u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            // A1 = 49152 and A2 = 1 are loaded early; they are the arguments for the func_8004E730
            // call after entry 3.
            c.A1 = 49152u;
            c.V0 = c.V0 - 120u;
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.A2 = 1u;
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.A0 = 43679u;
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 8u);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 | c.A2;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            mem.WriteU32(c.S0 + 100u, c.V1);
            // S0 moves to entry 4 before the calls and, as a saved register, still addresses it
            // afterward.
            c.S0 = c.S0 + 104u;
            c.RA = 2147566452u;
            // Ids 43679–43682 are each passed with A1 = 49152 and A2 = 1.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43680u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147566468u;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43681u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147566484u;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43682u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147566500u;
            MediEvil_game.func_8004E730(c, m);
            // Mode 2 fills entry 4 and leaves entry 5 cleared. Any mode other than 2 (here, 0)
            // takes the branch further down.
            c.V1 = mem.ReadU32(c.S3 + 8u);
            c.V0 = 2u;
            if (c.V1 != c.V0) {
                c.A0 = 43683u;
            } else {
                c.A0 = 43683u;
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 36u);
                // Entry 4 in mode 2 pairs record 1 (+44 + 120) with record 2 (+44 − 120), both
                // with +40 − 160.
                mem.WriteU32(c.S0 + 60u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 40u);
                c.V0 = c.V0 - 160u;
                mem.WriteU32(c.S0 + 64u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU32(c.V0 + 44u);
                c.V0 = c.V0 + 120u;
                mem.WriteU32(c.S0 + 68u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 8u);
                c.V0 = mem.ReadU32(c.V0 + 36u);
                mem.WriteU32(c.S0 + 92u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 8u);
                c.A1 = 49152u;
                c.V0 = mem.ReadU32(c.V0 + 40u);
                c.A2 = 1u;
                c.V0 = c.V0 - 160u;
                mem.WriteU32(c.S0 + 96u, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 8u);
                c.V0 = mem.ReadU16(c.S0 + 28u);
                c.V1 = mem.ReadU32(c.V1 + 44u);
                c.V0 = c.V0 | c.A2;
                mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
                c.V1 = c.V1 - 120u;
                mem.WriteU32(c.S0 + 100u, c.V1);
                c.RA = 2147566660u;
                // Mode 2 passes 43683 with A2 = 1 and 43684/43685 with A2 = 0.
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43684u;
                c.A1 = 49152u;
                c.A2 = 0u;
                c.RA = 2147566676u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43685u;
                c.A1 = 49152u;
                c.A2 = 0u;
                c.RA = 2147566692u;
                MediEvil_game.func_8004E730(c, m);
                goto L3;
            }
            // In mode 0, entry 4 pairs record 1 (+44 − 120) with record 5 (S1+20: +40 − 544, +44 +
            // 110).
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 - 120u;
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 20u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 20u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 544u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 20u);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 | 1u;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            c.V1 = c.V1 + 110u;
            mem.WriteU32(c.S0 + 100u, c.V1);
            // Entry 5 pairs record 2 (+44 + 120) with record 4 (S1+16: +40 − 544, +44 − 110), so
            // all six entries end enabled.
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            c.S0 = c.S0 + 104u;
            mem.WriteU32(c.S0 + 60u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 - 160u;
            mem.WriteU32(c.S0 + 64u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 8u);
            c.V0 = mem.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 + 120u;
            mem.WriteU32(c.S0 + 68u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.V0 = mem.ReadU32(c.V0 + 36u);
            mem.WriteU32(c.S0 + 92u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 16u);
            c.A1 = 49152u;
            c.V0 = mem.ReadU32(c.V0 + 40u);
            c.A2 = 0u;
            c.V0 = c.V0 - 544u;
            mem.WriteU32(c.S0 + 96u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 16u);
            c.V0 = mem.ReadU16(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 | 1u;
            mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
            c.V1 = c.V1 - 110u;
            mem.WriteU32(c.S0 + 100u, c.V1);
            c.RA = 2147566984u;
            // Mode 0 passes 43683 with A2 = 0 and 43684/43685 with A2 = 1, the reverse of mode 2.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43684u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147567000u;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43685u;
            c.A1 = 49152u;
            c.A2 = 1u;
            c.RA = 2147567016u;
            MediEvil_game.func_8004E730(c, m);
            goto L3;
        }
        // Mode 1 loop: S2 is reused as the upper bound. Each pass calls func_8004E730(id, 49152,
        // 0). After the call with 43685, S0 = 43686 and 43685 < 43686 ends the loop, giving seven
        // calls.
        c.S0 = 43679u;
        c.S2 = 43685u;
        c.A0 = c.S0 & 65535u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 49152u;
            c.A2 = 0u;
            c.RA = 2147567048u;
            MediEvil_game.func_8004E730(c, m);
            c.S0 = c.S0 + 1u;
            c.V0 = c.S0 & 65535u;
            c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                break;
            }
            c.A0 = c.S0 & 65535u;
        }
        c.A0 = c.S0 & 65535u;
        L3:
        c.A0 = mem.ReadU32(c.S1 + 80u);
        c.RA = 2147567080u;
        MediEvil_game.func_8005605C(c, m);
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        // P is reread here, and its own byte +92 is tested, not record 0's. A value of 2 calls
        // func_80013DB4; otherwise func_80046D74(2, 1) is called only in mode 2.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
        c.V1 = 2u;
        if (c.V0 != c.V1) {
            c.V0 = mem.ReadU32(c.S3 + 8u);
            if (c.V0 != c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.A1 = 1u;
                c.RA = 2147567132u;
                MediEvil_game.func_80046D74(c, m);
            }
        } else {
            c.RA = 2147567148u;
            func_80013DB4(c, m);
        }
        // Both handles are kept, and created if missing, only when S3+12 is 0, func_80076550(2)
        // returns -1 and the mode is not 1. Every other case falls through to the release code.
        c.V0 = mem.ReadU32(c.S3 + 12u);
        if (c.V0 == 0u) {
            c.A0 = 2u;
            c.RA = 2147567172u;
            MediEvil_game.func_80076550(c, m);
            c.S0 = c.V0;
            c.V0 = 4294967295u;
            if (c.S0 != c.V0) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                c.V1 = mem.ReadU32(c.S3 + 8u);
                if (c.V1 != c.V0) {
                    c.V0 = mem.ReadU32(c.S1 + 108u);
                    if (c.V0 != c.S0) {
                        c.A0 = 139u;
                    } else {
                        c.A0 = 139u;
                        c.A1 = 0u;
                        c.A2 = 2147614720u;
                        c.A2 = c.A2 - 25376u;
                        c.A3 = c.S1 + 108u;
                        mem.WriteU32(c.SP + 16u, 0u);
                        c.RA = 2147567244u;
                        MediEvil_game.func_80066E28(c, m);
                        mem.WriteU32(c.S1 + 108u, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.S1 + 112u);
                    if (c.V0 != c.S0) {
                        c.A0 = 139u;
                        goto L4;
                    }
                    c.A0 = 139u;
                    c.A1 = 0u;
                    c.A2 = 2147614720u;
                    c.A2 = c.A2 - 25360u;
                    c.A3 = c.S1 + 112u;
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2147567288u;
                    MediEvil_game.func_80066E28(c, m);
                    mem.WriteU32(c.S1 + 112u, c.V0);
                    goto L4;
                }
            }
        }
        // Each non-empty slot is passed to func_8006820C with 1 and then reset to -1. This lets
        // the creation checks above make a new handle on a later call.
        c.A0 = mem.ReadU32(c.S1 + 108u);
        c.S0 = 4294967295u;
        if (c.A0 != c.S0) {
            c.A1 = 1u;
            c.RA = 2147567320u;
            MediEvil_game.func_8006820C(c, m);
            mem.WriteU32(c.S1 + 108u, c.S0);
        }
        c.A0 = mem.ReadU32(c.S1 + 112u);
        if (c.A0 != c.S0) {
            c.A1 = 1u;
            c.RA = 2147567348u;
            MediEvil_game.func_8006820C(c, m);
            mem.WriteU32(c.S1 + 112u, c.S0);
        }
        L4:
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S3 = mem.ReadU32(c.SP + 36u);
        c.S2 = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP = c.SP + 48u;
    }
} 
} 
