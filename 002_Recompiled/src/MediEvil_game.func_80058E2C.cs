/*
 * Builds linked drawing records for the object whose pointer arrives in A0, writing them at the
 * shared cursor kept at 0x1F800010. Nothing happens unless that cursor is below a limit taken from
 * the table at 0x800EDDFC and the object's word at offset 16 is positive. A first pass calls
 * func_800A4E0C once per 88-byte element. Three more calls then share the block at 0x1F800060,
 * after which five words from the pointer at 0x1F800034 fill Gte control registers 0–4. A second
 * pass walks typed groups from the object's command stream, builds one record per entry through
 * Gte, links in-range records into the slot table at 0x1F80009C, and stores the advanced cursor
 * back.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Receives the object pointer in A0 and reports its work only through memory: the records it
    /// writes and the cursor at 0x1F800010. Object fields read: +0 pointer whose word +32 is the
    /// command stream, +4 pointer whose u16 at +14 holds flags, +8 pointer whose word +12 is passed
    /// to func_800A4F4C, +12 element count, +16 signed gate, +20 address handed to func_800A7A3C,
    /// +40 pointer to the element array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80058E2C(CpuContext c, IMemory m) {
        // A direct cast, so an IMemory that is not a PSMemory throws InvalidCastException before
        // any state changes.
        var memory = (PSMemory) m;
        // Opens a 64-byte frame on the emulated stack. SP+16..+21 hold the three 16-bit
        // differences built for func_800A4E0C, SP+24 receives each record's Gte register 7 value,
        // and SP+32..+59 keep the registers saved below.
        c.SP = (uint) ((int) c.SP - 64);
        // V1 becomes 0x800EDDFC (0x800F0000 minus 8708, applied a few steps later), the base of a
        // word table of limits; V0 reads the index word at 0x1F800004 that picks the entry.
        c.V1 = 0x800FU << 16;
        c.V0 = 0x1F80 << 16;
        c.V0 = memory.ReadU32((uint)((int)c.V0 + 4));
        c.V1 = (uint)((int)c.V1 - 8708);
        // RA and S0–S5 are stored because the body overwrites all of them; the same offsets are
        // reloaded at the end on the normal exit path.
        memory.WriteU32((uint)((int)c.SP + 56), c.RA);
        memory.WriteU32((uint)((int)c.SP + 52), c.S5);
        memory.WriteU32((uint)((int)c.SP + 48), c.S4);
        memory.WriteU32((uint)((int)c.SP + 44), c.S3);
        memory.WriteU32((uint)((int)c.SP + 40), c.S2);
        memory.WriteU32((uint)((int)c.SP + 36), c.S1);
        memory.WriteU32((uint)((int)c.SP + 32), c.S0);
        // Limit entry address = base + index*4; with index 2 this is 0x800EDDFC + 8 = 0x800EDE04.
        c.V0 = c.V0 << 2;
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        c.V1 = 0x1F80 << 16;
        // V1 is the write cursor from 0x1F800010. It becomes S1, the address where the next record
        // is built, and it only moves forward when a record is linked.
        c.V1 = memory.ReadU32((uint)((int)c.V1 + 16));
        c.V0 = memory.ReadU32((uint)((int)c.V0 + 0));
        // Unsigned test cursor < limit. If the cursor equals or exceeds the limit, nothing is
        // built, func_800A4E0C and the other calls are skipped, and only the restore runs. The
        // limit is looked at once per call, not before each record.
        c.V0 = (c.V1 < c.V0) ? 1U : 0U;
        if (c.V0 == 0U) {
            // S3 holds the object pointer on either path, because A0 is reused as a call argument
            // further on.
            c.S3 = c.A0;
        } else {
            c.S3 = c.A0;
            // The object's word at +16 is tested as signed: zero or negative skips all work,
            // including the cursor write-back, so 0x1F800010 is left as it was.
            c.V0 = memory.ReadU32((uint)((int)c.S3 + 16));
            if ((int)c.V0 <= 0) {
                c.S1 = c.V1;
            } else {
                c.S1 = c.V1;
                // S4 = element count from +12. It drives the first pass here and is reloaded later
                // for the second pass; a count of zero skips the first pass but not the three
                // setup calls.
                c.S4 = memory.ReadU32((uint)((int)c.S3 + 12));
                c.V0 = memory.ReadU32((uint)((int)c.S3 + 0));
                // A1 = element array. Elements are 88 bytes apart; the first pass reads three
                // 16-bit fields in each, and the second pass takes one element per record built.
                c.A1 = memory.ReadU32((uint)((int)c.S3 + 40));
                // V1 = the object's +4 pointer, used only for its u16 flags at +14.
                c.V1 = memory.ReadU32((uint)((int)c.S3 + 4));
                // S2 = command stream from word +32 of the object's +0 record. It is a run of
                // groups: u16 type, u16 entry count, then that many entries whose size depends on
                // the type.
                c.S2 = memory.ReadU32((uint)((int)c.V0 + 32));
                c.V0 = 0x1F80 << 16;
                c.V0 = memory.ReadU32((uint)((int)c.V0 + 8));
                // S5 = u16 flags at +14 of the object's +4 record. Only the bits worth 8 and 16
                // are used; they become S0 before the record loop.
                c.S5 = memory.ReadU16((uint)((int)c.V1 + 14));
                // V0 = (word at 0x1F800008) + 160. Its first five words go into Gte control
                // registers 0–4 for the first pass, and the same address is handed to
                // func_800A4E3C before those registers are reloaded.
                c.V0 = (uint)((int)c.V0 + 160);
                // The five words are moved through T4–T6 in two batches, two then three, before
                // being written to control registers 0–4.
                c.T4 = memory.ReadU32((uint)((int)c.V0 + 0));
                c.T5 = memory.ReadU32((uint)((int)c.V0 + 4));
                // The third WriteControl argument is a fixed number that differs per call site and
                // is passed through as given.
                Gte.WriteControl(0, c.T4, 2147847868U);
                Gte.WriteControl(1, c.T5, 2147847872U);
                c.T4 = memory.ReadU32((uint)((int)c.V0 + 8));
                c.T5 = memory.ReadU32((uint)((int)c.V0 + 12));
                c.T6 = memory.ReadU32((uint)((int)c.V0 + 16));
                Gte.WriteControl(2, c.T4, 2147847888U);
                Gte.WriteControl(3, c.T5, 2147847892U);
                Gte.WriteControl(4, c.T6, 2147847896U);
                // First pass. S4 is decremented before the loop and tested before each further
                // decrement, so a count of 3 runs the body with S4 = 2, 1, 0 and stops on 0:
                // exactly count calls. A count of 0 takes the empty branch.
                c.V0 = c.S4;
                if (c.V0 == 0U) {
                    c.S4 = (uint)((int)c.S4 - 1);
                } else {
                    c.S4 = (uint)((int)c.S4 - 1);
                    // S0 starts at element +40 and steps 88 bytes; the fields read at S0+18, +22
                    // and +26 are element offsets 58, 62 and 66.
                    c.S0 = (uint)((int)c.A1 + 40);
                    do {
                        // Interrupts.Poll(c, m) is called at the top of each pass of this loop and
                        // of each other loop in the method.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A2 = 0x1F80 << 16;
                        // A2 is re-read from 0x1F800008 on each pass. Its u16 values at +180, +184
                        // and +188 are subtracted from the element's three signed 16-bit fields.
                        c.A2 = memory.ReadU32((uint)((int)c.A2 + 8));
                        // The element field is sign-extended from 16 bits while the reference is
                        // read unsigned; the difference is then truncated to 16 bits on store.
                        c.V0 = (uint)(short)memory.ReadU16((uint)((int)c.S0 + 18));
                        c.V1 = memory.ReadU16((uint)((int)c.A2 + 180));
                        c.A0 = (uint)((int)c.SP + 16);
                        // Worked example: field -100 with reference 40 gives -140, stored as
                        // 0xFF74. Field -32000 with reference 1000 gives -33000, which does not
                        // fit in 16 bits and is stored as 0x7F18.
                        c.V0 = (uint)((int)c.V0 - (int)c.V1);
                        memory.WriteU16((uint)((int)c.SP + 16), (ushort)c.V0);
                        c.V0 = (uint)(short)memory.ReadU16((uint)((int)c.S0 + 22));
                        c.V1 = memory.ReadU16((uint)((int)c.A2 + 184));
                        // A1 is set to the current element's +40 address before S0 moves on, so
                        // the callee gets the element this pass computed from.
                        c.A1 = c.S0;
                        c.V0 = (uint)((int)c.V0 - (int)c.V1);
                        memory.WriteU16((uint)((int)c.SP + 18), (ushort)c.V0);
                        c.V0 = (uint)(short)memory.ReadU16((uint)((int)c.S0 + 26));
                        c.V1 = memory.ReadU16((uint)((int)c.A2 + 188));
                        // S0 advances 88 bytes here, ahead of the call, ready for the next pass.
                        c.S0 = (uint)((int)c.S0 + 88);
                        c.V0 = (uint)((int)c.V0 - (int)c.V1);
                        memory.WriteU16((uint)((int)c.SP + 20), (ushort)c.V0);
                        c.RA = 2147847988;
                        // func_800A4E0C is called with A0 = SP+16 (the three differences) and A1 =
                        // the element's +40 address. No register it returns is used; V0 is
                        // overwritten right after.
                        func_800A4E0C(c, m);
                        // Loop control: stop when S4 is zero, otherwise decrement and repeat.
                        c.V0 = c.S4;
                        if (c.V0 == 0U) {
                            break;
                        }
                        c.S4 = (uint)((int)c.S4 - 1);
                    } while (true);
                    c.S4 = (uint)((int)c.S4 - 1);
                }
                // A0 = object+20, A1 = 0x1F800060 (0x1F800000 + 96). S0 keeps 0x1F800060 so the
                // next two calls receive the same A1, tying the three calls to one shared area
                // that they use in this order.
                c.A0 = (uint)((int)c.S3 + 20);
                c.S0 = 0x1F80 << 16;
                c.S0 = (uint)((int)c.S0 + 96);
                c.A1 = c.S0;
                c.RA = 2147848020;
                func_800A7A3C(c, m);
                // A0 for func_800A4F4C is word +12 of the record that the object's +8 word points
                // to.
                c.V0 = memory.ReadU32((uint)((int)c.S3 + 8));
                c.A0 = memory.ReadU32((uint)((int)c.V0 + 12));
                c.A1 = c.S0;
                c.RA = 2147848040;
                func_800A4F4C(c, m);
                c.A1 = c.S0;
                // func_800A4E3C receives A0 = (word at 0x1F800008) + 160, the five words used for
                // registers 0–4 in the first pass, A1 = 0x1F800060, and A2 = the pointer stored at
                // 0x1F800034.
                c.A0 = 0x1F80 << 16;
                c.A0 = memory.ReadU32((uint)((int)c.A0 + 8));
                c.A2 = 0x1F80 << 16;
                c.A2 = memory.ReadU32((uint)((int)c.A2 + 52));
                c.A0 = (uint)((int)c.A0 + 160);
                c.RA = 2147848068;
                func_800A4E3C(c, m);
                c.T8 = 0x1F80 << 16;
                // The 0x1F800034 pointer passed as A2 just above is read again; its first five
                // words replace control registers 0–4 and stay in place for each record built
                // below. Its words +20, +24, +28 are overwritten per record and fed to registers
                // 5–7.
                c.T8 = memory.ReadU32((uint)((int)c.T8 + 52));
                c.T4 = memory.ReadU32((uint)((int)c.T8 + 0));
                c.T5 = memory.ReadU32((uint)((int)c.T8 + 4));
                Gte.WriteControl(0, c.T4, 2147848088U);
                Gte.WriteControl(1, c.T5, 2147848092U);
                c.T4 = memory.ReadU32((uint)((int)c.T8 + 8));
                c.T5 = memory.ReadU32((uint)((int)c.T8 + 12));
                c.T6 = memory.ReadU32((uint)((int)c.T8 + 16));
                Gte.WriteControl(2, c.T4, 2147848108U);
                Gte.WriteControl(3, c.T5, 2147848112U);
                Gte.WriteControl(4, c.T6, 2147848116U);
                // Second pass. S4 is reloaded with the element count and reduced by each group's
                // entry count, and A1 restarts at the element array, advancing 88 bytes per record
                // across all groups.
                c.S4 = memory.ReadU32((uint)((int)c.S3 + 12));
                c.A1 = memory.ReadU32((uint)((int)c.S3 + 40));
                if (c.S4 == 0U) {
                    // S0 = flags & 24, set on both paths. Nonzero means at least one of the two
                    // bits is set, and each builder then writes a code byte two higher into
                    // record+7.
                    c.S0 = c.S5 & 24;
                } else {
                    c.S0 = c.S5 & 24;
                    // T2 = 0x00FFFFFF and T3 = 0xFF000000. During linking they split a word into a
                    // 24-bit link part and a top byte that is kept.
                    c.T2 = 255 << 16;
                    c.T2 = c.T2 | 65535;
                    c.T3 = 255U << 24;
                    // T7 = SP+24, the stack slot that holds each record's register 7 value v for
                    // the range test.
                    c.T7 = (uint)((int)c.SP + 24);
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // Group header: T0 = entry count (u16 at +2), V1 = type (u16 at +0). S2
                        // then steps over the 4-byte header to the first entry.
                        c.T0 = memory.ReadU16((uint)((int)c.S2 + 2));
                        c.V1 = memory.ReadU16((uint)((int)c.S2 + 0));
                        c.S2 = (uint)((int)c.S2 + 4);
                        // Only types 0–7 index the jump table. A type of 8 or more still subtracts
                        // its count from S4 but builds nothing, and S2 stays just past the header,
                        // so the next header is read from that point.
                        c.V0 = (c.V1 < 8U) ? 1U : 0U;
                        if (c.V0 == 0U) {
                            // S4 drops by the group's count before the group is built. The outer
                            // loop ends only when S4 is exactly zero: counts 5 and 3 against an
                            // element count of 8 give 8 → 3 → 0 and stop after two groups.
                            c.S4 = (uint)((int)c.S4 - (int)c.T0);
                        } else {
                            c.S4 = (uint)((int)c.S4 - (int)c.T0);
                            c.V0 = 0x800CU << 16;
                            // Table base = 0x800C0000 + 23828 = 0x800C5D14; entry = base + type*4,
                            // so type 3 reads 0x800C5D20. The word found there selects one of the
                            // cases below.
                            c.V0 = (uint)((int)c.V0 + 23828);
                            c.V1 = c.V1 << 2;
                            c.V1 = (uint)((int)c.V1 + (int)c.V0);
                            // V0 = the table word for this type; it is used only to pick the case.
                            c.V0 = memory.ReadU32((uint)((int)c.V1 + 0));
                            uint dispatchIndex = c.V0;
                            // Each case runs its body T0 times with the same pre-decrement loop as
                            // the first pass, so a group count of 0 builds nothing. Each pass
                            // writes a record at S1, runs Gte on one 88-byte element, and links
                            // the record if its value is in range.
                            switch (dispatchIndex) {
                                // Three-point kind with 12-byte entries and 20-byte records.
                                // Layout: +0 link word, +3 byte 4, +4 entry word +8 with top byte
                                // 32 or 34, +8, +12, +16 the three Gte results.
                                case 0x80059010:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // A2 = S1+16 follows the record's last word and A3 = A1+16
                                        // the element's third point; A1 and A3 both step 88 per
                                        // record, so A3 stays A1+16.
                                        c.A2 = (uint)((int)c.S1 + 16);
                                        c.A3 = (uint)((int)c.A1 + 16);
                                        // Inner loop: one entry, one element and at most one
                                        // linked record per pass.
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            // V1 = block pointer at 0x1F800034, re-read on each
                                            // pass.
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            // Element words +40, +44, +48 (A3+24..+32) are copied
                                            // to +20, +24, +28 of that block and loaded from there
                                            // into control registers 5–7, giving each element its
                                            // own values for them.
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            // T8 aliases the same block, so control registers 5–7
                                            // receive exactly the words just copied.
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147848280U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147848288U);
                                            Gte.WriteControl(7, c.T6, 2147848292U);
                                            // Data registers 0–5 take element words +0 to +20 in
                                            // pairs (+0,+4), (+8,+12), (+16,+20), one pair per
                                            // point for Rtpt.
                                            c.V0 = (uint)((int)c.A1 + 8);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.A3 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            Gte.Write(5, regValue5);
                                            // Rtpt works on the three points loaded above. Its
                                            // results are read from registers 12–14 after Avsz3
                                            // further down, with no Gte write in between.
                                            Gte.Rtpt(12, false);
                                            // V1 = entry word +8; S2 already points past the group
                                            // header, so on the first pass this is the first
                                            // entry's +8.
                                            c.V1 = memory.ReadU32((uint)((int)c.S2 + 8));
                                            c.V0 = 4;
                                            // record+3 = 4, which is the 20-byte record size in
                                            // 4-byte words minus one; each kind below keeps the
                                            // same relation between this byte and its record size.
                                            memory.WriteU8((uint)((int)c.A2 + -13), (byte)c.V0);
                                            c.V0 = 32;
                                            memory.WriteU32((uint)((int)c.A2 + -12), c.V1);
                                            // 32 is written to record+7 first and replaced by 34
                                            // when S0 is nonzero. Record+7 is the top byte of the
                                            // word just stored at record+4, so that word's own top
                                            // byte never survives.
                                            if (c.S0 == 0U) {
                                                memory.WriteU8((uint)((int)c.A2 + -9), (byte)c.V0);
                                            } else {
                                                memory.WriteU8((uint)((int)c.A2 + -9), (byte)c.V0);
                                                c.V0 = 34;
                                                memory.WriteU8((uint)((int)c.A2 + -9), (byte)c.V0);
                                            }
                                            // The element pointers move to the next 88-byte
                                            // element here; nothing later in this pass reads them.
                                            c.A3 = (uint)((int)c.A3 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            // Avsz3's result from register 7 is parked at SP+24
                                            // for the range test below.
                                            Gte.Avsz3();
                                            uint regValue13 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue13);
                                            // Results from registers 12, 13 and 14 go to record
                                            // +8, +12 and +16 (A2 = S1+16).
                                            c.V0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 12);
                                            uint regValue14 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue14);
                                            uint regValue15 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue15);
                                            uint regValue16 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.A2 + 0), regValue16);
                                            // v is read back from SP+24 as a signed word.
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            // Range test on v: v < 3 or v >= the u16 limit at
                                            // 0x1F80008E leaves the record unlinked. With a limit
                                            // of 512, v = 2 and v = 600 are dropped, v = 100 is
                                            // linked into slot 100.
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                // The upper bound is a u16 at 0x1F80008E, re-read
                                                // for each record.
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                // Unlinked path: S1 and A2 do not move, so the next
                                                // record of any kind is written over this one.
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    // A2 steps 20 bytes only here, so it stays S1+16
                                                    // when S1 also steps 20 below.
                                                    c.A2 = (uint)((int)c.A2 + 20);
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    // Slot address = table base read from 0x1F80009C +
                                                    // v*4; v = 100 gives base + 400. The base is re-read
                                                    // for each linked record.
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    // Linking. The record's first word keeps its top
                                                    // byte (the byte written at +3) and takes the slot's
                                                    // low 24 bits, so the record points where the slot
                                                    // pointed; the slot keeps its own top byte and takes
                                                    // the record's low 24 bits. A newer record in the
                                                    // same slot thus comes ahead of older ones.
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    // V1 captures the record address before S1 advances,
                                                    // so the slot gets this record and not the next free
                                                    // position.
                                                    c.V1 = c.S1 & c.T2;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    // S1 advances by the record size, 20 here, so only
                                                    // linked records consume space.
                                                    c.S1 = (uint)((int)c.S1 + 20);
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                }
                                            }
                                            // Entries are 12 bytes here; S2 steps over one per
                                            // pass whether or not the record was linked.
                                            c.S2 = (uint)((int)c.S2 + 12);
                                            // Same loop control on T0 as the first pass: stop at
                                            // zero, else decrement.
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Three-point kind with 24-byte entries and 32-byte records: +3
                                // byte 7, +4 entry word +20 with top byte 36 or 38, results at +8,
                                // +16, +24. A linked record also gets entry words +8 and +12 at
                                // +12 and +20 and entry u16 +16 at +28.
                                case 0x80059168:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // T1 = S2+16 and A2 = S1+28 are fixed offsets into entry
                                        // and record; T1-8, T1-4, T1 and T1+4 reach entry +8, +12,
                                        // +16 and +20, and A2-25 through A2 reach record +3
                                        // through +28.
                                        c.T1 = (uint)((int)c.S2 + 16);
                                        c.A2 = (uint)((int)c.S1 + 28);
                                        c.A3 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147848628U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147848636U);
                                            Gte.WriteControl(7, c.T6, 2147848640U);
                                            c.V0 = (uint)((int)c.A1 + 8);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.A3 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // V1 = entry word +20 (T1+4) goes to record+4;
                                            // record+3 = 7, and record+7 is then set to 36, or 38
                                            // when S0 is nonzero.
                                            c.V1 = memory.ReadU32((uint)((int)c.T1 + 4));
                                            c.V0 = 7;
                                            memory.WriteU8((uint)((int)c.A2 + -25), (byte)c.V0);
                                            c.V0 = 36;
                                            memory.WriteU32((uint)((int)c.A2 + -24), c.V1);
                                            if (c.S0 == 0U) {
                                                memory.WriteU8((uint)((int)c.A2 + -21), (byte)c.V0);
                                            } else {
                                                memory.WriteU8((uint)((int)c.A2 + -21), (byte)c.V0);
                                                c.V0 = 38;
                                                memory.WriteU8((uint)((int)c.A2 + -21), (byte)c.V0);
                                            }
                                            c.A3 = (uint)((int)c.A3 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            Gte.Avsz3();
                                            uint regValue13 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue13);
                                            // Results from registers 12, 13, 14 go to record +8,
                                            // +16, +24, leaving +12, +20 and +28 for the entry
                                            // data copied on link.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 16);
                                            c.V0 = (uint)((int)c.S1 + 24);
                                            uint regValue14 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue14);
                                            uint regValue15 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue15);
                                            uint regValue16 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue16);
                                            // Same range test as in each kind: v must satisfy 3 <=
                                            // v < the u16 at 0x1F80008E for the record to be
                                            // linked.
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V1 = c.S1 & c.T2;
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                    // Entry +8 → record +12, entry +12 → record +20, u16
                                                    // entry +16 → record +28. These copies run only on
                                                    // the link path, since an unlinked record is
                                                    // overwritten by the next one.
                                                    c.V0 = memory.ReadU32((uint)((int)c.T1 + -8));
                                                    memory.WriteU32((uint)((int)c.A2 + -16), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.T1 + -4));
                                                    memory.WriteU32((uint)((int)c.A2 + -8), c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.T1 + 0));
                                                    // S1 and A2 both move 32, keeping A2 = S1+28 for the
                                                    // next record.
                                                    c.S1 = (uint)((int)c.S1 + 32);
                                                    memory.WriteU16((uint)((int)c.A2 + 0), (ushort)c.V0);
                                                    c.A2 = (uint)((int)c.A2 + 32);
                                                }
                                            }
                                            // Entry stride 24: T1 and S2 move together, so T1
                                            // stays S2+16.
                                            c.T1 = (uint)((int)c.T1 + 24);
                                            c.S2 = (uint)((int)c.S2 + 24);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Three-point kind with 16-byte entries and 28-byte records. The
                                // entry's word +12 goes to record +4, +12 and +20, between the
                                // three results at +8, +16, +24; record+3 = 6 and record+7 = 48 or
                                // 50.
                                case 0x800592EC:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // T1 = S2+12 points at the entry's one used word; A2 =
                                        // S1+24 at the record's last word.
                                        c.T1 = (uint)((int)c.S2 + 12);
                                        c.A2 = (uint)((int)c.S1 + 24);
                                        c.A3 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147849016U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147849024U);
                                            Gte.WriteControl(7, c.T6, 2147849028U);
                                            c.V0 = (uint)((int)c.A1 + 8);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.A3 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // The entry word is fetched three times and written to
                                            // record +4, +12 and, after the flag test, +20; each
                                            // copy is the full word, and only the one at +4 has
                                            // its top byte replaced.
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            memory.WriteU32((uint)((int)c.A2 + -20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            memory.WriteU32((uint)((int)c.A2 + -12), c.V0);
                                            c.V1 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            c.V0 = 6;
                                            // record+3 = 6 (28 bytes = 7 words, minus one);
                                            // record+7 = 48, raised to 50 when S0 is nonzero.
                                            memory.WriteU8((uint)((int)c.A2 + -21), (byte)c.V0);
                                            c.V0 = 48;
                                            memory.WriteU8((uint)((int)c.A2 + -17), (byte)c.V0);
                                            if (c.S0 == 0U) {
                                                memory.WriteU32((uint)((int)c.A2 + -4), c.V1);
                                            } else {
                                                memory.WriteU32((uint)((int)c.A2 + -4), c.V1);
                                                c.V0 = 50;
                                                memory.WriteU8((uint)((int)c.A2 + -17), (byte)c.V0);
                                            }
                                            c.A3 = (uint)((int)c.A3 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            Gte.Avsz3();
                                            uint regValue13 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue13);
                                            // Results from registers 12 and 13 go to record +8 and
                                            // +16; register 14 goes to +24 through A2.
                                            c.V0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 16);
                                            uint regValue14 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue14);
                                            uint regValue15 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue15);
                                            uint regValue16 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.A2 + 0), regValue16);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    // A2 and S1 move 28 on link, keeping A2 = S1+24.
                                                    c.A2 = (uint)((int)c.A2 + 28);
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    c.V1 = c.S1 & c.T2;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 28);
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                }
                                            }
                                            // Entries are 16 bytes; T1 keeps pace with S2.
                                            c.T1 = (uint)((int)c.T1 + 16);
                                            c.S2 = (uint)((int)c.S2 + 16);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Three-point kind with 28-byte entries and 40-byte records:
                                // results at +8, +20, +32, entry word +24 at +4, +16 and +28,
                                // record+3 = 9, record+7 = 52 or 54. Linking also copies entry
                                // +12, +16 and u16 +20 to record +12, +24, +36.
                                case 0x80059464:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // Roles swap here: A3 = S2+20 indexes the entry and T1 =
                                        // A1+16 the element's third point; A2 = S1+36 is the
                                        // record's last halfword.
                                        c.A3 = (uint)((int)c.S2 + 20);
                                        c.A2 = (uint)((int)c.S1 + 36);
                                        c.T1 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147849392U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147849400U);
                                            Gte.WriteControl(7, c.T6, 2147849404U);
                                            c.V0 = (uint)((int)c.A1 + 8);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.T1 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // Entry word +24 (A3+4) goes to record +4 and +16 now
                                            // and to +28 after the flag test.
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            memory.WriteU32((uint)((int)c.A2 + -32), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            memory.WriteU32((uint)((int)c.A2 + -20), c.V0);
                                            c.V1 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            c.V0 = 9;
                                            memory.WriteU8((uint)((int)c.A2 + -33), (byte)c.V0);
                                            c.V0 = 52;
                                            memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                            if (c.S0 == 0U) {
                                                memory.WriteU32((uint)((int)c.A2 + -8), c.V1);
                                            } else {
                                                memory.WriteU32((uint)((int)c.A2 + -8), c.V1);
                                                c.V0 = 54;
                                                memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                            }
                                            c.T1 = (uint)((int)c.T1 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            Gte.Avsz3();
                                            uint regValue13 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue13);
                                            // Register 12 → record +8, 13 → +20, 14 → +32.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 20);
                                            c.V0 = (uint)((int)c.S1 + 32);
                                            uint regValue14 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue14);
                                            uint regValue15 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue15);
                                            uint regValue16 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue16);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V1 = c.S1 & c.T2;
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                    // Linked-only copies: entry +12 (A3-8) → record +12,
                                                    // entry +16 (A3-4) → record +24, u16 entry +20 (A3)
                                                    // → record +36. Then S1 and A2 step 40.
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -8));
                                                    memory.WriteU32((uint)((int)c.A2 + -24), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -4));
                                                    memory.WriteU32((uint)((int)c.A2 + -12), c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.A3 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 40);
                                                    memory.WriteU16((uint)((int)c.A2 + 0), (ushort)c.V0);
                                                    c.A2 = (uint)((int)c.A2 + 40);
                                                }
                                            }
                                            // Entries are 28 bytes: A3 and S2 step together.
                                            c.A3 = (uint)((int)c.A3 + 28);
                                            c.S2 = (uint)((int)c.S2 + 28);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Four-point kind with 16-byte entries and 24-byte records:
                                // record+3 = 5, +4 entry word +12 with top byte 40 or 42, four Gte
                                // results at +8, +12, +16, +20.
                                case 0x80059600:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        c.A2 = (uint)((int)c.S1 + 20);
                                        c.A3 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147849800U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147849808U);
                                            Gte.WriteControl(7, c.T6, 2147849812U);
                                            // For four-point kinds the Rtpt points are element
                                            // (+0,+4), (+8,+12) and (+24,+28); the pair at
                                            // (+16,+20) is loaded after Rtpt and handled by Rtps.
                                            c.V1 = (uint)((int)c.A1 + 8);
                                            c.V0 = (uint)((int)c.A1 + 24);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V1 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V1 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // V1 = entry word +12 (S2+12) → record+4; record+3 =
                                            // 5; record+7 = 40, then 42 when S0 is nonzero.
                                            c.V1 = memory.ReadU32((uint)((int)c.S2 + 12));
                                            c.V0 = 5;
                                            memory.WriteU8((uint)((int)c.A2 + -17), (byte)c.V0);
                                            c.V0 = 40;
                                            memory.WriteU32((uint)((int)c.A2 + -16), c.V1);
                                            if (c.S0 == 0U) {
                                                memory.WriteU8((uint)((int)c.A2 + -13), (byte)c.V0);
                                            } else {
                                                memory.WriteU8((uint)((int)c.A2 + -13), (byte)c.V0);
                                                c.V0 = 42;
                                                memory.WriteU8((uint)((int)c.A2 + -13), (byte)c.V0);
                                            }
                                            // The three Rtpt results are saved to record +8, +12,
                                            // +16 before Rtps runs, because register 14 is read
                                            // again afterwards to get the fourth point's result.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 12);
                                            c.V0 = (uint)((int)c.S1 + 16);
                                            uint regValue15 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue15);
                                            uint regValue16 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue16);
                                            uint regValue17 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue17);
                                            // A3 = A1+16, so data registers 0 and 1 get element
                                            // words +16 and +20 for Rtps.
                                            uint regValue6 = memory.ReadU32((uint)((int)c.A3 + 0));
                                            Gte.Write(0, regValue6);
                                            uint regValue7 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            Gte.Write(1, regValue7);
                                            Gte.Rtps(12, false);
                                            c.A3 = (uint)((int)c.A3 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            // Avsz4 follows Rtps; its register 7 result goes to
                                            // SP+24 for the range test, and register 14, now the
                                            // Rtps result, goes to record +20.
                                            Gte.Avsz4();
                                            uint regValue19 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue19);
                                            uint regValue20 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.A2 + 0), regValue20);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    // A2 steps 24 with S1 on link, keeping A2 = S1+20.
                                                    c.A2 = (uint)((int)c.A2 + 24);
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    c.V1 = c.S1 & c.T2;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 24);
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                }
                                            }
                                            // Entries are 16 bytes; only entry +12 is read, so S2
                                            // alone tracks the entry.
                                            c.S2 = (uint)((int)c.S2 + 16);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Four-point kind with 28-byte entries and 40-byte records:
                                // results at +8, +16, +24, +32; entry word +24 at +4 with top byte
                                // 44 or 46; record+3 = 9. Linking also copies entry +12, +16 and
                                // u16s +20, +22 to record +12, +20, +28, +36.
                                case 0x80059778:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // A3 = S2+22 points at the entry's last halfword; A3+2
                                        // reaches word +24 and A3-10, -6, -2 reach +12, +16, +20.
                                        // A2 = S1+36, T1 = A1+16.
                                        c.A3 = (uint)((int)c.S2 + 22);
                                        c.A2 = (uint)((int)c.S1 + 36);
                                        c.T1 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147850180U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147850188U);
                                            Gte.WriteControl(7, c.T6, 2147850192U);
                                            c.V1 = (uint)((int)c.A1 + 8);
                                            c.V0 = (uint)((int)c.A1 + 24);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V1 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V1 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // V1 = entry word +24 → record+4; record+3 = 9;
                                            // record+7 = 44, then 46 when S0 is nonzero.
                                            c.V1 = memory.ReadU32((uint)((int)c.A3 + 2));
                                            c.V0 = 9;
                                            memory.WriteU8((uint)((int)c.A2 + -33), (byte)c.V0);
                                            c.V0 = 44;
                                            memory.WriteU32((uint)((int)c.A2 + -32), c.V1);
                                            if (c.S0 == 0U) {
                                                memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                            } else {
                                                memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                                c.V0 = 46;
                                                memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                            }
                                            // Rtpt results: register 12 → +8, 13 → +16, 14 → +24,
                                            // all saved before Rtps and the later read of register
                                            // 14.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 16);
                                            c.V0 = (uint)((int)c.S1 + 24);
                                            uint regValue12 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue12);
                                            uint regValue13 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue13);
                                            uint regValue14 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue14);
                                            // Fourth point: element words +16 and +20 through T1.
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            Gte.Write(0, c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 4));
                                            Gte.Write(1, c.V0);
                                            Gte.Rtps(12, false);
                                            c.T1 = (uint)((int)c.T1 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            // Avsz4's value goes to SP+24, and the Rtps result in
                                            // register 14 to record +32.
                                            Gte.Avsz4();
                                            uint regValue18 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue18);
                                            c.V0 = (uint)((int)c.S1 + 32);
                                            uint regValue19 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue19);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V1 = c.S1 & c.T2;
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                    // Linked-only copies: entry +12 → record +12, +16 →
                                                    // +20, u16 +20 → +28, u16 +22 → +36; then S1 and A2
                                                    // step 40.
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -10));
                                                    memory.WriteU32((uint)((int)c.A2 + -24), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -6));
                                                    memory.WriteU32((uint)((int)c.A2 + -16), c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.A3 + -2));
                                                    memory.WriteU16((uint)((int)c.A2 + -8), (ushort)c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.A3 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 40);
                                                    memory.WriteU16((uint)((int)c.A2 + 0), (ushort)c.V0);
                                                    c.A2 = (uint)((int)c.A2 + 40);
                                                }
                                            }
                                            // Entries are 28 bytes; A3 keeps pace with S2.
                                            c.A3 = (uint)((int)c.A3 + 28);
                                            c.S2 = (uint)((int)c.S2 + 28);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Four-point kind with 20-byte entries and 36-byte records: entry
                                // word +16 goes to record +4, +12, +20, +28 between the four
                                // results at +8, +16, +24, +32; record+3 = 8; record+7 = 56 or 58.
                                case 0x80059928:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // T1 = S2+16 is the entry word; A2 = S1+32 the record's
                                        // last word; A3 = A1+16.
                                        c.T1 = (uint)((int)c.S2 + 16);
                                        c.A2 = (uint)((int)c.S1 + 32);
                                        c.A3 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147850612U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147850620U);
                                            Gte.WriteControl(7, c.T6, 2147850624U);
                                            c.V1 = (uint)((int)c.A1 + 8);
                                            c.V0 = (uint)((int)c.A1 + 24);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V1 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V1 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            // Four copies of entry word +16, three here and one
                                            // after the flag test; only the copy at +4 has its top
                                            // byte overwritten, with 56, or 58 when S0 is nonzero.
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            memory.WriteU32((uint)((int)c.A2 + -28), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            memory.WriteU32((uint)((int)c.A2 + -20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            memory.WriteU32((uint)((int)c.A2 + -12), c.V0);
                                            c.V1 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            c.V0 = 8;
                                            memory.WriteU8((uint)((int)c.A2 + -29), (byte)c.V0);
                                            c.V0 = 56;
                                            memory.WriteU8((uint)((int)c.A2 + -25), (byte)c.V0);
                                            if (c.S0 == 0U) {
                                                memory.WriteU32((uint)((int)c.A2 + -4), c.V1);
                                            } else {
                                                memory.WriteU32((uint)((int)c.A2 + -4), c.V1);
                                                c.V0 = 58;
                                                memory.WriteU8((uint)((int)c.A2 + -25), (byte)c.V0);
                                            }
                                            // Rtpt results go to record +8, +16, +24 before Rtps.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 16);
                                            c.V0 = (uint)((int)c.S1 + 24);
                                            uint regValue15 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue15);
                                            uint regValue16 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue16);
                                            uint regValue17 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue17);
                                            // Element words +16 and +20 feed Rtps for the fourth
                                            // point.
                                            uint regValue6 = memory.ReadU32((uint)((int)c.A3 + 0));
                                            Gte.Write(0, regValue6);
                                            uint regValue7 = memory.ReadU32((uint)((int)c.A3 + 4));
                                            Gte.Write(1, regValue7);
                                            Gte.Rtps(12, false);
                                            c.A3 = (uint)((int)c.A3 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            Gte.Avsz4();
                                            uint regValue19 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue19);
                                            uint regValue20 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.A2 + 0), regValue20);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    // A2 and S1 step 36 on link, keeping A2 = S1+32.
                                                    c.A2 = (uint)((int)c.A2 + 36);
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    c.V1 = c.S1 & c.T2;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 36);
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                }
                                            }
                                            // Entries are 20 bytes; T1 keeps pace with S2.
                                            c.T1 = (uint)((int)c.T1 + 20);
                                            c.S2 = (uint)((int)c.S2 + 20);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // Four-point kind with 36-byte entries and 52-byte records:
                                // results at +8, +20, +32, +44; entry word +32 at +4, +16, +28,
                                // +40; record+3 = 12; record+7 = 60 or 62. Linking also copies
                                // entry +16, +20 and u16s +24, +26 to record +12, +24, +36, +48.
                                case 0x80059ACC:
                                {
                                    c.V0 = c.T0;
                                    if (c.V0 == 0U) {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    } else {
                                        c.T0 = (uint)((int)c.T0 - 1);
                                        // A3 = S2+26, so A3+6 reaches entry word +32 and A3-10,
                                        // -6, -2 reach +16, +20, +24; A2 = S1+48 is the record's
                                        // last halfword.
                                        c.A3 = (uint)((int)c.S2 + 26);
                                        c.A2 = (uint)((int)c.S1 + 48);
                                        c.T1 = (uint)((int)c.A1 + 16);
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V1 = 0x1F80 << 16;
                                            c.V1 = memory.ReadU32((uint)((int)c.V1 + 52));
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 24));
                                            memory.WriteU32((uint)((int)c.V1 + 20), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 28));
                                            memory.WriteU32((uint)((int)c.V1 + 24), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 32));
                                            c.T8 = c.V1;
                                            memory.WriteU32((uint)((int)c.V1 + 28), c.V0);
                                            c.T4 = memory.ReadU32((uint)((int)c.T8 + 20));
                                            c.T5 = memory.ReadU32((uint)((int)c.T8 + 24));
                                            Gte.WriteControl(5, c.T4, 2147851032U);
                                            c.T6 = memory.ReadU32((uint)((int)c.T8 + 28));
                                            Gte.WriteControl(6, c.T5, 2147851040U);
                                            Gte.WriteControl(7, c.T6, 2147851044U);
                                            c.V1 = (uint)((int)c.A1 + 8);
                                            c.V0 = (uint)((int)c.A1 + 24);
                                            uint regValue0 = memory.ReadU32((uint)((int)c.A1 + 0));
                                            Gte.Write(0, regValue0);
                                            uint regValue1 = memory.ReadU32((uint)((int)c.A1 + 4));
                                            Gte.Write(1, regValue1);
                                            uint regValue2 = memory.ReadU32((uint)((int)c.V1 + 0));
                                            Gte.Write(2, regValue2);
                                            uint regValue3 = memory.ReadU32((uint)((int)c.V1 + 4));
                                            Gte.Write(3, regValue3);
                                            uint regValue4 = memory.ReadU32((uint)((int)c.V0 + 0));
                                            Gte.Write(4, regValue4);
                                            uint regValue5 = memory.ReadU32((uint)((int)c.V0 + 4));
                                            Gte.Write(5, regValue5);
                                            Gte.Rtpt(12, false);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 6));
                                            memory.WriteU32((uint)((int)c.A2 + -44), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 6));
                                            memory.WriteU32((uint)((int)c.A2 + -32), c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.A3 + 6));
                                            memory.WriteU32((uint)((int)c.A2 + -20), c.V0);
                                            c.V1 = memory.ReadU32((uint)((int)c.A3 + 6));
                                            // record+3 = 12, matching 52 bytes = 13 words minus
                                            // one; record+7 = 60, then 62 when S0 is nonzero.
                                            c.V0 = 12;
                                            memory.WriteU8((uint)((int)c.A2 + -45), (byte)c.V0);
                                            c.V0 = 60;
                                            memory.WriteU8((uint)((int)c.A2 + -41), (byte)c.V0);
                                            if (c.S0 == 0U) {
                                                memory.WriteU32((uint)((int)c.A2 + -8), c.V1);
                                            } else {
                                                memory.WriteU32((uint)((int)c.A2 + -8), c.V1);
                                                c.V0 = 62;
                                                memory.WriteU8((uint)((int)c.A2 + -41), (byte)c.V0);
                                            }
                                            // Rtpt results: register 12 → +8, 13 → +20, 14 → +32.
                                            c.A0 = (uint)((int)c.S1 + 8);
                                            c.V1 = (uint)((int)c.S1 + 20);
                                            c.V0 = (uint)((int)c.S1 + 32);
                                            uint regValue15 = Gte.Read(12);
                                            memory.WriteU32((uint)((int)c.A0 + 0), regValue15);
                                            uint regValue16 = Gte.Read(13);
                                            memory.WriteU32((uint)((int)c.V1 + 0), regValue16);
                                            uint regValue17 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue17);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 0));
                                            Gte.Write(0, c.V0);
                                            c.V0 = memory.ReadU32((uint)((int)c.T1 + 4));
                                            Gte.Write(1, c.V0);
                                            Gte.Rtps(12, false);
                                            c.T1 = (uint)((int)c.T1 + 88);
                                            c.A1 = (uint)((int)c.A1 + 88);
                                            Gte.Avsz4();
                                            uint regValue18 = Gte.Read(7);
                                            memory.WriteU32((uint)((int)c.T7 + 0), regValue18);
                                            // The Rtps result from register 14 goes to record +44,
                                            // after Avsz4's value is stored at SP+24.
                                            c.V0 = (uint)((int)c.S1 + 44);
                                            uint regValue19 = Gte.Read(14);
                                            memory.WriteU32((uint)((int)c.V0 + 0), regValue19);
                                            c.A0 = memory.ReadU32((uint)((int)c.SP + 24));
                                            c.V0 = ((int)c.A0 < 3) ? 1U : 0U;
                                            if (c.V0 == 0U) {
                                                c.V0 = 0x1F80 << 16;
                                                c.V0 = memory.ReadU16((uint)((int)c.V0 + 142));
                                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1U : 0U;
                                                if (c.V0 == 0U) {
                                                    c.A0 = c.A0 << 2;
                                                } else {
                                                    c.A0 = c.A0 << 2;
                                                    c.V0 = 0x1F80 << 16;
                                                    c.V0 = memory.ReadU32((uint)((int)c.V0 + 156));
                                                    c.A0 = (uint)((int)c.A0 + (int)c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.S1 + 0));
                                                    c.V1 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V1 = c.V1 & c.T2;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.S1 + 0), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A0 + 0));
                                                    c.V1 = c.S1 & c.T2;
                                                    c.V0 = c.V0 & c.T3;
                                                    c.V0 = c.V0 | c.V1;
                                                    memory.WriteU32((uint)((int)c.A0 + 0), c.V0);
                                                    // Linked-only copies into record +12, +24, +36, +48;
                                                    // S1 and A2 then step 52.
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -10));
                                                    memory.WriteU32((uint)((int)c.A2 + -36), c.V0);
                                                    c.V0 = memory.ReadU32((uint)((int)c.A3 + -6));
                                                    memory.WriteU32((uint)((int)c.A2 + -24), c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.A3 + -2));
                                                    memory.WriteU16((uint)((int)c.A2 + -12), (ushort)c.V0);
                                                    c.V0 = memory.ReadU16((uint)((int)c.A3 + 0));
                                                    c.S1 = (uint)((int)c.S1 + 52);
                                                    memory.WriteU16((uint)((int)c.A2 + 0), (ushort)c.V0);
                                                    c.A2 = (uint)((int)c.A2 + 52);
                                                }
                                            }
                                            // Entries are 36 bytes; A3 keeps pace with S2.
                                            c.A3 = (uint)((int)c.A3 + 36);
                                            c.S2 = (uint)((int)c.S2 + 36);
                                            c.V0 = c.T0;
                                            if (c.V0 == 0U) {
                                                break;
                                            }
                                            c.T0 = (uint)((int)c.T0 - 1);
                                        }
                                        c.T0 = (uint)((int)c.T0 - 1);
                                    }
                                    break;
                                }
                                // A table value that matches no case is passed to Dispatcher.Call
                                // as the target, and the method returns directly after it: the
                                // cursor write-back and the register restore below are not reached
                                // on this path.
                                default: {
                                    Dispatcher.Call(c, m, c.V0);
                                } return;
                            }
                        }
                    } while (c.S4 != 0U);
                }
                // Stores S1 back to 0x1F800010 so a later call continues after the last linked
                // record. This runs on each path that passed the +16 gate except the
                // Dispatcher.Call exit; if no record was linked the stored value equals the old
                // cursor.
                c.At = 0x1F80 << 16;
                memory.WriteU32((uint)((int)c.At + 16), c.S1);
            }
        }
        // Reloads RA and S0–S5 from the slots filled on entry and then releases the 64-byte frame.
        c.RA = memory.ReadU32((uint)((int)c.SP + 56));
        c.S5 = memory.ReadU32((uint)((int)c.SP + 52));
        c.S4 = memory.ReadU32((uint)((int)c.SP + 48));
        c.S3 = memory.ReadU32((uint)((int)c.SP + 44));
        c.S2 = memory.ReadU32((uint)((int)c.SP + 40));
        c.S1 = memory.ReadU32((uint)((int)c.SP + 36));
        c.S0 = memory.ReadU32((uint)((int)c.SP + 32));
        c.SP = (uint)((int)c.SP + 64);
    }
}
