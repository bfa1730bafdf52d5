/*
 * Manages a linked list of game objects and the heap that backs them. func_800A3FAC sets up twelve
 * size buckets over one region, and this must happen before any allocation. func_800A403C carves
 * best-fit blocks from those buckets, func_800A42B4 returns blocks and merges free neighbours, and
 * func_800A41E8 keeps each bucket sorted by size. func_800A3ADC allocates an object and links it
 * after the head node kept at GP+2056, counting it in GP+2060; func_800A3CE4 walks that list
 * calling per-object hooks, and func_800A3BE0 unlinks, notifies and frees an object. The remaining
 * routines swap the stack pointer, wait on a counter with a timeout, and step a pseudo-random
 * generator.
 */
using System;
using System.Buffers.Binary;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Runs inside a caller's 32-byte frame: it restores S0 to S2 and RA from it and pops it on
        /// exit. A3 points at a descriptor whose halfwords at +2, +0 and +28 choose the allocation
        /// size, and S0, S1 and S2 are stored into the new object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3ADC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.V0 = a.ReadU16(c.A3 + 2);
c.V0 &= 16;
// Flag bit 16 gives a fixed 112-byte object. Otherwise type 1 adds 56 bytes per item counted at
// +28, and types 0 and 2 add 40 per item. For a count of 3, type 1 asks for 3*7*8+112 = 280 bytes
// and type 0 asks for 3*5*8+112 = 232.
if (c.V0 != 0) {
        c.V0 = 1;
        c.A0 = 0;
        c.A0 += 112;
    } else {
        c.V0 = 1;
        c.V1 = a.ReadU16(c.A3 + 0);
        c.A3 = a.ReadU16(c.A3 + 28);
        if (c.V1 == c.V0) {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            c.V0 = c.A3 << 3;
            c.V0 = c.V0 - c.A3;
            c.A0 = c.V0 << 3;
            c.A0 += 112;
        } else {
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            c.V0 = 2;
            c.A0 += 112;
            if (c.V1 == 0 || c.V1 == c.V0) {
                c.V0 = c.A3 << 2;
                c.V0 = c.V0 + c.A3;
                c.A0 = c.V0 << 3;
                c.A0 += 112;
            }
        }
    }
c.A1 = 0;
c.RA = 0x800A3B58;
// The allocator returns a pointer just past its 20-byte block header, or 0 when no bucket has
// room.
func_800A403C(c, m);
c.A1 = c.V0;
c.V1 = a.ReadU32(c.GP + 2056);
// The payload pointer kept at +44 points just past the 48-byte object header.
c.V0 = c.A1 + 48;
a.WriteU32(c.A1 + 44, c.V0);
// Inserts the object as the first entry after the head node, with +0 as the forward link and +4 as
// the backward link; the old first entry gets a back link only when one existed.
c.V0 = a.ReadU32(c.V1 + 0);
a.WriteU32(c.A1 + 0, c.V0);
if (c.V0 != 0) {
        c.V0 = a.ReadU32(c.V1 + 0);
        a.WriteU32(c.V0 + 4, c.A1);
    }
c.A0 = a.ReadU32(c.GP + 2056);
c.V1 = a.ReadU16(c.GP + 2060);
c.V0 = c.A1;
a.WriteU32(c.A0 + 0, c.V0);
a.WriteU32(c.V0 + 4, c.A0);
// Stores the type from S1 at +8, the flags from S2 at +10 and the S0 pointer at +12, a record
// whose halfword +10 func_800A3BE0 and func_800A3D60 decrement. It also clears the hook slots at
// +28 and +36, which the walk and the destroy routine test before calling.
a.WriteU16(c.V0 + 8, (ushort)c.S1);
a.WriteU16(c.V0 + 10, (ushort)c.S2);
a.WriteU32(c.V0 + 24, 0);
a.WriteU32(c.V0 + 12, c.S0);
a.WriteU32(c.V0 + 16, 0);
a.WriteU16(c.V0 + 20, (ushort)0);
a.WriteU32(c.V0 + 40, 0);
a.WriteU32(c.V0 + 28, 0);
a.WriteU32(c.V0 + 32, 0);
a.WriteU32(c.V0 + 36, 0);
c.RA = a.ReadU32(c.SP + 28);
c.S2 = a.ReadU32(c.SP + 24);
c.S1 = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
// The live-object count at GP+2060 is read before the stores but written back, incremented, only
// here.
c.V1 = c.V1 + 1;
a.WriteU16(c.GP + 2060, (ushort)c.V1);
c.SP = c.SP + 32;
return;
}

        /// <summary>
        /// Destroys the object at A0, which S0 holds for the whole body. The 24-byte frame pushed
        /// here is popped either at the end or by the jump-table target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3BE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 24;
a.WriteU32(c.SP + 16, c.S0);
c.S0 = c.A0;
a.WriteU32(c.SP + 20, c.RA);
c.V1 = a.ReadU32(c.S0 + 4);
c.V0 = a.ReadU32(c.S0 + 0);
// The predecessor link is used without a null check because entries are only ever inserted after
// the head node; only the successor is checked.
a.WriteU32(c.V1 + 0, c.V0);
c.V1 = a.ReadU32(c.S0 + 0);
if (c.V1 != 0) {
        c.V0 = a.ReadU32(c.S0 + 4);
        a.WriteU32(c.V1 + 4, c.V0);
    }
c.V0 = a.ReadU16(c.GP + 2060);
c.V1 = a.ReadU32(c.S0 + 36);
c.V0 = c.V0 - 1;
a.WriteU16(c.GP + 2060, (ushort)c.V0);
// A non-zero +36 is a destroy hook, called with A0 set to the object while its memory is still
// allocated.
if (c.V1 != 0) {
        c.A0 = c.S0;
        c.RA = 0x800A3C3C;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
    }
// Flag 128, set by func_800A3D60, means the object was already detached, so the +12 record is not
// decremented twice. Otherwise that record's halfword +10 drops by one, and with flag 512 set
// func_800A0884 receives the record once its count reaches zero.
c.V0 = a.ReadU16(c.S0 + 10);
c.V0 &= 128;
if (c.V0 == 0) {
        c.V0 = a.ReadU32(c.S0 + 12);
        c.V1 = a.ReadU16(c.V0 + 10);
        c.V1 = c.V1 - 1;
        a.WriteU16(c.V0 + 10, (ushort)c.V1);
        c.V0 = a.ReadU16(c.S0 + 10);
        c.V0 &= 512;
        if (c.V0 != 0) {
            c.A0 = a.ReadU32(c.S0 + 12);
            c.V0 = (uint)(short)a.ReadU16(c.A0 + 10);
            if (c.V0 == 0) {
                c.RA = 0x800A3C9C;
                func_800A0884(c, m);
            }
        }
    }
// Types 0 to 4 index a table of code addresses at 0x800C6D40, so type 1 reads 0x800C6D44. An entry
// other than func_800A3CCC is dispatched in place of the rest of this method and must restore S0,
// RA and SP as func_800A3CCC does. Type 5 and above skip freeing.
c.V1 = a.ReadU16(c.S0 + 8);
c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
if (c.V0 == 0) {
        c.V0 = 2148270080;
    } else {
        c.V0 = 2148270080;
        c.V0 = c.V0 + 27968;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1 + 0);
        if (c.V0 != 0x800A3CCC) {
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
        }
        c.A0 = c.S0;
        c.RA = 0x800A3CD4;
        func_800A42B4(c, m);
    }
c.RA = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

        /// <summary>
        /// Jump-table continuation of func_800A3BE0: frees the object in S0 and pops that method's
        /// 24-byte frame, so it only works when entered from there with S0 and the frame still
        /// live.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3CCC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.A0 = c.S0;
c.RA = 0x800A3CD4;
func_800A42B4(c, m);
c.RA = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

        /// <summary>
        /// Visits every object after the head node in forward-link order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3CE4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 32;
a.WriteU32(c.SP + 16, c.S0);
c.S0 = a.ReadU32(c.GP + 2056);
a.WriteU32(c.SP + 24, c.RA);
a.WriteU32(c.SP + 20, c.S1);
c.S0 = a.ReadU32(c.S0 + 0);
c.S1 = 3;
if (c.S0 != 0) {
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.S0 + 8);
            // Type 3 objects first have their payload pointer at +44 passed to func_800A6254.
            if (c.V0 == c.S1) {
                c.A0 = a.ReadU32(c.S0 + 44);
                c.RA = 0x800A3D24;
                func_800A6254(c, m);
            }
            // A non-zero +28 hook is then called with A0 set to the object.
            c.V0 = a.ReadU32(c.S0 + 28);
            if (c.V0 != 0) {
                c.A0 = c.S0;
                c.RA = 0x800A3D3C;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            // The forward link is read only after the hook returns, so a hook that changes the
            // neighbours also changes which object is visited next.
            c.S0 = a.ReadU32(c.S0 + 0);
        } while (c.S0 != 0);
    }
c.RA = a.ReadU32(c.SP + 24);
c.S1 = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return;
}

        /// <summary>
        /// Detaches the object at A0 from its +12 record: the record's +10 count drops, +12 is
        /// cleared and flag 128 is set so func_800A3BE0 skips a second decrement. It reads through
        /// +12, so it must run at most once per object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3D60(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.V0 = a.ReadU32(c.A0 + 12);
c.V1 = a.ReadU16(c.V0 + 10);
c.V1 = c.V1 - 1;
a.WriteU16(c.V0 + 10, (ushort)c.V1);
c.V1 = a.ReadU16(c.A0 + 10);
a.WriteU32(c.A0 + 12, 0);
c.V1 = c.V1 | 128;
a.WriteU16(c.A0 + 10, (ushort)c.V1);
return;
}

        /// <summary>
        /// Swaps stacks: returns the current SP in V0 and makes A0 the new SP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3D8C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
c.V0 = c.SP;
c.SP = c.A0;
return;
}

        /// <summary>
        /// Forwards to the runtime's VSync with the registers unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void VSync_game(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
ZalriVel.Runtime.Sdk.LibEtc.VSync(c, m);
return;
}

        /// <summary>
        /// Waits until the signed counter word at 0x800EC924 reaches A0, with a budget of A1
        /// &lt;&lt; 15 passes kept on the stack. For A1 = 2 the budget starts at 65536, and the
        /// timeout fires on the 65537th pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void v_wait_game(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 32;
c.A1 = c.A1 << 15;
a.WriteU32(c.SP + 16, c.A1);
c.V0 = 0x800F0000;
c.V0 = a.ReadU32(c.V0 - 14044);
c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
a.WriteU32(c.SP + 24, c.RA);
// If the counter has already reached A0, the loop never runs.
if (c.V0 != 0) {
        c.V1 = 0xFFFFFFFF;
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.SP + 16);
            c.V0 = c.V0 - 1;
            a.WriteU32(c.SP + 16, c.V0);
            c.V0 = a.ReadU32(c.SP + 16);
            // When the budget runs out, it calls func_800B9B24 with the address 0x800C6D54, then
            // func_800A91E0(0) and func_800B9B84(3, 0), and stops waiting although the counter is
            // still below A0.
            if (c.V0 == c.V1) {
                c.A0 = 0x800C0000;
                c.A0 = c.A0 + 27988;
                c.RA = 0x800A3F68;
                func_800B9B24(c, m);
                c.A0 = 0;
                c.RA = 0x800A3F70;
                func_800A91E0(c, m);
                c.A0 = 3;
                c.A1 = 0;
                c.RA = 0x800A3F7C;
                func_800B9B84(c, m);
                break;
            }
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 14044);
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
        } while (c.V0 != 0);
    }
c.RA = a.ReadU32(c.SP + 24);
c.SP = c.SP + 32;
return;
}

        /// <summary>
        /// Initialises the heap over A0 with A1 bytes rounded up to a multiple of 4, so 1001
        /// becomes 1004. Twelve 20-byte sentinels at 0x800F38A4 each start as an empty circular
        /// list, with both links pointing to itself and size 0x7FFFFFFF, which stops size scans at
        /// the end of the list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A3FAC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.A1 = c.A1 + 3;
c.V0 = 4294967292;
c.A3 = c.A1 & c.V0;
a.WriteU32(c.GP + 2068, c.A0);
c.A2 = 0;
c.A0 = 2147418112;
c.A0 = c.A0 | 65535;
c.V0 = 0x800F0000;
c.V1 = c.V0 + 14500;
while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // The loop fills sentinels 0 to 10; sentinel 11 is set up after it.
        a.WriteU32(c.V1 + 12, c.V1);
        a.WriteU32(c.V1 + 8, c.V1);
        a.WriteU32(c.V1 + 16, c.A0);
        c.A2 = c.A2 + 1;
        c.V0 = (uint)(c.A2 < 11 ? 1 : 0);
        if (c.V0 == 0) {
            break;
        }
        c.V1 = c.V1 + 20;
    }
c.V1 = c.V1 + 20;
c.A1 = 2147418112;
c.A1 = c.A1 | 65535;
c.A0 = 0x800F0000;
c.A0 = c.A0 + 14500;
c.V0 = c.A2 << 2;
c.V0 = c.V0 + c.A2;
c.V0 = c.V0 << 2;
c.V1 = a.ReadU32(c.GP + 2068);
c.V0 = c.V0 + c.A0;
// The whole region becomes one free block in bucket 11. Its +0 and +4 physical-neighbour links are
// zero, +8 and +12 are its bucket links, and +16 holds the rounded length minus the 20-byte
// header; a positive size means free, a negative one in use.
a.WriteU32(c.V0 + 16, c.A1);
a.WriteU32(c.GP + 2064, c.A3);
a.WriteU32(c.V0 + 12, c.V1);
a.WriteU32(c.V0 + 8, c.V1);
a.WriteU32(c.V1 + 8, c.V0);
a.WriteU32(c.V1 + 12, c.V0);
c.V0 = c.A3 - 20;
a.WriteU32(c.V1 + 0, 0);
a.WriteU32(c.V1 + 4, 0);
a.WriteU32(c.V1 + 16, c.V0);
return;
}

        /// <summary>
        /// Allocates A0 bytes and returns the payload 20 bytes past the chosen header, or 0. The
        /// request becomes (A0+7) &amp; ~3, at least 16, which always leaves a last word beyond the
        /// requested bytes for the marker written below; A0 = 10 gives 16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A403C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 40;
c.A0 = c.A0 + 7;
c.V0 = 4294967292;
a.WriteU32(c.SP + 28, c.S1);
c.S1 = c.A0 & c.V0;
c.V0 = (uint)(c.S1 < 16 ? 1 : 0);
a.WriteU32(c.SP + 36, c.RA);
a.WriteU32(c.SP + 32, c.S2);
a.WriteU32(c.SP + 24, c.S0);
if (c.V0 != 0) {
        c.S1 = 16;
    }
// GTE registers 30 and 31 give the size's leading-zero count. The first bucket searched is 26
// minus that count, capped at 10, plus one. For 100 bytes the count is 25, so the search starts in
// bucket 2, where func_800A41E8 files a 100-byte block; 16 bytes gives a count of 27 and starts at
// bucket 0.
ZalriVel.Runtime.Gte.Write(30, c.S1);
c.V0 = c.SP + 16;
uint gte_rd_31 = ZalriVel.Runtime.Gte.Read(31);
a.WriteU32(c.V0 + 0, gte_rd_31);
c.V1 = a.ReadU32(c.SP + 16);
c.V0 = 26;
c.V0 = c.V0 - c.V1;
a.WriteU32(c.SP + 16, c.V0);
c.V0 = (uint)((int)c.V0 < 11 ? 1 : 0);
if (c.V0 == 0) {
        c.V0 = 10;
        a.WriteU32(c.SP + 16, c.V0);
    }
c.V0 = 0x800F0000;
c.A0 = c.V0 + 14500;
while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = a.ReadU32(c.SP + 16);
        c.V1 = c.V0 + 1;
        c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
        a.WriteU32(c.SP + 16, c.V1);
        // Past bucket 11 nothing fits: func_800A43B0 is called with the size, and 0 is returned.
        if (c.V0 == 0) {
            c.A0 = c.S1;
            c.RA = 0x800A40C8;
            func_800A43B0(c, m);
            c.V0 = 0;
            c.RA = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 40;
            return;
        }
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V0 + c.A0;
        c.S0 = a.ReadU32(c.V1 + 12);
        if (c.S0 == c.V1) {
            continue;
        }
        // Each bucket is sorted by ascending size, so the scan closes in from both ends. A front
        // block that fits is the smallest fit, and a back block that is too small means the block
        // after it is the smallest fit.
        while (true) {
            c.V0 = a.ReadU32(c.S0 + 16);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2147418112;
                break;
            }
            c.V0 = 2147418112;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1 + 16);
            c.V0 = (uint)(c.V0 < c.S1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = 2147418112;
                c.S0 = a.ReadU32(c.V1 + 12);
                break;
            }
            c.V0 = 2147418112;
            c.S0 = a.ReadU32(c.S0 + 12);
        }
        // Landing on the sentinel, recognised by its 0x7FFFFFFF size, means this bucket has no
        // fit, so the next bucket is tried.
        c.V1 = a.ReadU32(c.S0 + 16);
        c.V0 = c.V0 | 65535;
        if (c.V1 != c.V0) {
            break;
        }
    }
// A remainder of 108 bytes or more is split off as a new free block just after the payload and
// filed by size; smaller remainders stay inside the allocation. For example, a 1000-byte block
// serving 100 bytes leaves a header at +120 with size 880.
c.A1 = c.V1 - c.S1;
c.V0 = (uint)(c.A1 < 108 ? 1 : 0);
if (c.V0 != 0) {
        c.V0 = c.S1 + 20;
    } else {
        c.V0 = c.S1 + 20;
        c.S2 = c.S0 + c.V0;
        c.A0 = c.S2;
        a.WriteU32(c.S2 + 0, c.S0);
        c.V1 = a.ReadU32(c.S0 + 4);
        c.V0 = c.A1 - 20;
        a.WriteU32(c.S2 + 16, c.V0);
        a.WriteU32(c.S2 + 4, c.V1);
        c.RA = 0x800A4174;
        func_800A41E8(c, m);
        c.V0 = a.ReadU32(c.S0 + 4);
        if (c.V0 != 0) {
            a.WriteU32(c.V0 + 0, c.S2);
        }
        a.WriteU32(c.S0 + 4, c.S2);
        a.WriteU32(c.S0 + 16, c.S1);
    }
// Unlinks the block from its bucket, writes a fixed marker into the last payload word, and negates
// the size to mark the block in use.
c.V1 = a.ReadU32(c.S0 + 8);
c.V0 = a.ReadU32(c.S0 + 12);
c.A0 = 3735879680;
a.WriteU32(c.V1 + 12, c.V0);
c.V1 = a.ReadU32(c.S0 + 12);
c.V0 = a.ReadU32(c.S0 + 8);
c.A0 = c.A0 | 64206;
a.WriteU32(c.V1 + 8, c.V0);
c.V1 = a.ReadU32(c.S0 + 16);
c.V0 = c.S0 + 20;
c.V1 = c.V0 + c.V1;
a.WriteU32(c.V1 - 4, c.A0);
c.V1 = a.ReadU32(c.S0 + 16);
c.V1 = 0 - c.V1;
a.WriteU32(c.S0 + 16, c.V1);
c.RA = a.ReadU32(c.SP + 36);
c.S2 = a.ReadU32(c.SP + 32);
c.S1 = a.ReadU32(c.SP + 28);
c.S0 = a.ReadU32(c.SP + 24);
c.SP = c.SP + 40;
return;
}

        /// <summary>
        /// Files the free block at A0 into the bucket for its size, which is 27 minus its
        /// leading-zero count, so 16 to 31 bytes go to bucket 0 and 64 to 127 to bucket 2. The
        /// unsigned cap sends any index past 11 to bucket 11.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A41E8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 8;
c.A2 = c.A0;
c.A1 = a.ReadU32(c.A2 + 16);
ZalriVel.Runtime.Gte.Write(30, c.A1);
uint gte_rd_31 = ZalriVel.Runtime.Gte.Read(31);
a.WriteU32(c.SP + 0, gte_rd_31);
c.V1 = a.ReadU32(c.SP + 0);
c.V0 = 27;
c.V0 = c.V0 - c.V1;
a.WriteU32(c.SP + 0, c.V0);
c.V0 = (uint)(c.V0 < 12 ? 1 : 0);
if (c.V0 == 0) {
        c.V0 = 11;
        a.WriteU32(c.SP + 0, c.V0);
    }
c.V0 = 0x800F0000;
c.A0 = a.ReadU32(c.SP + 0);
c.V0 = c.V0 + 14500;
c.V1 = c.A0 << 2;
c.V1 = c.V1 + c.A0;
c.V1 = c.V1 << 2;
c.V1 = c.V1 + c.V0;
c.A0 = a.ReadU32(c.V1 + 12);
// Keeps the bucket sorted by ascending size. Scanning from both ends, it inserts before the first
// front block at least as large, or after the first back block no larger; the sentinel's
// 0x7FFFFFFF size ends the front scan.
while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V1 = a.ReadU32(c.V1 + 8);
        c.V0 = a.ReadU32(c.A0 + 16);
        c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A0;
            c.A0 = a.ReadU32(c.V1 + 8);
            a.WriteU32(c.A0 + 12, c.A2);
            break;
        }
        c.V0 = a.ReadU32(c.V1 + 16);
        c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = c.V1;
            c.V1 = a.ReadU32(c.V1 + 12);
            a.WriteU32(c.A0 + 12, c.A2);
            break;
        }
        c.A0 = a.ReadU32(c.A0 + 12);
    }
a.WriteU32(c.A2 + 8, c.A0);
a.WriteU32(c.V1 + 8, c.A2);
a.WriteU32(c.A2 + 12, c.V1);
c.SP = c.SP + 8;
return;
}

        /// <summary>
        /// Frees the payload at A0: the header 20 bytes before it has its size negated back to
        /// positive, and the block then merges with any free physical neighbour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A42B4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.SP = c.SP - 24;
c.A1 = c.A0 - 20;
a.WriteU32(c.SP + 16, c.RA);
c.V0 = a.ReadU32(c.A1 + 16);
c.V0 = 0 - c.V0;
a.WriteU32(c.A1 + 16, c.V0);
c.A2 = a.ReadU32(c.A0 - 20);
c.A3 = a.ReadU32(c.A1 + 4);
// A free previous neighbour absorbs this block: it takes over the physical next link, grows by
// this block's size plus 20, and leaves its bucket because its size changed. A1 then names the
// merged block.
if (c.A2 != 0) {
        c.V0 = a.ReadU32(c.A2 + 16);
        if ((int)c.V0 > 0) {
            a.WriteU32(c.A2 + 4, c.A3);
            if (c.A3 != 0) {
                a.WriteU32(c.A3 + 0, c.A2);
            }
            c.V0 = a.ReadU32(c.A2 + 16);
            c.V1 = a.ReadU32(c.A1 + 16);
            c.A1 = a.ReadU32(c.A2 + 8);
            c.A0 = a.ReadU32(c.A2 + 12);
            c.V0 = c.V0 + 20;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A2 + 16, c.V0);
            a.WriteU32(c.A1 + 12, c.A0);
            c.V1 = a.ReadU32(c.A2 + 12);
            c.V0 = a.ReadU32(c.A2 + 8);
            c.A1 = c.A2;
            a.WriteU32(c.V1 + 8, c.V0);
        }
    }
// A free next neighbour is absorbed the same way, and the merged block is refiled by size last.
// Freeing 100 bytes between free blocks of 200 and 300 yields 200+20+100+20+300 = 640.
if (c.A3 != 0) {
        c.V0 = a.ReadU32(c.A3 + 16);
        if ((int)c.V0 > 0) {
            c.V0 = a.ReadU32(c.A3 + 4);
            a.WriteU32(c.A1 + 4, c.V0);
            c.V0 = a.ReadU32(c.A3 + 4);
            if (c.V0 != 0) {
                a.WriteU32(c.V0 + 0, c.A1);
            }
            c.V0 = a.ReadU32(c.A1 + 16);
            c.V1 = a.ReadU32(c.A3 + 16);
            c.V0 = c.V0 + 20;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 16, c.V0);
            c.V1 = a.ReadU32(c.A3 + 8);
            c.V0 = a.ReadU32(c.A3 + 12);
            a.WriteU32(c.V1 + 12, c.V0);
            c.V1 = a.ReadU32(c.A3 + 12);
            c.V0 = a.ReadU32(c.A3 + 8);
            a.WriteU32(c.V1 + 8, c.V0);
        }
    }
c.A0 = c.A1;
c.RA = 0x800A43A0;
func_800A41E8(c, m);
c.RA = a.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
}

        /// <summary>
        /// Empty hook that func_800A403C calls when no bucket has room; it leaves every register
        /// untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A43B0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
return;
}

        /// <summary>
        /// Steps the 32-bit seed at 0x800F3994 as seed*1103515245 + 12345, keeping the low word. It
        /// returns bits 16 to 30 of the new seed, a value from 0 to 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void func_800A43B8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {var a = (ZalriVel.Runtime.Memory.PSMemory)m;
c.V1 = 1103495168;
c.V0 = 0x800F0000;
c.V0 = a.ReadU32(c.V0 + 14740);
c.V1 = c.V1 | 20077;
long r44 = (long)(int)c.V0 * (long)(int)c.V1;
c.LO = (uint)r44;
c.HI = (uint)(r44 >> 32);
c.A0 = c.LO;
c.V0 = c.A0 + 12345;
c.At = 0x800F0000;
a.WriteU32(c.At + 14740, c.V0);
c.V0 = c.V0 >> 16;
c.V0 = c.V0 & 32767;
return;
}

    }
}
