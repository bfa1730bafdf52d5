/*
 * Walks a run of records spaced 44 bytes apart. A 16-bit index at SP+200 counts up against a limit
 * at SP+176, and each accepted record gets its setup and then has its command list run. The
 * reference point comes either from a 32-byte record at SP+184 (when flag 0x10 is set) or from a
 * result of func_800A2E14 combined into a buffer at 0x800F3854. func_800A4E3C and func_800A4880
 * turn it into words that are loaded into GTE control registers. An optional test through
 * func_8009A4C8 or func_8009A61C can drop a record. Commands are dispatched through a table at
 * 0x800C6CD0. Afterwards, bits of the word at SP+208 reload GTE control registers 13–20, and the
 * saved registers are restored.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static unsafe partial class MediEvil_game {
/// <summary>
/// Expects its stack slots filled on entry: SP+160 and SP+148 point to objects with 16-bit flags at
/// offset 10, SP+188 and SP+184 to the current records, and SP+268 to a base object. S4–S7 and FP
/// carry values forwarded to command handlers. The method leaves through the epilogue at its end,
/// or early through Dispatcher.Call when a table entry matches no known handler.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800A18D4(CpuContext c, IMemory m) {
// The cast requires the memory passed in to be a PSMemory; any other IMemory throws
// InvalidCastException here.
PSMemory mem = (PSMemory)m;
    do {
        // Polled once at the top of every record iteration.
        Interrupts.Poll(c, m);
        // SP+164 holds an optional per-record byte table. When it is zero, no record is filtered
        // by it.
        c.T2 = mem.ReadU32(c.SP + 164);
        if (c.T2 != 0u) {
            c.T3 = mem.ReadU16(c.SP + 200);
            { int t_ = (int)(c.T3 << 16); c.V0 = (uint)(t_ >> 16); }
            // The index is sign-extended from 16 bits before it is added, so index 5 reads the
            // byte at table+5.
            c.V0 = c.T2 + c.V0;
            c.V1 = mem.ReadU8(c.V0);
            // Bit 3 (value 8) of the table byte rejects the record outright and jumps to the
            // advance step.
            c.V0 = c.V1 & 8u;
            if (c.V0 != 0u) {
                goto L12;
            }
            // When bit 0 of the SP+160 object's flags is set, only records whose table byte has
            // bit 0 set are kept. When it is clear, bit 0 of the byte has no effect.
            c.T7 = mem.ReadU32(c.SP + 160);
            c.V0 = mem.ReadU16(c.T7 + 10u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.V1 & 1u;
            } else {
                c.V0 = c.V1 & 1u;
                if (c.V0 == 0u) {
                    goto L12;
                }
            }
        }
        // Record layout read here: +8 is a 16-bit command count (S0), +12 points to a three-word
        // block, and +16 is the command list (S1).
        c.T1 = mem.ReadU32(c.SP + 188);
        c.T2 = mem.ReadU32(c.SP + 160);
        c.S1 = mem.ReadU32(c.T1 + 16);
        c.S0 = mem.ReadU16(c.T1 + 8u);
        c.V0 = mem.ReadU32(c.T1 + 12);
        c.V1 = mem.ReadU16(c.T2 + 10u);
        // The first two words of the block become S5 and S4, the first two arguments of every
        // command handler. The third word is parked at SP+192 for the visibility test.
        c.S5 = mem.ReadU32(c.V0);
        c.T3 = mem.ReadU32(c.V0 + 8u);
        c.V1 = c.V1 & 16u;
        mem.WriteU32(c.SP + 192, c.T3);
        c.S4 = mem.ReadU32(c.V0 + 4u);
        // Flag 0x10 takes the reference point from the 32-byte record at SP+184 instead of
        // building it from the SP+148 object.
        if (c.V1 != 0u) {
            // A0 is base object + 160, A1 is the SP+184 record, and A2 is the pointer stored at
            // 0x1F800034. That same pointer is read again later when the GTE registers are loaded.
            c.T7 = mem.ReadU32(c.SP + 268);
            c.A2 = 0x1F800000u;
            c.A2 = mem.ReadU32(c.A2 + 52u);
            c.A1 = mem.ReadU32(c.SP + 184);
            c.A0 = c.T7 + 160u;
            c.RA = 0x800A197Cu;
            func_800A4E3C(c, m);
            c.T1 = mem.ReadU32(c.SP + 184);
            c.T2 = mem.ReadU32(c.SP + 268);
            // Each 16-bit value at +20, +24 and +28 of the record has the base object's value at
            // +180, +184 or +188 subtracted, and the result is truncated to 16 bits; e.g. 0x0100 -
            // 0x0180 stores 0xFF80.
            c.V0 = mem.ReadU16(c.T1 + 20u);
            c.V1 = mem.ReadU16(c.T2 + 180u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 120, (ushort)(c.V0));
            c.V0 = mem.ReadU16(c.T1 + 24u);
            c.V1 = mem.ReadU16(c.T2 + 184u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 122, (ushort)(c.V0));
            c.V0 = mem.ReadU16(c.T1 + 28u);
            c.V1 = mem.ReadU16(c.T2 + 188u);
            // S2 keeps the source (here the record) for the store at 0x1F800038 and the later
            // func_800A4E3C call. The third subtraction is completed after the branches join.
            c.S2 = c.T1;
            } else {
            // Bit 0x80 of the SP+148 object's flags decides whether S3 is the word at +12 itself
            // or that word plus 96.
            c.T3 = mem.ReadU32(c.SP + 148);
            c.V0 = mem.ReadU16(c.T3 + 10u);
            c.V0 = c.V0 & 128u;
            if (c.V0 != 0u) {
                c.S3 = mem.ReadU32(c.T3 + 12);
                } else {
                c.T7 = mem.ReadU32(c.SP + 148);
                c.V0 = mem.ReadU32(c.T7 + 12);
                c.S3 = c.V0 + 96u;
            }
            c.A0 = mem.ReadU32(c.SP + 160);
            c.T1 = mem.ReadU32(c.SP + 156);
            c.T2 = mem.ReadU16(c.SP + 200);
            c.T3 = mem.ReadU16(c.SP + 168);
            // A four-field block is built at SP+32: the word from SP+156, a zero half-word, the
            // current index and the half-word at SP+168. func_800A2E14 receives it in A1 with the
            // SP+160 object in A0.
            c.A1 = c.SP + 32;
            mem.WriteU16(c.SP + 36, (ushort)(0));
            mem.WriteU32(c.SP + 32, c.T1);
            mem.WriteU16(c.SP + 38, (ushort)(c.T2));
            mem.WriteU16(c.SP + 40, (ushort)(c.T3));
            c.RA = 0x800A1A20u;
            func_800A2E14(c, m);
            // S2 becomes the fixed buffer at 0x800F3854 (0x800F0000 + 14420). func_800A4E3C fills
            // it from S3 and the func_800A2E14 result, then func_800A4880 writes into the buffer's
            // +20 area using the 0x1F800080 block.
            c.V1 = 0x800F0000u;
            c.S2 = c.V1 + 14420u;
            c.A0 = c.S3;
            c.A1 = c.V0;
            c.A2 = c.S2;
            c.RA = 0x800A1A38u;
            func_800A4E3C(c, m);
            c.A0 = c.S3;
            c.A1 = 0x1F800000u;
            c.A1 = c.A1 + 128u;
            c.A2 = c.S2 + 20u;
            c.RA = 0x800A1A4Cu;
            func_800A4880(c, m);
            // The words at +20, +24 and +28 of S3 are added to the same words of the buffer with
            // 32-bit wrap-around; e.g. 100 plus 250 stores 350.
            c.A1 = c.S2;
            c.V0 = mem.ReadU32(c.S2 + 20u);
            c.V1 = mem.ReadU32(c.S3 + 20u);
            c.T7 = mem.ReadU32(c.SP + 268);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S2 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 24u);
            c.V1 = mem.ReadU32(c.S3 + 24u);
            c.A2 = 0x1F800000u;
            c.A2 = mem.ReadU32(c.A2 + 52u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S2 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 28u);
            c.V1 = mem.ReadU32(c.S3 + 28u);
            // The combined buffer is then passed with base object + 160 through func_800A4E3C into
            // the matrix at 0x1F800034, as on the flag-0x10 path.
            c.A0 = c.T7 + 160u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S2 + 28u, c.V0);
            c.RA = 0x800A1A94u;
            func_800A4E3C(c, m);
            c.T1 = mem.ReadU32(c.SP + 268);
            // The same three 16-bit differences are taken, here from the buffer instead of the
            // record.
            c.V0 = mem.ReadU16(c.S2 + 20u);
            c.V1 = mem.ReadU16(c.T1 + 180u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 120, (ushort)(c.V0));
            c.V0 = mem.ReadU16(c.S2 + 24u);
            c.V1 = mem.ReadU16(c.T1 + 184u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.SP + 122, (ushort)(c.V0));
            c.V0 = mem.ReadU16(c.S2 + 28u);
            c.V1 = mem.ReadU16(c.T1 + 188u);
        }
        c.V0 = c.V0 - c.V1;
        // Completes the third difference for whichever path ran, so SP+120, SP+122 and SP+124 now
        // hold a three half-word vector.
        mem.WriteU16(c.SP + 124, (ushort)(c.V0));
        c.T2 = mem.ReadU32(c.SP + 268);
        c.A2 = 0x1F800000u;
        c.A2 = mem.ReadU32(c.A2 + 52u);
        c.A1 = c.SP + 120;
        c.At = 0x1F800000u;
        // The chosen source (record or buffer) is also stored at 0x1F800038.
        mem.WriteU32(c.At + 56u, c.S2);
        c.A0 = c.T2 + 160u;
        c.A2 = c.A2 + 20u;
        c.RA = 0x800A1AF8u;
        // func_800A4880 receives base object + 160, the vector at SP+120 and the +20 area of the
        // 0x1F800034 matrix as its output.
        func_800A4880(c, m);
        // Eight words from the 0x1F800034 matrix go into GTE control registers 0–7 in order. The
        // third WriteControl argument is the address tagged on each write.
        c.T3 = 0x1F800000u;
        c.T3 = mem.ReadU32(c.T3 + 52u);
        c.T4 = mem.ReadU32(c.T3);
        c.T5 = mem.ReadU32(c.T3 + 4);
        Gte.WriteControl( 0, c.T4, 0x800A1B0Cu);
        Gte.WriteControl( 1, c.T5, 0x800A1B10u);
        c.T4 = mem.ReadU32(c.T3 + 8);
        c.T5 = mem.ReadU32(c.T3 + 12);
        c.T6 = mem.ReadU32(c.T3 + 16);
            Gte.WriteControl( 2, c.T4, 0x800A1B20u);
            Gte.WriteControl( 3, c.T5, 0x800A1B24u);
            Gte.WriteControl( 4, c.T6, 0x800A1B28u);
        c.T4 = mem.ReadU32(c.T3 + 20);
        c.T5 = mem.ReadU32(c.T3 + 24);
            Gte.WriteControl( 5, c.T4, 0x800A1B34u);
        c.T6 = mem.ReadU32(c.T3 + 28);
            Gte.WriteControl( 6, c.T5, 0x800A1B3Cu);
            Gte.WriteControl( 7, c.T6, 0x800A1B40u);
        // Bit 3 (8) of the word at the SP+152 object bypasses the test below and goes straight to
        // drawing. A zero third word at SP+192 bypasses it too.
        c.T7 = mem.ReadU32(c.SP + 152);
        c.V1 = mem.ReadU32(c.T7);
        c.V0 = c.V1 & 8u;
        if (c.V0 != 0u) {
            c.A0 = 0x1F800000u;
        } else {
            c.A0 = 0x1F800000u;
            c.T1 = mem.ReadU32(c.SP + 192);
            if (c.T1 == 0u) {
                c.V0 = c.V1 & 16u;
            } else {
                // Bit 4 (16) picks func_8009A61C over func_8009A4C8. Both get the third word in A0
                // and SP+144 in A1, and a zero V0 from either rejects the record.
                c.V0 = c.V1 & 16u;
                if (c.V0 == 0u) {
                    c.A0 = c.T1;
                } else {
                    c.A0 = c.T1;
                    c.A1 = c.SP + 144;
                    c.RA = 0x800A1B80u;
                    func_8009A61C(c, m);
                    goto L0;
                }
                c.A0 = mem.ReadU32(c.SP + 192);
                c.A1 = c.SP + 144;
                c.RA = 0x800A1B94u;
                func_8009A4C8(c, m);
                L0: ;
                // A rejected record runs none of its commands and goes to the advance step.
                if (c.V0 == 0u) {
                    goto L12;
                }
                // The word at SP+144 is shifted right by the low 5 bits of the half-word at
                // 0x1F80008C and compared unsigned with the half-word at 0x1F80008E. E.g. 0x3000
                // shifted by 4 is 768, kept only if that limit exceeds 768.
                c.V0 = 0x1F800000u;
                c.V0 = mem.ReadU16(c.V0 + 140u);
                c.V1 = mem.ReadU32(c.SP + 144);
                c.A0 = 0x1F800000u;
                c.A0 = mem.ReadU16(c.A0 + 142u);
                c.V1 = c.V1 >> (int)((c.V0) & 31);
                { int b_ = (c.V1 < (uint)(c.A0) ? 1 : 0); c.V1 = (uint)(b_); }
                if (c.V1 == 0u) {
                    c.A0 = 0x1F800000u;
                    goto L12;
                }
                c.A0 = 0x1F800000u;
            }
        }
        // Marks bit 0 of the half-word at +14 of the SP+264 object, then func_800A4E3C combines
        // the 0x1F80003C block with S2 into the 0x1F800060 block.
        c.A0 = c.A0 + 60u;
        c.A1 = c.S2;
        c.T2 = mem.ReadU32(c.SP + 264);
        c.A2 = 0x1F800000u;
        c.V0 = mem.ReadU16(c.T2 + 14u);
        c.A2 = c.A2 + 96u;
        c.V0 = c.V0 | 1u;
        mem.WriteU16(c.T2 + 14u, (ushort)(c.V0));
        c.RA = 0x800A1BE4u;
        func_800A4E3C(c, m);
        // Five words from 0x1F800060 load GTE control registers 8–12.
        c.T3 = 0x1F800000u;
        c.T3 = c.T3 + 96u;
        c.T4 = mem.ReadU32(c.T3);
        c.T5 = mem.ReadU32(c.T3 + 4);
            Gte.WriteControl( 8, c.T4);
            Gte.WriteControl( 9, c.T5);
        c.T4 = mem.ReadU32(c.T3 + 8);
        c.T5 = mem.ReadU32(c.T3 + 12);
        c.T6 = mem.ReadU32(c.T3 + 16);
            Gte.WriteControl(10, c.T4);
            Gte.WriteControl(11, c.T5);
            Gte.WriteControl(12, c.T6);
        // Registers 0–7 are loaded again from the 0x1F800034 matrix after that call, in the same
        // order as before.
        c.T7 = 0x1F800000u;
        c.T7 = mem.ReadU32(c.T7 + 52u);
        c.T4 = mem.ReadU32(c.T7);
        c.T5 = mem.ReadU32(c.T7 + 4);
            Gte.WriteControl( 0, c.T4, 0x800A1C28u);
            Gte.WriteControl( 1, c.T5, 0x800A1C2Cu);
        c.T4 = mem.ReadU32(c.T7 + 8);
        c.T5 = mem.ReadU32(c.T7 + 12);
        c.T6 = mem.ReadU32(c.T7 + 16);
            Gte.WriteControl( 2, c.T4, 0x800A1C3Cu);
            Gte.WriteControl( 3, c.T5, 0x800A1C40u);
            Gte.WriteControl( 4, c.T6, 0x800A1C44u);
        c.T4 = mem.ReadU32(c.T7 + 20);
        c.T5 = mem.ReadU32(c.T7 + 24);
            Gte.WriteControl( 5, c.T4, 0x800A1C50u);
        c.T6 = mem.ReadU32(c.T7 + 28);
            Gte.WriteControl( 6, c.T5, 0x800A1C58u);
            Gte.WriteControl( 7, c.T6, 0x800A1C5Cu);
        // A record with a command count of zero runs no commands.
        if (c.S0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                // Each command entry is 4 bytes with a signed 16-bit code in its first half-word.
                // S1 steps past the entry before any handler sees it, so handlers receive the
                // position just after the code.
                c.V0 = mem.ReadU16(c.S1);
                c.V0 = c.V0 << 16;
                // The range check is unsigned, so a negative code such as -1 counts as huge. Like
                // any code of 16 or more, it is passed over without a call.
                c.V1 = (uint)(((int)c.V0) >> 16);
                { int b_ = ((c.V1) < 16 ? 1 : 0); c.V0 = (uint)(b_); }
                if (c.V0 == 0u) {
                    c.S1 = c.S1 + 4u;
                } else {
                    c.S1 = c.S1 + 4u;
                    // Codes 0–15 index a table of 4-byte words at 0x800C6CD0 (0x800C0000 + 27856);
                    // code 3 reads the word at 0x800C6CDC.
                    c.V0 = 0x800C0000u;
                    c.V0 = c.V0 + 27856u;
                    { int b_ = ((int)c.V1 << 2); c.V1 = (uint)(b_); }
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1);
                    uint b = c.V0;
                    // The table word is matched against eleven fixed values in a sorted comparison
                    // tree. Ten select a handler pair, one continues the loop without a call, and
                    // any other value goes to Dispatcher.Call.
                    if (b <= 2148146708u) {
                        if (b <= 2148146432u) {
                            if (b == 2148146340u) goto L1;
                            if (b == 2148146432u) goto L2;
                        } else {
                            if (b == 2148146524u) goto L3;
                            if (b == 2148146616u) goto L4;
                            if (b == 2148146708u) goto L5;
                        }
                    } else if (b <= 2148146984u) {
                        if (b == 2148146800u) goto L6;
                        if (b == 2148146892u) goto L7;
                        if (b == 2148146984u) goto L8;
                    } else {
                        if (b == 2148147076u) goto L9;
                        if (b == 2148147168u) goto L10;
                        if (b == 2148147260u) continue;
                    }
                    // Unmatched entries run through Dispatcher.Call at that address, and this
                    // method returns at once without its epilogue.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L1: ;
                    // Every case has the same shape. S0 is saved at SP+116; A0–A2 get S5, S4 and
                    // the advanced S1; A3 gets the word at 0x1F800010; S6 and FP go to stack slots
                    // SP+16 and SP+20. When S7 is nonzero, the second handler of the pair is
                    // called with S7 added at SP+24.
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1CCCu;
                        func_800B0900(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1CF8u;
                    func_800B76BC(c, m);
                    goto L11;
                    L2: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1D28u;
                        func_800B0AC0(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1D54u;
                    func_800B7A04(c, m);
                    goto L11;
                    L3: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1D84u;
                        func_800B0068(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1DB0u;
                    func_800B59C8(c, m);
                    goto L11;
                    L4: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1DE0u;
                        func_800B0240(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1E0Cu;
                    func_800B5DA4(c, m);
                    goto L11;
                    L5: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1E3Cu;
                        func_800B0CB8(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1E68u;
                    func_800B7DBC(c, m);
                    goto L11;
                    L6: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1E98u;
                        func_800B0EA4(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1EC4u;
                    func_800B8288(c, m);
                    goto L11;
                    L7: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1EF4u;
                        func_800B0458(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1F20u;
                    func_800B6238(c, m);
                    goto L11;
                    L8: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1F50u;
                        func_800B065C(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1F7Cu;
                    func_800B6724(c, m);
                    goto L11;
                    L9: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A1FACu;
                        func_800B6E70(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A1FD8u;
                    func_800B89A8(c, m);
                    goto L11;
                    L10: ;
                    if (c.S7 != 0u) {
                        mem.WriteU32(c.SP + 116, c.S0);
                    } else {
                        mem.WriteU32(c.SP + 116, c.S0);
                        c.A0 = c.S5;
                        c.A1 = c.S4;
                        c.A3 = 0x1F800000u;
                        c.A3 = mem.ReadU32(c.A3 + 16u);
                        c.A2 = c.S1;
                        mem.WriteU32(c.SP + 16, c.S6);
                        mem.WriteU32(c.SP + 20, c.FP);
                        c.RA = 0x800A2008u;
                        func_800B7224(c, m);
                        goto L11;
                    }
                    c.A0 = c.S5;
                    c.A1 = c.S4;
                    c.A3 = 0x1F800000u;
                    c.A3 = mem.ReadU32(c.A3 + 16u);
                    c.A2 = c.S1;
                    mem.WriteU32(c.SP + 16, c.S6);
                    mem.WriteU32(c.SP + 20, c.FP);
                    mem.WriteU32(c.SP + 24, c.S7);
                    c.RA = 0x800A2034u;
                    func_800B906C(c, m);
                    // After any handler, S1 and S0 are reloaded from SP+112 and SP+116, so the
                    // list position and remaining count are whatever those slots hold after the
                    // call. The loop ends once S0 reads zero.
                    L11: ;
                    c.S1 = mem.ReadU32(c.SP + 112);
                    c.S0 = mem.ReadU32(c.SP + 116);
                }
            } while (c.S0 != 0u);
        }
        // Steps the 44-byte record pointer. When flag 0x10 is set, the 32-byte record at SP+184 is
        // stepped in lockstep.
        L12: ;
        c.T1 = mem.ReadU32(c.SP + 160);
        c.T2 = mem.ReadU32(c.SP + 188);
        c.V0 = mem.ReadU16(c.T1 + 10u);
        c.T2 = c.T2 + 44u;
        c.V0 = c.V0 & 16u;
        if (c.V0 == 0u) {
            mem.WriteU32(c.SP + 188, c.T2);
        } else {
            mem.WriteU32(c.SP + 188, c.T2);
            c.T3 = mem.ReadU32(c.SP + 184);
            c.T3 = c.T3 + 32u;
            mem.WriteU32(c.SP + 184, c.T3);
        }
        // The index is bumped as a 16-bit value, and index and limit are compared as signed 16-bit
        // numbers. With a limit of 3 starting from 0, records 0, 1 and 2 run; the test sits at the
        // bottom, so the starting index always runs once.
        c.T7 = mem.ReadU16(c.SP + 200);
        c.T1 = mem.ReadU16(c.SP + 176);
        c.V0 = c.T7 + 1u;
        mem.WriteU16(c.SP + 200, (ushort)(c.V0));
        { int b_ = (int)(c.V0 << 16); c.V0 = (uint)(b_); }
        { int b_ = (int)(c.T1 << 16); c.V1 = (uint)(b_); }
        { int b_ = (int)c.V0 < (int)c.V1 ? 1 : 0; c.V0 = (uint)(b_); }
    } while (c.V0 != 0u);
    // Bit 0 of the word at SP+208 loads five words from base object + 332 into GTE control
    // registers 16–20.
    c.T2 = mem.ReadU32(c.SP + 208);
    c.V0 = c.T2 & 1u;
    if (c.V0 != 0u) {
        c.T3 = mem.ReadU32(c.SP + 268);
        c.V0 = c.T3 + 332u;
        c.T4 = mem.ReadU32(c.V0);
        c.T5 = mem.ReadU32(c.V0 + 4);
            Gte.WriteControl(16, c.T4);
            Gte.WriteControl(17, c.T5);
        c.T4 = mem.ReadU32(c.V0 + 8);
        c.T5 = mem.ReadU32(c.V0 + 12);
        c.T6 = mem.ReadU32(c.V0 + 16);
            Gte.WriteControl(18, c.T4);
            Gte.WriteControl(19, c.T5);
            Gte.WriteControl(20, c.T6);
    }
    c.T7 = mem.ReadU32(c.SP + 208);
    c.V0 = c.T7 & 2u;
    // Bit 1 loads the bytes at base object + 364, 365 and 366 into control registers 13–15, each
    // shifted left by 4; e.g. 0x80 becomes 0x800.
    if (c.V0 != 0u) {
        c.T1 = mem.ReadU32(c.SP + 268);
        c.T2 = mem.ReadU8(c.T1 + 364u);
        c.T3 = mem.ReadU8(c.T1 + 365u);
        c.T1 = mem.ReadU8(c.T1 + 366u);
        c.T4 = c.T2 << 4;
        c.T5 = c.T3 << 4;
        c.T6 = c.T1 << 4;
            Gte.WriteControl(13, c.T4);
            Gte.WriteControl(14, c.T5);
            Gte.WriteControl(15, c.T6);
    }
    // The saved RA, FP and S7–S0 come back from SP+224..260 before the 264-byte frame is released.
    c.RA = mem.ReadU32(c.SP + 260);
    c.FP = mem.ReadU32(c.SP + 256);
    c.S7 = mem.ReadU32(c.SP + 252);
    c.S6 = mem.ReadU32(c.SP + 248);
    c.S5 = mem.ReadU32(c.SP + 244);
    c.S4 = mem.ReadU32(c.SP + 240);
    c.S3 = mem.ReadU32(c.SP + 236);
    c.S2 = mem.ReadU32(c.SP + 232);
    c.S1 = mem.ReadU32(c.SP + 228);
    c.S0 = mem.ReadU32(c.SP + 224);
    c.SP = c.SP + 264;
    }
}
