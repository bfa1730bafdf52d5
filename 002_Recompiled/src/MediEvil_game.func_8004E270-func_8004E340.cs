/*
 * Looks up a three-halfword key in a global table and returns a masked 16-bit field, or walks a
 * stream of variable-length command records and dispatches each one by its type. Both methods keep
 * the guest's register convention on CpuContext: arguments arrive in A0–A3, results leave in V0,
 * and S-registers and RA are saved in a stack frame on entry and restored before return.
 * func_8004E340 uses two words at fixed GP offsets as shared state. The word at GP+1420 is a
 * per-record success flag, and the word at GP+204 is the return value, which this code only ever
 * clears.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Returns in V0 a 16-bit value found for the key at A1, or 65535 when it is not found; a
        /// nonzero A2 receives the matched entry pointer, or 0 on a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004E270(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            // The 48-byte frame saves RA and S0–S3 at SP+24..40; SP+16..21 holds the key built
            // below.
            c.SP = (uint)((int)c.SP + (int)-48);
            memory.WriteU32(c.SP + 40u, (uint)c.RA);
            memory.WriteU32(c.SP + 36u, (uint)c.S3);
            memory.WriteU32(c.SP + 32u, (uint)c.S2);
            memory.WriteU32(c.SP + 28u, (uint)c.S1);
            memory.WriteU32(c.SP + 24u, (uint)c.S0);
            // The key takes the halfwords at A1+0, A1+4 and A1+8 and packs them into three
            // adjacent halfwords at SP+16, SP+18 and SP+20, skipping the odd halfwords of the
            // source.
            c.V0 = (uint)memory.ReadU16(c.A1 + (uint)0u);
            memory.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)memory.ReadU16(c.A1 + (uint)4u);
            memory.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)memory.ReadU16(c.A1 + (uint)8u);
            // A2 is reused for a search argument, so the optional output pointer is kept in S2.
            c.S2 = c.A2;
            // A0 only chooses a constant set here and is overwritten with the key address before
            // the call. Nonzero gives A2=49152, A3=512 and result mask 255; zero gives A2=16384,
            // A3=65535 and mask 127.
            if (c.A0 == (uint)(0)) {
                memory.WriteU16(c.SP + 20u, (ushort)c.V0);
            } else {
                memory.WriteU16(c.SP + 20u, (ushort)c.V0);
                c.A2 = (uint)(49152u);
                c.A3 = (uint)(512u);
                c.S3 = (uint)(255u);
                goto L_800B5370;
            }
            c.A2 = (uint)(16384u);
            c.A3 = (uint)(65535u);
            c.S3 = (uint)(127u);
            L_800B5370:
            c.S1 = (uint)(65535u);
            c.V0 = (uint)(2148466688u);
            c.S0 = (uint)((int)c.V0 + (int)-7384);
            // func_800344A0 receives the key address in A0 and the fixed global block in A1, along
            // with the A2/A3 chosen above.
            c.A0 = (uint)((int)c.SP + (int)16);
            c.A1 = (uint)(c.S0);
            // RA is loaded with a fixed return-address value before each call so the callee sees
            // the expected register state; the C# call itself returns normally.
            c.RA = (uint)(2147803876u);
            func_800344A0(c, m);
            c.V1 = (uint)(1u);
            // Only a return of exactly 1 counts as a hit, and any other value takes the miss path.
            if (c.V0 == c.V1) {
                if (c.S2 != (uint)(0)) {
                    // On a hit the global block's word at +24 is taken as the matched entry
                    // pointer and copied to the caller's output slot.
                    c.V0 = (uint)memory.ReadU32(c.S0 + (uint)24u);
                    memory.WriteU32(c.S2 + (uint)0u, (uint)c.V0);
                }
                // Result = halfword at entry+32 masked by S3. For example, 0x00C5 yields 197 with
                // the 255 mask and 69 with the 127 mask.
                c.V0 = (uint)memory.ReadU32(c.S0 + (uint)24u);
                c.V0 = (uint)memory.ReadU16(c.V0 + (uint)32u);
                c.V0 = (uint)(c.S3 & c.V0);
            } else {
                // On a miss the output slot is zeroed so the caller never keeps a stale pointer.
                if (c.S2 != (uint)(0)) {
                    c.V0 = (uint)(c.S1);
                    memory.WriteU32(c.S2 + (uint)0u, (uint)(0u));
                } else {
                    c.V0 = (uint)(c.S1);
                }
            }
            // Restores in the reverse of the save layout and pops the 48 bytes.
            c.RA = (uint)memory.ReadU32(c.SP + (uint)40u);
            c.S3 = (uint)memory.ReadU32(c.SP + (uint)36u);
            c.S2 = (uint)memory.ReadU32(c.SP + (uint)32u);
            c.S1 = (uint)memory.ReadU32(c.SP + (uint)28u);
            c.S0 = (uint)memory.ReadU32(c.SP + (uint)24u);
            c.SP = (uint)((int)c.SP + (int)48);
            return;
        }

        /// <summary>
        /// Processes command records starting at A1. A0 points to an object whose word at +12 is
        /// consulted when marking records done. A2=1 handles only the current record; A2=0 advances
        /// record by record until a handler sets S3 to 1. Returns the word at GP+204.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004E340(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            // The 64-byte frame saves RA and S0–S5 at SP+32..56; SP+16..24 are outgoing stack
            // arguments for the six-argument call below.
            c.SP = (uint)((int)c.SP + (int)-64);
            memory.WriteU32(c.SP + 52u, (uint)c.S5);
            c.S5 = (uint)(c.A0);
            memory.WriteU32(c.SP + 40u, (uint)c.S2);
            c.S2 = (uint)(c.A1);
            memory.WriteU32(c.SP + 44u, (uint)c.S3);
            c.S3 = (uint)(c.A2);
            memory.WriteU32(c.SP + 48u, (uint)c.S4);
            // S4 is the constant 1 used both for the success flag and for the loop exit test.
            c.S4 = (uint)(1u);
            memory.WriteU32(c.SP + 56u, (uint)c.RA);
            memory.WriteU32(c.SP + 36u, (uint)c.S1);
            memory.WriteU32(c.SP + 32u, (uint)c.S0);
            do {
                // Polls pending interrupts once per record so a long stream still lets them be
                // serviced.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)memory.ReadU32(c.S2 + (uint)4u);
                c.V1 = (uint)(262144u);
                // Sets the success flag at GP+1420 to 1 before each record; some handlers clear it
                // on failure.
                memory.WriteU32(c.GP + (uint)1420u, (uint)c.S4);
                c.V0 = (uint)(c.V0 & c.V1);
                // Bit 0x40000 of the record's word at +4 marks it done, and a done record is
                // skipped without dispatch but still stepped over.
                if (c.V0 == (uint)(0)) {
                    c.V0 = (uint)memory.ReadU16(c.S2 + (uint)0u);
                    // The type is the halfword at +0, minus 4, sign-extended. The unsigned compare
                    // with 121 admits only types 4..124. For example, type 10 uses table slot 6,
                    // while type 3 becomes -1, i.e. 0xFFFFFFFF, and is rejected.
                    c.V0 = (uint)((int)c.V0 + (int)-4);
                    c.V0 = (uint)((int)c.V0 << (int)16);
                    c.V1 = (uint)((int)c.V0 >> (int)16);
                    c.V0 = (c.V1) < (uint)(121u) ? 1u : 0u;
                    if (c.V0 == (uint)(0)) {
                        c.V0 = (uint)(2148270080u);
                    } else {
                        // Table base plus slot*4 gives the word holding the handler address that
                        // the switch below selects on.
                        c.V0 = (uint)(2148270080u);
                        c.V0 = (uint)((int)c.V0 + (int)23008);
                        c.V1 = (uint)(c.V1 << (int)2);
                        c.V1 = (uint)((int)c.V1 + (int)c.V0);
                        c.V0 = (uint)memory.ReadU32(c.V1 + (uint)0u);
                        // Addresses without a local case are run through Dispatcher.Call, and the
                        // method then returns at once.
                        switch (c.V0) { // jump table at 0x80136448
                            case 2147804100u: goto L_80125DEC;
                            case 2147804108u: goto L_8004E3CC;
                            case 2147804144u: goto L_80126020;
                            case 2147804200u: goto L_80126064;
                            case 2147804268u: goto L_801260C8;
                            case 2147804332u: goto L_80126180;
                            case 2147804396u: goto L_801261E0;
                            case 2147804460u: goto L_80126240;
                            case 2147804528u: goto L_80126278;
                            case 2147804552u: goto L_801262A0;
                            case 2147804632u: goto L_80126364;
                            case 2147804660u: goto L_80126384;
                            case 2147804676u: goto L_801263E4;
                            case 2147804704u: goto L_80126404;
                            case 2147804744u: goto L_80125DF4;
                            case 2147806652u: goto L_80126954;
                            case 2147806664u: goto L_8012695C;
                            case 2147806680u: goto L_80126980;
                            case 2147806692u: goto L_80126AC0;
                            case 2147806704u: goto L_80126B04;
                            case 2147806708u: goto L_80126B08;
                            default: Dispatcher.Call(c, m, c.V0); return;
                        }
                        L_80125DEC:
                        c.S3 = (uint)(1u);
                        goto L_80125DF4;
                        L_8004E3CC:
                        c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        if (c.V0 == 0u) goto L_80125DF4;
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)16u);
                        c.RA = (uint)(2147804136u);
                        Dispatcher.Call(c, m, c.V0);
                        goto L_80125DF4;
                        L_80126020:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A1 = (uint)(1u);
                        c.A2 = (uint)(0u);
                        c.RA = (uint)(2147804160u);
                        func_8004E1F0(c, m);
                        c.S0 = (uint)(c.V0);
                        if (c.S0 == (uint)(0)) {
                            c.A0 = (uint)(c.S0);
                            goto L_801260B4;
                        }
                        c.A0 = (uint)(c.S0);
                        c.A1 = (uint)(3u);
                        c.RA = (uint)(2147804180u);
                        func_8004847C(c, m);
                        c.V0 = (uint)memory.ReadU32(c.S0 + (uint)76u);
                        c.V0 = (uint)(c.V0 | 32768u);
                        memory.WriteU32(c.S0 + (uint)76u, (uint)c.V0);
                        goto L_80125DF4;
                        L_80126064:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A1 = (uint)(1u);
                        c.A2 = (uint)(0u);
                        c.RA = (uint)(2147804216u);
                        func_8004E1F0(c, m);
                        c.S0 = (uint)(c.V0);
                        if (c.S0 == (uint)(0)) {
                            // With no object found, control falls through into the flag clear
                            // below.
                            c.A0 = (uint)(4294959103u);
                        } else {
                            c.A0 = (uint)(4294959103u);
                            c.V0 = (uint)memory.ReadU32(c.S0 + (uint)72u);
                            c.V1 = (uint)memory.ReadU32(c.S0 + (uint)12u);
                            c.V0 = (uint)(c.V0 & c.A0);
                            memory.WriteU32(c.S0 + (uint)72u, (uint)c.V0);
                            c.V0 = (uint)memory.ReadU32(c.V1 + (uint)40u);
                            c.V0 = (uint)(c.V0 & c.A0);
                            // Jumps to the shared store at L_8012684C, which writes the masked V0
                            // to V1+40.
                            goto L_8012684C;
                        }
                        L_801260B4:
                        memory.WriteU32(c.GP + (uint)1420u, (uint)0u);
                        goto L_80125DF4;
                        L_801260C8:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A1 = (uint)(1u);
                        c.A2 = (uint)(0u);
                        c.RA = (uint)(2147804284u);
                        func_8004E1F0(c, m);
                        c.S0 = (uint)(c.V0);
                        if (c.S0 == (uint)(0)) {
                            goto L_80125DF4;
                        }
                        c.A0 = (uint)(c.S0);
                        c.RA = (uint)(2147804304u);
                        func_80047F60(c, m);
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)16u);
                        c.A1 = (uint)(1u);
                        c.RA = (uint)(2147804316u);
                        func_80046D74(c, m);
                        c.RA = (uint)(2147804324u);
                        func_80047F98(c, m);
                        goto L_80125DF4;
                        L_80126180:
                        c.S1 = (uint)((int)c.S2 + (int)20);
                        c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        if ((int)c.V0 <= (int)0) {
                            c.S0 = (uint)(0u);
                            goto L_80125DF4;
                        }
                        c.S0 = (uint)(0u);
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A1 = (uint)(1u);
                            c.A0 = (uint)memory.ReadU32(c.S1 + (uint)0u);
                            c.S0 = (uint)(c.S0 + c.A1);
                            c.RA = (uint)(2147804368u);
                            func_8004E6DC(c, m);
                            // The count is re-read on every pass, so a callee that changes it
                            // changes how many ids are processed.
                            c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == (uint)(0)) break;
                            c.S1 = (uint)((int)c.S1 + (int)4);
                        } while (true);
                        c.S1 = (uint)((int)c.S1 + (int)4);
                        goto L_80125DF4;
                        L_801261E0:
                        c.S1 = (uint)((int)c.S2 + (int)20);
                        c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        if ((int)c.V0 <= (int)0) {
                            c.S0 = (uint)(0u);
                            goto L_80125DF4;
                        }
                        c.S0 = (uint)(0u);
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A1 = (uint)(0u);
                            c.A0 = (uint)memory.ReadU32(c.S1 + (uint)0u);
                            c.S0 = (uint)(c.S0 + 1u);
                            c.RA = (uint)(2147804432u);
                            func_8004E6DC(c, m);
                            c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == (uint)(0)) break;
                            c.S1 = (uint)((int)c.S1 + (int)4);
                        } while (true);
                        c.S1 = (uint)((int)c.S1 + (int)4);
                        goto L_80125DF4;
                        L_80126240:
                        c.S1 = (uint)((int)c.S2 + (int)20);
                        c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        if ((int)c.V0 <= (int)0) {
                            c.S0 = (uint)(0u);
                            goto L_80125DF4;
                        }
                        c.S0 = (uint)(0u);
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A2 = (uint)(0u);
                            c.A0 = (uint)memory.ReadU32(c.S1 + (uint)0u);
                            c.A1 = (uint)memory.ReadU32(c.S2 + (uint)16u);
                            c.S0 = (uint)(c.S0 + 1u);
                            c.RA = (uint)(2147804500u);
                            func_8004E730(c, m);
                            c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                            c.V0 = ((int)c.S0 < (int)c.V0) ? 1u : 0u;
                            if (c.V0 == (uint)(0)) break;
                            c.S1 = (uint)((int)c.S1 + (int)4);
                        } while (true);
                        c.S1 = (uint)((int)c.S1 + (int)4);
                        goto L_80125DF4;
                        L_80126278:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A1 = (uint)memory.ReadU32(c.S2 + (uint)16u);
                        c.A2 = (uint)(0u);
                        c.RA = (uint)(2147804544u);
                        func_8004E730(c, m);
                        goto L_80125DF4;
                        L_801262A0:
                        c.V0 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)18u);
                        c.A0 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)12u);
                        c.A1 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)14u);
                        c.A2 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)16u);
                        memory.WriteU32(c.SP + (uint)16u, (uint)c.V0);
                        c.V0 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)20u);
                        memory.WriteU32(c.SP + (uint)20u, (uint)c.V0);
                        c.V0 = (uint)(int)(short)(ushort)memory.ReadU16(c.S2 + (uint)22u);
                        c.A3 = (uint)(25u);
                        memory.WriteU32(c.SP + (uint)24u, (uint)c.V0);
                        c.RA = (uint)(2147804600u);
                        func_80095618(c, m);
                        // Then calls func_80066E28(244, 0, 0, 0) with a zero fifth argument at
                        // SP+16.
                        c.A0 = (uint)(244u);
                        c.A1 = (uint)(0u);
                        c.A2 = (uint)(c.A1);
                        c.A3 = (uint)(c.A1);
                        memory.WriteU32(c.SP + (uint)16u, (uint)0u);
                        c.RA = (uint)(2147804624u);
                        func_80066E28(c, m);
                        goto L_80125DF4;
                        L_80126364:
                        c.V0 = (uint)(2148466688u);
                        c.V0 = (uint)((int)c.V0 + (int)-5844);
                        c.V1 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A0 = (uint)memory.ReadU8(c.S2 + (uint)16u);
                        c.V1 = (uint)(c.V1 + c.V0);
                        memory.WriteU8(c.V1 + (uint)8u, (byte)c.A0);
                        goto L_80125DF4;
                        L_80126384:
                        c.V1 = (uint)memory.ReadU32(c.GP + (uint)1436u);
                        c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        memory.WriteU32(c.V1 + (uint)8u, (uint)c.V0);
                        goto L_80125DF4;
                        L_801263E4:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.A1 = (uint)(1u);
                        c.A2 = (uint)(0u);
                        c.A3 = (uint)(c.A1);
                        c.RA = (uint)(2147804696u);
                        func_8003BDC8(c, m);
                        goto L_80125DF4;
                        L_80126404:
                        c.A0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
                        c.RA = (uint)(2147804716u);
                        func_8005BBE0(c, m);
                        c.V1 = (uint)(c.V0);
                        if (c.V1 == (uint)(0)) goto L_80125DF4;
                        c.V0 = (uint)memory.ReadU32(c.V1 + (uint)40u);
                        c.V0 = (uint)(c.V0 | 512u);
                        L_8012684C:
                        memory.WriteU32(c.V1 + (uint)40u, (uint)c.V0);
                    }
                }
                L_80125DF4:
                c.V0 = (uint)memory.ReadU32(c.GP + (uint)1420u);
                if (c.V0 == c.S4) {
                    c.V0 = (uint)(65536u);
                    c.V1 = (uint)memory.ReadU32(c.S2 + (uint)4u);
                    c.V0 = (uint)(c.V1 & c.V0);
                    if (c.V0 == (uint)(0)) {
                        c.V0 = (uint)memory.ReadU32(c.S5 + (uint)12u);
                        c.V0 = (uint)memory.ReadU32(c.V0 + (uint)4u);
                        c.V0 = (uint)(c.V0 & 128u);
                        if (c.V0 != (uint)(0)) {
                            c.V0 = (uint)(262144u);
                        } else {
                            c.V0 = (uint)(262144u);
                            c.V0 = (uint)(c.V1 | c.V0);
                            memory.WriteU32(c.S2 + (uint)4u, (uint)c.V0);
                        }
                    }
                } else {
                    c.V0 = (uint)(65536u);
                    // A failed handler zeroes GP+204, which becomes the method's return value.
                    memory.WriteU32(c.GP + (uint)204u, (uint)0u);
                }
                // Only when S3 is 0 does the method step to the next record, by the byte length at
                // +3. For example, a length of 8 moves S2 on by 8 bytes.
                if (c.S3 == (uint)(0)) {
                    c.V0 = (uint)memory.ReadU8(c.S2 + (uint)3u);
                    c.S2 = (uint)((int)c.S2 + (int)c.V0);
                }
            } while (c.S3 != c.S4);
            // Returns the word at GP+204 in V0, then restores the saved registers and pops the
            // 64-byte frame.
            c.V0 = (uint)memory.ReadU32(c.GP + (uint)204u);
            c.RA = (uint)memory.ReadU32(c.SP + (uint)56u);
            c.S5 = (uint)memory.ReadU32(c.SP + (uint)52u);
            c.S4 = (uint)memory.ReadU32(c.SP + (uint)48u);
            c.S3 = (uint)memory.ReadU32(c.SP + (uint)44u);
            c.S2 = (uint)memory.ReadU32(c.SP + (uint)40u);
            c.S1 = (uint)memory.ReadU32(c.SP + (uint)36u);
            c.S0 = (uint)memory.ReadU32(c.SP + (uint)32u);
            c.SP = (uint)((int)c.SP + (int)64);
            return;
            L_80126954:
            c.V0 = (uint)(60u);
            memory.WriteU32(c.S1 + (uint)0u, (uint)0u);
            goto L_80126994;
            L_8012695C:
            c.A0 = (uint)(12582912u);
            c.V0 = (uint)(60u);
            memory.WriteU32(c.S1 + (uint)0u, (uint)0u);
            goto L_80126994;
            L_80126980:
            c.A0 = (uint)(0u);
            c.V0 = (uint)(27262976u);
            goto L_80126B0C;
            L_80126AC0:
            c.A0 = (uint)(12582912u);
            c.V0 = (uint)(27262976u);
            goto L_80126B0C;
            L_80126B04:
            c.A0 = (uint)(0u);
            L_80126B08:
            c.V0 = (uint)(12582912u);
            L_80126B0C:
            memory.WriteU32(c.S1 + (uint)0u, (uint)c.V0);
            c.V0 = (uint)(60u);
            L_80126994:
            memory.WriteU32(c.S2 + (uint)12u, (uint)c.V0);
            c.V1 = (uint)memory.ReadU32(c.S1 + (uint)0u);
            c.V0 = (uint)memory.ReadU32(c.S2 + (uint)12u);
            // The quotient is (A0 − word at S1) / divisor, stored to S1+4. For example,
            // A0=12582912 with 0 at S1 gives 209715.
            c.V1 = (uint)((int)c.A0 - (int)c.V1);
            // Guards the C# division. A zero divisor leaves LO and HI unchanged instead of
            // throwing, and int.MinValue / -1 yields LO=0x80000000, HI=0 instead of overflowing.
            if (c.V0 != (uint)(0)) {
                if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                    c.LO = (uint)2147483648u;
                    c.HI = (uint)0;
                } else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = (uint)c.LO;
            // V0 returns the S2 pointer; the saved registers are read back from a 40-byte frame
            // layout.
            c.V0 = (uint)(c.S2);
            memory.WriteU32(c.S1 + (uint)4u, (uint)c.V1);
            c.RA = (uint)memory.ReadU32(c.SP + (uint)36u);
            c.S4 = (uint)memory.ReadU32(c.SP + (uint)32u);
            c.S3 = (uint)memory.ReadU32(c.SP + (uint)28u);
            c.S2 = (uint)memory.ReadU32(c.SP + (uint)24u);
            c.S1 = (uint)memory.ReadU32(c.SP + (uint)20u);
            c.S0 = (uint)memory.ReadU32(c.SP + (uint)16u);
            c.SP = (uint)((int)c.SP + (int)40);
            return;
        }


    }

}
