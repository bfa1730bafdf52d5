/*
 * Picks and runs one of several handlers for the object whose pointer is stored at
 * 528482304U+0xa4. It first builds a 0x28-byte stack frame that saves RA and S0 to S3. It then
 * zeroes three halfwords in the record the object points to at +0x90. Next it turns the object's
 * byte at +0x5c into an index into the word table at 0x800100C0 and switches on the code address
 * read from that table. Every inline case breaks to the shared restore at the bottom; any other
 * address goes to Dispatcher.Call instead.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
using static Recompiled.MediEvil_ps;

namespace Recompiled;

public static partial class MediEvil_ps {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013EE4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // V1 is the object pointer kept at 528482304U+0xa4. A0, loaded before the frame is built,
        // is the word at 0x800F0000-0x1688, and the cases use it as the record whose +0xc field
        // they write.
        c.V0 = 528482304U;
        c.V1 = a.ReadU32(c.V0+0xa4);
        c.V0 = 0x800F0000U;
        c.A0 = a.ReadU32(c.V0-0x1688);
        // Frame layout: RA at SP+0x20 and S3 to S0 from SP+0x1c down to SP+0x10. The handler
        // methods in this class read these same slots back, so the offsets must stay in step with
        // them.
        c.SP = c.SP-0x28;
        a.WriteU32(c.SP+0x20, c.RA);
        a.WriteU32(c.SP+0x1c, c.S3);
        a.WriteU32(c.SP+0x18, c.S2);
        a.WriteU32(c.SP+0x14, c.S1);
        a.WriteU32(c.SP+0x10, c.S0);
        c.A2 = a.ReadU32(c.V1+0x90);
        // A2 keeps the record pointer from +0x90 for the rest of the method. Its halfwords at
        // +0x0a, +0x0c and +0x0e are zeroed on every call, before the index is even checked.
        a.WriteU16(c.A2+0x0a, 0);
        a.WriteU16(c.A2+0x0c, 0);
        a.WriteU16(c.A2+0x0e, 0);
        c.V0 = a.ReadU8(c.V1+0x5c);
        // Subtracting 5 and sign-extending the low byte maps byte values 5 to 15 onto indices 0 to
        // 10. A byte of 3 gives -2, which is 0xFFFFFFFE as unsigned, and a byte of 16 gives 11.
        // The single unsigned test below therefore rejects both ends.
        c.V0 = c.V0-5;
        c.V0 <<= 24;
        c.V1 = (uint)((int)c.V0 >> 24);
        c.V0 = c.V1<11 ? 1U : 0U;
        if (c.V0 == 0) {
            // Index out of range: no handler runs, and only the frame is restored.
            c.V0 = 0x80010000U;
        } else {
            c.V0 = 0x80010000U;
            // Entries are 4 bytes apart, so a byte of 7 gives index 2 and reads the word at
            // 0x800100C0+8.
            c.V0 = c.V0+0xc0;
            c.V1 <<= 2;
            c.V1 = c.V1+c.V0;
            c.V0 = a.ReadU32(c.V1+0x0);
            // Each case label is an address that also names a handler method in this class, and
            // the case body performs that method's steps, leaving the restore to the shared exit.
            switch (c.V0) {
                case 0x80013F5CU:
                    // S0 keeps the base address across the calls below so the object pointer at
                    // +0xa4 can be read again afterwards.
                    c.S0 = 528482304U;
                    c.V1 = a.ReadU32(c.S0+0xa4);
                    c.V0 = 3U;
                    // This case stores 3 in the A0 record's +0xc field, where the 0x800140EC case
                    // stores 1.
                    a.WriteU32(c.A0+0xc, c.V0);
                    c.V0 = a.ReadU8(c.V1+0x34);
                    c.A0 = 5U;
                    // The mask 0xf3 clears bits 2 and 3 of the object's byte at +0x34, and 0xfffd
                    // below clears bit 1 of the A2 record's halfword at +0x84. All other bits are
                    // kept.
                    c.V0 &= 0xf3;
                    a.WriteU8(c.V1+0x34, (byte)(c.V0));
                    c.V0 = a.ReadU16(c.A2+0x84);
                    c.A1 = 0U;
                    c.V0 &= 0xfffd;
                    a.WriteU16(c.A2+0x84, (ushort)(c.V0));
                    c.V0 = 0x800F0000U;
                    a.WriteU32(c.V0+0x170c, 0U);
                    c.RA = 0x80013F98U;
                    // The arguments A0=5 and A1=0 were set in between the stores above.
                    func_8006CF74(c, m);
                    // The object pointer is reloaded from the base after the call rather than
                    // taken from V1.
                    c.A0 = a.ReadU32(c.S0+0xa4);
                    // The halfwords at +0xae, +0x10e and +0x16e of the block reached through +0x7c
                    // then +0x4 each lose bit 2 (mask 0xfffb). The pointer chain is followed
                    // afresh for each of them.
                    c.V0 = a.ReadU32(c.A0+0x7c);
                    c.V1 = a.ReadU32(c.V0+0x4);
                    c.V0 = a.ReadU16(c.V1+0xae);
                    c.V0 &= 0xfffb;
                    a.WriteU16(c.V1+0xae, (ushort)(c.V0));
                    c.V0 = a.ReadU32(c.A0+0x7c);
                    c.V1 = a.ReadU32(c.V0+0x4);
                    c.V0 = a.ReadU16(c.V1+0x10e);
                    c.V0 &= 0xfffb;
                    a.WriteU16(c.V1+0x10e, (ushort)(c.V0));
                    c.V0 = a.ReadU32(c.A0+0x7c);
                    c.A1 = 0xc000U;
                    c.V1 = a.ReadU32(c.V0+0x4);
                    c.A2 = 0U;
                    c.V0 = a.ReadU16(c.V1+0x16e);
                    c.A0 = 0xa99fU;
                    c.V0 &= 0xfffb;
                    a.WriteU16(c.V1+0x16e, (ushort)(c.V0));
                    c.RA = 0x80014004U;
                    // The arguments A0=0xa99f, A1=0xc000 and A2=0 are spread among the preceding
                    // lines.
                    func_8004E730(c, m);
                    c.V0 = 0x800F0000U;
                    // 0x800F0000-0x177c is the head of a circular list. The word at head+4 is the
                    // first node, and a head whose +4 points to itself means the list is empty, so
                    // the walk is skipped.
                    c.V0 = c.V0-0x177c;
                    c.S0 = a.ReadU32(c.V0+0x4);
                    if (c.S0 == c.V0) {
                        c.S2 = 0xff0000U;
                    } else {
                        c.S2 = 0xff0000U;
                        c.S2 = c.S2|0xffffU;
                        c.S1 = 0x60000U;
                        c.S1 = c.S1|0x35U;
                        c.S3 = c.V0;
                        // Walks every node until the +4 link returns to the head held in S3, with
                        // Interrupts.Poll running once per node. A node matches when the low 24
                        // bits of the word at +4 of the block its +0xc points to equal 0x060035. A
                        // match gets bit 15 set in its word at +0x4c and is passed to
                        // func_80042A34 with A1=0xfffffffe.
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.S0+0xc);
                            c.V0 = a.ReadU32(c.V0+0x4);
                            c.V0 &= c.S2;
                            if (c.V0 != c.S1) {
                                c.A0 = c.S0;
                            } else {
                                c.A0 = c.S0;
                                c.V0 = a.ReadU32(c.S0+0x4c);
                                c.A1 = 0xfffffffeU;
                                c.V0 |= 0x8000;
                                a.WriteU32(c.S0+0x4c, c.V0);
                                c.RA = 0x8001405CU;
                                func_80042A34(c, m);
                            }
                            // The next link is read after the call, so it reflects any change the
                            // call made to the node's +4 field.
                            c.S0 = a.ReadU32(c.S0+0x4);
                        } while (c.S0 != c.S3);
                    }
                    c.V0 = 0x800F0000U;
                    // A second circular list at 0x800F0000-0x1814 is walked the same way with the
                    // same 0x060035 test, but matching nodes go to func_8004847C with A1=3.
                    c.V0 = c.V0-0x1814;
                    c.S0 = a.ReadU32(c.V0+0x4);
                    if (c.S0 == c.V0) {
                        c.S2 = 0xff0000U;
                    } else {
                        c.S2 = 0xff0000U;
                        c.S2 = c.S2|0xffffU;
                        c.S1 = 0x60000U;
                        c.S1 = c.S1|0x35U;
                        c.S3 = c.V0;
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.S0+0xc);
                            c.V0 = a.ReadU32(c.V0+0x4);
                            c.V0 &= c.S2;
                            if (c.V0 != c.S1) {
                                c.A0 = c.S0;
                            } else {
                                c.A0 = c.S0;
                                c.V0 = a.ReadU32(c.S0+0x4c);
                                c.A1 = 3U;
                                c.V0 |= 0x8000;
                                a.WriteU32(c.S0+0x4c, c.V0);
                                c.RA = 0x800140C4U;
                                func_8004847C(c, m);
                            }
                            c.S0 = a.ReadU32(c.S0+0x4);
                        } while (c.S0 != c.S3);
                    }
                    c.A0 = 0x80020000U;
                    // A0 becomes 0x8001ACB8 (0x80020000-0x5348) and A1 is 0.
                    c.A0 = c.A0-0x5348;
                    c.A1 = 0U;
                    c.RA = 0x800140E4U;
                    func_80064148(c, m);
                    break;
                // Stores 1 in the A0 record's +0xc field and writes the halfword 0x8010 at
                // 0x800F0000-0x1104. The 16-bit write drops the upper bits of 0xffff8010.
                case 0x800140ECU:
                    c.V0 = 1U;
                    c.V1 = 0x800F0000U;
                    a.WriteU32(c.A0+0xc, c.V0);
                    c.V0 = 0xffff8010U;
                    a.WriteU16(c.V1-0x1104, (ushort)(c.V0));
                    break;
                // Sets the A2 record's halfword at +0x10 to 0x168 (360) and calls func_80048548
                // with A0=0x82 and A1=1.
                case 0x80014104U:
                    c.V0 = 0x168U;
                    a.WriteU16(c.A2+0x10, (ushort)(c.V0));
                    c.A0 = 0x82U;
                    c.A1 = 1U;
                    c.RA = 0x80014118U;
                    func_80048548(c, m);
                    break;
                // This case and the next both call func_80019360 with A1=0, with A0 set to 1 here
                // and 0 there.
                case 0x80014120U:
                    c.A0 = 1U;
                    c.A1 = 0U;
                    c.RA = 0x8001412CU;
                    func_80019360(c, m);
                    break;
                case 0x80014134U:
                    c.A0 = 0U;
                    c.A1 = c.A0;
                    c.RA = 0x80014140U;
                    func_80019360(c, m);
                    // After the call, the object pointer is reread from the base and its halfword
                    // at +0x62 is set to 0x5a (90).
                    c.V0 = 528482304U;
                    c.V1 = a.ReadU32(c.V0+0xa4);
                    c.V0 = 0x5aU;
                    a.WriteU16(c.V1+0x62, (ushort)(c.V0));
                    break;
                // This entry is the shared-exit address, so the case does nothing beyond the
                // restore.
                case 0x80014150U:
                    break;
                default:
                    // An address without an inline case goes to Dispatcher.Call, and the method
                    // returns at once without the restore below. Each handler method in this class
                    // ends with that restore itself.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Shared exit: reloads RA and S3 to S0 from the slots written at entry and releases the
        // 0x28 bytes.
        c.RA = a.ReadU32(c.SP+0x20);
        c.S3 = a.ReadU32(c.SP+0x1c);
        c.S2 = a.ReadU32(c.SP+0x18);
        c.S1 = a.ReadU32(c.SP+0x14);
        c.S0 = a.ReadU32(c.SP+0x10);
        c.SP = c.SP+0x28;
        return;
    }

}
