/*
 * These methods run game logic on a CpuContext register set and a PSMemory address space,
 * following the MIPS calling convention: arguments go in A0–A3 and a stack slot at SP+16, results
 * come back in V0, and RA and S registers are saved and restored around each call. Most methods
 * start from the record pointer stored at 0x1F800000+164 (the "base record") and from the
 * sub-record that record holds at +144. They set and clear flag bits, run countdowns and pass
 * handles between setup and teardown methods. func_80016394_hr stores a handle at sub+52 and a
 * 45-step countdown at base+98; func_800164A8 decrements that countdown and func_80016428 releases
 * the handle. func_80016678 clears a counter at sub+0 and stores a handle at sub+4; func_80016700
 * raises the counter to 128 and func_80016850 releases the handle.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{

    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Entered partway through a routine: it expects V1 to hold an address and V0 a value to
        /// store there, S0 to hold 0x1F800000, and a 24-byte frame with saved S0 and RA already on
        /// the stack. It sets or clears bit 2048 of the base record's word at +80 depending on the
        /// record's value at +44, then may set bit 16 of the same word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001612C_hr(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            _m.WriteU32(c.V1, c.V0); // sw
            c.A0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.A0 + 44)) & 0xFFFFFFFF); // lw
            // Subtracting 6101 and comparing unsigned against 399 tests 6101 <= value <= 6499 in
            // one compare. For example, 6200 gives 99, which is below 399, so bit 2048 is set.
            // 6000 wraps to a huge unsigned number, so the bit is cleared.
            c.V0 = unchecked(c.V0 - 6101); // addiu
            c.V0 = c.V0 < 399 ? 1u : 0u; // sltiu
            if (c.V0 == 0) goto L1;
            c.V1 = 0xFFFFF7FF;

            c.V1 = 0xFFFFF7FF;
            c.V0 = _m.ReadU32(((c.A0 + 80)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 2048; // ori
            goto L0;
        L1:


            c.V1 = 0xFFFFF7FF;
            c.V0 = _m.ReadU32(((c.A0 + 80)) & 0xFFFFFFFF); // lw
            // V1 holds 0xFFFFF7FF, so the AND clears only bit 2048 and keeps every other flag in
            // the word.
            c.V0 = c.V0 & c.V1; // and
        L0:


            _m.WriteU32(((c.A0 + 80)) & 0xFFFFFFFF, c.V0); // sw
            // The base record is reloaded from the fixed slot and its +44 value is read again
            // after the store above. The compare here is signed, so any value of 6101 or more sets
            // bit 16, including values above 6499. No path here clears bit 16.
            c.V0 = 0x1F800000;
            c.V1 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V1 + 44)) & 0xFFFFFFFF); // lw
            c.V0 = (int)c.V0 < 6101 ? 1u : 0u; // slti
            if (c.V0 != 0) goto L2;



            c.V0 = _m.ReadU32(((c.V1 + 80)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 16; // ori
            _m.WriteU32(((c.V1 + 80)) & 0xFFFFFFFF, c.V0); // sw
        L2:


            c.RA = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Runs the same bit-16 step and epilogue as the tail of func_8001612C_hr. On entry V0 must
        /// hold the value to test and V1 the record whose word at +80 is changed, and the caller's
        /// 24-byte frame must be in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016180_hr(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = (int)c.V0 < 6101 ? 1u : 0u; // slti
            if (c.V0 != 0) goto L1;



            c.V0 = _m.ReadU32(((c.V1 + 80)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 16; // ori
            _m.WriteU32(((c.V1 + 80)) & 0xFFFFFFFF, c.V0); // sw
        L1:


            c.RA = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Passes the sub-record to func_8003D838 and branches on its result in V0. A zero result
        /// sets bit 1024 in the first word of the object the base record points to at +128. A
        /// nonzero result calls func_8004847C with the base record and 3, then sets bit 32768 in
        /// the base record's word at +76.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800161B0(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.S0); // sw
            c.S0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.RA); // sw
            c.A0 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            // A0 carries the sub-record. S0 is kept at 0x1F800000 across the call so that the base
            // record can be reloaded afterwards.
            c.RA = 0x800161D0; // jal func_8003D838
            MediEvil_game.func_8003D838(c, m);
            if (c.V0 != 0) goto L1;
            c.V0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.V0 + 128)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V1 + 0)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 1024; // ori
            _m.WriteU32(((c.V1 + 0)) & 0xFFFFFFFF, c.V0); // sw
            goto L0;
        L1:
            c.A0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            // A0 was just reloaded with the base record, so func_8004847C receives the base record
            // and the constant 3.
            c.A1 = 3; // addiu
            c.RA = 0x80016208; // jal func_8004847C
            MediEvil_game.func_8004847C(c, m);
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V1 + 76)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 32768; // ori
            _m.WriteU32(((c.V1 + 76)) & 0xFFFFFFFF, c.V0); // sw
        L0:


            c.RA = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Runs a one-time setup. It first calls func_80046D74(2, 1) when the byte at
        /// 0x800F0000-5844+25 is nonzero. Then, when the word at +28 of the object referenced from
        /// that table is 1 and the sub-record's word at +60 is still 0, it computes three
        /// coordinates and calls func_80043434, sets a flag bit and calls func_800434EC. Finally it
        /// writes 1 to sub+60, so later calls skip this block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016234(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 56)) & 0xFFFFFFFF; // addiu
            c.V0 = 0x800F0000;
            c.V0 = unchecked(c.V0 - 5844); // addiu
            _m.WriteU32(((c.SP + 44)) & 0xFFFFFFFF, c.S1); // sw
            c.S1 = 0x1F800000;
            _m.WriteU32(((c.SP + 52)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 48)) & 0xFFFFFFFF, c.S2); // sw
            _m.WriteU32(((c.SP + 40)) & 0xFFFFFFFF, c.S0); // sw
            // S0 holds the pointer stored at table+76 and is dereferenced at +28 after the
            // optional call. S2 keeps the sub-record, and S1 keeps 0x1F800000 for reloading the
            // base record.
            c.S0 = _m.ReadU32(((c.V0 + 76)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.S1 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU8(((c.V0 + 25)) & 0xFFFFFFFF); // lbu
            c.S2 = _m.ReadU32(((c.V1 + 144)) & 0xFFFFFFFF); // lw
            // A0 is set to 2 on both paths, but only the nonzero-flag path sets A1 and makes the
            // call.
            if (c.V0 != 0) goto L1;
            c.A0 = 2;
            goto L0;
        L1:


            c.A0 = 2; // addiu
            c.A1 = 1; // addiu
            c.RA = 0x80016274; // jal func_80046D74
            MediEvil_game.func_80046D74(c, m);
        L0:


            c.S0 = _m.ReadU32(((c.S0 + 28)) & 0xFFFFFFFF); // lw
            c.V0 = 1; // addiu
            if (c.S0 != c.V0) goto L2;



            c.V0 = _m.ReadU32(((c.S2 + 60)) & 0xFFFFFFFF); // lw
            // A nonzero word at sub+60 means the setup has already run, so the method goes
            // straight to the epilogue.
            if (c.V0 == 0) goto L3;
            c.A1 = 9;
            goto L4;
        L3:


            c.A1 = 9; // addiu
            c.V1 = _m.ReadU32(((c.S1 + 164)) & 0xFFFFFFFF); // lw
            // Each coordinate is the record's word minus its signed halfword arithmetic-shifted
            // right by 5. For example, halfword 64 at +20 gives -64>>5 = -2, so the word at +36 is
            // lowered by 2. Halfword 1 gives -1>>5 = -1, because the shift rounds toward negative
            // infinity.
            c.V0 = (uint)(short)_m.ReadU16(((c.V1 + 20)) & 0xFFFFFFFF); // lh
            c.A0 = _m.ReadU32(((c.V1 + 36)) & 0xFFFFFFFF); // lw
            c.V0 = unchecked((uint)(0 - c.V0)); // subu
            c.V0 = unchecked((uint)((int)c.V0 >> 5)); // sra
            c.V0 = c.V0 + c.A0; // addu
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = (uint)(short)_m.ReadU16(((c.V1 + 26)) & 0xFFFFFFFF); // lh
            c.A0 = _m.ReadU32(((c.V1 + 40)) & 0xFFFFFFFF); // lw
            // Only the low halfword of each stored sum is reloaded, so A2, A3 and the stack
            // argument carry 16-bit values and the upper bits are dropped.
            c.A2 = _m.ReadU16(((c.SP + 24)) & 0xFFFFFFFF); // lhu
            c.V0 = unchecked((uint)(0 - c.V0)); // subu
            c.V0 = unchecked((uint)((int)c.V0 >> 5)); // sra
            c.V0 = c.V0 + c.A0; // addu
            _m.WriteU32(((c.SP + 28)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = (uint)(short)_m.ReadU16(((c.V1 + 32)) & 0xFFFFFFFF); // lh
            c.A0 = _m.ReadU32(((c.V1 + 44)) & 0xFFFFFFFF); // lw
            c.A3 = _m.ReadU16(((c.SP + 28)) & 0xFFFFFFFF); // lhu
            c.V0 = unchecked((uint)(0 - c.V0)); // subu
            c.V0 = unchecked((uint)((int)c.V0 >> 5)); // sra
            c.V0 = c.V0 + c.A0; // addu
            _m.WriteU32(((c.SP + 32)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = _m.ReadU16(((c.SP + 32)) & 0xFFFFFFFF); // lhu
            // The third coordinate goes to SP+16, the stack slot for the fifth argument.
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = _m.ReadU32(((c.V1 + 128)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU16(((c.V0 + 66)) & 0xFFFFFFFF); // lhu
            c.A0 = 49; // addiu
            // This adds half of the 4096 range to the halfword at +66 of the object at base+128
            // and wraps it. For example, 3000 becomes 5048 & 4095 = 952, and 1000 becomes 3048.
            // The result is passed at SP+20.
            c.V0 = c.V0 + 2048; // addiu
            c.V0 = c.V0 & 4095; // andi
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.V0); // sw
            c.RA = 0x80016318; // jal func_80043434
            MediEvil_game.func_80043434(c, m);
            c.V1 = 0x800F0000;
            c.V1 = unchecked(c.V1 - 5744); // addiu
            c.V0 = _m.ReadU32(((c.V1 + 40)) & 0xFFFFFFFF); // lw
            // 262144 is bit 18. It is ORed into the word at 0x800F0000-5744+40 between the calls
            // to func_80043434 and func_800434EC.
            c.A0 = 262144; // lui
            c.V0 = c.V0 | c.A0; // or
            _m.WriteU32(((c.V1 + 40)) & 0xFFFFFFFF, c.V0); // sw
            c.RA = 0x80016334; // jal func_800434EC
            MediEvil_game.func_800434EC(c, m);
            // S0 is still 1 here, so this marks sub+60 as done.
            _m.WriteU32(((c.S2 + 60)) & 0xFFFFFFFF, c.S0); // sw
        L4:
        L2:


            c.RA = _m.ReadU32(((c.SP + 52)) & 0xFFFFFFFF); // lw
            c.S2 = _m.ReadU32(((c.SP + 48)) & 0xFFFFFFFF); // lw
            c.S1 = _m.ReadU32(((c.SP + 44)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 40)) & 0xFFFFFFFF); // lw
            c.V0 = 0;
            c.SP = c.SP + 56;
            return;
        }
        /// <summary>
        /// Calls func_8003D808 with the sub-record only when the sub-record's word at +56 equals
        /// exactly 1. Any other value skips the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016354(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.RA); // sw
            c.A0 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.A0 + 56)) & 0xFFFFFFFF); // lw
            c.V0 = 1; // addiu
            if (c.V1 != c.V0) goto L1;
            c.RA = 0x80016384; // jal func_8003D808
            MediEvil_game.func_8003D808(c, m);
        L1:


            c.RA = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Sets up state that func_800164A8 and func_80016428 later use. When the byte at +6 of the
        /// object at base+12 is zero, it passes the vector {1024, 0, 0} built on the stack,
        /// together with base+16, to func_800A7A3C, and starts the countdown at base+98 at 45. On
        /// both paths it then calls func_8008C700 and stores the result of func_80048548(149, 1) at
        /// sub+52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016394_hr(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 40)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.S0); // sw
            c.S0 = 0x1F800000;
            c.A1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.SP + 32)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 28)) & 0xFFFFFFFF, c.S1); // sw
            c.V0 = _m.ReadU32(((c.A1 + 12)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU8(((c.V0 + 6)) & 0xFFFFFFFF); // lbu
            c.S1 = _m.ReadU32(((c.A1 + 144)) & 0xFFFFFFFF); // lw
            // A nonzero flag byte skips the vector call and the countdown. Both paths load the
            // same upper half into A0 before the shared call.
            if (c.V0 == 0) goto L1;
            c.A0 = 0x80020000;
            goto L0;
        L1:


            c.A0 = 0x80020000; // lui
            // The three halfwords at SP+16, SP+18 and SP+20 form the first argument; A1 points at
            // base+16.
            c.A0 = c.SP + 16; // addiu
            c.A1 = c.A1 + 16; // addiu
            c.V0 = 1024; // addiu
            _m.WriteU16(((c.SP + 16)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            _m.WriteU16(((c.SP + 18)) & 0xFFFFFFFF, 0); // sh
            _m.WriteU16(((c.SP + 20)) & 0xFFFFFFFF, 0); // sh
            c.RA = 0x800163E0; // jal func_800A7A3C
            MediEvil_game.func_800A7A3C(c, m);
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = 45; // addiu
            // 45 is the starting value of the countdown that func_800164A8 decrements once per
            // call.
            _m.WriteU16(((c.V1 + 98)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            c.A0 = 0x80020000;
        L0:


            c.A0 = unchecked(c.A0 - 21500); // addiu
            c.A2 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.A1 = c.S1; // move
            c.A2 = c.A2 + 16; // addiu
            c.RA = 0x80016404; // jal func_8008C700
            MediEvil_game.func_8008C700(c, m);
            c.A0 = 149; // addiu
            c.A1 = 1; // addiu
            c.RA = 0x80016410; // jal func_80048548
            MediEvil_game.func_80048548(c, m);
            // The result from func_80048548 is kept at sub+52, where func_80016428 tests it
            // against -1 before passing it to func_8006820C.
            _m.WriteU32(((c.S1 + 52)) & 0xFFFFFFFF, c.V0); // sw
            c.RA = _m.ReadU32(((c.SP + 32)) & 0xFFFFFFFF); // lw
            c.S1 = _m.ReadU32(((c.SP + 28)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 24)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 40;
            return;
        }
        /// <summary>
        /// Undoes the setup done by func_80016394_hr. When the flag byte at +6 of the object at
        /// base+12 is zero, it decrements the word at +20 of the object pointed to by
        /// 0x800F0000-5768. It then calls func_8008C7E4 with the sub-record and passes the handle
        /// at sub+52 to func_8006820C(handle, 1) unless the handle is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016428(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.A0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.A0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.S0); // sw
            c.V0 = _m.ReadU32(((c.V0 + 12)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU8(((c.V0 + 6)) & 0xFFFFFFFF); // lbu
            if (c.V0 != 0) goto L1;
            c.V0 = 0x800F0000;
            c.V1 = _m.ReadU32(((c.V0 - 5768)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V1 + 20)) & 0xFFFFFFFF); // lw
            // The decrement is a plain 32-bit subtract with no lower bound check.
            c.V0 = c.V0 - 1; // addiu
            _m.WriteU32(((c.V1 + 20)) & 0xFFFFFFFF, c.V0); // sw
        L1:


            c.V0 = _m.ReadU32(((c.A0 + 164)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            c.A0 = c.S0; // move
            c.RA = 0x80016480; // jal func_8008C7E4
            MediEvil_game.func_8008C7E4(c, m);
            c.A0 = _m.ReadU32(((c.S0 + 52)) & 0xFFFFFFFF); // lw
            c.V0 = 0xFFFFFFFF; // addiu
            // -1 marks "no handle", so func_8006820C is skipped. This method leaves sub+52
            // unchanged afterwards.
            if (c.A0 == c.V0) goto L2;
            c.A1 = 1; // addiu
            c.RA = 0x80016498; // jal func_8006820C
            MediEvil_game.func_8006820C(c, m);
        L2:


            c.RA = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Per-call update for the state set up by func_80016394_hr. It always finishes by calling
        /// func_8008C830 with the sub-record. When the flag byte is nonzero, it also calls
        /// func_8008D474 first. When the flag is zero, it decrements the countdown at base+98 and
        /// chooses between func_8008D474 and func_8004847C based on the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800164A8(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.S0); // sw
            c.V0 = _m.ReadU32(((c.A0 + 12)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU8(((c.V0 + 6)) & 0xFFFFFFFF); // lbu
            c.S0 = _m.ReadU32(((c.A0 + 144)) & 0xFFFFFFFF); // lw
            if (c.V0 != 0) goto L1;
            c.V0 = _m.ReadU16(((c.A0 + 98)) & 0xFFFFFFFF); // lhu
            c.V0 = c.V0 - 1; // addiu
            _m.WriteU16(((c.A0 + 98)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            c.V0 = c.V0 << 16; // sll
            // The shift pair sign-extends the new halfword. Starting from 45: values 44 down to 16
            // call func_8008D474, values 15 down to 1 call neither, and 0 calls func_8004847C
            // once. A countdown already at 0 becomes -1, which is nonzero and below 16, so it is
            // skipped from then on.
            c.V0 = unchecked((uint)((int)c.V0 >> 16)); // sra
            if (c.V0 != 0) goto L2;


            c.V0 = (int)c.V0 < 16 ? 1u : 0u; // slti
            c.A1 = 3; // addiu
            c.RA = 0x800164FC; // jal func_8004847C
            // A0 still holds the base record, so func_8004847C receives the base record and 3,
            // just as in func_800161B0.
            MediEvil_game.func_8004847C(c, m);
            goto L0;
        L2:


            c.V0 = (int)c.V0 < 16 ? 1u : 0u; // slti
            if (c.V0 != 0) goto L0;
        L1:


            c.A0 = c.S0; // move
            c.RA = 0x80016514; // jal func_8008D474
            MediEvil_game.func_8008D474(c, m);
        L0:


            c.A0 = c.S0; // move
            c.RA = 0x8001651C; // jal func_8008C830
            MediEvil_game.func_8008C830(c, m);
            c.RA = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Passes the sub-record to func_8008CFE0 inside a 24-byte frame that only preserves RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001652C_hr(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.RA); // sw
            c.A0 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            c.RA = 0x80016548; // jal func_8008CFE0
            MediEvil_game.func_8008CFE0(c, m);
            c.RA = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// Calls func_80047FC8 and then func_80046D74 with A1 = 1. A0 is 3 when the byte at +7 of
        /// the object at base+12 is nonzero and 1 otherwise. func_800165E8_hr is one method that
        /// sets that byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016558(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 24)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.RA); // sw
            c.RA = 0x80016568; // jal func_80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 12)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU8(((c.V0 + 7)) & 0xFFFFFFFF); // lbu
            // The zero branch keeps A0 = 1; the other branch overwrites it with 3 before joining.
            if (c.V0 != 0) goto L1;
            c.A0 = 1; // addiu
            goto L0;
        L1:


            c.A0 = 1; // addiu
            c.A0 = 3; // addiu
        L0:


            c.A1 = 1; // addiu
            c.RA = 0x80016598; // jal func_80046D74
            MediEvil_game.func_80046D74(c, m);
            c.RA = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 24;
            return;
        }
        /// <summary>
        /// When the signed byte at base+92 is 3, it uses the word at +48 of the object at base+12
        /// as a byte offset into the table at 0x800F0000-5844 and writes 1 at that offset + 8. It
        /// uses no stack frame, and V0 holds 0x800F0000 or 1 on return depending on the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800165A8(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.V1 = (uint)(sbyte)_m.ReadU8(((c.A0 + 92)) & 0xFFFFFFFF); // lb
            c.V0 = 3; // addiu
            if (c.V1 == c.V0) goto L1;
            c.V0 = 0x800F0000;
            return;
        L1:


            c.V0 = 0x800F0000;
            c.V1 = _m.ReadU32(((c.A0 + 12)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.V1 + 48)) & 0xFFFFFFFF); // lw
            c.V0 = unchecked(c.V0 - 5844); // addiu
            // No range check is applied to the offset, so every index value picks its own byte.
            c.V1 = unchecked(c.V1 + c.V0); // addu
            c.V0 = 1; // addiu
            _m.WriteU8(((c.V1 + 8)) & 0xFFFFFFFF, (byte)c.V0); // sb
            return;
        }
        /// <summary>
        /// Acts only when the signed byte at base+92 is 1 and the halfword pointed to by the word
        /// at 0x800F0000-9432 also equals 1. It then copies the halfword at +36 of the object at
        /// base+8 into base+90 and writes 1 to the byte at +7 of the object at base+12. After that
        /// it calls func_80046D74(2, 1), func_8004B54C(1, 0x800F0000-10560, 3) and
        /// func_80066E28(132, 0, 0, 0) with 0 in the stack argument slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800165E8_hr(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.A2 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 32)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.RA); // sw
            c.V1 = (uint)(sbyte)_m.ReadU8(((c.A2 + 92)) & 0xFFFFFFFF); // lb
            c.V0 = 1; // addiu
            if (c.V1 == c.V0) goto L2;
            c.V0 = 0x800F0000;
            goto L1;
        L2:
            c.V0 = 0x800F0000;
            c.V0 = _m.ReadU32(((c.V0 - 9432)) & 0xFFFFFFFF); // lw
            c.A3 = _m.ReadU16(((c.V0 + 0)) & 0xFFFFFFFF); // lh
            // V1 still holds the 1 that matched base+92, so the second test also requires exactly
            // 1.
            if (c.A3 == c.V1) goto L3;
            c.A0 = 2; // addiu
            goto L1;
        L3:
            c.A0 = 2; // addiu
            c.V0 = _m.ReadU32(((c.A2 + 8)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.A2 + 12)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU16(((c.V0 + 36)) & 0xFFFFFFFF); // lh
            c.A1 = 1; // addiu
            _m.WriteU16(((c.A2 + 90)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            // A3 holds the matched value 1, so this write sets the byte that later makes
            // func_80016558 pass 3 instead of 1.
            _m.WriteU8(((c.V1 + 7)) & 0xFFFFFFFF, (byte)c.A3); // sb
            c.RA = 0x8001663C; // jal func_80046D74
            MediEvil_game.func_80046D74(c, m);
            c.A0 = 1; // move
            c.A1 = 0x800F0000;
            c.A1 = unchecked(c.A1 - 10560); // addiu
            c.A2 = 3; // addiu
            c.RA = 0x80016650; // jal func_8004B54C
            MediEvil_game.func_8004B54C(c, m);
            c.A0 = 132; // addiu
            c.A1 = 0; // move
            c.A2 = c.A1; // move
            c.A3 = c.A1; // move
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.A1); // sw
            c.RA = 0x80016668; // jal func_80066E28
            MediEvil_game.func_80066E28(c, m);
        L1:


            c.RA = _m.ReadU32(((c.SP + 24)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 32;
            return;
        }
        /// <summary>
        /// Starts the effect that func_80016700 advances and func_80016850 ends. It calls
        /// func_80047FC8 and func_80046D74(1, 1), sets bit 16 of the halfword at +14 of the record
        /// reached through base+116, then +8, +20 and +0, and clears the counter at sub+0. It also
        /// stores the handle returned by func_80048548(139, 1) at sub+4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016678(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 32)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.S0); // sw
            c.S0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.S1); // sw
            c.S1 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            c.RA = 0x8001669C; // jal func_80047FC8
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1; // addiu
            c.A1 = c.A0; // move
            c.RA = 0x800166A8; // jal func_80046D74
            MediEvil_game.func_80046D74(c, m);
            c.V0 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 116)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 8)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 20)) & 0xFFFFFFFF); // lw
            c.V1 = _m.ReadU32(((c.V0 + 0)) & 0xFFFFFFFF); // lw
            c.A0 = 139; // addiu
            c.V0 = _m.ReadU16(((c.V1 + 14)) & 0xFFFFFFFF); // lhu
            c.A1 = 1; // addiu
            c.V0 = c.V0 | 16; // ori
            _m.WriteU16(((c.V1 + 14)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            // The counter is set to 0 here and raised by one per call in func_80016700, stopping
            // at 128.
            _m.WriteU16(((c.S1 + 0)) & 0xFFFFFFFF, 0); // sh
            c.RA = 0x800166E8; // jal func_80048548
            MediEvil_game.func_80048548(c, m);
            _m.WriteU32(((c.S1 + 4)) & 0xFFFFFFFF, c.V0); // sw
            c.RA = _m.ReadU32(((c.SP + 24)) & 0xFFFFFFFF); // lw
            c.S1 = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 32;
            return;
        }
        /// <summary>
        /// Per-call step of the effect. It sets the low two bits of the halfword at +30 of the same
        /// chained record. While the signed counter at sub+0 is below 128, it raises the counter by
        /// one and calls func_80029338 with values built from six calls to func_800A43B8. In every
        /// case it copies the counter's first byte into bytes +16, +17 and +18 of the chained
        /// record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016700(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 72)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 56)) & 0xFFFFFFFF, c.S0); // sw
            c.S0 = 0x1F800000;
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.SP + 68)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 64)) & 0xFFFFFFFF, c.S2); // sw
            _m.WriteU32(((c.SP + 60)) & 0xFFFFFFFF, c.S1); // sw
            c.V0 = _m.ReadU32(((c.V1 + 116)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 8)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU32(((c.V0 + 20)) & 0xFFFFFFFF); // lw
            c.S2 = _m.ReadU32(((c.V0 + 0)) & 0xFFFFFFFF); // lw
            c.V0 = _m.ReadU16(((c.S2 + 30)) & 0xFFFFFFFF); // lhu
            c.S1 = _m.ReadU32(((c.V1 + 144)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 | 3; // ori
            _m.WriteU16(((c.S2 + 30)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            c.V0 = (uint)(short)_m.ReadU16(((c.S1 + 0)) & 0xFFFFFFFF); // lh
            c.V1 = _m.ReadU16(((c.S1 + 0)) & 0xFFFFFFFF); // lhu
            c.V0 = (int)c.V0 < 128 ? 1u : 0u; // slti
            // At 128 or more the increment is computed but never stored, so the counter stays at
            // 128. From 127 it is stored as 128, and the next call finds 128 and skips the spawn.
            if (c.V0 != 0) goto L1;
            c.V0 = c.V1 + 1; // addiu
            goto L0;
        L1:


            c.V0 = c.V1 + 1; // addiu
            _m.WriteU16(((c.S1 + 0)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            c.RA = 0x80016768; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            // Each position component is a base record word plus a masked offset. (r & 63) - 31
            // lies in -31..32 for the words at +36 and +44. (r & 255) - 255 lies in -255..0 for
            // the word at +40. For example, r = 0 places the point 31, 255 and 31 below the three
            // base values.
            c.V0 = c.V0 & 63; // andi
            c.V1 = _m.ReadU32(((c.V1 + 36)) & 0xFFFFFFFF); // lw
            c.V0 = unchecked(c.V0 - 31); // addiu
            c.V1 = unchecked(c.V1 + c.V0); // addu
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.V1); // sw
            c.RA = 0x80016784; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 & 255; // andi
            c.V1 = _m.ReadU32(((c.V1 + 40)) & 0xFFFFFFFF); // lw
            c.V0 = unchecked(c.V0 - 255); // addiu
            c.V1 = unchecked(c.V1 + c.V0); // addu
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.V1); // sw
            c.RA = 0x800167A0; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = _m.ReadU32(((c.S0 + 164)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 & 63; // andi
            c.V1 = _m.ReadU32(((c.V1 + 44)) & 0xFFFFFFFF); // lw
            c.V0 = unchecked(c.V0 - 31); // addiu
            c.V1 = unchecked(c.V1 + c.V0); // addu
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.V1); // sw
            c.RA = 0x800167BC; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 7; // andi
            c.V0 = unchecked(c.V0 - 3); // addiu
            // (r & 7) - 3 lies in -3..4 and is shifted into the upper halfword. For example, r = 0
            // stores 0xFFFD0000. SP+44 is always 0.
            c.V0 = c.V0 << 16; // sll
            _m.WriteU32(((c.SP + 40)) & 0xFFFFFFFF, c.V0); // sw
            _m.WriteU32(((c.SP + 44)) & 0xFFFFFFFF, 0); // sw
            c.RA = 0x800167D4; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 7; // andi
            c.V0 = unchecked(c.V0 - 3); // addiu
            c.V0 = c.V0 << 16; // sll
            // The three bytes at SP+32 are 10, (r & 63) + 64 (range 64..127) and 10.
            c.S0 = 10; // addiu
            _m.WriteU32(((c.SP + 48)) & 0xFFFFFFFF, c.V0); // sw
            _m.WriteU8(((c.SP + 32)) & 0xFFFFFFFF, (byte)c.S0); // sb
            c.RA = 0x800167F0; // jal func_800A43B8
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 63; // andi
            c.V0 = c.V0 + 64; // addiu
            c.A0 = c.SP + 16; // addiu
            c.A1 = c.SP + 40; // addiu
            c.A2 = c.SP + 32; // addiu
            c.A3 = 1; // move
            _m.WriteU8(((c.SP + 33)) & 0xFFFFFFFF, (byte)c.V0); // sb
            _m.WriteU8(((c.SP + 34)) & 0xFFFFFFFF, (byte)c.S0); // sb
            // Arguments are pointers to the three-word position at SP+16, the three-word block at
            // SP+40 and the three bytes at SP+32, with A3 = 1.
            c.RA = 0x80016814; // jal func_80029338
            MediEvil_game.func_80029338(c, m);
        L0:


            c.V0 = _m.ReadU8(((c.S1 + 0)) & 0xFFFFFFFF); // lbu
            _m.WriteU8(((c.S2 + 16)) & 0xFFFFFFFF, (byte)c.V0); // sb
            c.V0 = _m.ReadU8(((c.S1 + 0)) & 0xFFFFFFFF); // lbu
            _m.WriteU8(((c.S2 + 17)) & 0xFFFFFFFF, (byte)c.V0); // sb
            c.V0 = _m.ReadU8(((c.S1 + 0)) & 0xFFFFFFFF); // lbu
            _m.WriteU8(((c.S2 + 18)) & 0xFFFFFFFF, (byte)c.V0); // sb
            c.RA = _m.ReadU32(((c.SP + 68)) & 0xFFFFFFFF); // lw
            c.S2 = _m.ReadU32(((c.SP + 64)) & 0xFFFFFFFF); // lw
            c.S1 = _m.ReadU32(((c.SP + 60)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 56)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 72;
            return;
        }
        /// <summary>
        /// Passes the handle stored at sub+4 to func_8006820C(handle, 1) and then writes -1 back.
        /// Calling it again with -1 already stored does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016850(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.SP = ((c.SP - 32)) & 0xFFFFFFFF; // addiu
            _m.WriteU32(((c.SP + 24)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.S1); // sw
            _m.WriteU32(((c.SP + 16)) & 0xFFFFFFFF, c.S0); // sw
            c.S0 = _m.ReadU32(((c.V0 + 144)) & 0xFFFFFFFF); // lw
            c.A0 = _m.ReadU32(((c.S0 + 4)) & 0xFFFFFFFF); // lw
            c.S1 = 0xFFFFFFFF; // addiu
            if (c.A0 == c.S1) goto L1;
            c.A1 = 1; // addiu
            c.RA = 0x80016888; // jal func_8006820C
            MediEvil_game.func_8006820C(c, m);
            // S1 is a callee-saved register, so -1 survives the call and marks the slot as empty.
            _m.WriteU32(((c.S0 + 4)) & 0xFFFFFFFF, c.S1); // sw
        L1:


            c.RA = _m.ReadU32(((c.SP + 24)) & 0xFFFFFFFF); // lw
            c.S1 = _m.ReadU32(((c.SP + 20)) & 0xFFFFFFFF); // lw
            c.S0 = _m.ReadU32(((c.SP + 16)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 32;
            return;
        }
        /// <summary>
        /// Fills in the object returned by func_800A403C(108, 0) and passes it, with the parameter
        /// bytes built on the stack, to func_800534A4. The object gets the halfword 8 at +0 and the
        /// pattern 4096, 0, 4096, 0 plus a 4096 halfword starting at +76. It also gets the base
        /// record's words at +36, +40 (or a substitute) and +44 at +96, +100 and +104.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800168A0(CpuContext c, IMemory m)
        {
            PSMemory _m = (PSMemory)m;
            c.SP = ((c.SP - 40)) & 0xFFFFFFFF; // addiu
            c.A0 = 108; // move
            c.A1 = 0; // move
            c.V0 = 14; // li
            // The stack block at SP+16 holds bytes 14, 0, 0, 0, the word 10 at SP+20 and three
            // bytes of 10 at SP+24..26. A pointer to it becomes A0 for func_800534A4.
            _m.WriteU8(((c.SP + 16)) & 0xFFFFFFFF, (byte)c.V0); // sb
            c.V0 = 10; // li
            _m.WriteU32(((c.SP + 32)) & 0xFFFFFFFF, c.RA); // sw
            _m.WriteU8(((c.SP + 17)) & 0xFFFFFFFF, 0); // sb
            _m.WriteU8(((c.SP + 18)) & 0xFFFFFFFF, 0); // sb
            _m.WriteU8(((c.SP + 19)) & 0xFFFFFFFF, 0); // sb
            _m.WriteU32(((c.SP + 20)) & 0xFFFFFFFF, c.V0); // sw
            _m.WriteU8(((c.SP + 24)) & 0xFFFFFFFF, (byte)c.V0); // sb
            _m.WriteU8(((c.SP + 25)) & 0xFFFFFFFF, (byte)c.V0); // sb
            _m.WriteU8(((c.SP + 26)) & 0xFFFFFFFF, (byte)c.V0); // sb
            c.RA = 0x800168DC; // jal func_800A403C
            MediEvil_game.func_800A403C(c, m);
            // A1 keeps the returned pointer until func_800534A4, so the filled-in object is its
            // second argument.
            c.A1 = c.V0; // move
            c.V0 = 8; // li
            c.V1 = 4096; // li
            _m.WriteU16(((c.A1 + 0)) & 0xFFFFFFFF, (ushort)c.V0); // sh
            c.V0 = 0x1F800000;
            c.A0 = _m.ReadU32(((c.V0 + 164)) & 0xFFFFFFFF); // lw
            c.A2 = c.A1 + 76; // addiu
            _m.WriteU32(((c.A1 + 76)) & 0xFFFFFFFF, c.V1); // sw
            _m.WriteU32(((c.A2 + 4)) & 0xFFFFFFFF, 0); // sw
            _m.WriteU32(((c.A2 + 8)) & 0xFFFFFFFF, c.V1); // sw
            _m.WriteU32(((c.A2 + 12)) & 0xFFFFFFFF, 0); // sw
            _m.WriteU16(((c.A2 + 16)) & 0xFFFFFFFF, (ushort)c.V1); // sh
            // The second value comes from base+40 when the pointer at base+128 is zero or bit 32
            // of base+80 is set. Otherwise it is the sign-extended halfword at +144 of the object
            // at base+128. For example, a stored 0xFFF0 gives -16.
            c.V0 = _m.ReadU32(((c.A0 + 128)) & 0xFFFFFFFF); // lw
            if (c.V0 == 0) goto L2;
            c.V0 = _m.ReadU32(((c.A0 + 80)) & 0xFFFFFFFF); // lw
            c.V0 = c.V0 & 32; // andi
            if (c.V0 == 0) goto L1;
        L2:
            c.V0 = _m.ReadU32(((c.A0 + 36)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.A2 + 20)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = _m.ReadU32(((c.A0 + 40)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.A2 + 24)) & 0xFFFFFFFF, c.V0); // sw
            goto L0;
        L1:


            c.V0 = _m.ReadU32(((c.A0 + 36)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.A2 + 20)) & 0xFFFFFFFF, c.V0); // sw
            c.V0 = _m.ReadU32(((c.A0 + 128)) & 0xFFFFFFFF); // lw
            c.V0 = (uint)(short)_m.ReadU16(((c.V0 + 144)) & 0xFFFFFFFF); // lh
            _m.WriteU32(((c.A2 + 24)) & 0xFFFFFFFF, c.V0); // sw
        L0:


            c.V0 = _m.ReadU32(((c.A0 + 44)) & 0xFFFFFFFF); // lw
            _m.WriteU32(((c.A2 + 28)) & 0xFFFFFFFF, c.V0); // sw
            c.A0 = c.SP + 16; // addiu
            c.RA = 0x8001697C; // jal func_800534A4
            MediEvil_game.func_800534A4(c, m);
            c.RA = _m.ReadU32(((c.SP + 32)) & 0xFFFFFFFF); // lw
            c.SP = c.SP + 40;
            return;
        }
    }

}
