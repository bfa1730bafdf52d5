/*
 * Rewrites the records of a set of groups in memory, working only through the CpuContext registers
 * and the memory m. The header at A0 has its word at +8 OR-ed with 4, and its word at +12 gives
 * how many 44-byte group records follow from +16. Each group holds a record count at +8 and a
 * pointer at +16 to a stream of 4-byte headers, each a 16-bit type and a 16-bit count. For a type
 * under 16, a word read from a fixed table picks a case: some cases only step over count records
 * of 12 to 28 bytes, while others rewrite each record by copying two halfwords from a table entry
 * chosen by the record's own index and rescaling byte pairs to base + byte*scale/255 from that
 * entry. Labeled blocks placed after the first return carry on other walks that zero byte pairs,
 * call per-type functions, load GTE control registers and restore saved registers from a 184-byte
 * frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class CullPatch {
    
        /// <summary>
        /// Expects A0 to point at the header. The group walk itself writes only T0–T6, A0–A3, V0,
        /// V1, HI and LO besides memory, and SP gets back its entry value before the return at the
        /// end of that walk. Cases that jump into the later labeled blocks go on with whatever
        /// these registers hold at that moment.
        /// </summary>
        public static void func_800B36CC(CpuContext c, IMemory m) {
            // Every read and write below goes through the PSMemory view a; an m of another type
            // makes this cast throw InvalidCastException before any state is touched.
            PSMemory a = (PSMemory)m;
            // Called before SP or any register changes, so it receives the caller's A0, the header
            // pointer, unaltered, together with the constant 1.
            EntityProbe.Enter(c.A0, 1);
            // Reserves 112 bytes of stack, released again just before the return that ends the
            // group walk; the walk stores nothing in this space.
            c.SP = c.SP - 112u;
            // T6 keeps the header pointer for the whole walk, because A0 is reused as scratch
            // inside the rewrite loops. T4 walks the 44-byte group records, starting 16 bytes past
            // the header, and T5 counts the groups done so far.
            c.T6 = c.A0;
            c.T4 = c.T6 + 16u;
            c.T5 = 0u;
            // The flag word at +8 gets bit value 4 set before the group count at +12 is tested, so
            // the bit is set even when there are no groups at all.
            c.V0 = a.ReadU32(c.T6 + 8u);
            c.V1 = a.ReadU32(c.T6 + 12u);
            c.V0 = c.V0 | 4u;
            long __mult;
            // With a zero group count, this flag write is the only change the method makes.
            if (c.V1 == 0u) {
                a.WriteU32(c.T6 + 8u, c.V0);
            } else {
                a.WriteU32(c.T6 + 8u, c.V0);
                // T3 = 0xFFFF is what a 16-bit count shows after being decremented from 0.
                // Comparing a masked counter with it detects the end of a countdown: a counter of
                // 2 runs as 1, then 0, and stops once it would become 0xFFFF.
                c.T3 = 65535u;
                // A3 ends up as 0x80808081 and is used as a signed 32-bit multiplier. Taking the
                // high word of x*A3, adding x back and shifting right arithmetically by 7 gives
                // x/255 for the byte products used below. For x = 510 the high word is -254, the
                // sum is 256, and 256>>7 = 2. For x = 65025 (255*255) the steps give -32385, then
                // 32640, then 255.
                c.A3 = 2155872256u;
                c.A3 = c.A3 | 32897u;
                // One pass per group record. The loop leaves when T5, masked to 16 bits, is no
                // longer below the count re-read from header +12, and T4 advances by 44 only when
                // another pass follows.
                while (true) {
                    // Interrupts.Poll(c, m) is called at the head of every loop pass in this
                    // method, including once per record in each rewrite loop.
                    Interrupts.Poll(c, m);
                    // T2 is the group's remaining record count (the 16 bits at group +8), and T1
                    // is the read cursor into its stream (the pointer at group +16).
                    c.T2 = a.ReadU16(c.T4 + 8u);
                    c.T1 = a.ReadU32(c.T4 + 16u);
                    // A group with a zero record count has its stream skipped entirely and goes
                    // straight to the group-advance step.
                    if (c.T2 != 0u) {
                        do {
                            Interrupts.Poll(c, m);
                            // Each stream header is 4 bytes: the count of records that follow goes
                            // to T0 (from +2) and the type goes to V1 (from +0). The records
                            // themselves start directly after the header.
                            c.T0 = a.ReadU16(c.T1 + 2u);
                            c.V0 = a.ReadU16(c.T1 + 0u);
                            c.V1 = c.V0 & 65535u;
                            // A type of 16 or more only steps T1 past the 4-byte header. T2 is not
                            // reduced, so the loop reads the next header straight away.
                            c.V0 = (uint)((c.V1 < 16u) ? (1u) : (0u));
                            if (c.V0 == 0u) {
                                c.T1 = c.T1 + 4u;
                            } else {
                                c.T1 = c.T1 + 4u;
                                // The table at the fixed address 2148270080 + 30672 holds one word
                                // per type, indexed by type*4; type 3 reads the word 12 bytes in.
                                // That word is the value the switch compares against.
                                c.V0 = 2148270080u;
                                c.V0 = c.V0 + 30672u;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.V0;
                                c.V0 = a.ReadU32(c.V1 + 0u);
                                // A case is chosen by an exact match with the word read from the
                                // table. A word that matches no case is handed to Dispatcher.Call,
                                // and this method returns immediately after that call.
                                switch (c.V0) {
                                    // Skip case for 12-byte records: V0 = count*3 here, then
                                    // L183d7c multiplies it by 4. A count of 5 moves T1 forward 60
                                    // bytes and takes 5 off T2.
                                    case 2148218696: {
                                        c.V1 = c.T0 & 65535u;
                                        c.V0 = c.V1 << 1;
                                        c.V0 = c.V0 + c.V1;

                                        goto L183d7c;
                                    }
                                    // Skip case for 16-byte records: count*16 goes straight to
                                    // L183d98, so 2 records move T1 by 32 bytes.
                                    case 2148218712: {
                                        c.V0 = c.T0 & 65535u;
                                        c.V0 = c.V0 << 4;

                                        goto L183d98;
                                    }
                                    // Rewrite case for 24-byte records with three byte pairs. T0
                                    // is decremented before the loop so the loop runs exactly
                                    // count times. A count of 0 masks to 0xFFFF here and branches
                                    // to L184118, leaving T1 just past the header and T2
                                    // unchanged.
                                    case 2148218724: {
                                        c.V0 = c.T0 - 1u;
                                        c.T0 = c.V0;
                                        c.V0 = c.V0 & 65535u;
                                        if (c.V0 == c.T3) {
                                            // The zero-count exit changes no record; the stream
                                            // test at L184118 recomputes V0 from T2.
                                            c.V0 = c.T2 & 65535u;

                                            goto L184118;
                                        }
                                        c.V0 = c.T2 & 65535u;
                                        // A2 is set to T1+17, the last byte rewritten in the first
                                        // record, and the offsets below are relative to it. The
                                        // index halfword is at T1+18, halfwords are written at
                                        // T1+10 and T1+14, and the byte pairs sit at T1+8/9,
                                        // T1+12/13 and T1+16/17.
                                        c.A2 = c.T1 + 17u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.V0 = a.ReadU16(c.A2 + 1u);
                                            // The word at GP+1984 is the base of a pointer table.
                                            // The record's 16-bit index times 4 picks the entry
                                            // pointer A1, so index 7 reads the pointer 28 bytes
                                            // in. The base is re-read for every record.
                                            c.V1 = a.ReadU32(c.GP + 1984u);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.V1;
                                            c.A1 = a.ReadU32(c.V0 + 0u);
                                            // The entry's halfwords at +10 and +6 are copied
                                            // unchanged into the record, at T1+14 and T1+10.
                                            c.V0 = a.ReadU16(c.A1 + 10u);
                                            a.WriteU16(c.A2 - 3u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.A1 + 6u);
                                            a.WriteU16(c.A2 - 7u, (ushort)c.V0);
                                            // First byte of a pair: the new value is entry byte +4
                                            // plus (record byte * entry byte +2) / 255, stored
                                            // back as a byte. For example, record byte 200 with
                                            // scale 128 gives a product of 25600; the high word is
                                            // -12750, the sum is 12850, and 12850>>7 = 100, so
                                            // with base 10 the byte becomes 110.
                                            c.V0 = a.ReadU8(c.A2 - 9u);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            // A signed 32-bit multiply into a 64-bit result, split
                                            // into LO and HI. Both factors are bytes, so the
                                            // product is at most 65025; LO holds it whole and only
                                            // LO is used.
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            // Only HI, the high word of product*A3, is used from
                                            // this second multiply. Adding the product back and
                                            // shifting by 7 completes the division by 255 traced
                                            // at A3's setup.
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            // This is an arithmetic shift of a signed sum. The sum
                                            // is non-negative for byte products, so it gives the
                                            // same result as a logical shift.
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            // The next source byte is read before the previous
                                            // result is written. The two addresses differ, so this
                                            // order does not change any result.
                                            c.V0 = a.ReadU8(c.A2 - 8u);
                                            // Only the low 8 bits of base + quotient are kept: a
                                            // base of 200 plus a quotient of 100 is stored as 44.
                                            a.WriteU8(c.A2 - 9u, (byte)c.V1);
                                            // Second byte of a pair: the same formula, using the
                                            // entry's byte at +3 as the scale and its byte at +5
                                            // as the base. The two formulas alternate through
                                            // every pair in the record.
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            // The second pair begins here: the byte at T1+12 is
                                            // loaded while the result for T1+9 is being stored.
                                            c.V0 = a.ReadU8(c.A2 - 5u);
                                            a.WriteU8(c.A2 - 8u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            // T1+13, the second byte of the second pair, uses the
                                            // +3/+5 scale and base.
                                            c.V0 = a.ReadU8(c.A2 - 4u);
                                            a.WriteU8(c.A2 - 5u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            // Third pair: T1+16 is scaled with +2/+4, and its
                                            // result is written before T1+17 is read.
                                            c.V0 = a.ReadU8(c.A2 - 1u);
                                            a.WriteU8(c.A2 - 4u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            a.WriteU8(c.A2 - 1u, (byte)c.V1);
                                            // T1+17, the last byte of the record, uses +3/+5. Its
                                            // product stays in HI/LO while the counters below
                                            // advance, and the scaling is completed afterwards.
                                            c.V1 = a.ReadU8(c.A2 + 0u);
                                            c.V0 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V1 * (int)c.V0;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.LO;
                                            __mult = (long)(int)c.V1 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            // Per record, T1 moves 24 bytes to the start of the
                                            // next record, the group's remaining count T2 drops by
                                            // one, and the countdown T0 drops by one.
                                            c.T1 = c.T1 + 24u;
                                            c.T2 = c.T2 - 1u;
                                            // A0 holds the masked countdown for the end test,
                                            // which is why the header pointer is kept in T6 rather
                                            // than A0.
                                            c.A0 = c.T0 - 1u;
                                            c.T0 = c.A0;
                                            c.A0 = c.A0 & 65535u;
                                            c.V0 = c.HI;
                                            c.V1 = c.V0 + c.V1;
                                            c.V0 = a.ReadU8(c.A1 + 5u);
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 + c.V1;
                                            a.WriteU8(c.A2 + 0u, (byte)c.V0);
                                            // The loop stops after the record in which T0 goes
                                            // from 0 to 0xFFFF. A count of 2 starts the loop with
                                            // T0 = 1, continues at 0, and stops at 0xFFFF after
                                            // the second record.
                                            if (c.A0 == c.T3) {
                                                break;
                                            }
                                            c.A2 = c.A2 + 24u;
                                        }
                                        // A2 ends one record past the last rewritten one. T1 and
                                        // T2 are what carry forward, and L184118 decides whether
                                        // more stream headers remain.
                                        c.A2 = c.A2 + 24u;
                                        c.V0 = c.T2 & 65535u;

                                        goto L184118;
                                    }
                                    // Rewrite case for 28-byte records with four byte pairs. A2 is
                                    // set to T1+23; the index is the halfword at T1+10, the
                                    // halfwords go to T1+14 and T1+18, and the pairs sit at
                                    // T1+12/13, T1+16/17, T1+20/21 and T1+22/23.
                                    case 2148219168: {
                                        c.V0 = c.T0 - 1u;
                                        c.T0 = c.V0;
                                        c.V0 = c.V0 & 65535u;
                                        if (c.V0 == c.T3) {
                                            c.V0 = c.T2 & 65535u;

                                            goto L184118;
                                        }
                                        c.V0 = c.T2 & 65535u;
                                        c.A2 = c.T1 + 23u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // In this layout the index is read from before the
                                            // rewritten bytes (T1+10) rather than after them.
                                            c.V0 = a.ReadU16(c.A2 - 13u);
                                            c.V1 = a.ReadU32(c.GP + 1984u);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.V1;
                                            c.A1 = a.ReadU32(c.V0 + 0u);
                                            c.V0 = a.ReadU16(c.A1 + 10u);
                                            // The entry's +10 halfword lands at T1+18 and its +6
                                            // halfword at T1+14.
                                            a.WriteU16(c.A2 - 5u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.A1 + 6u);
                                            a.WriteU16(c.A2 - 9u, (ushort)c.V0);
                                            // Each pair is scaled as in the 24-byte case: the
                                            // first byte by entry +2 with base +4, the second by
                                            // entry +3 with base +5.
                                            c.V0 = a.ReadU8(c.A2 - 11u);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 10u);
                                            a.WriteU8(c.A2 - 11u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 7u);
                                            a.WriteU8(c.A2 - 10u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 6u);
                                            a.WriteU8(c.A2 - 7u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 3u);
                                            a.WriteU8(c.A2 - 6u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 2u);
                                            a.WriteU8(c.A2 - 3u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 1u);
                                            a.WriteU8(c.A2 - 2u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            a.WriteU8(c.A2 - 1u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A2 + 0u);
                                            c.V0 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V1 * (int)c.V0;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.LO;
                                            // T1 advances by 28 per record here, which is the
                                            // record size this case assumes.
                                            c.T1 = c.T1 + 28u;
                                            c.T2 = c.T2 - 1u;
                                            __mult = (long)(int)c.V1 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.A0 = c.T0 - 1u;
                                            c.T0 = c.A0;
                                            c.A0 = c.A0 & 65535u;
                                            c.V0 = c.HI;
                                            c.V1 = c.V0 + c.V1;
                                            c.V0 = a.ReadU8(c.A1 + 5u);
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 + c.V1;
                                            a.WriteU8(c.A2 + 0u, (byte)c.V0);
                                            // The same countdown rule applies: count records are
                                            // rewritten, ending when T0 wraps to 0xFFFF.
                                            if (c.A0 == c.T3) {
                                                break;
                                            }
                                            c.A2 = c.A2 + 28u;
                                        }
                                        c.A2 = c.A2 + 28u;
                                        c.V0 = c.T2 & 65535u;

                                        goto L184118;
                                    }
                                    // Another 16-byte skip case, handled exactly like the earlier
                                    // one.
                                    case 2148219716: {
                                        c.V0 = c.T0 & 65535u;
                                        c.V0 = c.V0 << 4;

                                        goto L183d98;
                                    }
                                    // Skip case for 20-byte records: count*5 here, then times 4 at
                                    // L183d7c, so 3 records move T1 by 60 bytes.
                                    case 2148219728: {
                                        c.V1 = c.T0 & 65535u;
                                        c.V0 = c.V1 << 2;
                                        c.V0 = c.V0 + c.V1;

                                        goto L183d7c;
                                    }
                                    // Rewrite case for 28-byte records with three byte pairs. A2
                                    // is set to T1+21; the index is at T1+22, the halfwords go to
                                    // T1+14 and T1+18, and the pairs sit at T1+12/13, T1+16/17 and
                                    // T1+20/21.
                                    case 2148219744: {
                                        c.V0 = c.T0 - 1u;
                                        c.T0 = c.V0;
                                        c.V0 = c.V0 & 65535u;
                                        if (c.V0 == c.T3) {
                                            c.V0 = c.T2 & 65535u;

                                            goto L184118;
                                        }
                                        c.V0 = c.T2 & 65535u;
                                        c.A2 = c.T1 + 21u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Here the index halfword is at T1+22, just after the
                                            // last rewritten byte.
                                            c.V0 = a.ReadU16(c.A2 + 1u);
                                            c.V1 = a.ReadU32(c.GP + 1984u);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.V1;
                                            c.A1 = a.ReadU32(c.V0 + 0u);
                                            c.V0 = a.ReadU16(c.A1 + 10u);
                                            a.WriteU16(c.A2 - 3u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.A1 + 6u);
                                            a.WriteU16(c.A2 - 7u, (ushort)c.V0);
                                            c.V0 = a.ReadU8(c.A2 - 9u);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 8u);
                                            a.WriteU8(c.A2 - 9u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 5u);
                                            a.WriteU8(c.A2 - 8u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 4u);
                                            a.WriteU8(c.A2 - 5u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 1u);
                                            a.WriteU8(c.A2 - 4u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            a.WriteU8(c.A2 - 1u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A2 + 0u);
                                            c.V0 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V1 * (int)c.V0;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.LO;
                                            __mult = (long)(int)c.V1 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            // The stride is 28 even though only three pairs are
                                            // rewritten, so bytes T1+24 to T1+27 are left as they
                                            // are.
                                            c.T1 = c.T1 + 28u;
                                            c.T2 = c.T2 - 1u;
                                            c.A0 = c.T0 - 1u;
                                            c.T0 = c.A0;
                                            c.A0 = c.A0 & 65535u;
                                            c.V0 = c.HI;
                                            c.V1 = c.V0 + c.V1;
                                            c.V0 = a.ReadU8(c.A1 + 5u);
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 + c.V1;
                                            a.WriteU8(c.A2 + 0u, (byte)c.V0);
                                            if (c.A0 == c.T3) {
                                                break;
                                            }
                                            c.A2 = c.A2 + 28u;
                                        }
                                        c.A2 = c.A2 + 28u;
                                        c.V0 = c.T2 & 65535u;

                                        goto L184118;
                                    }
                                    // Rewrite case for 36-byte records with four byte pairs. A2 is
                                    // set to T1+27; the index is at T1+28, the halfwords go to
                                    // T1+18 and T1+22, and the pairs sit at T1+16/17, T1+20/21,
                                    // T1+24/25 and T1+26/27.
                                    case 2148220188: {
                                        c.V0 = c.T0 - 1u;
                                        c.T0 = c.V0;
                                        c.V0 = c.V0 & 65535u;
                                        if (c.V0 == c.T3) {
                                            c.V0 = c.T2 & 65535u;

                                            goto L184118;
                                        }
                                        c.V0 = c.T2 & 65535u;
                                        c.A2 = c.T1 + 27u;
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // The index halfword is at T1+28, one byte past the
                                            // last rewritten pair.
                                            c.V0 = a.ReadU16(c.A2 + 1u);
                                            c.V1 = a.ReadU32(c.GP + 1984u);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.V0 + c.V1;
                                            c.A1 = a.ReadU32(c.V0 + 0u);
                                            c.V0 = a.ReadU16(c.A1 + 10u);
                                            a.WriteU16(c.A2 - 5u, (ushort)c.V0);
                                            c.V0 = a.ReadU16(c.A1 + 6u);
                                            a.WriteU16(c.A2 - 9u, (ushort)c.V0);
                                            c.V0 = a.ReadU8(c.A2 - 11u);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 10u);
                                            a.WriteU8(c.A2 - 11u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 7u);
                                            a.WriteU8(c.A2 - 10u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 6u);
                                            a.WriteU8(c.A2 - 7u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 3u);
                                            a.WriteU8(c.A2 - 6u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 2u);
                                            a.WriteU8(c.A2 - 3u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 5u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            c.V0 = a.ReadU8(c.A2 - 1u);
                                            a.WriteU8(c.A2 - 2u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A1 + 2u);
                                            __mult = (long)(int)c.V0 * (int)c.V1;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V0 = c.LO;
                                            __mult = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.HI;
                                            c.V0 = c.V1 + c.V0;
                                            c.V1 = a.ReadU8(c.A1 + 4u);
                                            c.V0 = (uint)((int)c.V0 >> 7);
                                            c.V1 = c.V1 + c.V0;
                                            a.WriteU8(c.A2 - 1u, (byte)c.V1);
                                            c.V1 = a.ReadU8(c.A2 + 0u);
                                            c.V0 = a.ReadU8(c.A1 + 3u);
                                            __mult = (long)(int)c.V1 * (int)c.V0;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.V1 = c.LO;
                                            // T1 advances 36 bytes per record in this case.
                                            c.T1 = c.T1 + 36u;
                                            c.T2 = c.T2 - 1u;
                                            __mult = (long)(int)c.V1 * (int)c.A3;
                                            c.LO = (uint)__mult;
                                            c.HI = (uint)(__mult >> 32);
                                            c.A0 = c.T0 - 1u;
                                            c.T0 = c.A0;
                                            c.A0 = c.A0 & 65535u;
                                            c.V0 = c.HI;
                                            c.V1 = c.V0 + c.V1;
                                            c.V0 = a.ReadU8(c.A1 + 5u);
                                            c.V1 = (uint)((int)c.V1 >> 7);
                                            c.V0 = c.V0 + c.V1;
                                            a.WriteU8(c.A2 + 0u, (byte)c.V0);
                                            if (c.A0 == c.T3) {
                                                break;
                                            }
                                            c.A2 = c.A2 + 36u;
                                        }
                                        c.A2 = c.A2 + 36u;
                                        c.V0 = c.T2 & 65535u;

                                        goto L184118;
                                    }
                                    // Skip case for 24-byte records: (count*3)*8 goes straight to
                                    // L183d98, so 4 records move T1 by 96 bytes.
                                    case 2148220736: {
                                        c.V1 = c.T0 & 65535u;
                                        c.V0 = c.V1 << 1;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 << 3;

                                        goto L183d98;
                                    }
                                    // The same 24-byte skip as the case above.
                                    case 2148220756: {
                                        c.V1 = c.T0 & 65535u;
                                        c.V0 = c.V1 << 1;
                                        c.V0 = c.V0 + c.V1;
                                        c.V0 = c.V0 << 3;

                                        goto L183d98;
                                    }
                                    // Skip case for 28-byte records: count*7 here, then times 4 at
                                    // L183d7c, so 2 records move T1 by 56 bytes.
                                    case 2148220776: {
                                        c.V1 = c.T0 & 65535u;
                                        c.V0 = c.V1 << 3;
                                        c.V0 = c.V0 - c.V1;

                                        goto L183d7c;
                                    }
                                    // This target changes nothing: T1 stays just past the header
                                    // and T2 is unchanged, so the loop goes on to the next header.
                                    case 2148220800: {
                                        goto L184118;
                                    }
                                    // The remaining targets jump into the labeled blocks after the
                                    // first return, carrying over whatever the registers hold at
                                    // this point.
                                    case 2148220984: {
                                        goto L800B4038;
                                    }
                                    case 2148220992: {
                                        goto L800B4040;
                                    }
                                    case 2148221012: {
                                        goto L800B4054;
                                    }
                                    case 2148221020: {
                                        goto L800B405C;
                                    }
                                    case 2148221048: {
                                        goto L800B4078;
                                    }
                                    case 2148221056: {
                                        goto L800B4080;
                                    }
                                    case 2148221064: {
                                        goto L800B4088;
                                    }
                                    case 2148221088: {
                                        goto L800B40A0;
                                    }
                                    case 2148221120: {
                                        goto L800B40C0;
                                    }
                                    case 2148221124: {
                                        goto L1844e0;
                                    }
                                    case 2148223344: {
                                        goto L1849dc;
                                    }
                                    case 2148223428: {
                                        goto L1849f0;
                                    }
                                    case 2148223512: {
                                        goto L184a3c;
                                    }
                                    case 2148223596: {
                                        goto L184a88;
                                    }
                                    case 2148223680: {
                                        goto L184afc;
                                    }
                                    case 2148223764: {
                                        goto L184be0;
                                    }
                                    case 2148223848: {
                                        goto L184c14;
                                    }
                                    case 2148223932: {
                                        goto L184ce4;
                                    }
                                    case 2148224016: {
                                        goto L184ee0;
                                    }
                                    case 2148224100: {
                                        goto L185010;
                                    }
                                    case 2148224184: {
                                        goto L1848e8;
                                    }
                                    // Any other word goes to Dispatcher.Call with that word, and
                                    // the method returns without finishing the walk.
                                    default:
                                        Dispatcher.Call(c, m, c.V0);
                                        return;
                                }

                            // Shared tail for the 12-, 20- and 28-byte skips: V0 holds count times
                            // the record size in 4-byte words, and this multiplies it by 4 to give
                            // bytes.
                            L183d7c:
                                c.V0 = c.V0 << 2;

                            // Shared tail for every skip case: T1 moves past the skipped records.
                            L183d98:
                                c.T1 = c.T1 + c.V0;
                                // T2 loses the header's count, so a group count of 10 with headers
                                // of 4 and 6 records reaches zero after the second header.
                                c.T2 = c.T2 - c.T0;
                            }

                        // The stream walk ends only when the 16-bit remaining count is exactly
                        // zero, so the counts in a group's headers are expected to add up to the
                        // count at group +8.
                        L184118:
                            c.V0 = c.T2 & 65535u;
                        } while (c.V0 != 0u);
                    }
                    // Group finished. The counter, masked to 16 bits, is compared with the count
                    // re-read from header +12, so each check uses the value current at that
                    // moment.
                    c.T5 = c.T5 + 1u;
                    c.V1 = a.ReadU32(c.T6 + 12u);
                    c.V0 = c.T5 & 65535u;
                    c.V0 = (uint)((c.V0 < c.V1) ? (1u) : (0u));
                    // When no group remains, the walk leaves the loop; otherwise the next group
                    // record is 44 bytes on.
                    if (c.V0 == 0u) {
                        break;
                    }
                    // Moves T4 to the next 44-byte group record.
                    c.T4 = c.T4 + 44u;
                }
                // T4 is advanced once more after the last group and is not read again on this
                // path.
                c.T4 = c.T4 + 44u;
            }
            // Releases the 112 bytes reserved at entry before returning.
            c.SP = c.SP + 112u;
            return;

        // Second walk over groups: S0 points at a group's stream-pointer field (+16), so S0-8 is
        // its record count. T9 holds the remaining count and A0 the stream cursor, and a zero
        // count goes straight to the group-advance step at L1848f8.
        L1842a0:
            Interrupts.Poll(c, m);
            c.T9 = a.ReadU16(c.S0 - 8u);
            c.A0 = a.ReadU32(c.S0 + 0u);
            if (c.T9 == 0u) {
                goto L1848f8;
            }

        // For each header, T5 is reset to 0 so nothing is cleared unless a case sets it. T8 takes
        // the record count and V1 the type.
        L1842b8:
            Interrupts.Poll(c, m);
            c.T5 = 0u;
            c.V0 = a.ReadU16(c.A0 + 0u);
            c.T8 = a.ReadU16(c.A0 + 2u);
            c.V1 = c.V0 & 65535u;
            c.V0 = (uint)((c.V1 < 16u) ? (1u) : (0u));
            // A type of 16 or more steps over the header and reaches L1844e0 with T5 = 0, so only
            // the count and cursor arithmetic there runs.
            if (c.V0 == 0u) {
                c.A0 = c.A0 + 4u;
                goto L1844e0;
            }
            c.A0 = c.A0 + 4u;
            // This walk's type table base comes from S3 instead of a fixed address.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.S3;
            c.V0 = a.ReadU32(c.V0 + 0u);
            // The same targets as in the first switch lead to the blocks below.
            switch (c.V0) {
                case 2148220984: {
                    goto L800B4038;
                }
                case 2148220992: {
                    goto L800B4040;
                }
                case 2148221012: {
                    goto L800B4054;
                }
                case 2148221020: {
                    goto L800B405C;
                }
                case 2148221048: {
                    goto L800B4078;
                }
                case 2148221056: {
                    goto L800B4080;
                }
                case 2148221064: {
                    goto L800B4088;
                }
                case 2148221088: {
                    goto L800B40A0;
                }
                case 2148221120: {
                    goto L800B40C0;
                }
                case 2148221124: {
                    goto L1844e0;
                }
                case 2148223344: {
                    goto L1849dc;
                }
                case 2148223428: {
                    goto L1849f0;
                }
                case 2148223512: {
                    goto L184a3c;
                }
                case 2148223596: {
                    goto L184a88;
                }
                case 2148223680: {
                    goto L184afc;
                }
                case 2148223764: {
                    goto L184be0;
                }
                case 2148223848: {
                    goto L184c14;
                }
                case 2148223932: {
                    goto L184ce4;
                }
                case 2148224016: {
                    goto L184ee0;
                }
                case 2148224100: {
                    goto L185010;
                }
                case 2148224184: {
                    goto L1848e8;
                }
                // Any other word goes to Dispatcher.Call, and the method returns.
                default: {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }

        // Record stride of 12 with nothing cleared.
        L800B4038:
            c.A2 = 12u;
            goto L1844e0;

        // Three byte pairs to clear, at A0+8, +12 and +16, with the index cursor T6 at A0+18.
        // Falls through to set a 24-byte stride.
        L800B4040:
            c.T5 = 3u;
            c.T6 = c.A0 + 18u;
            c.T1 = c.A0 + 8u;
            c.T0 = c.A0 + 12u;
            c.A3 = c.A0 + 16u;

        // Stride 24; this is also entered directly with T5 = 0, in which case nothing is cleared.
        L800B4054:
            c.A2 = 24u;
            goto L1844e0;

        // Four pairs, at A0+12, +16, +20 and +22, with T6 at A0+10. The stride is 28, set by
        // L800B40C0.
        L800B405C:
            c.T5 = 4u;
            c.T6 = c.A0 + 10u;
            c.T1 = c.A0 + 12u;
            c.T0 = c.A0 + 16u;
            c.A3 = c.A0 + 20u;
            c.T4 = c.A0 + 22u;
            goto L800B40C0;

        // Stride 16, nothing cleared.
        L800B4078:
            c.A2 = 16u;
            goto L1844e0;

        // Stride 20, nothing cleared.
        L800B4080:
            c.A2 = 20u;
            goto L1844e0;

        // Three pairs, at A0+12, +16 and +20, with T6 at A0+22. The stride is 28, set by
        // L800B40C0.
        L800B4088:
            c.T5 = 3u;
            c.T6 = c.A0 + 22u;
            c.T1 = c.A0 + 12u;
            c.T0 = c.A0 + 16u;
            c.A3 = c.A0 + 20u;
            goto L800B40C0;

        // Four pairs, at A0+16, +20, +24 and +26, with T6 at A0+28 and a stride of 36.
        L800B40A0:
            c.T5 = 4u;
            c.T6 = c.A0 + 28u;
            c.T1 = c.A0 + 16u;
            c.T0 = c.A0 + 20u;
            c.A3 = c.A0 + 24u;
            c.T4 = c.A0 + 26u;
            c.A2 = 36u;
            goto L1844e0;

        // Stride 28, shared by the 28-byte cases and also reachable directly from the first
        // switch.
        L800B40C0:
            c.A2 = 28u;

        // Clearing step: it runs only when a case has set T5 to 3 or 4 and the count T8 is at
        // least 1.
        L1844e0:
            if ((int)(c.T5) <= 0) {
                c.V0 = c.T8 & 65535u;
            } else {
                c.V0 = c.T8 & 65535u;
                // T2 = count - 1, treated as a signed value. A count of 0 gives -1 and skips the
                // loop; a count of 3 clears 3 records, since the loop runs until T2 goes negative.
                c.T2 = (c.T8 & 65535u) - 1u;
                if ((int)c.T2 < 0) {
                    c.V0 = c.A2 << 1;
                } else {
                    // T7 = 2*stride - 2 is T6's step per record. A1 = stride - 1 completes each
                    // pair pointer's step after the +1 between its two bytes, so each pointer
                    // moves exactly one stride per record: for stride 28, that is 1 + 27.
                    c.V0 = c.A2 << 1;
                    c.T7 = c.V0 - 2u;
                    c.A1 = c.A2 - 1u;
                    do {
                        Interrupts.Poll(c, m);
                        // The halfword at T6 indexes the pointer table at GP+1984, the same table
                        // the first walk uses.
                        c.V0 = a.ReadU16(c.T6 + 0u);
                        c.V1 = a.ReadU32(c.GP + 1984u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = a.ReadU32(c.V0 + 0u);
                        c.T6 = c.T6 + c.T7;
                        // Both bytes of each pair are set to zero. Each write happens twice, which
                        // gives the same result as writing once.
                        a.WriteU8(c.T1 + 0u, (byte)0);
                        a.WriteU8(c.T1 + 0u, (byte)0);
                        c.T1 = c.T1 + 1u;
                        a.WriteU8(c.T1 + 0u, (byte)0);
                        a.WriteU8(c.T1 + 0u, (byte)0);
                        c.T1 = c.T1 + c.A1;
                        a.WriteU8(c.T0 + 0u, (byte)0);
                        a.WriteU8(c.T0 + 0u, (byte)0);
                        c.T0 = c.T0 + 1u;
                        a.WriteU8(c.T0 + 0u, (byte)0);
                        a.WriteU8(c.T0 + 0u, (byte)0);
                        c.T0 = c.T0 + c.A1;
                        a.WriteU8(c.A3 + 0u, (byte)0);
                        a.WriteU8(c.A3 + 0u, (byte)0);
                        c.A3 = c.A3 + 1u;
                        a.WriteU8(c.A3 + 0u, (byte)0);
                        a.WriteU8(c.A3 + 0u, (byte)0);
                        // The fourth pair at T4 is cleared only when T5 is 4; with T5 = 3, T4 is
                        // neither written nor moved.
                        c.V0 = 4u;
                        if (c.T5 != c.V0) {
                            c.A3 = c.A3 + c.A1;
                        } else {
                            c.A3 = c.A3 + c.A1;
                            a.WriteU8(c.T4 + 0u, (byte)0);
                            a.WriteU8(c.T4 + 0u, (byte)0);
                            c.T4 = c.T4 + 1u;
                            a.WriteU8(c.T4 + 0u, (byte)0);
                            a.WriteU8(c.T4 + 0u, (byte)0);
                            c.T4 = c.T4 + c.A1;
                        }
                        c.T2 = c.T2 - 1u;
                    } while ((int)c.T2 >= 0);
                }
                c.V0 = c.T8 & 65535u;
            }

            // A0 skips all records of this header by count*stride from LO, rounded down to a
            // multiple of 4 by the shift pair. For example, 3 records of 28 bytes give 84, which
            // is already a multiple of 4. S4 keeps the unrounded byte count.
            __mult = (long)(int)c.A2 * (int)c.V0;
            c.LO = (uint)__mult;
            c.HI = (uint)(__mult >> 32);
            // T9 loses this header's count, and a nonzero 16-bit remainder goes back to read the
            // next header.
            c.T9 = c.T9 - c.T8;
            c.S4 = c.LO;
            c.V0 = c.S4 >> 2;
            c.V0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = c.T9 & 65535u;
            if (c.V0 != 0u) {
                goto L1842b8;
            }

        // Next group: S1 counts groups against the count at S2+12, and S0 moves 44 bytes to the
        // same field of the next group.
        L1848f8:
            c.S1 = c.S1 + 1u;
            c.V1 = a.ReadU32(c.S2 + 12u);
            c.V0 = c.S1 & 65535u;
            c.V0 = (uint)((c.V0 < c.V1) ? (1u) : (0u));
            if (c.V0 != 0u) {
                c.S0 = c.S0 + 44u;
                goto L1842a0;
            }
            // After the last group, S0–S4 are restored from SP+32 to SP+48, a 56-byte frame is
            // released, and the method returns.
            c.S0 = c.S0 + 44u;
            c.S4 = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
            return;

        // Another walk: A2 is the cursor, and the type is the halfword at A2, sign-extended. A
        // negative type compares as a large unsigned value, so it and any type of 16 or more only
        // step A2 by 4 and go to L1848e8.
        L1849b8:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.A2 + 0u);
            c.V0 = c.V0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((c.V1 < 16u) ? (1u) : (0u));
            if (c.V0 == 0u) {
                c.A2 = c.A2 + 4u;
                goto L1848e8;
            }
            c.A2 = c.A2 + 4u;
            // The table for this walk starts at 2148270080 + 30800, 128 bytes past the one used by
            // the first switch, and is indexed by type*4.
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 30800u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1 + 0u);
            // A matching target leads to a call block; the last listed one goes straight to the A0
            // test at L1848e8. An unlisted word goes to Dispatcher.Call, and the method returns.
            switch (c.V0) {
                case 2148223344: {
                    goto L1849dc;
                }
                case 2148223428: {
                    goto L1849f0;
                }
                case 2148223512: {
                    goto L184a3c;
                }
                case 2148223596: {
                    goto L184a88;
                }
                case 2148223680: {
                    goto L184afc;
                }
                case 2148223764: {
                    goto L184be0;
                }
                case 2148223848: {
                    goto L184c14;
                }
                case 2148223932: {
                    goto L184ce4;
                }
                case 2148224016: {
                    goto L184ee0;
                }
                case 2148224100: {
                    goto L185010;
                }
                case 2148224184: {
                    goto L1848e8;
                }
                default: {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }

        // Call-block pattern, repeated for each target below: A0 is saved at SP+100, then A0 = S3,
        // A1 = S2, A3 = the word 16 bytes past the fixed address 528482304, and S0 and S4 are
        // stored at SP+16 and SP+20 as further arguments. RA is set to the address the call
        // returns to.
        L1849dc:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                // When S1 is 0, this block calls func_800B0900 without storing the SP+24 argument.
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223380u;
                MediEvil_game.func_800B0900(c, m);
                goto L184bb8;
            }
            // When S1 is nonzero, S1 is also stored at SP+24 and func_800B76BC is called instead.
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223420u;
            MediEvil_game.func_800B76BC(c, m);
            goto L184bb8;

        // Same pattern: func_800B0AC0 when S1 is 0, and func_800B7A04 with S1 at SP+24 otherwise.
        L1849f0:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223464u;
                MediEvil_game.func_800B0AC0(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223504u;
            MediEvil_game.func_800B7A04(c, m);
            goto L184bb8;

        // Same pattern: func_800B0068 when S1 is 0, and func_800B59C8 otherwise.
        L184a3c:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223548u;
                MediEvil_game.func_800B0068(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223588u;
            MediEvil_game.func_800B59C8(c, m);
            goto L184bb8;

        // Same pattern: func_800B0240 when S1 is 0, and func_800B5DA4 otherwise.
        L184a88:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223632u;
                MediEvil_game.func_800B0240(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223672u;
            MediEvil_game.func_800B5DA4(c, m);
            goto L184bb8;

        // Same pattern: func_800B0CB8 when S1 is 0, and func_800B7DBC otherwise.
        L184afc:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223716u;
                MediEvil_game.func_800B0CB8(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223756u;
            MediEvil_game.func_800B7DBC(c, m);
            goto L184bb8;

        // Same pattern: func_800B0EA4 when S1 is 0, and func_800B8288 otherwise.
        L184be0:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223800u;
                MediEvil_game.func_800B0EA4(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223840u;
            MediEvil_game.func_800B8288(c, m);
            goto L184bb8;

        // Same pattern: func_800B0458 when S1 is 0, and func_800B6238 otherwise.
        L184c14:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223884u;
                MediEvil_game.func_800B0458(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148223924u;
            MediEvil_game.func_800B6238(c, m);
            goto L184bb8;

        // Same pattern: func_800B065C when S1 is 0, and func_800B6724 otherwise.
        L184ce4:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148223968u;
                MediEvil_game.func_800B065C(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148224008u;
            MediEvil_game.func_800B6724(c, m);
            goto L184bb8;

        // Same pattern: func_800B6E70 when S1 is 0, and func_800B89A8 otherwise.
        L184ee0:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148224052u;
                MediEvil_game.func_800B6E70(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148224092u;
            MediEvil_game.func_800B89A8(c, m);
            goto L184bb8;

        // Same pattern: func_800B7224 when S1 is 0, and func_800B906C otherwise. This last block
        // falls straight into L184bb8 rather than jumping there.
        L185010:
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 2148224136u;
                MediEvil_game.func_800B7224(c, m);
                goto L184bb8;
            }
            c.A0 = c.S3;
            c.A3 = 528482304u;
            c.A3 = a.ReadU32(c.A3 + 16u);
            c.A1 = c.S2;
            a.WriteU32(c.SP + 16u, c.S0);
            a.WriteU32(c.SP + 20u, c.S4);
            a.WriteU32(c.SP + 24u, c.S1);
            c.RA = 2148224176u;
            MediEvil_game.func_800B906C(c, m);
        // After each call, A2 and A0 are reloaded from the frame, because the called function may
        // have changed the registers. A0 gets back the value saved at SP+100 before the call.
        L184bb8:
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);

        // A nonzero A0 continues the walk at L1849b8; zero ends it and moves on to the GTE setup.
        L1848e8:
            if (c.A0 != 0u) {
                goto L1849b8;
            }
            // Bit 0 of S6 loads the five words at S7+332 to S7+348 into GTE control registers 16
            // to 20, in that order.
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0 + 0u);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            // Bit 1 of S6 loads the bytes at S7+364, +365 and +366 into control registers 13, 14
            // and 15, each multiplied by 16; a byte of 10 is written as 160.
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            // Bit value 8192 of the word at FP triggers a call to func_800AF414 with A0 = the word
            // at (the word at SP+136) + 4, A1 = the byte at SP+132, A2 = S5, and A3 set just
            // below. A2 = S5 is set whether or not the call is made.
            c.V0 = a.ReadU32(c.FP + 0u);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                // A3 becomes 16711680 | 65535 = 16777215, the low 24 bits all set.
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 2148224340u;
                MediEvil_game.func_800AF414(c, m);
            }
            // RA, FP and S7 down to S0 are restored from SP+144 to SP+180, and a 184-byte frame is
            // released before the method ends.
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
        }
    }
}
