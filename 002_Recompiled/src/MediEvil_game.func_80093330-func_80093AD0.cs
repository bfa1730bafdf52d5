/*
 * Updates one game object and a shared record on each call. Each routine reads a record pointer
 * stored at 0x1F800000+164, called "the record" below. They also use an object addressed by S1 or
 * by the record's word at +144. In that object, the halfword at +16 holds flag bits, the byte at
 * +18 indexes a table, the word at +20 is a counter and the word at +116 is passed on to later
 * calls. func_80093330 stores that +116 word, then runs the same flag-driven tail as
 * func_8009335C; func_800934C4 and func_800936C0 update the object and the record each time they
 * run. The remaining routines branch on the byte at offset 6 of the object whose pointer is at
 * record+12 (the mode byte), treating 5 and 8 specially. Arguments travel in A0–A3 of CpuContext
 * and results in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        // Function: func_80093330 @ 0x80093330
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093330(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // A0 = 64 and A1 = 0 are the arguments for func_800A403C; the flag update in between
            // leaves A0 and A1 untouched.
            c.A0 = 64u;
            c.V0 = p.ReadU16(c.S1 + 16u);
            c.A1 = 0u;
            // Sets flag bits 0 and 1 (mask 3) and keeps the others. Bit 1 is what enables the
            // func_800485EC call further down.
            c.V0 = c.V0 | 3u;
            p.WriteU16(c.S1 + 16u, (ushort)(c.V0));
            c.RA = 0x80093348u;
            func_800A403C(c, m); // Call
            // The V0 result is kept at S1+116. func_800934C4, func_80093A4C and func_80093AD0
            // later pass the +116 word of their object to func_800946B8, func_800948BC,
            // func_80094920 and func_800A42B4.
            c.A0 = c.V0;
            p.WriteU32(c.S1 + 116u, c.A0);
            c.RA = 0x80093354u;
            func_80094430(c, m); // Call
            // The flags are read again instead of reusing V0, so any change made by func_80094430
            // is seen.
            c.V0 = p.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A3 = 1u;
            } else {
                c.A3 = 1u;
                // A0 and A2 come from the record's words at +36 and +44. A1 is the object's word
                // at +4 less 125: a stored 300 passes 175. A3 = 1.
                c.V0 = 528482304u; /* 0x1F800000 */
                c.V0 = p.ReadU32(c.V0 + 164u);
                c.A1 = p.ReadU32(c.S1 + 4u);
                c.A0 = p.ReadU32(c.V0 + 36u);
                c.A2 = p.ReadU32(c.V0 + 44u);
                c.A1 = c.A1 - 125u;
                c.RA = 0x8009339Cu;
                func_800485EC(c, m); // Call
            }
            // Bit 2 takes precedence over bit 3. Bit 2 selects the table at 0x800F0000-9840; bit 3
            // alone selects the table 8 bytes higher, at 0x800F0000-9832. With neither bit set,
            // func_8004B54C is skipped.
            c.V1 = p.ReadU16(c.S1 + 16u);
            c.V0 = c.V1 & 4u;
            bool selected = false;
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.V0 = c.V1 & 8u;
                c.A2 = c.A0;
                if (c.V0 != 0u) {
                    c.A1 = p.ReadU8(c.S1 + 18u);
                    c.V0 = 2148466688u; /* 0x800F0000 */
                    c.V0 = c.V0 - 9832u;
                    selected = true;
                }
            } else {
                c.A0 = 0u;
                c.A1 = p.ReadU8(c.S1 + 18u);
                c.V0 = 2148466688u; /* 0x800F0000 */
                c.V0 = c.V0 - 9840u;
                c.A2 = c.A0;
                selected = true;
            }
            if (selected) {
                // Entries are 4 bytes wide, indexed by the byte at S1+18: index 3 in the bit-2
                // table gives address 0x800F0000-9840+12. A0 and A2 are both 0 for this call.
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.RA = 0x800933E8u;
                func_8004B54C(c, m); // Call
            }
            // func_80046D74 runs with A0 = 13 and A1 = 1 only when three conditions hold: the mode
            // byte is not 8, bit 15 of the record word at +72 is set, and the byte at +48 of the
            // mode object equals 4.
            c.A0 = 528482304u; /* 0x1F800000 */
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.A1 = p.ReadU32(c.A0 + 12u);
            c.V1 = p.ReadU8(c.A1 + 6u);
            c.V0 = 8u;
            if (c.V1 != c.V0) {
                c.V0 = p.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    c.V1 = p.ReadU8(c.A1 + 48u);
                    if (c.V1 != c.V0) {
                        c.A0 = 13u;
                    } else {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 0x80093438u;
                        func_80046D74(c, m); // Call
                    }
                }
            }
            // Restores S0–S7 and RA from a 56-byte frame and releases it. This routine never
            // allocates that frame, so it must be entered with SP and S1 as its caller set them
            // up.
            c.RA = p.ReadU32(c.SP + 48u);
            c.S7 = p.ReadU32(c.SP + 44u);
            c.S6 = p.ReadU32(c.SP + 40u);
            c.S5 = p.ReadU32(c.SP + 36u);
            c.S4 = p.ReadU32(c.SP + 32u);
            c.S3 = p.ReadU32(c.SP + 28u);
            c.S2 = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        // Function: func_8009335C @ 0x8009335C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009335C(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // Repeats the tail of func_80093330 from the flag update on, skipping the
            // func_800A403C and func_80094430 calls, so the word at S1+116 keeps whatever it held.
            c.V0 = p.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 | 3u;
            p.WriteU16(c.S1 + 16u, (ushort)(c.V0));
            c.V0 = p.ReadU16(c.S1 + 16u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A3 = 1u;
            } else {
                c.A3 = 1u;
                c.V0 = 528482304u; /* 0x1F800000 */
                c.V0 = p.ReadU32(c.V0 + 164u);
                c.A1 = p.ReadU32(c.S1 + 4u);
                c.A0 = p.ReadU32(c.V0 + 36u);
                c.A2 = p.ReadU32(c.V0 + 44u);
                c.A1 = c.A1 - 125u;
                c.RA = 0x8009339Cu;
                func_800485EC(c, m); // Call
            }
            // Same table choice as func_80093330: bit 2 picks 0x800F0000-9840, otherwise bit 3
            // picks 0x800F0000-9832, and the byte at S1+18 times 4 indexes it.
            c.V1 = p.ReadU16(c.S1 + 16u);
            c.V0 = c.V1 & 4u;
            bool selected = false;
            if (c.V0 == 0u) {
                c.A0 = 0u;
                c.V0 = c.V1 & 8u;
                c.A2 = c.A0;
                if (c.V0 != 0u) {
                    c.A1 = p.ReadU8(c.S1 + 18u);
                    c.V0 = 2148466688u; /* 0x800F0000 */
                    c.V0 = c.V0 - 9832u;
                    selected = true;
                }
            } else {
                c.A0 = 0u;
                c.A1 = p.ReadU8(c.S1 + 18u);
                c.V0 = 2148466688u; /* 0x800F0000 */
                c.V0 = c.V0 - 9840u;
                c.A2 = c.A0;
                selected = true;
            }
            if (selected) {
                c.A1 = c.A1 << 2;
                c.A1 = c.A1 + c.V0;
                c.RA = 0x800933E8u;
                func_8004B54C(c, m); // Call
            }
            c.A0 = 528482304u; /* 0x1F800000 */
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.A1 = p.ReadU32(c.A0 + 12u);
            c.V1 = p.ReadU8(c.A1 + 6u);
            c.V0 = 8u;
            if (c.V1 != c.V0) {
                c.V0 = p.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 4u;
                } else {
                    c.V0 = 4u;
                    c.V1 = p.ReadU8(c.A1 + 48u);
                    if (c.V1 != c.V0) {
                        c.A0 = 13u;
                    } else {
                        c.A0 = 13u;
                        c.A1 = 1u;
                        c.RA = 0x80093438u;
                        func_80046D74(c, m); // Call
                    }
                }
            }
            // Unwinds the same 56-byte frame it did not allocate, so SP and S1 must come from the
            // caller.
            c.RA = p.ReadU32(c.SP + 48u);
            c.S7 = p.ReadU32(c.SP + 44u);
            c.S6 = p.ReadU32(c.SP + 40u);
            c.S5 = p.ReadU32(c.SP + 36u);
            c.S4 = p.ReadU32(c.SP + 32u);
            c.S3 = p.ReadU32(c.SP + 28u);
            c.S2 = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        // Function: func_80093464 @ 0x80093464
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093464(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A0 = 528482304u; /* 0x1F800000 */
            c.A0 = p.ReadU32(c.A0 + 164u);
            // The byte at record+92 is read sign-extended, so only a stored 1 continues. Either
            // way the halfword at record+98 is zeroed first.
            c.V0 = (uint)(sbyte)p.ReadU8(c.A0 + 92u);
            c.A1 = p.ReadU32(c.A0 + 144u);
            c.V1 = 1u;
            if (c.V0 != c.V1) {
                p.WriteU16(c.A0 + 98u, (ushort)(0));
                return;
            }
            p.WriteU16(c.A0 + 98u, (ushort)(0));
            c.V0 = p.ReadU16(c.A1 + 16u);
            c.V0 = c.V0 & 2u;
            // Runs only when bit 1 of the flags of the object at record+144 is clear and bit 15 of
            // record+72 is set. It then clears bits 5–7 of the record word at +80 with mask
            // 0xFFFFFF1F, so 0xE5 becomes 0x05.
            if (c.V0 == 0u) {
                c.V0 = p.ReadU32(c.A0 + 72u);
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V1 = 4294967071u; /* 0xFFFFFF1F */
                    return;
                }
                c.V1 = 4294967071u; /* 0xFFFFFF1F */
                c.V0 = p.ReadU32(c.A0 + 80u);
                c.V0 = c.V0 & c.V1;
                p.WriteU32(c.A0 + 80u, c.V0);
            }
        }

        // Function: func_800934C4 @ 0x800934C4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800934C4(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 528482304u; /* 0x1F800000 */
            c.V0 = p.ReadU32(c.V0 + 164u);
            // Opens a 24-byte frame for RA and S0. S0 then keeps the object from record+144 across
            // the calls below.
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 20u, c.RA);
            p.WriteU32(c.SP + 16u, c.S0);
            // func_800490B0 gets A0 = record+36 and A1 = the word at +100 of the object whose
            // pointer is at record+8; func_800936C0 makes the same call.
            c.V1 = p.ReadU32(c.V0 + 8u);
            c.A1 = p.ReadU32(c.V1 + 100u);
            c.S0 = p.ReadU32(c.V0 + 144u);
            c.A0 = c.V0 + 36u;
            c.RA = 0x800934F0u;
            func_800490B0(c, m); // Call
            bool proceed = true;
            // A nonzero result normally ends the update: func_80046D74(14, 1) is called and V0 = 0
            // is returned. The exception is mode byte 5 with the signed halfword at +276 of the
            // object pointed to by GP+1384 below 4096, which lets the update continue. A zero
            // result always continues.
            if (c.V0 != 0u) {
                c.V0 = 528482304u; /* 0x1F800000 */
                c.V0 = p.ReadU32(c.V0 + 164u);
                c.V0 = p.ReadU32(c.V0 + 12u);
                c.V1 = p.ReadU8(c.V0 + 6u);
                c.V0 = 5u;
                bool inRange = false;
                if (c.V1 == c.V0) {
                    c.V0 = p.ReadU32(c.GP + 1384u);
                    c.V0 = (uint)(short)p.ReadU16(c.V0 + 276u);
                    c.V0 = ((int)c.V0 < 4096) ? 1u : 0u;
                    inRange = c.V0 != 0u;
                }
                if (!inRange) {
                    c.A0 = 14u;
                    c.A1 = 1u;
                    c.RA = 0x80093544u;
                    func_80046D74(c, m); // Call
                    c.V0 = 0u;
                    proceed = false;
                }
            }
            if (proceed) {
                // Flag bit 0 adds 17 to the halfword at +66 of the object at record+128, wrapping
                // at 4096 (4090 becomes 11). That object's +64 block and record+16 then go to
                // func_800A7A3C.
                c.V0 = p.ReadU16(c.S0 + 16u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    c.A1 = 528482304u; /* 0x1F800000 */
                    c.A1 = p.ReadU32(c.A1 + 164u);
                    c.V1 = p.ReadU32(c.A1 + 128u);
                    c.A1 = c.A1 + 16u;
                    c.V0 = p.ReadU16(c.V1 + 66u);
                    c.A0 = c.V1 + 64u;
                    c.V0 = c.V0 + 17u;
                    c.V0 = c.V0 & 4095u;
                    p.WriteU16(c.V1 + 66u, (ushort)(c.V0));
                    c.RA = 0x8009358Cu;
                    func_800A7A3C(c, m); // Call
                }
                c.V0 = p.ReadU16(c.S0 + 16u);
                c.V0 = c.V0 & 2u;
                if (c.V0 == 0u) {
                    c.V1 = 2148401152u; /* 0x800E0000 */
                } else {
                    // For flag bit 1, the negated signed halfword at record+98, masked to 0–63,
                    // picks a 256-byte row of the table at 0x800E0000+4576. A stored 3 gives (-3)
                    // & 63 = 61, so the row starts 15616 bytes in.
                    c.V1 = 2148401152u; /* 0x800E0000 */
                    c.V1 = c.V1 + 4576u;
                    c.A0 = 528482304u; /* 0x1F800000 */
                    c.A0 = p.ReadU32(c.A0 + 164u);
                    c.A1 = p.ReadU32(c.S0 + 4u);
                    c.V0 = (uint)(short)p.ReadU16(c.A0 + 98u);
                    c.A3 = c.A0 + 36u;
                    c.V0 = 0u - c.V0;
                    c.V0 = c.V0 & 63u;
                    c.V0 = c.V0 << 8;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = p.ReadU16(c.V0);
                    c.A2 = p.ReadU32(c.A3 + 8u);
                    // Shifting left 16 and then arithmetic right 24 yields bits 8–15 of the
                    // halfword as a signed value. 0x0A00 gives 10, so 10 - 125 = -115 is added to
                    // the object's word at +4.
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V0 = c.V0 - 125u;
                    c.A1 = c.A1 + c.V0;
                    // The adjusted value is also stored at record+40. func_800485EC then receives
                    // the record's word at +36 in A0, this value in A1, the word at +44 in A2 and
                    // A3 = 1.
                    p.WriteU32(c.A3 + 4u, c.A1);
                    c.A0 = p.ReadU32(c.A0 + 36u);
                    c.A3 = 1u;
                    c.RA = 0x800935F0u;
                    func_800485EC(c, m); // Call
                }
                c.V0 = p.ReadU16(c.S0 + 16u);
                // Flag bits 2 or 3 (mask 12) only act when the first byte of the block whose
                // address is at record+132 is 0 or 3. The byte at S0+18 then has its low bit
                // flipped (4 becomes 5, 5 becomes 4) and is stored back.
                c.V0 = c.V0 & 12u;
                if (c.V0 != 0u) {
                    c.V0 = 528482304u; /* 0x1F800000 */
                    c.V0 = p.ReadU32(c.V0 + 164u);
                    c.V0 = p.ReadU32(c.V0 + 132u);
                    c.V1 = p.ReadU8(c.V0);
                    c.V0 = 3u;
                    if (c.V1 == c.V0 || c.V1 == 0u) {
                        c.V0 = p.ReadU8(c.S0 + 18u);
                        c.V1 = p.ReadU16(c.S0 + 16u);
                        c.V0 = c.V0 ^ 1u;
                        c.V1 = c.V1 & 4u;
                        if (c.V1 == 0u) {
                            p.WriteU8(c.S0 + 18u, (byte)(c.V0));
                            c.V0 = p.ReadU8(c.S0 + 18u);
                            c.V1 = 2148466688u; /* 0x800F0000 */
                            c.V1 = c.V1 - 9832u;
                            c.V0 = c.V0 << 2;
                        } else {
                            p.WriteU8(c.S0 + 18u, (byte)(c.V0));
                            c.V0 = c.V0 & 255u;
                            c.V1 = 2148466688u; /* 0x800F0000 */
                            c.V1 = c.V1 - 9840u;
                            c.V0 = c.V0 << 2;
                        }
                        // The table is chosen as in func_80093330, with bit 2 winning over bit 3,
                        // but this call passes A0 = 2 and A2 = 30 with the toggled index.
                        c.A1 = c.V0 + c.V1;
                        c.A0 = 2u;
                        c.A2 = 30u;
                        c.RA = 0x8009367Cu;
                        func_8004B54C(c, m); // Call
                    }
                }
                c.V0 = 528482304u; /* 0x1F800000 */
                c.V0 = p.ReadU32(c.V0 + 164u);
                c.V0 = p.ReadU32(c.V0 + 12u);
                c.V1 = p.ReadU8(c.V0 + 6u);
                c.V0 = 5u;
                // In mode 5, the +116 word of the object goes to func_800946B8. Every path that
                // reaches the end leaves V0 = 0.
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = 0u;
                    c.A0 = p.ReadU32(c.S0 + 116u);
                    c.RA = 0x800936ACu;
                    func_800946B8(c, m); // Call
                    c.V0 = 0u;
                }
            }
            c.RA = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // Function: func_800936C0 @ 0x800936C0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800936C0(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.A0 = 528482304u; /* 0x1F800000 */
            c.A0 = p.ReadU32(c.A0 + 164u);
            // Opens a 40-byte frame for RA and S0–S2. S1 keeps the object from record+144 for the
            // whole routine.
            c.SP = c.SP - 40u;
            p.WriteU32(c.SP + 36u, c.RA);
            p.WriteU32(c.SP + 32u, c.S2);
            p.WriteU32(c.SP + 28u, c.S1);
            p.WriteU32(c.SP + 24u, c.S0);
            c.S1 = p.ReadU32(c.A0 + 144u);
            c.V0 = p.ReadU32(c.S1 + 20u);
            // A counter at S1+20 that is zero or negative skips all updates. If the record word at
            // +64 is not 0xFFFFFFFF, it is passed to func_8006820C with A1 = 1 and then replaced
            // by 0xFFFFFFFF, so repeat calls do nothing.
            if ((int)c.V0 <= 0) {
                c.V0 = 2148466688u; /* 0x800F0000 */
                c.A0 = p.ReadU32(c.A0 + 64u);
                c.S0 = uint.MaxValue;
                if (c.A0 != c.S0) {
                    c.A1 = 1u;
                    c.RA = 0x800939CCu;
                    func_8006820C(c, m); // Call
                    c.V0 = 528482304u; /* 0x1F800000 */
                    c.V0 = p.ReadU32(c.V0 + 164u);
                    p.WriteU32(c.V0 + 64u, c.S0);
                }
            } else {
                c.V0 = 2148466688u; /* 0x800F0000 */
                c.V0 = p.ReadU32(c.V0 - 4496u);
                // The timer and value updates need the word at 0x800F0000-4496 to be 0 and
                // func_800490B0 to return nonzero. The rotation and countdown from S1+28 onward
                // run whenever the counter is positive.
                if (c.V0 == 0u) {
                    c.V0 = p.ReadU32(c.A0 + 8u);
                    c.A1 = p.ReadU32(c.V0 + 100u);
                    c.A0 = c.A0 + 36u;
                    c.RA = 0x80093718u;
                    func_800490B0(c, m); // Call
                    c.S0 = c.V0;
                    c.A0 = c.S1 + 28u;
                    if (c.S0 != 0u) {
                        c.A0 = 2u;
                        c.RA = 0x8009372Cu;
                        func_80075E30(c, m); // Call
                        // The signed halfword at +88 of the returned object is kept if it is
                        // nonzero and below 105, negatives included; otherwise it is reset to 90.
                        // So 0 and 200 both become 90, while 50 stays.
                        c.V0 = (uint)(short)p.ReadU16(c.S0 + 88u);
                        bool keepTimer = false;
                        if (c.V0 == 0u) {
                            c.V0 = ((int)c.V0 < 105) ? 1u : 0u;
                        } else {
                            c.V0 = ((int)c.V0 < 105) ? 1u : 0u;
                            keepTimer = c.V0 != 0u;
                        }
                        if (!keepTimer) {
                            c.V0 = 90u;
                            p.WriteU16(c.S0 + 88u, (ushort)(c.V0));
                        }
                        // The object at GP+1384 holds a value at +0, capped at 300, an amount at
                        // +4 and its limit at +8. Nothing here changes unless the value is below
                        // 300 or the amount is below its limit.
                        c.A2 = p.ReadU32(c.GP + 1384u);
                        c.A0 = p.ReadU32(c.A2);
                        c.V0 = ((int)c.A0 < 300) ? 1u : 0u;
                        bool update = true;
                        if (c.V0 == 0u) {
                            c.V0 = p.ReadU32(c.A2 + 4u);
                            c.V1 = p.ReadU32(c.A2 + 8u);
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                            update = c.V0 != 0u;
                        }
                        if (update) {
                            c.S0 = p.ReadU32(c.S1 + 20u);
                            // The step S0 equals the counter when the counter is below 2 and is 1
                            // otherwise. S2 keeps the value from before the step for the check
                            // after the branch.
                            c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
                            if (c.V0 != 0u) {
                                c.S2 = c.A0;
                            } else {
                                c.S2 = c.A0;
                                c.S0 = 1u;
                            }
                            c.T0 = c.S2 + c.S0;
                            // A sum of at most 300 is stored as the new value. If the low 3 bits
                            // of the word at 0x800F0000-4580 are 0 and the step is positive,
                            // func_80066E28 is called with A0 = 74, A1–A3 = 0 and a stack argument
                            // of value/25 + 58.
                            c.V0 = ((int)c.T0 < 301) ? 1u : 0u;
                            if (c.V0 != 0u) {
                                p.WriteU32(c.A2, c.T0);
                                c.V0 = 2148466688u; /* 0x800F0000 */
                                c.V0 = p.ReadU32(c.V0 - 4580u);
                                c.V0 = c.V0 & 7u;
                                if (c.V0 == 0u) {
                                    if ((int)c.S0 <= 0) {
                                        c.V0 = 1374355456u; /* 0x51EB0000 */
                                    } else {
                                        c.V0 = 1374355456u; /* 0x51EB0000 */
                                        c.V0 = c.V0 | 34079u;
                                        { long lm = (long)(int)c.T0 * (long)(int)c.V0; c.LO = (uint)lm; c.HI = (uint)(lm >> 32); }
                                        c.A0 = 74u;
                                        c.A1 = 0u;
                                        c.A2 = c.A1;
                                        c.A3 = c.A1;
                                        c.V1 = (uint)((int)c.T0 >> 31);
                                        c.T1 = c.HI;
                                        c.V0 = (uint)((int)c.T1 >> 3);
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 + 58u;
                                        p.WriteU32(c.SP + 16u, c.V0);
                                        c.RA = 0x800938E4u;
                                        func_80066E28(c, m); // Call
                                    }
                                }
                            } else {
                                // Past 300, the excess moves into the amount at +4. Multiplying by
                                // 0x1B4E81B5, shifting the high word right 5 and subtracting the
                                // sign gives T0/300, and T0 minus 300 times that is the remainder.
                                // 302 gives a quotient of 1 and a remainder of 2.
                                p.WriteU32(c.A2, c.T0);
                                c.A3 = 458096640u; /* 0x1B4E0000 */
                                c.A3 = c.A3 | 33205u;
                                { long lm = (long)(int)c.T0 * (long)(int)c.A3; c.LO = (uint)lm; c.HI = (uint)(lm >> 32); }
                                c.V1 = (uint)((int)c.T0 >> 31);
                                c.A0 = p.ReadU32(c.A2 + 8u);
                                c.T1 = c.HI;
                                c.V0 = (uint)((int)c.T1 >> 5);
                                c.V0 = c.V0 - c.V1;
                                // Rebuilds quotient times 300 without a multiply: q*5, then *15 as
                                // (x<<4)-x, then *4.
                                c.V1 = c.V0 << 2;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = c.V1 << 4;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V1 = p.ReadU32(c.A2 + 4u);
                                c.V0 = c.T0 - c.V0;
                                c.A1 = c.V1 + c.V0;
                                c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                                // An amount that fits its limit is stored. Under the same
                                // low-3-bit check, func_80066E28(74, 0, 0, 0) then gets (amount
                                // mod 300)/25 + 58 on the stack. An amount of 310 gives 10/25 = 0,
                                // so the argument is 58.
                                if (c.V0 == 0u) {
                                    p.WriteU32(c.A2 + 4u, c.A1);
                                    c.V0 = 2148466688u; /* 0x800F0000 */
                                    c.V0 = p.ReadU32(c.V0 - 4580u);
                                    c.V0 = c.V0 & 7u;
                                    if (c.V0 != 0u) {
                                        { long lm = (long)(int)c.A1 * (long)(int)c.A3; c.LO = (uint)lm; c.HI = (uint)(lm >> 32); }
                                    } else {
                                        { long lm = (long)(int)c.A1 * (long)(int)c.A3; c.LO = (uint)lm; c.HI = (uint)(lm >> 32); }
                                        c.A0 = 1374355456u; /* 0x51EB0000 */
                                        c.A0 = c.A0 | 34079u;
                                        c.V0 = (uint)((int)c.A1 >> 31);
                                        c.T1 = c.HI;
                                        c.V1 = (uint)((int)c.T1 >> 5);
                                        c.V1 = c.V1 - c.V0;
                                        c.V0 = c.V1 << 2;
                                        c.V0 = c.V0 + c.V1;
                                        c.V1 = c.V0 << 4;
                                        c.V1 = c.V1 - c.V0;
                                        c.V1 = c.V1 << 2;
                                        c.V1 = c.A1 - c.V1;
                                        { long lm = (long)(int)c.V1 * (long)(int)c.A0; c.LO = (uint)lm; c.HI = (uint)(lm >> 32); }
                                        c.A0 = 74u;
                                        c.A1 = 0u;
                                        c.A2 = c.A1;
                                        c.A3 = c.A1;
                                        c.V1 = (uint)((int)c.V1 >> 31);
                                        c.T1 = c.HI;
                                        c.V0 = (uint)((int)c.T1 >> 3);
                                        c.V0 = c.V0 - c.V1;
                                        c.V0 = c.V0 + 58u;
                                        p.WriteU32(c.SP + 16u, c.V0);
                                        c.RA = 0x80093880u;
                                        func_80066E28(c, m); // Call
                                    }
                                } else {
                                    // An amount above a nonzero limit is reduced: the signed
                                    // remainder of amount divided by limit is subtracted from the
                                    // step, and the stored amount is clamped to the limit.
                                    // Example: amount 12, limit 10, step 1 gives a step of -1. C#
                                    // throws on int.MinValue / -1, so that pair sets LO and HI
                                    // directly.
                                    p.WriteU32(c.A2 + 4u, c.A1);
                                    if (c.A0 != 0u) {
                                        if (c.A1 == 2147483648u && c.A0 == uint.MaxValue) {
                                            c.LO = 2147483648u;
                                            c.HI = 0u;
                                        } else {
                                            c.LO = (uint)((int)c.A1 / (int)c.A0);
                                            c.HI = (uint)((int)c.A1 % (int)c.A0);
                                        }
                                    }
                                    c.V0 = c.HI;
                                    p.WriteU32(c.A2 + 4u, c.A0);
                                    c.S0 = c.S0 - c.V0;
                                }
                                c.V1 = p.ReadU32(c.GP + 1384u);
                                c.V0 = 300u;
                                // In both overflow cases, the value at +0 is then pinned to 300.
                                p.WriteU32(c.V1, c.V0);
                            }
                            c.V0 = p.ReadU32(c.GP + 1384u);
                            c.V1 = p.ReadU32(c.V0);
                            c.V0 = 300u;
                            // func_80066E28(80, 0, 0, 0), with a zero stack argument, runs only on
                            // the call where the value reaches 300 from something else, as tracked
                            // by S2.
                            if (c.V1 == c.V0) {
                                if (c.S2 == c.V1) {
                                    c.A0 = 80u;
                                } else {
                                    c.A0 = 80u;
                                    p.WriteU32(c.SP + 16u, 0u);
                                    c.A1 = 0u;
                                    c.A2 = c.A1;
                                    c.A3 = c.A1;
                                    c.RA = 0x80093918u;
                                    func_80066E28(c, m); // Call
                                }
                            }
                            // The counter drops by the step. S1+26 receives (300 - new counter) >>
                            // 6, floored at 0: a counter of 44 gives 256 >> 6 = 4, and any counter
                            // of 300 or more gives 0.
                            c.V0 = p.ReadU32(c.S1 + 20u);
                            c.V1 = 300u;
                            c.V0 = c.V0 - c.S0;
                            c.V1 = c.V1 - c.V0;
                            if ((int)c.V1 >= 0) {
                                p.WriteU32(c.S1 + 20u, c.V0);
                            } else {
                                p.WriteU32(c.S1 + 20u, c.V0);
                                c.V1 = 0u;
                            }
                            c.V0 = (uint)((int)c.V1 >> 6);
                            p.WriteU16(c.S1 + 26u, (ushort)(c.V0));
                        }
                    }
                }
                // Adds 45 to the halfword at S1+30 and 27 to the one at S1+38, each wrapping at
                // 4096. The blocks at S1+28 and S1+36 then go to func_800A7A3C, with S1+44 and
                // S1+76 as second arguments.
                c.A0 = c.S1 + 28u;
                c.A1 = c.S1 + 44u;
                c.V0 = p.ReadU16(c.S1 + 30u);
                c.V1 = p.ReadU16(c.S1 + 38u);
                c.V0 = c.V0 + 45u;
                c.V0 = c.V0 & 4095u;
                c.V1 = c.V1 + 27u;
                c.V1 = c.V1 & 4095u;
                p.WriteU16(c.S1 + 30u, (ushort)(c.V0));
                p.WriteU16(c.S1 + 38u, (ushort)(c.V1));
                c.RA = 0x80093968u;
                func_800A7A3C(c, m); // Call
                c.A0 = c.S1 + 36u;
                c.A1 = c.S1 + 76u;
                c.RA = 0x80093974u;
                func_800A7A3C(c, m); // Call
                // The halfword at S1+24 counts down once per call. When it passes below zero as a
                // 16-bit value (0 becomes 0xFFFF, which is negative after the shift left by 16),
                // the words at S1+108 and S1+112 go to func_80093EA0 with A1 = 0 and 1. The
                // countdown then reloads from S1+26.
                c.V0 = p.ReadU16(c.S1 + 24u);
                c.V0 = c.V0 - 1u;
                p.WriteU16(c.S1 + 24u, (ushort)(c.V0));
                c.V0 = c.V0 << 16;
                if ((int)c.V0 < 0) {
                    c.A0 = p.ReadU32(c.S1 + 108u);
                    c.A1 = 0u;
                    c.RA = 0x8009399Cu;
                    func_80093EA0(c, m); // Call
                    c.A0 = p.ReadU32(c.S1 + 112u);
                    c.A1 = 1u;
                    c.RA = 0x800939A8u;
                    func_80093EA0(c, m); // Call
                    c.V0 = p.ReadU16(c.S1 + 26u);
                    p.WriteU16(c.S1 + 24u, (ushort)(c.V0));
                }
            }
            c.RA = p.ReadU32(c.SP + 36u);
            c.S2 = p.ReadU32(c.SP + 32u);
            c.S1 = p.ReadU32(c.SP + 28u);
            c.S0 = p.ReadU32(c.SP + 24u);
            // V0 is 0 on every path out of this routine.
            c.V0 = 0u;
            c.SP = c.SP + 40u;
        }

        // Function: func_800939F8 @ 0x800939F8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800939F8(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 528482304u; /* 0x1F800000 */
            c.V0 = p.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 16u, c.RA);
            c.V0 = p.ReadU32(c.V0 + 12u);
            // The mode byte is passed to func_80093B70 in A0.
            c.A0 = p.ReadU8(c.V0 + 6u);
            c.RA = 0x80093A1Cu;
            func_80093B70(c, m); // Call
            // The record pointer is read again after the call. Bit 15 of its word at +76 is then
            // set, and func_8004847C receives the record in A0 with A1 = 3; V0 is 0 on return.
            c.A0 = 528482304u; /* 0x1F800000 */
            c.A0 = p.ReadU32(c.A0 + 164u);
            c.V0 = p.ReadU32(c.A0 + 76u);
            c.A1 = 3u;
            c.V0 = c.V0 | 32768u;
            p.WriteU32(c.A0 + 76u, c.V0);
            c.RA = 0x80093A3Cu;
            func_8004847C(c, m); // Call
            c.RA = p.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        // Function: func_80093A4C @ 0x80093A4C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093A4C(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V1 = 528482304u; /* 0x1F800000 */
            c.V1 = p.ReadU32(c.V1 + 164u);
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 16u, c.RA);
            c.V0 = p.ReadU32(c.V1 + 12u);
            c.A0 = 5u;
            c.V0 = p.ReadU8(c.V0 + 6u);
            c.V1 = p.ReadU32(c.V1 + 144u);
            // Only mode 5 passes the +116 word of the object at record+144 to func_800948BC.
            if (c.V0 == c.A0) {
                c.A0 = p.ReadU32(c.V1 + 116u);
                c.RA = 0x80093A80u;
                func_800948BC(c, m); // Call
            }
            c.RA = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // Function: func_80093A90 @ 0x80093A90
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093A90(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 528482304u; /* 0x1F800000 */
            c.V0 = p.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 16u, c.RA);
            c.V0 = p.ReadU32(c.V0 + 12u);
            c.V1 = p.ReadU8(c.V0 + 6u);
            c.V0 = 8u;
            // func_80048214 runs for every mode except 8, with the argument registers left as the
            // caller set them.
            if (c.V1 != c.V0) {
                c.RA = 0x80093AC0u;
                func_80048214(c, m); // Call
            }
            c.RA = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        // Function: func_80093AD0 @ 0x80093AD0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093AD0(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 528482304u; /* 0x1F800000 */
            c.V0 = p.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            p.WriteU32(c.SP + 24u, c.RA);
            p.WriteU32(c.SP + 20u, c.S1);
            p.WriteU32(c.SP + 16u, c.S0);
            c.A1 = p.ReadU32(c.V0 + 12u);
            c.V1 = 8u;
            c.A0 = p.ReadU8(c.A1 + 6u);
            c.S0 = p.ReadU32(c.V0 + 144u);
            // Mode 5 passes the +116 word of the object first to func_80094920 and then to
            // func_800A42B4. Modes other than 5 and 8 do nothing.
            if (c.A0 != c.V1) {
                c.V0 = 5u;
                if (c.A0 == c.V0) {
                    c.A0 = p.ReadU32(c.S0 + 116u);
                    c.RA = 0x80093B50u;
                    func_80094920(c, m); // Call
                    c.A0 = p.ReadU32(c.S0 + 116u);
                    c.RA = 0x80093B5Cu;
                    func_800A42B4(c, m); // Call
                }
            } else {
                c.V0 = 5u;
                // Mode 8 copies the counter at S0+20 into the word at +48 of the mode object. It
                // then visits the words at S0+108 and S0+112, the pair func_800936C0 gives to
                // func_80093EA0, and calls func_800A4B5C for each nonzero one.
                c.V0 = p.ReadU32(c.S0 + 20u);
                c.S1 = 0u;
                p.WriteU32(c.A1 + 48u, c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = p.ReadU32(c.S0 + 108u);
                    if (c.A0 != 0u) {
                        c.RA = 0x80093B24u;
                        func_800A4B5C(c, m); // Call
                    }
                    // S1 counts passes and the loop stops after 2. S0 moves 4 bytes per pass, and
                    // its final value is discarded when S0 is restored from the frame.
                    c.S1 = c.S1 + 1u;
                    c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 4u;
                }
                c.S0 = c.S0 + 4u;
            }
            c.RA = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }
}
