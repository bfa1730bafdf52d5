/*
 * Keeps a pool of 40-byte entries and a 16-bit field in a record reached through the pointer at
 * offset 164 of a fixed base address. func_80014EA4 seeds that record's field at +6 from a state
 * byte. func_80015064_ag advances the field while a counter at +8 is below 60 and passes it to
 * func_800A7A3C. func_80014F4C_ag counts down a timer and, 31 calls after each reload, spawns one
 * entry through func_80015160. func_800151F0 steps every live entry and sets header flags that
 * func_80015368_ag checks before projecting each live entry through the GTE into a four-corner
 * screen primitive linked into a depth-bucketed list. All methods work on CpuContext registers and
 * a stack frame in memory, saving RA and S registers around their calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_ag
    {
        /// <summary>
        /// Branches on the signed state byte at +92 of the object whose pointer sits at fixed base
        /// +164, targeting the record at object+144. States 2 and 3 each write a mode byte to a
        /// global and seed the record's halfword at +6 from byte +17 of the structure at object+12.
        /// Any other state writes nothing but the saved RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014EA4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = 2148466688u;
            // A3 is a fixed global address; its byte at +20 receives 1 for state 2 and 2 for state
            // 3.
            c.A3 = c.V0 - 5844u;
            c.V0 = 528482304u;
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.A2 = 2u;
            mem.WriteU32(c.SP + 24u, c.RA);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92u);
            c.A0 = mem.ReadU32(c.A1 + 144u);
            c.V0 = 3u;
            if (c.V1 == c.A2)
            {
                c.V0 = 1u;
                mem.WriteU8(c.A3 + 20u, (byte)c.V0);
                c.V0 = mem.ReadU32(c.A1 + 12u);
                c.V0 = mem.ReadU8(c.V0 + 17u);
                // Zeroing +8 restarts the counter that func_80015064_ag advances while it is below
                // 60.
                mem.WriteU32(c.A0 + 8u, 0u);
                // Example: a source byte of 5 stores 80 in the field.
                c.V0 = c.V0 << 4;
                mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
            }
            else if (c.V1 == c.V0)
            {
                mem.WriteU8(c.A3 + 20u, (byte)c.A2);
                c.V0 = mem.ReadU32(c.A1 + 12u);
                c.V0 = mem.ReadU8(c.V0 + 17u);
                c.A1 = c.A1 + 16u;
                c.V0 = c.V0 << 4;
                // The state 3 seed is offset by 2048, half the 4096 range that func_80015064_ag
                // wraps this field into; a source byte of 5 gives 2128.
                c.V0 = c.V0 + 2048u;
                mem.WriteU16(c.A0 + 6u, (ushort)c.V0);
                // Builds three halfwords at SP+16 as (0, field, 0) and passes their address in A0,
                // with object+16 in A1.
                mem.WriteU16(c.SP + 16u, (ushort)0);
                c.V0 = mem.ReadU16(c.A0 + 6u);
                c.A0 = c.SP + 16u;
                mem.WriteU16(c.SP + 20u, (ushort)0);
                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                // RA is loaded with this routine's continuation value before each call, matching
                // what a called routine finds in RA.
                c.RA = 2147569468u;
                MediEvil_game.func_800A7A3C(c, m);
            }
            // Restores RA and releases the 32-byte frame on every path, including when no branch
            // ran.
            c.RA = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }
        
        /// <summary>
        /// Counts down the halfword timer at record+4. When the timer drops below zero, it asks
        /// func_8003B27C for a structure, builds a position from that structure's halfwords and
        /// spawns one entry through func_80015160. It then reloads the timer with 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F4C_ag(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            // S0 and S1 are callee-saved, so they are stored in the frame before use and reloaded
            // at the end.
            mem.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S0);
            c.S0 = mem.ReadU32(c.A0 + 144u);
            c.V0 = mem.ReadU16(c.S0 + 4u);
            c.V0 = c.V0 - 1u;
            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            // Shifting left 16 and testing the sign checks bit 15 of the stored halfword, so 0
            // decremented to 65535 counts as negative. Example: after a reload to 30, calls 1 to
            // 30 bring it to 0 without spawning, and call 31 wraps it and spawns.
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.A1 = 4u;
            }
            else
            {
                c.A1 = 4u;
                c.A2 = 0u;
                c.RA = 2147569552u;
                // Called with A0 still holding the object, A1 = 4 and A2 = 0; the returned V0 is
                // used as a pointer to halfwords at +20, +24 and +28.
                MediEvil_game.func_8003B27C(c, m);
                c.V1 = mem.ReadU16(c.V0 + 20u);
                c.A0 = mem.ReadU32(c.S1 + 164u);
                mem.WriteU16(c.SP + 16u, (ushort)c.V1);
                c.V1 = mem.ReadU16(c.V0 + 24u);
                mem.WriteU16(c.SP + 18u, (ushort)c.V1);
                c.V0 = mem.ReadU16(c.V0 + 28u);
                // The second coordinate is reduced by 60 before the vector is passed on.
                c.V1 = c.V1 - 60u;
                mem.WriteU16(c.SP + 18u, (ushort)c.V1);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                // The object's state byte chooses the entry's type value: 3314 when it equals 1,
                // and 3313 for every other value. func_80015160 stores this value in the upper
                // half of the entry's word at +36.
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
                c.V0 = 1u;
                if (c.V1 != c.V0)
                {
                    c.A1 = c.SP + 16u;
                    // A0 is the word at record+0, which func_80015160 treats as an object whose
                    // +44 pointer leads to the pool header.
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = 3313u;
                }
                else
                {
                    c.A1 = c.SP + 16u;
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = 3314u;
                }
                c.RA = 2147569636u;
                func_80015160(c, m);
                // The reload happens only after a spawn, so spawns repeat every 31 calls.
                c.V0 = 30u;
                mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Checks five consecutive words and calls func_80046D74 with A0 = 2 and A1 = 1 only when
        /// every one of them equals 2; it returns 0 in V0 either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015000_ag(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = 1u;
            c.A0 = 4u;
            c.V0 = 2148466688u;
            // The base pointer comes from a fixed global; scanning starts at base+16 and reads at
            // +64, so the first word checked is at base+80.
            c.V0 = mem.ReadU32(c.V0 - 5768u);
            c.A2 = 2u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V1 = c.V0 + 16u;
            // A0 counts 4, 3, 2, 1, 0 and the loop exits when it goes negative, giving five reads
            // at base+80, +76, +72, +68 and +64.
            while (true)
            {
                // Polls for pending interrupts on each pass, as every loop in this file does.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.V1 + 64u);
                if (c.V0 != c.A2)
                {
                    // Once cleared, the flag stays 0 for the rest of the scan; the loop does not
                    // exit early.
                    c.A1 = 0u;
                }
                c.A0 = c.A0 - 1u;
                if ((int)c.A0 < 0)
                {
                    break;
                }
                c.V1 = c.V1 - 4u;
            }
            c.V1 = c.V1 - 4u;
            c.V0 = 1u;
            c.A0 = 2u;
            if (c.A1 == c.V0)
            {
                c.A1 = c.V0;
                c.RA = 2147569748u;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            // The result is 0 even when func_80046D74 ran, replacing whatever it returned.
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// If the byte at +92 of the object pointed to by object+116 equals 16, calls func_80046D74
        /// with A0 = 3 and A1 = 1, clears that byte and returns 1 in V0. Otherwise it may advance
        /// the record's field at +6, passes (0, field, 0) to func_800A7A3C and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015064_ag(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u;
            c.V1 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S0);
            c.V0 = mem.ReadU32(c.V1 + 116u);
            c.A0 = 16u;
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            c.S0 = mem.ReadU32(c.V1 + 144u);
            if (c.V0 == c.A0)
            {
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 2147569820u;
                MediEvil_game.func_80046D74(c, m);
                // The object chain is reloaded after the call because V1 is not preserved across
                // it.
                c.V0 = mem.ReadU32(c.S1 + 164u);
                c.V1 = mem.ReadU32(c.V0 + 116u);
                c.V0 = 1u;
                mem.WriteU8(c.V1 + 92u, (byte)0);
            }
            else
            {
                c.A0 = 3u;
                c.A3 = mem.ReadU32(c.S0 + 8u);
                // Signed compare: the counter at +8, zeroed by func_80014EA4 in state 2, permits
                // steps for values 0 through 59. So 60 calls change the field, and later calls
                // only resend it.
                c.V0 = (uint)((int)c.A3 < 60 ? 1 : 0);
                c.A0 = 2u;
                if (c.V0 != 0u)
                {
                    c.A1 = 2048u;
                    c.A2 = 60u;
                    c.RA = 2147569876u;
                    // Receives A0 = 2, A1 = 2048, A2 = 60 and A3 = the current counter; the upper
                    // 16 bits of its V0, sign-extended, are the step added to the field.
                    MediEvil_game.func_8005AF44(c, m);
                    c.V1 = mem.ReadU16(c.S0 + 6u);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.S0 + 8u);
                    // Masking with 4095 wraps the sum into 0..4095. Example: field 4000 plus step
                    // 200 gives 4200, stored as 104.
                    c.V1 = c.V1 & 4095u;
                    mem.WriteU16(c.S0 + 6u, (ushort)c.V1);
                    c.V0 = c.V0 + 1u;
                    mem.WriteU32(c.S0 + 8u, c.V0);
                }
                // This vector is built on every call that does not take the first branch,
                // including after the counter has reached 60.
                mem.WriteU16(c.SP + 16u, (ushort)0);
                c.V0 = mem.ReadU16(c.S0 + 6u);
                c.A1 = mem.ReadU32(c.S1 + 164u);
                c.A0 = c.SP + 16u;
                mem.WriteU16(c.SP + 20u, (ushort)0);
                c.A1 = c.A1 + 16u;
                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.RA = 2147569940u;
                MediEvil_game.func_800A7A3C(c, m);
                c.V0 = 0u;
            }
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        
        /// <summary>
        /// Passes the word at record+0 (record from object+144, object from fixed base +164) to
        /// func_800A4B5C, keeping RA in a 24-byte frame across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001512C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = mem.ReadU32(c.V0);
            c.RA = 2147570000u;
            MediEvil_game.func_800A4B5C(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Writes one 40-byte entry into the pool whose header is the word at A0+44, at the slot
        /// given by the write index at header+52. It then advances the index, wrapping to 0 when it
        /// reaches the count at header+24. A1 points at three signed halfwords giving the position,
        /// and A2 is a type value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015160(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.T0 = mem.ReadU32(c.A0 + 44u);
            c.V1 = mem.ReadU16(c.T0 + 52u);
            // The old index picks the slot: index*5, then *8, equals index*40. Example: index 4
            // with count 5 writes at base+160, and the next index, 5, equals the count, so it
            // wraps to 0.
            c.A0 = c.V1 + 1u;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.T0 + 32u);
            c.V0 = c.V0 << 3;
            mem.WriteU16(c.T0 + 52u, (ushort)c.A0);
            c.A3 = c.V1 + c.V0;
            c.V0 = mem.ReadU16(c.T0 + 24u);
            c.A0 = c.A0 & 65535u;
            if (c.A0 == c.V0)
            {
                mem.WriteU16(c.T0 + 52u, (ushort)0);
            }
            c.V1 = mem.ReadU16(c.T0 + 30u);
            c.V0 = c.A2 << 16;
            // The type goes in the upper half of +36 and the lower half starts at 0. func_800151F0
            // counts steps in that lower half, and func_80015368_ag reads the type back as the
            // halfword at +38.
            mem.WriteU32(c.A3 + 36u, c.V0);
            // The countdown at +32 starts from the lifetime at header+30; func_800151F0 decrements
            // it and skips entries where it is 0.
            mem.WriteU32(c.A3 + 32u, c.V1);
            // Each coordinate is sign-extended and shifted left 16, placing the integer value in
            // the upper halfword that func_80015368_ag reads at +2, +6 and +10.
            c.V0 = (uint)(short)mem.ReadU16(c.A1);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.A3, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.A3 + 4u, c.V0);
            c.V1 = (uint)(short)mem.ReadU16(c.A1 + 4u);
            c.V0 = 4294770688u;
            // The per-step increments start as 0 at +16 and +24 and as a fixed negative value at
            // +20.
            mem.WriteU32(c.A3 + 16u, 0u);
            mem.WriteU32(c.A3 + 20u, c.V0);
            mem.WriteU32(c.A3 + 24u, 0u);
            c.V1 = c.V1 << 16;
            mem.WriteU32(c.A3 + 8u, c.V1);
        }
        
        /// <summary>
        /// Advances every live entry in the pool whose header is the word at A0+44, once per call.
        /// Bit 4 of header+2 ends up set only when no entry had a nonzero countdown. The header+26
        /// countdown sets bit 2 when it reaches 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800151F0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A2 = mem.ReadU32(c.A0 + 44u);
            c.T0 = mem.ReadU32(c.A2 + 32u);
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 26u);
            c.A3 = mem.ReadU16(c.A2 + 24u);
            // When header+26 is already 0 and the previous call found no live entry (bit 4), bit
            // 256 is set in the object's halfword at +10.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU16(c.A0 + 10u);
                    c.V0 = c.V0 | 256u;
                    mem.WriteU16(c.A0 + 10u, (ushort)c.V0);
                }
            }
            c.V1 = mem.ReadU16(c.A2 + 2u);
            c.V0 = c.V1 & 1u;
            // With bit 1 set, the call only marks bit 4 and returns, so no entry moves and
            // header+26 is not counted down.
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 | 4u;
                mem.WriteU16(c.A2 + 2u, (ushort)c.V0);
                return;
            }
            // Bit 4 is set in advance and cleared by any entry that is still live, so after the
            // loop it reports that none were.
            c.V0 = c.V1 | 4u;
            mem.WriteU16(c.A2 + 2u, (ushort)c.V0);
            c.V0 = c.A3;
            c.A3 = c.A3 - 1u;
            // The post-decrement test and the in-loop check run the body exactly count times; a
            // count of 0 skips it.
            if (c.V0 != 0u)
            {
                // T2 keeps the upper halfword (the type) when the step counter in the lower half
                // is replaced.
                c.T2 = 4294901760u;
                c.V0 = 2148401152u;
                c.T1 = c.V0 + 4576u;
                // A1 points at entry+24, so negative offsets reach earlier fields: -20, -16, -8
                // and -4 are +4, +8, +16 and +20. The offsets +8 and +12 are the countdown at +32
                // and the word at +36.
                c.A1 = c.T0 + 24u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A1 + 8u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V0 - 1u;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1u;
                        mem.WriteU32(c.A1 + 8u, c.V0);
                        c.V0 = mem.ReadU16(c.A2 + 2u);
                        c.V0 = c.V0 & 65531u;
                        mem.WriteU16(c.A2 + 2u, (ushort)c.V0);
                        // Only the low 16 bits of +36 are incremented; 65535 wraps to 0 without
                        // touching the type in the upper half.
                        c.V0 = mem.ReadU16(c.A1 + 12u);
                        c.V1 = mem.ReadU32(c.A1 + 12u);
                        c.V0 = c.V0 + 1u;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 & 65535u;
                        c.V1 = c.V1 | c.V0;
                        mem.WriteU32(c.A1 + 12u, c.V1);
                        // Position words +0, +4 and +8 each get their increment at +16, +20 and
                        // +24 added, using the increments as they were before this step's table
                        // lookup.
                        c.V0 = mem.ReadU32(c.T0);
                        c.V1 = mem.ReadU32(c.A1 - 8u);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU32(c.T0, c.V0);
                        c.V0 = mem.ReadU32(c.A1 - 20u);
                        c.V1 = mem.ReadU32(c.A1 - 4u);
                        c.A0 = mem.ReadU32(c.A1);
                        c.V0 = c.V0 + c.V1;
                        c.V1 = mem.ReadU32(c.A1 - 16u);
                        mem.WriteU32(c.A1 - 20u, c.V0);
                        c.V0 = mem.ReadU16(c.A1 + 12u);
                        c.V1 = c.V1 + c.A0;
                        // The new step count selects a table row at (count & 127) * 128 bytes into
                        // a fixed table, so step 3 reads offset 384 and step 130 reads offset 256.
                        c.V0 = c.V0 << 7;
                        c.V0 = c.V0 & 16256u;
                        c.V0 = c.V0 + c.T1;
                        mem.WriteU32(c.A1 - 16u, c.V1);
                        c.V1 = (uint)(short)mem.ReadU16(c.V0);
                        c.V0 = mem.ReadU16(c.A1 + 12u);
                        c.V1 = c.V1 << 4;
                        c.V0 = c.V0 << 7;
                        c.V0 = c.V0 & 16256u;
                        c.V0 = c.V0 + c.T1;
                        // The signed table halfword times 16 becomes the new increment at +16. The
                        // same halfword is read again for +24, and +20 is never changed here.
                        mem.WriteU32(c.A1 - 8u, c.V1);
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        c.V0 = c.V0 << 4;
                        mem.WriteU32(c.A1, c.V0);
                    }
                    // A1 and T0 both move by the 40-byte entry size.
                    c.A1 = c.A1 + 40u;
                    c.T0 = c.T0 + 40u;
                    c.V0 = c.A3;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 - 1u;
                }
                c.A3 = c.A3 - 1u;
            }
            // The header+26 countdown is read as signed: zero or negative values are left alone.
            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 26u);
            c.V1 = mem.ReadU16(c.A2 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                return;
            }
            c.V0 = c.V1 - 1u;
            mem.WriteU16(c.A2 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            // Bit 2 is set only on the call that brings the countdown from 1 to 0.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 2u;
                mem.WriteU16(c.A2 + 2u, (ushort)c.V0);
            }
        }
        
        /// <summary>
        /// Builds screen primitives for the live entries of the pool reached through the object at
        /// A0+8, writing into a 40-byte-per-entry buffer chosen by the index word at fixed base +4.
        /// It runs only when bit 64 of the object's halfword at +10 and bit 4 of the pool header's
        /// flags are both clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015368_ag(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.SP = c.SP - 72u;
            mem.WriteU32(c.SP + 44u, c.S1);
            mem.WriteU32(c.SP + 64u, c.RA);
            mem.WriteU32(c.SP + 60u, c.S5);
            mem.WriteU32(c.SP + 56u, c.S4);
            mem.WriteU32(c.SP + 52u, c.S3);
            mem.WriteU32(c.SP + 48u, c.S2);
            mem.WriteU32(c.SP + 40u, c.S0);
            // A0 points at a table of buffer pointers starting at +12, indexed by the word at
            // fixed base +4 times 4.
            c.V1 = mem.ReadU32(c.A0 + 8u);
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.S5 = mem.ReadU32(c.V1 + 44u);
            c.V0 = mem.ReadU16(c.V1 + 10u);
            c.S2 = mem.ReadU32(c.A0 + 12u);
            c.V0 = c.V0 & 64u;
            c.S4 = mem.ReadU32(c.S5 + 32u);
            c.S3 = mem.ReadU16(c.S5 + 24u);
            c.S1 = c.A1;
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU16(c.S5 + 2u);
                c.V0 = c.V0 & 4u;
                c.S0 = 528482304u;
                if (c.V0 == 0u)
                {
                    // The three words at A1+180..+188 are negated into the structure pointed to by
                    // fixed base +52, at +20..+28. They are then passed with the words at A1+160
                    // to func_800A65F8, which receives the vector address as both A1 and A2.
                    c.V0 = mem.ReadU32(c.S1 + 180u);
                    c.A1 = mem.ReadU32(c.S0 + 52u);
                    c.V0 = 0u - c.V0;
                    mem.WriteU32(c.A1 + 20u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 184u);
                    c.S0 = c.S0 + 52u;
                    c.V0 = 0u - c.V0;
                    mem.WriteU32(c.A1 + 24u, c.V0);
                    c.V0 = mem.ReadU32(c.S1 + 188u);
                    c.S1 = c.S1 + 160u;
                    c.A0 = c.S1;
                    c.V0 = 0u - c.V0;
                    mem.WriteU32(c.A1 + 28u, c.V0);
                    c.A1 = c.A1 + 20u;
                    c.A2 = c.A1;
                    c.RA = 2147570704u;
                    MediEvil_game.func_800A65F8(c, m);
                    c.T4 = mem.ReadU32(c.S1);
                    c.T5 = mem.ReadU32(c.S1 + 4u);
                    // Loads the five words at A1+160 into GTE control registers 0 to 4 and the
                    // three words at +20..+28 into registers 5 to 7, the rotation and translation
                    // used by Rtps below. These are read after func_800A65F8 returns, so they
                    // reflect what it left there.
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147570712u);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147570716u);
                    c.T4 = mem.ReadU32(c.S1 + 8u);
                    c.T5 = mem.ReadU32(c.S1 + 12u);
                    c.T6 = mem.ReadU32(c.S1 + 16u);
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147570732u);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147570736u);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147570740u);
                    c.S0 = mem.ReadU32(c.S0);
                    c.T4 = mem.ReadU32(c.S0 + 20u);
                    c.T5 = mem.ReadU32(c.S0 + 24u);
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147570760u);
                    c.T6 = mem.ReadU32(c.S0 + 28u);
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147570768u);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147570772u);
                    // Same loop form as in func_800151F0: the body runs once per entry counted at
                    // header+24, and a count of 0 skips it.
                    c.V0 = c.S3;
                    c.S3 = c.S3 - 1u;
                    if (c.V0 != 0u)
                    {
                        // T2 masks the low 24 bits and T3 the top byte for the list linking below;
                        // A2 is slot+36 and T0 is entry+32, the countdown.
                        c.T2 = 16711680u;
                        c.T2 = c.T2 | 65535u;
                        c.T3 = 4278190080u;
                        c.A2 = c.S2 + 36u;
                        c.T0 = c.S4 + 32u;
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.T0);
                            // Entries with a zero countdown are not drawn, and their slot is left
                            // as is.
                            if (c.V0 != 0u)
                            {
                                // The upper halfword of each position word (+2, +6, +10) forms the
                                // vector to project.
                                c.V0 = (uint)(short)mem.ReadU16(c.S4 + 2u);
                                mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T0 - 26u);
                                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.T0 - 22u);
                                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                                c.V0 = c.SP + 16u;
                                uint vectorXY = mem.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(0, vectorXY);
                                uint vectorZ = mem.ReadU32(c.V0 + 4u);
                                ZalriVel.Runtime.Gte.Write(1, vectorZ);
                                // Rtps projects vector 0 through the GTE; the screen Z from data
                                // register 19 becomes the depth, shifted right by the halfword at
                                // fixed base +140.
                                ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32u;
                                uint screenZ = ZalriVel.Runtime.Gte.Read(19);
                                mem.WriteU32(c.V0, screenZ);
                                c.V0 = 528482304u;
                                c.V1 = mem.ReadU16(c.V0 + 140u);
                                c.V0 = mem.ReadU32(c.SP + 32u);
                                c.A1 = (uint)((int)c.V0 >> (int)c.V1);
                                mem.WriteU32(c.SP + 32u, c.A1);
                                // Only depths strictly between 0 and the halfword at fixed base
                                // +142 continue, which also keeps every later division by depth
                                // away from zero.
                                if ((int)c.A1 > 0)
                                {
                                    c.V0 = 528482304u;
                                    c.V0 = mem.ReadU16(c.V0 + 142u);
                                    c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
                                    c.V1 = 2148466688u;
                                    if (c.V0 != 0u)
                                    {
                                        // The type halfword at entry+38 indexes a table of
                                        // pointers at a fixed global; T1 is the chosen descriptor.
                                        c.V0 = mem.ReadU16(c.T0 + 6u);
                                        c.V1 = mem.ReadU32(c.V1 - 8812u);
                                        c.V0 = c.V0 << 2;
                                        c.V0 = c.V0 + c.V1;
                                        c.T1 = mem.ReadU32(c.V0);
                                        c.A0 = mem.ReadU32(c.S5 + 44u);
                                        c.V0 = mem.ReadU8(c.T1 + 2u);
                                        // Width is descriptor byte +2 times the header's scale
                                        // word at +44, divided by depth and truncated to a signed
                                        // 16-bit value. Example: byte 8, scale 400 and depth 100
                                        // give 32.
                                        long product1 = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)product1;
                                        c.HI = (uint)(product1 >> 32);
                                        c.V1 = c.LO;
                                        if (c.A1 != 0u)
                                        {
                                            if (c.V1 == 2147483648u && c.A1 == uint.MaxValue)
                                            {
                                                c.LO = 0x80000000u;
                                                c.HI = 0u;
                                            }
                                            else
                                            {
                                                c.LO = (uint)((int)c.V1 / (int)c.A1);
                                                c.HI = (uint)((int)c.V1 % (int)c.A1);
                                            }
                                        }
                                        c.V0 = c.LO;
                                        c.V0 = c.V0 << 16;
                                        c.A3 = (uint)((int)c.V0 >> 16);
                                        c.V0 = mem.ReadU8(c.T1 + 3u);
                                        long product2 = (long)(int)c.V0 * (long)(int)c.A0;
                                        c.LO = (uint)product2;
                                        c.HI = (uint)(product2 >> 32);
                                        // Entries whose width is 96 or more are skipped. Height is
                                        // descriptor byte +3 times the same scale, divided by
                                        // depth.
                                        c.V1 = (uint)((int)c.A3 < 96 ? 1 : 0);
                                        c.S0 = c.LO;
                                        if (c.V1 != 0u)
                                        {
                                            if (c.A1 != 0u)
                                            {
                                                if (c.S0 == 2147483648u && c.A1 == uint.MaxValue)
                                                {
                                                    c.LO = 0x80000000u;
                                                    c.HI = 0u;
                                                }
                                                else
                                                {
                                                    c.LO = (uint)((int)c.S0 / (int)c.A1);
                                                    c.HI = (uint)((int)c.S0 % (int)c.A1);
                                                }
                                            }
                                            c.A0 = c.LO;
                                            c.V0 = c.SP + 24u;
                                            // Screen XY from GTE data register 14 is stored at
                                            // SP+24, with x in the low halfword and y in the high
                                            // one.
                                            uint screenXY = ZalriVel.Runtime.Gte.Read(14);
                                            uint address = c.V0;
                                            mem.WriteU32(address, screenXY);
                                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, address, screenXY, false);
                                            // The growth factor is ((lifetime - countdown) << 8) /
                                            // lifetime, unsigned, with lifetime from header+30. It
                                            // is 0 for a new entry and approaches 256 near the
                                            // end. Example: lifetime 30 and countdown 15 give 128.
                                            c.V1 = mem.ReadU16(c.S5 + 30u);
                                            c.V0 = mem.ReadU32(c.T0);
                                            c.V0 = c.V1 - c.V0;
                                            c.V0 = c.V0 << 8;
                                            if (c.V1 != 0u)
                                            {
                                                c.LO = c.V0 / c.V1;
                                                c.HI = c.V0 % c.V1;
                                            }
                                            c.V0 = c.LO;
                                            long product3 = (long)(int)c.V0 * (long)(int)c.A3;
                                            c.LO = (uint)product3;
                                            c.HI = (uint)(product3 >> 32);
                                            c.V1 = c.LO;
                                            c.A0 = c.A0 << 16;
                                            c.A0 = (uint)((int)c.A0 >> 16);
                                            long product4 = (long)(int)c.V0 * (long)(int)c.A0;
                                            c.LO = (uint)product4;
                                            c.HI = (uint)(product4 >> 32);
                                            c.V0 = mem.ReadU16(c.SP + 24u);
                                            // The half-extent is factor*size >> 7; with factor 128
                                            // and width 32, the corners sit at x-32 and x+32.
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 - c.V1;
                                            // Corners relative to the slot: +8 is (x-, y-), +16 is
                                            // (x+, y-), +24 is (x-, y+) and +32 is (x+, y+).
                                            mem.WriteU16(c.A2 - 28u, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 12u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 24u);
                                            c.V0 = c.V0 + c.V1;
                                            mem.WriteU16(c.A2 - 20u, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 4u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26u);
                                            c.A0 = c.LO;
                                            c.V1 = (uint)((int)c.A0 >> 7);
                                            c.V0 = c.V0 - c.V1;
                                            mem.WriteU16(c.A2 - 26u, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 18u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26u);
                                            c.V0 = c.V0 + c.V1;
                                            mem.WriteU16(c.A2 - 2u, (ushort)c.V0);
                                            mem.WriteU16(c.A2 - 10u, (ushort)c.V0);
                                            // The three bytes at slot +4, +5 and +6 are set equal
                                            // to the low 8 bits of the countdown.
                                            c.V0 = mem.ReadU8(c.T0);
                                            mem.WriteU8(c.A2 - 32u, (byte)c.V0);
                                            c.V0 = mem.ReadU8(c.T0);
                                            mem.WriteU8(c.A2 - 31u, (byte)c.V0);
                                            c.V0 = mem.ReadU8(c.T0);
                                            mem.WriteU8(c.A2 - 30u, (byte)c.V0);
                                            // Links the slot into a list bucket picked by depth
                                            // from the array at fixed base +156. The slot's low 24
                                            // bits take the bucket's current link, and the
                                            // bucket's low 24 bits take the slot address; both
                                            // keep their top byte.
                                            c.V0 = 528482304u;
                                            c.A0 = mem.ReadU32(c.SP + 32u);
                                            c.V0 = mem.ReadU32(c.V0 + 156u);
                                            c.V1 = mem.ReadU32(c.S2);
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.V1 & c.T3;
                                            c.V0 = c.V0 & c.T2;
                                            c.V1 = c.V1 | c.V0;
                                            mem.WriteU32(c.S2, c.V1);
                                            c.V0 = mem.ReadU32(c.A0);
                                            c.V1 = c.S2 & c.T2;
                                            c.V0 = c.V0 & c.T3;
                                            c.V0 = c.V0 | c.V1;
                                            mem.WriteU32(c.A0, c.V0);
                                            // Copies the descriptor's words at +4 and +8 and
                                            // halfwords at +12 and +14 into slot +12, +20, +28 and
                                            // +36, one per corner.
                                            c.V0 = mem.ReadU32(c.T1 + 4u);
                                            mem.WriteU32(c.A2 - 24u, c.V0);
                                            c.V0 = mem.ReadU32(c.T1 + 8u);
                                            mem.WriteU32(c.A2 - 16u, c.V0);
                                            c.V0 = mem.ReadU16(c.T1 + 12u);
                                            mem.WriteU16(c.A2 - 8u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.T1 + 14u);
                                            mem.WriteU16(c.A2, (ushort)c.V0);
                                        }
                                    }
                                }
                            }
                            // Entry, slot and their inner pointers all advance by 40 bytes
                            // together, so entry n always maps to slot n.
                            c.T0 = c.T0 + 40u;
                            c.S4 = c.S4 + 40u;
                            c.A2 = c.A2 + 40u;
                            c.S2 = c.S2 + 40u;
                            c.V0 = c.S3;
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.S3 = c.S3 - 1u;
                        }
                        c.S3 = c.S3 - 1u;
                    }
                }
            }
            // Restores RA, S0 to S5 and the 72-byte frame, including when drawing was skipped.
            c.RA = mem.ReadU32(c.SP + 64u);
            c.S5 = mem.ReadU32(c.SP + 60u);
            c.S4 = mem.ReadU32(c.SP + 56u);
            c.S3 = mem.ReadU32(c.SP + 52u);
            c.S2 = mem.ReadU32(c.SP + 48u);
            c.S1 = mem.ReadU32(c.SP + 44u);
            c.S0 = mem.ReadU32(c.SP + 40u);
            c.SP = c.SP + 72u;
        }
    }
}
