/*
 * Walks packed lists of element groups, where each group is a 4-byte header (a type halfword, then
 * a count halfword) followed by that many fixed-size elements. Types below 16 pick a handler
 * address from a table, and the address sets the element size and what is done to each element.
 * The first loop moves a cursor in T1 and a remaining-element count in T2. For some group types it
 * rewrites each element's byte pairs using a scale and offset from a record looked up by the
 * element's index halfword. The labelled code after the first return walks 44-byte object entries,
 * clears the same byte pairs for every element of each group, and then restores S0 to S4 from the
 * stack frame. All state passes through CpuContext registers, so each label depends on the
 * registers set by the code that jumps to it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B370C(CpuContext c, IMemory m)
    {
        // Typed memory view used for every read and write below. The cast throws
        // InvalidCastException if m is some other IMemory implementation.
        PSMemory a = (PSMemory) m;
        // Holds the handler address read from a type table, so it can be compared against the
        // known handler addresses.
        uint   b;
        // 64-bit products, one pair per byte pair of an element. Each pair holds the byte times
        // the record's scale byte, and then that product times A3. Both are mirrored into LO and
        // HI, because later steps read the register halves.
        long   u0Product, u0Scaled, v0Product, v0Scaled, u1Product, u1Scaled, v1Product, v1Scaled;
        long   u2Product, u2Scaled, v2Product, v2Scaled, u3Product, u3Scaled, v3Product, v3Scaled;
        // One pass per group header. T1 points at the header and T2 holds the elements still
        // expected. Because this is a do-while, a header is read even when T2 starts with a low
        // half of zero.
        do
        {
            // Runs on every group and on every element in the loops below, so long lists still
            // give the runtime a chance to service interrupts.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // The count halfword sits two bytes into the header and the type halfword at its
            // start. Both are zero-extended into 32-bit registers.
            c.T0   = a.ReadU16(c.T1 + 2u);
            c.V0   = a.ReadU16(c.T1);
            c.V1   = c.V0 & 65535u;
            // Only types 0 to 15 have table entries.
            c.V0   = (uint)(c.V1 < 16u ? 1 : 0);
            if (c.V0 == 0u)
            {
                // A type of 16 or more consumes only its 4-byte header. T2 is left as it was, and
                // control falls through to the NextGroup test.
                c.T1   = c.T1 + 4u;
            }
            else
            {
                c.T1   = c.T1 + 4u;
                // The table address is built as an upper constant plus a low offset. Each entry is
                // 4 bytes, so type 3 reads the word at base + 12.
                c.V0   = 2148270080u;
                c.V0   = c.V0 + 30672u;
                c.V1   = c.V1 << 2;
                c.V1   = c.V1 + c.V0;
                c.V0   = a.ReadU32(c.V1);
                b      = c.V0;
                // Nested range checks form a binary search over the known handler addresses, and
                // each exact match jumps to its label. An address that matches none of them falls
                // through to the dispatcher.
                if (b <= 2148220776u)
                {
                    if (b <= 2148219716u)
                    {
                        if (b <= 2148218712u)
                        {
                            if (b == 2148218696u) goto SkipSize12;
                            if (b == 2148218712u) goto SkipSize16;
                        }
                        else
                        {
                            if (b == 2148218724u) goto RemapTri24;
                            if (b == 2148219168u) goto RemapQuad28;
                            if (b == 2148219716u) goto SkipSize16Alt;
                        }
                    }
                    else if (b <= 2148220188u)
                    {
                        if (b == 2148219728u) goto SkipSize20;
                        if (b == 2148219744u) goto RemapTri28;
                        if (b == 2148220188u) goto RemapQuad36;
                    }
                    else
                    {
                        if (b == 2148220736u) goto SkipSize24;
                        if (b == 2148220756u) goto SkipSize24Alt;
                        if (b == 2148220776u) goto SkipSize28;
                    }
                }
                else if (b <= 2148221020u)
                {
                    if (b <= 2148220984u)
                    {
                        // This handler consumes only the header. T1 has already moved past it, and
                        // T2 is unchanged.
                        if (b == 2148220800u) goto NextGroup;
                        // These addresses leave the list loop for the per-object handlers further
                        // down. Those handlers continue with whatever register values this loop
                        // holds.
                        if (b == 2148220984u) goto Size12;
                    }
                    else
                    {
                        if (b == 2148220992u) goto SetupTriA;
                        if (b == 2148221012u) goto Size24;
                        if (b == 2148221020u) goto SetupQuadA;
                    }
                }
                else if (b <= 2148221064u)
                {
                    if (b == 2148221048u) goto Size16;
                    if (b == 2148221056u) goto Size20;
                    if (b == 2148221064u) goto SetupTriB;
                }
                else
                {
                    if (b == 2148221088u) goto SetupQuadB;
                    if (b == 2148221120u) goto Size28;
                    if (b == 2148221124u) goto ClearGroup;
                }
                // For an address not handled inline, control goes to the dispatcher with that
                // address, and this method returns without touching the stack pointer.
                Dispatcher.Call(c, m, (uint) c.V0);
                return;

            // The skip handlers move T1 past the whole group without reading it. Here the count is
            // tripled and then scaled by four in ScaleByFour, giving 12 bytes per element. For
            // example, a count of 5 gives 15, then 60 bytes.
            SkipSize12:
                c.V1   = c.T0 & 65535u;
                c.V0   = c.V1 << 1;
                c.V0   = c.V0 + c.V1;
                goto ScaleByFour;

            // Shifting left by 4 multiplies by 16. A count of 3 skips 48 bytes.
            SkipSize16:
                c.V0   = c.T0 & 65535u;
                c.V0   = c.V0 << 4;
                goto AdvancePrims;

            // Rewrite for 24-byte elements with three byte pairs. The count is pre-decremented,
            // and elements are processed until the decremented low half equals T3. If it already
            // matches, nothing is rewritten: T1 stays just past the header and T2 keeps its value.
            RemapTri24:
                c.V0   = c.T0 - 1u;
                c.T0   = c.V0;
                c.V0   = c.V0 & 65535u;
                if (c.V0 == c.T3)
                {
                    c.V0   = c.T2 & 65535u;
                    continue;
                }
                c.V0   = c.T2 & 65535u;
                // A2 points at the element's byte 17, the last byte of its third pair. The other
                // fields are addressed relative to it: the index is at +1 (byte 18), the copied
                // halfwords are at −3 and −7, and the pairs start at −9, −5 and −1.
                c.A2   = c.T1 + 17u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The element's index halfword is scaled by 4 and added to the pointer table
                    // whose address is stored at GP+1984. This yields A1, the address of the
                    // record whose fields drive the rewrite.
                    c.V0   = a.ReadU16(c.A2 + 1u);
                    c.V1   = a.ReadU32(c.GP + 1984u);
                    c.V0   = c.V0 << 2;
                    c.V0   = c.V0 + c.V1;
                    c.A1   = a.ReadU32(c.V0);
                    c.V0   = a.ReadU16(c.A1 + 10u);
                    // Copies two halfwords from the record into the element: record +10 goes to
                    // element byte 14, and record +6 goes to element byte 10.
                    a.WriteU16(c.A2 - 3u, (ushort) c.V0);
                    c.V0   = a.ReadU16(c.A1 + 6u);
                    a.WriteU16(c.A2 - 7u, (ushort) c.V0);
                    // Each first byte of a pair becomes record[+4] + ((p + HI(p*A3)) >> 7), where
                    // p = byte * record[+2]. The high word of p times A3 acts as a signed
                    // fractional extra term. Example with byte 40, scale 64 and offset 5: p =
                    // 2560. With A3 = 0 the result is 5 + 20 = 25. With A3 = 1073741824, HI is
                    // 640, so the result is 5 + (3200 >> 7) = 30.
                    c.V0   = a.ReadU8(c.A2 - 9u);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    // Both bytes are 0 to 255, so casting them to int does not change them. Only
                    // A3's sign affects the second product.
                    u0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u0Product;
                    c.HI   = (uint)(u0Product >> 32);
                    c.V0   = c.LO;
                    u0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u0Scaled;
                    c.HI   = (uint)(u0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    // The shift is arithmetic, so a negative sum from a negative A3 keeps its sign
                    // before the offset is added.
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 8u);
                    // Only the low 8 bits are stored, so results of 256 or more wrap around. The
                    // next source byte was read before this write, so overwriting this pair does
                    // not disturb it.
                    a.WriteU8(c.A2 - 9u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    // The second byte of each pair uses the record's byte +3 as its scale and byte
                    // +5 as its offset. The first byte uses +2 and +4.
                    v0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v0Product;
                    c.HI   = (uint)(v0Product >> 32);
                    c.V0   = c.LO;
                    v0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v0Scaled;
                    c.HI   = (uint)(v0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 5u);
                    a.WriteU8(c.A2 - 8u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u1Product;
                    c.HI   = (uint)(u1Product >> 32);
                    c.V0   = c.LO;
                    u1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u1Scaled;
                    c.HI   = (uint)(u1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 4u);
                    a.WriteU8(c.A2 - 5u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v1Product;
                    c.HI   = (uint)(v1Product >> 32);
                    c.V0   = c.LO;
                    v1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v1Scaled;
                    c.HI   = (uint)(v1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 1u);
                    a.WriteU8(c.A2 - 4u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u2Product;
                    c.HI   = (uint)(u2Product >> 32);
                    c.V0   = c.LO;
                    u2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u2Scaled;
                    c.HI   = (uint)(u2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    a.WriteU8(c.A2 - 1u, (byte) c.V1);
                    // The last pair's second byte sits at A2 itself.
                    c.V1   = a.ReadU8(c.A2);
                    c.V0   = a.ReadU8(c.A1 + 3u);
                    v2Product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO   = (uint)v2Product;
                    c.HI   = (uint)(v2Product >> 32);
                    c.V1   = c.LO;
                    v2Scaled = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO   = (uint)v2Scaled;
                    c.HI   = (uint)(v2Scaled >> 32);
                    // Per-element bookkeeping: T1 moves to the next 24-byte element, T2 drops by
                    // one, and the count in T0 drops by one. The low half of the new count is kept
                    // in A0 for the exit test.
                    c.T1   = c.T1 + 24u;
                    c.T2   = c.T2 - 1u;
                    c.A0   = c.T0 - 1u;
                    c.T0   = c.A0;
                    c.A0   = c.A0 & 65535u;
                    c.V0   = c.HI;
                    c.V1   = c.V0 + c.V1;
                    c.V0   = a.ReadU8(c.A1 + 5u);
                    c.V1   = (uint)((int)c.V1 >> 7);
                    c.V0   = c.V0 + c.V1;
                    a.WriteU8(c.A2, (byte) c.V0);
                    // Same stop test as on entry. The loop stops once the decremented count's low
                    // half matches T3.
                    if (c.A0 == c.T3)
                    {
                        break;
                    }
                    c.A2   = c.A2 + 24u;
                }
                // By this point T1 already points past the last rewritten element. Only A2 is
                // bumped here.
                c.A2   = c.A2 + 24u;
                c.V0   = c.T2 & 65535u;
                // A continue in this do-while goes straight to its condition. V0 is set to the low
                // half of T2 so that the test sees the remaining count.
                continue;

            // Rewrite for 28-byte elements with four byte pairs. Entry and exit follow the same T3
            // rule as the 24-byte case.
            RemapQuad28:
                c.V0   = c.T0 - 1u;
                c.T0   = c.V0;
                c.V0   = c.V0 & 65535u;
                if (c.V0 == c.T3)
                {
                    c.V0   = c.T2 & 65535u;
                    continue;
                }
                c.V0   = c.T2 & 65535u;
                // A2 points at element byte 23. The index halfword is read from byte 10. Record
                // halfwords go to bytes 18 and 14, and the pairs are at 12/13, 16/17, 20/21 and
                // 22/23.
                c.A2   = c.T1 + 23u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0   = a.ReadU16(c.A2 - 13u);
                    c.V1   = a.ReadU32(c.GP + 1984u);
                    c.V0   = c.V0 << 2;
                    c.V0   = c.V0 + c.V1;
                    c.A1   = a.ReadU32(c.V0);
                    c.V0   = a.ReadU16(c.A1 + 10u);
                    a.WriteU16(c.A2 - 5u, (ushort) c.V0);
                    c.V0   = a.ReadU16(c.A1 + 6u);
                    a.WriteU16(c.A2 - 9u, (ushort) c.V0);
                    c.V0   = a.ReadU8(c.A2 - 11u);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u0Product;
                    c.HI   = (uint)(u0Product >> 32);
                    c.V0   = c.LO;
                    u0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u0Scaled;
                    c.HI   = (uint)(u0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 10u);
                    a.WriteU8(c.A2 - 11u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v0Product;
                    c.HI   = (uint)(v0Product >> 32);
                    c.V0   = c.LO;
                    v0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v0Scaled;
                    c.HI   = (uint)(v0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 7u);
                    a.WriteU8(c.A2 - 10u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u1Product;
                    c.HI   = (uint)(u1Product >> 32);
                    c.V0   = c.LO;
                    u1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u1Scaled;
                    c.HI   = (uint)(u1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 6u);
                    a.WriteU8(c.A2 - 7u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v1Product;
                    c.HI   = (uint)(v1Product >> 32);
                    c.V0   = c.LO;
                    v1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v1Scaled;
                    c.HI   = (uint)(v1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 3u);
                    a.WriteU8(c.A2 - 6u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u2Product;
                    c.HI   = (uint)(u2Product >> 32);
                    c.V0   = c.LO;
                    u2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u2Scaled;
                    c.HI   = (uint)(u2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 2u);
                    a.WriteU8(c.A2 - 3u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v2Product;
                    c.HI   = (uint)(v2Product >> 32);
                    c.V0   = c.LO;
                    v2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v2Scaled;
                    c.HI   = (uint)(v2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 1u);
                    a.WriteU8(c.A2 - 2u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    // The fourth pair is only present in the four-pair layouts, and it is scaled
                    // the same way as the others.
                    u3Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u3Product;
                    c.HI   = (uint)(u3Product >> 32);
                    c.V0   = c.LO;
                    u3Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u3Scaled;
                    c.HI   = (uint)(u3Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    a.WriteU8(c.A2 - 1u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A2);
                    c.V0   = a.ReadU8(c.A1 + 3u);
                    v3Product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO   = (uint)v3Product;
                    c.HI   = (uint)(v3Product >> 32);
                    c.V1   = c.LO;
                    // Moves T1 to the next 28-byte element and drops one from the remaining total.
                    c.T1   = c.T1 + 28u;
                    c.T2   = c.T2 - 1u;
                    v3Scaled = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO   = (uint)v3Scaled;
                    c.HI   = (uint)(v3Scaled >> 32);
                    c.A0   = c.T0 - 1u;
                    c.T0   = c.A0;
                    c.A0   = c.A0 & 65535u;
                    c.V0   = c.HI;
                    c.V1   = c.V0 + c.V1;
                    c.V0   = a.ReadU8(c.A1 + 5u);
                    c.V1   = (uint)((int)c.V1 >> 7);
                    c.V0   = c.V0 + c.V1;
                    a.WriteU8(c.A2, (byte) c.V0);
                    if (c.A0 == c.T3)
                    {
                        break;
                    }
                    c.A2   = c.A2 + 28u;
                }
                c.A2   = c.A2 + 28u;
                c.V0   = c.T2 & 65535u;
                continue;

            // Same 16-byte skip as SkipSize16, reached from a different handler address.
            SkipSize16Alt:
                c.V0   = c.T0 & 65535u;
                c.V0   = c.V0 << 4;
                goto AdvancePrims;

            // count * 4 + count = 5 * count, and ScaleByFour then gives 20 bytes per element. A
            // count of 2 skips 40 bytes.
            SkipSize20:
                c.V1   = c.T0 & 65535u;
                c.V0   = c.V1 << 2;
                c.V0   = c.V0 + c.V1;
                goto ScaleByFour;

            // Three-pair rewrite for 28-byte elements. A2 is element byte 21, and the index is at
            // byte 22. Halfwords are copied to bytes 18 and 14, and the pairs are 12/13, 16/17 and
            // 20/21.
            RemapTri28:
                c.V0   = c.T0 - 1u;
                c.T0   = c.V0;
                c.V0   = c.V0 & 65535u;
                if (c.V0 == c.T3)
                {
                    c.V0   = c.T2 & 65535u;
                    continue;
                }
                c.V0   = c.T2 & 65535u;
                c.A2   = c.T1 + 21u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0   = a.ReadU16(c.A2 + 1u);
                    c.V1   = a.ReadU32(c.GP + 1984u);
                    c.V0   = c.V0 << 2;
                    c.V0   = c.V0 + c.V1;
                    c.A1   = a.ReadU32(c.V0);
                    c.V0   = a.ReadU16(c.A1 + 10u);
                    a.WriteU16(c.A2 - 3u, (ushort) c.V0);
                    c.V0   = a.ReadU16(c.A1 + 6u);
                    a.WriteU16(c.A2 - 7u, (ushort) c.V0);
                    c.V0   = a.ReadU8(c.A2 - 9u);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u0Product;
                    c.HI   = (uint)(u0Product >> 32);
                    c.V0   = c.LO;
                    u0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u0Scaled;
                    c.HI   = (uint)(u0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 8u);
                    a.WriteU8(c.A2 - 9u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v0Product;
                    c.HI   = (uint)(v0Product >> 32);
                    c.V0   = c.LO;
                    v0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v0Scaled;
                    c.HI   = (uint)(v0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 5u);
                    a.WriteU8(c.A2 - 8u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u1Product;
                    c.HI   = (uint)(u1Product >> 32);
                    c.V0   = c.LO;
                    u1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u1Scaled;
                    c.HI   = (uint)(u1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 4u);
                    a.WriteU8(c.A2 - 5u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v1Product;
                    c.HI   = (uint)(v1Product >> 32);
                    c.V0   = c.LO;
                    v1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v1Scaled;
                    c.HI   = (uint)(v1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 1u);
                    a.WriteU8(c.A2 - 4u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u2Product;
                    c.HI   = (uint)(u2Product >> 32);
                    c.V0   = c.LO;
                    u2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u2Scaled;
                    c.HI   = (uint)(u2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    a.WriteU8(c.A2 - 1u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A2);
                    c.V0   = a.ReadU8(c.A1 + 3u);
                    v2Product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO   = (uint)v2Product;
                    c.HI   = (uint)(v2Product >> 32);
                    c.V1   = c.LO;
                    v2Scaled = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO   = (uint)v2Scaled;
                    c.HI   = (uint)(v2Scaled >> 32);
                    // Steps 28 bytes per element even though only three pairs are touched,
                    // matching this layout's size.
                    c.T1   = c.T1 + 28u;
                    c.T2   = c.T2 - 1u;
                    c.A0   = c.T0 - 1u;
                    c.T0   = c.A0;
                    c.A0   = c.A0 & 65535u;
                    c.V0   = c.HI;
                    c.V1   = c.V0 + c.V1;
                    c.V0   = a.ReadU8(c.A1 + 5u);
                    c.V1   = (uint)((int)c.V1 >> 7);
                    c.V0   = c.V0 + c.V1;
                    a.WriteU8(c.A2, (byte) c.V0);
                    if (c.A0 == c.T3)
                    {
                        break;
                    }
                    c.A2   = c.A2 + 28u;
                }
                c.A2   = c.A2 + 28u;
                c.V0   = c.T2 & 65535u;
                continue;

            // Four-pair rewrite for 36-byte elements. A2 is element byte 27, and the index is at
            // byte 28. Halfwords are copied to bytes 22 and 18, and the pairs are 16/17, 20/21,
            // 24/25 and 26/27.
            RemapQuad36:
                c.V0   = c.T0 - 1u;
                c.T0   = c.V0;
                c.V0   = c.V0 & 65535u;
                if (c.V0 == c.T3)
                {
                    c.V0   = c.T2 & 65535u;
                    continue;
                }
                c.V0   = c.T2 & 65535u;
                c.A2   = c.T1 + 27u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0   = a.ReadU16(c.A2 + 1u);
                    c.V1   = a.ReadU32(c.GP + 1984u);
                    c.V0   = c.V0 << 2;
                    c.V0   = c.V0 + c.V1;
                    c.A1   = a.ReadU32(c.V0);
                    c.V0   = a.ReadU16(c.A1 + 10u);
                    a.WriteU16(c.A2 - 5u, (ushort) c.V0);
                    c.V0   = a.ReadU16(c.A1 + 6u);
                    a.WriteU16(c.A2 - 9u, (ushort) c.V0);
                    c.V0   = a.ReadU8(c.A2 - 11u);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u0Product;
                    c.HI   = (uint)(u0Product >> 32);
                    c.V0   = c.LO;
                    u0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u0Scaled;
                    c.HI   = (uint)(u0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 10u);
                    a.WriteU8(c.A2 - 11u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v0Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v0Product;
                    c.HI   = (uint)(v0Product >> 32);
                    c.V0   = c.LO;
                    v0Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v0Scaled;
                    c.HI   = (uint)(v0Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 7u);
                    a.WriteU8(c.A2 - 10u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u1Product;
                    c.HI   = (uint)(u1Product >> 32);
                    c.V0   = c.LO;
                    u1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u1Scaled;
                    c.HI   = (uint)(u1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 6u);
                    a.WriteU8(c.A2 - 7u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v1Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v1Product;
                    c.HI   = (uint)(v1Product >> 32);
                    c.V0   = c.LO;
                    v1Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v1Scaled;
                    c.HI   = (uint)(v1Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 3u);
                    a.WriteU8(c.A2 - 6u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u2Product;
                    c.HI   = (uint)(u2Product >> 32);
                    c.V0   = c.LO;
                    u2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u2Scaled;
                    c.HI   = (uint)(u2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 2u);
                    a.WriteU8(c.A2 - 3u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 3u);
                    v2Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)v2Product;
                    c.HI   = (uint)(v2Product >> 32);
                    c.V0   = c.LO;
                    v2Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)v2Scaled;
                    c.HI   = (uint)(v2Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 5u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    c.V0   = a.ReadU8(c.A2 - 1u);
                    a.WriteU8(c.A2 - 2u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A1 + 2u);
                    u3Product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO   = (uint)u3Product;
                    c.HI   = (uint)(u3Product >> 32);
                    c.V0   = c.LO;
                    u3Scaled = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO   = (uint)u3Scaled;
                    c.HI   = (uint)(u3Scaled >> 32);
                    c.V1   = c.HI;
                    c.V0   = c.V1 + c.V0;
                    c.V1   = a.ReadU8(c.A1 + 4u);
                    c.V0   = (uint)((int)c.V0 >> 7);
                    c.V1   = c.V1 + c.V0;
                    a.WriteU8(c.A2 - 1u, (byte) c.V1);
                    c.V1   = a.ReadU8(c.A2);
                    c.V0   = a.ReadU8(c.A1 + 3u);
                    v3Product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO   = (uint)v3Product;
                    c.HI   = (uint)(v3Product >> 32);
                    c.V1   = c.LO;
                    // Moves T1 to the next 36-byte element and drops one from the remaining total.
                    c.T1   = c.T1 + 36u;
                    c.T2   = c.T2 - 1u;
                    v3Scaled = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO   = (uint)v3Scaled;
                    c.HI   = (uint)(v3Scaled >> 32);
                    c.A0   = c.T0 - 1u;
                    c.T0   = c.A0;
                    c.A0   = c.A0 & 65535u;
                    c.V0   = c.HI;
                    c.V1   = c.V0 + c.V1;
                    c.V0   = a.ReadU8(c.A1 + 5u);
                    c.V1   = (uint)((int)c.V1 >> 7);
                    c.V0   = c.V0 + c.V1;
                    a.WriteU8(c.A2, (byte) c.V0);
                    if (c.A0 == c.T3)
                    {
                        break;
                    }
                    c.A2   = c.A2 + 36u;
                }
                c.A2   = c.A2 + 36u;
                c.V0   = c.T2 & 65535u;
                continue;

            // (count * 2 + count) << 3 = 24 bytes per element. A count of 2 skips 48 bytes.
            SkipSize24:
                c.V1   = c.T0 & 65535u;
                c.V0   = c.V1 << 1;
                c.V0   = c.V0 + c.V1;
                c.V0   = c.V0 << 3;
                goto AdvancePrims;

            // Same 24-byte skip as SkipSize24, reached from a different handler address.
            SkipSize24Alt:
                c.V1   = c.T0 & 65535u;
                c.V0   = c.V1 << 1;
                c.V0   = c.V0 + c.V1;
                c.V0   = c.V0 << 3;
                goto AdvancePrims;

            // count * 8 − count = 7 * count, and ScaleByFour makes it 28 bytes per element.
            SkipSize28:
                c.V1   = c.T0 & 65535u;
                c.V0   = c.V1 << 3;
                c.V0   = c.V0 - c.V1;
            // Shared tail for the 12-, 20- and 28-byte skips, which all compute size / 4 times the
            // count first.
            ScaleByFour:
                c.V0   = c.V0 << 2;
            // Moves the cursor past the whole group and subtracts the full count from the
            // remaining total.
            AdvancePrims:
                c.T1   = c.T1 + c.V0;
                c.T2   = c.T2 - c.T0;
            }
        // Only the low 16 bits of T2 decide whether another header is read, so a T2 of 65536 also
        // ends the list.
        NextGroup:
            c.V0   = c.T2 & 65535u;
        } while (c.V0 != 0u);
        // T5 counts records. The record count is the word at T6 + 12, and T4 steps through 44-byte
        // records.
        c.T5   = c.T5 + 1u;
        c.V1   = a.ReadU32(c.T6 + 12u);
        c.V0   = c.T5 & 65535u;
        c.V0   = (uint)(c.V0 < c.V1 ? 1 : 0);
        // If another record remains, T4 moves to it and control passes to func_800B36FC. This
        // method then returns with the stack pointer unchanged.
        if (c.V0 != 0u)
        {
            c.T4   = c.T4 + 44u;
            func_800B36FC(c, m);
            return;
        }
        // After the last record, the 112-byte stack frame is released.
        c.T4   = c.T4 + 44u;
        c.SP   = c.SP + 112u;
        return;

    // Reached only by jumps from below or from the first loop's handler matches, never by falling
    // through. S0 points into 44-byte object entries: the halfword at S0 − 8 is the object's
    // element total, and the word at S0 is its group list address.
    ObjectLoop:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.T9   = a.ReadU16(c.S0 - 8u);
        c.A0   = a.ReadU32(c.S0);
        // An object with no elements is skipped without reading its list.
        if (c.T9 == 0u) goto NextObject;
    // Clearing T5 means a group whose handler sets no pair pointers skips the clearing loop.
    GroupLoop:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.T5   = 0u;
        c.V0   = a.ReadU16(c.A0);
        c.T8   = a.ReadU16(c.A0 + 2u);
        c.V1   = c.V0 & 65535u;
        // A type of 16 or more skips its header. ClearGroup then strides with whatever A2 already
        // holds, multiplied by this group's count.
        c.V0   = (uint)(c.V1 < 16u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A0   = c.A0 + 4u;
            goto ClearGroup;
        }
        c.A0   = c.A0 + 4u;
        // Unlike the first loop, the type table address comes from S3 rather than a fixed
        // constant.
        c.V0   = c.V1 << 2;
        c.V0   = c.V0 + c.S3;
        c.V0   = a.ReadU32(c.V0);
        b      = c.V0;
        // Binary search over the handler addresses this walk knows. Each match sets the element
        // size in A2 and, for pair layouts, the pair pointers.
        if (b <= 2148221048u)
        {
            if (b <= 2148220992u)
            {
                if (b == 2148220984u) goto Size12;
                if (b == 2148220992u) goto SetupTriA;
            }
            else
            {
                if (b == 2148221012u) goto Size24;
                if (b == 2148221020u) goto SetupQuadA;
                if (b == 2148221048u) goto Size16;
            }
        }
        else if (b <= 2148221064u)
        {
            if (b == 2148221056u) goto Size20;
            if (b == 2148221064u) goto SetupTriB;
        }
        else
        {
            if (b == 2148221088u) goto SetupQuadB;
            if (b == 2148221120u) goto Size28;
            if (b == 2148221124u) goto ClearGroup;
        }
        // Handler addresses not listed above go to the dispatcher, and this method returns at
        // once.
        Dispatcher.Call(c, m, (uint) c.V0);
        return;

    // Sets the stride only, with no pointers, so the group is skipped.
    Size12:
        c.A2   = 12u;
        goto ClearGroup;

    // Three-pair layout in 24-byte elements: pair pointers at list + 8, + 12 and + 16, index
    // pointer at + 18. This falls into Size24 for the stride.
    SetupTriA:
        c.T5   = 3u;
        c.T6   = c.A0 + 18u;
        c.T1   = c.A0 + 8u;
        c.T0   = c.A0 + 12u;
        c.A3   = c.A0 + 16u;
    Size24:
        c.A2   = 24u;
        goto ClearGroup;

    // Four-pair layout in 28-byte elements: pairs at + 12, + 16, + 20 and + 22, and index pointer
    // at + 10.
    SetupQuadA:
        c.T5   = 4u;
        c.T6   = c.A0 + 10u;
        c.T1   = c.A0 + 12u;
        c.T0   = c.A0 + 16u;
        c.A3   = c.A0 + 20u;
        c.T4   = c.A0 + 22u;
        goto Size28;

    Size16:
        c.A2   = 16u;
        goto ClearGroup;

    Size20:
        c.A2   = 20u;
        goto ClearGroup;

    // Three-pair layout in 28-byte elements: pairs at + 12, + 16 and + 20, and index pointer at +
    // 22.
    SetupTriB:
        c.T5   = 3u;
        c.T6   = c.A0 + 22u;
        c.T1   = c.A0 + 12u;
        c.T0   = c.A0 + 16u;
        c.A3   = c.A0 + 20u;
        goto Size28;

    // Four-pair layout in 36-byte elements: pairs at + 16, + 20, + 24 and + 26, and index pointer
    // at + 28.
    SetupQuadB:
        c.T5   = 4u;
        c.T6   = c.A0 + 28u;
        c.T1   = c.A0 + 16u;
        c.T0   = c.A0 + 20u;
        c.A3   = c.A0 + 24u;
        c.T4   = c.A0 + 26u;
        c.A2   = 36u;
        goto ClearGroup;

    // Also reached by fall-through from SetupQuadA and SetupTriB.
    Size28:
        c.A2   = 28u;
    // With T5 above zero, every element in the group has its pair bytes zeroed, and then A0 moves
    // past the group.
    ClearGroup:
        if ((int)c.T5 <= 0)
        {
            // No pair pointers were set, so V0 simply holds the count used for the stride.
            c.V0   = c.T8 & 65535u;
        }
        else
        {
            c.V0   = c.T8 & 65535u;
            // Loop counter runs from count − 1 down to 0. A count of 0 gives −1, so the loop body
            // never runs.
            c.T2   = (c.T8 & 65535u) - 1u;
            if ((int)c.T2 < 0)
            {
                c.V0   = c.A2 << 1;
            }
            else
            {
                c.V0   = c.A2 << 1;
                // Each pair pointer moves by 1 and then by A2 − 1, which is A2 bytes in total.
                // With A2 = 24, T1 goes from list + 8 to list + 32, the same spot in the next
                // element. The index pointer steps by 2 * A2 − 2.
                c.T7   = c.V0 - 2u;
                c.A1   = c.A2 - 1u;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0   = a.ReadU16(c.T6);
                    c.V1   = a.ReadU32(c.GP + 1984u);
                    c.V0   = c.V0 << 2;
                    c.V0   = c.V0 + c.V1;
                    c.V1   = a.ReadU32(c.V0);
                    c.T6   = c.T6 + c.T7;
                    // Each byte is written twice with zero, so both bytes of the pair end up
                    // cleared.
                    a.WriteU8(c.T1, (byte)0);
                    a.WriteU8(c.T1, (byte)0);
                    c.T1   = c.T1 + 1u;
                    a.WriteU8(c.T1, (byte)0);
                    a.WriteU8(c.T1, (byte)0);
                    c.T1   = c.T1 + c.A1;
                    a.WriteU8(c.T0, (byte)0);
                    a.WriteU8(c.T0, (byte)0);
                    c.T0   = c.T0 + 1u;
                    a.WriteU8(c.T0, (byte)0);
                    a.WriteU8(c.T0, (byte)0);
                    c.T0   = c.T0 + c.A1;
                    a.WriteU8(c.A3, (byte)0);
                    a.WriteU8(c.A3, (byte)0);
                    c.A3   = c.A3 + 1u;
                    a.WriteU8(c.A3, (byte)0);
                    a.WriteU8(c.A3, (byte)0);
                    c.V0   = 4u;
                    // A fourth pair exists only in the four-pair layouts, which set T5 to 4 and T4
                    // to its first pair.
                    if (c.T5 != c.V0)
                    {
                        c.A3   = c.A3 + c.A1;
                    }
                    else
                    {
                        c.A3   = c.A3 + c.A1;
                        a.WriteU8(c.T4, (byte)0);
                        a.WriteU8(c.T4, (byte)0);
                        c.T4   = c.T4 + 1u;
                        a.WriteU8(c.T4, (byte)0);
                        a.WriteU8(c.T4, (byte)0);
                        c.T4   = c.T4 + c.A1;
                    }
                    // Runs exactly count times for a nonzero count.
                    c.T2   = c.T2 - 1u;
                } while ((int)c.T2 >= 0);
            }
            // V0 was overwritten inside the loop, so it is reset to the count before the stride is
            // computed.
            c.V0   = c.T8 & 65535u;
        }
        // Group byte size is A2 times the count. For example, 28 × 3 = 84, and only the low word
        // is used.
        long strideProduct = (long)(int)c.A2 * (long)(int)c.V0;
        c.LO   = (uint)strideProduct;
        c.HI   = (uint)(strideProduct >> 32);
        // The object's remaining element total drops by this group's count.
        c.T9   = c.T9 - c.T8;
        c.S4   = c.LO;
        // Clears the two low bits, rounding down to a multiple of 4. Every stride set above is
        // already a multiple of 4, so the 84 of the example stays 84.
        c.V0   = c.S4 >> 2;
        c.V0   = c.V0 << 2;
        c.A0   = c.A0 + c.V0;
        c.V0   = c.T9 & 65535u;
        // The next group is read while the low half of the remaining total is nonzero.
        if (c.V0 != 0u) goto GroupLoop;
    // S1 counts objects, and the object count is the word at S2 + 12.
    NextObject:
        c.S1   = c.S1 + 1u;
        c.V1   = a.ReadU32(c.S2 + 12u);
        c.V0   = c.S1 & 65535u;
        c.V0   = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            // Moves to the next 44-byte object entry.
            c.S0   = c.S0 + 44u;
            goto ObjectLoop;
        }
        c.S0   = c.S0 + 44u;
        // Restores S4 down to S0 from frame slots SP + 48 to SP + 32. SP is raised by 56 only
        // afterwards, because every load uses the old stack pointer.
        c.S4   = a.ReadU32(c.SP + 48u);
        c.S3   = a.ReadU32(c.SP + 44u);
        c.S2   = a.ReadU32(c.SP + 40u);
        c.S1   = a.ReadU32(c.SP + 36u);
        c.S0   = a.ReadU32(c.SP + 32u);
        c.SP   = c.SP + 56u;
    }
}
