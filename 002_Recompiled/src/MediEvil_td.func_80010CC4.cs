/*
 * Walks a stream of typed primitive records and projects their vertices through Gte. For each face
 * that passes a winding test, it toggles one bit per directed edge in a bitmap and stores the
 * projected screen words. Each record header gives a type code and a count. Triangle and quad
 * types are handled inline, one handler address is passed over, and any other type below 16 goes
 * to Dispatcher.Call, which ends this method. Once the stream's total is used up, an optional pass
 * rescales the Gte setup and projects every vertex of the 44-byte object at FP into an output
 * array. It then advances FP, the object counter and the vertex base S4, and either continues
 * through func_80010A58 or, after the last object, stores a capped depth from S7 and restores the
 * saved registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Inputs live in CpuContext registers and stack slots. S1 points at the next record
        /// header, and S3 at vertex data of 8 bytes per vertex. S4 is the base added to every
        /// vertex number, and S6 is the bitmap row width. T6 points to a structure whose word at +8
        /// is the screen-word array and at +12 the edge bitmap. T7 is the bit pattern to toggle, S7
        /// is the running largest depth, and SP+84 holds how many primitives remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CC4(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation.
            PSMemory a = (PSMemory)m;
            long product;
            ulong unsignedProduct;

            // Each pass consumes one header: the halfword at +0 is the type code, the halfword at
            // +2 the record count, and the records follow it.
            do
            {
                Interrupts.Poll(c, m);
                c.S0 = a.ReadU16(c.S1 + 2u);
                c.V1 = a.ReadU16(c.S1);
                // The header's count is taken off the running total at SP+84 before any record is
                // read, and the loop ends when that total reaches exactly zero. For example, a
                // total of 10 with headers counting 6 and 4 takes two passes.
                c.T9 = a.ReadU32(c.SP + 84u);
                c.S1 = c.S1 + 4u;
                c.T9 = c.T9 - c.S0;
                // Only type codes 0 to 15 index the word table at 0x80010008. A larger code
                // consumes its header but no records, so S1 stays just past the header.
                c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
                a.WriteU32(c.SP + 84u, c.T9);
                if (c.V0 != 0u)
                {
                    c.T8 = 0x80010008u;
                    c.V0 = a.ReadU32((c.V1 << 2) + c.T8);
                    // The table entry is compared against known addresses to pick one of the
                    // inline cases below; it is only called when it matches none of them.
                    uint handler = c.V0;
                    if (handler == 0x80010D04u)
                    {
                        // Triangle list
                        c.V0 = c.S0;
                        // A zero count skips the record loop, but the decrement after it still
                        // runs and S0 wraps to 0xFFFFFFFF.
                        if (c.V0 != 0u)
                        {
                            c.S0 = c.S0 - 1u;
                            // T5 addresses a halfword table at 0x800E0B34 indexed by type code.
                            // The entry times 4 is the byte length of one record, so S1 may
                            // advance past data beyond the three vertex numbers.
                            c.V0 = c.V1 << 1;
                            c.T9 = 0x800E0000u;
                            c.T9 = c.T9 + 2868u;
                            c.T5 = c.V0 + c.T9;
                            // Runs exactly count times. S0 is decremented once before entry, each
                            // pass breaks when V0 (a copy of S0) is zero, and otherwise S0 is
                            // decremented again. For example, a count of 3 gives passes with S0 =
                            // 2, 1, 0.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Vertex numbers a, b, c sit at +0, +2 and +4. Each selects an
                                // 8-byte entry of S3, whose two words fill Gte data registers 0 to
                                // 5 before Rtpt.
                                c.A1 = a.ReadU16(c.S1);
                                c.T2 = a.ReadU16(c.S1 + 2u);
                                c.T1 = a.ReadU16(c.S1 + 4u);
                                c.A0 = c.S3 + (c.A1 << 3);
                                c.V1 = c.S3 + (c.T2 << 3);
                                c.V0 = c.S3 + (c.T1 << 3);
                                Gte.Write(0, a.ReadU32(c.A0));
                                Gte.Write(1, a.ReadU32(c.A0 + 4u));
                                Gte.Write(2, a.ReadU32(c.V1));
                                Gte.Write(3, a.ReadU32(c.V1 + 4u));
                                Gte.Write(4, a.ReadU32(c.V0));
                                Gte.Write(5, a.ReadU32(c.V0 + 4u));
                                Gte.Rtpt(12, false);
                                c.V0 = (uint)a.ReadU16(c.T5) << 2;
                                c.S1 = c.S1 + c.V0;
                                Gte.Nclip();
                                // The Nclip result from register 24 is stored through the pointer
                                // kept at SP+116. The face counts as visible only if the word at
                                // SP+60 is then positive; a hidden face leaves the bitmap, screen
                                // words and depth untouched.
                                c.T8 = a.ReadU32(c.SP + 116u);
                                a.WriteU32(c.T8, Gte.Read(24));
                                c.V0 = a.ReadU32(c.SP + 60u);
                                bool visible = (int)c.V0 > 0;
                                c.V0 = c.S0;
                                if (visible)
                                {
                                    // Vertex numbers are rebased by S4 so each object uses its own
                                    // rows and columns. LO receives a*S6, the row start for vertex
                                    // a.
                                    c.A1 = c.A1 + c.S4;
                                    product = (long)(int)c.A1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.T2 = c.T2 + c.S4;
                                    c.T1 = c.T1 + c.S4;

                                    // Each block toggles one bit at index row*S6+column. The byte
                                    // is at [T6+12] plus index>>3, and bit index%8 of it is
                                    // flipped by XOR with T7 shifted left. For example, S6=64,
                                    // a=2, b=5 gives index 133, so byte 16 is XORed with T7<<5.
                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T4 = c.LO;
                                    c.A0 = c.T4 + c.T2;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    // For a negative index, A2 gets 7 added before its shift, so
                                    // the multiple of 8 subtracted for the bit number comes from a
                                    // quotient rounded toward zero. The byte address uses the
                                    // plain arithmetic shift.
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    // The next product b*S6 is started here while this bit is
                                    // updated, and is read from LO as T3.
                                    product = (long)(int)c.T2 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    // Because every toggle is an XOR, an edge shared by two
                                    // visible faces of one object is flipped twice in each
                                    // direction and ends at its previous value.
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    // The blocks toggle (a,b), (b,c) and (c,a), then the reverse
                                    // directions (b,a), (c,b) and (a,c). They use the row products
                                    // T4=a*S6, T3=b*S6 and T0=c*S6.
                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T3 = c.LO;
                                    c.A0 = c.T3 + c.T1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    product = (long)(int)c.T1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T0 = c.LO;
                                    c.A0 = c.T0 + c.A1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    // Each block computes the next index into A0 and A2 before
                                    // finishing its own read-modify-write, so those registers
                                    // always belong to the following block.
                                    c.A0 = c.T3 + c.A1;
                                    c.A2 = c.A0;
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.A0 = c.T0 + c.T2;
                                    c.A2 = c.A0;
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.T0 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.A0 = c.T4 + c.T1;
                                    c.A3 = c.A0;
                                    c.V1 = a.ReadU8(c.T0);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.T0, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A2 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A3 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A3 >> 3) << 3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = a.ReadU8(c.A2);
                                    // A1 becomes a byte offset into the screen-word array, 4 bytes
                                    // per vertex.
                                    c.A1 = c.A1 << 2;
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A2, (byte)c.V1);

                                    c.V1 = c.T2 << 2;
                                    // Projected words from Gte registers 12, 13 and 14 are stored
                                    // in the slots of a, b and c of the array at [T6+8].
                                    c.A0 = a.ReadU32(c.T6 + 8u);
                                    c.V0 = c.T1 << 2;
                                    c.A1 = c.A0 + c.A1;
                                    c.V1 = c.A0 + c.V1;
                                    c.A0 = c.A0 + c.V0;
                                    a.WriteU32(c.A1, Gte.Read(12));
                                    a.WriteU32(c.V1, Gte.Read(13));
                                    a.WriteU32(c.A0, Gte.Read(14));
                                    // A nonzero word at [SP+64]+32 turns depth tracking off.
                                    c.T8 = a.ReadU32(c.SP + 64u);
                                    c.V0 = a.ReadU32(c.T8 + 32u);
                                    bool skipDepth = c.V0 != 0u;
                                    c.V0 = c.S0;
                                    if (!skipDepth)
                                    {
                                        // The Avsz3 result from register 7 passes through SP+56,
                                        // and S7 keeps the signed maximum. With S7=300, a depth of
                                        // 250 leaves 300, while 420 raises it to 420.
                                        Gte.Avsz3();
                                        c.V0 = c.SP + 56u;
                                        a.WriteU32(c.V0, Gte.Read(7));
                                        c.V1 = a.ReadU32(c.SP + 56u);
                                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = c.S7;
                                        }
                                        c.S7 = c.V1;
                                        c.V0 = c.S0;
                                    }
                                }
                                // On every path, V0 holds S0 from before this pass's decrement.
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S0 = c.S0 - 1u;
                            }
                        }
                        // Leaves S0 at 0xFFFFFFFF after the loop, whether or not any record ran.
                        c.S0 = c.S0 - 1u;
                    }
                    else if (handler == 0x80010F98u)
                    {
                        // Quad list
                        c.V0 = c.S0;
                        if (c.V0 != 0u)
                        {
                            c.S0 = c.S0 - 1u;
                            // The record-length table pointer goes to SP+112 instead of T5,
                            // because T5 holds a row product in the toggles below.
                            c.V0 = c.V1 << 1;
                            c.T9 = 0x800E0000u;
                            c.T9 = c.T9 + 2868u;
                            c.T9 = c.V0 + c.T9;
                            a.WriteU32(c.SP + 112u, c.T9);
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // Vertex numbers a, b, c, d sit at +0, +2, +4 and +6. Rtpt first
                                // projects a, b and d, in that order.
                                c.A1 = a.ReadU16(c.S1);
                                c.T2 = a.ReadU16(c.S1 + 2u);
                                c.T1 = a.ReadU16(c.S1 + 4u);
                                c.T0 = a.ReadU16(c.S1 + 6u);
                                c.A0 = c.S3 + (c.A1 << 3);
                                c.V1 = c.S3 + (c.T2 << 3);
                                c.V0 = c.S3 + (c.T0 << 3);
                                Gte.Write(0, a.ReadU32(c.A0));
                                Gte.Write(1, a.ReadU32(c.A0 + 4u));
                                Gte.Write(2, a.ReadU32(c.V1));
                                Gte.Write(3, a.ReadU32(c.V1 + 4u));
                                Gte.Write(4, a.ReadU32(c.V0));
                                Gte.Write(5, a.ReadU32(c.V0 + 4u));
                                Gte.Rtpt(12, false);
                                c.T8 = a.ReadU32(c.SP + 112u);
                                c.V0 = (uint)a.ReadU16(c.T8) << 2;
                                c.S1 = c.S1 + c.V0;
                                Gte.Nclip();
                                // After Nclip has tested triangle a, b, d, vertex c is loaded into
                                // registers 0 and 1 and later projected alone by Rtps.
                                c.V0 = c.S3 + (c.T1 << 3);
                                Gte.Write(0, a.ReadU32(c.V0));
                                Gte.Write(1, a.ReadU32(c.V0 + 4u));
                                c.T9 = a.ReadU32(c.SP + 116u);
                                a.WriteU32(c.T9, Gte.Read(24));
                                // The word for a is taken from register 12 and stored before Rtps,
                                // because the final stores take b, d and c from registers 12, 13
                                // and 14.
                                c.A1 = c.A1 + c.S4;
                                c.V1 = a.ReadU32(c.T6 + 8u);
                                c.V0 = c.A1 << 2;
                                c.V1 = c.V1 + c.V0;
                                a.WriteU32(c.V1, Gte.Read(12));
                                Gte.Rtps(12, false);
                                c.V0 = a.ReadU32(c.SP + 60u);
                                // a*S6 is started here so LO holds it whichever way the visibility
                                // test goes.
                                product = (long)(int)c.A1 * (int)c.S6;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                bool visible = true;
                                // A positive first result means visible. Otherwise Nclip runs
                                // again after Rtps and the quad is visible only if the word at
                                // SP+60 is then negative; zero counts as hidden both times. T9
                                // still holds the SP+116 pointer.
                                if ((int)c.V0 <= 0)
                                {
                                    Gte.Nclip();
                                    a.WriteU32(c.T9, Gte.Read(24));
                                    c.V0 = a.ReadU32(c.SP + 60u);
                                    visible = (int)c.V0 < 0;
                                    c.V0 = c.S0;
                                }
                                if (visible)
                                {
                                    // Eight toggles follow: (a,b), (b,c), (c,d), (d,a), then
                                    // (b,a), (c,b), (d,c), (a,d). They use S2=a*S6, T5=b*S6,
                                    // T4=c*S6 and T3=d*S6.
                                    c.T2 = c.T2 + c.S4;
                                    c.T1 = c.T1 + c.S4;
                                    c.T0 = c.T0 + c.S4;

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    // S2 serves as scratch here; its saved value is reloaded from
                                    // SP+128 at exit.
                                    c.S2 = c.LO;
                                    c.A0 = c.S2 + c.T2;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    product = (long)(int)c.T2 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T5 = c.LO;
                                    c.A0 = c.T5 + c.T1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    product = (long)(int)c.T1 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T4 = c.LO;
                                    c.A0 = c.T4 + c.T0;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    product = (long)(int)c.T0 * (int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.T3 = c.LO;
                                    c.A0 = c.T3 + c.A1;
                                    c.A2 = c.A0;
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.A0 = c.T5 + c.A1;
                                    c.A1 = c.A0;
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A2 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A1 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A1 >> 3) << 3);
                                    c.A0 = c.T4 + c.T2;
                                    c.A1 = c.A0;
                                    c.V1 = a.ReadU8(c.A2);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A2, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A2 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A1 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A1 >> 3) << 3);
                                    c.A0 = c.T3 + c.T1;
                                    c.A1 = c.A0;
                                    c.V1 = a.ReadU8(c.A2);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A2, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A3 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A1 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A1 >> 3) << 3);
                                    c.A0 = c.S2 + c.T0;
                                    c.A2 = c.A0;
                                    c.V1 = a.ReadU8(c.A3);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A3, (byte)c.V1);

                                    c.V1 = a.ReadU32(c.T6 + 12u);
                                    c.V0 = (uint)((int)c.A0 >> 3);
                                    c.A1 = c.V1 + c.V0;
                                    if ((int)c.A0 < 0)
                                    {
                                        c.A2 = c.A0 + 7u;
                                    }
                                    c.V0 = c.A0 - ((uint)((int)c.A2 >> 3) << 3);
                                    c.V1 = a.ReadU8(c.A1);
                                    c.V0 = c.T7 << ((int)c.V0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    a.WriteU8(c.A1, (byte)c.V1);

                                    c.A1 = c.T2 << 2;
                                    c.V1 = c.T0 << 2;
                                    c.A0 = a.ReadU32(c.T6 + 8u);
                                    c.V0 = c.T1 << 2;
                                    c.A1 = c.A0 + c.A1;
                                    c.V1 = c.A0 + c.V1;
                                    c.A0 = c.A0 + c.V0;
                                    // Slots b, d and c receive registers 12, 13 and 14
                                    // respectively.
                                    a.WriteU32(c.A1, Gte.Read(12));
                                    a.WriteU32(c.V1, Gte.Read(13));
                                    a.WriteU32(c.A0, Gte.Read(14));
                                    c.T8 = a.ReadU32(c.SP + 64u);
                                    c.V0 = a.ReadU32(c.T8 + 32u);
                                    bool skipDepth = c.V0 != 0u;
                                    c.V0 = c.S0;
                                    if (!skipDepth)
                                    {
                                        // Same signed maximum update into S7 as the triangle case,
                                        // using Avsz4.
                                        Gte.Avsz4();
                                        c.V0 = c.SP + 56u;
                                        a.WriteU32(c.V0, Gte.Read(7));
                                        c.V1 = a.ReadU32(c.SP + 56u);
                                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = c.S7;
                                        }
                                        c.S7 = c.V1;
                                        c.V0 = c.S0;
                                    }
                                }
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S0 = c.S0 - 1u;
                            }
                        }
                        c.S0 = c.S0 - 1u;
                    }
                    else if (handler != 0x800112FCu)
                    {
                        // Any other handler gets control through Dispatcher.Call with its address
                        // in V0, and this method then returns without running the rest of the
                        // object step.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                }
                // Type codes of 16 or more and the passed-over handler reach this test without
                // consuming records.
                c.T9 = a.ReadU32(c.SP + 84u);
            } while (c.T9 != 0u);

            // Bit value 8 of the flag word at SP+168 enables the rescale and vertex projection
            // pass.
            c.T8 = a.ReadU32(c.SP + 168u);
            c.V0 = c.T8 & 8u;
            bool transform = c.V0 != 0u;
            c.V0 = 1u;
            if (transform)
            {
                c.T9 = a.ReadU32(c.SP + 64u);
                c.V1 = a.ReadU16(c.T9);
                c.T8 = 0x800F0000u;
                // If the halfword at the start of [SP+64] is 1, S0 is its word at +44 plus 4096.
                // For example, 512 gives 4608. Otherwise a fixed point at 0x800F0000-9788 is
                // projected, register 27 is multiplied by that word, and the result is shifted
                // right 12 before 4096 is added.
                if (c.V1 == c.V0)
                {
                    c.V0 = a.ReadU32(c.T9 + 44u);
                    c.S0 = c.V0 + 4096u;
                }
                else
                {
                    c.T8 = c.T8 - 9788u;
                    Gte.Write(0, a.ReadU32(c.T8));
                    Gte.Write(1, a.ReadU32(c.T8 + 4u));
                    Gte.Rtps(12, false);
                    c.V0 = c.SP + 56u;
                    a.WriteU32(c.V0, Gte.Read(27));
                    c.T9 = a.ReadU32(c.SP + 64u);
                    c.V0 = a.ReadU32(c.SP + 56u);
                    c.V1 = a.ReadU32(c.T9 + 44u);
                    product = (long)(int)c.V1 * (int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T8 = c.LO;
                    // The shift is logical, so a negative product becomes a large positive S0.
                    c.V0 = c.T8 >> 12;
                    c.S0 = c.V0 + 4096u;
                }

                // S0 is written as halfwords at offsets 0, 8 and 16 of the block at A0. A0 and A1
                // (the word at 0x1F800034) are then passed to func_800A4F4C.
                c.T9 = 0x1F800000u;
                c.V0 = 0x800F0000u;
                c.A1 = a.ReadU32(c.T9 + 52u);
                c.A0 = c.V0 + 14788u;
                a.WriteU16(c.V0 + 14788u, (ushort)c.S0);
                a.WriteU16(c.A0 + 8u, (ushort)c.S0);
                a.WriteU16(c.A0 + 16u, (ushort)c.S0);
                c.RA = 0x800113A4u;
                MediEvil_game.func_800A4F4C(c, m);

                c.V0 = a.ReadU32(c.FP + 8u);
                c.A0 = a.ReadU32(c.V0 + 8u);
                c.V1 = (uint)(short)a.ReadU16(c.A0);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 56u);
                // A1 = S0-4096. Each of three components adds the halfwords at +n and +56+n of
                // [[FP+8]+8], multiplies by A1, negates and shifts right 13. For example, 100 and
                // 300 with A1=512 give 204800, stored as -25.
                c.A1 = c.S0 - 4096u;
                c.V1 = c.V1 + c.V0;
                product = (long)(int)c.V1 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A2 = c.A0 + 56u;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                a.WriteU16(c.SP + 16u, (ushort)c.V0);

                c.V0 = (uint)(short)a.ReadU16(c.A0 + 2u);
                c.V1 = (uint)(short)a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 + c.V1;
                product = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                a.WriteU16(c.SP + 18u, (ushort)c.V0);

                c.V0 = (uint)(short)a.ReadU16(c.A0 + 4u);
                c.V1 = (uint)(short)a.ReadU16(c.A2 + 4u);
                c.V0 = c.V0 + c.V1;
                product = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                // The three halfwords at SP+16..20 are passed to func_800A4588 as both A1 and A2,
                // with A0 = S5.
                c.A0 = c.S5;
                c.A1 = c.SP + 16u;
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                a.WriteU16(c.SP + 20u, (ushort)c.V0);
                c.RA = 0x80011434u;
                MediEvil_game.func_800A4588(c, m);

                // func_800A4880 receives the structure at [SP+164]+160, the vector at SP+16 and
                // SP+24. The three words at SP+24..32 are afterwards added to words +20, +24 and
                // +28 of the block at [0x1F800034].
                c.A1 = c.SP + 16u;
                c.T8 = a.ReadU32(c.SP + 164u);
                c.A2 = c.SP + 24u;
                c.A0 = c.T8 + 160u;
                c.RA = 0x80011448u;
                MediEvil_game.func_800A4880(c, m);

                c.T9 = 0x1F800000u;
                c.A0 = a.ReadU32(c.T9 + 52u);
                c.V1 = a.ReadU32(c.SP + 24u);
                c.V0 = a.ReadU32(c.A0 + 20u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 20u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 24u);
                c.V1 = a.ReadU32(c.SP + 28u);
                c.T8 = c.T9;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 24u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 28u);
                c.V1 = a.ReadU32(c.SP + 32u);
                c.T8 = c.T8 + 52u;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.A0 + 28u, c.V0);

                // Words 0 to 16 of that block load Gte control registers 0 to 4, and the
                // just-updated words 20 to 28 load registers 5 to 7, so the sums must be stored
                // first.
                c.T8 = a.ReadU32(c.T8);
                c.T4 = a.ReadU32(c.T8);
                c.T5 = a.ReadU32(c.T8 + 4u);
                Gte.WriteControl(0, c.T4, 0x8001149Cu);
                Gte.WriteControl(1, c.T5, 0x800114A0u);
                c.T4 = a.ReadU32(c.T8 + 8u);
                c.T5 = a.ReadU32(c.T8 + 12u);
                c.T6 = a.ReadU32(c.T8 + 16u);
                Gte.WriteControl(2, c.T4, 0x800114B0u);
                Gte.WriteControl(3, c.T5, 0x800114B4u);
                Gte.WriteControl(4, c.T6, 0x800114B8u);
                c.T9 = c.T9 + 52u;
                c.T9 = a.ReadU32(c.T9);
                c.T4 = a.ReadU32(c.T9 + 20u);
                c.T5 = a.ReadU32(c.T9 + 24u);
                Gte.WriteControl(5, c.T4, 0x800114D0u);
                c.T6 = a.ReadU32(c.T9 + 28u);
                Gte.WriteControl(6, c.T5, 0x800114D8u);
                Gte.WriteControl(7, c.T6, 0x800114DCu);

                // The vertex count is the halfword at FP. Multiplying by 0xAAAAAAAB and shifting
                // HI right 1 gives count/3. For example, 10 vertices give three groups plus one
                // vertex left over.
                c.A2 = c.S3;
                c.V1 = a.ReadU16(c.FP);
                c.V0 = 0xAAAA0000u;
                c.V0 = c.V0 | 0xAAABu;
                unsignedProduct = (ulong)c.V1 * c.V0;
                c.LO = (uint)unsignedProduct;
                c.HI = (uint)(unsignedProduct >> 32);
                // Output base = the word at 0x8001DA60+8, plus 4 times the word at 0x8001DA60,
                // plus 4*S4. A0, V1 and A1 start 12, 8 and 4 bytes below it so the first
                // pre-increments land on base, base+4 and base+8.
                c.V0 = 0x80020000u;
                c.A0 = c.V0 - 9632u;
                c.V1 = a.ReadU32(c.V0 - 9632u);
                c.V0 = a.ReadU32(c.A0 + 8u);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.S4 << 2;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.V0 - 12u;
                c.V1 = c.V0 - 8u;
                c.A1 = c.V0 - 4u;
                c.A3 = c.HI;
                c.V0 = c.A3 >> 1;
                c.S0 = c.V0 & 0xFFFFu;

                // Vertices three at a time
                while (true)
                {
                    // Per group, the source A2 advances 24 bytes (three vertices) and the output
                    // advances 12 bytes.
                    c.V0 = c.S0;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                    Interrupts.Poll(c, m);
                    Gte.Write(0, a.ReadU32(c.A2));
                    Gte.Write(1, a.ReadU32(c.A2 + 4u));
                    Gte.Write(2, a.ReadU32(c.A2 + 8u));
                    Gte.Write(3, a.ReadU32(c.A2 + 12u));
                    Gte.Write(4, a.ReadU32(c.A2 + 16u));
                    Gte.Write(5, a.ReadU32(c.A2 + 20u));
                    Gte.Rtpt(12, false);
                    c.A0 = c.A0 + 12u;
                    c.V1 = c.V1 + 12u;
                    c.A1 = c.A1 + 12u;
                    c.A2 = c.A2 + 24u;
                    a.WriteU32(c.A0, Gte.Read(12));
                    a.WriteU32(c.V1, Gte.Read(13));
                    a.WriteU32(c.A1, Gte.Read(14));
                }
                // S0 wraps to 0xFFFFFFFF here and is replaced just below.
                c.S0 = c.S0 - 1u;

                // Remainder = count - 3*(count/3); for 10 vertices that is 1.
                c.A0 = a.ReadU16(c.FP);
                c.V0 = 0xAAAA0000u;
                c.V0 = c.V0 | 0xAAABu;
                unsignedProduct = (ulong)c.A0 * c.V0;
                c.LO = (uint)unsignedProduct;
                c.HI = (uint)(unsignedProduct >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 - c.V0;
                c.S0 = c.A0 & 0xFFFFu;

                // Remaining vertices one at a time
                while (true)
                {
                    c.V0 = c.S0;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                    Interrupts.Poll(c, m);
                    Gte.Write(0, a.ReadU32(c.A2));
                    Gte.Write(1, a.ReadU32(c.A2 + 4u));
                    Gte.Rtps(12, false);
                    // A1 points at the last word the group loop wrote, or 4 below base if none
                    // ran, so adding 4 keeps the output contiguous. Only register 14 is stored
                    // after Rtps.
                    c.A1 = c.A1 + 4u;
                    c.A2 = c.A2 + 8u;
                    a.WriteU32(c.A1, Gte.Read(14));
                }
                c.S0 = c.S0 - 1u;
            }

            // When bit 15 of halfword +2 of [SP+64] and bit 4 of halfword +10 of [SP+72] are both
            // set, the word at SP+92 grows by 32.
            c.T9 = a.ReadU32(c.SP + 64u);
            c.V0 = a.ReadU16(c.T9 + 2u);
            c.V0 = c.V0 & 0x8000u;
            if (c.V0 != 0u)
            {
                c.T8 = a.ReadU32(c.SP + 72u);
                c.V0 = a.ReadU16(c.T8 + 10u);
                c.V0 = c.V0 & 16u;
                if (c.V0 != 0u)
                {
                    c.T9 = a.ReadU32(c.SP + 92u);
                    c.T9 = c.T9 + 32u;
                    a.WriteU32(c.SP + 92u, c.T9);
                }
            }

            // The vertex count is read before FP moves to the next 44-byte object. S4 grows by
            // that count, so the next object's vertex numbers, bitmap rows and output slots follow
            // on.
            c.V1 = a.ReadU16(c.FP);
            c.FP = c.FP + 44u;
            c.T8 = a.ReadU32(c.SP + 88u);
            c.T9 = a.ReadU32(c.SP + 80u);
            // The object counter at SP+88 is incremented and compared unsigned with word +12 of
            // [SP+80]. While it is lower, func_80010A58 handles the next object and this method
            // returns afterwards.
            c.T8 = c.T8 + 1u;
            a.WriteU32(c.SP + 88u, c.T8);
            c.V0 = a.ReadU32(c.T9 + 12u);
            c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
            c.S4 = c.S4 + c.V1;
            if (c.V0 != 0u)
            {
                func_80010A58(c, m);
                return;
            }

            // Runs only when the word at SP+100 is zero. S7 is shifted right arithmetically by the
            // halfword at 0x1F80008C and capped below the halfword at 0x1F80008E. For example,
            // 5000, shift 4 and limit 256 give 312, capped to 255.
            c.T8 = a.ReadU32(c.SP + 100u);
            c.V0 = 0x1F800000u;
            if (c.T8 == 0u)
            {
                c.V0 = a.ReadU16(c.V0 + 142u);
                c.V1 = 0x80020000u;
                c.A1 = c.V0 - 1u;
                c.V0 = 0x1F800000u;
                c.V0 = a.ReadU16(c.V0 + 140u);
                c.V1 = c.V1 - 9632u;
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                // The unshifted-cap value is written first and then overwritten with the capped
                // one. A zero limit halfword makes the signed cap -1.
                a.WriteU32(c.V1 + 16u, c.A0);
                if (c.V0 != 0u)
                {
                    c.A1 = c.A0;
                }
                a.WriteU32(c.V1 + 16u, c.A1);
            }

            // Reloads RA, FP and S0 to S7 from SP+120..156 and releases 160 bytes. Only this path
            // does so; the Dispatcher and func_80010A58 exits leave the frame in place.
            c.RA = a.ReadU32(c.SP + 156u);
            c.FP = a.ReadU32(c.SP + 152u);
            c.S7 = a.ReadU32(c.SP + 148u);
            c.S6 = a.ReadU32(c.SP + 144u);
            c.S5 = a.ReadU32(c.SP + 140u);
            c.S4 = a.ReadU32(c.SP + 136u);
            c.S3 = a.ReadU32(c.SP + 132u);
            c.S2 = a.ReadU32(c.SP + 128u);
            c.S1 = a.ReadU32(c.SP + 124u);
            c.S0 = a.ReadU32(c.SP + 120u);
            c.SP = c.SP + 160u;
        }
    }
}
