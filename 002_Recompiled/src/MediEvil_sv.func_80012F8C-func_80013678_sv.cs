/*
 * Builds a grid of shaded four-point elements and keeps a moving record that feeds them, all
 * through CPU registers and memory in the CpuContext. func_80012F8C transforms two neighbouring
 * vertices, rejects them by a scaled register-19 value or fills one element's colour bytes, then
 * hands off to the code that writes coordinates and links the element into a list slot picked by
 * that value. func_800132A4_sv and func_80013384_sv step the segment and row counters and re-enter
 * the loop, restoring the saved registers after the eighth row. func_800133D8 sets up the record
 * reached through base+164 then +144 and stores a handle at its word 0, which func_80013544,
 * func_80013578 and func_80013678_sv read back, so it must run before them.
 */
using Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled {
    public static partial class MediEvil_sv {
        /// <summary>
        /// Processes one segment: vertices S4 and S4+1 of the row at S5+FP. Before the first GTE
        /// load it keeps the three halfwords at SP+32..36 up to date. A rejected segment goes to
        /// the counter-advance code; an accepted one gets its colour bytes and continues in the
        /// coordinate-writing code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F8C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Vertex entries are 16 bytes apart, so S4 = 3 reads from 48 bytes past S5+FP.
            c.V0 = (uint)(int)((uint)c.S4 << 4);
            c.V0 = (uint)(int)(c.V0 + c.S5);
            c.V0 = (uint)(int)(c.V0 + c.FP);
            c.V1 = (uint)mem.ReadU16(c.V0);
            // Offsets 0, 4 and 8 of the entry are packed into three adjacent stack halfwords; the
            // transform input itself is the two words at S6.
            mem.WriteU16(c.SP + 32U, (ushort)c.V1);
            c.V1 = (uint)mem.ReadU16(c.V0 + 4U);
            mem.WriteU16(c.SP + 34U, (ushort)c.V1);
            c.V0 = (uint)mem.ReadU16(c.V0 + 8U);
            mem.WriteU16(c.SP + 36U, (ushort)c.V0);
            uint firstXy = (uint)mem.ReadU32(c.S6);
            Gte.Write(0, firstXy);
            uint firstZ = (uint)mem.ReadU32(c.S6 + 4U);
            Gte.Write(1, firstZ);
            Gte.Rtps(12, false);
            c.V0 = (uint)(int)(c.SP + 40U);
            // Register 19's word is saved at SP+40; it is shifted below into a list slot index.
            uint depth = (uint)Gte.Read(19);
            mem.WriteU32(c.V0, depth);
            // The fixed base 528482304 holds the shift count at +140 and the upper limit at +142.
            c.V1 = 528482304U;
            c.V0 = (uint)mem.ReadU32(c.SP + 40U);
            c.V1 = (uint)mem.ReadU16(c.V1 + 140U);
            // Subtract one, then shift logically. For example, 100 with shift 2 gives 99 >> 2 =
            // 24. A value of 1 gives 0 and takes the zero branch. A value of 0 wraps to
            // 0xFFFFFFFF, stays huge after shifting and fails the limit test.
            c.V0 = (uint)(int)(c.V0 - 1);
            c.V1 = (uint)(int)c.V0 >> ((int)c.V1);
            mem.WriteU32(c.SP + 40U, c.V0);
            // A zero index skips the segment. SP+40 is still set, but the dispatched advance code
            // writes no element.
            if (c.V1 == 0U) {
                mem.WriteU32(c.SP + 40U, c.V1);
                Dispatcher.Call(c, m, 2147562372U);
            } else {
                mem.WriteU32(c.SP + 40U, c.V1);
                c.V0 = 528482304U;
                c.V0 = (uint)mem.ReadU16(c.V0 + 142U);
                // This is an unsigned compare, so any index at or above the halfword at base+142
                // skips the segment like the zero case.
                c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.V0 = (uint)(int)(c.SP + 16U);
                    Dispatcher.Call(c, m, 2147562372U);
                } else {
                    c.V0 = (uint)(int)(c.SP + 16U);
                    // Register 12's word is kept at SP+16 (halfwords at +16 and +18), where the
                    // continuation reads it as the first point.
                    uint firstScreen = (uint)Gte.Read(12);
                    mem.WriteU32(c.V0, firstScreen);
                    // Entry S4+1 of the same row is the segment's second endpoint. Its halfwords
                    // replace the first entry's at SP+32..36 and its transformed point goes to
                    // SP+24.
                    c.V0 = (uint)(int)(c.S4 + 1U);
                    c.V0 = (uint)(int)((uint)c.V0 << 4);
                    c.V0 = (uint)(int)(c.V0 + c.S5);
                    c.V0 = (uint)(int)(c.V0 + c.FP);
                    c.V1 = (uint)mem.ReadU16(c.V0);
                    mem.WriteU16(c.SP + 32U, (ushort)c.V1);
                    c.V1 = (uint)mem.ReadU16(c.V0 + 4U);
                    mem.WriteU16(c.SP + 34U, (ushort)c.V1);
                    c.V0 = (uint)mem.ReadU16(c.V0 + 8U);
                    mem.WriteU16(c.SP + 36U, (ushort)c.V0);
                    uint secondXy = (uint)mem.ReadU32(c.S6);
                    Gte.Write(0, secondXy);
                    uint secondZ = (uint)mem.ReadU32(c.S6 + 4U);
                    Gte.Write(1, secondZ);
                    Gte.Rtps(12, false);
                    c.V0 = (uint)(int)(c.SP + 24U);
                    uint secondScreen = (uint)Gte.Read(12);
                    mem.WriteU32(c.V0, secondScreen);
                    // One byte is split three ways. For example, 200 gives 200 >> 3 = 25, 200 >> 1
                    // = 100 and 200, written as three consecutive bytes.
                    c.A0 = (uint)(int)(c.T1 & 255U);
                    // The element address is S3 + S2 + S0 + 52 × (word at S1+4). The shifts and
                    // adds build 3x, 12x, 13x and then 52x, so index 1 selects the element 52
                    // bytes further on. The index is re-read before every store.
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.A1 = (uint)(int)c.A0 >> 3;
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    // Bytes 8..10 and 20..22 are the first two colour triples of the element and
                    // both get the value from T1.
                    mem.WriteU8(c.V0 + 8U, (byte)c.A1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.A0 = (uint)(int)c.A0 >> 1;
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 9U, (byte)c.A0);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 10U, (byte)c.T1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 20U, (byte)c.A1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 21U, (byte)c.A0);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 22U, (byte)c.T1);
                    // RA is set to the return point before each call, since the called code may
                    // save and restore it.
                    c.RA = 2147561844U;
                    MediEvil_game.func_800A43B8(c, m);
                    // The returned word is reduced to a second colour value. Masking with 111,
                    // setting bit 5 and adding 32 gives a result from 64 to 159. For example, 200
                    // & 111 = 72, | 32 = 104, + 32 = 136.
                    c.V0 = (uint)(int)(c.V0 & 111);
                    c.V0 = (uint)(int)(c.V0 | 32);
                    // The byte at S3+7524 acts as a ceiling. With a ceiling of 100, the value 136
                    // becomes 100; with 255 (set by func_800133D8) nothing from 64..159 is cut.
                    // func_80013678_sv counts this byte at offset 7524 down.
                    c.V1 = (uint)mem.ReadU8(c.S3 + 7524U);
                    c.T1 = (uint)(int)(c.V0 + 32);
                    c.V0 = (uint)((uint)(int)c.V1 < (uint)(int)c.T1 ? 1 : 0);
                    // Both branches leave A0 as the low byte of the chosen value in T1.
                    if (c.V0 == 0U) {
                        c.A0 = (uint)(int)(c.T1 & 255U);
                    } else {
                        c.A0 = (uint)(int)(c.T1 & 255U);
                        c.T1 = c.V1;
                        c.A0 = (uint)(int)(c.T1 & 255U);
                    }
                    // The third and fourth triples (bytes 32..34 and 44..46) use the capped value,
                    // split by the same >> 3, >> 1, whole pattern.
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.A1 = (uint)(int)c.A0 >> 3;
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 32U, (byte)c.A1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.A0 = (uint)(int)c.A0 >> 1;
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 33U, (byte)c.A0);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 34U, (byte)c.T1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 44U, (byte)c.A1);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 45U, (byte)c.A0);
                    c.V1 = (uint)mem.ReadU32(c.S1 + 4U);
                    c.V0 = (uint)(int)((uint)c.V1 << (int)1);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.V1);
                    c.V0 = (uint)(int)((uint)c.V0 << (int)2);
                    c.V0 = (uint)(int)(c.V0 + c.S0);
                    c.V0 = (uint)(int)(c.V0 + c.S2);
                    c.V0 = (uint)(int)(c.S3 + c.V0);
                    mem.WriteU8(c.V0 + 46U, (byte)c.T1);
                    // V0 carries the buffer index into the continuation, whose first steps (as in
                    // func_800132A4_sv) scale V0 by 52.
                    c.V0 = (uint)mem.ReadU32(c.S1 + 4U);
                    Dispatcher.Call(c, m, 2147562152U);
                }
            }
        }

        /// <summary>
        /// Writes the two projected points and their +3 offsets into the element, splices the
        /// element into the list slot chosen by the value at SP+40, then advances S4 and S7. It
        /// ends in the same counter logic as func_80013384_sv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132A4_sv(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // A2 = 52 × V0 is the byte offset of the element for this buffer index, and V1 is its
            // address.
            c.A2 = (uint)(int)((uint)c.V0 << (int)1);
            c.A2 = (uint)(int)(c.A2 + c.V0);
            c.A2 = (uint)(int)((uint)c.A2 << (int)2);
            c.A2 = (uint)(int)(c.A2 + c.V0);
            c.A2 = (uint)(int)((uint)c.A2 << (int)2);
            c.V1 = (uint)(int)(c.A2 + c.S0);
            c.V1 = (uint)(int)(c.V1 + c.S2);
            // Screen halfwords from SP+16/18 go to +12/+14 and, plus 3, to +24/+26; those from
            // SP+24/26 go to +36/+38 and +48/+50. For example, (100, 50) also yields (103, 53).
            // The halfword store wraps at 16 bits.
            c.V0 = (uint)mem.ReadU16(c.SP + 16U);
            c.V1 = (uint)(int)(c.S3 + c.V1);
            mem.WriteU16(c.V1 + 12U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 18U);
            mem.WriteU16(c.V1 + 14U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 16U);
            // T0 becomes the 0x00FFFFFF mask in two steps and A3 the 0xFF000000 mask, so links
            // keep each word's top byte.
            c.T0 = 16711680U;
            c.V0 = (uint)(int)(c.V0 + 3U);
            mem.WriteU16(c.V1 + 24U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 18U);
            c.T0 = (uint)(int)(c.T0 | 65535);
            c.V0 = (uint)(int)(c.V0 + 3U);
            mem.WriteU16(c.V1 + 26U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 24U);
            c.A3 = 4278190080U;
            mem.WriteU16(c.V1 + 36U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 26U);
            c.A0 = (uint)(int)(c.S2 + c.S3);
            mem.WriteU16(c.V1 + 38U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 24U);
            c.A0 = (uint)(int)(c.S0 + c.A0);
            c.V0 = (uint)(int)(c.V0 + 3U);
            mem.WriteU16(c.V1 + 48U, (ushort)c.V0);
            c.V0 = (uint)mem.ReadU16(c.SP + 26U);
            c.A0 = (uint)(int)(c.A2 + c.A0);
            c.V0 = (uint)(int)(c.V0 + 3U);
            mem.WriteU16(c.V1 + 50U, (ushort)c.V0);
            c.V0 = 528482304U;
            // The slot address is the word at base+156 plus 4 × index, so index 24 lands 96 bytes
            // into the table.
            c.A1 = (uint)mem.ReadU32(c.SP + 40U);
            c.V0 = (uint)mem.ReadU32(c.V0 + 156U);
            c.A1 = (uint)(int)((uint)c.A1 << (int)2);
            c.A1 = (uint)(int)(c.A1 + c.V0);
            // The element's word at +4 takes the slot's low 24 bits and keeps its own top byte.
            c.V0 = (uint)mem.ReadU32(c.A0 + 4U);
            c.V1 = (uint)mem.ReadU32(c.A1);
            c.V0 = (uint)(int)(c.V0 & c.A3);
            c.V1 = (uint)(int)(c.V1 & c.T0);
            c.V0 = (uint)(int)(c.V0 | c.V1);
            mem.WriteU32(c.A0 + 4U, c.V0);
            // The slot then gets the low 24 bits of element+4, keeping its top byte. The slot must
            // be read before this overwrite, or the element would link to itself.
            c.V0 = (uint)(int)(c.S2 + 4U);
            c.V0 = (uint)(int)(c.S3 + c.V0);
            c.V0 = (uint)(int)(c.V0 + c.S0);
            c.V0 = (uint)(int)(c.V0 + c.A2);
            c.V1 = (uint)mem.ReadU32(c.A1);
            c.V0 = (uint)(int)(c.V0 & c.T0);
            c.V1 = (uint)(int)(c.V1 & c.A3);
            c.V1 = (uint)(int)(c.V1 | c.V0);
            mem.WriteU32(c.A1, c.V1);
            // S4 counts segments and stops at 9. S0 steps by 104, which is two 52-byte elements,
            // one per buffer index. Each further segment is a nested C# call, so the call stack
            // grows by one frame per segment.
            c.S4 = (uint)(int)(c.S4 + 1U);
            c.V0 = (uint)((int)c.S4 < (int)9 ? 1 : 0);
            if (c.V0 != 0U) {
                c.S0 = (uint)(int)(c.S0 + 104U);
                func_80012F8C(c, m);
            } else {
                // At the end of a row, S2 steps by 936 (9 × 104). S5 steps by 160, ten 16-byte
                // vertex entries, one more than the nine segments that use entries S4 and S4+1.
                // func_80012F80 then starts the next row while S7 is below 8.
                c.S0 = (uint)(int)(c.S0 + 104U);
                c.S2 = (uint)(int)(c.S2 + 936U);
                c.S7 = (uint)(int)(c.S7 + 1U);
                c.V0 = (uint)((int)c.S7 < (int)8 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.S5 = (uint)(int)(c.S5 + 160U);
                    func_80012F80(c, m);
                } else {
                    c.S5 = (uint)(int)(c.S5 + 160U);
                    // After the eighth row, RA, FP and S0..S7 are reloaded from SP+48..84 and the
                    // 88-byte frame set up before func_80012F8C is released.
                    c.RA = (uint)mem.ReadU32(c.SP + 84U);
                    c.FP = (uint)mem.ReadU32(c.SP + 80U);
                    c.S7 = (uint)mem.ReadU32(c.SP + 76U);
                    c.S6 = (uint)mem.ReadU32(c.SP + 72U);
                    c.S5 = (uint)mem.ReadU32(c.SP + 68U);
                    c.S4 = (uint)mem.ReadU32(c.SP + 64U);
                    c.S3 = (uint)mem.ReadU32(c.SP + 60U);
                    c.S2 = (uint)mem.ReadU32(c.SP + 56U);
                    c.S1 = (uint)mem.ReadU32(c.SP + 52U);
                    c.S0 = (uint)mem.ReadU32(c.SP + 48U);
                    c.SP = (uint)(int)(c.SP + 88U);
                }
            }
        }

        /// <summary>
        /// Advances the counters without touching the element, for segments that func_80012F8C
        /// rejects. S0 still steps by 104, so that segment's element is neither written nor linked
        /// this pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_sv(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.S4 = (uint)(int)(c.S4 + 1U);
            c.V0 = (uint)((int)c.S4 < (int)9 ? 1 : 0);
            if (c.V0 != 0U) {
                c.S0 = (uint)(int)(c.S0 + 104U);
                func_80012F8C(c, m);
            } else {
                c.S0 = (uint)(int)(c.S0 + 104U);
                c.S2 = (uint)(int)(c.S2 + 936U);
                c.S7 = (uint)(int)(c.S7 + 1U);
                c.V0 = (uint)((int)c.S7 < (int)8 ? 1 : 0);
                if (c.V0 != 0U) {
                    c.S5 = (uint)(int)(c.S5 + 160U);
                    func_80012F80(c, m);
                } else {
                    c.S5 = (uint)(int)(c.S5 + 160U);
                    c.RA = (uint)mem.ReadU32(c.SP + 84U);
                    c.FP = (uint)mem.ReadU32(c.SP + 80U);
                    c.S7 = (uint)mem.ReadU32(c.SP + 76U);
                    c.S6 = (uint)mem.ReadU32(c.SP + 72U);
                    c.S5 = (uint)mem.ReadU32(c.SP + 68U);
                    c.S4 = (uint)mem.ReadU32(c.SP + 64U);
                    c.S3 = (uint)mem.ReadU32(c.SP + 60U);
                    c.S2 = (uint)mem.ReadU32(c.SP + 56U);
                    c.S1 = (uint)mem.ReadU32(c.SP + 52U);
                    c.S0 = (uint)mem.ReadU32(c.SP + 48U);
                    c.SP = (uint)(int)(c.SP + 88U);
                }
            }
        }

        /// <summary>
        /// Sets up the record reached through base+164 then +144, and calls a series of game
        /// routines with fixed arguments. The record's starting position comes from words
        /// +36/+40/+44 of the structure at base+164. Its fields at 7492..7525 are set, and the
        /// handle from func_800A48D0 is stored at word 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800133D8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = (uint)(int)(c.SP - 32U);
            c.A0 = 13U;
            mem.WriteU32(c.SP + 20U, c.S1);
            c.S1 = 528482304U;
            // S0 keeps the record pointer for the whole call; S1, RA and S0 are saved in the
            // 32-byte frame first.
            c.V0 = (uint)mem.ReadU32(c.S1 + 164U);
            c.A1 = 1U;
            mem.WriteU32(c.SP + 24U, c.RA);
            mem.WriteU32(c.SP + 16U, c.S0);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144U);
            // A ceiling of 255 leaves every 64..159 colour value from func_80012F8C uncapped until
            // func_80013678_sv lowers it.
            c.V0 = 255U;
            mem.WriteU8(c.S0 + 7524U, (byte)c.V0);
            c.RA = 2147562504U;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147562512U;
            MediEvil_game.func_800A43B8(c, m);
            // The constant is about 2^37 / 300. The high product word shifted by 5, minus the sign
            // bit, gives the quotient truncated toward zero. 5q, then 75q, then 300q is subtracted
            // to leave V0 % 300. For example, 1000 gives q = 3 and 100; -7 gives q = 0 and -7,
            // stored as halfword 65529.
            c.V1 = 458096640U;
            c.V1 = (uint)(int)(c.V1 | 33205U);
            long product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = (uint)mem.ReadU32(c.S1 + 164U);
            c.T0 = (uint)c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = (uint)(int)(c.A0 - c.V1);
            c.V1 = (uint)(int)((uint)c.A0 << (int)2);
            c.V1 = (uint)(int)(c.V1 + c.A0);
            c.A0 = (uint)(int)((uint)c.V1 << (int)4);
            c.A0 = (uint)(int)(c.A0 - c.V1);
            c.A0 = (uint)(int)((uint)c.A0 << (int)2);
            c.V1 = 2147614720U;
            c.V1 = (uint)mem.ReadU32(c.V1 - 25128U);
            c.V0 = (uint)(int)(c.V0 - c.A0);
            // The remainder goes to +98 of the base+164 structure in both branches; func_80012C08
            // runs only when the global word read above is zero.
            if (c.V1 != 0U) {
                mem.WriteU16(c.A1 + 98U, (ushort)c.V0);
            } else {
                mem.WriteU16(c.A1 + 98U, (ushort)c.V0);
                c.RA = 2147562592U;
                func_80012C08(c, m);
            }
            c.RA = 2147562600U;
            func_80012D94(c, m);
            // Position words 7508/7512/7516 are copied from that structure. Step words are 7492 =
            // 0, 7496 = -16 and 7500 = 8, and byte 7525 is set to 4. Each func_80013678_sv call
            // adds these steps.
            c.V1 = (uint)mem.ReadU32(c.S1 + 164U);
            c.V0 = (uint)mem.ReadU32(c.V1 + 36U);
            c.A0 = 42067U;
            mem.WriteU32(c.S0 + 7508U, c.V0);
            c.V0 = (uint)mem.ReadU32(c.V1 + 40U);
            c.A1 = 1U;
            mem.WriteU32(c.S0 + 7512U, c.V0);
            c.V1 = (uint)mem.ReadU32(c.V1 + 44U);
            c.V0 = 4294967280U; // -16
            mem.WriteU32(c.S0 + 7496U, c.V0);
            c.V0 = 8U;
            mem.WriteU32(c.S0 + 7500U, c.V0);
            c.V0 = 4U;
            mem.WriteU32(c.S0 + 7492U, 0U);
            mem.WriteU8(c.S0 + 7525U, (byte)c.V0);
            mem.WriteU32(c.S0 + 7516U, c.V1);
            c.RA = 2147562672U;
            // The result of func_80049B64 is not kept here; V0 is replaced by the next call.
            MediEvil_game.func_80049B64(c, m);
            c.A0 = 2147614720U;
            c.A0 = (uint)(int)(c.A0 - 25172);
            c.A1 = 2148466688U;
            c.A1 = (uint)(int)(c.A1 + 14756);
            c.A2 = 128U;
            c.A3 = 0U;
            c.RA = 2147562700U;
            // The value returned by func_800A48D0 becomes the record's word 0 and also A0 for
            // func_8009F530. Later functions pass it back as A0.
            MediEvil_game.func_800A48D0(c, m);
            c.A0 = (uint)c.V0;
            c.V0 = 2148466688U;
            c.A1 = (uint)mem.ReadU32(c.V0 - 9292U);
            c.A2 = 0U;
            mem.WriteU32(c.S0, c.A0);
            c.RA = 2147562724U;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = 118U;
            c.A1 = 0U;
            c.RA = 2147562736U;
            MediEvil_game.func_80048548(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 24U);
            c.S1 = (uint)mem.ReadU32(c.SP + 20U);
            c.S0 = (uint)mem.ReadU32(c.SP + 16U);
            c.SP = (uint)(int)(c.SP + 32U);
        }

        /// <summary>
        /// Acts only when the signed byte at +92 of the base+164 structure equals 14. It then
        /// clears bits 7 and 8 and sets bit 15 of the word at +76, so 0x180 becomes 0x8000.
        /// Otherwise memory is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013504(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.A0 = (uint)mem.ReadU32(c.V0 + 164U);
            c.V1 = (uint)(int)(sbyte)mem.ReadU8(c.A0 + 92U);
            c.V0 = 14U;
            if (c.V1 != c.V0) {
                c.V1 = 4294967167U;
            } else {
                c.V1 = 4294967167U;
                c.V0 = (uint)mem.ReadU32(c.A0 + 76U);
                c.V0 = (uint)(int)(c.V0 & c.V1);
                c.V1 = 4294967039U;
                c.V0 = (uint)(int)(c.V0 & c.V1);
                c.V0 = (uint)(int)(c.V0 | 32768U);
                mem.WriteU32(c.A0 + 76U, c.V0);
            }
        }

        /// <summary>
        /// Passes the handle at word 0 of the record to func_800A4B5C, in a 24-byte frame that
        /// saves only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013544(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304U;
            c.V0 = (uint)mem.ReadU32(c.V0 + 164U);
            c.SP = (uint)(int)(c.SP - 24U);
            mem.WriteU32(c.SP + 16U, c.RA);
            c.V0 = (uint)mem.ReadU32(c.V0 + 144U);
            c.A0 = (uint)mem.ReadU32(c.V0);
            c.RA = 2147562856U;
            MediEvil_game.func_800A4B5C(c, m);
            c.RA = (uint)mem.ReadU32(c.SP + 16U);
            c.SP = (uint)(int)(c.SP + 24U);
        }

        /// <summary>
        /// Runs the dispatched routine on the record's handle. When func_80049B64(42067, 1) returns
        /// non-zero, it copies the record's position into the base+164/+144 chain and into six
        /// sub-entries. It then calls func_80046D74(14, 1) if a global byte is set, and returns 0
        /// in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013578(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = (uint)(int)(c.SP - 32U);
            mem.WriteU32(c.SP + 20U, c.S1);
            c.S1 = 528482304U;
            c.V0 = (uint)mem.ReadU32(c.S1 + 164U);
            mem.WriteU32(c.SP + 24U, c.RA);
            mem.WriteU32(c.SP + 16U, c.S0);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144U);
            c.A0 = (uint)mem.ReadU32(c.S0);
            c.RA = 2147562916U;
            Dispatcher.Call(c, m, 2147558916U);
            c.A0 = 42067U;
            c.A1 = 1U;
            c.RA = 2147562928U;
            MediEvil_game.func_80049B64(c, m);
            if (c.V0 != 0U) {
                c.A0 = (uint)c.V0;
                c.RA = 2147562944U;
                // After func_80047F60 the pointer chain through base+164 is re-read for every
                // store instead of reusing S0. The words land in whichever record that chain names
                // after the call.
                MediEvil_game.func_80047F60(c, m);
                c.V0 = (uint)mem.ReadU32(c.S1 + 164U);
                c.V1 = (uint)mem.ReadU32(c.V0 + 144U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7508U);
                mem.WriteU32(c.V1, c.V0);
                c.V1 = (uint)mem.ReadU32(c.S1 + 164U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7512U);
                c.A0 = (uint)mem.ReadU32(c.V1 + 144U);
                mem.WriteU32(c.A0 + 4U, c.V0);
                c.A0 = (uint)mem.ReadU32(c.V1 + 144U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7516U);
                mem.WriteU32(c.A0 + 8U, c.V0);
                // A0 points at the middle word of each three-word sub-entry. Entry k (from 0) gets
                // x at record+968(k+1), y − 150 four bytes later and z after that.
                c.V0 = (uint)mem.ReadU32(c.V1 + 144U);
                c.A1 = 0U;
                c.A0 = (uint)(int)(c.V0 + 972U);
                while(true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)mem.ReadU32(c.S0 + 7508U);
                    mem.WriteU32(c.A0 - 4U, c.V0);
                    c.V0 = (uint)mem.ReadU32(c.S0 + 7512U);
                    c.A1 = (uint)(int)(c.A1 + 1U);
                    // The unadjusted y is stored first and then replaced by y − 150, so only the
                    // adjusted value remains.
                    mem.WriteU32(c.A0, c.V0);
                    c.V1 = (uint)mem.ReadU32(c.S0 + 7516U);
                    c.V0 = (uint)(int)(c.V0 - 150U);
                    mem.WriteU32(c.A0, c.V0);
                    // A1 is compared after its increment, so the loop stops after the sixth write.
                    // Interrupts.Poll runs on every pass.
                    c.V0 = (uint)((uint)(int)c.A1 < (uint)(int)6U ? 1 : 0);
                    mem.WriteU32(c.A0 + 4U, c.V1);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.A0 = (uint)(int)(c.A0 + 968U);
                }
                // func_80047F98 is entered with A0 one 968-byte stride past the last sub-entry.
                c.A0 = (uint)(int)(c.A0 + 968U);
                c.RA = 2147563076U;
                MediEvil_game.func_80047F98(c, m);
            }
            c.V0 = 2148466688U;
            c.V0 = (uint)mem.ReadU8(c.V0 - 5786U);
            if (c.V0 == 0U) {
                c.A0 = 14U;
            } else {
                c.A0 = 14U;
                c.A1 = 1U;
                c.RA = 2147563104U;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 24U);
            c.S1 = (uint)mem.ReadU32(c.SP + 20U);
            c.S0 = (uint)mem.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = (uint)(int)(c.SP + 32U);
        }

        /// <summary>
        /// Advances the record by one step and returns 0 in V0. First it calls func_8001274C on the
        /// handle. Each position word gains its step word, and only the step at 7496 grows by 1 per
        /// call. The new position goes to the pointer chain when func_80049B64(42067, 1) returns
        /// non-zero, and the ceiling byte at 7524 drops by 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013678_sv(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = (uint)(int)(c.SP - 32U);
            mem.WriteU32(c.SP + 20U, c.S1);
            c.S1 = 528482304U;
            c.V0 = (uint)mem.ReadU32(c.S1 + 164U);
            mem.WriteU32(c.SP + 24U, c.RA);
            mem.WriteU32(c.SP + 16U, c.S0);
            c.S0 = (uint)mem.ReadU32(c.V0 + 144U);
            c.A0 = (uint)mem.ReadU32(c.S0);
            c.RA = 2147563172U;
            func_8001274C(c, m);
            c.A0 = 42067U;
            c.A1 = 1U;
            // From func_800133D8's values, the second coordinate moves by -16, then -15 and so on;
            // its step reaches 0 after sixteen calls and grows after that. A1 = 1 is both this
            // increment and func_80049B64's second argument.
            c.V0 = (uint)mem.ReadU32(c.S0 + 7508U);
            c.A2 = (uint)mem.ReadU32(c.S0 + 7492U);
            c.V1 = (uint)mem.ReadU32(c.S0 + 7512U);
            c.A3 = (uint)mem.ReadU32(c.S0 + 7496U);
            c.V0 = (uint)(int)(c.V0 + c.A2);
            c.V1 = (uint)(int)(c.V1 + c.A3);
            mem.WriteU32(c.S0 + 7512U, c.V1);
            c.V1 = (uint)c.A3;
            mem.WriteU32(c.S0 + 7508U, c.V0);
            c.V0 = (uint)mem.ReadU32(c.S0 + 7516U);
            c.A2 = (uint)mem.ReadU32(c.S0 + 7500U);
            c.V1 = (uint)(int)(c.V1 + c.A1);
            mem.WriteU32(c.S0 + 7496U, c.V1);
            c.V0 = (uint)(int)(c.V0 + c.A2);
            mem.WriteU32(c.S0 + 7516U, c.V0);
            c.RA = 2147563244U;
            MediEvil_game.func_80049B64(c, m);
            // This is the same result-gated copy as in func_80013578, without the six sub-entries.
            if (c.V0 != 0U) {
                c.A0 = (uint)c.V0;
                c.RA = 2147563260U;
                MediEvil_game.func_80047F60(c, m);
                c.V0 = (uint)mem.ReadU32(c.S1 + 164U);
                c.V1 = (uint)mem.ReadU32(c.V0 + 144U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7508U);
                mem.WriteU32(c.V1, c.V0);
                c.A0 = (uint)mem.ReadU32(c.S1 + 164U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7512U);
                c.V1 = (uint)mem.ReadU32(c.A0 + 144U);
                mem.WriteU32(c.V1 + 4U, c.V0);
                c.V1 = (uint)mem.ReadU32(c.A0 + 144U);
                c.V0 = (uint)mem.ReadU32(c.S0 + 7516U);
                mem.WriteU32(c.V1 + 8U, c.V0);
                c.RA = 2147563320U;
                MediEvil_game.func_80047F98(c, m);
            }
            // The compare is unsigned. Starting from 255, the byte reads 7 after 31 calls. The
            // 32nd call stores 8 and calls func_80046D74(15, 1). From then on it alternates 0 and
            // 8, making that call every other step. Because this byte caps func_80012F8C's second
            // colour value, those colours dim as it falls.
            c.V1 = (uint)mem.ReadU8(c.S0 + 7524U);
            c.V0 = (uint)((uint)(int)c.V1 < (uint)(int)8U ? 1 : 0);
            if (c.V0 == 0U) {
                c.V0 = 8U;
                c.V0 = (uint)(int)(c.V1 - 8U);
                mem.WriteU8(c.S0 + 7524U, (byte)c.V0);
            } else {
                c.V0 = 8U;
                mem.WriteU8(c.S0 + 7524U, (byte)c.V0);
                c.A0 = 15U;
                c.A1 = 1U;
                c.RA = 2147563356U;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = (uint)mem.ReadU32(c.SP + 24U);
            c.S1 = (uint)mem.ReadU32(c.SP + 20U);
            c.S0 = (uint)mem.ReadU32(c.SP + 16U);
            c.V0 = 0U;
            c.SP = (uint)(int)(c.SP + 32U);
        }
    }
}
