/*
 * Keeps a list of nodes that hangs off the owner object at GP+1120; each node holds four screen
 * points and two 36-byte draw records, and the scratchpad word at 0x1F800004 picks which record is
 * current. func_8002ABF0 runs the per-update logic: it copies the list at owner +64 onto a 64-slot
 * stack at 0x8007E0BC and visits the entries last-first, refreshing colours through func_8002AFD8.
 * During that walk it may call func_8002A674 and push nonzero results so they are visited in the
 * same pass. func_8002AEC4 sets up one node's record headers and its points at 128–142, then its
 * colours. func_8002A924 projects a fixed vector with the GTE, adds the result to every node's
 * points in the current record, and links those records and the owner's own record into a table of
 * list heads. The owner's word at 56 is shared: func_8002ABF0 uses it as a phase countdown and
 * func_8002AFD8 uses it as a colour scale.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes in A0 a record whose words 0–16 are a GTE rotation matrix and whose halfwords at
        /// 20, 24 and 28 are subtracted from the owner's halfwords at 132–136. It overwrites GTE
        /// control registers 0–7 and data registers 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A924(CpuContext c, IMemory m)
        {
            PSMemory ___ps = (PSMemory)m;

    // The 40-byte frame holds the three difference halfwords at +16..+20, the projected X and Y at
    // +24 and +26, and the saved S0 and RA at +32 and +36.
    c.SP = c.SP - 40;

    ___ps.WriteU32(c.SP + 32, c.S0);
    // S0 stays the owner for the whole call; its list head at 64 and its own record at 68 are used
    // after the GTE work.
    c.S0 = ___ps.ReadU32(c.GP + 1120);
    ___ps.WriteU32(c.SP + 36, c.RA);
    c.V1 = ___ps.ReadU16(c.A0 + 20);
    c.V0 = ___ps.ReadU16(c.S0 + 132);
    // Each difference is stored truncated to 16 bits, so 100 − 300 is written as 0xFF38 (−200).
    c.V0 = c.V0 - c.V1;
    ___ps.WriteU16(c.SP + 16, (ushort)(c.V0 & 0xFFFF));
    c.V0 = ___ps.ReadU16(c.S0 + 134);
    c.V1 = ___ps.ReadU16(c.A0 + 24);
    c.V0 = c.V0 - c.V1;
    ___ps.WriteU16(c.SP + 18, (ushort)(c.V0 & 0xFFFF));
    c.V0 = ___ps.ReadU16(c.S0 + 136);
    c.V1 = ___ps.ReadU16(c.A0 + 28);
    c.V0 = c.V0 - c.V1;
    ___ps.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
    // Words 0–16 of the record fill GTE control registers 0–4, the rotation matrix applied by the
    // projection below.
    c.T4 = ___ps.ReadU32(c.A0 + 0);
    c.T5 = ___ps.ReadU32(c.A0 + 4);
    Gte.WriteControl(0, c.T4, 0x8002A978);
    Gte.WriteControl(1, c.T5, 0x8002A97C);
    c.T4 = ___ps.ReadU32(c.A0 + 8);
    c.T5 = ___ps.ReadU32(c.A0 + 12);
    c.T6 = ___ps.ReadU32(c.A0 + 16);
    Gte.WriteControl(2, c.T4, 0x8002A98C);
    Gte.WriteControl(3, c.T5, 0x8002A990);
    Gte.WriteControl(4, c.T6, 0x8002A994);
    // The call gets A0 = the difference vector on the stack and A1 = the word at scratchpad +52
    // plus 20. The words at that same address +20..+28 are then loaded into translation registers
    // 5–7 after the call returns.
    c.A1 = 0x1F800000;
    c.A1 = ___ps.ReadU32(c.A1 + 52);
    c.A0 = c.SP + 16;
    c.A1 = c.A1 + 20;
    c.RA = 0x8002A9AC;
    func_800A4E0C(c, m);
    c.T3 = 0x1F800000;
    c.T3 = ___ps.ReadU32(c.T3 + 52);
    c.T4 = ___ps.ReadU32(c.T3 + 20);
    c.T5 = ___ps.ReadU32(c.T3 + 24);
    Gte.WriteControl(5, c.T4, 0x8002A9C0);
    c.T6 = ___ps.ReadU32(c.T3 + 28);
    Gte.WriteControl(6, c.T5, 0x8002A9C8);
    Gte.WriteControl(7, c.T6, 0x8002A9CC);
    // The vector to project is fixed: the words at 0x8007D9C4 go into data registers 0 and 1.
    c.T3 = 0x80080000;
    c.T3 = c.T3 - 9788;
    c.T0 = ___ps.ReadU32(c.T3);
    Gte.Write(0, c.T0);
    c.T0 = ___ps.ReadU32(c.T3 + 4);
    Gte.Write(1, c.T0);
    // Rtps projects vector 0. Data register 14 then holds screen X in its low halfword and Y in
    // its high one, so the word store lands X at SP+24 and Y at SP+26.
    Gte.Rtps(12, false);
    c.V0 = c.SP + 24;
    ___ps.WriteU32(c.V0, Gte.Read(14));
    // These are constants for the linking step in the loop: T1 is the block whose word at 44 picks
    // the table slot, A2 and T0 are the low-24-bit and top-byte masks, and A3 is the pointer at
    // scratchpad +136 whose word at 120 is the table base.
    c.V0 = 0x80080000;
    c.T1 = c.V0 - 4672;
    c.A2 = 0x00FF0000;
    c.A2 = c.A2 | 0xFFFF;
    c.T0 = 0xFF000000;
    c.A1 = ___ps.ReadU32(c.GP + 1504);
    c.A3 = 0x1F800000;
    c.A3 = ___ps.ReadU32(c.A3 + 136);
    c.V0 = ___ps.ReadU16(c.SP + 24);
    c.V1 = ___ps.ReadU16(c.A1 + 16);
    c.A0 = 0x1F800000;
    c.A0 = ___ps.ReadU32(c.A0 + 4);
    // Shifting left 16 and then arithmetic right 17 sign-extends the halfword at +16 and halves
    // it, rounding down: 40 gives 20 and −3 gives −2. The projected X moves left by that half, and
    // Y moves by the same rule using +18.
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 17);
    c.V0 = c.V0 - c.V1;
    ___ps.WriteU16(c.SP + 24, (ushort)(c.V0 & 0xFFFF));
    // T2 = (scratchpad word at +4) × 36 + 56, the offset of the current record inside a node, so 0
    // gives 56 and 1 gives 92; func_8002AFD8 uses the same formula.
    c.V0 = c.A0 << 3;
    c.V0 = c.V0 + c.A0;
    c.V0 = c.V0 << 2;
    c.T2 = c.V0 + 56;
    c.V1 = ___ps.ReadU16(c.A1 + 18);
    c.V0 = ___ps.ReadU16(c.SP + 26);
    c.V1 = c.V1 << 16;
    c.V1 = (uint)((int)c.V1 >> 17);
    c.V0 = c.V0 - c.V1;
    ___ps.WriteU16(c.SP + 26, (ushort)(c.V0 & 0xFFFF));
    // This walks the nodes from the owner's word at 64 through each node's next pointer at +4. The
    // do-while reads the first node before testing, so the list must not be empty here.
    c.A1 = ___ps.ReadU32(c.S0 + 64);
    do {
        Interrupts.Poll(c, m);
        // Each of the node's four points at 128–142, plus the projected offset, becomes a record
        // vertex at +8, +16, +24 and +32, X halfword then Y halfword.
        c.V0 = ___ps.ReadU16(c.A1 + 128);
        c.V1 = ___ps.ReadU16(c.SP + 24);
        c.A0 = c.A1 + c.T2;
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 8, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 130);
        c.V1 = ___ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 10, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 132);
        c.V1 = ___ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 16, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 134);
        c.V1 = ___ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 18, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 136);
        c.V1 = ___ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 24, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 138);
        c.V1 = ___ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 26, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 140);
        c.V1 = ___ps.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 32, (ushort)(c.V0 & 0xFFFF));
        c.V0 = ___ps.ReadU16(c.A1 + 142);
        c.V1 = ___ps.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.V1;
        ___ps.WriteU16(c.A0 + 34, (ushort)(c.V0 & 0xFFFF));
        // Slot address = (word at T1+44) × 4 + table base − 8, two slots below that index. The
        // record's first word keeps its top byte and takes the slot's low 24 bits; then the slot
        // keeps its top byte and takes the record's 24-bit address. The record thus becomes the
        // new head of that slot's chain.
        c.V0 = ___ps.ReadU32(c.T1 + 44);
        c.V1 = ___ps.ReadU32(c.A3 + 120);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = ___ps.ReadU32(c.A0);
        c.V0 = ___ps.ReadU32(c.V0 - 8);
        c.V1 = c.V1 & c.T0;
        c.V0 = c.V0 & c.A2;
        c.V1 = c.V1 | c.V0;
        ___ps.WriteU32(c.A0 + 0, c.V1);
        c.V1 = ___ps.ReadU32(c.T1 + 44);
        c.V0 = ___ps.ReadU32(c.A3 + 120);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = ___ps.ReadU32(c.V1 - 8);
        c.A0 = c.A0 & c.A2;
        c.V0 = c.V0 & c.T0;
        c.V0 = c.V0 | c.A0;
        ___ps.WriteU32(c.V1 - 8, c.V0);
        c.A1 = ___ps.ReadU32(c.A1 + 4);
    } while (c.A1 != 0);
    // The owner's own record at owner + buffer × 32 + 68 (a 32-byte stride, unlike the 36-byte
    // node records) is linked the same way. Because it is linked after the loop, it sits ahead of
    // every node record in that slot's chain.
    c.A2 = 0x00FF0000;
    c.A2 = c.A2 | 0xFFFF;
    c.A1 = 0x80080000;
    c.A1 = c.A1 - 4672;
    c.A3 = 0xFF000000;
    c.A0 = 0x1F800000;
    c.A0 = ___ps.ReadU32(c.A0 + 4);
    c.T0 = 0x1F800000;
    c.T0 = ___ps.ReadU32(c.T0 + 136);
    c.V0 = ___ps.ReadU32(c.A1 + 44);
    c.A0 = c.A0 << 5;
    c.T1 = c.A0 + c.S0;
    c.V0 = c.V0 << 2;
    c.A0 = c.A0 + 68;
    c.V1 = ___ps.ReadU32(c.T0 + 120);
    c.A0 = c.S0 + c.A0;
    c.V0 = c.V0 + c.V1;
    c.V1 = ___ps.ReadU32(c.T1 + 68);
    c.V0 = ___ps.ReadU32(c.V0 - 8);
    c.V1 = c.V1 & c.A3;
    c.V0 = c.V0 & c.A2;
    c.V1 = c.V1 | c.V0;
    ___ps.WriteU32(c.T1 + 68, c.V1);
    c.V1 = ___ps.ReadU32(c.A1 + 44);
    c.V0 = ___ps.ReadU32(c.T0 + 120);
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = ___ps.ReadU32(c.V1 - 8);
    c.A0 = c.A0 & c.A2;
    c.V0 = c.V0 & c.A3;
    c.V0 = c.V0 | c.A0;
    ___ps.WriteU32(c.V1 - 8, c.V0);
    c.RA = ___ps.ReadU32(c.SP + 36);
    c.S0 = ___ps.ReadU32(c.SP + 32);
    c.SP = c.SP + 40;
        }
        /// <summary>
        /// Runs the owner's per-update step, driven by its flag word at 24 and counter at 56. With
        /// flag 2 set, the method only counts down, setting flag 4 at zero. Otherwise it visits the
        /// listed nodes, may add new ones, and counts toward turning flag 2 on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002ABF0(CpuContext c, IMemory m)
        {
            PSMemory ___ps = (PSMemory)m;

    c.SP = c.SP - 48;

    ___ps.WriteU32(c.SP + 24, c.S2);
    c.S2 = ___ps.ReadU32(c.GP + 1120);
    ___ps.WriteU32(c.SP + 40, c.RA);
    ___ps.WriteU32(c.SP + 36, c.S5);
    ___ps.WriteU32(c.SP + 32, c.S4);
    ___ps.WriteU32(c.SP + 28, c.S3);
    ___ps.WriteU32(c.SP + 20, c.S1);
    ___ps.WriteU32(c.SP + 16, c.S0);
    c.V1 = ___ps.ReadU32(c.S2 + 24);
    c.V0 = c.V1 & 2;
    if (c.V0 != 0) {
        c.V0 = c.V1 & 4;
        if (c.V0 == 0) {
            // The counter falls by one per call, and reaching zero sets flag 4, which stops
            // further decrements; from 2 it goes 2 → 1 → 0 and sets the flag on the second call.
            c.V0 = ___ps.ReadU32(c.S2 + 56);
            c.V0 = c.V0 - 1;
            ___ps.WriteU32(c.S2 + 56, c.V0);
            if (c.V0 == 0) {
                c.V0 = ___ps.ReadU32(c.S2 + 24);
                c.V0 = c.V0 | 4;
                ___ps.WriteU32(c.S2 + 24, c.V0);
            }
        }
    } else {
        c.V0 = c.V1 & 4;
        // Up to 64 node pointers (256 bytes) are copied onto the stack while S3 tracks the largest
        // signed word at +40. Since S3 starts at 0, the tracked value is never below 0.
        c.S3 = 0;
        c.V0 = 0x80080000;
        c.S1 = c.V0 - 8004;
        c.S0 = ___ps.ReadU32(c.S2 + 64);
        c.A0 = c.S1 + 256;
        do {
            Interrupts.Poll(c, m);
            ___ps.WriteU32(c.S1 + 0, c.S0);
            c.V1 = ___ps.ReadU32(c.S0 + 40);
            c.V0 = ((int)(c.V1) < (int)(c.S3)) ? 1u : 0u;
            c.S1 = c.S1 + 4;
            if (c.V0 != 0) c.V1 = c.S3;
            c.S0 = ___ps.ReadU32(c.S0 + 4);
            c.S3 = c.V1;
            // The copy ends at the list end or when the stack is full; S1 then points one slot
            // past the last stored entry.
            if (c.S0 == 0) break;
            c.V0 = (c.S1 < c.A0) ? 1u : 0u;
        } while (c.V0 != 0);
        // Clearing flag 8 here lets at most one node take the split path per call, because that
        // path needs flag 8 clear and sets it.
        c.V1 = 0xFFFFFFF7;
        c.V0 = ___ps.ReadU32(c.S2 + 24);
        c.A0 = ___ps.ReadU32(c.S2 + 32);
        c.V0 = c.V0 & c.V1;
        ___ps.WriteU32(c.S2 + 24, c.V0);
        // S3 becomes the countdown limit: the largest +40 value plus the owner's word at 32, so a
        // largest value of 3 and a word of 2 give 5. A zero word means no limit (0x7FFFFFFF).
        if (c.A0 != 0) {
            c.S3 = c.S3 + c.A0;
        } else {
            c.S3 = 0x7FFF0000;
            c.S3 = c.S3 | 0xFFFF;
        }
        // S1 now addresses the top entry, and entries are popped from the top. Anything pushed
        // overwrites the slot just popped, so new entries are visited next, before older entries
        // below.
        c.S1 = c.S1 - 4;
        c.V0 = 0x80080000;
        c.V1 = c.V0 - 8004;
        c.V0 = (c.S1 < c.V1) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 0x80080000;
            c.S5 = c.V0 - 4508;
            c.S4 = c.V1 + 256;
            while (true) {
                Interrupts.Poll(c, m);
                c.S0 = ___ps.ReadU32(c.S1);
                c.A0 = c.S0;
                c.RA = 0x8002ACCC;
                func_8002AFD8(c, m);
                // The word at S5+12 (0x8007EE70) is checked after recolouring. When it equals 1,
                // the node gets no visit count, countdown or children.
                c.V1 = ___ps.ReadU32(c.S5 + 12);
                c.V0 = 1;
                if (c.V1 != c.V0) {
                    // Word +36 counts visits. The countdown at +32 runs only while the node's flag
                    // 2 at +28 is clear, the owner's flag 1 is clear, and the node's +40 value is
                    // below S3.
                    c.V0 = ___ps.ReadU32(c.S0 + 36);
                    c.V1 = ___ps.ReadU32(c.S0 + 28);
                    c.V0 = c.V0 + 1;
                    c.V1 = c.V1 & 2;
                    ___ps.WriteU32(c.S0 + 36, c.V0);
                    if (c.V1 == 0) {
                        c.V0 = ___ps.ReadU32(c.S2 + 24);
                        c.V0 = c.V0 & 1;
                        if (c.V0 == 0) {
                            c.V0 = ___ps.ReadU32(c.S0 + 40);
                            c.V0 = ((int)(c.V0) < (int)(c.S3)) ? 1u : 0u;
                            if (c.V0 != 0) {
                                c.V0 = ___ps.ReadU32(c.S0 + 32);
                                c.V0 = c.V0 - 1;
                                ___ps.WriteU32(c.S0 + 32, c.V0);
                                // When the countdown reaches zero, the node sets flag 2 at +28,
                                // which keeps it out of later countdowns, and then produces
                                // children.
                                if (c.V0 == 0) {
                                    bool splitDone = false;
                                    c.V0 = ___ps.ReadU32(c.S0 + 28);
                                    c.V0 = c.V0 | 2;
                                    ___ps.WriteU32(c.S0 + 28, c.V0);
                                    c.V0 = ___ps.ReadU32(c.S2 + 60);
                                    c.A0 = c.S0;
                                    // The split path needs the owner's word at 60 to be nonzero,
                                    // owner flag 8 clear, node +40 at least 3, and the low byte
                                    // returned by func_800A43B8 above the signed word at owner
                                    // +152. It uses up one from word 60 and calls func_8002A674
                                    // with 2 and then with 1, keeping the results at +44 and +48.
                                    if (c.V0 != 0) {
                                        c.V0 = ___ps.ReadU32(c.S2 + 24);
                                        c.V0 = c.V0 & 8;
                                        if (c.V0 == 0) {
                                            c.V0 = ___ps.ReadU32(c.S0 + 40);
                                            c.V0 = ((int)(c.V0) < 3) ? 1u : 0u;
                                            if (c.V0 == 0) {
                                                c.RA = 0x8002AD80;
                                                func_800A43B8(c, m);
                                                c.V1 = ___ps.ReadU32(c.S2 + 152);
                                                c.V0 = c.V0 & 255;
                                                c.V1 = ((int)(c.V1) < (int)(c.V0)) ? 1u : 0u;
                                                c.A0 = c.S0;
                                                if (c.V1 != 0) {
                                                    c.A1 = 2;
                                                    c.V0 = ___ps.ReadU32(c.S2 + 24);
                                                    c.V1 = ___ps.ReadU32(c.S2 + 60);
                                                    c.V0 = c.V0 | 8;
                                                    c.V1 = c.V1 - 1;
                                                    ___ps.WriteU32(c.S2 + 24, c.V0);
                                                    ___ps.WriteU32(c.S2 + 60, c.V1);
                                                    c.RA = 0x8002ADB4;
                                                    func_8002A674(c, m);
                                                    c.V1 = c.V0;
                                                    ___ps.WriteU32(c.S0 + 44, c.V1);
                                                    // A nonzero result is pushed only while the stack
                                                    // has room; on a full stack the pointer is still
                                                    // kept in the node but is not visited in this call.
                                                    if (c.V1 != 0) {
                                                        c.V0 = (c.S1 < c.S4) ? 1u : 0u;
                                                        if (c.V0 != 0) {
                                                            ___ps.WriteU32(c.S1, c.V1);
                                                            c.S1 = c.S1 + 4;
                                                        }
                                                    }
                                                    c.A0 = c.S0;
                                                    c.A1 = 1;
                                                    c.RA = 0x8002ADE0;
                                                    func_8002A674(c, m);
                                                    c.V1 = c.V0;
                                                    ___ps.WriteU32(c.S0 + 48, c.V1);
                                                    splitDone = true;
                                                }
                                            }
                                        }
                                    }
                                    // The default path makes one func_8002A674 call with A1 = 0
                                    // and keeps the result at +44. The shared block below pushes
                                    // it.
                                    if (!splitDone) {
                                        c.A1 = 0;
                                        c.RA = 0x8002ADF4;
                                        func_8002A674(c, m);
                                        c.V1 = c.V0;
                                        ___ps.WriteU32(c.S0 + 44, c.V1);
                                    }
                                    // The shared push handles V1, which is the second split result
                                    // or the single default result.
                                    c.V0 = (c.S1 < c.S4) ? 1u : 0u;
                                    if (c.V1 != 0 && c.V0 != 0) {
                                        ___ps.WriteU32(c.S1, c.V1);
                                        c.S1 = c.S1 + 4;
                                    }
                                }
                            }
                        }
                    }
                }
                // This steps down one entry, and dropping below the stack base ends the pass.
                c.S1 = c.S1 - 4;
                c.V0 = 0x80080000;
                c.V0 = c.V0 - 8004;
                c.V0 = (c.S1 < c.V0) ? 1u : 0u;
                if (c.V0 != 0) break;
            }
        }
        // This is the same word as S5+12. When it is not 1, counter 56 counts down; at zero it
        // resets to 2 and sets flag 2 in the flag word and 16 in the word at +4, so the next call
        // takes the countdown branch.
        c.V0 = 0x80080000;
        c.V1 = ___ps.ReadU32(c.V0 - 4496);
        c.V0 = 1;
        if (c.V1 != c.V0) {
            c.V0 = ___ps.ReadU32(c.S2 + 56);
            c.V0 = c.V0 - 1;
            ___ps.WriteU32(c.S2 + 56, c.V0);
            if (c.V0 == 0) {
                c.V0 = 2;
                ___ps.WriteU32(c.S2 + 56, c.V0);
                c.V0 = ___ps.ReadU32(c.S2 + 24);
                c.V1 = ___ps.ReadU32(c.S2 + 4);
                c.V0 = c.V0 | 2;
                c.V1 = c.V1 | 16;
                ___ps.WriteU32(c.S2 + 24, c.V0);
                ___ps.WriteU32(c.S2 + 4, c.V1);
            }
        }
    }
    c.RA = ___ps.ReadU32(c.SP + 40);
    c.S5 = ___ps.ReadU32(c.SP + 36);
    c.S4 = ___ps.ReadU32(c.SP + 32);
    c.S3 = ___ps.ReadU32(c.SP + 28);
    c.S2 = ___ps.ReadU32(c.SP + 24);
    c.S1 = ___ps.ReadU32(c.SP + 20);
    c.S0 = ___ps.ReadU32(c.SP + 16);
    c.SP = c.SP + 48;

            return;
        }
        /// <summary>
        /// Sets up node A0: it writes two record headers, fills its four points at 128–142, and
        /// then sets its colours through func_8002AFD8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002AEC4(CpuContext c, IMemory m)
        {
            PSMemory ___ps = (PSMemory)m;

    c.SP = c.SP - 24;

    // The loop runs twice (T0 = 1, then 0), once per record at 56 and 92. A3 starts at node+63, so
    // A3−4 and A3 are bytes 3 and 7 of each record, which are set to 8 and 58.
    c.A1 = c.A0;
    c.T0 = 1;
    c.T1 = ___ps.ReadU32(c.GP + 1120);
    c.A3 = c.A1 + 63;
    ___ps.WriteU32(c.SP + 16, c.RA);
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = 8;
        ___ps.WriteU8(c.A3 - 4, (byte)c.V0);
        c.V0 = 58;
        ___ps.WriteU8(c.A3 + 0, (byte)c.V0);
        c.V1 = ___ps.ReadU32(c.T1 + 156);
        c.V0 = ___ps.ReadU32(c.A1 + 40);
        c.A0 = ___ps.ReadU32(c.A1 + 52);
        // A2 = ((word at owner+156 − node +40) × 4) / (word at owner+156), a signed, truncating
        // division; values 10 and 0 give 4, and values 8 and 6 give 1.
        c.V0 = c.V1 - c.V0;
        c.V0 = c.V0 << 2;
        if (c.V1 != 0) { if(c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF){ c.LO = 0x80000000; c.HI = 0;} else {c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);}; }
        c.A2 = c.LO;
        c.V1 = c.A0;
        // When the pointer at +52 links another node, the first two points copy that node's last
        // two points (136–142), so the two pieces join end to end. Otherwise the points are
        // (halfword +8, halfword +12) and (that X plus A2, the same Y).
        if (c.A0 != 0) {
            c.V0 = ___ps.ReadU16(c.A0 + 136);
            ___ps.WriteU16(c.A1 + 128, (ushort)(c.V0 & 0xFFFF));
            c.V0 = ___ps.ReadU16(c.V1 + 138);
            ___ps.WriteU16(c.A1 + 130, (ushort)(c.V0 & 0xFFFF));
            c.V0 = ___ps.ReadU16(c.V1 + 140);
            ___ps.WriteU16(c.A1 + 132, (ushort)(c.V0 & 0xFFFF));
            c.V0 = ___ps.ReadU16(c.V1 + 142);
            ___ps.WriteU16(c.A1 + 134, (ushort)(c.V0 & 0xFFFF));
        } else {
            c.V0 = ___ps.ReadU16(c.A1 + 8);
            c.V1 = ___ps.ReadU16(c.A1 + 12);
            ___ps.WriteU16(c.A1 + 128, (ushort)(c.V0 & 0xFFFF));
            c.V0 = c.V0 + c.A2;
            ___ps.WriteU16(c.A1 + 130, (ushort)(c.V1 & 0xFFFF));
            ___ps.WriteU16(c.A1 + 132, (ushort)(c.V0 & 0xFFFF));
            ___ps.WriteU16(c.A1 + 134, (ushort)(c.V1 & 0xFFFF));
        }
        c.V0 = ___ps.ReadU16(c.A1 + 16);
        c.V1 = ___ps.ReadU16(c.A1 + 20);
        ___ps.WriteU16(c.A1 + 136, (ushort)(c.V0 & 0xFFFF));
        ___ps.WriteU16(c.A1 + 138, (ushort)(c.V1 & 0xFFFF));
        // The third point is (halfword +16, halfword +20). The fourth is A2 to the right of it,
        // or, when A2 is 0, the third plus the second-minus-first offset: (10,5), (14,5) and
        // (30,7) give (34,7).
        if (c.A2 != 0) {
            c.V0 = c.V0 + c.A2;
            ___ps.WriteU16(c.A1 + 140, (ushort)(c.V0 & 0xFFFF));
            ___ps.WriteU16(c.A1 + 142, (ushort)(c.V1 & 0xFFFF));
        } else {
            c.V1 = ___ps.ReadU16(c.A1 + 132);
            c.A0 = ___ps.ReadU16(c.A1 + 128);
            c.V0 = ___ps.ReadU16(c.A1 + 136);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            c.V1 = ___ps.ReadU16(c.A1 + 134);
            c.A0 = ___ps.ReadU16(c.A1 + 130);
            ___ps.WriteU16(c.A1 + 140, (ushort)(c.V0 & 0xFFFF));
            c.V0 = ___ps.ReadU16(c.A1 + 138);
            c.V1 = c.V1 - c.A0;
            c.V0 = c.V0 + c.V1;
            ___ps.WriteU16(c.A1 + 142, (ushort)(c.V0 & 0xFFFF));
        }
        c.A3 = c.A3 + 36;
        c.V0 = c.T0;
        if (c.V0 == 0) break;
        c.T0 = c.T0 - 1;
    }
    c.T0 = c.T0 - 1;
    c.A0 = c.A1;
    c.RA = 0x8002AFC8;
    func_8002AFD8(c, m);
    c.RA = ___ps.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;

            return;
        }
        /// <summary>
        /// Writes the colour bytes of node A0's current record, at the same offset func_8002A924
        /// uses. Bytes 0 and 1 of each vertex colour get the owner's counter at 56 × 12. Byte 2
        /// decreases as the node's +40 value grows; the first two vertices use that value and the
        /// last two use it plus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002AFD8(CpuContext c, IMemory m)
        {
            PSMemory ___ps = (PSMemory)m;

    c.V1 = 0x1F800000;
    c.V1 = ___ps.ReadU32(c.V1 + 4);
    c.A3 = ___ps.ReadU32(c.GP + 1120);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + 56;
    c.V1 = ___ps.ReadU32(c.A3 + 56);
    c.A2 = c.A0 + c.V0;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    // The byte casts keep only the low 8 bits, so a counter of 2 writes 24.
    ___ps.WriteU8(c.A2 + 5, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 4, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 13, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 12, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 21, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 20, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 29, (byte)c.V0);
    ___ps.WriteU8(c.A2 + 28, (byte)c.V0);
    // The level is 240 − (+40 × 128) / (word at owner+156). It is then multiplied by the counter,
    // divided by 20 and clamped at 0.
    c.V0 = ___ps.ReadU32(c.A0 + 40);
    c.V1 = ___ps.ReadU32(c.A3 + 156);
    c.V0 = c.V0 << 7;
    if (c.V1 != 0) { if(c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF){ c.LO = 0x80000000; c.HI = 0;} else {c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);}; }
    c.V0 = c.LO;
    c.T1 = 240;
    c.V1 = ___ps.ReadU32(c.A3 + 56);
    c.V0 = c.T1 - c.V0;
    { long t_long = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)t_long; c.HI = (uint)(t_long >> 32); };
    c.V1 = c.LO;
    // Multiplying by 0x66666667, keeping the high word, shifting right 3 and subtracting the sign
    // (V1 >> 31) is a signed division by 20 that truncates toward zero. With owner+156 = 8, +40 =
    // 2 and counter 2: 256/8 = 32, 240 − 32 = 208, 2 × 208 = 416, and 416/20 = 20.
    c.T0 = 0x6666 << 16;
    c.T0 = c.T0 | 0x6667;
    { long t_long = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)t_long; c.HI = (uint)(t_long >> 32); };
    c.V1 = (uint)((int)c.V1 >> 31);
    c.V0 = c.HI;
    c.V0 = (uint)((int)c.V0 >> 3);
    c.V0 = c.V0 - c.V1;
    c.A1 = 0;
    // A negative level becomes 0; with owner+156 = 8 and +40 = 16, 2048/8 = 256 exceeds 240.
    if ((int)(c.V0) >= 0) c.A1 = c.V0;
    ___ps.WriteU8(c.A2 + 6, (byte)c.A1);
    ___ps.WriteU8(c.A2 + 14, (byte)c.A1);
    // The last two vertices use +40 plus one; with the same numbers, 384/8 = 48, 240 − 48 = 192, ×
    // 2 = 384, and 384/20 = 19.
    c.V0 = ___ps.ReadU32(c.A0 + 40);
    c.V1 = ___ps.ReadU32(c.A3 + 156);
    c.V0 = c.V0 + 1;
    c.V0 = c.V0 << 7;
    if (c.V1 != 0) { if(c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF){ c.LO = 0x80000000; c.HI = 0;} else {c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);}; }
    c.V0 = c.LO;
    c.V1 = ___ps.ReadU32(c.A3 + 56);
    c.V0 = c.T1 - c.V0;
    { long t_long = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)t_long; c.HI = (uint)(t_long >> 32); };
    c.V1 = c.LO;
    { long t_long = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)t_long; c.HI = (uint)(t_long >> 32); };
    c.V1 = (uint)((int)c.V1 >> 31);
    c.V0 = c.HI;
    c.V0 = (uint)((int)c.V0 >> 3);
    c.V0 = c.V0 - c.V1;
    c.A1 = 0;
    if ((int)(c.V0) >= 0) c.A1 = c.V0;
    ___ps.WriteU8(c.A2 + 22, (byte)c.A1);
    ___ps.WriteU8(c.A2 + 30, (byte)c.A1);

            return;
        }
    }
}
