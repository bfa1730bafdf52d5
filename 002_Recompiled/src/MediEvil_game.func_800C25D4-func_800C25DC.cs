/*
 * Two entry points run the same per-entry update step and differ only in the tag ORed into the
 * first halfword they write. Each finds a halfword table through a pointer held in a fixed global
 * word, uses S3 as the halfword index into it and S0 as the source record, and writes or patches
 * the slots 0, 2, 8 and 10 bytes past that index. S1 is a mask choosing which fields to copy, and
 * any nonzero S2 makes every masked step run. Values are clamped to the widths of the packed
 * fields before they are merged. After each entry S4 counts toward 24, passing control to
 * func_800C24C0 for the next entry; after the last one the frame is unwound and the method
 * returns.
 */
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Entry point that tags slot 0 with 40960; from there its body matches func_800C25DC step for
    /// step. It reads S0 through S5 and A1 as they arrive and expects a 56-byte frame already on
    /// the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25D4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.A0 = 40960;
        // The record's signed halfword at offset 8 is clamped into 0..127, so 200 gives A1 = 127
        // and -3 gives 0. An in-range value does not touch A1, which keeps the value it entered
        // with.
        if (c.A0 != 0) { c.V1 = (uint)(short)memory.ReadU16(c.S0 + (ushort)(short)(8)); c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0); if (c.V0 == 0) { c.A1 = (uint)127; } else if ((int)c.V1 < 0) { c.A1 = (uint)0; } }
        c.V0 = 2148466688;
        // The table base is reloaded from the global word before every access rather than kept in
        // a register.
        c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
        c.V1 = c.S3 << 1;
        c.V1 = c.V1 + c.V0;
        c.V0 = c.A1 | c.A0;
        // Slot 0 of entry S3 holds the clamped value in its low bits with 40960 ORed above it; for
        // example, A1 = 100 stores 41060.
        memory.WriteU16(c.V1 + 0, (ushort)c.V0);
        // Each gated block below runs when S2 is nonzero or its S1 bit is set. Here bit value 2
        // guards the slot 2 update, and without it control skips to L8.
        if (c.S2 != 0) { c.V0 = c.S1 & 2; } else { c.V0 = c.S1 & 2; if (c.V0 == 0) { goto L8; } }
        c.V0 = memory.ReadU16(c.S0 + (ushort)(short)(10));
        c.A0 = 0;
        // A0 starts at zero, so without a tag the 15-bit masked value is written as it is. Bit
        // value 8 of S1, or a nonzero S2, lets a tag be chosen from offset 14.
        if (c.S2 != 0) { c.A1 = c.V0 & 32767; } else { c.A1 = c.V0 & 32767; c.V0 = c.S1 & 8; if (c.V0 == 0) { goto L7; } }
        c.V0 = memory.ReadU16(c.S0 + (ushort)(short)(14));
        c.V0 = c.V0 - 1;
        // Subtracting one and then sign-extending the low 16 bits turns a stored 1..7 into 0..6; a
        // stored 0 becomes -1.
        c.V0 = c.V0 << 16; c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
        // The unsigned compare rejects both -1 and anything from 7 up in one test. Either case
        // leaves A0 at zero and falls through to L7.
        if (c.V0 == 0) { c.V0 = c.V1 << 2; } else {
        c.V0 = c.V1 << 2;
        c.At = 0x800C0000; c.At = (uint)((int)c.At + (int)c.V0);
        c.V0 = memory.ReadU32(c.At + (ushort)(short)(31792));
        // The word read from the seven-entry table is matched against the seven expected targets.
        // Labels L0..L6 give tags that step by 4096 from 32768, so a stored 3 selects L2 and A0 =
        // 40960.
        switch (c.V0)
        {
        case 2148279972:
            goto L0;
        case 2148279980:
            goto L1;
        case 2148279988:
            goto L2;
        case 2148279996:
            goto L3;
        case 2148280004:
            goto L4;
        case 2148280012:
            goto L5;
        case 2148280020:
            goto L6;
        default:
            // A table word matching no label goes to the runtime dispatcher as a jump target, and
            // this method returns without finishing the entry.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
        }
L0:
    c.A0 = 32768;
    goto L7;
L1:
    c.A0 = 36864;
    goto L7;
L2:
    c.A0 = 40960;
    goto L7;
L3:
    c.A0 = 45056;
    goto L7;
L4:
    c.A0 = 49152;
    goto L7;
L5:
    c.A0 = 53248;
    goto L7;
L6:
    c.A0 = 57344;
        }
L7:
    ;
    // With a tag present, the offset-10 halfword is reread as signed and clamped to 0..127, so
    // 0x8005 gives 0. Without a tag, the 15-bit masked value is written unclamped.
    if (c.A0 != 0) { c.V1 = (uint)(short)memory.ReadU16(c.S0 + (ushort)(short)(10)); c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0); if (c.V0 == 0) { c.A1 = (uint)127; } else if ((int)c.V1 < 0) { c.A1 = (uint)0; } }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.V1 = c.S3 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = c.A1 | c.A0;
    // Slot 2 receives the value ORed with the tag, mirroring the slot 0 write.
    memory.WriteU16(c.V1 + 2, (ushort)c.V0);
L8:
    ;
    // Bit value 128 passes S3|3 in A0 and the word at offset 28 in A1 to func_800BC41C.
    if (c.S2 != 0) { c.V0 = c.S1 & 128; } else { c.V0 = c.S1 & 128; if (c.V0 == 0) { goto L9; } }
    c.A1 = memory.ReadU32(c.S0 + (ushort)(short)(28));
    c.A0 = c.S3 | 3;
    c.RA = 2148280124;
    func_800BC41C(c, m);
L9:
    ;
    // Bit value 65536 makes the same call with S3|7 and the word at offset 32.
    if (c.S2 != 0) { c.V0 = 65536; } else { c.V0 = 65536; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { goto L10; } }
    c.A1 = memory.ReadU32(c.S0 + (ushort)(short)(32));
    c.A0 = c.S3 | 7;
    c.RA = 2148280156;
    func_800BC41C(c, m);
L10:
    ;
    // Bit value 131072 overwrites all of slot 8 with the offset-58 halfword. Because this full
    // write comes before the slot 8 bitfield patches below, those patches win where both are
    // enabled.
    if (c.S2 != 0) { c.V0 = c.S3 << 1; } else { c.V0 = c.S3 << 1; c.V0 = 131072; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { c.V0 = c.S3 << 1; goto L11; } c.V0 = c.S3 << 1; }
    c.V1 = 2148466688;
    c.V1 = memory.ReadU32((uint)((int)unchecked(c.V1 - 13884)));
    c.A0 = memory.ReadU16(c.S0 + (ushort)(short)(58));
    c.V0 = c.V0 + c.V1;
    memory.WriteU16(c.V0 + 8, (ushort)c.A0);
L11:
    ;
    // Bit value 262144 likewise overwrites all of slot 10 from offset 60, ahead of that slot's own
    // bitfield patches.
    if (c.S2 != 0) { c.V0 = c.S3 << 1; } else { c.V0 = c.S3 << 1; c.V0 = 262144; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { c.V0 = c.S3 << 1; goto L12; } c.V0 = c.S3 << 1; }
    c.V1 = 2148466688;
    c.V1 = memory.ReadU32((uint)((int)unchecked(c.V1 - 13884)));
    c.A0 = memory.ReadU16(c.S0 + (ushort)(short)(60));
    c.V0 = c.V0 + c.V1;
    memory.WriteU16(c.V0 + 10, (ushort)c.A0);
L12:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 2048; } else { c.V0 = c.S1 & 2048; if (c.V0 == 0) { goto L14; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(48));
    c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
    // The compare is unsigned, so any halfword of 128 or more, including those with the top bit
    // set, clamps to 127.
    if (c.V0 == 0) { c.A1 = (uint)127; }
    if (c.S2 != 0) { c.A2 = 0; } else { c.A2 = 0; c.V0 = c.S1 & 256; if (c.V0 == 0) { goto L13; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(36));
    c.V0 = 5;
    // Only a word of exactly 5 at offset 36 sets the 128 flag above the 7-bit value, and only when
    // bit value 256 or S2 allows the check.
    if (c.V1 == c.V0) { c.A2 = 128; }
L13:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 8);
    c.V1 = c.V0 & 255;
    c.V0 = c.A1 | c.A2;
    c.V0 = c.V0 << 8;
    c.V1 = c.V1 | c.V0;
    // The high byte of slot 8 is replaced and its low byte kept: A1 = 127 with the flag and an old
    // slot of 0x1234 becomes 0xFF34.
    memory.WriteU16(c.A0 + 8, (ushort)c.V1);
L14:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 4096; } else { c.V0 = c.S1 & 4096; if (c.V0 == 0) { goto L15; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(50));
    c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 15; }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 8);
    c.V1 = c.A1 << 4;
    c.V0 = c.V0 & 65295;
    c.V0 = c.V0 | c.V1;
    // Mask 65295 clears bits 4..7 of slot 8, which then take the value clamped to 0..15. For
    // example, 9 sets them to 0x90 and leaves bits 0..3 and 8..15 untouched.
    memory.WriteU16(c.A0 + 8, (ushort)c.V0);
L15:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 8192; } else { c.V0 = c.S1 & 8192; if (c.V0 == 0) { goto L19; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(52));
    c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = (uint)127; }
    // A2 defaults to 256. When bit value 512 or S2 enables the check, the word at offset 40 maps 1
    // to 0, 5 to 512 and 7 to 768, and any other value keeps 256.
    if (c.S2 != 0) { c.A2 = 256; } else { c.A2 = 256; c.V0 = c.S1 & 512; if (c.V0 == 0) { goto L18; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(40));
    c.V0 = 5;
    if (c.V1 == c.V0) { c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0); } else {
        c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
        if (c.V0 == 0) { c.V0 = 1; } else { c.V0 = 1; if (c.V1 != c.V0) { goto L18; } goto L16; }
        c.V0 = 7;
        if (c.V1 != c.V0) { goto L18; }
        goto L17;
    L16:
        c.A2 = 0;
        goto L18;
    }
    c.A2 = 512;
    goto L18;
L17:
    c.A2 = 768;
L18:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 10);
    c.V1 = c.V0 & 63;
    c.V0 = c.A1 | c.A2;
    c.V0 = c.V0 << 6;
    c.V1 = c.V1 | c.V0;
    // Bits 0..5 of slot 10 are kept, and bits 6 upward take the 7-bit value with the two-bit code
    // above it. For example, A1 = 100 with code 768 gives 868, shifted by 6 to 55552, then ORed
    // with the old low six bits.
    memory.WriteU16(c.A0 + 10, (ushort)c.V1);
L19:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 16384; } else { c.V0 = c.S1 & 16384; if (c.V0 == 0) { goto L21; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(54));
    c.V0 = (uint)(c.A1 < 32 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 31; }
    if (c.S2 != 0) { c.A2 = 0; } else { c.A2 = 0; c.V0 = c.S1 & 1024; if (c.V0 == 0) { goto L20; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(44));
    c.V0 = 3;
    // Only a word of 7 at offset 44 sets the 32 flag; 3 is tested but leaves A2 at 0, like any
    // other value.
    if (c.V1 == c.V0) { c.V0 = 7; } else { c.V0 = 7; if (c.V1 == c.V0) { c.A2 = 32; } }
L20:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 10);
    c.V1 = c.A1 | c.A2;
    c.V0 = c.V0 & 65472;
    c.V0 = c.V0 | c.V1;
    // Mask 65472 clears bits 0..5 of slot 10 for the 5-bit value and its flag. This block and the
    // previous one touch disjoint bits, so their order does not affect the result.
    memory.WriteU16(c.A0 + 10, (ushort)c.V0);
L21:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 32768; } else { c.V0 = c.S1 & 32768; if (c.V0 == 0) { goto L22; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(56));
    c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 15; }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.V1 = c.S3 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16(c.V1 + 8);
    c.V0 = c.V0 & 65520;
    c.V0 = c.V0 | c.A1;
    // Mask 65520 clears bits 0..3 of slot 8 for the value clamped to 0..15, completing the three
    // disjoint fields packed into that slot.
    memory.WriteU16(c.V1 + 8, (ushort)c.V0);
L22:
    ;
    c.S4 = c.S4 + 1;
    c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
    // S4 counts entries. Below 24 the step advances S5 by 2 and continues in func_800C24C0,
    // returning when that does; once S4 reaches 24, control falls through to the exit path.
    if (c.V0 != 0) { c.S5 = c.S5 + 2; func_800C24C0(c, m); return; }
    c.S5 = c.S5 + 2;
    c.V0 = 1;
    // Two stack words drive a short counted loop: SP+20 starts at 1 and SP+16 counts passes while
    // it stays below 2.
    memory.WriteU32(c.SP + 20, c.V0);
    memory.WriteU32(c.SP + 16, 0);
    goto L24;
L23:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    c.V1 = memory.ReadU32(c.SP + 20);
    // Shift-and-add computes v*13 (2v+v, times 4, plus v), so the word goes 1, 13, 169 over the
    // two passes, with interrupts polled on each pass.
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    memory.WriteU32(c.SP + 20, c.V0);
    c.V0 = memory.ReadU32(c.SP + 16);
    c.V0 = c.V0 + 1;
    memory.WriteU32(c.SP + 16, c.V0);
L24:
    ;
    c.V0 = memory.ReadU32(c.SP + 16);
    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
    if (c.V0 != 0) { goto L23; }
    // RA and S0..S5 are restored from the frame, replacing the incremented S4 and S5 with the
    // saved values, and then the 56-byte frame is popped.
    c.RA = memory.ReadU32(c.SP + 48);
    c.S5 = memory.ReadU32(c.SP + 44);
    c.S4 = memory.ReadU32(c.SP + 40);
    c.S3 = memory.ReadU32(c.SP + 36);
    c.S2 = memory.ReadU32(c.SP + 32);
    c.S1 = memory.ReadU32(c.SP + 28);
    c.S0 = memory.ReadU32(c.SP + 24);
    c.SP = c.SP + 56;
    }

    /// <summary>
    /// Same step as func_800C25D4 in every branch, differing only in the 45056 tag written to slot
    /// 0, so both bodies need the same edits if the table or record layout changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25DC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var memory = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.A0 = 45056;
        // The tag 45056 sits 4096 above the other entry's tag, the same spacing as the L0..L6
        // tags. As there, an in-range value leaves A1 as it entered.
        if (c.A0 != 0) { c.V1 = (uint)(short)memory.ReadU16(c.S0 + (ushort)(short)(8)); c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0); if (c.V0 == 0) { c.A1 = (uint)127; } else if ((int)c.V1 < 0) { c.A1 = (uint)0; } }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.V1 = c.S3 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = c.A1 | c.A0;
    // Slot 0 gets the value ORed with 45056, so A1 = 100 stores 45156.
    memory.WriteU16(c.V1 + 0, (ushort)c.V0);
    if (c.S2 != 0) { c.V0 = c.S1 & 2; } else { c.V0 = c.S1 & 2; if (c.V0 == 0) { goto L8; } }
    c.V0 = memory.ReadU16(c.S0 + (ushort)(short)(10));
    c.A0 = 0;
    // As before, the offset-14 tag lookup runs only with S2 or bit value 8 of S1; otherwise the
    // untagged value goes to slot 2.
    if (c.S2 != 0) { c.A1 = c.V0 & 32767; } else { c.A1 = c.V0 & 32767; c.V0 = c.S1 & 8; if (c.V0 == 0) { goto L7; } }
    c.V0 = memory.ReadU16(c.S0 + (ushort)(short)(14));
    c.V0 = c.V0 - 1;
    c.V0 = c.V0 << 16; c.V1 = (uint)((int)c.V0 >> 16);
    c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
    if (c.V0 == 0) { c.V0 = c.V1 << 2; } else {
        c.V0 = c.V1 << 2;
        c.At = 0x800C0000; c.At = (uint)((int)c.At + (int)c.V0);
        c.V0 = memory.ReadU32(c.At + (ushort)(short)(31792));
        // The same seven-way mapping applies: stored values 1..7 at offset 14 give tags 32768
        // through 57344, with a stored 7 reaching L6.
        switch (c.V0)
        {
        case 2148279972:
            goto L0;
        case 2148279980:
            goto L1;
        case 2148279988:
            goto L2;
        case 2148279996:
            goto L3;
        case 2148280004:
            goto L4;
        case 2148280012:
            goto L5;
        case 2148280020:
            goto L6;
        default:
            // An unmatched table word goes to the dispatcher, and the entry is left unfinished.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            return;
        }
L0:
    c.A0 = 32768;
    goto L7;
L1:
    c.A0 = 36864;
    goto L7;
L2:
    c.A0 = 40960;
    goto L7;
L3:
    c.A0 = 45056;
    goto L7;
L4:
    c.A0 = 49152;
    goto L7;
L5:
    c.A0 = 53248;
    goto L7;
L6:
    c.A0 = 57344;
        }
L7:
    ;
    // The 0..127 clamp applies only when a tag was chosen.
    if (c.A0 != 0) { c.V1 = (uint)(short)memory.ReadU16(c.S0 + (ushort)(short)(10)); c.V0 = (uint)((int)c.V1 < 128 ? 1 : 0); if (c.V0 == 0) { c.A1 = (uint)127; } else if ((int)c.V1 < 0) { c.A1 = (uint)0; } }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.V1 = c.S3 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = c.A1 | c.A0;
    memory.WriteU16(c.V1 + 2, (ushort)c.V0);
L8:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 128; } else { c.V0 = c.S1 & 128; if (c.V0 == 0) { goto L9; } }
    c.A1 = memory.ReadU32(c.S0 + (ushort)(short)(28));
    c.A0 = c.S3 | 3;
    c.RA = 2148280124;
    func_800BC41C(c, m);
L9:
    ;
    if (c.S2 != 0) { c.V0 = 65536; } else { c.V0 = 65536; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { goto L10; } }
    c.A1 = memory.ReadU32(c.S0 + (ushort)(short)(32));
    c.A0 = c.S3 | 7;
    c.RA = 2148280156;
    func_800BC41C(c, m);
L10:
    ;
    // This full overwrite of slot 8 must stay ahead of the slot 8 field patches, or it would erase
    // them.
    if (c.S2 != 0) { c.V0 = c.S3 << 1; } else { c.V0 = c.S3 << 1; c.V0 = 131072; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { c.V0 = c.S3 << 1; goto L11; } c.V0 = c.S3 << 1; }
    c.V1 = 2148466688;
    c.V1 = memory.ReadU32((uint)((int)unchecked(c.V1 - 13884)));
    c.A0 = memory.ReadU16(c.S0 + (ushort)(short)(58));
    c.V0 = c.V0 + c.V1;
    memory.WriteU16(c.V0 + 8, (ushort)c.A0);
L11:
    ;
    if (c.S2 != 0) { c.V0 = c.S3 << 1; } else { c.V0 = c.S3 << 1; c.V0 = 262144; c.V0 = c.S1 & c.V0; if (c.V0 == 0) { c.V0 = c.S3 << 1; goto L12; } c.V0 = c.S3 << 1; }
    c.V1 = 2148466688;
    c.V1 = memory.ReadU32((uint)((int)unchecked(c.V1 - 13884)));
    c.A0 = memory.ReadU16(c.S0 + (ushort)(short)(60));
    c.V0 = c.V0 + c.V1;
    memory.WriteU16(c.V0 + 10, (ushort)c.A0);
L12:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 2048; } else { c.V0 = c.S1 & 2048; if (c.V0 == 0) { goto L14; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(48));
    c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = (uint)127; }
    if (c.S2 != 0) { c.A2 = 0; } else { c.A2 = 0; c.V0 = c.S1 & 256; if (c.V0 == 0) { goto L13; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(36));
    c.V0 = 5;
    if (c.V1 == c.V0) { c.A2 = 128; }
L13:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 8);
    c.V1 = c.V0 & 255;
    c.V0 = c.A1 | c.A2;
    c.V0 = c.V0 << 8;
    c.V1 = c.V1 | c.V0;
    memory.WriteU16(c.A0 + 8, (ushort)c.V1);
L14:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 4096; } else { c.V0 = c.S1 & 4096; if (c.V0 == 0) { goto L15; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(50));
    c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 15; }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 8);
    c.V1 = c.A1 << 4;
    c.V0 = c.V0 & 65295;
    c.V0 = c.V0 | c.V1;
    memory.WriteU16(c.A0 + 8, (ushort)c.V0);
L15:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 8192; } else { c.V0 = c.S1 & 8192; if (c.V0 == 0) { goto L19; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(52));
    c.V0 = (uint)(c.A1 < 128 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = (uint)127; }
    if (c.S2 != 0) { c.A2 = 256; } else { c.A2 = 256; c.V0 = c.S1 & 512; if (c.V0 == 0) { goto L18; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(40));
    c.V0 = 5;
    // Offset 40 maps 1 to 0, 5 to 512 and 7 to 768; every other value keeps the default 256.
    if (c.V1 == c.V0) { c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0); } else {
        c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
        if (c.V0 == 0) { c.V0 = 1; } else { c.V0 = 1; if (c.V1 != c.V0) { goto L18; } goto L16; }
        c.V0 = 7;
        if (c.V1 != c.V0) { goto L18; }
        goto L17;
    L16:
        c.A2 = 0;
        goto L18;
    }
    c.A2 = 512;
    goto L18;
L17:
    c.A2 = 768;
L18:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 10);
    c.V1 = c.V0 & 63;
    c.V0 = c.A1 | c.A2;
    c.V0 = c.V0 << 6;
    c.V1 = c.V1 | c.V0;
    memory.WriteU16(c.A0 + 10, (ushort)c.V1);
L19:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 16384; } else { c.V0 = c.S1 & 16384; if (c.V0 == 0) { goto L21; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(54));
    c.V0 = (uint)(c.A1 < 32 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 31; }
    if (c.S2 != 0) { c.A2 = 0; } else { c.A2 = 0; c.V0 = c.S1 & 1024; if (c.V0 == 0) { goto L20; } }
    c.V1 = memory.ReadU32(c.S0 + (ushort)(short)(44));
    c.V0 = 3;
    // Only 7 sets the 32 flag here as well.
    if (c.V1 == c.V0) { c.V0 = 7; } else { c.V0 = 7; if (c.V1 == c.V0) { c.A2 = 32; } }
L20:
    ;
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.A0 = c.S3 << 1;
    c.A0 = c.A0 + c.V0;
    c.V0 = memory.ReadU16(c.A0 + 10);
    c.V1 = c.A1 | c.A2;
    c.V0 = c.V0 & 65472;
    c.V0 = c.V0 | c.V1;
    memory.WriteU16(c.A0 + 10, (ushort)c.V0);
L21:
    ;
    if (c.S2 != 0) { c.V0 = c.S1 & 32768; } else { c.V0 = c.S1 & 32768; if (c.V0 == 0) { goto L22; } }
    c.A1 = memory.ReadU16(c.S0 + (ushort)(short)(56));
    c.V0 = (uint)(c.A1 < 16 ? 1 : 0);
    if (c.V0 == 0) { c.A1 = 15; }
    c.V0 = 2148466688;
    c.V0 = memory.ReadU32((uint)((int)unchecked(c.V0 - 13884)));
    c.V1 = c.S3 << 1;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16(c.V1 + 8);
    c.V0 = c.V0 & 65520;
    c.V0 = c.V0 | c.A1;
    memory.WriteU16(c.V1 + 8, (ushort)c.V0);
L22:
    ;
    c.S4 = c.S4 + 1;
    c.V0 = (uint)((int)c.S4 < 24 ? 1 : 0);
    // Below 24 entries, control moves on to func_800C24C0 with S5 advanced by 2.
    if (c.V0 != 0) { c.S5 = c.S5 + 2; func_800C24C0(c, m); return; }
    c.S5 = c.S5 + 2;
    c.V0 = 1;
    memory.WriteU32(c.SP + 20, c.V0);
    memory.WriteU32(c.SP + 16, 0);
    goto L24;
L23:
    ZalriVel.Runtime.Interrupts.Poll(c, m);
    c.V1 = memory.ReadU32(c.SP + 20);
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    // The same multiply by 13 runs twice, leaving 169 at SP+20.
    c.V0 = c.V0 + c.V1;
    memory.WriteU32(c.SP + 20, c.V0);
    c.V0 = memory.ReadU32(c.SP + 16);
    c.V0 = c.V0 + 1;
    memory.WriteU32(c.SP + 16, c.V0);
L24:
    ;
    c.V0 = memory.ReadU32(c.SP + 16);
    c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
    if (c.V0 != 0) { goto L23; }
    // Restores the caller's registers and releases the 56-byte frame.
    c.RA = memory.ReadU32(c.SP + 48);
    c.S5 = memory.ReadU32(c.SP + 44);
    c.S4 = memory.ReadU32(c.SP + 40);
    c.S3 = memory.ReadU32(c.SP + 36);
    c.S2 = memory.ReadU32(c.SP + 32);
    c.S1 = memory.ReadU32(c.SP + 28);
    c.S0 = memory.ReadU32(c.SP + 24);
    c.SP = c.SP + 56;
    }
}
