/*
 * Reads and changes three pieces of shared state reached through fixed addresses: a record whose
 * pointer is stored at 2148466688 - 5768, the object in field +1328 of the structure whose pointer
 * is stored at 2148466688 - 9412, and an object whose pointer is stored at 528482304 + 164, with a
 * block in its +144 field. Every method works only on the context's register fields and on memory,
 * saving each S register and RA it uses in its own stack frame and restoring them before
 * returning. Word +100 of the record is uint.MaxValue when empty: func_80013614 fills it, and
 * func_80013444 and func_8001370C_hh hand it to func_800683F4 and empty it. func_8001381C_hh sets
 * up the +144 block, and func_8001399C and func_80013A18 then step it. All three end by calling
 * func_80013B7C or func_80013C94, chosen by a mode byte.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
using static Recompiled.MediEvil_hh;

namespace Recompiled;

public static unsafe partial class MediEvil_hh
{
   /// <summary>
   /// Reads the three words that func_80013548 copied into record +16/+20/+24 and passes them, with
   /// A3 = 1, to func_800485EC between func_80047F60 and func_80047F98. It clears bits 5 to 7 in
   /// the flags at +80 of the object at 528482304 + 164, clears bit 27 of the +1328 object's flags,
   /// calls func_80012274, then passes the record +100 value to func_800683F4 and marks that slot
   /// empty.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013444(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is some other IMemory implementation; every
        // method here that touches memory does the same.
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = 2148466688;
        c.V0 = a.ReadU32(c.S1 - 9412);
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.A0 = a.ReadU32(c.V0 + 1328);
        c.V0 = 2148466688;
        c.S0 = a.ReadU32(c.V0 - 5768);
        c.RA = 2147562608;
        func_80047F60(c, m);
        c.A0 = a.ReadU32(c.S0 + 16);
        c.A1 = a.ReadU32(c.S0 + 20);
        c.A2 = a.ReadU32(c.S0 + 24);
        c.A3 = 1;
        c.RA = 2147562628;
        func_800485EC(c, m);
        c.V0 = 528482304;
        c.A0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.A0 + 80);
        c.V1 = 4294967071;
        // 4294967071 is 0xFFFFFF1F, so the AND clears exactly bits 5, 6 and 7 (together 224), the
        // same bits that func_8001370C_hh sets with OR 224.
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 80, c.V0);
        c.RA = 2147562660;
        func_80047F98(c, m);
        c.V0 = a.ReadU32(c.S1 - 9412);
        c.A0 = a.ReadU32(c.V0 + 1328);
        c.V1 = 4160684032;
        c.V0 = a.ReadU32(c.A0 + 80);
        // 4160684032 | 65535 gives 0xF7FFFFFF, a mask that clears only bit 27 (134217728), the bit
        // that func_80013548 sets in this same word.
        c.V1 = c.V1 | 65535;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 80, c.V0);
        c.RA = 2147562696;
        func_80012274(c, m);
        // Arguments for func_800683F4: A0 is the record +100 value, A1 = 1, A2 = 40 and A3 = 0.
        // The fifth value, 30, goes into the outgoing slot at SP+16 of this frame.
        c.A1 = 1;
        c.A2 = 40;
        c.V0 = 30;
        a.WriteU32(c.SP + 16, c.V0);
        c.A0 = a.ReadU32(c.S0 + 100);
        c.A3 = 0;
        c.RA = 2147562724;
        func_800683F4(c, m);
        // Storing uint.MaxValue marks the slot empty, so the next func_80013614 call asks
        // func_80066E28 for a new value instead of keeping this one.
        c.V0 = uint.MaxValue;
        a.WriteU32(c.S0 + 100, c.V0);
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }
   /// <summary>
   /// Only passes the record pointer to func_800121E0; func_800137B4 does exactly the same.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013500(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688;
        c.A0 = a.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147562776;
        func_800121E0(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
   /// <summary>
   /// Returns at once, with no effect on registers or memory; the same holds for the other one-line
   /// methods in this class.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013528_hh(CpuContext c, IMemory m) {
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013530(CpuContext c, IMemory m) {
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013538(CpuContext c, IMemory m) {
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013540(CpuContext c, IMemory m) {
        return;
    }
   /// <summary>
   /// Copies the word triple at +36/+40/+44 of the +1328 object into record +16/+20/+24, where
   /// func_80013444 and func_8001370C_hh later read it. It passes the triple for the item at record
   /// +12 between func_80047F60 and func_80047F98, calls func_8002D0F4 on that item, sets bit 27 of
   /// the +1328 object's flags, and stores 9 in word +220 of the structure whose pointer is stored
   /// at 2148466688 - 9660.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013548(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 20, c.S1);
        c.S1 = 2148466688;
        c.A0 = a.ReadU32(c.S1 - 9412);
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.V1 = a.ReadU32(c.A0 + 1328);
        c.S0 = a.ReadU32(c.V0 - 5768);
        c.V0 = a.ReadU32(c.V1 + 36);
        a.WriteU32(c.S0 + 16, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.S0 + 20, c.V0);
        c.V0 = a.ReadU32(c.A0 + 1328);
        c.A0 = a.ReadU32(c.S0 + 12);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.S0 + 24, c.V0);
        c.RA = 2147562912;
        func_80047F60(c, m);
        c.A0 = a.ReadU32(c.S0 + 16);
        c.A1 = a.ReadU32(c.S0 + 20);
        c.A2 = a.ReadU32(c.S0 + 24);
        c.A3 = 1;
        c.RA = 2147562932;
        func_800485EC(c, m);
        c.RA = 2147562940;
        func_80047F98(c, m);
        c.A0 = a.ReadU32(c.S0 + 12);
        c.RA = 2147562952;
        func_8002D0F4(c, m);
        c.V0 = a.ReadU32(c.S1 - 9412);
        c.A0 = a.ReadU32(c.V0 + 1328);
        c.V0 = a.ReadU32(c.A0 + 80);
        c.V1 = 134217728;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0 + 80, c.V0);
        c.V0 = 2148466688;
        c.V1 = a.ReadU32(c.V0 - 9660);
        c.V0 = 9;
        a.WriteU32(c.V1 + 220, c.V0);
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001360C(CpuContext c, IMemory m) {
        return;
    }
   /// <summary>
   /// Fills record +100 lazily. Only when the slot holds uint.MaxValue does it call func_80066E28
   /// with 122 and four zero arguments and store the returned V0. On both paths it then calls
   /// func_8002C01C on record +80 and on record +84.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013614(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 32;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 28, c.RA);
        c.V1 = a.ReadU32(c.S0 + 100);
        c.V0 = uint.MaxValue;
        if (c.V1 != c.V0) {
            c.A0 = 122;
        } else {
            c.A0 = 122;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            // The fifth argument of func_80066E28 is passed as zero in the stack slot at SP+16.
            a.WriteU32(c.SP + 16, 0);
            c.RA = 2147563084;
            func_80066E28(c, m);
            a.WriteU32(c.S0 + 100, c.V0);
        }
        c.A0 = a.ReadU32(c.S0 + 80);
        c.RA = 2147563100;
        func_8002C01C(c, m);
        c.A0 = a.ReadU32(c.S0 + 84);
        c.RA = 2147563112;
        func_8002C01C(c, m);
        c.RA = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
   /// <summary>
   /// A0 and A1 are addresses inside the record (+32 and +16), not values read from it. Record +16
   /// is where func_80013548 stores its word triple.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013678_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688;
        c.A1 = a.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.A0 = c.A1 + 32;
        c.A1 = c.A1 + 16;
        c.RA = 2147563156;
        func_8001206C(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
   /// <summary>
   /// Calls func_80066E28 with 119 and zeros, and drops the V0 result, unlike func_80013614, which
   /// stores its result.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136A4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 32;
        c.A0 = 119;
        c.A1 = 0;
        c.A2 = c.A1;
        c.A3 = c.A1;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 16, 0);
        c.RA = 2147563204;
        func_80066E28(c, m);
        c.RA = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
   /// <summary>
   /// Performs func_80013678_hh's call and then func_80013500's call, in that order. S0 keeps the
   /// record pointer across the first call, so the second call gets it even if the callee changes
   /// A0.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136D4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 24;
        c.V0 = 2148466688;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = a.ReadU32(c.V0 - 5768);
        a.WriteU32(c.SP + 20, c.RA);
        c.A0 = c.S0 + 32;
        c.A1 = c.S0 + 16;
        c.RA = 2147563252;
        func_8001206C(c, m);
        c.A0 = c.S0;
        c.RA = 2147563260;
        func_800121E0(c, m);
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
   /// <summary>
   /// Works like func_80013444, with these differences: the second word of the saved triple is
   /// lowered by 800 (2000 becomes 1200); bits 5 to 7 are set instead of cleared; and 32767 is
   /// written as a halfword at +144 of the structure in field +128 of the object. Bit 27 of the
   /// +1328 flags is not touched, and the +100 slot is handed off and emptied the same way.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001370C_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 9412);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 28, c.RA);
        a.WriteU32(c.SP + 24, c.S0);
        c.A0 = a.ReadU32(c.V0 + 1328);
        c.V0 = 2148466688;
        c.S0 = a.ReadU32(c.V0 - 5768);
        c.RA = 2147563316;
        func_80047F60(c, m);
        c.A3 = 1;
        c.A0 = a.ReadU32(c.S0 + 16);
        c.A1 = a.ReadU32(c.S0 + 20);
        c.A2 = a.ReadU32(c.S0 + 24);
        c.A1 = c.A1 - 800;
        c.RA = 2147563340;
        func_800485EC(c, m);
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V1 + 80);
        c.V0 = c.V0 | 224;
        a.WriteU32(c.V1 + 80, c.V0);
        c.V1 = a.ReadU32(c.V1 + 128);
        c.V0 = 32767;
        a.WriteU16(c.V1 + 144, (ushort) c.V0);
        c.RA = 2147563384;
        func_80047F98(c, m);
        c.RA = 2147563392;
        func_80012274(c, m);
        c.A1 = 1;
        c.A2 = 40;
        c.V0 = 30;
        a.WriteU32(c.SP + 16, c.V0);
        c.A0 = a.ReadU32(c.S0 + 100);
        c.A3 = 0;
        c.RA = 2147563420;
        func_800683F4(c, m);
        c.V0 = uint.MaxValue;
        a.WriteU32(c.S0 + 100, c.V0);
        c.RA = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 32;
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137B4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 2148466688;
        c.A0 = a.ReadU32(c.V0 - 5768);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 2147563468;
        func_800121E0(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137DC_hh(CpuContext c, IMemory m) {
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137E4(CpuContext c, IMemory m) {
        return;
    }
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137EC(CpuContext c, IMemory m) {
        return;
    }
   /// <summary>
   /// Stores 5 in the word at 2148466688 - 4500 before calling func_8005A99C, so the callee already
   /// sees the new value.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800137F4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 24;
        c.V1 = 2148466688;
        c.V0 = 5;
        a.WriteU32(c.SP + 16, c.RA);
        a.WriteU32(c.V1 - 4500, c.V0);
        c.RA = 2147563532;
        func_8005A99C(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
   /// <summary>
   /// S1 keeps the record pointer and S2 the +144 block of the object at 528482304 + 164. After
   /// func_80046D74(1, 1), a code chosen by mode byte +6 of the sub-record at object +12 goes to
   /// func_80043434. The result of func_800434EC is stored in block +4. The record +140 slot is
   /// filled lazily with code 88, and func_800485EC places the object 1000 below its second word.
   /// Finally the same mode byte selects the follow-up call.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001381C_hh(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 40;
        c.A0 = 1;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V1 = 2148466688;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = a.ReadU32(c.V1 - 5768);
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S2);
        c.S2 = a.ReadU32(c.V0 + 144);
        c.A1 = c.A0;
        c.RA = 2147563600;
        func_80046D74(c, m);
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        // Mode 0 sets A0 to 49, mode 1 sets it to 5, and any other mode leaves 0. The labels below
        // only join these three cases before the shared call.
        if (c.V1 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.A0 = 0;
                goto L0;
            }
            c.A0 = 0;
            c.S0 = 528482304;
            goto L2;
        }
        c.A0 = 49;
        goto L1;
L0:
        c.A0 = 5;
L1:
        c.S0 = 528482304;
L2:
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.V0 + 12);
        c.A2 = a.ReadU16(c.V0 + 36);
        c.A3 = a.ReadU16(c.V0 + 40);
        c.A1 = a.ReadU8(c.V1 + 48);
        c.V1 = a.ReadU16(c.V0 + 44);
        a.WriteU32(c.SP + 16, c.V1);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU8(c.V0 + 17);
        // Shifting left by 4 multiplies byte +17 by 16, so a byte of 3 is passed as 48 in the
        // sixth-argument slot at SP+20.
        c.V0 = c.V0 << 4;
        a.WriteU32(c.SP + 20, c.V0);
        c.RA = 2147563728;
        func_80043434(c, m);
        // Unlike the record pointer, which is read from 2148466688 - 5768, 2148466688 - 5744 is
        // used directly as an address. Bit 2 of its word +40 and bit 6 (64) of its word +44 are
        // set before func_800434EC runs.
        c.V1 = 2148466688;
        c.V1 = c.V1 - 5744;
        c.V0 = a.ReadU32(c.V1 + 40);
        c.A0 = a.ReadU32(c.V1 + 44);
        c.V0 = c.V0 | 4;
        c.A0 = c.A0 | 64;
        a.WriteU32(c.V1 + 40, c.V0);
        a.WriteU32(c.V1 + 44, c.A0);
        c.RA = 2147563764;
        func_800434EC(c, m);
        // Block +4 takes func_800434EC's V0. func_80013A18 treats zero here as the case that goes
        // straight to func_8004847C, and func_80013B7C reads through it as a pointer.
        a.WriteU32(c.S2 + 4, c.V0);
        c.V1 = a.ReadU32(c.S1 + 140);
        c.V0 = uint.MaxValue;
        if (c.V1 != c.V0) {
            c.A0 = 88;
        } else {
            c.A0 = 88;
            c.A1 = 0;
            c.A2 = c.A1;
            // Here A3 carries the address of record +140 itself, whereas func_80013614 passes
            // zero; the returned V0 is then stored into that same slot.
            c.A3 = c.S1 + 140;
            a.WriteU32(c.SP + 16, 0);
            c.RA = 2147563804;
            func_80066E28(c, m);
            a.WriteU32(c.S1 + 140, c.V0);
        }
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A3 = 1;
        c.A0 = a.ReadU32(c.V0 + 36);
        c.A1 = a.ReadU32(c.V0 + 40);
        c.A2 = a.ReadU32(c.V0 + 44);
        // For example, a second word of 5000 is passed as 4000.
        c.A1 = c.A1 - 1000;
        c.RA = 2147563836;
        func_800485EC(c, m);
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        // Mode 0 goes on to func_80013B7C, mode 1 jumps to func_80013C94, and any other mode skips
        // both and returns.
        if (c.V1 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L4;
            }
            goto L5;
        }
        c.RA = 2147563892;
        func_80013B7C(c, m);
        goto L4;
L5:
        c.RA = 2147563908;
        func_80013C94(c, m);
L4:
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
        return;
    }
   /// <summary>
   /// Acts on the signed state byte at object +92, with A0 holding the +144 block. State 1 zeroes
   /// block word 0 and, only when mode byte +6 is 0, copies sub-record halfword +22 to halfword
   /// +144 of the structure reached through block +4 and its +128 field. State 2 halves and negates
   /// block word 0 and clears the counter halfword at block +8. Any other state returns with
   /// nothing changed.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001399C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.V0 = 1;
        // Sign extension makes a byte of 255 read as -1, so only the exact values 1 and 2 match.
        c.A1 = (uint)(sbyte) a.ReadU8(c.V1 + 92);
        c.A0 = a.ReadU32(c.V1 + 144);
        if (c.A1 == c.V0) {
            c.V0 = 2;
        } else {
            c.V0 = 2;
            if (c.A1 == c.V0) {
                goto L0;
            }
            return;
        }
        a.WriteU32(c.A0, 0);
        c.A1 = a.ReadU32(c.V1 + 12);
        c.V0 = a.ReadU8(c.A1 + 6);
        if (c.V0 != 0) {
            goto L1;
        }
        c.V0 = a.ReadU32(c.A0 + 4);
        c.V1 = a.ReadU32(c.V0 + 128);
        c.V0 = a.ReadU16(c.A1 + 22);
        a.WriteU16(c.V1 + 144, (ushort) c.V0);
        return;
L0:
        c.V0 = a.ReadU32(c.A0);
        a.WriteU16(c.A0 + 8, 0);
        // The shift is arithmetic on the signed word: 300 becomes -150, -300 becomes 150, and an
        // odd -301 becomes 151 because -301 >> 1 is -151.
        c.V0 = (uint)((int) c.V0 >> 1);
        c.V0 = 0 - c.V0;
        a.WriteU32(c.A0, c.V0);
L1:
        return;
    }
   /// <summary>
   /// Steps the +144 block once and places the object again; V0 is 0 on every exit. If block +4 is
   /// zero, or the signed byte at +54 of what it points to is negative, the method only calls
   /// func_8004847C(object, 3). Otherwise block word 0 grows by 262144, which is 4 in its upper 16
   /// bits. That upper part is added to object +40, and the sum is checked against the signed
   /// halfword limit at sub-record +22.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013A18(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304;
        c.A3 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.A1 = a.ReadU32(c.A3 + 144);
        c.V0 = a.ReadU32(c.A1 + 4);
        if (c.V0 == 0) {
            c.A0 = c.A3;
        } else {
            c.A0 = c.A3;
            c.V0 = (uint)(sbyte) a.ReadU8(c.V0 + 54);
            if ((int) c.V0 >= 0) {
                c.V0 = 262144;
                goto L0;
            }
            c.V0 = 262144;
            c.A0 = c.A3;
        }
        c.A1 = 3;
        c.RA = 2147564132;
        func_8004847C(c, m);
        c.V0 = 0;
        goto L4;
L0:
        c.V1 = a.ReadU32(c.A1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.A1, c.V1);
        c.V1 = (uint)((int) c.V1 >> 16);
        c.V0 = a.ReadU32(c.A3 + 12);
        c.A0 = a.ReadU32(c.A3 + 40);
        c.A2 = (uint)(short) a.ReadU16(c.V0 + 22);
        c.S1 = c.A0 + c.V1;
        c.V0 = (uint)((int) c.S1 < (int) c.A2 ? 1 : 0);
        // If the new value is at or past the limit, it is clamped to the limit. State 1 then calls
        // func_80046D74(2, 1); any other state counts the hit in halfword block +8.
        if (c.V0 != 0) {
            c.S0 = 528482304;
        } else {
            c.S0 = 528482304;
            c.V1 = (uint)(sbyte) a.ReadU8(c.A3 + 92);
            c.V0 = 1;
            if (c.V1 != c.V0) {
                c.S1 = c.A2;
            } else {
                c.S1 = c.A2;
                c.A0 = 2;
                c.A1 = c.V0;
                c.RA = 2147564216;
                func_80046D74(c, m);
                c.S0 = 528482304;
                goto L2;
            }
            c.V0 = a.ReadU16(c.A1 + 8);
            c.V0 = c.V0 + 1;
            a.WriteU16(c.A1 + 8, (ushort) c.V0);
            c.V0 = c.V0 & 65535;
            // While the count is below 2, word 0 is halved and negated. From the second hit on,
            // func_8004847C(object, 3) is called instead. Example: with word 0 at 262144 the first
            // hit sets it to -131072, and the next call adds 262144 to give 131072, whose upper
            // part is 2.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.A3;
            } else {
                c.A0 = c.A3;
                c.V0 = a.ReadU32(c.A1);
                c.V0 = (uint)((int) c.V0 >> 1);
                c.V0 = 0 - c.V0;
                a.WriteU32(c.A1, c.V0);
                goto L1;
            }
            c.A1 = 3;
            c.RA = 2147564288;
            func_8004847C(c, m);
L1:
            c.S0 = 528482304;
        }
L2:
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A1 = c.S1;
        c.A0 = a.ReadU32(c.V0 + 36);
        c.A2 = a.ReadU32(c.V0 + 44);
        c.A3 = 1;
        c.RA = 2147564316;
        func_800485EC(c, m);
        c.V0 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        // Same mode-byte dispatch as at the end of func_8001381C_hh.
        if (c.V1 == 0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            if (c.V1 == c.V0) {
                c.V0 = 0;
                goto L3;
            }
            c.V0 = 0;
            goto L4;
        }
        c.RA = 2147564372;
        func_80013B7C(c, m);
        c.V0 = 0;
        goto L4;
L3:
        c.RA = 2147564388;
        func_80013C94(c, m);
        c.V0 = 0;
L4:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
        return;
    }
   /// <summary>
   /// Saves the word triple at object +36/+40/+44 in the stack slots SP+16/+20/+24. It also writes
   /// the triple into words +0/+4/+8 of the structure in field +144 of the item in block +4.
   /// Between func_80047F60 and func_80047F98 it passes the triple to func_800485EC, then writes
   /// one halfword from each saved slot to halfwords +20/+22/+24 of the structure in the item's +12
   /// field.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013B7C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 48;
        a.WriteU32(c.SP + 36, c.S1);
        c.S1 = 528482304;
        c.V1 = a.ReadU32(c.S1 + 164);
        a.WriteU32(c.SP + 40, c.RA);
        a.WriteU32(c.SP + 32, c.S0);
        c.A0 = a.ReadU32(c.V1 + 36);
        c.S0 = a.ReadU32(c.V1 + 144);
        a.WriteU32(c.SP + 16, c.A0);
        c.V0 = a.ReadU32(c.V1 + 40);
        a.WriteU32(c.SP + 20, c.V0);
        c.V0 = a.ReadU32(c.V1 + 44);
        a.WriteU32(c.SP + 24, c.V0);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V1 = a.ReadU32(c.V0 + 144);
        a.WriteU32(c.V1, c.A0);
        c.V0 = a.ReadU32(c.SP + 20);
        a.WriteU32(c.V1 + 4, c.V0);
        c.V0 = a.ReadU16(c.V1 + 16);
        c.A0 = a.ReadU32(c.SP + 24);
        c.V0 = c.V0 & 2;
        // When bit 1 (value 2) of halfword +16 is set, the second word is read again from object
        // +40 after func_80047F60 returns, instead of from its saved slot. The first and third
        // words still come from the stack.
        if (c.V0 == 0) {
            a.WriteU32(c.V1 + 8, c.A0);
        } else {
            a.WriteU32(c.V1 + 8, c.A0);
            c.A0 = a.ReadU32(c.S0 + 4);
            c.RA = 2147564536;
            func_80047F60(c, m);
            c.A0 = a.ReadU32(c.SP + 16);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.A2 = a.ReadU32(c.SP + 24);
            c.A1 = a.ReadU32(c.V0 + 40);
            goto L0;
        }
        c.A0 = a.ReadU32(c.S0 + 4);
        c.RA = 2147564572;
        func_80047F60(c, m);
        c.A0 = a.ReadU32(c.SP + 16);
        c.A1 = a.ReadU32(c.SP + 20);
        c.A2 = a.ReadU32(c.SP + 24);
L0:
        c.A3 = 1;
        c.RA = 2147564592;
        func_800485EC(c, m);
        c.RA = 2147564600;
        func_80047F98(c, m);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V1 = a.ReadU32(c.V0 + 12);
        // ReadU16 on each 32-bit stack slot yields only one halfword of the stored value, so
        // values that do not fit in 16 bits are cut.
        c.V0 = a.ReadU16(c.SP + 16);
        a.WriteU16(c.V1 + 20, (ushort) c.V0);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V1 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU16(c.SP + 20);
        a.WriteU16(c.V1 + 22, (ushort) c.V0);
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V1 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU16(c.SP + 24);
        a.WriteU16(c.V1 + 24, (ushort) c.V0);
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
        return;
    }
}
