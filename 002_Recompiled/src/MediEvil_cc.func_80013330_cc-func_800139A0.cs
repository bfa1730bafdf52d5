/*
 * Behaviour routines that work on the object whose pointer is kept at 0x1F880000+0xA4, through an
 * emulated CPU context: arguments travel in A0–A3, results return in V0, and any S-registers and
 * RA a routine uses are saved in a stack frame taken from SP and restored before returning. Most
 * routines reach that object's state block at +0x90, advance counters or values there, and call
 * game routines such as func_80046D74 with small argument pairs once a threshold is met.
 * func_80013384_cc starts partway, using the registers and the 0x20-byte frame that
 * func_80013330_cc prepares. func_800139A0 fills a caller-supplied record from a lookup result and
 * two three-element inputs.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_cc
    {
        // 0x80013330
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013330_cc(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory for its typed read and write helpers; every routine
            // here does the same, so the memory passed in must be a PSMemory.
            var mem = (PSMemory)m;
            // Reserves a 0x20-byte frame with S0 at SP+0x18 and RA at SP+0x1C; both are restored
            // from those slots at the end, including by func_80013384_cc.
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = 0x1F880000;
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            mem.WriteU32(c.SP + 0x1C, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 0x50);
            // Only bit 0x10 of the word at +0x50 of the current object is tested; when it is set,
            // the routine does nothing but unwind its frame.
            c.V0 &= 0x10;
            if (c.V0 == 0u)
            {
                c.RA = 0x80013360;
                // The result in V0 must equal exactly 1 for the scan to run; any other value skips
                // it.
                MediEvil_game.func_8003966C(c, m);
                c.V1 = 1u;
                if (c.V0 == c.V1)
                {
                    c.V0 = mem.ReadU32(c.S0 + 0xA4);
                    c.V0 = mem.ReadU32(c.V0 + 0x7C);
                    // V1 becomes the entry count, a 16-bit value at +0x30 of the object at +0x7C,
                    // and A2 the first 0x60-byte entry, taken from +0x4; with a count of zero
                    // nothing is scanned.
                    c.V1 = mem.ReadU16(c.V0 + 0x30);
                    c.A2 = mem.ReadU32(c.V0 + 0x4);
                    if (c.V1 == 0u)
                    {
                        c.A1 = 0u;
                    }
                    else
                    {
                        c.A1 = 0u;
                        // A3 keeps the 0x1F880000 base through the loop so that the count can be
                        // reread on each pass.
                        c.A3 = c.S0;
                        bool matched = false;
                        while (true)
                        {
                            // Interrupts are polled on every iteration, so pending ones are
                            // serviced during the scan.
                            Interrupts.Poll(c, m);
                            // An entry qualifies only if its pointer at +0x48 is non-null and the
                            // 16-bit field at +0x4 of the record at +0xC of that pointer equals
                            // 0x66; the first such entry ends the scan.
                            c.A0 = mem.ReadU32(c.A2 + 0x48);
                            if (c.A0 != 0u)
                            {
                                c.V0 = mem.ReadU32(c.A0 + 0xC);
                                c.V1 = mem.ReadU16(c.V0 + 0x4);
                                c.V0 = 0x66;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.A3 + 0xA4);
                                    c.V0 = mem.ReadU32(c.V0 + 0x8);
                                    c.A2 = 0u;
                                    // The stack word at SP+0x10 is a fifth argument of 0 for
                                    // func_800483F8. The other arguments are A0 (the matching
                                    // +0x48 pointer), A1 (read from +0x80 of the object at
                                    // current+0x8), and A2 and A3, which are both 0.
                                    mem.WriteU32(c.SP + 0x10, 0u);
                                    c.A1 = mem.ReadU32(c.V0 + 0x80);
                                    c.A3 = c.A2;
                                    c.RA = 0x800133D8;
                                    MediEvil_game.func_800483F8(c, m);
                                    // After that, func_800482FC is called with 0 and then
                                    // func_80046D74 with (2, 1); many routines in this file end
                                    // with a similar (x, 1) call to func_80046D74.
                                    c.A0 = 0u;
                                    c.RA = 0x800133E0;
                                    MediEvil_game.func_800482FC(c, m);
                                    c.A0 = 2u;
                                    c.A1 = 1u;
                                    c.RA = 0x800133EC;
                                    MediEvil_game.func_80046D74(c, m);
                                    matched = true;
                                    break;
                                }
                            }
                            c.V0 = mem.ReadU32(c.A3 + 0xA4);
                            c.V0 = mem.ReadU32(c.V0 + 0x7C);
                            // The index in A1 is incremented and compared unsigned against the
                            // count, which is reread from memory. The loop therefore runs while
                            // index < count: with a count of 3 it checks entries 0, 1 and 2, and
                            // A2 moves 0x60 bytes between them.
                            c.A1 = c.A1 + 1;
                            c.V0 = mem.ReadU16(c.V0 + 0x30);
                            c.V0 = (c.A1 < c.V0) ? 1u : 0u;
                            if (c.V0 == 0u) { break; }
                            c.A2 = c.A2 + 0x60;
                        }
                        if (!matched) { c.A2 = c.A2 + 0x60; }
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x1C);
            c.S0 = mem.ReadU32(c.SP + 0x18);
            c.SP += 0x20;
        }

        // 0x80013384
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_cc(CpuContext c, IMemory m)
        {
            // Has no frame setup of its own. It expects V1 to hold the entry count, A2 the first
            // entry, S0 the 0x1F880000 base, and SP to point at a 0x20-byte frame whose slots
            // +0x18 and +0x1C hold the S0 and RA to restore, as func_80013330_cc leaves them.
            var mem = (PSMemory)m;
            if (c.V1 == 0u)
            {
                c.A1 = 0u;
            }
            else
            {
                c.A1 = 0u;
                c.A3 = c.S0;
                bool matched = false;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.A2 + 0x48);
                    if (c.A0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.A0 + 0xC);
                        c.V1 = mem.ReadU16(c.V0 + 0x4);
                        c.V0 = 0x66;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = mem.ReadU32(c.A3 + 0xA4);
                            c.V0 = mem.ReadU32(c.V0 + 0x8);
                            c.A2 = 0u;
                            mem.WriteU32(c.SP + 0x10, 0u);
                            c.A1 = mem.ReadU32(c.V0 + 0x80);
                            c.A3 = c.A2;
                            c.RA = 0x800133D8;
                            MediEvil_game.func_800483F8(c, m);
                            c.A0 = 0u;
                            c.RA = 0x800133E0;
                            MediEvil_game.func_800482FC(c, m);
                            c.A0 = 2u;
                            c.A1 = 1u;
                            c.RA = 0x800133EC;
                            MediEvil_game.func_80046D74(c, m);
                            matched = true;
                            break;
                        }
                    }
                    c.V0 = mem.ReadU32(c.A3 + 0xA4);
                    c.V0 = mem.ReadU32(c.V0 + 0x7C);
                    c.A1 = c.A1 + 1;
                    c.V0 = mem.ReadU16(c.V0 + 0x30);
                    c.V0 = (c.A1 < c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) { break; }
                    c.A2 = c.A2 + 0x60;
                }
                if (!matched) { c.A2 = c.A2 + 0x60; }
            }
            // Unwinds the caller's frame, releasing the 0x20 bytes that func_80013330_cc reserved.
            c.RA = mem.ReadU32(c.SP + 0x1C);
            c.S0 = mem.ReadU32(c.SP + 0x18);
            c.SP += 0x20;
        }

        // 0x80013428
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013428(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = 0x1F880000;
            c.V0 = mem.ReadU32(c.S1 + 0xA4);
            c.A3 = 1;
            mem.WriteU32(c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            // S0 holds the state block at +0x90 for the rest of the routine. A0–A2 take the words
            // at object +0x24, +0x28 and +0x2C, with the middle one offset by the signed 16-bit
            // value at state+0x6, and A3 is 1.
            c.S0 = mem.ReadU32(c.V0 + 0x90);
            c.A0 = mem.ReadU32(c.V0 + 0x24);
            c.A1 = mem.ReadU32(c.V0 + 0x28);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0x6);
            c.A2 = mem.ReadU32(c.V0 + 0x2C);
            c.A1 = c.A1 + c.V1;
            c.RA = 0x80013460;
            MediEvil_game.func_800485EC(c, m);
            c.V1 = 0x50000;
            // Adds 0x50000 to the word at state+0x4 on each call, so after two calls it has grown
            // by 0xA0000.
            c.V0 = mem.ReadU32(c.S0 + 0x4);
            c.A2 = mem.ReadU32(c.S1 + 0xA4);
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)mem.ReadU16(c.S0);
            mem.WriteU32(c.S0 + 0x4, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 0x28);
            // The comparison is signed: the finishing branch runs only when the word at
            // object+0x28 is at least (signed halfword at state+0x0) − 100; with state+0x0 = 300,
            // that means object+0x28 ≥ 200.
            c.A1 = c.V1 - 100;
            c.V0 = ((int)c.V0 < (int)c.A1) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                // The second func_800485EC call keeps the threshold (state+0x0 − 100) in A1 in
                // place of the current +0x28 value.
                c.A0 = mem.ReadU32(c.A2 + 0x24);
                c.A2 = mem.ReadU32(c.A2 + 0x2C);
                c.A3 = 1;
                c.RA = 0x8001349C;
                MediEvil_game.func_800485EC(c, m);
                c.A0 = 0u;
                c.RA = 0x800134A4;
                MediEvil_game.func_800482FC(c, m);
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 0x800134B0;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            // V0 is cleared, so the caller always sees 0; several routines below do the same.
            c.V0 = 0u;
            c.SP += 0x20;
        }

        // 0x800134C8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800134C8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1F880000;
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = mem.ReadU32(c.V0 + 0x90);
            // Passes the word at state+0x8 to func_80058344; func_8004847C is called with the
            // object pointer and 3 only when the result is zero.
            c.A0 = mem.ReadU32(c.V0 + 0x8);
            c.RA = 0x800134F0;
            MediEvil_game.func_80058344(c, m);
            if (c.V0 == 0u)
            {
                c.A0 = mem.ReadU32(c.S0 + 0xA4);
                c.A1 = 3u;
                c.RA = 0x80013504;
                MediEvil_game.func_8004847C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = 0u;
            c.SP += 0x18;
        }

        // 0x80013518
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013518(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1F880000;
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            mem.WriteU32(c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = mem.ReadU32(c.V0 + 0x90);
            c.RA = 0x8001353C;
            // func_80047FC8 receives whatever A0 the caller supplied; func_80046D74 then gets (1,
            // 1).
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 0x80013548;
            MediEvil_game.func_80046D74(c, m);
            c.A0 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = mem.ReadU32(c.A0 + 0xC);
            c.V0 = mem.ReadU8(c.V0 + 0x11);
            // The byte at +0x11 of the record at object+0xC, times 16, becomes the 16-bit value at
            // state+0x0; a byte of 5 gives 0x50.
            c.V0 = c.V0 << 4;
            mem.WriteU16(c.S1, (ushort)c.V0);
            // Follows pointers from object+0x74 through +0x8, +0x14, +0x0, +0x8 and +0x2C and sets
            // bit 0x8 in the word it reaches; every link in the chain must be a valid pointer.
            c.V0 = mem.ReadU32(c.A0 + 0x74);
            c.V0 = mem.ReadU32(c.V0 + 0x8);
            c.V0 = mem.ReadU32(c.V0 + 0x14);
            c.V0 = mem.ReadU32(c.V0 + 0x0);
            c.V0 = mem.ReadU32(c.V0 + 0x8);
            c.V1 = mem.ReadU32(c.V0 + 0x2C);
            c.V0 = mem.ReadU32(c.V1 + 0x0);
            c.V0 = c.V0 | 0x8;
            mem.WriteU32(c.V1 + 0x0, c.V0);
            // A shorter walk through the same +0x74, +0x8, +0x14 and +0x0 links reaches a record
            // whose 16-bit field at +0xE gets bit 0x10 set.
            c.V0 = mem.ReadU32(c.A0 + 0x74);
            c.V0 = mem.ReadU32(c.V0 + 0x8);
            c.V0 = mem.ReadU32(c.V0 + 0x14);
            c.V1 = mem.ReadU32(c.V0 + 0x0);
            c.V0 = mem.ReadU16(c.V1 + 0xE);
            c.V0 = c.V0 | 0x10;
            mem.WriteU16(c.V1 + 0xE, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        // 0x800135EC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800135EC_cc(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000;
            c.A1 = mem.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x18, c.RA);
            c.V1 = mem.ReadU32(c.A1 + 0x90);
            // Advances the 16-bit value at state+0x0 by 0x20 and keeps only 12 bits, so it wraps:
            // 0xFF0 becomes 0x010.
            c.V0 = mem.ReadU16(c.V1 + 0x0);
            c.A0 = c.SP + 0x10;
            c.V0 = c.V0 + 0x20;
            c.V0 = c.V0 & 0xFFF;
            mem.WriteU16(c.V1 + 0x0, (ushort)c.V0);
            // Builds three halfwords at SP+0x10 (0, the new value, 0) and passes their address in
            // A0, with object+0x10 in A1, to func_800A7A3C; the frame must stay reserved until
            // that call returns.
            mem.WriteU16(c.SP + 0x10, (ushort)0);
            c.V0 = mem.ReadU16(c.V1 + 0x0);
            c.A1 = c.A1 + 0x10;
            mem.WriteU16(c.SP + 0x14, (ushort)0);
            mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.RA = 0x80013630;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.V0 = 0u;
            c.SP += 0x20;
        }

        // 0x80013640
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013640(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1F880000;
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            mem.WriteU32(c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = mem.ReadU32(c.V0 + 0x90);
            c.RA = 0x80013664;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            c.V1 = mem.ReadU32(c.V0 + 0xC);
            c.V0 = mem.ReadU32(c.V1 + 0x28);
            // Bit 0x200 of the flags at +0x28 of the record at object+0xC selects the path;
            // func_80013748 and func_8001379C_cc are the routines in this file that set it.
            c.V0 = c.V0 & 0x200;
            if (c.V0 == 0u)
            {
                // On the clear path, func_80046D74 is called with (1, 1) and state+0x0 is reset to
                // 0.
                c.A0 = 1u;
                c.A1 = c.A0;
                c.RA = 0x800136D8;
                MediEvil_game.func_80046D74(c, m);
                mem.WriteU32(c.S1, 0u);
                c.S0 = 0x1F880000;
            }
            else
            {
                c.A0 = 1u;
                // On the set path, the fields that func_80013748 saved are read back. The value at
                // record+0x30 is the first argument to func_80046D74, record+0x34 is restored into
                // state+0x0, and record+0x38 goes to func_800485EC as the middle value, alongside
                // object +0x24 and +0x2C.
                c.A0 = mem.ReadU32(c.V1 + 0x30);
                c.A1 = 1u;
                c.RA = 0x80013694;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = mem.ReadU32(c.S0 + 0xA4);
                c.V0 = mem.ReadU32(c.V1 + 0xC);
                c.V0 = mem.ReadU32(c.V0 + 0x34);
                mem.WriteU32(c.S1, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 0xC);
                c.A0 = mem.ReadU32(c.V1 + 0x24);
                c.A2 = mem.ReadU32(c.V1 + 0x2C);
                c.A1 = mem.ReadU32(c.V0 + 0x38);
                c.A3 = 1u;
                c.RA = 0x800136C8;
                MediEvil_game.func_800485EC(c, m);
                c.S0 = 0x1F880000;
            }
            c.V0 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = mem.ReadU32(c.V0 + 0x70);
            c.A0 = mem.ReadU32(c.V0 + 0x4);
            c.RA = 0x800136FC;
            // Both paths then call func_8003BAF0 with the word at +0x4 of the object at
            // object+0x70, and copy two globals, read at 0x80020000−0x6F70 and −0x6F74, into +0x14
            // and +0x10 of that same target.
            MediEvil_game.func_8003BAF0(c, m);
            c.A1 = mem.ReadU32(c.S0 + 0xA4);
            c.V0 = mem.ReadU32(c.A1 + 0x70);
            c.V1 = 0x80020000;
            c.A0 = mem.ReadU32(c.V0 + 0x4);
            c.V0 = mem.ReadU32(c.V1 - 0x6F70);
            mem.WriteU32(c.A0 + 0x14, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x70);
            c.V1 = 0x80020000;
            c.A0 = mem.ReadU32(c.V0 + 0x4);
            c.V0 = mem.ReadU32(c.V1 - 0x6F74);
            mem.WriteU32(c.A0 + 0x10, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        // 0x80013748
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013748(CpuContext c, IMemory m)
        {
            // Uses no frame because it calls no other routine.
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000;
            c.V1 = mem.ReadU32(c.V0 + 0xA4);
            c.A0 = mem.ReadU32(c.V1 + 0xC);
            c.V0 = mem.ReadU32(c.A0 + 0x28);
            c.A1 = mem.ReadU32(c.V1 + 0x90);
            // Sets bit 0x200 in record+0x28 and stores a snapshot in the record at object+0xC: the
            // sign-extended byte at object+0x5C goes to +0x30, state+0x0 to +0x34 and object+0x28
            // to +0x38. func_80013640 later reads these back.
            c.V0 = c.V0 | 0x200;
            mem.WriteU32(c.A0 + 0x28, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 0xC);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x5C);
            mem.WriteU32(c.A0 + 0x30, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 0xC);
            c.V0 = mem.ReadU32(c.A1 + 0x0);
            mem.WriteU32(c.A0 + 0x34, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 0xC);
            c.V0 = mem.ReadU32(c.V1 + 0x28);
            mem.WriteU32(c.A0 + 0x38, c.V0);
        }

        // 0x8001379C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001379C_cc(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x18;
            c.V0 = 0x800F0000;
            c.A0 = 0x1F880000;
            // A second object is reached through the global pointer at 0x800F0000−0x24C4 and its
            // +0x530 field. Nothing happens unless bit 0x10000000 of that object's +0x50 word is
            // set and the first word of its +0x88 list equals the current object.
            c.V0 = mem.ReadU32(c.V0 - 0x24C4);
            c.V1 = 0x10000000;
            mem.WriteU32(c.SP + 0x14, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.A2 = mem.ReadU32(c.V0 + 0x530);
            c.A1 = mem.ReadU32(c.A0 + 0xA4);
            c.V0 = mem.ReadU32(c.A2 + 0x50);
            c.S0 = mem.ReadU32(c.A1 + 0x90);
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.A2 + 0x88);
                c.A0 = mem.ReadU32(c.V0 + 0x0);
                if (c.A0 == c.A1)
                {
                    c.V1 = mem.ReadU32(c.A0 + 0xC);
                    c.V0 = mem.ReadU32(c.V1 + 0x28);
                    // Marks the current object's record with bit 0x200, as func_80013748 does.
                    c.V0 = c.V0 | 0x200;
                    mem.WriteU32(c.V1 + 0x28, c.V0);
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5C);
                    c.V0 = 1u;
                    // state+0x0 counts up once per call, and the limit depends on the
                    // sign-extended byte at +0x5C. Counting from zero, a value of 1 fires on the
                    // 11th call with argument 2, and any other value fires on the 16th call with
                    // argument 4.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 0x0);
                        c.V0 = c.V0 + 1;
                        mem.WriteU32(c.S0 + 0x0, c.V0);
                        c.V0 = ((int)c.V0 < 11) ? 1u : 0u;
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.S0 + 0x0);
                        c.V0 = c.V0 + 1;
                        mem.WriteU32(c.S0 + 0x0, c.V0);
                        c.V0 = ((int)c.V0 < 16) ? 1u : 0u;
                        c.A0 = 4u;
                    }
                    if (c.V0 == 0u)
                    {
                        // On firing, func_80046D74 gets (2 or 4, 1), and state words +0x0 and +0x4
                        // are both zeroed so the count starts again.
                        c.A1 = 1u;
                        c.RA = 0x8001385C;
                        MediEvil_game.func_80046D74(c, m);
                        mem.WriteU32(c.S0 + 0x0, 0u);
                        mem.WriteU32(c.S0 + 0x4, 0u);
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = 0u;
            c.SP += 0x18;
        }

        // 0x80013878
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013878(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000;
            c.V1 = mem.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x14, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = mem.ReadU32(c.V1 + 0x90);
            // Increments state+0x0; when it reaches 5, which is the 5th call counting from zero,
            // it calls func_80046D74 with (3, 1) and resets the counter. Otherwise it runs the
            // per-call step.
            c.V0 = mem.ReadU32(c.S0 + 0x0);
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.S0 + 0x0, c.V0);
            c.V0 = ((int)c.V0 < 5) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A3 = 1u;
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 0x800138BC;
                MediEvil_game.func_80046D74(c, m);
                mem.WriteU32(c.S0 + 0x0, 0u);
            }
            else
            {
                c.A3 = 1u;
                // The per-call step calls func_800485EC with object+0x24, object+0x28 plus the
                // signed halfword at state+0x6, and object+0x2C. state+0x4 then grows by 0x40000,
                // and func_80048548 is called with (0x90, 1).
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x6);
                c.A1 = mem.ReadU32(c.V1 + 0x28);
                c.A0 = mem.ReadU32(c.V1 + 0x24);
                c.A2 = mem.ReadU32(c.V1 + 0x2C);
                c.A1 = c.A1 + c.V0;
                c.RA = 0x800138DC;
                MediEvil_game.func_800485EC(c, m);
                c.A0 = 0x90;
                c.A1 = 1u;
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                c.V1 = 0x40000;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 0x4, c.V0);
                c.RA = 0x800138F8;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = 0u;
            c.SP += 0x18;
        }

        // 0x8001390C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001390C_cc(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F880000;
            c.V1 = mem.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x14, c.RA);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = mem.ReadU32(c.V1 + 0x90);
            // Follows the same pattern as func_80013878, with a limit of 21 calls, a final
            // argument of 5, a step of 0x50000 and 0x91 passed to func_80048548.
            c.V0 = mem.ReadU32(c.S0 + 0x0);
            c.V0 = c.V0 + 1;
            mem.WriteU32(c.S0 + 0x0, c.V0);
            c.V0 = ((int)c.V0 < 21) ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.A3 = 1u;
                c.A0 = 5u;
                c.A1 = 1u;
                c.RA = 0x80013950;
                MediEvil_game.func_80046D74(c, m);
                mem.WriteU32(c.S0 + 0x0, 0u);
            }
            else
            {
                c.A3 = 1u;
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x6);
                c.A1 = mem.ReadU32(c.V1 + 0x28);
                c.A0 = mem.ReadU32(c.V1 + 0x24);
                c.A2 = mem.ReadU32(c.V1 + 0x2C);
                c.A1 = c.A1 + c.V0;
                c.RA = 0x80013970;
                MediEvil_game.func_800485EC(c, m);
                c.A0 = 0x91;
                c.A1 = 1u;
                c.V0 = mem.ReadU32(c.S0 + 0x4);
                c.V1 = 0x50000;
                c.V0 = c.V0 + c.V1;
                mem.WriteU32(c.S0 + 0x4, c.V0);
                c.RA = 0x8001398C;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.V0 = 0u;
            c.SP += 0x18;
        }

        // 0x800139A0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800139A0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x28;
            mem.WriteU32(c.SP + 0x10, c.S0);
            // A0 is the record to fill, A1 a 16-bit value (the mask drops its upper bits), A2
            // points to three words and A3 to three signed halfwords; all four are kept in S0–S3
            // across the calls.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 0x18, c.S2);
            c.S2 = c.A1 & 0xFFFF;
            c.A0 = c.S2;
            c.A1 = 0u;
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A2;
            mem.WriteU32(c.SP + 0x1C, c.S3);
            mem.WriteU32(c.SP + 0x20, c.RA);
            c.S3 = c.A3;
            c.RA = 0x800139D4;
            // func_80049B64(value, 0) produces the word stored at record+0x0, and func_8003BDC8 is
            // then called with (value, 1, 1, 0).
            MediEvil_game.func_80049B64(c, m);
            c.A0 = c.S2;
            c.A1 = 1u;
            c.A2 = c.A1;
            c.A3 = 0u;
            mem.WriteU32(c.S0 + 0x0, c.V0);
            c.RA = 0x800139EC;
            MediEvil_game.func_8003BDC8(c, m);
            // Each input word is shifted left 16 bits into record+0x4, +0x8 and +0xC, which drops
            // its upper 16 bits; an input of 3 is stored as 0x30000.
            c.V0 = mem.ReadU32(c.S1 + 0x0);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0x4, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x4);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0x8, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 0x8);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0xC, c.V0);
            // The halfwords are sign-extended before the shift, so -1 (0xFFFF) becomes 0xFFFF0000
            // at record+0x14, +0x18 and +0x1C; record+0x10 is not written.
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x0);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0x14, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x2);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0x18, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x4);
            c.V0 = c.V0 << 16;
            mem.WriteU32(c.S0 + 0x1C, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x20);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x28;
        }
    }
}
