/*
 * Updates the object found through the pointer at 0x1F8000A4 and its field 0x90, driving it from
 * the linked objects at its fields 0x11C and 0x120. When field 0x11C is non-zero, two 12-bit
 * wrapped values are built from halfword differences, forced into ranges, eased toward, and packed
 * into three-halfword stack vectors that go with the shared buffer at 0x1F800060 to helper
 * routines. Three position words are then eased or snapped, and a clamped value derived from their
 * squared distance is written into the block at 0x800F39C4 and the 0x11C object. Later, state
 * words decide whether offsets 0x4C through 0x68 are copied or computed, whether six bytes of the
 * field 0x14 object are raised, and which final calls run. RA, S2, S1 and S0 are saved in a
 * 0x90-byte stack frame and restored before return.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007F358(CpuContext c, IMemory m) {
            // The IMemory argument is cast to PSMemory, so passing any other implementation throws
            // an InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // 528482304 equals 0x1F800000. The word at offset 164 (0xA4) of that block is the base
            // pointer used throughout, and the base's field 0x90 becomes S2.
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            // Opens a 0x90-byte frame. The top four words hold RA, S2, S1 and S0 until the
            // epilogue, offsets 0x10 to 0x5F hold temporaries and the fifth-argument slot, and
            // 0x60 onward is a stack buffer passed to helpers.
            c.SP = c.SP - 0x90;
            mem.WriteU32(c.SP + 0x8C, c.RA);
            mem.WriteU32(c.SP + 0x88, c.S2);
            mem.WriteU32(c.SP + 0x84, c.S1);
            mem.WriteU32(c.SP + 0x80, c.S0);
            // Every field offset below is relative to S2, which sits in a callee-saved register so
            // it survives the helper calls.
            c.S2 = mem.ReadU32(c.V1 + 0x90);
            c.V0 = mem.ReadU32(c.S2 + 0x11C);
            // A zero at field 0x11C skips the whole tracking block. Both paths still load V0 with
            // 0x800F0000 because the code after the block reads relative to it.
            if (c.V0 == 0u) {
                c.V0 = 0x800F0000u;
            } else {
                c.V0 = 0x800F0000u;
                c.V0 = mem.ReadU32(c.V1 + 0x80);
                // First wrapped value: 0x1000 minus (halfword 0x124, minus halfword 0x40 of the
                // object at base+0x80, minus word 0x90), masked to 12 bits, then offset by 0x800
                // and masked again. A difference of 0 therefore lands on 0x800.
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x124);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x40);
                c.A0 = mem.ReadU32(c.S2 + 0x90);
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 - c.A0;
                c.V0 = 0x1000u;
                c.V0 = c.V0 - c.V1;
                c.S0 = c.V0 & 0xFFF;
                c.V0 = c.S0 + 0x800u;
                c.S0 = c.V0 & 0xFFF;
                // Unsigned range test: subtracting 0x4E0 makes anything below 0x4E0 wrap to a huge
                // value, so one compare against 0x578 accepts exactly 0x4E0 through 0xA57.
                c.V0 = c.S0 - 0x4E0u;
                c.V0 = (uint)(c.V0 < 0x578u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.S0;
                } else {
                    // Out-of-range values go to func_8005C708 with the value and the bounds 0x4E0
                    // and 0xA58. RA is loaded with a fixed return value before this and every
                    // other call.
                    c.A0 = c.S0;
                    c.A1 = 0x4E0u;
                    c.A2 = 0xA58u;
                    c.RA = 0x8007F3D4u;
                    func_8005C708(c, m);
                    // Only the low 16 bits of the helper's result are kept as S0.
                    c.S0 = c.V0 & 0xFFFF;
                }
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU32(c.V0 + 0xA4u);
                c.V1 = mem.ReadU32(c.V0 + 0x80);
                // The second wrapped value is built the same way from halfword 0x126, halfword
                // 0x42 of the base+0x80 object and word 0x94, without the 0x1000 subtraction. It
                // is accepted from 0x2EC through 0xD13 (0x2EC plus 0xA28, exclusive).
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x126);
                c.V1 = (uint)(short)mem.ReadU16(c.V1 + 0x42);
                c.A0 = mem.ReadU32(c.S2 + 0x94);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 - c.A0;
                c.T0 = c.V0 & 0xFFF;
                c.V0 = c.T0 + 0x800u;
                c.T0 = c.V0 & 0xFFF;
                c.V0 = c.T0 - 0x2EC;
                c.V0 = (uint)(c.V0 < 0xA28u ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V1 = 0x5D9F0000u;
                } else {
                    c.V1 = 0x5D9F0000u;
                    // Out of range, func_8005C6CC(0x2EC, value) is called. The next three steps
                    // take the absolute value of its result using a sign mask, xor and subtract; a
                    // result below 0x200 picks 0x2EC, otherwise 0xD14.
                    c.A0 = 0x2EC;
                    c.A1 = c.T0;
                    c.RA = 0x8007F424u;
                    func_8005C6CC(c, m);
                    c.A3 = c.V0;
                    c.V1 = (uint)((int)c.A3 >> 31);
                    c.V0 = c.A3 ^ c.V1;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 < 0x200 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.T0 = 0xD14;
                    } else {
                        c.T0 = 0xD14;
                        c.T0 = 0x2EC;
                    }
                    c.V1 = 0x5D9F0000u;
                }
                // The first value is eased halfway: stored halfword 0x13C is re-centred by +0x800,
                // then moved by (target - current + 1) >> 1. Example: stored 0 gives 0x800; with
                // target 0x900 the step is 0x80, giving 0x880.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x13C);
                c.V1 = c.V1 | 0x7391;
                c.V0 = c.V0 + 0x800u;
                c.A3 = c.V0 & 0xFFF;
                c.V0 = c.S0 - c.A3;
                c.V0 = c.V0 + 1u;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.A3 = c.A3 + c.V0;
                c.V0 = c.A3 - 0x4E0u;
                // (eased value - 0x4E0) << 12 is multiplied by a fixed constant. Only HI is used,
                // shifted right 9 and corrected by subtracting the sign bit, which scales by a
                // fixed ratio truncated toward zero. The quotient is then multiplied by 5.
                c.V0 = c.V0 << 12;
                long prodA = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prodA;
                c.HI = (uint)(prodA >> 32);
                c.A2 = 0x64D30000u;
                c.A2 = c.A2 | 0x19FF;
                c.A1 = c.A3 - 0x800;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.T1 = c.HI;
                c.V1 = (uint)((int)c.T1 >> 9);
                c.A3 = c.V1 - c.V0;
                c.A0 = c.A3 << 2;
                // The second value eases a quarter of the way, with step (target - current + 3) >>
                // 2. Example: current 0x800 and target 0x900 give a step of 0x103 >> 2 = 0x40, so
                // the new value is 0x840.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x13E);
                c.A0 = c.A0 + c.A3;
                c.V0 = c.V0 + 0x800u;
                c.A3 = c.V0 & 0xFFF;
                c.V0 = c.T0 - c.A3;
                c.V0 = c.V0 + 3u;
                c.V0 = (uint)((int)c.V0 >> 2);
                c.A3 = c.A3 + c.V0;
                c.V1 = c.A3 - 0x2EC;
                c.V1 = c.V1 << 12;
                long prodB = (long)(int)c.V1 * (long)(int)c.A2;
                c.LO = (uint)prodB;
                c.HI = (uint)(prodB >> 32);
                // Eased values are written back minus 0x800, so fields 0x13C and 0x13E hold values
                // centred on zero and are re-centred on the next call.
                mem.WriteU16(c.S2 + 0x13C, (ushort) c.A1);
                // Halfword 0x144 gets A0 (five times the quotient) times 15, then times 16, then
                // >> 12. That is 1200/4096 of the quotient, minus 0x2BC.
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 4;
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.V0 - 0x2BC;
                mem.WriteU16(c.S2 + 0x144, (ushort) c.V0);
                c.V0 = c.A3 - 0x800;
                c.A0 = (uint)(short)mem.ReadU16(c.S2 + 0x13C);
                // The second product is reduced the same way, with a shift of 10 instead of 9.
                c.V1 = (uint)((int)c.V1 >> 31);
                mem.WriteU16(c.S2 + 0x13E, (ushort) c.V0);
                c.T1 = c.HI;
                c.V0 = (uint)((int)c.T1 >> 10);
                c.A3 = c.V0 - c.V1;
                // The shift-subtract chain multiplies the quotient by 15, 120, 119, 476, 475 and
                // finally 1900 before >> 12. Halfword 0x146 receives that result minus 0x3B6.
                c.V0 = c.A3 << 4;
                c.V0 = c.V0 - c.A3;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 - c.A3;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A3;
                c.V0 = c.V0 << 2;
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.V0 - 0x3B6;
                // The freshly written 0x13C is re-read signed, and only when it is positive are
                // 0x13C and 0x144 changed. Each is multiplied by the second halfword of the 4-byte
                // table entry at 0x800E11E0 indexed by the low 12 bits of the 0x146 value, then
                // shifted right 12.
                if ((int)c.A0 <= 0) {
                    mem.WriteU16(c.S2 + 0x146, (ushort) c.V0);
                } else {
                    mem.WriteU16(c.S2 + 0x146, (ushort) c.V0);
                    c.V1 = 0x800E0000u;
                    c.V1 = c.V1 + 0x11E0;
                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.A3 = (uint)(short)mem.ReadU16(c.V0 + 0x2);
                    long prodC = (long)(int)c.A0 * (long)(int)c.A3;
                    c.LO = (uint)prodC;
                    c.HI = (uint)(prodC >> 32);
                    c.T0 = c.LO;
                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x144);
                    long prodD = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)prodD;
                    c.HI = (uint)(prodD >> 32);
                    c.V0 = (uint)((int)c.T0 >> 12);
                    mem.WriteU16(c.S2 + 0x13C, (ushort) c.V0);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    mem.WriteU16(c.S2 + 0x144, (ushort) c.V0);
                }
                // Vector (0x13C - 0xA00, 0x13E, negated 0x98) is built at SP+0x18 and passed with
                // the 0x1F800060 buffer to func_800A7C4C. func_800A4CFC is then called on the
                // 0x11C object, first with S2+0xFC and then with the buffer.
                c.A0 = c.SP + 0x18;
                c.V0 = mem.ReadU16(c.S2 + 0x13C);
                c.S0 = 0x1F800000u;
                c.V0 = c.V0 - 0xA00;
                mem.WriteU16(c.SP + 0x18, (ushort) c.V0);
                c.V0 = mem.ReadU16(c.S2 + 0x13E);
                c.S0 = c.S0 + 0x60;
                mem.WriteU16(c.SP + 0x1A, (ushort) c.V0);
                c.V0 = mem.ReadU16(c.S2 + 0x98);
                c.A1 = c.S0;
                c.V0 = 0u - c.V0;
                mem.WriteU16(c.SP + 0x1C, (ushort) c.V0);
                c.RA = 0x8007F59Cu;
                func_800A7C4C(c, m);
                c.S1 = c.S2 + 0xFC;
                c.A0 = mem.ReadU32(c.S2 + 0x11C);
                c.A1 = c.S1;
                c.RA = 0x8007F5ACu;
                func_800A4CFC(c, m);
                c.A0 = mem.ReadU32(c.S2 + 0x11C);
                c.A1 = c.S0;
                c.RA = 0x8007F5B8u;
                func_800A4CFC(c, m);
                // The same three calls repeat for the object at 0x120, using (0x144 - 0xA00,
                // 0x146, negated 0x98). The buffer is rebuilt first because the earlier calls
                // received it.
                c.V0 = mem.ReadU16(c.S2 + 0x144);
                c.V0 = c.V0 - 0xA00;
                mem.WriteU16(c.SP + 0x18, (ushort) c.V0);
                c.V0 = mem.ReadU16(c.S2 + 0x146);
                c.A0 = c.SP + 0x18;
                mem.WriteU16(c.SP + 0x1A, (ushort) c.V0);
                c.V0 = mem.ReadU16(c.S2 + 0x98);
                c.A1 = c.S0;
                c.V0 = 0u - c.V0;
                mem.WriteU16(c.SP + 0x1C, (ushort) c.V0);
                c.RA = 0x8007F5E8u;
                func_800A7C4C(c, m);
                c.A0 = mem.ReadU32(c.S2 + 0x120);
                c.A1 = c.S1;
                c.RA = 0x8007F5F4u;
                func_800A4CFC(c, m);
                c.A0 = mem.ReadU32(c.S2 + 0x120);
                c.A1 = c.S0;
                c.RA = 0x8007F600u;
                func_800A4CFC(c, m);
                // Halfwords 4, 0xA and 0x10 of the 0x120 object are each scaled by 11/4096 (times
                // 3, times 4, minus once, >> 12) and kept at SP+0x30..0x38; for example 0x1000
                // becomes 11. Adding them to the object's words 0x14, 0x18 and 0x1C gives targets
                // at SP+0x40..0x48.
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x4);
                c.V1 = c.V0 << 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 - c.V0;
                c.V1 = (uint)((int)c.V1 >> 12);
                mem.WriteU32(c.SP + 0x30, c.V1);
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0xA);
                c.A1 = c.V0 << 1;
                c.A1 = c.A1 + c.V0;
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 - c.V0;
                c.A1 = (uint)((int)c.A1 >> 12);
                mem.WriteU32(c.SP + 0x34, c.A1);
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x10);
                c.A0 = c.V0 << 1;
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 << 2;
                c.A0 = c.A0 - c.V0;
                c.A0 = (uint)((int)c.A0 >> 12);
                mem.WriteU32(c.SP + 0x38, c.A0);
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU32(c.V0 + 0x14);
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.SP + 0x40, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V1 = mem.ReadU32(c.V0 + 0x18);
                c.V1 = c.V1 + c.A1;
                mem.WriteU32(c.SP + 0x44, c.V1);
                c.V0 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU32(c.V0 + 0x1C);
                c.V0 = c.V0 + c.A0;
                mem.WriteU32(c.SP + 0x48, c.V0);
                // Word 0x130 eases halfway toward the target at SP+0x44, but the smaller of the
                // eased value and the target is stored. It therefore drops to a lower target at
                // once and rises in halves. Example: 100 toward 200 stores 150; 200 toward 100
                // eases to 150 but stores 100.
                c.V0 = mem.ReadU32(c.S2 + 0x130);
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 + 1u;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.V1 = c.V0 + c.V1;
                mem.WriteU32(c.S2 + 0x130, c.V1);
                c.A0 = mem.ReadU32(c.SP + 0x44);
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.A0 = c.V1;
                }
                // Mask 2 of word 0x674 in the object pointed to from GP+0x568 selects the mode.
                // When set, words 0x12C and 0x134 ease halfway toward SP+0x40 and SP+0x48 with the
                // same rounding; when clear, they snap to those targets.
                c.V0 = mem.ReadU32(c.GP + 0x568);
                mem.WriteU32(c.S2 + 0x130, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 0x674);
                c.V0 = c.V0 & 2u;
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU32(c.SP + 0x40);
                    c.V1 = mem.ReadU32(c.S2 + 0x12C);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 1u;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S2 + 0x12C, c.V1);
                    c.V0 = mem.ReadU32(c.SP + 0x48);
                    c.V1 = mem.ReadU32(c.S2 + 0x134);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 1u;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V1 = c.V1 + c.V0;
                    mem.WriteU32(c.S2 + 0x134, c.V1);
                } else {
                    c.V0 = mem.ReadU32(c.SP + 0x40);
                    mem.WriteU32(c.S2 + 0x12C, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 0x48);
                    mem.WriteU32(c.S2 + 0x134, c.V0);
                }
                // SP+0x50..0x54 receives the low halves of the eased positions minus the 0x120
                // object's positions. SP+0x58..0x5C receives (first table halfword, 0, second
                // table halfword), with the entry picked by halfword 0x42 of the base+0x80 object
                // plus 0x13E, masked to 12 bits. Both vectors go to func_800B2B68.
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU16(c.S2 + 0x12C);
                c.V1 = mem.ReadU16(c.V1 + 0x14);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 0x50, (ushort) c.V0);
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU16(c.S2 + 0x130);
                c.V1 = mem.ReadU16(c.V1 + 0x18);
                c.A1 = 0x800E0000u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 0x52, (ushort) c.V0);
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU16(c.S2 + 0x134);
                c.V1 = mem.ReadU16(c.V1 + 0x1C);
                c.A0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.A0 + 0xA4);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 0x54, (ushort) c.V0);
                c.V0 = mem.ReadU32(c.A0 + 0x80);
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x13E);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x42);
                c.A1 = c.A1 + 0x11E0;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 0xFFF;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = mem.ReadU16(c.V0);
                mem.WriteU16(c.SP + 0x5A, (ushort) 0);
                mem.WriteU16(c.SP + 0x58, (ushort) c.V0);
                c.V0 = mem.ReadU32(c.A0 + 0x80);
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x13E);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x42);
                c.A0 = c.SP + 0x50;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 0xFFF;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A1;
                c.V0 = mem.ReadU16(c.V0 + 0x2);
                c.A1 = c.SP + 0x58;
                mem.WriteU16(c.SP + 0x5C, (ushort) c.V0);
                c.RA = 0x8007F814u;
                func_800B2B68(c, m);
                // The V0 result is stored at SP+0x18, negated when the middle difference at
                // SP+0x52 is positive. Together with SP+0x1A = halfword 0x42 + 0x13E and SP+0x1C =
                // 0, it forms the vector passed to func_800A7C4C with the 0x120 object pointer.
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x52);
                if ((int)c.V1 <= 0) {
                    mem.WriteU16(c.SP + 0x18, (ushort) c.V0);
                } else {
                    mem.WriteU16(c.SP + 0x18, (ushort) c.V0);
                    c.V0 = 0u - c.V0;
                    mem.WriteU16(c.SP + 0x18, (ushort) c.V0);
                }
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU32(c.V0 + 0xA4);
                c.V0 = mem.ReadU32(c.V0 + 0x80);
                c.V1 = mem.ReadU16(c.S2 + 0x13E);
                c.V0 = mem.ReadU16(c.V0 + 0x42);
                mem.WriteU16(c.SP + 0x1C, (ushort) 0);
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.SP + 0x1A, (ushort) c.V0);
                c.A1 = mem.ReadU32(c.S2 + 0x120);
                c.A0 = c.SP + 0x18;
                c.RA = 0x8007F85Cu;
                func_800A7C4C(c, m);
                // The fixed vector (0, 0, 0x800) goes to func_800A7C4C with the stack buffer at
                // SP+0x60. That buffer is then passed to func_800A4CFC with the 0x120 object.
                c.A0 = c.SP + 0x18;
                c.S0 = c.SP + 0x60;
                c.A1 = c.S0;
                c.V0 = 0x800u;
                mem.WriteU16(c.SP + 0x18, (ushort) 0);
                mem.WriteU16(c.SP + 0x1A, (ushort) 0);
                mem.WriteU16(c.SP + 0x1C, (ushort) c.V0);
                c.RA = 0x8007F87Cu;
                func_800A7C4C(c, m);
                c.A0 = mem.ReadU32(c.S2 + 0x120);
                c.A1 = c.S0;
                c.RA = 0x8007F888u;
                func_800A4CFC(c, m);
                // Differences between the eased positions and the 0x120 object's words 0x14, 0x18
                // and 0x1C are stored at SP+0x20..0x28. The low 32 bits of their squares are
                // summed into A0 for func_8009B1AC.
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU32(c.S2 + 0x12C);
                c.V1 = mem.ReadU32(c.V1 + 0x14);
                c.V0 = c.V0 - c.V1;
                long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareX;
                c.HI = (uint)(squareX >> 32);
                mem.WriteU32(c.SP + 0x20, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V0 = mem.ReadU32(c.S2 + 0x130);
                c.V1 = mem.ReadU32(c.V1 + 0x18);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long squareY = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareY;
                c.HI = (uint)(squareY >> 32);
                mem.WriteU32(c.SP + 0x24, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 0x120);
                c.V1 = mem.ReadU32(c.V1 + 0x1C);
                c.V0 = mem.ReadU32(c.S2 + 0x134);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long squareZ = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)squareZ;
                c.HI = (uint)(squareZ >> 32);
                mem.WriteU32(c.SP + 0x28, c.V0);
                c.A0 = c.A1 + c.A0;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.RA = 0x8007F8F8u;
                func_8009B1AC(c, m);
                // The result << 12 is multiplied by a fixed constant, and HI >> 1 minus the sign
                // bit gives a truncating scale by a fixed ratio.
                c.V1 = 0x2E8B0000u;
                c.V1 = c.V1 | 0xA2E9;
                c.V0 = c.V0 << 12;
                long prodE = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)prodE;
                c.HI = (uint)(prodE >> 32);
                c.A0 = 0xFFFFFDA8u;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.V1 = c.HI;
                c.V1 = (uint)((int)c.V1 >> 1);
                c.S1 = c.V1 - c.V0;
                // Signed clamp: values below 0xFFFFFDA8 (-600) become -600, and values of 0x7DA8
                // or more become 0x7DA7. S1 keeps the clamped value.
                c.V0 = (uint)((int)c.S1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.A0 = c.S1;
                }
                c.S1 = c.A0;
                c.V0 = (uint)((int)c.S1 < 0x7DA8 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = 0x7DA7;
                } else {
                    c.V1 = 0x7DA7;
                    c.V1 = c.S1;
                }
                c.S1 = c.V1;
                // After func_800A45E8 is called with the 0x120 object and the 0x1F800060 buffer,
                // three halfwords of the block at 0x800F39C4 are derived from S1. Offset 0 gets
                // 0x1190 - (S1 >> 4), offset 8 gets 0x1000 - (S1 >> 5), and offset 0x10 gets S1 +
                // 0x258. Example: S1 = 0x200 gives 0x1170, 0xFF0 and 0x458.
                c.S0 = 0x1F800000u;
                c.S0 = c.S0 + 0x60;
                c.A0 = mem.ReadU32(c.S2 + 0x120);
                c.A1 = c.S0;
                c.RA = 0x8007F958u;
                func_800A45E8(c, m);
                c.A2 = 0x800F0000u;
                c.A0 = c.A2 + 0x39C4;
                c.A1 = c.S0;
                c.V1 = (uint)((int)c.S1 >> 4);
                c.V0 = 0x1190;
                c.V0 = c.V0 - c.V1;
                c.V1 = (uint)((int)c.S1 >> 5);
                mem.WriteU16(c.A2 + 0x39C4, (ushort) c.V0);
                c.V0 = 0x1000u;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.A0 + 0x8, (ushort) c.V0);
                c.V0 = c.S1 + 0x258;
                mem.WriteU16(c.A0 + 0x10, (ushort) c.V0);
                // The block goes to func_800A4F4C with the buffer. func_800A45E8 is then called
                // with its arguments swapped: buffer first, 0x120 object second.
                c.RA = 0x8007F990u;
                func_800A4F4C(c, m);
                c.A1 = mem.ReadU32(c.S2 + 0x120);
                c.A0 = c.S0;
                c.RA = 0x8007F99Cu;
                func_800A45E8(c, m);
                // The 0x11C object's words 0x14, 0x18 and 0x1C become the eased positions minus
                // the scaled offsets at SP+0x30..0x38.
                c.V0 = mem.ReadU32(c.S2 + 0x12C);
                c.V1 = mem.ReadU32(c.SP + 0x30);
                c.A0 = mem.ReadU32(c.S2 + 0x11C);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.A0 + 0x14, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 0x130);
                c.V1 = mem.ReadU32(c.SP + 0x34);
                c.A0 = mem.ReadU32(c.S2 + 0x11C);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.A0 + 0x18, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 0x134);
                c.V1 = mem.ReadU32(c.SP + 0x38);
                c.A0 = mem.ReadU32(c.S2 + 0x11C);
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.A0 + 0x1C, c.V0);
                c.V0 = 0x800F0000u;
            }
            // V0 holds 0x800F0000 on both paths, so this reads the word at 0x800EEE2C. When it
            // equals 0x11 and word 0x14C is non-zero, address 0x800132A4 is run through the
            // dispatcher.
            c.V1 = mem.ReadU32(c.V0 - 0x11D4);
            c.V0 = 0x11u;
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.S2 + 0x14C);
                if (c.V0 != 0u) {
                    c.RA = 0x8007FA04u;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800132A4u);
                }
            }
            // When the first word is 0x10, the 0x11C object's words 0..0xC and halfword 0x10 are
            // copied to 0x4C..0x5C. The buffer at 0x1F800060 is then reset, with words 0 and 8 and
            // halfword 0x10 set to 0x1000 and words 4 and 0xC set to 0.
            c.V1 = mem.ReadU32(c.S2);
            c.V0 = 0x10u;
            if (c.V1 == c.V0) {
                c.A0 = c.S2 + 0x4C;
                c.V0 = mem.ReadU32(c.S2 + 0x11C);
                c.V1 = mem.ReadU32(c.S2 + 0x11C);
                c.V0 = mem.ReadU32(c.V0);
                mem.WriteU32(c.S2 + 0x4C, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x4);
                mem.WriteU32(c.S2 + 0x50, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x8);
                c.A0 = 0x200u;
                mem.WriteU32(c.S2 + 0x54, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0xC);
                c.V1 = 0x1F800000u;
                mem.WriteU32(c.S2 + 0x58, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 0x11C);
                c.S0 = c.V1 + 0x60;
                c.V0 = mem.ReadU16(c.V0 + 0x10);
                c.A1 = c.S0;
                mem.WriteU16(c.S2 + 0x5C, (ushort) c.V0);
                c.V0 = 0x1000u;
                mem.WriteU32(c.V1 + 0x60, c.V0);
                mem.WriteU32(c.S0 + 0x4, 0u);
                mem.WriteU32(c.S0 + 0x8, c.V0);
                mem.WriteU32(c.S0 + 0xC, 0u);
                mem.WriteU16(c.S0 + 0x10, (ushort) c.V0);
                // func_800B29C8(0x200, buffer) runs before func_800A4CFC(S2+0x4C, buffer), and
                // only then are the 0x11C object's words 0x14..0x1C copied to 0x60..0x68.
                c.RA = 0x8007FAA8u;
                func_800B29C8(c, m);
                c.A0 = c.S2 + 0x4C;
                c.A1 = c.S0;
                c.RA = 0x8007FAB4u;
                func_800A4CFC(c, m);
                c.V0 = mem.ReadU32(c.S2 + 0x11C);
                c.V1 = mem.ReadU32(c.S2 + 0x11C);
                c.V0 = mem.ReadU32(c.V0 + 0x14);
                mem.WriteU32(c.S2 + 0x60, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x18);
                mem.WriteU32(c.S2 + 0x64, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0x1C);
                mem.WriteU32(c.S2 + 0x68, c.V0);
            } else {
                // func_8004B820 receives S2+0x4C, S2+0x6C, the base pointer, and word 0x60 of the
                // object at base+0x74. Its fifth argument, 8, goes in the stack slot at SP+0x10.
                c.A0 = c.S2 + 0x4C;
                c.A2 = 0x1F800000u;
                c.A2 = mem.ReadU32(c.A2 + 0xA4);
                c.V1 = mem.ReadU32(c.A2 + 0x74);
                c.V0 = 0x8u;
                mem.WriteU32(c.SP + 0x10, c.V0);
                c.A3 = mem.ReadU32(c.V1 + 0x60);
                c.A1 = c.S2 + 0x6C;
                c.RA = 0x8007FA38u;
                func_8004B820(c, m);
            }
            // The field 0x14 object is touched only when non-null. A pointer is fetched through
            // base+0x74, then +8, then +0x14; when the byte addressed by base+0x84 is zero, that
            // object's words 0x10 and 0x14 are copied in.
            c.A1 = mem.ReadU32(c.S2 + 0x14);
            if (c.A1 != 0u) {
                c.V1 = 0x1F800000u;
                c.V1 = mem.ReadU32(c.V1 + 0xA4);
                c.V0 = mem.ReadU32(c.V1 + 0x74);
                c.V0 = mem.ReadU32(c.V0 + 0x8);
                c.V1 = mem.ReadU32(c.V1 + 0x84);
                c.V0 = mem.ReadU32(c.V0 + 0x14);
                c.V1 = mem.ReadU8(c.V1);
                c.A0 = mem.ReadU32(c.V0);
                if (c.V1 == 0u) {
                    c.V0 = mem.ReadU32(c.A0 + 0x10);
                    mem.WriteU32(c.A1 + 0x10, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU32(c.A0 + 0x14);
                    mem.WriteU32(c.V1 + 0x14, c.V0);
                }
                // Word 0x65C of the GP+0x568 object raises the bytes only when it exceeds 0x10000.
                // The excess is shifted right 9 and capped at 0x60; for example 0x13000 gives
                // 0x3000 >> 9 = 24.
                c.V0 = mem.ReadU32(c.GP + 0x568);
                c.V1 = mem.ReadU32(c.V0 + 0x65C);
                c.A0 = 0x10000u;
                c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 - c.A0;
                } else {
                    c.V0 = c.V1 - c.A0;
                    c.A0 = (uint)((int)c.V0 >> 9);
                    c.V0 = (uint)((int)c.A0 < 0x61 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V1 = 0x800E0000u;
                    } else {
                        c.V1 = 0x800E0000u;
                        c.A0 = 0x60;
                    }
                    // The word at 0x800EEE1C, masked to its low three bits and multiplied by 0x400
                    // bytes, selects a table halfword. Shifting left 16 then arithmetic right 23
                    // sign-extends it and divides by 128; for example 0x0400 gives 8, so an excess
                    // of 24 yields A2 = 16.
                    c.V0 = 0x800F0000u;
                    c.V1 = c.V1 + 0x11E0;
                    c.V0 = mem.ReadU32(c.V0 - 0x11E4);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = c.V0 << 10;
                    c.V0 = c.V0 & 0x1C00;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU16(c.V0);
                    c.V1 = mem.ReadU8(c.A1 + 0x10);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 23);
                    // Bytes 0x10, 0x11, 0x12, 0x14, 0x15 and 0x16 each get A2 added, and sums of
                    // 0x100 or more are stored as 0xFF; for example 250 plus 16 gives 0xFF. Byte
                    // 0x13 is skipped, and the field 0x14 pointer is re-read before each byte.
                    c.A2 = c.A0 - c.V0;
                    c.V1 = c.V1 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A3 = 0xFF;
                    } else {
                        c.A3 = 0xFF;
                        c.A3 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x10, (byte) c.A3);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU8(c.A1 + 0x11);
                    c.V1 = c.V0 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0xFF;
                    } else {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x11, (byte) c.A0);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU8(c.A1 + 0x12);
                    c.V1 = c.V0 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0xFF;
                    } else {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x12, (byte) c.A0);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU8(c.A1 + 0x14);
                    c.V1 = c.V0 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0xFF;
                    } else {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x14, (byte) c.A0);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU8(c.A1 + 0x15);
                    c.V1 = c.V0 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0xFF;
                    } else {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x15, (byte) c.A0);
                    c.A1 = mem.ReadU32(c.S2 + 0x14);
                    c.V0 = mem.ReadU8(c.A1 + 0x16);
                    c.V1 = c.V0 + c.A2;
                    c.V0 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 0xFF;
                    } else {
                        c.A0 = 0xFF;
                        c.A0 = c.V1;
                    }
                    mem.WriteU8(c.A1 + 0x16, (byte) c.A0);
                }
            }
            // func_8008112C runs only when word 0x530 of the GP+0x568 object equals the base
            // pointer at 0x1F8000A4.
            c.V0 = mem.ReadU32(c.GP + 0x568);
            c.V1 = 0x1F800000u;
            c.V1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = mem.ReadU32(c.V0 + 0x530);
            if (c.V1 == c.V0) {
                c.RA = 0x8007FCA0u;
                func_8008112C(c, m);
            }
            // func_80081F94 runs unconditionally with S2+0x150. Then RA, S2, S1 and S0 are
            // restored from the frame and the 0x90 bytes are released.
            c.A0 = c.S2 + 0x150;
            c.RA = 0x8007FCA8u;
            func_80081F94(c, m);
            c.RA = mem.ReadU32(c.SP + 0x8C);
            c.S2 = mem.ReadU32(c.SP + 0x88);
            c.S1 = mem.ReadU32(c.SP + 0x84);
            c.S0 = mem.ReadU32(c.SP + 0x80);
            c.SP = c.SP + 0x90;
        }
    }
}
