/*
 * Routines that run against a shared register context c and memory m using MIPS register
 * conventions: arguments arrive in A0–A3, results leave in V0, and any routine that calls others
 * saves RA (and the S registers it uses) on a frame carved from SP, then sets RA before each call.
 * func_80022AE8 initialises a table of 14 records, 32 bytes each, at 0x800CDD6C. func_80022BBC
 * runs once per call of its caller: it advances a counter at GP+0x43C, updates mode flags, steps a
 * stored value at 0x800EEE28 toward a target, and refreshes every table record from the flag words
 * at 0x800F191C. func_80023008 and func_80023058 work on a 10-slot block at 0x800EDFF8, with 4
 * bytes per slot; func_80023058 fills a slot only while bit 32 of the word at 0x800EEE24 is set.
 * func_80021DC4, func_80022A80 and func_80022A88 work inside a 176-byte frame set up by their
 * caller instead of allocating one.
 */
namespace Recompiled {
    public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80021CA4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Opens a 24-byte frame and keeps RA at SP+16, because each nested call below overwrites
        // RA.
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        // Before each call, RA is set to the return address after that call site, so any callee
        // that saves or reads RA sees a consistent value.
        c.RA = 0x80021CB4u;
        func_80099AFC(c, m);
        c.RA = 0x80021CBCu;
        func_80059CCC(c, m);
        // Builds the 32-bit constant 0xF00DFACE from two halves, then stores the same word at
        // 0x1F8000A0 and 0x1F8000B8.
        c.V0 = 0xF00D0000u;
        c.V0 = c.V0 | 0xFACEu;
        c.At = 0x1F800000u;
        memory.WriteU32(c.At + 0x00A0u, c.V0);
        c.At = 0x1F800000u;
        memory.WriteU32(c.At + 0x00B8u, c.V0);
        c.RA = 0x80021CDCu;
        func_80059E58(c, m);
        // Restores RA and pops the frame; the routine always returns 0 in V0.
        c.RA = memory.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80021CEC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        CullPatch.func_80021CEC(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80021DC4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.T0 = memory.ReadU32(c.SP + 60u);
        c.T1 = memory.ReadU32(c.SP + 56u);
        // SP+60 holds a remaining-record count and SP+56 a cursor in the caller's frame. A count
        // that is zero or negative (signed test) skips to the shared exit in func_80022A88.
        if ((int)c.T0 <= 0) goto L_80021E40;
        // Each record is 8 bytes: a halfword loaded into S1 and a word at +4 loaded into A3. The
        // count and cursor are written back before continuing, so the next pass resumes at the
        // next record. For example, count 3 at cursor P leaves count 2 and cursor P+8.
        c.S1 = memory.ReadU16(c.T1);
        c.T0 = c.T0 - 1u;
        c.A3 = memory.ReadU32(c.T1 + 0x0004u);
        c.T1 = c.T1 + 8u;
        memory.WriteU32(c.SP + 60u, c.T0);
        memory.WriteU32(c.SP + 56u, c.T1);
        func_80021DEC(c, m);
        return;
    L_80021E40:
        func_80022A88(c, m);
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80021DEC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        CullPatch.func_80021DEC(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022000(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        CullPatch.func_80022000(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800223F0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        CullPatch.func_800223F0(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022A80(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        // SP+92 points just past an array of object pointers. The loop walks it backwards S2
        // times, and S2 is also recorded at V0+0x34 before it is counted down.
        c.T1 = memory.ReadU32(c.SP + 92u);
        memory.WriteU32(c.V0 + 0x0034u, c.S2);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if ((int)c.S2 <= 0) break;
            c.T1 = c.T1 - 4u;
            c.T0 = memory.ReadU32(c.T1);
            c.S2 = c.S2 - 1u;
            // Clears bit 2 (value 4) of the halfword at offset 0x0A of each object. The sign
            // extension only affects bits that the 16-bit write drops.
            c.T9 = (uint)(short)memory.ReadU16(c.T0 + 0x000Au);
            c.T9 = c.T9 & 0xFFFBu;
            memory.WriteU16(c.T0 + 0x000Au, (ushort)c.T9);
        }
        // After the loop T1 equals the start pointer minus 4×S2, and that is stored at V0+0x10.
        // For example, S2=2 and T1=X clears the objects at X-4 and X-8 and stores X-8. If S2 is 0
        // or negative, nothing is cleared and X is stored.
        memory.WriteU32(c.V0 + 0x0010u, c.T1);
        // Restores S0–S7 and FP from the caller's 176-byte frame and releases it. RA is not
        // reloaded here.
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S4 = memory.ReadU32(c.SP + 32u);
        c.S5 = memory.ReadU32(c.SP + 36u);
        c.S6 = memory.ReadU32(c.SP + 40u);
        c.S7 = memory.ReadU32(c.SP + 44u);
        c.FP = memory.ReadU32(c.SP + 48u);
        c.SP = c.SP + 176u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022A88(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Same body as func_80022A80: it records the count, clears bit 2 of each listed object's
        // halfword at +0x0A, stores the final cursor, and unwinds the 176-byte frame.
        c.T1 = memory.ReadU32(c.SP + 92u);
        memory.WriteU32(c.V0 + 0x0034u, c.S2);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if ((int)c.S2 <= 0) break;
            c.T1 = c.T1 - 4u;
            c.T0 = memory.ReadU32(c.T1);
            c.S2 = c.S2 - 1u;
            c.T9 = (uint)(short)memory.ReadU16(c.T0 + 0x000Au);
            c.T9 = c.T9 & 0xFFFBu;
            memory.WriteU16(c.T0 + 0x000Au, (ushort)c.T9);
        }
        memory.WriteU32(c.V0 + 0x0010u, c.T1);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S4 = memory.ReadU32(c.SP + 32u);
        c.S5 = memory.ReadU32(c.SP + 36u);
        c.S6 = memory.ReadU32(c.SP + 40u);
        c.S7 = memory.ReadU32(c.SP + 44u);
        c.FP = memory.ReadU32(c.SP + 48u);
        c.SP = c.SP + 176u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022AE8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        // A1 starts at 13 and the loop exits once it goes negative, so 14 records of 32 bytes at
        // 0x800CDD6C are initialised.
        c.A1 = 13u;
        c.V0 = 0x800D0000u;
        c.A0 = c.V0 - 0x2294u;
        c.A3 = 0xFFFF0000u;
        c.A2 = 0xFFFFFC18u;
        // V1 runs 30 bytes ahead of A0, so V1-26, V1-22 and V1-18 reach record offsets +4, +8 and
        // +12, and V1-2 and V1 reach the halfwords at +28 and +30.
        c.V1 = c.A0 + 30u;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Keeps only the high halfword of each record's word at +0 and clears its low 16 bits.
            c.V0 = memory.ReadU32(c.A0);
            c.A1 = c.A1 - 1u;
            c.V0 = c.V0 & c.A3;
            memory.WriteU32(c.A0, c.V0);
            memory.WriteU32(c.V1 - 26u, 0u);
            memory.WriteU32(c.V1 - 0x0016u, 0u);
            // Offset +12 starts at 0xFFFFFC18 (−1000); func_80022BBC later stores counter values
            // in the slots from +12 to +24.
            memory.WriteU32(c.V1 - 0x0012u, c.A2);
            memory.WriteU16(c.V1 - 0x0002u, (ushort)0);
            memory.WriteU16(c.V1, (ushort)0);
            c.V1 = c.V1 + 32u;
            if ((int)c.A1 < 0) break;
            c.A0 = c.A0 + 32u;
        }
        c.A0 = c.A0 + 32u;
        // Resets the counter that func_80022BBC increments on every call and copies into the
        // records.
        memory.WriteU32(c.GP + 0x043Cu, 0u);
        c.RA = 0x80022B44u;
        func_80022B5C(c, m);
        c.RA = 0x80022B4Cu;
        func_80023008(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022B5C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        c.V0 = 0x800F0000u;
        // A word of 3 at 0x800EEE64 selects an index from the halfword at 0x800EEE5E; any other
        // value uses index 0.
        c.V1 = memory.ReadU32(c.V0 - 0x119Cu);
        c.V0 = 3u;
        if (c.V1 != c.V0) goto L_80022B88;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.V0 = 0x800F0000u;
        c.V1 = memory.ReadU16(c.V0 - 0x11A2u);
        c.A0 = 0x800F0000u;
        goto L_80022B98;
    L_80022B88:
        c.V1 = 0u;
        c.A0 = 0x800F0000u;
        memory.WriteU32(c.SP + 16u, c.RA);
    L_80022B98:
        c.V0 = 0x800D0000u;
        c.V0 = c.V0 - 0x20A4u;
        // Index×4 selects a word from the table at 0x800CDF5C; index 2, for example, reads base+8.
        // That word goes to func_800234C4 as A1, with A0=0x800EE020 and A2=16.
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = c.A0 - 0x1FE0u;
        c.A1 = memory.ReadU32(c.V1);
        c.A2 = 16u;
        c.RA = 0x80022BACu;
        func_800234C4(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80022BBC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = memory.ReadU32(c.GP + 0x043Cu);
        c.SP = c.SP - 40u;
        memory.WriteU32(c.SP + 32u, c.RA);
        memory.WriteU32(c.SP + 28u, c.S1);
        memory.WriteU32(c.SP + 24u, c.S0);
        // Increments the per-call counter at GP+0x43C; func_80022AE8 resets it to 0.
        c.V0 = c.V0 + 1u;
        memory.WriteU32(c.GP + 0x043Cu, c.V0);
        c.RA = 0x80022BE0u;
        func_8009A9A8(c, m);
        c.V0 = 0x800F0000u;
        // Reads flag halfword 0x800F191C. If bit 4 is set, the mode word at 0x800EEE74 is
        // overwritten with 4 (not ORed), but only if bit 4 is not already in it, and GP+0x438 is
        // loaded with a countdown of 5.
        c.V1 = memory.ReadU16(c.V0 + 0x191Cu);
        c.A0 = c.V0 + 6428u;
        c.V0 = c.V1 & 4u;
        if (c.V0 == 0u) goto L_80022C18;
        c.V0 = 0x800F0000u;
        c.V1 = c.V0 - 0x119Cu;
        c.V0 = memory.ReadU32(c.V1 + 16u);
        c.V0 = c.V0 & 4u;
        if (c.V0 != 0u) goto L_80022CB8;
        c.V0 = 0x800F0000u;
        c.V0 = 4u;
        memory.WriteU32(c.V1 + 16u, c.V0);
        c.V0 = 5u;
        memory.WriteU16(c.GP + 0x0438u, (ushort)c.V0);
        c.V0 = 0x800F0000u;
        goto L_80022CB8;
    L_80022C18:
        c.V0 = c.V1 & 64u;
        if (c.V0 == 0u) goto L_80022C64;
        c.V0 = 0x800F0000u;
        c.V1 = c.V0 - 0x119Cu;
        c.V0 = memory.ReadU32(c.V1 + 16u);
        c.V0 = c.V0 & 64u;
        if (c.V0 != 0u) goto L_80022CB8;
        c.V0 = 0x800F0000u;
        c.V0 = 64u;
        memory.WriteU32(c.V1 + 16u, c.V0);
        goto L_80022CB8;
    L_80022C64:
        c.V0 = 0x800F0000u;
        // With neither bit present, the mode word at 0x800EEE74 (the same word as 0x800EEE64+16)
        // is cleared before func_8009B164 runs.
        memory.WriteU32(c.V0 - 0x118Cu, 0u);
        c.RA = 0x80022C64u;
        func_8009B164(c, m);
    L_80022CB8:
        c.V0 = 0x800F0000u;
        // While bit 0x8000 of 0x800F191C is held, the first call that sees it runs func_80023008,
        // then ORs 0x8000 into 0x800EEE74 and 32 into 0x800EEE24. Later calls skip this because
        // bit 0x8000 is already set.
        c.V0 = memory.ReadU16(c.V0 + 0x191Cu);
        c.V0 = c.V0 & 32768u;
        if (c.V0 == 0u) goto L_80022D04;
        c.V0 = 0x800F0000u;
        c.S0 = c.V0 - 0x119Cu;
        c.V0 = memory.ReadU32(c.S0 + 16u);
        c.V0 = c.V0 & 32768u;
        if (c.V0 != 0u) goto L_80022DAC;
        c.V0 = 0x800F0000u;
        c.RA = 0x80022C9Cu;
        func_80023008(c, m);
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 - 0x11E4u;
        c.V1 = memory.ReadU32(c.S0 + 16u);
        c.A0 = memory.ReadU32(c.V0 + 8u);
        c.V1 = c.V1 | 32768u;
        c.A0 = c.A0 | 32u;
        memory.WriteU32(c.S0 + 16u, c.V1);
        memory.WriteU32(c.V0 + 8u, c.A0);
        goto L_80022DAC;
    L_80022D04:
        c.V0 = (uint)(short)memory.ReadU16(c.GP + 0x0438u);
        c.V1 = memory.ReadU16(c.GP + 0x0438u);
        if (c.V0 == 0u) goto L_80022D6C;
        c.V0 = c.V1 - 1u;
        memory.WriteU16(c.GP + 0x0438u, (ushort)c.V0);
        c.V0 = 0x800F0000u;
        goto L_80022DAC;
    L_80022D6C:
        c.V0 = c.V1 - 1u;
        c.A0 = 0xFFFF0000u;
        c.V1 = 0x800F0000u;
        c.V1 = c.V1 - 0x119Cu;
        c.V0 = memory.ReadU32(c.V1 + 16u);
        // Masks 0xFFFF7FFF and 0xFFFFFFDF remove bit 0x8000 from 0x800EEE74 and bit 32 from
        // 0x800EEE24. This ends the state set above and the state that func_80023058 checks.
        c.A0 = c.A0 | 32767u;
        c.V0 = c.V0 & c.A0;
        memory.WriteU32(c.V1 + 16u, c.V0);
        c.V1 = 0x800F0000u;
        c.V1 = c.V1 - 0x11E4u;
        c.V0 = memory.ReadU32(c.V1 + 8u);
        c.A0 = 0xFFFFFFDFu;
        c.V0 = c.V0 & c.A0;
        memory.WriteU32(c.V1 + 8u, c.V0);
    L_80022DAC:
        c.V0 = 0x800F0000u;
        c.A0 = memory.ReadU32(c.V0 - 0x11DCu);
        c.V0 = c.A0 & 32u;
        // The following checks run only while bit 32 of 0x800EEE24 is set.
        if (c.V0 == 0u) goto L_80022ECC;
        c.V0 = 0x800F0000u;
        c.V1 = memory.ReadU32(c.V0 - 0x119Cu);
        c.V0 = 3u;
        // When the word at 0x800EEE64 is 3, bit 16 zeroes the bytes at 0x800F1920/1921. Otherwise,
        // any bit in 2442, or bit 1 of 0x800EEE4C, leads to func_80023008, and the remaining case
        // runs func_800231C4. Any value other than 3 goes straight to func_80023008.
        if (c.V1 != c.V0) goto L_80022E10;
        c.V0 = c.A0 & 16u;
        if (c.V0 == 0u) goto L_80022E00;
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 + 6428u;
        memory.WriteU8(c.V0 + 4u, 0);
        memory.WriteU8(c.V0 + 5u, 0);
        goto L_80022ECC;
    L_80022E00:
        c.V0 = c.A0 & 2442u;
        if (c.V0 != 0u) goto L_80022E1C;
        c.V0 = 0x800F0000u;
        c.V0 = memory.ReadU32(c.V0 - 0x11B4u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u) goto L_80022E20;
        goto L_80022E1C;
    L_80022E10:
        c.V0 = c.A0 & 16u;
    L_80022E1C:
        c.RA = 0x80022D74u;
        func_80023008(c, m);
        goto L_80022ECC;
    L_80022E20:
        c.RA = 0x80022D84u;
        func_800231C4(c, m);
    L_80022ECC:
        c.V0 = memory.ReadU32(c.GP + 0x05E0u);
        c.V0 = memory.ReadU32(c.V0 + 124u);
        c.V1 = 0x800F0000u;
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 54u);
        c.A0 = memory.ReadU32(c.V1 - 0x11D8u);
        c.V1 = c.V0 & 4095u;
        c.A1 = c.V1 - c.A0;
        c.V0 = c.A1 & 4095u;
        // Both values are treated as positions on a 4096-step circle. A difference of up to 2048
        // steps forward gives a positive step clamped to 75; otherwise the step is negative and
        // clamped to −75.
        c.V0 = (uint)((int)c.V0 < 2049 ? 1 : 0);
        if (c.V0 == 0u) goto L_80022F74;
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        goto L_80022FAC;
    L_80022F74:
        c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
        c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) goto L_80022F98;
        c.V0 = 4096u;
        c.V1 = c.V0 - c.A1;
        goto L_80022FA0;
    L_80022F98:
        c.V1 = c.A0 - c.V1;
    L_80022FA0:
        c.V0 = (uint)((int)c.V1 < 75 ? 1 : 0);
        c.A2 = 0xFFFFFFB5u;
        if (c.V0 == 0u) goto L_80022FE8;
        c.A2 = 0u - c.V1;
        goto L_80022FE8;
    L_80022FAC:
        if (c.V0 == 0u) goto L_80022FBC;
        c.V1 = c.A0 - c.V1;
        c.V0 = 4096u;
        c.V1 = c.V0 - c.V1;
        goto L_80022FD0;
    L_80022FBC:
        c.V1 = c.A1;
    L_80022FD0:
        c.A2 = c.V1;
        c.V0 = (uint)((int)c.A2 < 76 ? 1 : 0);
        if (c.V0 != 0u) goto L_80022FE8;
        c.A2 = 75u;
    L_80022FE8:
        c.A3 = 13u;
        c.V0 = 0x800D0000u;
        c.A1 = c.V0 - 0x2294u;
        c.V0 = 0x800F0000u;
        c.T0 = c.V0 + 6428u;
        c.V1 = 0x800F0000u;
        c.V1 = c.V1 - 0x11E4u;
        c.V0 = memory.ReadU32(c.V1 + 12u);
        c.A0 = c.A1 + 8u;
        // Adds the clamped step and wraps to 0–4095. Continuing the example, 4000 becomes 4075 and
        // 100 becomes 25.
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 & 4095u;
        memory.WriteU32(c.V1 + 12u, c.V0);
    L_80023040:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // If the hold-off halfword at +30 is zero and the record's word at +0 shares a bit with
        // the flag word at 0x800F192C, the counter at +4 is incremented; otherwise it is reset to
        // 0.
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 22u);
        if (c.V0 != 0u) goto L_800230F4;
        c.V0 = memory.ReadU32(c.T0 + 16u);
        c.V1 = memory.ReadU32(c.A1);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_800230F4;
        c.V0 = memory.ReadU32(c.A0 - 4u);
        c.V0 = c.V0 + 1u;
        memory.WriteU32(c.A0 - 4u, c.V0);
        // If the record also matches the word at 0x800F1928, the index at +28 advances modulo 4
        // and the current per-call counter is stored into the slot at +12 plus 4×index.
        c.V0 = memory.ReadU32(c.T0 + 12u);
        c.V1 = memory.ReadU32(c.A1);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_80023100;
        c.V0 = memory.ReadU16(c.A0 + 20u);
        c.V1 = memory.ReadU32(c.GP + 0x043Cu);
        c.V0 = c.V0 + 1u;
        c.V0 = c.V0 & 3u;
        memory.WriteU16(c.A0 + 20u, (ushort)c.V0);
        c.V0 = c.V0 << 2;
        c.V0 = c.A1 + c.V0;
        memory.WriteU32(c.V0 + 12u, c.V1);
        goto L_80023100;
    L_800230F4:
        memory.WriteU32(c.A0 - 4u, 0u);
    L_80023100:
        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 22u);
        c.V1 = memory.ReadU16(c.A0 + 22u);
        // A positive hold-off at +30 is counted down once per call.
        if ((int)c.V0 <= 0) goto L_8002314C;
        c.V0 = c.V1 - 1u;
        memory.WriteU16(c.A0 + 22u, (ushort)c.V0);
        goto L_80023138;
    L_8002314C:
        c.V0 = c.V1 - 1u;
    L_80023138:
        c.V0 = memory.ReadU32(c.T0 + 8u);
        c.V1 = memory.ReadU32(c.A1);
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_8002315C;
        memory.WriteU16(c.A0 + 22u, (ushort)0);
        goto L_80023174;
    L_8002315C:
        c.V0 = memory.ReadU32(c.A0);
        if (c.V0 == 0u) goto L_80023178;
        c.V0 = c.V0 + 1u;
        goto L_8002317C;
    L_80023174:
        c.V0 = 1u;
    L_8002317C:
        memory.WriteU32(c.A0, c.V0);
        goto L_80023184;
    L_80023178:
        c.V0 = c.V0 + 1u;
    L_80023184:
        c.A3 = c.A3 - 1u;
        c.A0 = c.A0 + 32u;
        if ((int)c.A3 < 0) goto L_800231AC;
        c.A1 = c.A1 + 32u;
        goto L_80023040;
    L_800231AC:
        c.A1 = c.A1 + 32u;
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 + 6428u;
        // The following runs only when bit 0x02000000 of 0x800F192C is set and bits 16–23 of
        // 0x800F1928 are nonzero. S0 starts from the halfword at 0x800EEE3E.
        c.V0 = memory.ReadU32(c.A0 + 16u);
        c.V1 = 0x02000000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_80023368;
        c.V0 = 0x800F0000u;
        c.S0 = memory.ReadU16(c.V0 - 0x11C2u);
        c.V1 = memory.ReadU32(c.A0 + 12u);
        c.V0 = 0x00FF0000u;
        c.A0 = c.V1 & c.V0;
        if (c.A0 == 0u) goto L_80023368;
        c.V0 = 0x800D0000u;
        // GP+8 counts consecutive matches against the word table at 0x800CDFEC. A mismatch resets
        // it to 0 without rechecking entry 0. Reaching 10 flips bit 0 of S0 and restarts the
        // count; for example, a count of 9 plus a match of table[9] becomes 10 and triggers the
        // flip.
        c.V1 = (uint)(short)memory.ReadU16(c.GP + 8u);
        c.V0 = c.V0 - 0x2014u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = memory.ReadU32(c.V1);
        c.V1 = memory.ReadU16(c.GP + 8u);
        if (c.A0 != c.V0) goto L_8002328C;
        c.V0 = 0u;
        c.V0 = c.V1 + 1u;
        goto L_80023294;
    L_8002328C:
        c.V0 = 0u;
    L_80023294:
        memory.WriteU16(c.GP + 8u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 10u;
        if (c.V0 != c.V1) goto L_800232B8;
        c.V0 = 0x800D0000u;
        c.S0 = c.S0 ^ 1u;
        memory.WriteU16(c.GP + 8u, (ushort)0);
        goto L_800232C0;
    L_800232B8:
        c.V0 = 0x800D0000u;
    L_800232C0:
        c.V0 = c.V0 - 0x1FECu;
        // A second counter at GP+10 uses the table at 0x800CE014, and reaching 23 flips bits 0 and
        // 1 of S0.
        c.V1 = (uint)(short)memory.ReadU16(c.GP + 10u);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = memory.ReadU32(c.V1);
        c.V1 = memory.ReadU16(c.GP + 10u);
        if (c.A0 != c.V0) goto L_800232F0;
        c.V0 = 0u;
        c.V0 = c.V1 + 1u;
        goto L_800232F8;
    L_800232F0:
        c.V0 = 0u;
    L_800232F8:
        memory.WriteU16(c.GP + 10u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 23u;
        if (c.V0 != c.V1) goto L_8002331C;
        c.V0 = 0x800F0000u;
        c.S0 = c.S0 ^ 3u;
        memory.WriteU16(c.GP + 10u, (ushort)0);
        goto L_80023324;
    L_8002331C:
        c.V0 = 0x800F0000u;
    L_80023324:
        c.S1 = c.V0 - 0x11E4u;
        c.V0 = memory.ReadU16(c.S1 + 34u);
        c.A0 = 54u;
        // Only when S0 differs from the halfword at 0x800EEE3E is func_80066E28 called, with
        // A0=54, A1–A3=0 and 0 at SP+16. The new value is stored only after that call.
        if (c.S0 == c.V0) goto L_80023368;
        c.A1 = 0u;
        c.A2 = c.A1;
        c.A3 = c.A1;
        memory.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x80022FF0u;
        func_80066E28(c, m);
        memory.WriteU16(c.S1 + 34u, (ushort)c.S0);
    L_80023368:
        c.RA = memory.ReadU32(c.SP + 32u);
        c.S1 = memory.ReadU32(c.SP + 28u);
        c.S0 = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80023008(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 0x800F0000u;
        // Passes A0=0x800EDFF8, A1=0 and A2=40 to func_8002348C. That 40-byte block is the 10
        // slots of 4 bytes that func_80023058 fills.
        c.A0 = c.A0 - 0x2008u;
        c.A1 = 0u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A2 = 40u;
        c.RA = 0x80023024u;
        func_8002348C(c, m);
        c.V0 = 0x800F0000u;
        c.V0 = memory.ReadU32(c.V0 - 0x11DCu);
        c.V0 = c.V0 & 32u;
        if (c.V0 == 0u) goto L_800230B8;
        // While bit 32 of 0x800EEE24 is set, the bytes at 0x800F1920 and 0x800F1921 are also
        // zeroed.
        c.V0 = 0x800F0000u;
        c.V0 = c.V0 + 6428u;
        memory.WriteU8(c.V0 + 4u, 0);
        memory.WriteU8(c.V0 + 5u, 0);
    L_800230B8:
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80023058(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 40u;
        memory.WriteU32(c.SP + 24u, c.S2);
        // A0 carries an index with flag bits 0x40 and 0x80, and A1 is an optional input; a nonzero
        // A1 selects the scale calculation below.
        c.S2 = c.A0;
        c.A0 = c.A1;
        c.V0 = 0x800F0000u;
        c.V0 = memory.ReadU32(c.V0 - 0x11DCu);
        c.V1 = 0x800F0000u;
        memory.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.V1 - 0x2008u;
        memory.WriteU32(c.SP + 32u, c.RA);
        memory.WriteU32(c.SP + 20u, c.S1);
        c.V0 = c.V0 & 32u;
        memory.WriteU32(c.SP + 16u, c.S0);
        // Returns without writing unless bit 32 of 0x800EEE24 is set and bit 1 of 0x800EEE4C is
        // clear.
        if (c.V0 == 0u) goto L_80023250;
        c.V0 = 0x800F0000u;
        c.V0 = memory.ReadU32(c.V0 - 0x11B4u);
        c.V0 = c.V0 & 1u;
        if (c.V0 == 0u) goto L_80023098;
        c.V0 = c.S2 & 64u;
        goto L_80023250;
    L_80023098:
        c.V0 = c.S2 & 64u;
        // Flag 0x40 forces the unscaled path by zeroing the optional input.
        if (c.V0 == 0u) goto L_800230A8;
        c.A0 = 0u;
    L_800230A8:
        c.V0 = 0xFFFFFF3Fu;
        c.S2 = c.S2 & c.V0;
        c.S2 = c.S2 - 1u;
        c.A2 = 10u;
        c.V1 = c.S2 << 2;
        c.V0 = 0x800D0000u;
        c.V0 = c.V0 - 0x2098u;
        c.S1 = c.V1 + c.V0;
        // Scans the 10 slots, treating a slot whose byte at +2 is zero as free. If all 10 are
        // occupied, the routine returns without writing.
        c.S0 = c.S3 + 3u;
    L_800230E8:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = memory.ReadU8(c.S0 - 1u);
        if (c.V0 == 0u) goto L_80023120;
        c.A2 = c.A2 - 1u;
        c.S0 = c.S0 + 4u;
        if ((int)c.A2 <= 0) goto L_80023118;
        c.S3 = c.S3 + 4u;
        goto L_800230E8;
    L_80023118:
        c.S3 = c.S3 + 4u;
        goto L_80023250;
    L_80023120:
        if (c.A0 == 0u) goto L_8002319C;
        c.A1 = 0u;
        c.RA = 0x800230F4u;
        func_8005CE3C(c, m);
        c.A0 = c.V0;
        c.RA = 0x800230FCu;
        func_8009B1AC(c, m);
        c.V1 = c.V0 << 1;
        // The result of func_8009B1AC, doubled, becomes a scale of 4096−2r in 1/4096 units,
        // floored at 0. For example, r=1024 gives 2048 (half), and r≥2049 gives 0. With no input
        // the scale is 4096.
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
        if (c.V0 != 0u) goto L_80023190;
        c.V0 = 4096u;
        c.A0 = 0u;
        goto L_800231A8;
    L_80023190:
        c.V0 = 4096u;
        c.A0 = c.V0 - c.V1;
        goto L_800231A8;
    L_8002319C:
        c.A0 = 4096u;
    L_800231A8:
        memory.WriteU8(c.S3, (byte)c.S2);
        c.V0 = memory.ReadU8(c.S1 + 1u);
        long b = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = c.LO;
        c.V0 = (uint)((int)c.V1 >> 12);
        memory.WriteU8(c.S0 - 2u, (byte)c.V0);
        c.V0 = memory.ReadU8(c.S1 + 3u);
        memory.WriteU8(c.S0 - 1u, (byte)c.V0);
        c.V0 = memory.ReadU8(c.S1 + 2u);
        c.V1 = memory.ReadU8(c.S1 + 1u);
        c.V0 = c.V0 - c.V1;
        // The difference between record bytes 2 and 1 is scaled the same way. With bit 4 of record
        // byte 0 set, it is divided by slot byte 2; otherwise it is shifted right by 13. For
        // example, bytes 100/200/20 at scale 4096 give 100/20=5 or 409600>>13=50.
        long e = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.V0 = memory.ReadU8(c.S1);
        c.V0 = c.V0 & 4u;
        c.A0 = c.LO;
        if (c.V0 == 0u) goto L_80023240;
        c.V1 = (uint)((int)c.A0 >> 12);
        c.V0 = memory.ReadU8(c.S0 - 1u);
        if (c.V0 == 0u) goto L_80023234;
        if (c.V1 == 2147483648u && c.V0 == 0xffffffffu) {
            c.LO = 2147483648u;
            c.HI = 0u;
        } else {
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
        }
    L_80023234:
        c.V0 = c.LO;
        memory.WriteU8(c.S0, (byte)c.V0);
        goto L_80023250;
    L_80023240:
        c.V1 = (uint)((int)c.A0 >> 12);
        c.V0 = (uint)((int)c.A0 >> 13);
        memory.WriteU8(c.S0, (byte)c.V0);
    L_80023250:
        c.RA = memory.ReadU32(c.SP + 32u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    }
}
