using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {

        /// <summary>
        /// Sets up the record chosen by the index at 0x800F0000-4564: its work block, the two list
        /// heads, a 50-slot pool, per-level counters, the tally in func_80040C98 and the record's
        /// +64 callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800409B0(CpuContext c, IMemory m) {
            // Expects V1 to hold the base for the index load, A0 the base of the record-pointer
            // slot, and S0 the block whose +4 and +76 are written.
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.V1 - 4564); // lw   $v1, -0x11d4 ($v1)
            c.V0 = c.V0 - 32728;           // addiu $v0, $v0, -0x7fd8
            a.WriteU32(c.SP + 20, c.RA);   // sw   $ra, 0x14 ($sp)
            a.WriteU32(c.S0 + 4, c.V0);    // sw   $v0, 0x4 ($s0)
            // Index times 100 by shifts and adds: i*3, then *8 gives 24i, plus i gives 25i, then
            // *4 gives 100i. With index 2 the record is at 0x800DA674 + 200 = 0x800DA73C.
            c.V0 = c.V1 << 1;              // sll  $v0, $v1, 1
            c.V0 = c.V0 + c.V1;            // addu $v0, $v0, $v1
            c.V0 = c.V0 << 3;              // sll  $v0, $v0, 3
            c.V0 = c.V0 + c.V1;            // addu $v0, $v0, $v1
            c.V0 = c.V0 << 2;              // sll  $v0, $v0, 2
            c.V1 = 2148401152;             // lui  $v1, 0x800e
            c.V1 = c.V1 - 22924;           // addiu $v1, $v1, -0x598c
            c.V1 = c.V0 + c.V1;            // addu $v1, $v0, $v1
            a.WriteU32(c.A0 - 5844, c.V1); // sw   $v1, -0x16d4 ($a0)
            c.V0 = a.ReadU16(c.V1 + 62);   // lhu  $v0, 0x3e ($v1)
            // A zero size at record+62 stores a null block instead of allocating. The later
            // func_8002348C call and the release in func_80040B5C both skip a null block.
            if (c.V0 == 0) {
                c.A0 = c.V0;               // or   $a0, $v0, $zero
                a.WriteU32(c.S0 + 76, 0);  // sw   $zero, 0x4c ($s0)
            } else {
                c.A0 = c.V0;               // or   $a0, $v0, $zero
                c.A1 = 0;                  // or   $a1, $zero, $zero
                c.RA = 0x800409FC;
                func_800A403C(c, m);
                a.WriteU32(c.S0 + 76, c.V0); // sw   $v0, 0x4c ($s0)
            }
            c.A0 = 1200;                   // ori  $a0, $zero, 0x4b0
            c.A1 = 0;                      // or   $a1, $zero, $zero
            c.V1 = 0x800F0000;             // lui  $v1, 0x800f
            c.V0 = c.V1 - 6012;            // addiu $v0, $v1, -0x177c
            // Both list heads are made self-linked, with the head word and head+4 pointing at the
            // head; this is the empty state. func_800410A4 walks from head+4 and stops on reaching
            // the head, so an empty list runs no object.
            a.WriteU32(c.V1 - 6012, c.V0); // sw   $v0, -0x177c ($v1)
            c.V1 = 0x800F0000;             // lui  $v1, 0x800f
            a.WriteU32(c.V0 + 4, c.V0);    // sw   $v0, 0x4 ($v0)
            a.WriteU8(c.V0 + 50, 0);       // sb   $zero, 0x32 ($v0)
            c.V0 = c.V1 - 6164;            // addiu $v0, $v1, -0x1814
            a.WriteU32(c.V1 - 6164, c.V0); // sw   $v0, -0x1814 ($v1)
            a.WriteU32(c.V0 + 4, c.V0);    // sw   $v0, 0x4 ($v0)
            c.RA = 0x80040A38;
            func_800A403C(c, m);
            // The 1200-byte pool is kept in GP+1396, and the 200-byte array in both GP+1368 and
            // GP+1372.
            c.A0 = 200;                    // ori  $a0, $zero, 0xc8
            a.WriteU32(c.GP + 1396, c.V0); // sw   $v0, 0x574 ($gp)
            c.A1 = 0;                      // or   $a1, $zero, $zero
            c.RA = 0x80040A48;
            func_800A403C(c, m);
            c.V1 = a.ReadU32(c.GP + 1396); // lw   $v1, 0x574 ($gp)
            c.A0 = 50;                     // ori  $a0, $zero, 0x32
            a.WriteU32(c.GP + 1368, c.V0); // sw   $v0, 0x558 ($gp)
            a.WriteU32(c.GP + 1372, c.V0); // sw   $v0, 0x55c ($gp)
            // Fills the 200-byte array at GP+1368 with 50 pointers into the 1200-byte pool, 24
            // bytes apart (50 * 24 = 1200, 50 * 4 = 200). GP+1372 ends 200 bytes past the array
            // start.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.GP + 1372); // lw   $v0, 0x55c ($gp)
                c.A0 = c.A0 - 1;               // addiu $a0, $a0, -0x1
                a.WriteU32(c.V0, c.V1);        // sw   $v1, 0x0 ($v0)
                c.V0 = c.V0 + 4;               // addiu $v0, $v0, 0x4
                a.WriteU32(c.GP + 1372, c.V0); // sw   $v0, 0x55c ($gp)
                if (c.A0 == 0) break;
                c.V1 = c.V1 + 24;              // addiu $v1, $v1, 0x18
            }
            c.V1 = c.V1 + 24;              // addiu $v1, $v1, 0x18
            // GP+1356 starts at -1 and GP+1360 at 1. The other GP words and the current-object
            // word at 0x1F8000A4 start at 0. func_800410A4 calls func_8004165C only while GP+1348
            // is nonzero.
            c.V0 = 0xFFFFFFFF;             // addiu $v0, $zero, -0x1
            a.WriteU32(c.GP + 1356, c.V0); // sw   $v0, 0x54c ($gp)
            c.V0 = 0x800F0000;             // lui  $v0, 0x800f
            c.A1 = a.ReadU32(c.GP + 1384); // lw   $a1, 0x568 ($gp)
            c.V1 = a.ReadU32(c.V0 - 4564); // lw   $v1, -0x11d4 ($v0)
            c.A0 = a.ReadU32(c.A1 + 1332); // lw   $a0, 0x534 ($a1)
            c.V0 = 1;                      // ori  $v0, $zero, 0x1
            a.WriteU32(c.GP + 1340, 0);    // sw   $zero, 0x53c ($gp)
            a.WriteU32(c.GP + 1344, 0);    // sw   $zero, 0x540 ($gp)
            a.WriteU32(c.GP + 1380, 0);    // sw   $zero, 0x564 ($gp)
            a.WriteU32(c.GP + 1348, 0);    // sw   $zero, 0x544 ($gp)
            a.WriteU32(c.GP + 1376, 0);    // sw   $zero, 0x560 ($gp)
            c.At = 0x1F800000;             // lui  $at, 0x1f80
            a.WriteU32(c.At + 164, 0);     // sw   $zero, 0xa4 ($at)
            a.WriteU32(c.GP + 1364, 0);    // sw   $zero, 0x554 ($gp)
            a.WriteU32(c.GP + 1360, c.V0); // sw   $v0, 0x550 ($gp)
            a.WriteU32(c.GP + 1400, 0);    // sw   $zero, 0x578 ($gp)
            // The 64 bytes at 0x800F0000-5836 go to func_800234C4 with source *(GP+1384)+1356 only
            // when *(GP+1384)+1332 equals the current index and bit 1 of +1336 is set. Otherwise
            // they go to func_8002348C with 0 and 64.
            if (c.A0 != c.V1) {
                c.A0 = 0x800F0000;         // lui  $a0, 0x800f
                c.A0 = c.A0 - 5836;        // addiu $a0, $a0, -0x16cc
                c.A1 = 0;                  // or   $a1, $zero, $zero
                c.A2 = 64;                 // ori  $a2, $zero, 0x40
                c.RA = 0x80040AFC;
                func_8002348C(c, m);
            } else {
                c.A0 = 0x800F0000;         // lui  $a0, 0x800f
                c.V0 = a.ReadU32(c.A1 + 1336); // lw   $v0, 0x538 ($a1)
                c.V0 = c.V0 & 2;           // andi $v0, $v0, 0x2
                if (c.V0 == 0) {
                    c.A0 = c.A0 - 5836;    // addiu $a0, $a0, -0x16cc
                    c.A0 = 0x800F0000;     // lui  $a0, 0x800f
                    c.A0 = c.A0 - 5836;    // addiu $a0, $a0, -0x16cc
                    c.A1 = 0;              // or   $a1, $zero, $zero
                    c.A2 = 64;             // ori  $a2, $zero, 0x40
                    c.RA = 0x80040AFC;
                    func_8002348C(c, m);
                } else {
                    c.A0 = c.A0 - 5836;    // addiu $a0, $a0, -0x16cc
                    c.A1 = c.A1 + 1356;    // addiu $a1, $a1, 0x54c
                    c.A2 = 64;             // ori  $a2, $zero, 0x40
                    c.RA = 0x80040AE0;
                    func_800234C4(c, m);
                }
            }
            // func_80040C98 reads the record through the pointer stored at the top, so that
            // pointer must be in place before this call.
            c.S0 = 0x800F0000;             // lui  $s0, 0x800f
            c.RA = 0x80040B04;
            func_80040C98(c, m);
            c.V0 = c.S0 - 5844;            // addiu $v0, $s0, -0x16d4
            c.A0 = a.ReadU32(c.V0 + 76);   // lw   $a0, 0x4c ($v0)
            // The work block goes to func_8002348C with 0 and its full size from record+62.
            if (c.A0 != 0) {
                c.V0 = a.ReadU32(c.S0 - 5844); // lw   $v0, -0x16d4 ($s0)
                c.A2 = a.ReadU16(c.V0 + 62);   // lhu  $a2, 0x3e ($v0)
                c.A1 = 0;                      // or   $a1, $zero, $zero
                c.RA = 0x80040B2C;
                func_8002348C(c, m);
            }
            c.V0 = a.ReadU32(c.S0 - 5844); // lw   $v0, -0x16d4 ($s0)
            c.V0 = a.ReadU32(c.V0 + 64);   // lw   $v0, 0x40 ($v0)
            // Record +64 is an optional callback; zero means none.
            if (c.V0 != 0) {
                c.RA = 0x80040B4C;
                Dispatcher.Call(c, m, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 20);   // lw   $ra, 0x14 ($sp)
            c.S0 = a.ReadU32(c.SP + 16);   // lw   $s0, 0x10 ($sp)
            c.SP = c.SP + 24;              // addiu $sp, $sp, 0x18
        }

        /// <summary>
        /// Releases what func_800409B0 set up: the pool and pointer array, the record's +68
        /// callback, the work block at +76, and then qualifying nodes in the lists reached from the
        /// cells of the structure at *(0x800F0000-4484)+76.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040B5C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 48;              // addiu $sp, $sp, -0x30
            a.WriteU32(c.SP + 40, c.RA);   // sw   $ra, 0x28 ($sp)
            a.WriteU32(c.SP + 36, c.S5);   // sw   $s5, 0x24 ($sp)
            a.WriteU32(c.SP + 32, c.S4);   // sw   $s4, 0x20 ($sp)
            a.WriteU32(c.SP + 28, c.S3);   // sw   $s3, 0x1c ($sp)
            a.WriteU32(c.SP + 24, c.S2);   // sw   $s2, 0x18 ($sp)
            a.WriteU32(c.SP + 20, c.S1);   // sw   $s1, 0x14 ($sp)
            a.WriteU32(c.SP + 16, c.S0);   // sw   $s0, 0x10 ($sp)
            c.RA = 0x80040B80;
            func_80042E20(c, m);
            c.A0 = a.ReadU32(c.GP + 1396); // lw   $a0, 0x574 ($gp)
            c.RA = 0x80040B8C;
            func_800A42B4(c, m);
            c.A0 = a.ReadU32(c.GP + 1368); // lw   $a0, 0x558 ($gp)
            c.RA = 0x80040B98;
            func_800A42B4(c, m);
            c.V1 = 0x800F0000;             // lui  $v1, 0x800f
            c.V0 = a.ReadU32(c.V1 - 5844); // lw   $v0, -0x16d4 ($v1)
            c.V0 = a.ReadU32(c.V0 + 68);   // lw   $v0, 0x44 ($v0)
            // Record +68 zero means no callback.
            if (c.V0 == 0) {
                c.S0 = c.V1 - 5844;        // addiu $s0, $v1, -0x16d4
            } else {
                c.S0 = c.V1 - 5844;        // addiu $s0, $v1, -0x16d4
                c.RA = 0x80040BBC;
                Dispatcher.Call(c, m, c.V0);
            }
            c.A0 = a.ReadU32(c.S0 + 76);   // lw   $a0, 0x4c ($s0)
            // A null work block is not passed to func_800A42B4.
            if (c.A0 == 0) {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
            } else {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                c.RA = 0x80040BD4;
                func_800A42B4(c, m);
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
            }
            c.V0 = a.ReadU32(c.V0 - 4484); // lw   $v0, -0x1184 ($v0)
            c.S3 = a.ReadU32(c.V0 + 76);   // lw   $s3, 0x4c ($v0)
            c.V1 = a.ReadU8(c.S3 + 8);     // lbu  $v1, 0x8 ($s3)
            c.V0 = a.ReadU8(c.S3 + 9);     // lbu  $v0, 0x9 ($s3)
            {
                // The cell count is the product of the bytes at +8 and +9; 4 and 5 give 20
                // halfword cell ids starting at *(S3+16). A zero product skips the walk.
                long product = (long)(int)c.V1 * 
                         (long)(int)c.V0;
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }               // mult $v1, $v0
            c.S1 = a.ReadU32(c.S3 + 16);   // lw   $s1, 0x10 ($s3)
            c.S4 = c.LO;
            if (c.S4 == 0) {
                c.S2 = 0;                  // or   $s2, $zero, $zero
            } else {
                c.S2 = 0;                  // or   $s2, $zero, $zero
                c.S5 = 65535;              // ori  $s5, $zero, 0xffff
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.S1);    // lhu  $v0, 0x0 ($s1)
                    // 0xFFFF marks an empty cell. Otherwise id*24 picks a 24-byte record in the
                    // array at *(S3+20), e.g. id 3 at +72. That record's +16 heads a list linked
                    // through +12.
                    if (c.V0 == c.S5) {
                        c.V1 = c.V0 << 1;      // sll  $v1, $v0, 1
                    } else {
                        c.V1 = c.V0 << 1;      // sll  $v1, $v0, 1
                        c.V1 = c.V1 + c.V0;    // addu $v1, $v1, $v0
                        c.V0 = a.ReadU32(c.S3 + 20); // lw   $v0, 0x14 ($s3)
                        c.V1 = c.V1 << 3;      // sll  $v1, $v1, 3
                        c.V0 = c.V0 + c.V1;    // addu $v0, $v0, $v1
                        c.A0 = a.ReadU32(c.V0 + 16); // lw   $a0, 0x10 ($v0)
                        if (c.A0 != 0) {
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.A0);      // lw   $v0, 0x0 ($a0)
                                // The next link at node+12 is read before func_800A42B4 runs on
                                // the node, so the walk does not read the node after it is
                                // released.
                                c.S0 = a.ReadU32(c.A0 + 12); // lw   $s0, 0xc ($a0)
                                // Signed compare: only a word from 0x10000 to 0x7FFFFFFF at node+0
                                // makes func_800A42B4 release the node. 0xFFFF and below, and any
                                // value with the top bit set such as a 0x80xxxxxx address, leave
                                // the node in place.
                                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);// slt  $v0, $s5, $v0
                                if (c.V0 != 0) {
                                    c.RA = 0x80040C58;
                                    func_800A42B4(c, m);
                                }
                                c.A0 = c.S0;                 // or   $a0, $s0, $zero
                            } while (c.A0 != 0);
                        }
                    }
                    c.S2 = c.S2 + 1;               // addiu $s2, $s2, 0x1
                    // Unsigned compare; S4 is at least 1 here.
                    c.V0 = (uint)(c.S2 < c.S4 ? 1 : 0);// sltu $v0, $s2, $s4
                    if (c.V0 == 0) break;
                    c.S1 = c.S1 + 2;               // addiu $s1, $s1, 0x2
                }
                c.S1 = c.S1 + 2;           // addiu $s1, $s1, 0x2
            }
            c.RA = a.ReadU32(c.SP + 40);   // lw   $ra, 0x28 ($sp)
            c.S5 = a.ReadU32(c.SP + 36);   // lw   $s5, 0x24 ($sp)
            c.S4 = a.ReadU32(c.SP + 32);   // lw   $s4, 0x20 ($sp)
            c.S3 = a.ReadU32(c.SP + 28);   // lw   $s3, 0x1c ($sp)
            c.S2 = a.ReadU32(c.SP + 24);   // lw   $s2, 0x18 ($sp)
            c.S1 = a.ReadU32(c.SP + 20);   // lw   $s1, 0x14 ($sp)
            c.S0 = a.ReadU32(c.SP + 16);   // lw   $s0, 0x10 ($sp)
            c.SP = c.SP + 48;              // addiu $sp, $sp, 0x30
        }

        /// <summary>
        /// Walks the 64-byte entries of the table at *(*(0x800F0000-4484)+84), with the u16 count
        /// at +8 and the array pointer at +12. It adjusts flags, runs each entry's update, and adds
        /// per-type values into the word at 0x800EE92C+84, with some entries also bumping +80. S0
        /// is entry+12, so S0-8 is the type halfword at entry+4, S0-6 the subtype byte and S0+28
        /// the flag word at entry+40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040C98(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;             // lui  $v0, 0x800f
            c.V0 = a.ReadU32(c.V0 - 4484); // lw   $v0, -0x1184 ($v0)
            c.SP = c.SP - 48;              // addiu $sp, $sp, -0x30
            a.WriteU32(c.SP + 44, c.RA);   // sw   $ra, 0x2c ($sp)
            a.WriteU32(c.SP + 40, c.S6);   // sw   $s6, 0x28 ($sp)
            a.WriteU32(c.SP + 36, c.S5);   // sw   $s5, 0x24 ($sp)
            a.WriteU32(c.SP + 32, c.S4);   // sw   $s4, 0x20 ($sp)
            a.WriteU32(c.SP + 28, c.S3);   // sw   $s3, 0x1c ($sp)
            a.WriteU32(c.SP + 24, c.S2);   // sw   $s2, 0x18 ($sp)
            a.WriteU32(c.SP + 20, c.S1);   // sw   $s1, 0x14 ($sp)
            a.WriteU32(c.SP + 16, c.S0);   // sw   $s0, 0x10 ($sp)
            c.V0 = a.ReadU32(c.V0 + 84);   // lw   $v0, 0x54 ($v0)
            c.S3 = a.ReadU16(c.V0 + 8);    // lhu  $s3, 0x8 ($v0)
            c.S1 = a.ReadU32(c.V0 + 12);   // lw   $s1, 0xc ($v0)
            if (c.S3 == 0) {
                c.S5 = 0;                  // or   $s5, $zero, $zero
            } else {
                c.S5 = 0;                  // or   $s5, $zero, $zero
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                c.S6 = c.V0 - 4580;        // addiu $s6, $v0, -0x11e4
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                c.S2 = c.V0 - 5844;        // addiu $s2, $v0, -0x16d4
                c.V0 = 0x800D0000;         // lui  $v0, 0x800d
                c.S4 = c.V0 + 30408;       // addiu $s4, $v0, 0x76c8
                c.S0 = c.S1 + 12;          // addiu $s0, $s1, 0xc
                while (true) {
                    Interrupts.Poll(c, m);
                    // Bit 0x1000 entries are offered to func_800713CC with the entry's first word.
                    // A nonzero result turns the entry into type 49 subtype 7 and clears the bit
                    // (4294963199 is ~0x1000), so the call repeats each pass until it returns
                    // nonzero.
                    c.V0 = a.ReadU32(c.S0 + 28); // lw   $v0, 0x1c ($s0)
                    c.V0 = c.V0 & 4096;          // andi $v0, $v0, 0x1000
                    if (c.V0 != 0) {
                        c.A0 = a.ReadU32(c.S1);  // lw   $a0, 0x0 ($s1)
                        c.RA = 0x80040D18;
                        func_800713CC(c, m);
                        if (c.V0 == 0) {
                            c.V0 = 49;           // ori  $v0, $zero, 0x31
                        } else {
                            c.V0 = 49;           // ori  $v0, $zero, 0x31
                            a.WriteU16(c.S0 - 8, (ushort)c.V0); // sh   $v0, -0x8 ($s0)
                            c.V0 = 7;            // ori  $v0, $zero, 0x7
                            a.WriteU8(c.S0 - 6, (byte)c.V0);    // sb   $v0, -0x6 ($s0)
                            c.V0 = a.ReadU32(c.S0 + 28);        // lw   $v0, 0x1c ($s0)
                            c.V1 = 4294963199;   // addiu $v1, $zero, -0x1001
                            c.V0 = c.V0 & c.V1;  // and  $v0, $v0, $v1
                            a.WriteU32(c.S0 + 28, c.V0);        // sw   $v0, 0x1c ($s0)
                        }
                    }
                    c.V0 = a.ReadU32(c.S0 + 28); // lw   $v0, 0x1c ($s0)
                    // Entries without bit 0x20000 go through func_8004334C before classification.
                    c.V1 = 131072;               // lui  $v1, 0x2
                    c.V0 = c.V0 & c.V1;          // and  $v0, $v0, $v1
                    if (c.V0 == 0) {
                        c.A0 = c.S1;             // or   $a0, $s1, $zero
                        c.RA = 0x80040D58;
                        func_8004334C(c, m);
                    }
                    c.V1 = a.ReadU16(c.S0 - 8);  // lhu  $v1, -0x8 ($s0)
                    c.V0 = 49;                   // ori  $v0, $zero, 0x31
                    bool rereadType = true;
                    // Type 49 subtype 5 is the marker entry. Its halfwords at entry+20..24 go to
                    // 0x800EE988, with the middle one lowered by 175: 1000 becomes 825, and 100
                    // wraps to 0xFFB5. S5 = 1 keeps the tally at the end.
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 50 ? 1 : 0);// slti $v0, $v1, 0x32
                        c.V1 = a.ReadU8(c.S0 - 6);   // lbu  $v1, -0x6 ($s0)
                        c.V0 = 5;                    // ori  $v0, $zero, 0x5
                        if (c.V1 != c.V0) {
                            c.V1 = 0x800F0000;       // lui  $v1, 0x800f
                        } else {
                            c.V1 = 0x800F0000;       // lui  $v1, 0x800f
                            c.V0 = a.ReadU16(c.S0 + 8);  // lhu  $v0, 0x8 ($s0)
                            a.WriteU16(c.V1 - 5752, (ushort)c.V0); // sh   $v0, -0x1678 ($v1)
                            c.V0 = a.ReadU16(c.S0 + 10); // lhu  $v0, 0xa ($s0)
                            c.V1 = c.V1 - 5752;      // addiu $v1, $v1, -0x1678
                            c.V0 = c.V0 - 175;       // addiu $v0, $v0, -0xaf
                            a.WriteU16(c.V1 + 2, (ushort)c.V0);    // sh   $v0, 0x2 ($v1)
                            c.V0 = a.ReadU16(c.S0 + 12); // lhu  $v0, 0xc ($s0)
                            c.S5 = 1;                // ori  $s5, $zero, 0x1
                            a.WriteU16(c.V1 + 4, (ushort)c.V0);    // sh   $v0, 0x4 ($v1)
                        }
                    } else {
                        c.V0 = (uint)((int)c.V1 < 50 ? 1 : 0);// slti $v0, $v1, 0x32
                        if (c.V0 == 0) {
                            c.V0 = 118;              // ori  $v0, $zero, 0x76
                            // Type 118 sets flag bit 0 on the entry.
                            if (c.V1 == c.V0) {
                                c.V0 = a.ReadU32(c.S0 + 28); // lw   $v0, 0x1c ($s0)
                                c.V0 = c.V0 | 1;             // ori  $v0, $v0, 0x1
                                a.WriteU32(c.S0 + 28, c.V0); // sw   $v0, 0x1c ($s0)
                            }
                        } else {
                            c.V0 = 118;              // ori  $v0, $zero, 0x76
                            // Type 0 gets flag bit 1. Since the 0x20 skip rule below never applies
                            // to type 0, such entries always reach the update step and go to
                            // func_80042F2C. If *(GP+1384)+1332 equals the word at 0x800EEE1C+16
                            // and bit 0 of +1336 is set, the halfwords at entry+20..24 and
                            // entry+28..32 are taken from the low halves of the words at +1340,
                            // +1344 and +1348 of that block.
                            if (c.V1 == 0) {
                                c.V0 = 41;           // ori  $v0, $zero, 0x29
                                c.V0 = a.ReadU32(c.S0 + 28);   // lw   $v0, 0x1c ($s0)
                                c.A0 = a.ReadU32(c.GP + 1384); // lw   $a0, 0x568 ($gp)
                                c.V0 = c.V0 | 2;               // ori  $v0, $v0, 0x2
                                a.WriteU32(c.S0 + 28, c.V0);   // sw   $v0, 0x1c ($s0)
                                c.V1 = a.ReadU32(c.A0 + 1332); // lw   $v1, 0x534 ($a0)
                                c.V0 = a.ReadU32(c.S6 + 16);   // lw   $v0, 0x10 ($s6)
                                if (c.V1 == c.V0) {
                                    c.V0 = a.ReadU32(c.A0 + 1336); // lw   $v0, 0x538 ($a0)
                                    c.V0 = c.V0 & 1;               // andi $v0, $v0, 0x1
                                    if (c.V0 != 0) {
                                        c.V0 = a.ReadU16(c.A0 + 1340);       // lhu  $v0, 0x53c ($a0)
                                        a.WriteU16(c.S0 + 8, (ushort)c.V0);  // sh   $v0, 0x8 ($s0)
                                        c.V0 = a.ReadU16(c.A0 + 1344);       // lhu  $v0, 0x540 ($a0)
                                        a.WriteU16(c.S0 + 10, (ushort)c.V0); // sh   $v0, 0xa ($s0)
                                        c.V0 = a.ReadU16(c.A0 + 1348);       // lhu  $v0, 0x544 ($a0)
                                        a.WriteU16(c.S0 + 12, (ushort)c.V0); // sh   $v0, 0xc ($s0)
                                        c.V0 = a.ReadU16(c.A0 + 1340);       // lhu  $v0, 0x53c ($a0)
                                        a.WriteU16(c.S0 + 16, (ushort)c.V0); // sh   $v0, 0x10 ($s0)
                                        c.V0 = a.ReadU16(c.A0 + 1344);       // lhu  $v0, 0x540 ($a0)
                                        a.WriteU16(c.S0 + 18, (ushort)c.V0); // sh   $v0, 0x12 ($s0)
                                        c.V0 = a.ReadU16(c.A0 + 1348);       // lhu  $v0, 0x544 ($a0)
                                        a.WriteU16(c.S0 + 20, (ushort)c.V0); // sh   $v0, 0x14 ($s0)
                                    }
                                }
                            } else {
                                c.V0 = 41;           // ori  $v0, $zero, 0x29
                                rereadType = false;
                            }
                        }
                    }
                    // Types below 50 other than 0 and 49 skip the reread; V1 already holds the
                    // type.
                    if (rereadType) {
                        c.V1 = a.ReadU16(c.S0 - 8);  // lhu  $v1, -0x8 ($s0)
                        c.V0 = 41;                   // ori  $v0, $zero, 0x29
                    }
                    bool lookupType = false;
                    bool checkType = false;
                    // Types 41 and 203 add their value only when the subtype byte at entry+6 is 0.
                    if (c.V1 == c.V0) {
                        c.V0 = (uint)((int)c.V1 < 42 ? 1 : 0);// slti $v0, $v1, 0x2a
                        lookupType = true;
                    } else {
                        c.V0 = (uint)((int)c.V1 < 42 ? 1 : 0);// slti $v0, $v1, 0x2a
                        if (c.V0 == 0) {
                            c.V0 = 8;                // ori  $v0, $zero, 0x8
                            c.V0 = 86;               // ori  $v0, $zero, 0x56
                            // Type 86 adds the descriptor values of the halfword ids at entry+48,
                            // +52, +56 and +60. Zero ids are skipped.
                            if (c.V1 == c.V0) {
                                c.V0 = 203;          // ori  $v0, $zero, 0xcb
                                c.A1 = 0;            // or   $a1, $zero, $zero
                                c.A0 = c.S1 + 48;    // addiu $a0, $s1, 0x30
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU16(c.A0);      // lhu  $v0, 0x0 ($a0)
                                    if (c.V0 == 0) {
                                        c.V0 = c.V0 << 3;        // sll  $v0, $v0, 3
                                    } else {
                                        c.V0 = c.V0 << 3;        // sll  $v0, $v0, 3
                                        c.V0 = c.V0 + c.S4;      // addu $v0, $v0, $s4
                                        c.V0 = a.ReadU32(c.V0);  // lw   $v0, 0x0 ($v0)
                                        c.V1 = a.ReadU16(c.V0 + 30);   // lhu  $v1, 0x1e ($v0)
                                        c.V0 = a.ReadU32(c.S2 + 84);   // lw   $v0, 0x54 ($s2)
                                        c.V0 = c.V0 + c.V1;            // addu $v0, $v0, $v1
                                        a.WriteU32(c.S2 + 84, c.V0);   // sw   $v0, 0x54 ($s2)
                                    }
                                    c.V0 = c.A1 + 1;             // addiu $v0, $a1, 0x1
                                    c.A1 = c.V0;                 // or   $a1, $v0, $zero
                                    // The counter is kept as a sign-extended 16-bit value; the
                                    // loop runs exactly 4 times.
                                    c.V0 = c.V0 << 16;           // sll  $v0, $v0, 16
                                    c.V0 = (uint)((int)c.V0 >> 16);// sra  $v0, $v0, 16
                                    c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);// slti $v0, $v0, 0x4
                                    if (c.V0 == 0) break;
                                    c.A0 = c.A0 + 4;             // addiu $a0, $a0, 0x4
                                }
                                c.A0 = c.A0 + 4;     // addiu $a0, $a0, 0x4
                            } else {
                                c.V0 = 203;          // ori  $v0, $zero, 0xcb
                                if (c.V1 != c.V0) {
                                    checkType = true;
                                } else {
                                    lookupType = true;
                                }
                            }
                        } else {
                            c.V0 = 8;                // ori  $v0, $zero, 0x8
                            // Type 8 adds descriptor value times count. The descriptor is picked
                            // by the byte at entry+58 and the count is the halfword at entry+56,
                            // so 10 * 3 adds 30.
                            if (c.V1 != c.V0) {
                                checkType = true;
                            } else {
                                c.V0 = a.ReadU8(c.S0 + 46);  // lbu  $v0, 0x2e ($s0)
                                c.V0 = c.V0 << 3;            // sll  $v0, $v0, 3
                                c.V0 = c.V0 + c.S4;          // addu $v0, $v0, $s4
                                c.V0 = a.ReadU32(c.V0);      // lw   $v0, 0x0 ($v0)
                                c.V1 = a.ReadU16(c.V0 + 30); // lhu  $v1, 0x1e ($v0)
                                c.V0 = a.ReadU16(c.S0 + 44); // lhu  $v0, 0x2c ($s0)
                                {
                                    long product = (long)(int)c.V1 * 
                                             (long)(int)c.V0;
                                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                                }               // mult $v1, $v0
                                c.V0 = a.ReadU32(c.S2 + 84); // lw   $v0, 0x54 ($s2)
                                c.A2 = c.LO;
                                c.V0 = c.V0 + c.A2;          // addu $v0, $v0, $a2
                                a.WriteU32(c.S2 + 84, c.V0); // sw   $v0, 0x54 ($s2)
                            }
                        }
                    }
                    if (lookupType) {
                        c.V0 = a.ReadU8(c.S0 - 6);           // lbu  $v0, -0x6 ($s0)
                        if (c.V0 == 0) {
                            c.V0 = a.ReadU16(c.S0 - 8);      // lhu  $v0, -0x8 ($s0)
                            // Descriptor lookup: the 8-byte slot at 0x800D76C8 + type*8 holds a
                            // pointer whose halfword at +30 is the value. Type 41 uses the slot at
                            // 0x800D7810.
                            c.V0 = c.V0 << 3;                // sll  $v0, $v0, 3
                            c.V0 = c.V0 + c.S4;              // addu $v0, $v0, $s4
                            c.V0 = a.ReadU32(c.V0);          // lw   $v0, 0x0 ($v0)
                            c.V1 = a.ReadU16(c.V0 + 30);     // lhu  $v1, 0x1e ($v0)
                            c.V0 = a.ReadU32(c.S2 + 84);     // lw   $v0, 0x54 ($s2)
                            c.V0 = c.V0 + c.V1;              // addu $v0, $v0, $v1
                            a.WriteU32(c.S2 + 84, c.V0);     // sw   $v0, 0x54 ($s2)
                        }
                    } else if (checkType) {
                        c.V0 = a.ReadU16(c.S0 - 8);          // lhu  $v0, -0x8 ($s0)
                        c.V0 = c.V0 << 3;                    // sll  $v0, $v0, 3
                        c.V0 = c.V0 + c.S4;                  // addu $v0, $v0, $s4
                        c.A0 = a.ReadU32(c.V0);              // lw   $a0, 0x0 ($v0)
                        c.V1 = a.ReadU16(c.A0 + 30);         // lhu  $v1, 0x1e ($a0)
                        c.V0 = 4;                            // ori  $v0, $zero, 0x4
                        // A descriptor value of exactly 4 adds 1 to +84, and also 1 to +80 unless
                        // *(GP+1384)+1332 is 17. Any other value is added to +84 unchanged.
                        if (c.V1 == c.V0) {
                            c.V0 = a.ReadU32(c.S2 + 84);     // lw   $v0, 0x54 ($s2)
                            c.V1 = a.ReadU32(c.GP + 1384);   // lw   $v1, 0x568 ($gp)
                            c.V0 = c.V0 + 1;                 // addiu $v0, $v0, 0x1
                            a.WriteU32(c.S2 + 84, c.V0);     // sw   $v0, 0x54 ($s2)
                            c.V1 = a.ReadU32(c.V1 + 1332);   // lw   $v1, 0x534 ($v1)
                            c.V0 = 17;                       // ori  $v0, $zero, 0x11
                            if (c.V1 != c.V0) {
                                c.V0 = a.ReadU32(c.S2 + 80); // lw   $v0, 0x50 ($s2)
                                c.V0 = c.V0 + 1;             // addiu $v0, $v0, 0x1
                                a.WriteU32(c.S2 + 80, c.V0); // sw   $v0, 0x50 ($s2)
                            }
                        } else {
                            c.V0 = a.ReadU32(c.S2 + 84);     // lw   $v0, 0x54 ($s2)
                            c.V0 = c.V0 + c.V1;              // addu $v0, $v0, $v1
                            a.WriteU32(c.S2 + 84, c.V0);     // sw   $v0, 0x54 ($s2)
                        }
                    }
                    c.V0 = a.ReadU32(c.S6 + 44);             // lw   $v0, 0x2c ($s6)
                    c.V0 = c.V0 & 32;                        // andi $v0, $v0, 0x20
                    bool skipUpdate = false;
                    // With bit 0x20 of the word at 0x800EEE1C+44 set, only type 0 entries are
                    // updated; all others skip both update calls.
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU16(c.S0 - 8);          // lhu  $v0, -0x8 ($s0)
                        skipUpdate = c.V0 != 0;
                    }
                    if (!skipUpdate) {
                        c.V0 = a.ReadU32(c.S0 + 28);         // lw   $v0, 0x1c ($s0)
                        c.V0 = c.V0 & 2;                     // andi $v0, $v0, 0x2
                        // Flag bit 1 clear calls func_80042458. When it is set,
                        // func_80042F2C(entry, 0) runs and the words at entry+8 and entry+12
                        // become -1.
                        if (c.V0 == 0) {
                            c.A0 = c.S1;                     // or   $a0, $s1, $zero
                            c.A0 = c.S1;                     // or   $a0, $s1, $zero
                            c.RA = 0x80041030;
                            func_80042458(c, m);
                        } else {
                            c.A0 = c.S1;                     // or   $a0, $s1, $zero
                            c.A1 = 0;                        // or   $a1, $zero, $zero
                            c.RA = 0x80041018;
                            func_80042F2C(c, m);
                            c.V0 = 0xFFFFFFFF;               // addiu $v0, $zero, -0x1
                            a.WriteU32(c.S0 - 4, c.V0);      // sw   $v0, -0x4 ($s0)
                            a.WriteU32(c.S0, c.V0);          // sw   $v0, 0x0 ($s0)
                        }
                    }
                    c.S3 = c.S3 - 1;               // addiu $s3, $s3, -0x1
                    c.S0 = c.S0 + 64;              // addiu $s0, $s0, 0x40
                    // The count is a nonzero u16 here, so the loop ends after exactly that many
                    // entries.
                    if (c.S3 == 0) break;
                    c.S1 = c.S1 + 64;              // addiu $s1, $s1, 0x40
                }
                c.S1 = c.S1 + 64;          // addiu $s1, $s1, 0x40
            }
            c.V0 = 1;                      // ori  $v0, $zero, 0x1
            // Without a type 49 subtype 5 entry the tally at +84 is reset to 0. With one, it is
            // scaled by the record's halfword at +96 in 1/4096 units: 30 * 2048 >> 12 = 15, and
            // 4096 leaves it unchanged. Only the low 32 bits of the product are shifted.
            if (c.S5 != c.V0) {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                a.WriteU32(c.V0 - 5760, 0); // sw   $zero, -0x1680 ($v0)
            } else {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                c.V1 = 0x800F0000;         // lui  $v1, 0x800f
                c.V0 = a.ReadU32(c.V1 - 5844); // lw   $v0, -0x16d4 ($v1)
                c.V1 = c.V1 - 5844;        // addiu $v1, $v1, -0x16d4
                c.A0 = a.ReadU16(c.V0 + 96); // lhu  $a0, 0x60 ($v0)
                c.V0 = a.ReadU32(c.V1 + 84); // lw   $v0, 0x54 ($v1)
                {
                    long product = (long)(int)c.V0 * 
                             (long)(int)c.A0;
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                }       // mult $v0, $a0
                c.A2 = c.LO;
                c.V0 = c.A2 >> 12;         // srl  $v0, $a2, 12
                a.WriteU32(c.V1 + 84, c.V0); // sw   $v0, 0x54 ($v1)
            }
            c.RA = a.ReadU32(c.SP + 44);   // lw   $ra, 0x2c ($sp)
            c.S6 = a.ReadU32(c.SP + 40);   // lw   $s6, 0x28 ($sp)
            c.S5 = a.ReadU32(c.SP + 36);   // lw   $s5, 0x24 ($sp)
            c.S4 = a.ReadU32(c.SP + 32);   // lw   $s4, 0x20 ($sp)
            c.S3 = a.ReadU32(c.SP + 28);   // lw   $s3, 0x1c ($sp)
            c.S2 = a.ReadU32(c.SP + 24);   // lw   $s2, 0x18 ($sp)
            c.S1 = a.ReadU32(c.SP + 20);   // lw   $s1, 0x14 ($sp)
            c.S0 = a.ReadU32(c.SP + 16);   // lw   $s0, 0x10 ($sp)
            c.SP = c.SP + 48;              // addiu $sp, $sp, 0x30
        }

        /// <summary>
        /// Per-frame update. It runs the record's +72 callback, then func_8004165C while GP+1348 is
        /// nonzero, then func_80041ADC, then each object on the list headed at 0x800EE884. The
        /// object being processed is kept in the scratchpad word at 0x1F8000A4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800410A4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32;              // addiu $sp, $sp, -0x20
            c.A0 = 0x800E0000;             // lui  $a0, 0x800e
            c.V0 = 0x800F0000;             // lui  $v0, 0x800f
            c.V1 = a.ReadU32(c.V0 - 4564); // lw   $v1, -0x11d4 ($v0)
            c.A0 = c.A0 - 22924;           // addiu $a0, $a0, -0x598c
            a.WriteU32(c.SP + 24, c.RA);   // sw   $ra, 0x18 ($sp)
            a.WriteU32(c.SP + 20, c.S1);   // sw   $s1, 0x14 ($sp)
            a.WriteU32(c.SP + 16, c.S0);   // sw   $s0, 0x10 ($sp)
            // Same 100-byte record stride as func_800409B0.
            c.V0 = c.V1 << 1;              // sll  $v0, $v1, 1
            c.V0 = c.V0 + c.V1;            // addu $v0, $v0, $v1
            c.V0 = c.V0 << 3;              // sll  $v0, $v0, 3
            c.V0 = c.V0 + c.V1;            // addu $v0, $v0, $v1
            c.V0 = c.V0 << 2;              // sll  $v0, $v0, 2
            c.V0 = c.V0 + c.A0;            // addu $v0, $v0, $a0
            c.V0 = a.ReadU32(c.V0 + 72);   // lw   $v0, 0x48 ($v0)
            if (c.V0 != 0) {
                c.RA = 0x800410F4;
                Dispatcher.Call(c, m, c.V0);
            }
            c.V0 = a.ReadU32(c.GP + 1348); // lw   $v0, 0x544 ($gp)
            if (c.V0 != 0) {
                c.RA = 0x8004110C;
                func_8004165C(c, m);
            }
            c.RA = 0x80041114;
            func_80041ADC(c, m);
            c.V0 = 0x800F0000;             // lui  $v0, 0x800f
            c.V1 = c.V0 - 6012;            // addiu $v1, $v0, -0x177c
            // The next object is captured in GP+1352 before any handler runs, and the step at the
            // bottom reloads GP+1352. A handler that unlinks the current object or rewrites
            // GP+1352 therefore changes where the walk goes next.
            c.V0 = a.ReadU32(c.V1 + 4);    // lw   $v0, 0x4 ($v1)
            a.WriteU32(c.GP + 1352, c.V0); // sw   $v0, 0x548 ($gp)
            c.At = 0x1F800000;             // lui  $at, 0x1f80
            a.WriteU32(c.At + 164, c.V0);  // sw   $v0, 0xa4 ($at)
            // Empty list: head+4 points back at the head, so no object runs.
            if (c.V0 == c.V1) {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
            } else {
                c.V0 = 0x800F0000;         // lui  $v0, 0x800f
                c.S0 = c.V0 - 4508;        // addiu $s0, $v0, -0x119c
                c.S1 = c.V1;               // or   $s1, $v1, $zero
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x1F800000;             // lui  $a0, 0x1f80
                    c.A0 = a.ReadU32(c.A0 + 164);  // lw   $a0, 0xa4 ($a0)
                    c.V0 = a.ReadU32(c.A0 + 4);    // lw   $v0, 0x4 ($a0)
                    a.WriteU32(c.GP + 1352, c.V0); // sw   $v0, 0x548 ($gp)
                    c.V0 = a.ReadU8(c.A0 + 52);    // lbu  $v0, 0x34 ($a0)
                    c.V0 = c.V0 & 16;              // andi $v0, $v0, 0x10
                    bool skipRest = false;
                    // Bit 4 of byte +52, together with the word at 0x800EEE64+12 equal to 2, skips
                    // every handler for this object.
                    if (c.V0 == 0) {
                        c.V0 = 2;                  // ori  $v0, $zero, 0x2
                    } else {
                        c.V0 = 2;                  // ori  $v0, $zero, 0x2
                        c.V1 = a.ReadU32(c.S0 + 12); // lw   $v1, 0xc ($s0)
                        skipRest = c.V1 == c.V0;
                    }
                    if (!skipRest) {
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 88); // lh   $v0, 0x58 ($a0)
                        if (c.V0 != 0) {
                            c.RA = 0x80041194;
                            func_800435AC(c, m);
                        }
                        c.V0 = 0x1F800000;             // lui  $v0, 0x1f80
                        c.V0 = a.ReadU32(c.V0 + 164);  // lw   $v0, 0xa4 ($v0)
                        c.V0 = a.ReadU32(c.V0 + 56);   // lw   $v0, 0x38 ($v0)
                        // After func_80041924, the handlers below run only if bit 0 of byte +51 is
                        // set. Objects with +56 zero do not need the bit.
                        if (c.V0 != 0) {
                            c.RA = 0x800411B8;
                            func_80041924(c, m);
                            c.V0 = 0x1F800000;             // lui  $v0, 0x1f80
                            c.V0 = a.ReadU32(c.V0 + 164);  // lw   $v0, 0xa4 ($v0)
                            c.V0 = a.ReadU8(c.V0 + 51);    // lbu  $v0, 0x33 ($v0)
                            c.V0 = c.V0 & 1;               // andi $v0, $v0, 0x1
                            skipRest = c.V0 == 0;
                        }
                    }
                    if (!skipRest) {
                        c.V0 = 0x1F800000;             // lui  $v0, 0x1f80
                        c.V0 = a.ReadU32(c.V0 + 164);  // lw   $v0, 0xa4 ($v0)
                        c.V0 = a.ReadU32(c.V0 + 124);  // lw   $v0, 0x7c ($v0)
                        if (c.V0 != 0) {
                            c.A0 = 0;                  // or   $a0, $zero, $zero
                            c.RA = 0x800411FC;
                            func_800467E8(c, m);
                        }
                        c.A0 = 0x1F800000;             // lui  $a0, 0x1f80
                        c.A0 = a.ReadU32(c.A0 + 164);  // lw   $a0, 0xa4 ($a0)
                        c.V1 = a.ReadU32(c.A0 + 128);  // lw   $v1, 0x80 ($a0)
                        // The +64 word and +68 halfword of the object at +128 are copied to its
                        // +112 and +116 before the +108 handling.
                        if (c.V1 != 0) {
                            c.V0 = a.ReadU32(c.V1 + 64);   // lw   $v0, 0x40 ($v1)
                            a.WriteU32(c.V1 + 112, c.V0);  // sw   $v0, 0x70 ($v1)
                            c.V1 = a.ReadU32(c.A0 + 128);  // lw   $v1, 0x80 ($a0)
                            c.V0 = a.ReadU16(c.V1 + 68);   // lhu  $v0, 0x44 ($v1)
                            a.WriteU16(c.V1 + 116, (ushort)c.V0); // sh   $v0, 0x74 ($v1)
                            c.A0 = 0x1F800000;             // lui  $a0, 0x1f80
                            c.A0 = a.ReadU32(c.A0 + 164);  // lw   $a0, 0xa4 ($a0)
                        }
                        c.V1 = a.ReadU32(c.A0 + 108);  // lw   $v1, 0x6c ($a0)
                        a.WriteU32(c.GP + 1392, c.V1); // sw   $v1, 0x570 ($gp)
                        if (c.V1 == 0) {
                            c.V0 = 0xFFFFFFFF;         // addiu $v0, $zero, -0x1
                        } else {
                            c.V0 = 0xFFFFFFFF;         // addiu $v0, $zero, -0x1
                            // Countdown at +12 of the +108 block. -1 never counts, and while the
                            // word at 0x800EEE64+12 is nonzero the count is frozen. Otherwise it
                            // is decremented and the +4 callback runs, e.g. 3 becomes 2. On
                            // reaching 0, func_80043D40 runs and +108 is re-read. The callback is
                            // then taken from the new block, or skipped if +108 is now null.
                            c.A1 = a.ReadU32(c.V1 + 12); // lw   $a1, 0xc ($v1)
                            bool released = false;
                            if (c.A1 != c.V0) {
                                c.V0 = a.ReadU32(c.S0 + 12); // lw   $v0, 0xc ($s0)
                                if (c.V0 != 0) {
                                    c.V0 = c.A1 - 1;         // addiu $v0, $a1, -0x1
                                } else {
                                    c.V0 = c.A1 - 1;         // addiu $v0, $a1, -0x1
                                    if (c.V0 != 0) {
                                        a.WriteU32(c.V1 + 12, c.V0); // sw   $v0, 0xc ($v1)
                                    } else {
                                        a.WriteU32(c.V1 + 12, c.V0); // sw   $v0, 0xc ($v1)
                                        c.RA = 0x80041288;
                                        func_80043D40(c, m);
                                        c.V0 = 0x1F800000;             // lui  $v0, 0x1f80
                                        c.V0 = a.ReadU32(c.V0 + 164);  // lw   $v0, 0xa4 ($v0)
                                        c.V0 = a.ReadU32(c.V0 + 108);  // lw   $v0, 0x6c ($v0)
                                        a.WriteU32(c.GP + 1392, c.V0); // sw   $v0, 0x570 ($gp)
                                        released = c.V0 == 0;
                                    }
                                }
                            }
                            if (!released) {
                                c.V0 = a.ReadU32(c.GP + 1392); // lw   $v0, 0x570 ($gp)
                                c.V0 = a.ReadU32(c.V0 + 4);    // lw   $v0, 0x4 ($v0)
                                if (c.V0 != 0) {
                                    c.RA = 0x800412C8;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                        }
                        c.V0 = 0x1F800000;             // lui  $v0, 0x1f80
                        c.V0 = a.ReadU32(c.V0 + 164);  // lw   $v0, 0xa4 ($v0)
                        c.V0 = a.ReadU32(c.V0 + 60);   // lw   $v0, 0x3c ($v0)
                        if (c.V0 != 0) {
                            c.RA = 0x800412EC;
                            func_80047600(c, m);
                        }
                    }
                    // The current pointer moves to the captured next; the walk stops on returning
                    // to the head.
                    c.V0 = a.ReadU32(c.GP + 1352); // lw   $v0, 0x548 ($gp)
                    c.At = 0x1F800000;             // lui  $at, 0x1f80
                    a.WriteU32(c.At + 164, c.V0);  // sw   $v0, 0xa4 ($at)
                } while (c.V0 != c.S1);
            }
            c.RA = a.ReadU32(c.SP + 24);   // lw   $ra, 0x18 ($sp)
            c.S1 = a.ReadU32(c.SP + 20);   // lw   $s1, 0x14 ($sp)
            c.S0 = a.ReadU32(c.SP + 16);   // lw   $s0, 0x10 ($sp)
            c.SP = c.SP + 32;              // addiu $sp, $sp, 0x20
        }
    }
}
