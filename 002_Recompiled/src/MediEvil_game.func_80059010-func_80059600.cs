/*
 * Five variants of one loop turn a run of 88-byte source records into drawing packets, one packet
 * per record. For each record, the loop loads three translation words into the GTE and
 * perspective-transforms three vertices (four in the last variant). It writes the screen
 * coordinates, a length byte, a command byte and attribute words into the packet at S1, then links
 * the packet into a table slot chosen by a depth index when that index is in range. Shared
 * register state is T0 (count), A1 (source records), S1 (packet cursor), S2 (attribute records),
 * S0 (command flag), T2/T3 (link masks) and T7 (depth destination), along with fixed offsets 16,
 * 52, 142 and 156 from base 528482304. Every variant ends either by tail-calling func_80058FD8
 * when S4 is nonzero, or by saving S1 to base+16 and unwinding a 64-byte frame.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Builds three-vertex packets of 20 bytes. S1+3 gets length 4, S1+4 gets the word at S2+8,
    /// S1+7 gets command 32 (34 when S0 is nonzero), and the screen xy values go to S1+8, S1+12 and
    /// S1+16. A2 stays at S1+16 throughout, and S2 steps 12 bytes per record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059010(CpuContext c, IMemory m)
    {
        PSMemory mh = (PSMemory)m;
        // T0 is the record count, and the loop runs exactly T0 times. With T0=2, the else branch
        // sets T0=1, the first pass sees 1 and decrements to 0, and the second pass sees 0 and
        // breaks. Both paths leave T0 at 0xFFFFFFFF, including T0=0, which skips the loop
        // entirely.
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.A2 = c.S1 + 16u;
            c.A3 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                // Three words at record offsets 40, 44 and 48 (A3 is A1+16) are copied into the
                // buffer whose address is the word at base+52, at offsets 20 to 28. They are then
                // read back from that buffer into T4 to T6.
                c.V1 = 528482304u;//lui v1, 8064
                c.V1 = mh.ReadU32(c.V1 + 52u);
                c.V0 = mh.ReadU32(c.A3 + 24u);
                mh.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 28u);
                mh.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 32u);
                c.T8 = c.V1;
                mh.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = mh.ReadU32(c.T8 + 20u);
                c.T5 = mh.ReadU32(c.T8 + 24u);
                // GTE control registers 5 to 7 are the translation vector that Rtpt adds to every
                // vertex, so they must be set before the vertices are transformed.
                Gte.WriteControl(5, c.T4, 2147848280u);
                c.T6 = mh.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147848288u);
                Gte.WriteControl(7, c.T6, 2147848292u);
                c.V0 = c.A1 + 8u;
                // The three vertices are 8 bytes each, with packed xy at +0 and z at +4, at record
                // offsets 0, 8 and 16. They fill GTE data registers 0 to 5, which Rtpt projects in
                // a single call.
                uint xy0 = mh.ReadU32(c.A1 + 0u);
                Gte.Write(0, xy0);
                uint z0 = mh.ReadU32(c.A1 + 4u);
                Gte.Write(1, z0);
                uint xy1 = mh.ReadU32(c.V0 + 0u);
                Gte.Write(2, xy1);
                uint z1 = mh.ReadU32(c.V0 + 4u);
                Gte.Write(3, z1);
                uint xy2 = mh.ReadU32(c.A3 + 0u);
                Gte.Write(4, xy2);
                uint z2 = mh.ReadU32(c.A3 + 4u);
                Gte.Write(5, z2);
                Gte.Rtpt(12, false);
                c.V1 = mh.ReadU32(c.S2 + 8u);
                c.V0 = 4u;
                // The length byte matches the packet size. The 20 bytes are one tag word at S1
                // plus four words at S1+4 through S1+16.
                mh.WriteU8(c.A2 - 13u, (byte)c.V0);
                c.V0 = 32u;
                // The word at S1+4 covers bytes S1+4 to S1+7, so it has to be stored before the
                // command byte at S1+7, or the store would overwrite that byte.
                mh.WriteU32(c.A2 - 12u, c.V1);
                if (c.S0 == 0u) {
                    mh.WriteU8(c.A2 - 9u, (byte)c.V0);
                } else {
                    // When S0 is nonzero, the command byte is rewritten with bit 1 set, changing
                    // 32 to 34.
                    mh.WriteU8(c.A2 - 9u, (byte)c.V0);
                    c.V0 = 34u;
                    mh.WriteU8(c.A2 - 9u, (byte)c.V0);
                }
                // Both source pointers step one 88-byte record. A3 stays 16 bytes past A1.
                c.A3 = c.A3 + 88u;
                c.A1 = c.A1 + 88u;
                // Avsz3 averages the three projected depths into OTZ (data register 7), and the
                // result is stored at the address held in T7.
                Gte.Avsz3();
                uint otz = Gte.Read(7);
                mh.WriteU32(c.T7, otz);
                c.V0 = c.S1 + 8u;
                c.V1 = c.S1 + 12u;
                // Screen coordinates come from the GTE's SXY0 to SXY2 registers, 12 to 14, in
                // vertex order.
                uint sxy0 = Gte.Read(12);
                mh.WriteU32(c.V0, sxy0);
                uint sxy1 = Gte.Read(13);
                mh.WriteU32(c.V1, sxy1);
                uint sxy2 = Gte.Read(14);
                mh.WriteU32(c.A2, sxy2);
                // The slot index is the word at SP+24. Packets with an index below 3, or not below
                // the halfword at base+142, are never linked. For example, with a limit of 100,
                // index 2 and index 100 are both skipped, while 5 is linked.
                c.A0 = mh.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = mh.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        // A2 and S1 advance only for a linked packet. A skipped packet leaves the
                        // cursor in place, so the next record writes over the same 20 bytes.
                        c.A2 = c.A2 + 20u;
                        c.V0 = 528482304u;
                        c.V0 = mh.ReadU32(c.V0 + 156u);
                        // The table entry address is index*4 plus the word at base+156. For
                        // example, index 5 with a table at B gives B+20.
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mh.ReadU32(c.S1 + 0u);
                        c.V1 = mh.ReadU32(c.A0 + 0u);
                        // The packet tag keeps its T3 bits and takes the entry's T2 bits, which
                        // are the entry's current link. The entry then keeps its T3 bits and takes
                        // S1's T2 bits. Together these put the new packet at the head of that
                        // slot's chain.
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.S1 & c.T2;
                        mh.WriteU32(c.S1 + 0u, c.V0);
                        c.V0 = mh.ReadU32(c.A0 + 0u);
                        c.S1 = c.S1 + 20u;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.A0 + 0u, c.V0);
                    }
                }
                // The attribute pointer advances for every record, whether or not the packet was
                // linked.
                c.S2 = c.S2 + 12u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        // When S4 is nonzero, control passes to func_80058FD8 and this method returns without
        // touching the frame or base+16.
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        // Storing S1 at base+16 records the next free packet position for later users of the
        // buffer.
        c.At = 528482304u;
        mh.WriteU32(c.At + 16u, c.S1);
        // SP must point at a 64-byte frame holding RA and S0 to S5 at offsets 32 to 56. These are
        // reloaded here before the frame is popped.
        c.RA = mh.ReadU32(c.SP + 56u);
        c.S5 = mh.ReadU32(c.SP + 52u);
        c.S4 = mh.ReadU32(c.SP + 48u);
        c.S3 = mh.ReadU32(c.SP + 44u);
        c.S2 = mh.ReadU32(c.SP + 40u);
        c.S1 = mh.ReadU32(c.SP + 36u);
        c.S0 = mh.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Builds 32-byte packets: length 7 at S1+3, the word at S2+20 at S1+4, command 36 (38 when S0
    /// is nonzero) at S1+7, and screen xy at S1+8, S1+16 and S1+24. Linked packets also get two
    /// words and a halfword copied from S2+8 to S2+16. T1 runs at S2+16, A2 at S1+28, and both step
    /// 24 and 32 bytes respectively.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059168(CpuContext c, IMemory m)
    {
        PSMemory mh = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.T1 = c.S2 + 16u;
            c.A2 = c.S1 + 28u;
            c.A3 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;//lui v1, 8064
                c.V1 = mh.ReadU32(c.V1 + 52u);
                c.V0 = mh.ReadU32(c.A3 + 24u);
                mh.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 28u);
                mh.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 32u);
                c.T8 = c.V1;
                mh.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = mh.ReadU32(c.T8 + 20u);
                c.T5 = mh.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147848628u);
                c.T6 = mh.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147848636u);
                Gte.WriteControl(7, c.T6, 2147848640u);
                c.V0 = c.A1 + 8u;
                uint xy0 = mh.ReadU32(c.A1 + 0u);
                Gte.Write(0, xy0);
                uint z0 = mh.ReadU32(c.A1 + 4u);
                Gte.Write(1, z0);
                uint xy1 = mh.ReadU32(c.V0 + 0u);
                Gte.Write(2, xy1);
                uint z1 = mh.ReadU32(c.V0 + 4u);
                Gte.Write(3, z1);
                uint xy2 = mh.ReadU32(c.A3 + 0u);
                Gte.Write(4, xy2);
                uint z2 = mh.ReadU32(c.A3 + 4u);
                Gte.Write(5, z2);
                Gte.Rtpt(12, false);
                // T1+4 is attribute offset 20, stored into S1+4 ahead of the command byte that
                // overlaps it.
                c.V1 = mh.ReadU32(c.T1 + 4u);
                c.V0 = 7u;
                mh.WriteU8(c.A2 - 25u, (byte)c.V0);
                c.V0 = 36u;
                mh.WriteU32(c.A2 - 24u, c.V1);
                if (c.S0 == 0u) {
                    mh.WriteU8(c.A2 - 21u, (byte)c.V0);
                } else {
                    mh.WriteU8(c.A2 - 21u, (byte)c.V0);
                    c.V0 = 38u;
                    mh.WriteU8(c.A2 - 21u, (byte)c.V0);
                }
                c.A3 = c.A3 + 88u;
                c.A1 = c.A1 + 88u;
                Gte.Avsz3();
                uint otz = Gte.Read(7);
                mh.WriteU32(c.T7, otz);
                // The xy values are spaced 8 bytes apart, leaving S1+12, S1+20 and S1+28 for the
                // words that are copied later.
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 16u;
                c.V0 = c.S1 + 24u;
                uint sxy0 = Gte.Read(12);
                mh.WriteU32(c.A0, sxy0);
                uint sxy1 = Gte.Read(13);
                mh.WriteU32(c.V1, sxy1);
                uint sxy2 = Gte.Read(14);
                mh.WriteU32(c.V0, sxy2);
                c.A0 = mh.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = mh.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        c.V0 = 528482304u;
                        c.V0 = mh.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mh.ReadU32(c.S1 + 0u);
                        c.V1 = mh.ReadU32(c.A0 + 0u);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.S1 + 0u, c.V0);
                        c.V0 = mh.ReadU32(c.A0 + 0u);
                        c.V1 = c.S1 & c.T2;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.A0 + 0u, c.V0);
                        // These fields are copied only for linked packets. The word at S2+8 goes
                        // to S1+12, the word at S2+12 to S1+20, and the halfword at S2+16 to
                        // S1+28. The packet totals 32 bytes: the tag plus seven words.
                        c.V0 = mh.ReadU32(c.T1 - 8u);
                        mh.WriteU32(c.A2 - 16u, c.V0);
                        c.V0 = mh.ReadU32(c.T1 - 4u);
                        mh.WriteU32(c.A2 - 8u, c.V0);
                        c.V0 = mh.ReadU16(c.T1 + 0u);
                        // S1 and A2 both move by 32, which keeps A2 at S1+28 for the next linked
                        // packet.
                        c.S1 = c.S1 + 32u;
                        mh.WriteU16(c.A2 + 0u, (ushort)c.V0);
                        c.A2 = c.A2 + 32u;
                    }
                }
                c.T1 = c.T1 + 24u;
                c.S2 = c.S2 + 24u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        mh.WriteU32(c.At + 16u, c.S1);
        c.RA = mh.ReadU32(c.SP + 56u);
        c.S5 = mh.ReadU32(c.SP + 52u);
        c.S4 = mh.ReadU32(c.SP + 48u);
        c.S3 = mh.ReadU32(c.SP + 44u);
        c.S2 = mh.ReadU32(c.SP + 40u);
        c.S1 = mh.ReadU32(c.SP + 36u);
        c.S0 = mh.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Builds 28-byte packets. The single word at S2+12 is written to all three of S1+4, S1+12 and
    /// S1+20. The length is 6, the command 48 (50 when S0 is nonzero), and screen xy go to S1+8,
    /// S1+16 and S1+24. The attribute pointers step 16 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800592EC(CpuContext c, IMemory m)
    {
        PSMemory mh = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.T1 = c.S2 + 12u;
            c.A2 = c.S1 + 24u;
            c.A3 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;//lui v1, 8064
                c.V1 = mh.ReadU32(c.V1 + 52u);
                c.V0 = mh.ReadU32(c.A3 + 24u);
                mh.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 28u);
                mh.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 32u);
                c.T8 = c.V1;
                mh.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = mh.ReadU32(c.T8 + 20u);
                c.T5 = mh.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147849016u);
                c.T6 = mh.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147849024u);
                Gte.WriteControl(7, c.T6, 2147849028u);
                c.V0 = c.A1 + 8u;
                uint xy0 = mh.ReadU32(c.A1 + 0u);
                Gte.Write(0, xy0);
                uint z0 = mh.ReadU32(c.A1 + 4u);
                Gte.Write(1, z0);
                uint xy1 = mh.ReadU32(c.V0 + 0u);
                Gte.Write(2, xy1);
                uint z1 = mh.ReadU32(c.V0 + 4u);
                Gte.Write(3, z1);
                uint xy2 = mh.ReadU32(c.A3 + 0u);
                Gte.Write(4, xy2);
                uint z2 = mh.ReadU32(c.A3 + 4u);
                Gte.Write(5, z2);
                Gte.Rtpt(12, false);
                // The attribute word is read again for each of its three copies, so each slot
                // receives the value that was in memory at that moment.
                c.V0 = mh.ReadU32(c.T1 + 0u);
                mh.WriteU32(c.A2 - 20u, c.V0);
                c.V0 = mh.ReadU32(c.T1 + 0u);
                mh.WriteU32(c.A2 - 12u, c.V0);
                c.V1 = mh.ReadU32(c.T1 + 0u);
                // The command byte at S1+7 is stored after the word at S1+4 (A2-20) has already
                // been written, so that word cannot clobber it.
                c.V0 = 6u;
                mh.WriteU8(c.A2 - 21u, (byte)c.V0);
                c.V0 = 48u;
                mh.WriteU8(c.A2 - 17u, (byte)c.V0);
                if (c.S0 == 0u) {
                    mh.WriteU32(c.A2 - 4u, c.V1);
                } else {
                    mh.WriteU32(c.A2 - 4u, c.V1);
                    c.V0 = 50u;
                    mh.WriteU8(c.A2 - 17u, (byte)c.V0);
                }
                c.A3 = c.A3 + 88u;
                c.A1 = c.A1 + 88u;
                Gte.Avsz3();
                uint otz = Gte.Read(7);
                mh.WriteU32(c.T7, otz);
                c.V0 = c.S1 + 8u;
                c.V1 = c.S1 + 16u;
                uint sxy0 = Gte.Read(12);
                mh.WriteU32(c.V0, sxy0);
                uint sxy1 = Gte.Read(13);
                mh.WriteU32(c.V1, sxy1);
                uint sxy2 = Gte.Read(14);
                mh.WriteU32(c.A2, sxy2);
                c.A0 = mh.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = mh.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        // A linked packet advances the cursor by 28 bytes: the tag plus six words,
                        // matching length 6.
                        c.A2 = c.A2 + 28u;
                        c.V0 = 528482304u;
                        c.V0 = mh.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mh.ReadU32(c.S1 + 0u);
                        c.V1 = mh.ReadU32(c.A0 + 0u);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.S1 & c.T2;
                        mh.WriteU32(c.S1 + 0u, c.V0);
                        c.V0 = mh.ReadU32(c.A0 + 0u);
                        c.S1 = c.S1 + 28u;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.A0 + 0u, c.V0);
                    }
                }
                c.T1 = c.T1 + 16u;
                c.S2 = c.S2 + 16u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        mh.WriteU32(c.At + 16u, c.S1);
        c.RA = mh.ReadU32(c.SP + 56u);
        c.S5 = mh.ReadU32(c.SP + 52u);
        c.S4 = mh.ReadU32(c.SP + 48u);
        c.S3 = mh.ReadU32(c.SP + 44u);
        c.S2 = mh.ReadU32(c.SP + 40u);
        c.S1 = mh.ReadU32(c.SP + 36u);
        c.S0 = mh.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Builds 40-byte packets. The word at S2+24 fills S1+4, S1+16 and S1+28. The length is 9, the
    /// command 52 (54 when S0 is nonzero), and screen xy go to S1+8, S1+20 and S1+32. In this
    /// variant T1 is the third-vertex pointer and A3 is the attribute pointer at S2+20, stepping 28
    /// bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059464(CpuContext c, IMemory m)
    {
        PSMemory mh = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.A3 = c.S2 + 20u;
            c.A2 = c.S1 + 36u;
            c.T1 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;//lui v1, 8064
                c.V1 = mh.ReadU32(c.V1 + 52u);
                c.V0 = mh.ReadU32(c.T1 + 24u);
                mh.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mh.ReadU32(c.T1 + 28u);
                mh.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mh.ReadU32(c.T1 + 32u);
                c.T8 = c.V1;
                mh.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = mh.ReadU32(c.T8 + 20u);
                c.T5 = mh.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147849392u);
                c.T6 = mh.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147849400u);
                Gte.WriteControl(7, c.T6, 2147849404u);
                c.V0 = c.A1 + 8u;
                uint xy0 = mh.ReadU32(c.A1 + 0u);
                Gte.Write(0, xy0);
                uint z0 = mh.ReadU32(c.A1 + 4u);
                Gte.Write(1, z0);
                uint xy1 = mh.ReadU32(c.V0 + 0u);
                Gte.Write(2, xy1);
                uint z1 = mh.ReadU32(c.V0 + 4u);
                Gte.Write(3, z1);
                uint xy2 = mh.ReadU32(c.T1 + 0u);
                Gte.Write(4, xy2);
                uint z2 = mh.ReadU32(c.T1 + 4u);
                Gte.Write(5, z2);
                Gte.Rtpt(12, false);
                // A2 is S1+36, so A2-32, A2-20 and A2-8 are S1+4, S1+16 and S1+28. These are the
                // three slots that follow the command word and each xy.
                c.V0 = mh.ReadU32(c.A3 + 4u);
                mh.WriteU32(c.A2 - 32u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 4u);
                mh.WriteU32(c.A2 - 20u, c.V0);
                c.V1 = mh.ReadU32(c.A3 + 4u);
                c.V0 = 9u;
                mh.WriteU8(c.A2 - 33u, (byte)c.V0);
                c.V0 = 52u;
                mh.WriteU8(c.A2 - 29u, (byte)c.V0);
                if (c.S0 == 0u) {
                    mh.WriteU32(c.A2 - 8u, c.V1);
                } else {
                    mh.WriteU32(c.A2 - 8u, c.V1);
                    c.V0 = 54u;
                    mh.WriteU8(c.A2 - 29u, (byte)c.V0);
                }
                c.T1 = c.T1 + 88u;
                c.A1 = c.A1 + 88u;
                Gte.Avsz3();
                uint otz = Gte.Read(7);
                mh.WriteU32(c.T7, otz);
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 20u;
                c.V0 = c.S1 + 32u;
                uint sxy0 = Gte.Read(12);
                mh.WriteU32(c.A0, sxy0);
                uint sxy1 = Gte.Read(13);
                mh.WriteU32(c.V1, sxy1);
                uint sxy2 = Gte.Read(14);
                mh.WriteU32(c.V0, sxy2);
                c.A0 = mh.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = mh.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        c.V0 = 528482304u;
                        c.V0 = mh.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mh.ReadU32(c.S1 + 0u);
                        c.V1 = mh.ReadU32(c.A0 + 0u);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.S1 + 0u, c.V0);
                        c.V0 = mh.ReadU32(c.A0 + 0u);
                        c.V1 = c.S1 & c.T2;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.A0 + 0u, c.V0);
                        // A linked packet also gets the word at S2+12 at S1+12, the word at S2+16
                        // at S1+24, and the halfword at S2+20 at S1+36. This brings the packet to
                        // 40 bytes, or tag plus nine words.
                        c.V0 = mh.ReadU32(c.A3 - 8u);
                        mh.WriteU32(c.A2 - 24u, c.V0);
                        c.V0 = mh.ReadU32(c.A3 - 4u);
                        mh.WriteU32(c.A2 - 12u, c.V0);
                        c.V0 = mh.ReadU16(c.A3 + 0u);
                        c.S1 = c.S1 + 40u;
                        mh.WriteU16(c.A2 + 0u, (ushort)c.V0);
                        c.A2 = c.A2 + 40u;
                    }
                }
                c.A3 = c.A3 + 28u;
                c.S2 = c.S2 + 28u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        mh.WriteU32(c.At + 16u, c.S1);
        c.RA = mh.ReadU32(c.SP + 56u);
        c.S5 = mh.ReadU32(c.SP + 52u);
        c.S4 = mh.ReadU32(c.SP + 48u);
        c.S3 = mh.ReadU32(c.SP + 44u);
        c.S2 = mh.ReadU32(c.SP + 40u);
        c.S1 = mh.ReadU32(c.SP + 36u);
        c.S0 = mh.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }

    /// <summary>
    /// Builds 24-byte four-vertex packets: length 5, the word at S2+12 at S1+4, command 40 (42 when
    /// S0 is nonzero) at S1+7, and screen xy at S1+8, S1+12, S1+16 and S1+20. Vertices come from
    /// record offsets 0, 8 and 24 first, then 16 as the fourth.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80059600(CpuContext c, IMemory m)
    {
        PSMemory mh = (PSMemory)m;
        c.V0 = c.T0;
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.A2 = c.S1 + 20u;
            c.A3 = c.A1 + 16u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = 528482304u;//lui v1, 8064
                c.V1 = mh.ReadU32(c.V1 + 52u);
                c.V0 = mh.ReadU32(c.A3 + 24u);
                mh.WriteU32(c.V1 + 20u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 28u);
                mh.WriteU32(c.V1 + 24u, c.V0);
                c.V0 = mh.ReadU32(c.A3 + 32u);
                c.T8 = c.V1;
                mh.WriteU32(c.V1 + 28u, c.V0);
                c.T4 = mh.ReadU32(c.T8 + 20u);
                c.T5 = mh.ReadU32(c.T8 + 24u);
                Gte.WriteControl(5, c.T4, 2147849800u);
                c.T6 = mh.ReadU32(c.T8 + 28u);
                Gte.WriteControl(6, c.T5, 2147849808u);
                Gte.WriteControl(7, c.T6, 2147849812u);
                // Rtpt uses the vertices at offsets 0, 8 and 24. The vertex at offset 16 (A3) is
                // held back for the single-vertex transform that follows.
                c.V1 = c.A1 + 8u;
                c.V0 = c.A1 + 24u;
                uint xy0 = mh.ReadU32(c.A1 + 0u);
                Gte.Write(0, xy0);
                uint z0 = mh.ReadU32(c.A1 + 4u);
                Gte.Write(1, z0);
                uint xy1 = mh.ReadU32(c.V1 + 0u);
                Gte.Write(2, xy1);
                uint z1 = mh.ReadU32(c.V1 + 4u);
                Gte.Write(3, z1);
                uint xy2 = mh.ReadU32(c.V0 + 0u);
                Gte.Write(4, xy2);
                uint z2 = mh.ReadU32(c.V0 + 4u);
                Gte.Write(5, z2);
                Gte.Rtpt(12, false);
                c.V1 = mh.ReadU32(c.S2 + 12u);
                c.V0 = 5u;
                mh.WriteU8(c.A2 - 17u, (byte)c.V0);
                c.V0 = 40u;
                mh.WriteU32(c.A2 - 16u, c.V1);
                if (c.S0 == 0u) {
                    mh.WriteU8(c.A2 - 13u, (byte)c.V0);
                } else {
                    mh.WriteU8(c.A2 - 13u, (byte)c.V0);
                    c.V0 = 42u;
                    mh.WriteU8(c.A2 - 13u, (byte)c.V0);
                }
                c.A0 = c.S1 + 8u;
                c.V1 = c.S1 + 12u;
                c.V0 = c.S1 + 16u;
                // SXY0 to SXY2 must be saved before Rtps, because the extra transform shifts the
                // screen-coordinate FIFO and would drop the first point.
                uint sxy0 = Gte.Read(12);
                mh.WriteU32(c.A0, sxy0);
                uint sxy1 = Gte.Read(13);
                mh.WriteU32(c.V1, sxy1);
                uint sxy2 = Gte.Read(14);
                mh.WriteU32(c.V0, sxy2);
                uint xy3 = mh.ReadU32(c.A3 + 0u);
                Gte.Write(0, xy3);
                uint z3 = mh.ReadU32(c.A3 + 4u);
                Gte.Write(1, z3);
                // After Rtps, the fourth point's screen xy is the newest FIFO entry (register 14),
                // and its depth joins the three earlier ones.
                Gte.Rtps(12, false);
                c.A3 = c.A3 + 88u;
                c.A1 = c.A1 + 88u;
                // Avsz4 averages all four depths. It must run after Rtps so that the fourth vertex
                // is included.
                Gte.Avsz4();
                uint otz = Gte.Read(7);
                mh.WriteU32(c.T7, otz);
                uint sxy3 = Gte.Read(14);
                mh.WriteU32(c.A2, sxy3);
                c.A0 = mh.ReadU32(c.SP + 24u);
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 528482304u;
                    c.V0 = mh.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 << 2;
                    } else {
                        c.A0 = c.A0 << 2;
                        // The cursor moves 24 bytes per linked packet: the tag plus five words,
                        // matching length 5.
                        c.A2 = c.A2 + 24u;
                        c.V0 = 528482304u;
                        c.V0 = mh.ReadU32(c.V0 + 156u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mh.ReadU32(c.S1 + 0u);
                        c.V1 = mh.ReadU32(c.A0 + 0u);
                        c.V0 = c.V0 & c.T3;
                        c.V1 = c.V1 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.S1 & c.T2;
                        mh.WriteU32(c.S1 + 0u, c.V0);
                        c.V0 = mh.ReadU32(c.A0 + 0u);
                        c.S1 = c.S1 + 24u;
                        c.V0 = c.V0 & c.T3;
                        c.V0 = c.V0 | c.V1;
                        mh.WriteU32(c.A0 + 0u, c.V0);
                    }
                }
                // S2 steps 16 bytes per record here, even though only offset 12 is read.
                c.S2 = c.S2 + 16u;
                c.V0 = c.T0;
                if (c.V0 == 0u) {
                    break;
                }
                c.T0 = c.T0 - 1u;
            }
            c.T0 = c.T0 - 1u;
        }
        if (c.S4 != 0u) {
            func_80058FD8(c, m);
            return;
        }
        c.At = 528482304u;
        mh.WriteU32(c.At + 16u, c.S1);
        c.RA = mh.ReadU32(c.SP + 56u);
        c.S5 = mh.ReadU32(c.SP + 52u);
        c.S4 = mh.ReadU32(c.SP + 48u);
        c.S3 = mh.ReadU32(c.SP + 44u);
        c.S2 = mh.ReadU32(c.SP + 40u);
        c.S1 = mh.ReadU32(c.SP + 36u);
        c.S0 = mh.ReadU32(c.SP + 32u);
        c.SP = c.SP + 64u;
    }
}
