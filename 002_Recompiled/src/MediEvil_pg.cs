using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_pg
{
    /// <summary>
    /// Copies the word at offset 48 of the record at state+12 into the counter at state+144 and
    /// submits it. It then sets bit 0 of every slot marker when that counter is positive and clears
    /// it when it is zero or negative. The state pointer is the word at 0x1F8000A4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800100C8_pg(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        // 40-byte frame with S0 at +24, S1 at +28, S2 at +32 and RA at +36. The tails of
        // func_80010180_pg and func_800101D8_pg restore from these same slots.
        c.SP -= 40u;
        ps.WriteU32((c.SP + 28u), c.S1);
        c.S1 = 0x1F800000u;  // lui r17, 0x1f80
        c.V0 = ps.ReadU32((c.S1 + 164u));  // lw r2, 164(r17)
        ps.WriteU32((c.SP + 36u), c.RA);
        ps.WriteU32((c.SP + 32u), c.S2);
        ps.WriteU32((c.SP + 24u), c.S0);
        c.S2 = ps.ReadU32((c.V0 + 144u));  // lw r18, 144(r2)
        c.S0 = ps.ReadU32((c.V0 + 12u));  // lw r16, 12(r2)
        c.RA = 0x800100F4u;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 0x800100FCu;
        MediEvil_game.func_8004BABC(c, m);
        c.A0 = 1u;  // ori r4, r0, 0x0001
        c.A1 = c.A0;  // ori r5, r4, 0x0000
        c.RA = 0x80010108u;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = ps.ReadU32((c.S0 + 48u));  // lw r2, 48(r16)
        c.A0 = c.SP + 16u;
        ps.WriteU32((c.S2), c.V0);  // sw r2, 0(r18)
        // The three halfwords at SP+16 are the record passed to func_800A7A3C: 0, 0, then the low
        // 16 bits of the counter times 32. A counter of 3 gives 96. A1 points just past the
        // counter.
        ps.WriteU16((c.SP + 16u), 0);  // sh r0, 16(r29)
        ps.WriteU16((c.SP + 18u), 0);  // sh r0, 18(r29)
        c.V0 = ps.ReadU16((c.S2));  // lhu r2, 0(r18)
        c.A1 = c.S2 + 4u;
        c.V0 <<= 5;
        ps.WriteU16((c.SP + 20u), (ushort)c.V0);  // sh r2, 20(r29)
        c.RA = 0x80010130u;
        MediEvil_game.func_800A7A3C(c, m);
        c.V0 = ps.ReadU32((c.S2));  // lw r2, 0(r18)
        
        // Signed test, so a counter with the top bit set takes the clearing branch just like 0.
        if ((int)c.V0 > 0) {
            c.V0 = ps.ReadU32((c.S1 + 164u));  // lw r2, 164(r17)
            c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
            c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
            
            // The slot count is the halfword at offset 18 of the object at state+116; a count of 0
            // touches no marker. The count is re-read after every slot. It is zero-extended, so
            // the signed comparison acts as an unsigned one.
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;  // ori r4, r0, 0x0000
                c.A2 = 7u;  // ori r6, r0, 0x0007
                c.A1 = c.S1;  // ori r5, r17, 0x0000
                
                while (true) {
                    Interrupts.Poll(c, m);
                    
                    // Slot 7 is kept opposite to the others: its bit is cleared here while every
                    // other slot is set. This branch is reached only when the count exceeds 7.
                    if (c.A0 == c.A2) {
                        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                        c.V0 = ps.ReadU8((c.V1 + 7u));  // lbu r2, 7(r3)
                        c.V0 &= 0xFEu;
                        ps.WriteU8((c.V1 + 7u), (byte)c.V0);  // sb r2, 7(r3)
                    } else {
                        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                        c.V1 = c.V1 + c.A0;  // addu r3, r3, r4
                        c.V0 = ps.ReadU8((c.V1));  // lbu r2, 0(r3)
                        c.V0 |= 1u;
                        ps.WriteU8((c.V1), (byte)c.V0);  // sb r2, 0(r3)
                    }
                    c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                    c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                    c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
                    c.A0 = c.A0 + 1u;  // addiu r4, r4, 1
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = 0x1F800000u;
                }
            }
        } else {
            c.V0 = ps.ReadU32((c.S1 + 164u));  // lw r2, 164(r17)
            c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
            c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
            
            if (c.V0 == 0u) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.A2 = 7u;
                c.A1 = c.S1;
                
                do {
                    Interrupts.Poll(c, m);
                    
                    // Mirror of the positive branch: slot 7 is set and all other slots are
                    // cleared.
                    if (c.A0 == c.A2) {
                        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                        c.V0 = ps.ReadU8((c.V1 + 7u));  // lbu r2, 7(r3)
                        c.V0 |= 1u;
                        ps.WriteU8((c.V1 + 7u), (byte)c.V0);  // sb r2, 7(r3)
                    } else {
                        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                        c.V1 = c.V1 + c.A0;  // addu r3, r3, r4
                        c.V0 = ps.ReadU8((c.V1));  // lbu r2, 0(r3)
                        c.V0 &= 0xFEu;
                        ps.WriteU8((c.V1), (byte)c.V0);  // sb r2, 0(r3)
                    }
                    c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
                    c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                    c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
                    c.A0 = c.A0 + 1u;  // addiu r4, r4, 1
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                } while (c.V0 != 0u);
            }
        }
        
        c.V0 = 0x1F800000u;  // lui r2, 0x1f80
        c.A0 = ps.ReadU32((c.V0 + 164u));  // lw r4, 164(r2)
        c.V0 = ps.ReadU32((c.A0 + 12u));  // lw r2, 12(r4)
        c.V1 = ps.ReadU16((c.V0 + 4u));  // lhu r3, 4(r2)
        c.V0 = 0x000000EDu;  // ori r2, r0, 0x00ed
        
        // Applies only when the kind halfword at offset 4 of the record at state+12 is 0xED and
        // the counter is 0. It then clears bit 17 (mask 0xFFFDFFFF) and sets bit 1 of the flags
        // word at state+80, so 0x00020000 becomes 0x00000002.
        if (c.V1 == c.V0) {
            c.V0 = ps.ReadU32((c.S2));  // lw r2, 0(r18)
            if (c.V0 != 0) {
                c.V1 = 0xFFFD0000u;
            } else {
                c.V1 = 0xFFFD0000u;  // lui r3, 0xfffd
                c.V0 = ps.ReadU32((c.A0 + 80u));  // lw r2, 80(r4)
                c.V1 |= 0x0000FFFFu;  // ori r3, r3, 0xffff
                c.V0 &= c.V1;  // and r2, r2, r3
                c.V0 |= 0x00000002u;  // ori r2, r2, 0x0002
                ps.WriteU32((c.A0 + 80u), c.V0);  // sw r2, 80(r4)
            }
        }
        c.RA = ps.ReadU32((c.SP + 36u));  // lw r31, 36(r29)
        c.S2 = ps.ReadU32((c.SP + 32u));  // lw r18, 32(r29)
        c.S1 = ps.ReadU32((c.SP + 28u));  // lw r17, 28(r29)
        c.S0 = ps.ReadU32((c.SP + 24u));  // lw r16, 24(r29)
        c.SP += 40u;
        return;  // Function return
    }

    /// <summary>
    /// Entry into the positive-counter slot loop of func_800100C8_pg from a point inside it. It
    /// expects A0 = slot index, A1 = 0x1F800000, A2 = 7, S2 = the counter pointer, and that
    /// routine's 40-byte frame still pushed. Slot 7 continues at 0x80010180 and every other slot at
    /// 0x800101AC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010168(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        if (c.A0 != c.A2) {
            Dispatcher.Call(c, m, 0x800101ACu);
            return;
        }
        
        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
        Dispatcher.Call(c, m, 0x80010180u);
    }

    /// <summary>
    /// Slot-7 step of that loop: clears bit 0 of byte 7 of the marker table, then loops back
    /// through func_80010168 or runs the shared tail. The tail pops 40 bytes and restores RA, S0,
    /// S1 and S2 from that frame, so this must only run while func_800100C8_pg's frame is live.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010180_pg(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
        c.V0 = ps.ReadU8((c.V1 + 7u));  // lbu r2, 7(r3)
        c.V0 &= 0xFEu;
        ps.WriteU8((c.V1 + 7u), (byte)c.V0);  // sb r2, 7(r3)
        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
        c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
        c.A0 = c.A0 + 1u;  // addiu r4, r4, 1
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 0x1F800000u;  // lui r2, 0x1f80
            func_80010168(c, m);
            return;
        }
        c.V0 = 0x1F800000u;  // lui r2, 0x1f80
        c.A0 = ps.ReadU32((c.V0 + 164u));  // lw r4, 164(r2)
        c.V0 = ps.ReadU32((c.A0 + 12u));  // lw r2, 12(r4)
        c.V1 = ps.ReadU16((c.V0 + 4u));  // lhu r3, 4(r2)
        c.V0 = 0x000000EDu;
        if (c.V1 == c.V0) {
            c.V0 = ps.ReadU32((c.S2));  // lw r2, 0(r18)
            if (c.V0 != 0) {
                c.V1 = 0xFFFD0000u;
            } else {
                c.V1 = 0xFFFD0000u;  // lui r3, 0xfffd
                c.V0 = ps.ReadU32((c.A0 + 80u));  // lw r2, 80(r4)
                c.V1 |= 0x0000FFFFu;  // ori r3, r3, 0xffff
                c.V0 &= c.V1;  // and r2, r2, r3
                c.V0 |= 0x00000002u;  // ori r2, r2, 0x0002
                ps.WriteU32((c.A0 + 80u), c.V0);  // sw r2, 80(r4)
            }
        }
        c.RA = ps.ReadU32((c.SP + 36u));  // lw r31, 36(r29)
        c.S2 = ps.ReadU32((c.SP + 32u));  // lw r18, 32(r29)
        c.S1 = ps.ReadU32((c.SP + 28u));  // lw r17, 28(r29)
        c.S0 = ps.ReadU32((c.SP + 24u));  // lw r16, 24(r29)
        c.SP += 40u;
        return;  // Function return
    }

    /// <summary>
    /// Step for slots other than 7: leaves the marker byte address, table + A0, in V1. The code at
    /// 0x800101D8 reads and writes through V1 without recomputing it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101AC_pg(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
        c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
        c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
        c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
        c.V1 = c.V1 + c.A0;  // addu r3, r3, r4
        Dispatcher.Call(c, m, 0x800101D8u);
    }

    /// <summary>
    /// Sets bit 0 of the marker byte addressed by V1, advances the index, then loops or finishes
    /// exactly as func_80010180_pg does, popping the same 40-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_pg(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = ps.ReadU8((c.V1));  // lbu r2, 0(r3)
        c.V0 |= 1u;
        ps.WriteU8((c.V1), (byte)c.V0);  // sb r2, 0(r3)
        c.V0 = ps.ReadU32((c.A1 + 164u));  // lw r2, 164(r5)
        c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
        c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
        c.A0 = c.A0 + 1u;  // addiu r4, r4, 1
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 0x1F800000u;  // lui r2, 0x1f80
            func_80010168(c, m);
            return;
        }
        c.V0 = 0x1F800000u;  // lui r2, 0x1f80
        c.A0 = ps.ReadU32((c.V0 + 164u));  // lw r4, 164(r2)
        c.V0 = ps.ReadU32((c.A0 + 12u));  // lw r2, 12(r4)
        c.V1 = ps.ReadU16((c.V0 + 4u));  // lhu r3, 4(r2)
        c.V0 = 0x000000EDu;
        if (c.V1 == c.V0) {
            c.V0 = ps.ReadU32((c.S2));  // lw r2, 0(r18)
            if (c.V0 != 0) {
                c.V1 = 0xFFFD0000u;
            } else {
                c.V1 = 0xFFFD0000u;  // lui r3, 0xfffd
                c.V0 = ps.ReadU32((c.A0 + 80u));  // lw r2, 80(r4)
                c.V1 |= 0x0000FFFFu;  // ori r3, r3, 0xffff
                c.V0 &= c.V1;  // and r2, r2, r3
                c.V0 |= 0x00000002u;  // ori r2, r2, 0x0002
                ps.WriteU32((c.A0 + 80u), c.V0);  // sw r2, 80(r4)
            }
        }
        c.RA = ps.ReadU32((c.SP + 36u));  // lw r31, 36(r29)
        c.S2 = ps.ReadU32((c.SP + 32u));  // lw r18, 32(r29)
        c.S1 = ps.ReadU32((c.SP + 28u));  // lw r17, 28(r29)
        c.S0 = ps.ReadU32((c.SP + 24u));  // lw r16, 24(r29)
        c.SP += 40u;
        return;  // Function return
    }

    /// <summary>
    /// Acts only while the signed byte at state+92 equals 6. Each call stores 10000 into the
    /// halfword at state+90 and increments the counter at state+144. Every new counter value is
    /// then copied to offset 48 of the state+12 record and submitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010340_pg(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.A1 = 0x1F800000u;  // lui r5, 0x1f80
        c.A0 = ps.ReadU32((c.A1 + 164u));  // lw r4, 164(r5)
        c.SP -= 48u;
        ps.WriteU32((c.SP + 44u), c.RA);
        ps.WriteU32((c.SP + 40u), c.S2);
        ps.WriteU32((c.SP + 36u), c.S1);
        ps.WriteU32((c.SP + 32u), c.S0);
        c.V0 = ps.ReadU32((c.A0 + 12u));  // lw r2, 12(r4)
        c.V1 = 6u;
        c.S2 = c.V0 + 48u;
        c.V0 = (uint)(sbyte)ps.ReadU8((c.A0 + 92u));  // lb r2, 92(r4)
        c.S1 = ps.ReadU32((c.A0 + 144u));  // lw r17, 144(r4)
        
        if (c.V0 != c.V1) {
            c.V0 = 10000u;
        } else {
            c.V0 = 10000u;
            ps.WriteU16((c.A0 + 90u), (ushort)c.V0);
            c.V0 = ps.ReadU32((c.S1));
            c.V1 = 1u;
            // The increment comes before both tests, so the marker loop runs on the step from 0 to
            // 1 and the block below on the step from 3 to 4. A counter stepping 4 to 5 or wrapping
            // from 0xFFFFFFFF to 0 triggers neither.
            c.V0 += 1u;
            
            if (c.V0 != c.V1) {
                ps.WriteU32((c.S1), c.V0);
            } else {
                ps.WriteU32((c.S1), c.V0);
                c.V0 = ps.ReadU32((c.A0 + 116u));  // lw r2, 116(r4)
                c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
                
                if (c.V0 == 0) {
                    c.A0 = 0u;
                } else {
                    c.A0 = 0u;
                    c.A3 = 7u;
                    c.A2 = c.A1;

                    do {
                        Interrupts.Poll(c, m);

                        if (c.A0 == c.A3) {
                            c.V0 = ps.ReadU32((c.A2 + 164u));
                            c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                            c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                            c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                            c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                            c.V0 = ps.ReadU8((c.V1 + 7u));  // lbu r2, 7(r3)
                            c.V0 &= 0xFEu;
                            ps.WriteU8((c.V1 + 7u), (byte)c.V0);  // sb r2, 7(r3)
                        } else {
                            c.V0 = ps.ReadU32((c.A2 + 164u));
                            c.V0 = ps.ReadU32((c.V0 + 116u));  // lw r2, 116(r2)
                            c.V0 = ps.ReadU32((c.V0 + 4u));  // lw r2, 4(r2)
                            c.V0 = ps.ReadU32((c.V0 + 32u));  // lw r2, 32(r2)
                            c.V1 = ps.ReadU32((c.V0 + 20u));  // lw r3, 20(r2)
                            c.V1 = c.V1 + c.A0;  // addu r3, r3, r4
                            c.V0 = ps.ReadU8((c.V1));  // lbu r2, 0(r3)
                            c.V0 |= 1u;
                            ps.WriteU8((c.V1), (byte)c.V0);  // sb r2, 0(r3)
                        }
                        c.A1 = 0x1F800000u;  // lui r5, 0x1f80
                        c.V0 = ps.ReadU32((c.A1 + 164u));
                        c.V0 = ps.ReadU32((c.V0 + 116u));
                        c.V0 = ps.ReadU16((c.V0 + 18u));
                        c.A0 = c.A0 + 1u;  // addiu r4, r4, 1
                        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
            
            c.V1 = ps.ReadU32((c.S1));
            c.V0 = 4u;
            if (c.V1 != c.V0) {
                c.S0 = 0x1F800000u;
            } else {
                // On reaching 4, four flags are raised: bit 4 of state+80, bit 0 of the halfword
                // at offset 750 of the object at [state+124]+4, bit 15 of offset 44 in the
                // state+12 record, and bit 15 of state+76. All four are addressed through A0, so
                // they must stay before A0 is reloaded for func_8004E730.
                c.S0 = 0x1F800000u;  // lui r16, 0x1f80
                c.A0 = ps.ReadU32((c.S0 + 164u));  // lw r4, 164(r16)
                c.V0 = ps.ReadU32((c.A0 + 80u));  // lw r2, 80(r4)
                c.V1 = ps.ReadU32((c.A0 + 124u));
                c.V0 |= 0x00000010u;
                ps.WriteU32((c.A0 + 80u), c.V0);
                c.V1 = ps.ReadU32((c.V1 + 4u));
                c.V0 = ps.ReadU16((c.V1 + 750u));
                c.V0 |= 0x00000001u;
                ps.WriteU16((c.V1 + 750u), (ushort)c.V0);
                c.V1 = ps.ReadU32((c.A0 + 12u));
                c.V0 = ps.ReadU32((c.V1 + 44u));
                c.V0 |= 0x00008000u;
                ps.WriteU32((c.V1 + 44u), c.V0);
                c.V0 = ps.ReadU32((c.A0 + 76u));
                c.A1 = 49152u;
                c.V0 |= 0x00008000u;
                ps.WriteU32((c.A0 + 76u), c.V0);
                c.A0 = ps.ReadU32((c.S2 + 4u));
                c.A2 = 0u;
                c.RA = 0x800104CCu;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = ps.ReadU32((c.S0 + 164u));  // lw r4, 164(r16)
                c.RA = 0x800104D8u;
                MediEvil_game.func_8004BB74(c, m);
                c.A0 = 248u;  // ori r4, r0, 0x00f8
                c.A1 = 0u;  // ori r5, r0, 0x0000
                c.A2 = c.A1;  // ori r6, r0, 0x0000
                // The halfword at state+98 is set to 90 before func_80066E28 is called with 248
                // and three zeros. The fifth argument goes on the stack at SP+16 under the MIPS
                // calling convention, hence that store.
                c.V0 = 90u;  // ori r2, r0, 0x005a
                c.V1 = ps.ReadU32((c.S0 + 164u));  // lw r3, 164(r16)
                c.A3 = c.A1;  // ori r7, r0, 0x0000
                ps.WriteU16((c.V1 + 98u), (ushort)c.V0);  // sh r2, 98(r3)
                ps.WriteU32((c.SP + 16u), 0u);
                c.RA = 0x800104FCu;
                MediEvil_game.func_80066E28(c, m);
            }
            
            // Submits the counter with the same 0, 0, counter × 32 record, so a counter of 4 gives
            // 128. The record is built at SP+24, clear of the stacked argument at SP+16.
            c.V0 = ps.ReadU32((c.S1));  // lw r2, 0(r17)
            c.A0 = c.SP + 24u;
            ps.WriteU32((c.S2), c.V0);  // sw r2, 0(r19)
            ps.WriteU16((c.SP + 24u), (ushort)0);  // sh r0, 24(r29)
            ps.WriteU16((c.SP + 26u), (ushort)0);  // sh r0, 26(r29)
            c.V0 = ps.ReadU16((c.S1));  // lhu r2, 0(r17)
            c.A1 = c.S1 + 4u;
            c.V0 <<= 5;
            ps.WriteU16((c.SP + 28u), (ushort)c.V0);  // sh r2, 28(r29)
            c.RA = 0x80010524u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = 0x8001052Cu;
            MediEvil_game.func_80046F04(c, m);
        }
        c.RA = ps.ReadU32((c.SP + 44u));  // lw r31, 44(r29)
        c.S2 = ps.ReadU32((c.SP + 40u));  // lw r18, 40(r29)
        c.S1 = ps.ReadU32((c.SP + 36u));  // lw r17, 36(r29)
        c.S0 = ps.ReadU32((c.SP + 32u));  // lw r16, 32(r29)
        c.SP += 48u;
        return;  // Function return
    }

    /// <summary>
    /// When the halfword at the head of the object pointed to by 0x800EDB28 is not 1, only
    /// func_80047210 is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010544(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V0 = 0x800F0000u;  // lui r2, 0x800f
        c.A1 = ps.ReadU32((c.V0 - 9432u));  // lw r5, -9432(r2)
        c.SP -= 24u;
        ps.WriteU32((c.SP + 16u), c.RA);
        c.V1 = ps.ReadU16((c.A1));  // lhu r3, 0(r5)
        c.V0 = 0x00000001u;  // ori r2, r0, 0x0001
        
        if (c.V1 != c.V0) {
            c.V0 = 0x1F800000u;
            c.RA = 0x8001064Cu;
            MediEvil_game.func_80047210(c, m);
        } else {
            c.V0 = 0x1F800000u;  // lui r2, 0x1f80
            c.V0 = ps.ReadU32((c.V0 + 164u));
            c.V0 = (uint)(sbyte)ps.ReadU8((c.V0 + 92u));
            
            bool matched = false;
            // The direct call needs the signed byte at state+92 to be 1. The object's word at +4
            // must also either equal the word at offset 1328 of the record at 0x800EDB3C, or point
            // to a record whose kind halfword at offset 4 is 11.
            if (c.V0 != c.V1) {
                c.V0 = 0x800F0000u;
            } else {
                c.V0 = 0x800F0000u;  // lui r2, 0x800f
                c.V0 = 0x800F0000u;
                c.V0 = ps.ReadU32((c.V0 - 9412u));  // lw r2, -9412(r2)
                c.A0 = ps.ReadU32((c.A1 + 4u));
                c.V0 = ps.ReadU32((c.V0 + 1328u));
                matched = true;
                
                if (c.A0 != c.V0) {
                    c.V0 = ps.ReadU32((c.A0 + 12u));  // lw r2, 12(r4)
                    c.V1 = ps.ReadU16((c.V0 + 4u));  // lhu r3, 4(r2)
                    c.V0 = 0x0000000Bu;  // ori r2, r0, 0x000b
                    
                    if (c.V1 != c.V0) {
                        matched = false;
                    }
                    
                    // V0 must hold 0x800F0000 on this path, because the fallback reads its
                    // selector at V0 - 4564, which is 0x800EEE2C.
                    c.V0 = 0x800F0000u;  // lui r2, 0x800f
                }
            }
            
            if (matched) {
                c.A1 = ps.ReadU32((c.A1 + 8u));
                c.RA = 0x800105BCu;
                MediEvil_game.func_800458E8(c, m);
            } else {
                // Unsigned range test: byte 4 of the table entry is used only when the selector is
                // 9 or 10. Lower or higher values use byte 0.
                c.V1 = ps.ReadU32((c.V0 - 4564u));
                c.V0 = (uint)(c.V1 < 11u ? 1 : 0);
                bool middle = c.V0 != 0u;
                c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
                if (c.V0 != 0u) {
                    middle = false;
                }
                c.V0 = 0x800F0000u;

                c.V0 = ps.ReadU32((c.V0 - 9412u));  // lw r2, -9412(r2)
                c.V1 = 0x800E0000u;  // lui r3, 0x800e
                c.A0 = ps.ReadU32((c.V0 + 12u));  // lw r4, 12(r2)
                c.V1 -= 32664u;  // addiu r3, r3, -32664
                // Entries in the table at 0x800D8068 are 6 bytes, since (i × 2 + i) × 2 = 6i. With
                // i = 3 at offset 12 of the 0x800EDB3C record, the entry starts at 0x800D807A.
                c.V0 = c.A0 << 1;  // sll r2, r4, 1
                c.V0 += c.A0;  // addu r2, r2, r4
                c.V0 <<= 1;  // sll r2, r2, 1
                c.V0 += c.V1;  // addu r2, r2, r3
                if (middle) {
                    c.A0 = ps.ReadU8((c.V0 + 4u));  // lbu r4, 4(r2)
                } else {
                    c.A0 = ps.ReadU8((c.V0));  // lbu r4, 0(r2)
                }
                // The chosen byte is passed to func_80048548 with 1 as the second argument.
                c.A1 = 1u;  // ori r5, r0, 0x0001

                c.RA = 0x8001063Cu;
                MediEvil_game.func_80048548(c, m);
            }
        }

        c.RA = ps.ReadU32((c.SP + 16u));  // lw r31, 16(r29)
        c.SP += 24u;
        return;  // Function return
    }

    /// <summary>
    /// When the counter at state+144 is neither 0 nor 4, each slot except 7 is visited. For each,
    /// func_8003B27C is called with the state pointer, the slot and 0, and its result goes to
    /// func_800A4CFC with the address just past the counter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001065C(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.V1 = 0x1F800000u;  // lui r3, 0x1f80
        c.A1 = ps.ReadU32((c.V1 + 164u));
        c.SP -= 32u;
        ps.WriteU32((c.SP + 28u), c.RA);
        ps.WriteU32((c.SP + 24u), c.S2);
        ps.WriteU32((c.SP + 20u), c.S1);
        ps.WriteU32((c.SP + 16u), c.S0);
        c.S1 = ps.ReadU32((c.A1 + 144u));
        c.A0 = ps.ReadU32((c.S1));  // lw r4, 0(r17)
        
        if (c.A0 == 0) {
            c.V0 = 4u;
        } else {
            c.V0 = 4u;  // ori r2, r0, 0x0004
            
            if (c.A0 != c.V0) {
                c.V0 = ps.ReadU32((c.A1 + 116u));  // lw r2, 116(r5)
                c.V0 = ps.ReadU16((c.V0 + 18u));  // lhu r2, 18(r2)
                
                if (c.V0 == 0) {
                    c.S0 = 0u;
                } else {
                    c.S0 = 0u;
                    c.S2 = 7u;
                    
                    do {
                        Interrupts.Poll(c, m);
                        if (c.S0 != c.S2) {
                            c.A0 = ps.ReadU32((c.V1 + 164u));  // lw r4, 164(r3)
                            c.A1 = c.S0 & 65535u;
                            c.A2 = 0u;
                            c.RA = 0x800106CCu;
                            MediEvil_game.func_8003B27C(c, m);
                            c.A0 = c.V0;  // ori r4, r2, 0x0000
                            c.A1 = c.S1 + 4u;
                            c.RA = 0x800106D8u;
                            MediEvil_game.func_800A4CFC(c, m);
                        }

                        // The next pass reads the state pointer through V1, which the calls above
                        // need not preserve under the MIPS calling convention, so it is reset
                        // every pass. S0 and S2 hold the index and 7 because they survive calls.
                        c.V1 = 0x1F800000u;  // lui r3, 0x1f80
                        c.V0 = ps.ReadU32((c.V1 + 164u));  // lw r2, 164(r3)
                        c.V0 = ps.ReadU32((c.V0 + 116u));
                        c.V0 = ps.ReadU16((c.V0 + 18u));
                        c.S0 = c.S0 + 1u;  // addiu r16, r16, 1
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                    } while (c.V0 != 0u);
                }
            }
        }

        c.RA = ps.ReadU32((c.SP + 28u));
        c.S2 = ps.ReadU32((c.SP + 24u));
        c.S1 = ps.ReadU32((c.SP + 20u));
        c.S0 = ps.ReadU32((c.SP + 16u));
        c.SP += 32u;
        return;  // Function return
    }

    /// <summary>
    /// Loads three resources through func_800A48D0 from addresses 44 bytes apart (0x800187AC,
    /// 0x800187D8, 0x80018804), each with 0x800F39A4, 128 and 0. The handles go to offsets 0, 8 and
    /// 4 of the record at [0x800EE978], in that order. Each is followed by func_8009F530 with the
    /// word at 0x800EDBB4 and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010718(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.SP -= 32u;
        c.A0 = 0x80020000u;  // lui r4, 0x8002
        c.A0 -= 30804u;  // addiu r4, r4, -30804
        ps.WriteU32((c.SP + 16u), c.S0);
        c.S0 = 0x800F0000u;  // lui r16, 0x800f
        c.S0 += 14756u;  // addiu r16, r16, 14756
        c.A1 = c.S0;  // ori r5, r16, 0x0000
        c.A2 = 128u;  // ori r6, r0, 0x0080
        c.V0 = 0x800F0000u;  // lui r2, 0x800f
        ps.WriteU32((c.SP + 20u), c.S1);
        c.S1 = ps.ReadU32((c.V0 - 5768u));  // lw r17, -5768(r2)
        c.A3 = 0u;  // ori r7, r0, 0x0000
        ps.WriteU32((c.SP + 28u), c.RA);
        ps.WriteU32((c.SP + 24u), c.S2);
        c.RA = 0x80010754u;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;  // ori r4, r2, 0x0000
        c.S2 = 0x800F0000u;  // lui r18, 0x800f
        c.A1 = ps.ReadU32((c.S2 - 9292u));  // lw r5, -9292(r18)
        c.A2 = 0u;  // ori r6, r0, 0x0000
        ps.WriteU32((c.S1), c.A0);  // sw r4, 0(r17)
        c.RA = 0x8001076Cu;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 0x80020000u;  // lui r4, 0x8002
        c.A0 -= 30760u;  // addiu r4, r4, -30760
        c.A1 = c.S0;  // ori r5, r16, 0x0000
        c.A2 = 128u;  // ori r6, r0, 0x0080
        c.A3 = 0u;  // ori r7, r0, 0x0000
        c.RA = 0x80010784u;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;  // ori r4, r2, 0x0000
        c.A1 = ps.ReadU32((c.S2 - 9292u));  // lw r5, -9292(r18)
        c.A2 = 0u;  // ori r6, r0, 0x0000
        ps.WriteU32((c.S1 + 8u), c.A0);  // sw r4, 8(r17)
        c.RA = 0x80010798u;
        MediEvil_game.func_8009F530(c, m);
        c.A0 = 0x80020000u;  // lui r4, 0x8002
        c.A0 -= 30716u;  // addiu r4, r4, -30716
        c.A1 = c.S0;  // ori r5, r16, 0x0000
        c.A2 = 128u;  // ori r6, r0, 0x0080
        c.A3 = 0u;  // ori r7, r0, 0x0000
        c.RA = 0x800107B0u;
        MediEvil_game.func_800A48D0(c, m);
        c.A0 = c.V0;  // ori r4, r2, 0x0000
        c.A1 = ps.ReadU32((c.S2 - 9292u));  // lw r5, -9292(r18)
        c.A2 = 0u;  // ori r6, r0, 0x0000
        ps.WriteU32((c.S1 + 4u), c.A0);  // sw r4, 4(r17)
        c.RA = 0x800107C4u;
        MediEvil_game.func_8009F530(c, m);
        c.V0 = 0x80010000u;  // lui r2, 0x8001
        // Offsets 12, 16 and 24 of the record are zeroed; offset 20 is not written here.
        ps.WriteU32((c.S1 + 12u), 0u);
        ps.WriteU32((c.S1 + 16u), 0u);
        ps.WriteU32((c.S1 + 24u), 0u);
        // The word at 0x80017D30 goes through func_800A8648, and that result is passed to
        // func_8001084C with 5000.
        c.A0 = ps.ReadU32((c.V0 + 32048u));  // lw r4, 32048(r2)
        c.RA = 0x800107E0u;
        MediEvil_game.func_800A8648(c, m);
        c.A0 = c.V0;  // ori r4, r2, 0x0000
        c.A1 = 5000u;
        c.RA = 0x800107ECu;
        func_8001084C(c, m);
        c.RA = ps.ReadU32((c.SP + 28u));  // lw r31, 28(r29)
        c.S2 = ps.ReadU32((c.SP + 24u));  // lw r18, 24(r29)
        c.S1 = ps.ReadU32((c.SP + 20u));  // lw r17, 20(r29)
        c.S0 = ps.ReadU32((c.SP + 16u));  // lw r16, 16(r29)
        c.SP += 32u;
        return;  // Function return
    }

    /// <summary>
    /// Releases the three handles func_80010718 stores, reading them from the same record in the
    /// same order: offsets 0, 8, then 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010804(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;

        c.SP -= 24u;
        c.V0 = 0x800F0000u;
        ps.WriteU32((c.SP + 16u), c.S0);
        c.S0 = ps.ReadU32((c.V0 - 5768u));  // lw r16, -5768(r2)
        ps.WriteU32((c.SP + 20u), c.RA);
        c.A0 = ps.ReadU32((c.S0));  // lw r4, 0(r16)
        c.RA = 0x80010824u;
        MediEvil_game.func_800A4B5C(c, m);
        c.A0 = ps.ReadU32((c.S0 + 8u));  // lw r4, 8(r16)
        c.RA = 0x80010830u;
        MediEvil_game.func_800A4B5C(c, m);
        c.A0 = ps.ReadU32((c.S0 + 4u));  // lw r4, 4(r16)
        c.RA = 0x8001083Cu;
        MediEvil_game.func_800A4B5C(c, m);
        c.RA = ps.ReadU32((c.SP + 20u));  // lw r31, 20(r29)
        c.S0 = ps.ReadU32((c.SP + 16u));  // lw r16, 16(r29)
        c.SP += 24u;
        return;  // Function return
    }
}
