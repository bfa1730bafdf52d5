/*
 * Two routines work on a shared register context and memory, and both reach their objects through
 * the pointer stored at 0x1F800000+164. func_8007EE5C resets fields of the object at offset 144 of
 * that record. func_8007EED8 fills a stack list of 8-byte id/value entries through func_8006A7D8
 * and picks one entry for each of two objects by a rank byte. It then writes the chosen ids,
 * values and flag bits back into those objects and calls func_800328BC and func_80033F74. Each
 * routine saves the callee-saved registers it changes, and RA, in its own stack frame and restores
 * them before returning.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007EE5C(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        
        c.SP = c.SP - 24;
        c.V0 = (uint)(0x1F800000);
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.A1 = 0;
        // RA must be saved because the call below overwrites it. S0 is saved because it holds the
        // object pointer across that call.
        ram.WriteU32(c.SP + 20, c.RA);
        ram.WriteU32(c.SP + 16, c.S0);
        c.S0 = ram.ReadU32((uint)(c.V0 + 144));
        // Passes address S0+140, value 0 and count 104 to func_8002348C.
        c.A2 = 104U;
        c.A0 = (uint)(c.S0 + 140);
        c.RA = 0x8007EE84U;
        func_8002348C(c, m);
        c.A0 = 0;
        c.A1 = 2048U;
        c.V1 = c.S0;
        while (true) { ZalriVel.Runtime.Interrupts.Poll(c, ram); 
            ram.WriteU16((uint)(c.V1 + 160), (ushort)c.A1);
            ram.WriteU16((uint)(c.V1 + 168), (ushort)c.A1);
            c.A0 = c.A0 + 1;
            c.V0 = (int)c.A0 < 4 ? (uint)(1) : (uint)(0);
            if (c.V0 == 0) {
                break;
            } else {
            c.V1 = c.V1 + 2;
            }
        }
        c.V1 = c.V1 + 2;
        c.V0 = (uint)(0x1F800000);
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        c.V0 = ram.ReadU32((uint)(c.V0 + 128));
        // Sign-extends the halfword, so 0xFFFE is stored as 0xFFFFFFFE at S0+208.
        c.V0 = unchecked((uint)(short)ram.ReadU16((uint)(c.V0 + 66)));
        ram.WriteU32(c.S0 + 208, c.V0);
        c.RA = ram.ReadU32(c.SP + 20);
        c.S0 = ram.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8007EED8(CpuContext c, IMemory m) {
        var ram = (PSMemory)m;
        
        c.SP = c.SP - 152;
        c.V0 = (uint)(0x1F800000);
        c.V0 = ram.ReadU32((uint)(c.V0 + 164));
        // The stack list of 8-byte entries starts at SP+16: a u32 id at +0 and a u32 value at +4.
        // The V0 returned by func_8006A7D8 is then used as the entry count.
        c.A0 = (uint)(c.SP + 16);
        ram.WriteU32(c.SP + 120, c.S0);
        ram.WriteU32(c.SP + 144, c.RA);
        ram.WriteU32(c.SP + 140, c.S5);
        ram.WriteU32(c.SP + 136, c.S4);
        ram.WriteU32(c.SP + 132, c.S3);
        ram.WriteU32(c.SP + 128, c.S2);
        ram.WriteU32(c.SP + 124, c.S1);
        c.S1 = ram.ReadU32((uint)(c.V0 + 116));
        c.V1 = ram.ReadU32((uint)(c.V0 + 8));
        c.S5 = ram.ReadU32((uint)(c.V0 + 144));
        c.S3 = ram.ReadU32((uint)(c.S1 + 96));
        c.S2 = ram.ReadU32((uint)(c.V1 + 76));
        // S0 and S4 each point at a candidate entry. They start at the seed pairs at SP+96 and
        // SP+104, which are built from S1 and S3.
        c.S0 = (uint)(c.SP + 96);
        c.RA = 0x8007EF20U;
        func_8006A7D8(c, m);
        // The seed id is 0 when flag bit 8 at +36 is set or byte +35 is 255; otherwise it is byte
        // +33. Its value always starts at 0.
        ram.WriteU32(c.SP + 100, 0);
        c.V1 = ram.ReadU16((uint)(c.S1 + 36));
        c.V1 = c.V1 & 8;
        if (c.V1 != 0) {
        c.A2 = c.V0;
        } else {
        c.A2 = c.V0;
        c.V1 = ram.ReadU8((uint)(c.S1 + 35));
        c.V0 = 255U;
        if (c.V1 != c.V0) { goto L0; }
        }
        ram.WriteU32(c.SP + 96, 0);
        goto L1;
        L0:
        c.V0 = ram.ReadU8((uint)(c.S1 + 33));
        ram.WriteU32(c.SP + 96, c.V0);
        L1:
        ram.WriteU32(c.SP + 108, 0);
        c.V0 = ram.ReadU16((uint)(c.S3 + 36));
        c.V0 = c.V0 & 8U;
        if (c.V0 != 0) {
        c.S4 = (uint)(c.SP + 104);
        } else {
        c.S4 = (uint)(c.SP + 104);
        c.V1 = ram.ReadU8((uint)(c.S3 + 35));
        c.V0 = 255U;
        if (c.V1 != c.V0) { goto L2; }
        }
        ram.WriteU32(c.SP + 104, 0);
        goto L3;
        L2:
        c.V0 = ram.ReadU8((uint)(c.S3 + 33));
        ram.WriteU32(c.SP + 104, c.V0);
        L3:
        if (c.A2 == 0UL) {
        c.A1 = 0;
        } else {
        c.A1 = 0;
        c.V0 = (uint)(0x800E0000U);
        c.T4 = (uint)(c.V0 - 7904);
        c.T3 = 10U;
        c.T2 = 4U;
        c.T1 = 8U;
        c.T0 = 9U;
        c.A3 = 7U;
        c.A0 = (uint)(c.SP + 16);
        while (true) { ZalriVel.Runtime.Interrupts.Poll(c, ram); 
            // The table byte at 0x800E0000-7904+id sorts each entry. With bit 1 set, the entry
            // competes for S4; with it clear, it competes for S0.
            c.V1 = ram.ReadU32(c.A0);
            c.V0 = (uint)(c.V1 + c.T4);
            c.V0 = ram.ReadU8(c.V0);
            c.V0 = c.V0 & 1;
            if (c.V0 != 0) {
            c.V0 = ram.ReadU32(c.SP + 104);
            // An entry whose id matches the seed lends its value to the seed, so the seed carries
            // that value if it is kept.
            if (c.V0 == c.V1) {
                c.V0 = ram.ReadU32((uint)(c.A0 + 4));
                ram.WriteU32(c.SP + 108, c.V0);
            }
            // Rank is byte 3 of the record that the pointer table at S2 holds for an id, at
            // S2+id*4. A strictly higher rank replaces the candidate, so on ties the earlier entry
            // wins.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S2;
            c.V0 = ram.ReadU32(c.S4);
            c.V1 = ram.ReadU32(c.V1);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.V0 = ram.ReadU32(c.V0);
            c.V1 = ram.ReadU8((uint)(c.V1 + 3));
            c.V0 = ram.ReadU8((uint)(c.V0 + 3));
            c.V0 = c.V0 < c.V1 ? 1U : 0;
            if (c.V0 != 0) {
                c.S4 = c.A0;
            }
            } else {
            // If the new id and the current S0 id are both in the set {10,4,8,9,7}, the entry
            // replaces S0 without any rank check.
            if (c.V1 == c.T3 || c.V1 == c.T2 || c.V1 == c.T1 || c.V1 == c.T0 || c.V1 == c.A3) {
                c.V0 = ram.ReadU32(c.S0);
                if (c.V0 == c.T3 || c.V0 == c.T2 || c.V0 == c.T1 || c.V0 == c.T0 || c.V0 == c.A3) { goto L4; }
            }
            c.V0 = ram.ReadU32(c.SP + 96);
            if (c.V0 == c.V1) {
                c.V0 = ram.ReadU32((uint)(c.A0 + 4));
                ram.WriteU32(c.SP + 100, c.V0);
            }
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S2;
            c.V0 = ram.ReadU32(c.S0);
            c.V1 = ram.ReadU32(c.V1);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S2;
            c.V0 = ram.ReadU32(c.V0);
            c.V1 = ram.ReadU8((uint)(c.V1 + 3));
            c.V0 = ram.ReadU8((uint)(c.V0 + 3));
            c.V0 = c.V0 < c.V1 ? 1U : 0;
            if (c.V0 == 0) { goto L5; }
            L4:
            c.S0 = c.A0;
            }
            L5:
            c.A1 = c.A1 + 1;
            // The comparison is unsigned, so the loop ends after exactly A2 entries.
            c.V0 = c.A1 < c.A2 ? 1U : 0;
            if (c.V0 == 0) {
                break;
            } else {
            c.A0 = c.A0 + 8;
            }
        }
        c.A0 = c.A0 + 8;
        }
        c.V0 = ram.ReadU16((uint)(c.S1 + 36));
        // 65503 clears bit 0x20 on both objects before it is set again below.
        c.V0 = c.V0 & 65503;
        ram.WriteU16((uint)(c.S1 + 36), (ushort)c.V0);
        c.V0 = ram.ReadU16((uint)(c.S3 + 36));
        c.V0 = c.V0 & 65503;
        ram.WriteU16((uint)(c.S3 + 36), (ushort)c.V0);
        c.V0 = (uint)(0x800E0000U);
        c.V1 = ram.ReadU32(c.S0);
        c.V0 = (uint)(c.V0 - 7904);
        c.V0 = c.V1 + c.V0;
        c.V0 = ram.ReadU8(c.V0);
        c.V0 = c.V0 & 4;
        // The ranks are compared only when table bit 4 is set for the S0 id. If S4's rank is
        // lower, S1 gets bit 0x20, S3's words at +88 and +92 are passed to func_8002348C with 0
        // and 4, the three words at S5+144 are zeroed, and S3 keeps its id.
        if (c.V0 == 0) {
        c.V1 = c.V1 << 2;
        } else {
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S2;
        c.V0 = ram.ReadU32(c.S4);
        c.V1 = ram.ReadU32(c.V1);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = ram.ReadU32(c.V0);
        c.V1 = ram.ReadU8((uint)(c.V1 + 3));
        c.V0 = ram.ReadU8((uint)(c.V0 + 3));
        c.V0 = c.V0 < c.V1 ? 1U : 0;
        if (c.V0 == 0) {
            c.A0 = c.S3 + 88;
        } else {
        c.A0 = c.S3 + 88;
        c.A1 = 0;
        c.V0 = ram.ReadU16((uint)(c.S1 + 36));
        c.A2 = 4U;
        c.V0 = c.V0 | 32;
        ram.WriteU16((uint)(c.S1 + 36), (ushort)c.V0);
        c.RA = 0x8007F180U;
        func_8002348C(c, m);
        c.A0 = c.S3 + 92;
        c.A1 = 0;
        c.A2 = 4U;
        c.RA = 0x8007F190U;
        func_8002348C(c, m);
        ram.WriteU32((uint)(c.S5 + 144), 0);
        ram.WriteU32((uint)(c.S5 + 148), 0);
        ram.WriteU32((uint)(c.S5 + 152), 0);
        goto L6;
        }
        }
        c.V1 = ram.ReadU32(c.S4);
        // An S4 id of 0 marks S1 with bit 0x20. A nonzero id equal to S3's current id writes 255
        // to S3+35, but only if S3's flag bit 8 is set.
        if (c.V1 == 0) {
        c.V0 = ram.ReadU16((uint)(c.S1 + 36));
        c.V0 = c.V0 | 32;
        ram.WriteU16((uint)(c.S1 + 36), (ushort)c.V0);
        } else {
        c.V0 = ram.ReadU8((uint)(c.S3 + 33));
        if (c.V0 == c.V1) {
            c.V0 = ram.ReadU16((uint)(c.S3 + 36));
            c.V0 = c.V0 & 8;
            if (c.V0 == 0) {
            c.V0 = 255;
            } else {
            c.V0 = 255;
            ram.WriteU8((uint)(c.S3 + 35), (byte)c.V0);
            }
        }
        }
        // Only the low byte of the id and the low halfword of the value are stored, and the value
        // is stored only when it is nonzero.
        c.V0 = ram.ReadU8(c.S4);
        ram.WriteU8((uint)(c.S3 + 33), (byte)c.V0);
        c.V0 = ram.ReadU32((uint)(c.S4 + 4));
        if (c.V0 == 0) {
        c.V1 = (uint)(0x800E0000U);
        goto L7;
        }
        c.V1 = (uint)(0x800E0000U);
        c.V0 = ram.ReadU16((uint)(c.S4 + 4));
        ram.WriteU16((uint)(c.S3 + 38), (ushort)c.V0);
        L6:
        c.V1 = (uint)(0x800E0000U);
        L7:
        c.V0 = ram.ReadU32(c.S0);
        c.V1 = (uint)(c.V1 - 7904);
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU8(c.V0);
        c.V0 = c.V0 & 8;
        // Table bit 8 on either chosen id zeroes the three words at S5+144.
        if (c.V0 == 0) {
        c.V0 = ram.ReadU32(c.S4);
        c.V0 = c.V0 + c.V1;
        c.V0 = ram.ReadU8(c.V0);
        c.V0 = c.V0 & 8;
        if (c.V0 == 0) {
            goto L8;
        }
        }
        ram.WriteU32((uint)(c.S5 + 144), 0);
        ram.WriteU32((uint)(c.S5 + 148), 0);
        ram.WriteU32((uint)(c.S5 + 152), 0);
        L8:
        c.V0 = ram.ReadU32(c.S0);
        // If S0 ends on id 0 while S4 does not, S3 gets bit 0x20 and S1 takes S0's zero id
        // directly.
        if (c.V0 == 0) {
        c.V0 = ram.ReadU32(c.S4);
        if (c.V0 != 0) {
            c.V0 = ram.ReadU16((uint)(c.S3 + 36));
            c.V0 = c.V0 | 32;
            ram.WriteU16((uint)(c.S3 + 36), (ushort)c.V0);
            goto L11;
        }
        }
        c.V0 = ram.ReadU8((uint)(c.S1 + 33));
        c.V1 = ram.ReadU32(c.S0);
        if (c.V0 == c.V1) {
        c.V0 = (uint)(c.SP + 96);
        c.V0 = ram.ReadU16((uint)(c.S1 + 36));
        c.V0 = c.V0 & 8;
        if (c.V0 != 0) {
            c.V0 = 255;
            goto L9;
        }
        c.V0 = 255;
        c.V0 = (uint)(c.SP + 96);
        } else {
        c.V0 = (uint)(c.SP + 96);
        }
        // When S0 still points at its seed, byte +35 is left alone. The unsigned test id-21<2 is
        // true only for ids 21 and 22; for example, id 5 wraps to a large value and fails.
        if (c.S0 == c.V0) {
        c.V0 = c.V1 - 21;
        goto L10;
        }
        c.V0 = c.V1 - 21;
        c.V0 = c.V0 < 2 ? 1U : 0;
        if (c.V0 == 0) {
        c.V0 = 255;
        goto L10;
        }
        c.V0 = 255;
        L9:
        ram.WriteU8((uint)(c.S1 + 35), (byte)c.V0);
        L10:
        c.V0 = ram.ReadU32(c.S0);
        // A zero S0 id falls back to S4's entry, so S1 copies S3's choice.
        if (c.V0 == 0) {
        c.S0 = c.S4;
        }
        L11:
        c.V0 = ram.ReadU8(c.S0);
        ram.WriteU8((uint)(c.S1 + 33), (byte)c.V0);
        c.V0 = ram.ReadU32((uint)(c.S0 + 4));
        if (c.V0 != 0) {
        c.V0 = ram.ReadU16((uint)(c.S0 + 4));
        ram.WriteU16((uint)(c.S1 + 38), (ushort)c.V0);
        }
        c.RA = 0x8007F320U;
        func_800328BC(c, m);
        // The byte 2 at SP+112 and the address S5+144 are the two arguments passed to
        // func_80033F74.
        c.V0 = 2U;
        c.A0 = (uint)(c.SP + 112);
        c.A1 = (uint)(c.S5 + 144);
        ram.WriteU8(c.SP + 112, (byte)c.V0);
        c.RA = 0x8007F334U;
        func_80033F74(c, m);
        c.RA = ram.ReadU32(c.SP + 144);
        c.S5 = ram.ReadU32(c.SP + 140);
        c.S4 = ram.ReadU32(c.SP + 136);
        c.S3 = ram.ReadU32(c.SP + 132);
        c.S2 = ram.ReadU32(c.SP + 128);
        c.S1 = ram.ReadU32(c.SP + 124);
        c.S0 = ram.ReadU32(c.SP + 120);
        c.SP = c.SP + 152;
    }
}
