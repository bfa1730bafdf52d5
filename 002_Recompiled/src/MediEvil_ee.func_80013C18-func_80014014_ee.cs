/*
 * Game routines that work through emulated CPU registers in CpuContext and memory in PSMemory,
 * following pointer chains from fixed addresses, computing values and passing arguments to other
 * routines in A0–A3. func_80013DC8 fills the record found at offset 144 of the structure at
 * base+164; func_80013EC4_ee toggles that record and func_80013FC4 steps its angle and sends a
 * derived point to func_800485EC, so the fill must run before the readers. func_80013C8C_ee
 * offsets a vector by two values from func_800A43B8 reduced modulo spans taken from a bounds
 * record. func_80013D04_ee and func_80014014_ee take over midway from the register and stack state
 * that func_80013C8C_ee and func_80013FC4 leave. The callers' S0–S2 values are kept across the
 * calls each routine makes.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_ee {
        /// <summary>
        /// Copies the halfword at offset 22 of the record reached through base+164 then +12 into
        /// offset 1756 of the structure whose pointer sits at 2148466688 - 9412, unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C18(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.V0 = a.ReadU16(c.V0 + 22u);
            a.WriteU16(c.V1 + 1756u, (ushort)c.V0);
        }

        /// <summary>
        /// Same copy as func_80013C18 but subtracts 1400 first; the store keeps only the low 16
        /// bits, so a source of 1000 is written as 65136 (-400 as a signed halfword).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C38(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU16(c.V0 + 22u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.V0 = c.V0 - 1400u;
            a.WriteU16(c.V1 + 1756u, (ushort)c.V0);
        }

        /// <summary>
        /// Same copy again with 2800 subtracted, so a source of 3000 stores 200; paired with the
        /// two routines above it gives three fixed steps of 1400.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C60(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU16(c.V0 + 22u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.V0 = c.V0 - 2800u;
            a.WriteU16(c.V1 + 1756u, (ushort)c.V0);
        }

        /// <summary>
        /// Writes into the three halfwords at A0 a point made from a base vector and two
        /// remainders, then offsets it by halfwords from the func_8003B27C result. A 48-byte frame
        /// keeps RA and S0–S2 at +44..+32 and the scratch vectors at +16 and +24.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013C8C_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 36u, c.S1);
            // S1 keeps the caller's output pointer across every call; it receives the final three
            // halfwords.
            c.S1 = c.A0;
            c.A1 = 0u;
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.A2 = 1u;
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 40u, c.S2);
            c.RA = 2147564728u;
            // Called with A0 = word at base+164, A1 = 0, A2 = 1; the returned V0 is kept in S2 and
            // later passed to func_800A4588 and read at offsets 20, 24 and 28.
            MediEvil_game.func_8003B27C(c, m);
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.V1 = a.ReadU32(c.V1 + 124u);
            // S0 is the bounds record reached by base+164, +124, +4; its halfwords at 0/32 and
            // 4/12 give the two spans and 64/68 give the base coordinates.
            c.S0 = a.ReadU32(c.V1 + 4u);
            c.V1 = a.ReadU16(c.S0 + 32u);
            c.A0 = a.ReadU16(c.S0 + 0u);
            a.WriteU16(c.SP + 18u, (ushort)0u);
            // Span = end - start - 60, so 1000 and 200 give 740; it is stored as a halfword at
            // SP+16 and reread sign-extended, so spans above 32767 turn negative.
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 - 60u;
            a.WriteU16(c.SP + 16u, (ushort)c.V1);
            c.V1 = a.ReadU16(c.S0 + 12u);
            c.A0 = a.ReadU16(c.S0 + 4u);
            c.S2 = c.V0;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 - 60u;
            a.WriteU16(c.SP + 20u, (ushort)c.V1);
            c.RA = 2147564804u;
            // The value returned in V0 is reduced modulo the span at SP+16 below.
            MediEvil_game.func_800A43B8(c, m);
            c.A0 = a.ReadU16(c.SP + 16u);
            c.A0 = c.A0 << 16;
            c.V1 = (uint)((int)c.A0 >> 16);
            // A zero span skips the division and HI keeps whatever it already held; the INT_MIN /
            // -1 case is given fixed results instead of overflowing.
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.V0 = a.ReadU16(c.S0 + 64u);
            // A0 was the span shifted left 16, so an arithmetic shift of 17 yields half the signed
            // span (740 gives 370).
            c.A0 = (uint)((int)c.A0 >> 17);
            a.WriteU16(c.SP + 26u, (ushort)0u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A0;
            // X = base(+64) + remainder - half span, centring the range: base 50, remainder 260,
            // span 740 gives 50 + 260 - 370 = -60; remainders of negative V0 are negative because
            // C# division truncates.
            a.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.RA = 2147564856u;
            MediEvil_game.func_800A43B8(c, m);
            // Same centring for the second span (SP+20) against the base at +68, producing the
            // third halfword at SP+28; the middle halfword at SP+26 stays 0.
            c.A3 = a.ReadU16(c.SP + 20u);
            c.A3 = c.A3 << 16;
            c.V1 = (uint)((int)c.A3 >> 16);
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.A0 = c.S2;
            c.A1 = c.SP + 24u;
            c.A2 = c.S1;
            c.V0 = a.ReadU16(c.S0 + 68u);
            c.A3 = (uint)((int)c.A3 >> 17);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A3;
            a.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.RA = 2147564916u;
            // func_800A4588 gets the func_8003B27C result (A0), the vector at SP+24 (A1) and the
            // output pointer (A2); the additions that follow assume it has written three halfwords
            // at S1.
            MediEvil_game.func_800A4588(c, m);
            // Each output halfword gets the matching halfword at S2+20, +24 or +28 added, wrapping
            // at 16 bits.
            c.V0 = a.ReadU16(c.S1 + 0u);
            c.V1 = a.ReadU16(c.S2 + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 0u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 2u);
            c.V1 = a.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 4u);
            c.V1 = a.ReadU16(c.S2 + 28u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            // Restores RA and S0–S2 from the frame in the reverse layout used when saving and pops
            // the 48 bytes.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Repeats the work of func_80013C8C_ee from the first remainder step onward. It expects V0
        /// to hold the func_800A43B8 result, S0 the bounds record, S1 the output pointer, S2 the
        /// func_8003B27C result, and SP a 48-byte frame holding the spans at +16/+20 and saved RA,
        /// S2, S1, S0 at +44..+32, which it restores and pops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D04_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU16(c.SP + 16u);
            c.A0 = c.A0 << 16;
            c.V1 = (uint)((int)c.A0 >> 16);
            // A zero span skips the division and leaves HI unchanged, exactly as in
            // func_80013C8C_ee.
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.V0 = a.ReadU16(c.S0 + 64u);
            // Half the signed span from the halfword shifted into the top bits; the result is
            // base(+64) + remainder - half span.
            c.A0 = (uint)((int)c.A0 >> 17);
            a.WriteU16(c.SP + 26u, (ushort)0u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.SP + 24u, (ushort)c.V0);
            c.RA = 2147564856u;
            // Second draw for the span at SP+20, reduced the same way into SP+28.
            MediEvil_game.func_800A43B8(c, m);
            c.A3 = a.ReadU16(c.SP + 20u);
            c.A3 = c.A3 << 16;
            c.V1 = (uint)((int)c.A3 >> 16);
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000 && c.V1 == uint.MaxValue) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V1 = c.HI;
            c.A0 = c.S2;
            c.A1 = c.SP + 24u;
            c.A2 = c.S1;
            c.V0 = a.ReadU16(c.S0 + 68u);
            c.A3 = (uint)((int)c.A3 >> 17);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - c.A3;
            a.WriteU16(c.SP + 28u, (ushort)c.V0);
            c.RA = 2147564916u;
            // The output halfwords at S1 then gain the values at S2+20, +24 and +28 with 16-bit
            // wraparound.
            MediEvil_game.func_800A4588(c, m);
            c.V0 = a.ReadU16(c.S1 + 0u);
            c.V1 = a.ReadU16(c.S2 + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 0u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 2u);
            c.V1 = a.ReadU16(c.S2 + 24u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 4u);
            c.V1 = a.ReadU16(c.S2 + 28u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Resets the record at offset 144 of the base+164 structure after calling func_80047FC8
        /// and func_80046D74(1, 1). S1 holds the base across those calls so the structure pointer
        /// is reread afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013DC8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147565036u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147565048u;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = a.ReadU32(c.S1 + 164u);
            // Words +0 and +8 are cleared; the fields set here are the ones func_80013EC4_ee and
            // func_80013FC4 read later.
            a.WriteU32(c.S0 + 0u, 0u);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 20u);
            a.WriteU32(c.S0 + 8u, 0u);
            // The shift/subtract/add chain multiplies the signed halfword by 2000 (32v - v = 31v,
            // ×4 = 124v, +v = 125v, ×16 = 2000v); after negation an arithmetic shift of 12 rounds
            // toward minus infinity, so v = 100 gives -200000 >> 12 = -49.
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            a.WriteU32(c.S0 + 4u, c.V0);
            // Same -2000v >> 12 scaling for the halfword at +32, stored at +12.
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 32u);
            c.V0 = c.V1 << 5;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 12);
            a.WriteU32(c.S0 + 12u, c.V0);
            // Signed halfwords at +16, +22 and +28 become full words at +20, +24 and +28;
            // func_80013FC4 uses +20 and +28 as the weights of its projection.
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 16u);
            a.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 22u);
            a.WriteU32(c.S0 + 24u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 28u);
            a.WriteU32(c.S0 + 28u, c.V0);
            // The three signed halfwords at offsets 20, 22 and 24 of the record pointed to by +12
            // become the reference point at +36, +40 and +44.
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 20u);
            a.WriteU32(c.S0 + 36u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
            a.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = a.ReadU32(c.A0 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 24u);
            // The angle halfword at +68 starts at 0, which puts func_80013FC4 on its 384-step
            // branch.
            a.WriteU16(c.S0 + 68u, (ushort)0u);
            a.WriteU32(c.S0 + 44u, c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Acts on the signed byte at offset 92 of the base+164 structure: for 1 it flips word +0
        /// of the record at +144 between 0 and 1, and for 3 it calls func_80048548(126, 1); other
        /// values change nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013EC4_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 1u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
            c.S0 = a.ReadU32(c.A1 + 144u);
            if (c.V1 == c.V0) {
                c.V0 = 3u;
                c.V0 = a.ReadU32(c.S0 + 0u);
                // V1 is 1 here, so a record at 0 becomes 1 and a record at 1 becomes 0.
                if (c.V0 != c.V1) {
                    c.A0 = c.SP + 16u;
                    a.WriteU32(c.S0 + 0u, c.V1);
                    a.WriteU16(c.SP + 20u, (ushort)0u);
                    a.WriteU16(c.SP + 16u, (ushort)0u);
                    c.V0 = a.ReadU32(c.A1 + 12u);
                    c.V0 = a.ReadU8(c.V0 + 17u);
                    c.A1 = c.A1 + 16u;
                    // Angle = byte at offset 17 of the +12 record × 16; byte 200 gives 3200.
                    c.V0 = c.V0 << 4;
                } else {
                    c.A0 = c.SP + 16u;
                    a.WriteU32(c.S0 + 0u, 0u);
                    a.WriteU16(c.SP + 20u, (ushort)0u);
                    a.WriteU16(c.SP + 16u, (ushort)0u);
                    c.V0 = a.ReadU32(c.A1 + 12u);
                    c.V0 = a.ReadU8(c.V0 + 17u);
                    c.A1 = c.A1 + 16u;
                    c.V0 = c.V0 << 4;
                    // The other state adds 2048 and wraps into 0–4095: 3200 gives 5248 & 4095 =
                    // 1152.
                    c.V0 = c.V0 + 2048u;
                    c.V0 = c.V0 & 4095u;
                }
                // The vector passed to func_800A7A3C is (0, angle, 0) at SP+16, with A1 pointing
                // 16 bytes into the base+164 structure.
                a.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.RA = 2147565408u;
                MediEvil_game.func_800A7A3C(c, m);
                c.V0 = a.ReadU32(c.S0 + 4u);
                c.V1 = 4294901760u;
                // Writes 4294901760 (-65536 as an int) at +72; func_80013FC4 multiplies +4 and +12
                // by it and shifts right 16, which for values within 16 bits gives their negation.
                a.WriteU32(c.S0 + 72u, c.V1);
                c.V1 = 528482304u;
                // Negates the words at +4 and +12 on every toggle, so two toggles restore them.
                c.V0 = 0u - c.V0;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = a.ReadU32(c.S0 + 12u);
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = 0u - c.V0;
                a.WriteU32(c.S0 + 12u, c.V0);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 22u);
                // The height at +40 is reset from the halfword at offset 22 of the +12 record
                // minus 850, in signed 32-bit arithmetic.
                c.V0 = c.V0 - 850u;
                a.WriteU32(c.S0 + 40u, c.V0);
                c.V0 = 90u;
                // Sets the halfword at offset 98 of the base+164 structure to 90.
                a.WriteU16(c.V1 + 98u, (ushort)c.V0);
            } else {
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.A0 = 126u;
                    c.A1 = 1u;
                    c.RA = 2147565492u;
                    MediEvil_game.func_80048548(c, m);
                } else {
                    c.A0 = 126u;
                }
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Steps the angle at +68 of the base+164 record, projects the offset toward a second
        /// structure's point onto the record's direction, clamps it, and sends the result to
        /// func_800485EC(x, y, z, 1). It saves RA, S1 and S0 at SP+40..+32 in a 48-byte frame;
        /// func_80014014_ee relies on this layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013FC4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 40u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            // S1 is the structure whose pointer sits at offset 1328 of the one at 2148466688 -
            // 9412; its words at +36..+44 are the target point.
            c.S1 = a.ReadU32(c.V1 + 1328u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 68u);
            c.V1 = a.ReadU16(c.S0 + 68u);
            // Angles below 2048 (compared signed) advance by 384 and those from 2048 up by 192,
            // both wrapping at 4096.
            c.V0 = ((int)c.V0 < 2048) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 + 192u;
                c.V0 = c.V1 + 384u;
                c.V1 = a.ReadU32(c.S0 + 76u);
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.S0 + 68u, (ushort)c.V0);
                c.V0 = 1u;
                // Flag +76 is set on every 192 step, so the first 384 step after the angle wraps
                // past 4095 calls func_80048548(127, 1) once and clears it: 3988 + 192 = 84 sets
                // the flag, and the next call from 84 makes the call.
                if (c.V1 != c.V0) {
                    c.A0 = 127u;
                } else {
                    c.A0 = 127u;
                    c.A1 = c.V0;
                    c.RA = 2147565624u;
                    MediEvil_game.func_80048548(c, m);
                    a.WriteU32(c.S0 + 76u, 0u);
                }
            } else {
                c.V0 = c.V1 + 192u;
                c.V0 = c.V0 & 4095u;
                a.WriteU16(c.S0 + 68u, (ushort)c.V0);
                c.V0 = 1u;
                a.WriteU32(c.S0 + 76u, c.V0);
            }
            // Offsets from this record's point (+36..+44) to the target are kept at SP+16..+24.
            c.A0 = a.ReadU32(c.S1 + 36u);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.V1 = a.ReadU32(c.S0 + 40u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.V0 = a.ReadU32(c.S0 + 20u);
            {
                // Projection = (w20·dx + w28·dz) >> 12 using the weights from func_80013DC8,
                // reading only the low 32 bits of each product.
                long _r = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V1 = c.LO;
            c.V0 = c.A0 + c.V1;
            c.V1 = (uint)((int)c.V0 >> 12);
            c.A0 = ((int)c.V1 < 631) ? 1u : 0u;
            if (c.A0 != 0u) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V0 = 630u;
            }
            // Clamps the projection to -630..630 (4294966666 is -630): w20 = 4096, dx = 1000, w28
            // = 0 gives 1000, clamped to 630.
            c.V0 = ((int)c.V0 < -630) ? 1u : 0u;
            if (c.V0 == 0u) {
                if (c.A0 == 0u) {
                    c.V1 = 630u;
                }
            } else {
                c.V1 = 4294966666u;
            }
            // The clamped length is scaled back along the same weights, each >> 12, and added to
            // +36 and +44 to give X at +52 and Z at +60; +56 copies Y from +40.
            c.V0 = a.ReadU32(c.S0 + 20u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T1 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.A2 = a.ReadU32(c.S0 + 72u);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.A3 = a.ReadU32(c.S0 + 44u);
            {
                // Only LO of +4 × +72 is kept; >> 16 adds that value to X, and likewise +12 × +72
                // to Z.
                long _r = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V0 = a.ReadU32(c.S0 + 40u);
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            c.A3 = c.A3 + c.V0;
            c.V1 = 2148401152u;
            c.V0 = a.ReadU16(c.S0 + 68u);
            c.A0 = a.ReadU32(c.S0 + 12u);
            c.V1 = c.V1 + 4576u;
            a.WriteU32(c.S0 + 60u, c.A3);
            // Looks up a signed halfword at offset 2 of a 4-byte-stride table at 2148401152 +
            // 4576, indexed by the wrapped angle.
            c.V0 = c.V0 & 4095u;
            c.A1 = c.LO;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            {
                long _r = (long)(int)c.A0 * (long)(int)c.A2;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.A0 = a.ReadU32(c.S0 + 52u);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A0 = c.A0 + c.A1;
            // The table value is multiplied by 25 (3v, ×8 = 24v, +v) and shifted right by 10
            // before being added to Y; a value of 4096 adds 100.
            c.A1 = c.V0 << 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 56u);
            c.A1 = (uint)((int)c.A1 >> 10);
            c.A1 = c.V0 + c.A1;
            c.T1 = c.LO;
            c.A2 = (uint)((int)c.T1 >> 16);
            c.A2 = c.A3 + c.A2;
            c.A3 = 1u;
            c.RA = 2147565964u;
            // Arguments are X in A0, Y in A1, Z in A2 and the constant 1 in A3.
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Continues func_80013FC4 from its below-2048 branch: V1 must hold the angle halfword, S0
        /// the record, S1 the target structure, and SP a 48-byte frame with RA, S1 and S0 saved at
        /// +40, +36 and +32, which it restores and pops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Adds 384 to the angle and wraps it at 4096, then makes the one-time
            // func_80048548(127, 1) call if flag +76 is 1, clearing the flag.
            c.V0 = c.V1 + 384u;
            c.V1 = a.ReadU32(c.S0 + 76u);
            c.V0 = c.V0 & 4095u;
            a.WriteU16(c.S0 + 68u, (ushort)c.V0);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 127u;
            } else {
                c.A0 = 127u;
                c.A1 = c.V0;
                c.RA = 2147565624u;
                MediEvil_game.func_80048548(c, m);
                a.WriteU32(c.S0 + 76u, 0u);
            }
            // From here the projection, the ±630 clamp, the table lookup and the func_800485EC(x,
            // y, z, 1) call match func_80013FC4.
            c.A0 = a.ReadU32(c.S1 + 36u);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.V1 = a.ReadU32(c.S0 + 40u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.V0 = a.ReadU32(c.S0 + 20u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V1 = c.LO;
            c.V0 = c.A0 + c.V1;
            c.V1 = (uint)((int)c.V0 >> 12);
            // Clamps to -630..630 just as func_80013FC4 does; a projection of -900 becomes -630.
            c.A0 = ((int)c.V1 < 631) ? 1u : 0u;
            if (c.A0 != 0u) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V0 = 630u;
            }
            c.V0 = ((int)c.V0 < -630) ? 1u : 0u;
            if (c.V0 == 0u) {
                if (c.A0 == 0u) {
                    c.V1 = 630u;
                }
            } else {
                c.V1 = 4294966666u;
            }
            c.V0 = a.ReadU32(c.S0 + 20u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.T1 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.A2 = a.ReadU32(c.S0 + 72u);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.A3 = a.ReadU32(c.S0 + 44u);
            {
                long _r = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V0 = a.ReadU32(c.S0 + 40u);
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            c.A3 = c.A3 + c.V0;
            // Same angle-indexed halfword table; its entry × 25 >> 10 is added to Y from +56.
            c.V1 = 2148401152u;
            c.V0 = a.ReadU16(c.S0 + 68u);
            c.A0 = a.ReadU32(c.S0 + 12u);
            c.V1 = c.V1 + 4576u;
            a.WriteU32(c.S0 + 60u, c.A3);
            c.V0 = c.V0 & 4095u;
            c.A1 = c.LO;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            {
                long _r = (long)(int)c.A0 * (long)(int)c.A2;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
            }
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.A0 = a.ReadU32(c.S0 + 52u);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A0 = c.A0 + c.A1;
            c.A1 = c.V0 << 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 56u);
            c.A1 = (uint)((int)c.A1 >> 10);
            c.A1 = c.V0 + c.A1;
            c.T1 = c.LO;
            c.A2 = (uint)((int)c.T1 >> 16);
            c.A2 = c.A3 + c.A2;
            c.A3 = 1u;
            c.RA = 2147565964u;
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

    }
}
