/*
 * Drives one timed object held in the global slot at GP+0x5A0. func_8004E9F0 fills it through a
 * per-index function table and divides two halfword targets from a fixed record by the step count
 * at +0xC to get two per-step values. func_8004EAB8 advances it once per call behind a
 * FadeWidenPatch pre-hook: it ramps two 16.16 values up or down while the count runs, then arms a
 * two-step trailing counter that finally sets flag bit 0x4. func_8004E974 polls the slot, steps
 * the object, and once bit 0x4 is set releases it through func_8004EC8C and returns 1 in V0.
 * func_8004ECE0 builds a 0x22C-byte block with two 32-entry arrays and a start value and delta
 * over 60 steps chosen by a six-way jump table, and func_8004EDBC to func_8004EDF0 repeat those
 * case tails inside its stack frame.
 */
using Recompiled;
namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004E974(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Loads the active object pointer from the global slot. A null slot means nothing is
            // running, so the method returns 0 in V0 without calling anything.
            c.A0 = mem.ReadU32((uint)(c.GP + 0x5A0ul));
            // Uses a 24-byte frame and saves RA, because the nested calls overwrite it.
            c.SP = (uint)(c.SP + 0xFFFFFFE8ul);
            mem.WriteU32((uint)(c.SP + 0x10ul), c.RA);
            if ((c.A0) == 0) { goto L_8004E9E0; }
            // A0 still holds the object, so it is advanced by one step before its state bit is
            // checked.
            c.RA = 0x8004E98Cu;
            func_8004EAB8(c, m);
            // Reloaded from the slot rather than reused from A0, since the call may change A0.
            c.V0 = mem.ReadU32((uint)(c.GP + 0x5A0ul));
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x0ul));
            // Bit 0x4 is set by the update once the trailing +0x14 countdown reaches zero. Until
            // then the result is 0 and the object stays in the slot.
            c.V0 = c.V0 & 0x4u;
            if ((c.V0) == 0) { goto L_8004E9C8; }
            // Clears bit 0x80 in the word at offset 8 of a fixed record, writing it back only when
            // that bit was set.
            c.V0 = 0x800F0000u;
            c.A0 = c.V0 - 0x11E4u;
            c.V1 = mem.ReadU32((uint)(c.A0 + 0x8ul));
            c.V0 = c.V1 & 0x80u;
            if ((c.V0) == 0) { c.V0 = 0xFFFFFF7Fu; goto L_8004E9B0; }
            c.V0 = 0xFFFFFF7Fu;
            c.V0 = c.V1 & c.V0;
            mem.WriteU32((uint)(c.A0 + 0x8ul), c.V0);
            L_8004E9B0:
            c.RA = 0x8004E9D0u;
            // Releases the object and empties the slot. The 1 returned in V0 tells the caller that
            // the sequence finished during this call.
            func_8004EC8C(c, m);
            mem.WriteU32((uint)(c.GP + 0x5A0ul), 0x0u);
            c.V0 = 0x1u;
            goto L_8004E9E8;
            L_8004E9C8:
            c.V0 = 0x800F0000u;
            L_8004E9E0:
            c.V0 = 0x0u;
            L_8004E9E8:
            c.RA = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x18ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004E9F0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A0 is a table index kept in S0, A1 a parameter kept in S1, and A2 extra flag bits
            // kept in S2. All three are callee-saved registers, so they survive the table call.
            c.SP = (uint)(c.SP + 0xFFFFFFE0ul);
            mem.WriteU32((uint)(c.SP + 0x10ul), c.S0);
            c.S0 = c.A0;
            mem.WriteU32((uint)(c.SP + 0x14ul), c.S1);
            c.S1 = c.A1;
            // Function table of 4-byte entries indexed by A0. A zero entry skips the call and
            // reuses whatever object the slot already holds.
            c.V1 = 0x800E0000u;
            c.V1 = c.V1 - 0x7D64u;
            c.V0 = (c.S0 << 2);
            c.V0 = (uint)(c.V0 + c.V1);
            mem.WriteU32((uint)(c.SP + 0x1Cul), c.RA);
            mem.WriteU32((uint)(c.SP + 0x18ul), c.S2);
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x0ul));
            c.S2 = c.A2;
            if ((c.V0) == 0) { goto L_8004EA38; }
            // The table function receives the A1 parameter, and its V0 result becomes the active
            // object in GP+0x5A0.
            c.A0 = c.S1;
            c.RA = 0x8004EA34u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            mem.WriteU32((uint)(c.GP + 0x5A0ul), c.V0);
            L_8004EA38:
            c.V0 = c.S2 | 0x1u;
            c.A0 = mem.ReadU32((uint)(c.GP + 0x5A0ul));
            c.V1 = 0x800F0000u;
            // Offset 0xC must already hold the step count, set by the table function or earlier.
            // It is copied to +0x10 as the ramp total.
            c.A1 = mem.ReadU32((uint)(c.A0 + 0xCul));
            c.V1 = c.V1 - 0x11B4u;
            mem.WriteU32((uint)(c.A0 + 0x0ul), c.V0);
            // +0x20 points at the object's own payload starting at +0x24, the same layout that
            // func_8004ECE0 builds.
            c.V0 = c.A0 + 0x24u;
            mem.WriteU32((uint)(c.A0 + 0x4ul), c.S0);
            mem.WriteU32((uint)(c.A0 + 0x8ul), c.S1);
            // +0x14 starts at 0, so the trailing countdown stays inactive until the running phase
            // ends.
            mem.WriteU32((uint)(c.A0 + 0x14ul), 0x0u);
            mem.WriteU32((uint)(c.A0 + 0x20ul), c.V0);
            mem.WriteU32((uint)(c.A0 + 0x10ul), c.A1);
            // The target halfword at offset 4 of a fixed record is shifted left 16 so the quotient
            // keeps 16 fraction bits. For example, 0x40 with a count of 16 gives 0x400000 / 16 =
            // 0x40000, stored at +0x18.
            c.V0 = mem.ReadU16((uint)(c.V1 + 0x4ul));
            c.V0 = (c.V0 << 16);
            // Mirrors MIPS DIV. A zero count skips the division and stores whatever LO already
            // held, and 0x80000000 / -1 yields 0x80000000 instead of the overflow a C# int
            // division would throw.
            if ((c.A1) == 0) { goto L_8004EAA0; }
            if (c.V0 != 0x80000000ul) { goto L_8004EA88; }
            if (c.A1 != 0xFFFFFFFFul) { goto L_8004EA88; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EAA0; }
            L_8004EA88:
            c.LO = (uint)((int)c.V0 / (int)c.A1);
            c.HI = (uint)((int)c.V0 % (int)c.A1);
            L_8004EAA0:
            c.V0 = c.LO;
            mem.WriteU32((uint)(c.A0 + 0x18ul), c.V0);
            // Same computation for the second target at offset 8 of the record, stored as the
            // per-step value at +0x1C.
            c.V0 = mem.ReadU16((uint)(c.V1 + 0x8ul));
            c.V1 = mem.ReadU32((uint)(c.A0 + 0x10ul));
            c.V0 = (c.V0 << 16);
            if ((c.V1) == 0) { goto L_8004EAB0; }
            if (c.V0 != 0x80000000ul) { goto L_8004EAA8; }
            if (c.V1 != 0xFFFFFFFFul) { goto L_8004EAA8; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EAB0; }
            L_8004EAA8:
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)c.V1);
            L_8004EAB0:
            c.V0 = c.LO;
            mem.WriteU32((uint)(c.A0 + 0x1Cul), c.V0);
            // Runs the first update step at once, with A0 still holding the object.
            c.RA = 0x8004EAA0u;
            func_8004EAB8(c, m);
            c.RA = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x20ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EAB8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Runs the FadeWidenPatch pre-hook first. A false result skips both the update and the
            // end hook.
            if (!ZalriVel.Runtime.Context.PreHook.Run(FadeWidenPatch.BeginFadeUpdate, c, m)) {
                return;
            }
            func_8004EAB8_Impl(c, m);
            // The end hook runs only when the update itself ran.
            FadeWidenPatch.EndFadeUpdate(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EAB8_Impl(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A0 is the object, kept in S0 across the calls below within a 0x20-byte frame.
            c.SP = (uint)(c.SP + 0xFFFFFFE0ul);
            mem.WriteU32((uint)(c.SP + 0x10ul), c.S0);
            c.S0 = c.A0;
            mem.WriteU32((uint)(c.SP + 0x18ul), c.RA);
            mem.WriteU32((uint)(c.SP + 0x14ul), c.S1);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x0ul));
            // If bit 0 is set, this is the running phase, and the per-index function from the
            // second table (4-byte entries indexed by +4) is called. If bit 0 is clear, the
            // trailing counter at +0x14 counts down instead.
            c.V0 = c.V0 & 0x1u;
            if ((c.V0) == 0) { c.V0 = 0x800E0000u; goto L_8004E9E4; }
            c.V0 = 0x800E0000u;
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x4ul));
            c.V0 = c.V0 - 0x7D50u;
            c.V1 = (c.V1 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = mem.ReadU32((uint)(c.V1 + 0x0ul));
            c.RA = 0x8004EB00u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            goto L_8004EA20;
            L_8004E9E4:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x14ul));
            if ((c.V0) != 0) { goto L_8004EA00; }
            c.V0 = c.V0 - 0x1u;
            goto L_8004EA20;
            L_8004EA00:
            c.V0 = c.V0 - 0x1u;
            if ((c.V0) != 0) { goto L_8004EA14; }
            mem.WriteU32((uint)(c.S0 + 0x14ul), c.V0);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x0ul));
            c.V0 = c.V0 | 0x4u;
            { mem.WriteU32((uint)(c.S0 + 0x0ul), c.V0); goto L_8004EA20; }
            L_8004EA14:
            mem.WriteU32((uint)(c.S0 + 0x14ul), c.V0);
            L_8004EA20:
            c.S1 = mem.ReadU32((uint)(c.S0 + 0xCul));
            if ((c.S1) != 0) { goto L_8004EA30; }
            c.V0 = c.S1 - 0x1u;
            goto L_8004EBA0;
            L_8004EA30:
            c.V0 = c.S1 - 0x1u;
            // The count has just reached zero, so the running phase ends. +0x14 is armed with 2,
            // which means bit 0x4 appears two updates later: 2 becomes 1, then 1 becomes 0 and
            // sets the bit.
            if ((c.V0) != 0) { goto L_8004EA44; }
            mem.WriteU32((uint)(c.S0 + 0xCul), c.V0);
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x0ul));
            c.V1 = 0x2u;
            mem.WriteU32((uint)(c.S0 + 0x14ul), c.V1);
            c.V0 = c.V0 | c.V1;
            mem.WriteU32((uint)(c.S0 + 0x0ul), c.V0);
            // The flags are written twice. The final word is the old flags with bit 1 set and bit
            // 0 cleared.
            c.V1 = c.V0;
            c.V0 = 0xFFFFFFFEu;
            c.V0 = c.V1 & c.V0;
            c.V1 = c.V1 & 0x20u;
            // With bit 0x20 set, func_8009BEE8 is also called once, at the end of the running
            // phase.
            if ((c.V1) != 0) { goto L_8004EA8C; }
            { mem.WriteU32((uint)(c.S0 + 0x0ul), c.V0); goto L_8004EA9C; }
            L_8004EA8C:
            mem.WriteU32((uint)(c.S0 + 0x0ul), c.V0);
            c.RA = 0x8004EB7Cu;
            func_8009BEE8(c, m);
            goto L_8004EA9C;
            L_8004EA44:
            mem.WriteU32((uint)(c.S0 + 0xCul), c.V0);
            L_8004EA9C:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x4ul));
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x8ul));
            if ((c.V0) != 0) { c.V0 = 0x1u; goto L_8004EABC; }
            c.V0 = 0x1u;
            c.V0 = 0x800E0000u;
            c.V0 = c.V0 - 0x7D3Cu;
            c.V0 = (uint)(c.V1 + c.V0);
            c.V1 = (uint)(sbyte)mem.ReadU8((uint)(c.V0 + 0x0ul));
            c.V0 = 0x1u;
            L_8004EABC:
            if ((c.V1) == (c.V0)) { goto L_8004EB3C; }
            if ((c.V1) == 0) { c.V0 = 0x3u; goto L_8004EAEC; }
            c.V0 = 0x3u;
            if ((c.V1) == (c.V0)) { c.V0 = 0x5u; goto L_8004EAEC; }
            c.V0 = 0x5u;
            if ((c.V1) == (c.V0)) { c.A1 = 0x0u; goto L_8004EB3C; }
            c.A1 = 0x0u;
            c.A0 = c.A1;
            goto L_8004EB94;
            L_8004EAEC:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0xCul));
            if ((c.V0) != 0) { c.V0 = 0x800F0000u; goto L_8004EB0C; }
            c.V0 = 0x800F0000u;
            c.V0 = c.V0 - 0x11B4u;
            c.V1 = mem.ReadU16((uint)(c.V0 + 0x4ul));
            c.V0 = mem.ReadU16((uint)(c.V0 + 0x8ul));
            c.A1 = (c.V1 << 16);
            c.A0 = (c.V0 << 16);
            goto L_8004EB94;
            L_8004EB0C:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x10ul));
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x18ul));
            c.V0 = c.V0 - c.S1;
            { long result = (long)((long)((int)c.V0) * (long)((int)c.V1)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A1 = c.LO;
            c.V1 = mem.ReadU32((uint)(c.S0 + 0x1Cul));
            { long result = (long)((long)((int)c.V0) * (long)((int)c.V1)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A0 = c.LO;
            goto L_8004EB94;
            L_8004EB3C:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0xCul));
            if ((c.V0) == 0) { c.A1 = 0x0u; goto L_8004EB50; }
            c.A1 = 0x0u;
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x18ul));
            { long result = (long)((long)((int)c.S1) * (long)((int)c.V0)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A1 = c.LO;
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x1Cul));
            { long result = (long)((long)((int)c.S1) * (long)((int)c.V0)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A0 = c.LO;
            goto L_8004EB94;
            L_8004EB50:
            c.A0 = c.A1;
            L_8004EB94:
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x0ul));
            c.V0 = c.V0 & 0x8u;
            if ((c.V0) == 0) { c.V0 = (uint)((int)c.A1 >> 0x10); goto L_8004EBA0; }
            c.V0 = (uint)((int)c.A1 >> 0x10);
            mem.WriteU16((uint)(c.GP + 0x650ul), (ushort)c.V0);
            c.A0 = (uint)((int)c.A0 >> 0x10);
            c.RA = 0x8004EC78u;
            func_8006DBD8(c, m);
            L_8004EBA0:
            c.RA = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x20ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EC34(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Runs the ramp-down product and output tail of func_8004EAB8_Impl on registers the
            // caller has already set: S0 the object, S1 the count, and V0 the step from +0x18. It
            // expects a 0x20-byte frame holding RA, S1 and S0 at the same offsets, and pops that
            // frame on exit.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            { long result = (long)((long)((int)c.S1) * (long)((int)c.V0)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A1 = c.LO;
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x1Cul));
            { long result = (long)((long)((int)c.S1) * (long)((int)c.V0)); c.HI = (uint)(result >> 32); c.LO = (uint)(result & 0xffffffff); }
            c.A0 = c.LO;
            // Same bit 0x8 gate and GP+0x650 write as the update.
            c.V0 = mem.ReadU32((uint)(c.S0 + 0x0ul));
            c.V0 = c.V0 & 0x8u;
            if ((c.V0) == 0) { c.V0 = (uint)((int)c.A1 >> 0x10); goto L_8004ECC4; }
            c.V0 = (uint)((int)c.A1 >> 0x10);
            mem.WriteU16((uint)(c.GP + 0x650ul), (ushort)c.V0);
            c.A0 = (uint)((int)c.A0 >> 0x10);
            c.RA = 0x8004EC78u;
            func_8006DBD8(c, m);
            L_8004ECC4:
            c.RA = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x20ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EC8C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A null slot means there is nothing to release, and only the frame is handled.
            c.A0 = mem.ReadU32((uint)(c.GP + 0x5A0ul));
            c.SP = (uint)(c.SP + 0xFFFFFFE8ul);
            mem.WriteU32((uint)(c.SP + 0x10ul), c.RA);
            if ((c.A0) == 0) { goto L_8004ECD8; }
            c.V1 = mem.ReadU32((uint)(c.A0 + 0x4ul));
            c.V0 = 0x3u;
            // Objects with index 3 first pass the word at offset 0x18 of their payload, reached
            // through +0x20, to func_8006820C with A1 = 1.
            if ((c.V1) != (c.V0)) { goto L_8004ECC8; }
            c.V0 = mem.ReadU32((uint)(c.A0 + 0x20ul));
            c.A0 = mem.ReadU32((uint)(c.V0 + 0x18ul));
            c.A1 = 0x1u;
            c.RA = 0x8004ECC0u;
            func_8006820C(c, m);
            L_8004ECC8:
            c.A0 = mem.ReadU32((uint)(c.GP + 0x5A0ul));
            c.RA = 0x8004ECCCu;
            func_800A42B4(c, m);
            // Clearing the slot makes later calls to func_8004E974 and this method return without
            // touching the object.
            mem.WriteU32((uint)(c.GP + 0x5A0ul), 0x0u);
            L_8004ECD8:
            c.RA = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x18ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004ECE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            // A0 is a case number kept in S4. The 0x28-byte frame saves RA and S0-S4, and
            // func_8004EDBC to func_8004EDF0 restore from the same layout.
            c.SP = (uint)(c.SP + 0xFFFFFFD8ul);
            mem.WriteU32((uint)(c.SP + 0x20ul), c.S4);
            c.S4 = c.A0;
            // Requests a 0x22C-byte block from func_800A403C with A1 = 0. The returned block
            // becomes S2, and its payload at +0x24 becomes S1.
            c.A0 = 0x22Cu;
            c.A1 = 0x0u;
            mem.WriteU32((uint)(c.SP + 0x24ul), c.RA);
            mem.WriteU32((uint)(c.SP + 0x1Cul), c.S3);
            mem.WriteU32((uint)(c.SP + 0x18ul), c.S2);
            mem.WriteU32((uint)(c.SP + 0x14ul), c.S1);
            mem.WriteU32((uint)(c.SP + 0x10ul), c.S0);
            c.RA = 0x8004ED0Cu;
            func_800A403C(c, m);
            c.S3 = 0x0u;
            c.S2 = c.V0;
            c.V0 = c.S2 + 0x24u;
            c.S1 = c.V0;
            c.S0 = c.S1;
            // +0x20 points at the payload, and the payload's first two words, the start value and
            // the per-step delta, begin at 0.
            mem.WriteU32((uint)(c.S2 + 0x20ul), c.S1);
            mem.WriteU32((uint)(c.S2 + 0x24ul), 0x0u);
            mem.WriteU32((uint)(c.S1 + 0x4ul), 0x0u);
            L_8004ED74:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x8004ED34u;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            // Takes a C-style remainder by 8, where negative values add 7 before the shift so the
            // division truncates toward zero, then adds 8. For example, 21 gives 5 + 8 = 13 and -3
            // gives -3 + 8 = 5, so entries fall in 1..15.
            if ((int)(c.V1) >= 0) { goto L_8004ED94; }
            c.V0 = (uint)((int)c.V0 >> 0x3);
            c.V0 = c.V1 + 0x7u;
            L_8004ED94:
            c.V0 = (uint)((int)c.V0 >> 0x3);
            c.V0 = (c.V0 << 3);
            c.V0 = c.V1 - c.V0;
            c.V0 = c.V0 + 0x8u;
            mem.WriteU32((uint)(c.S0 + 0x8ul), c.V0);
            c.RA = 0x8004ED5Cu;
            func_800A43B8(c, m);
            c.V1 = c.V0;
            // Same with 128: the remainder plus 128 falls in 1..255.
            if ((int)(c.V1) >= 0) { goto L_8004EDDC; }
            c.V0 = (uint)((int)c.V0 >> 0x7);
            c.V0 = c.V1 + 0x7Fu;
            L_8004EDDC:
            c.V0 = (uint)((int)c.V0 >> 0x7);
            c.V0 = (c.V0 << 7);
            c.V0 = c.V1 - c.V0;
            c.V0 = c.V0 + 0x80u;
            mem.WriteU32((uint)(c.S0 + 0x88ul), c.V0);
            c.S3 = c.S3 + 0x1u;
            // S3 counts 0..31, so the loop ends after 32 passes.
            c.V0 = ((int)c.S3 < 32) ? 1u : 0;
            if ((c.V0) == 0) { goto L_8004EDF4; }
            c.S0 = c.S0 + 0x4u;
            goto L_8004ED74;
            L_8004EDF4:
            c.S0 = c.S0 + 0x4u;
            // Case numbers of 6 or more skip the table and go straight to the delta computation,
            // with end value 0x1A00000 and whatever +0xC already holds.
            c.V0 = (c.S4 < 6u) ? 1u : 0;
            c.A0 = 0x1A00000u;
            if ((c.V0) == 0) { goto L_8004EDF0; }
            // Jump table of six addresses indexed by S4. Each known address maps to a local case,
            // and an unknown one is handed to the dispatcher, with the method returning from
            // there.
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 0x5BC4u;
            c.V1 = (c.S4 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = mem.ReadU32((uint)(c.V1 + 0x0ul));
            uint jmptarget = c.V0;
            if (jmptarget <= 0x8004EDD8) {
                if (jmptarget == 0x8004EDBC) goto L_8004EE84;
                if (jmptarget == 0x8004EDC8) goto L_8004EE88;
                if (jmptarget == 0x8004EDD8) goto L_8004EE9C;
            }
            else {
                if (jmptarget == 0x8004EDE4) goto L_8004EED0;
                if (jmptarget == 0x8004EDF0) goto L_8004EED8;
                if (jmptarget == 0x8004EDF4) goto L_8004EEE0;
            }
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
            // Cases as start → end in A0: 0 → 0x1A00000, 0 → 0xC00000, 0x1A00000 → 0, 0x1A00000 →
            // 0xC00000, 0xC00000 → 0, and 0xC00000 → 0x1A00000. The start value is written to
            // payload+0.
            L_8004EE84:
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S1 + 0x0ul), 0x0u);
            goto switch_end_0;
            L_8004EE88:
            c.A0 = 0xC00000u;
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S1 + 0x0ul), 0x0u);
            goto switch_end_0;
            L_8004EE9C:
            c.A0 = 0x0u;
            c.V0 = 0x1A00000u;
            goto L_8004EEE4;
            L_8004EED0:
            c.A0 = 0xC00000u;
            c.V0 = 0x1A00000u;
            goto L_8004EEE4;
            L_8004EED8:
            c.A0 = 0x0u;
            L_8004EEE0:
            c.V0 = 0xC00000u;
            L_8004EEE4:
            mem.WriteU32((uint)(c.S1 + 0x0ul), c.V0);
            c.V0 = 0x3Cu;
            switch_end_0:
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            L_8004EDF0:
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EF24; }
            if (c.V1 != 0x80000000ul) { goto L_8004EF0C; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EF0C; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EF24; }
            L_8004EF0C:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EF24:
            c.V1 = c.LO;
            // Returns the block in V0 and pops the frame.
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EDBC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Case tail with start 0 and the end value taken from the incoming A0. It needs the
            // caller's S1 (payload) and S2 (block) and func_8004ECE0's 0x28-byte frame, which it
            // pops.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S1 + 0x0ul), 0x0u);
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EE00; }
            if (c.V1 != 0x80000000ul) { goto L_8004EDE8; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EDE8; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EE00; }
            L_8004EDE8:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EE00:
            c.V1 = c.LO;
            // Returns the block in V0, the same as func_8004ECE0.
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EDC8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Case tail with start 0, end 0xC00000 and count 60, so the delta is 209715. It has
            // the same frame and register needs as func_8004EDBC.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A0 = 0xC00000u;
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S1 + 0x0ul), 0x0u);
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EE30; }
            if (c.V1 != 0x80000000ul) { goto L_8004EE18; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EE18; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EE30; }
            L_8004EE18:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EE30:
            c.V1 = c.LO;
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EDD8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Case tail with start 0x1A00000 and end 0. The delta is -27262976 / 60, truncated to
            // -454382.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A0 = 0x0u;
            c.V0 = 0x1A00000u;
            mem.WriteU32((uint)(c.S1 + 0x0ul), c.V0);
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EE64; }
            if (c.V1 != 0x80000000ul) { goto L_8004EE4C; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EE4C; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EE64; }
            L_8004EE4C:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EE64:
            c.V1 = c.LO;
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EDE4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Case tail with start 0x1A00000 and end 0xC00000. The delta is -14680064 / 60,
            // truncated to -244667.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A0 = 0xC00000u;
            c.V0 = 0x1A00000u;
            mem.WriteU32((uint)(c.S1 + 0x0ul), c.V0);
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EE98; }
            if (c.V1 != 0x80000000ul) { goto L_8004EE80; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EE80; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EE98; }
            L_8004EE80:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EE98:
            c.V1 = c.LO;
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8004EDF0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // Case tail with start 0xC00000 and end 0. The delta is -12582912 / 60, truncated to
            // -209715.
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A0 = 0x0u;
            c.V0 = 0xC00000u;
            mem.WriteU32((uint)(c.S1 + 0x0ul), c.V0);
            c.V0 = 0x3Cu;
            mem.WriteU32((uint)(c.S2 + 0xCul), c.V0);
            c.V1 = mem.ReadU32((uint)(c.S1 + 0x0ul));
            c.V0 = mem.ReadU32((uint)(c.S2 + 0xCul));
            c.V1 = c.A0 - c.V1;
            if ((c.V0) == 0) { goto L_8004EECC; }
            if (c.V1 != 0x80000000ul) { goto L_8004EEB4; }
            if (c.V0 != 0xFFFFFFFFul) { goto L_8004EEB4; }
            { c.LO = 0x80000000u; c.HI = 0x0u; goto L_8004EECC; }
            L_8004EEB4:
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
            L_8004EECC:
            c.V1 = c.LO;
            c.V0 = c.S2;
            mem.WriteU32((uint)(c.S1 + 0x4ul), c.V1);
            c.RA = mem.ReadU32((uint)(c.SP + 0x24ul));
            c.S4 = mem.ReadU32((uint)(c.SP + 0x20ul));
            c.S3 = mem.ReadU32((uint)(c.SP + 0x1Cul));
            c.S2 = mem.ReadU32((uint)(c.SP + 0x18ul));
            c.S1 = mem.ReadU32((uint)(c.SP + 0x14ul));
            c.S0 = mem.ReadU32((uint)(c.SP + 0x10ul));
            c.SP = (uint)(c.SP + 0x28ul);
        }
    }
}
