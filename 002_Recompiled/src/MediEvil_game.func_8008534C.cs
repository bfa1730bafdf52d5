/*
 * Sweeps a segment held in the A1 record (S3) against the nodes of the circular list whose head is
 * at 0x800EE884. Both endpoints are first rebuilt through the record at +0x40. For each node in
 * range, the path from the previous endpoints to the new ones is cut into [+0x36] steps, and each
 * step's segment is sampled [+0x37]+1 times. Each sample, taken relative to a per-element offset,
 * is multiplied on the GTE by a matrix built for each flagged 0x60-byte element and checked
 * against that element's limits. Accepted hits drive a chain of calls, and +0x48 remembers the
 * node last acted on. Then the previous endpoints are updated and a one-time midpoint test may
 * run.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes two pointers in the CPU context. A0 is kept only in the caller's argument slot at
        /// SP+0xE0 and is read late in the hit handling. A1 is the segment record, which S3 holds
        /// throughout. Fields of that record used here: halfword triples at +0x00 and +0x08
        /// (current endpoints), +0x10 and +0x18 (previous endpoints) and +0x20 (a copy of +0x08
        /// before its rebuild); pointers at +0x28, +0x2C, +0x40 and +0x44; step-count bytes at
        /// +0x36 and +0x37; flags at +0x38; a word at +0x3C; and slots at +0x48, +0x4C and +0x50.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void func_8008534C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Holds each 64-bit signed multiply result, which is split into LO (low word) and HI
            // (high word); only LO is read afterwards, so each product is effectively truncated to
            // 32 bits.
            long product;
            // Carries one 32-bit word between memory and a GTE register in the sample loop.
            uint gteValue;
            // Opens a 0xE0-byte frame. Its layout as used below: 0x10 and 0x14 are the outgoing
            // fifth and sixth argument words; 0x18–0x34 hold the working endpoints and their
            // per-step deltas; 0x38–0x44 hold the current sample and its per-sample delta; 0x48 is
            // a matrix buffer; 0x68 and 0x78 are three-word vectors; 0x88 is a halfword vector for
            // the GTE; 0x90 holds four bytes; 0x98–0xB4 hold spilled pointers and counters;
            // 0xB8–0xDC hold the saved registers.
            c.SP = c.SP - 0xE0;
            // S0–S7, FP and RA are stored here and reloaded from the same slots at the end,
            // because the body uses every one of them as a local across the calls below.
            mem.WriteU32(c.SP + 0xC4, c.S3);
            // S3 keeps the segment record for the whole method. S7 points at its second endpoint
            // (+0x08), so S7+2 and S7+4 are that endpoint's other two halfwords.
            c.S3 = c.A1;
            mem.WriteU32(c.SP + 0xD4, c.S7);
            c.S7 = c.S3 + 0x8;
            mem.WriteU32(c.SP + 0xDC, c.RA);
            mem.WriteU32(c.SP + 0xD8, c.FP);
            mem.WriteU32(c.SP + 0xD0, c.S6);
            mem.WriteU32(c.SP + 0xCC, c.S5);
            mem.WriteU32(c.SP + 0xC8, c.S4);
            mem.WriteU32(c.SP + 0xC0, c.S2);
            mem.WriteU32(c.SP + 0xBC, c.S1);
            mem.WriteU32(c.SP + 0xB8, c.S0);
            // A0 goes into the caller's argument slot just above the new frame (SP+0xE0 after the
            // decrement). It is read back only in the hit handling, long after the calls have
            // overwritten the A0 register.
            mem.WriteU32(c.SP + 0xE0, c.A0);
            c.A0 = mem.ReadU32(c.S3 + 0x0000_0040);
            c.A1 = mem.ReadU32(c.S3 + 0x0000_0028);
            // Before the second endpoint is rebuilt, its old six bytes (+0x08..+0x0D) are copied
            // to +0x20..+0x25. This has to happen before the second call below overwrites +0x08.
            c.V0 = mem.ReadU32(c.S3 + 0x0000_0008);
            c.A2 = c.S3;
            mem.WriteU32(c.S3 + 0x0000_0020, c.V0);
            c.V0 = mem.ReadU16(c.S7 + 0x0000_0004);
            // The record+0x18 pointer is spilled to SP+0x9C and the record itself to SP+0x98.
            // Later code reloads them into T2 after calls have clobbered temporaries, reaching the
            // previous second endpoint and the current first endpoint that way.
            c.T2 = c.S3 + 0x0000_0018;
            mem.WriteU16(c.S3 + 0x0000_0024, (ushort)c.V0);
            mem.WriteU32(c.SP + 0x0000_009C, c.T2);
            mem.WriteU32(c.SP + 0x0000_0098, c.S3);
            // The word at +0x44 is spilled to SP+0xB0. The node loop excludes the node equal to it
            // and measures every other node's distance from it.
            c.T2 = mem.ReadU32(c.S3 + 0x0000_0044);
            mem.WriteU32(c.SP + 0x0000_00B0, c.T2);
            // S0 and the first call's A0 both hold the record at +0x40. FP points at the previous
            // first endpoint (+0x10) for the rest of the method.
            c.S0 = mem.ReadU32(c.S3 + 0x0000_0040);
            c.FP = c.S3 + 0x0000_0010;
            // func_800A4588 gets A0 = the +0x40 record, A1 = the pointer at +0x28 and A2 = the
            // segment record itself. The three halfwords at +0x00 are then adjusted by the low
            // halves of the +0x40 record's words at +0x14, +0x18 and +0x1C, so the call must run
            // first.
            c.RA = 0x8008_53C4;
            func_800A4588(c, m);
            // Each component add is done in 32 bits and stored as a halfword, so the sum wraps
            // modulo 65536. For example, 0x7FF0 + 0x20 stores 0x8010, which later sign-extending
            // reads treat as -32752.
            c.V0 = mem.ReadU16(c.S3);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_0014);
            // A2 = S7 makes the second call write its result to +0x08, the second endpoint.
            c.A2 = c.S7;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S3, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0002);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_0018);
            // The second call uses the pointer at +0x2C with the same +0x40 record (A0 = S0). Its
            // output at +0x08 then gets the same three translation words added.
            c.A1 = mem.ReadU32(c.S3 + 0x0000_002C);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S3 + 0x0000_0002, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0004);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_001C);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S3 + 0x0000_0004, (ushort)c.V0);
            c.RA = 0x8008_5404;
            func_800A4588(c, m);
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0008);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_0014);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S3 + 0x0000_0008, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S7 + 0x0000_0002);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_0018);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S7 + 0x0000_0002, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.S7 + 0x0000_0004);
            c.V1 = mem.ReadU16(c.S0 + 0x0000_001C);
            c.V0 = c.V0 + c.V1;
            mem.WriteU16(c.S7 + 0x0000_0004, (ushort)c.V0);
            // Bit 0 of the flags halfword at +0x38 marks a call with no usable previous endpoints.
            // When it is clear, the outer step count saved as a byte at SP+0xA8 is the byte at
            // +0x36.
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
            c.V0 = c.V0 & 1;
            if (c.V0 == 0) 
            {
                c.T2 = 0x1;
                c.T2 = mem.ReadU8(c.S3 + 0x0000_0036);
                mem.WriteU8(c.SP + 0x0000_00A8, (byte)c.T2);
            }
            else
            {
                // When bit 0 is set, the previous endpoints are overwritten with the new ones
                // (+0x00 to +0x10 through FP, +0x08 to +0x18 through the spilled pointer), and the
                // step count at SP+0xA8 becomes 1. As a result, all the differences that feed the
                // per-step deltas below are zero, and the single step samples only the new
                // segment.
                c.T2 = 0x1;
                c.V0 = mem.ReadU32(c.S3 + 0x0000_0000);
                c.V1 = mem.ReadU16(c.S3 + 0x0000_0004);
                mem.WriteU32(c.S3 + 0x0000_0010, c.V0);
                mem.WriteU16(c.FP + 0x0000_0004, (ushort)c.V1);
                c.V0 = mem.ReadU32(c.S3 + 0x0000_0008);
                mem.WriteU32(c.S3 + 0x0000_0018, c.V0);
                c.V0 = mem.ReadU16(c.S7 + 0x0000_0004);
                mem.WriteU8(c.SP + 0x0000_00A8, (byte)c.T2);
                c.T2 = mem.ReadU32(c.SP + 0x0000_009C);
                mem.WriteU16(c.T2 + 0x0000_0004, (ushort)c.V0);
            }
            // The list head is a fixed node at 0x800F0000 - 0x177C = 0x800EE884. Each node's word
            // at +4 links to the next node, and the walk stops when it comes back to the head. If
            // the head links to itself, the list is empty and nothing is tested.
            c.V0 = 0x800F_0000;
            c.V0 = c.V0 - 0x177C;
            c.S1 = mem.ReadU32(c.V0 + 0x0000_0004);
            if (c.S1 == c.V0)
            {
                // With an empty list, T2 still gets the matrix buffer address, but SP+0xB4 is not
                // written, because no sampling code runs.
                c.T2 = c.SP + 0x0000_0048;
            }
            else
            {
                // SP+0xB4 keeps the address of the matrix buffer at SP+0x48. This lets the buffer
                // survive calls that reuse T2; it is reread whenever the GTE matrix or
                // func_800A45E8 needs it.
                c.T2 = c.SP + 0x0000_0048;
                mem.WriteU32(c.SP + 0x0000_00B4, c.T2);
                do
                {
                    // doneWithEntity is set once a node has been acted on, or once a hit is found
                    // on the node already remembered at +0x48. It breaks out of every nested loop
                    // straight to the next node, and it also skips the clearing of the remembered
                    // slot.
                    bool doneWithEntity = false;
                    // Each pass of this loop and of the three nested loops starts with
                    // Interrupts.Poll on the same context and memory. A long walk therefore calls
                    // it at least once per node, element, step and sample.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The node equal to the +0x44 word is never tested, and its position triple is
                    // the reference for the range test below.
                    c.T2 = mem.ReadU32(c.SP + 0x0000_00B0);
                    if (c.S1 != c.T2)
                    {
                        // Nodes with bit 4 (0x10) set in their word at +0x50 are skipped. Skipped
                        // nodes also bypass the remembered-slot clearing, so a remembered node
                        // that becomes flagged stays in +0x48.
                        c.V0 = mem.ReadU32(c.S1 + 0x0000_0050);
                        c.V0 = c.V0 & 0x10;
                        if (c.V0 == 0)
                        {
                            // A node with a null word at +0x7C has no element array to test and is
                            // skipped the same way. A nonzero word is used as a record pointer
                            // below.
                            c.A1 = mem.ReadU32(c.S1 + 0x0000_007C);
                            if (c.A1 != 0)
                            {
                                // This is the range test: the squared distance between the word
                                // triples at +0x24/+0x28/+0x2C of the reference node and of this
                                // node. Each square keeps only its low 32 bits. Worked example:
                                // differences of 30, 40 and 0 give 900 + 1600 = 2500.
                                c.V0 = mem.ReadU32(c.T2 + 0x0000_0024);
                                c.V1 = mem.ReadU32(c.S1 + 0x0000_0024);
                                c.V0 = c.V0 - c.V1;
                                product = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                                c.V0 = mem.ReadU32(c.T2 + 0x0000_0028);
                                c.V1 = mem.ReadU32(c.S1 + 0x0000_0028);
                                c.A2 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                product = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                                c.V1 = mem.ReadU32(c.S1 + 0x0000_002C);
                                c.V0 = mem.ReadU32(c.T2 + 0x0000_002C);
                                c.A0 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                product = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                                c.V0 = c.A2 + c.A0;
                                c.V1 = c.LO;
                                c.V0 = c.V0 + c.V1;
                                // The limit has two parts: the segment record's word at +0x3C and
                                // the word at +0x54 of the record that the node's +0x08 points to.
                                // Both are subtracted from the squared distance.
                                c.V1 = mem.ReadU32(c.S1 + 0x0000_0008);
                                c.A0 = mem.ReadU32(c.S3 + 0x0000_003C);
                                c.V1 = mem.ReadU32(c.V1 + 0x0000_0054);
                                c.V0 = c.V0 - c.A0;
                                c.V0 = c.V0 - c.V1;
                                // The comparison is signed, after 32-bit subtraction. Worked
                                // example: 2500 - 2000 - 600 = -100 <= 0, so the node is in range;
                                // with a limit of 2400 the result is 100 and the node goes
                                // straight to the remembered-slot check.
                                if ((int)c.V0 <= 0)
                                {
                                    // The +0x7C record supplies a halfword element count at +0x30
                                    // and an array pointer at +0x04. S6 indexes the array, and
                                    // SP+0xA0 walks it in 0x60-byte strides.
                                    c.V0 = mem.ReadU16(c.A1 + 0x0000_0030);
                                    c.A1 = mem.ReadU32(c.A1 + 0x0000_0004);
                                    c.S6 = 0x0;
                                    if (c.V0 == 0)
                                    {
                                        // With a zero count, no element is tested, and the node
                                        // still reaches the remembered-slot clearing below.
                                        mem.WriteU32(c.SP + 0x0000_00A0, c.A1);
                                    }
                                    else
                                    {
                                        mem.WriteU32(c.SP + 0x0000_00A0, c.A1);
                                        // Element loop. It runs while S6 is below the count, and
                                        // rereads that count from the node each pass.
                                        while (true)
                                        {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.T2 = mem.ReadU32(c.SP + 0x0000_00A0);
                                            // The element flags are the halfword at +0x4E. If bit
                                            // 0 is set, the element is skipped. If bit 0 is clear,
                                            // bit 7 (0x80) must be set for the element to be
                                            // tested at all.
                                            c.V1 = mem.ReadU16(c.T2 + 0x0000_004E);
                                            c.V0 = c.V1 & 0x1;
                                            if (c.V0 != 0)
                                            {
                                                c.V0 = c.V1 & 0x80;
                                            }
                                            else
                                            {
                                                c.V0 = c.V1 & 0x80;
                                                if (c.V0 == 0)
                                                {
                                                    c.A0 = c.S1;
                                                }
                                                else
                                                {
                                                    // func_8003B27C gets the node, the element index
                                                    // masked to 16 bits, and 1. Its result, kept in S5,
                                                    // is the record whose halfwords at +0x14, +0x18 and
                                                    // +0x1C are subtracted from every sample of this
                                                    // element.
                                                    c.A0 = c.S1;
                                                    c.A1 = c.S6 & 0xFFFF;
                                                    c.A2 = 0x1;
                                                    c.RA = 0x8008_5590;
                                                    func_8003B27C(c, m);
                                                    c.S5 = c.V0;
                                                    c.A0 = c.S5;
                                                    // S2 = array base + S6 * 0x60, computed as ((S6 * 2
                                                    // + S6) << 5). For S6 = 2 that is 6 << 5 = 192 =
                                                    // 0xC0. S2 addresses the same element as SP+0xA0 and
                                                    // supplies the limits compared in the sample loop.
                                                    c.V0 = c.S6 << 1;
                                                    c.V0 = c.V0 + c.S6;
                                                    c.V1 = mem.ReadU32(c.S1 + 0x0000_007C);
                                                    c.V0 = c.V0 << 5;
                                                    c.V1 = mem.ReadU32(c.V1 + 0x0000_0004);
                                                    c.A1 = mem.ReadU32(c.SP + 0x0000_00B4);
                                                    c.S2 = c.V1 + c.V0;
                                                    c.RA = 0x8008_55B8;
                                                    // func_800A45E8 gets S5 and the buffer at SP+0x48.
                                                    // The GTE matrix registers are loaded from that
                                                    // buffer further down, so this call and the optional
                                                    // func_800A8C80 call must both come first.
                                                    func_800A45E8(c, m);
                                                    // If the node's signed halfword at +0x30 equals
                                                    // 0x1000, the buffer is used as is. Otherwise
                                                    // func_800A8C80 gets the buffer and a vector holding
                                                    // three copies of 0x1000000 / value. Worked
                                                    // examples: a value of 0x2000 gives 0x800, and 0x800
                                                    // gives 0x2000.
                                                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x0000_0030);
                                                    c.V0 = 0x1000;
                                                    if (c.V1 == c.V0)
                                                    {
                                                        c.V0 = 0x100_0000;
                                                    }
                                                    else
                                                    {
                                                        c.V0 = 0x100_0000;
                                                        // A zero halfword skips the divide, which leaves LO
                                                        // with whatever the last multiply or divide put
                                                        // there.
                                                        if (c.V1 != 0)
                                                        {
                                                            // This guard, repeated at every divide, covers the
                                                            // one signed quotient that does not fit in 32 bits,
                                                            // 0x80000000 / -1, which C# would reject. It sets LO
                                                            // = 0x80000000 and HI = 0. Every other nonzero
                                                            // divisor gives the quotient truncated toward zero
                                                            // in LO and the remainder in HI.
                                                            if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                            {
                                                                c.LO = 0x8000_0000;
                                                                c.HI = 0;
                                                            }
                                                            else
                                                            {
                                                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                            }
                                                        }
                                                        c.V0 = c.LO;
                                                        c.A0 = mem.ReadU32(c.SP + 0x0000_00B4);
                                                        c.A1 = c.SP + 0x0000_0068;
                                                        mem.WriteU32(c.SP + 0x0000_0068, c.V0);
                                                        mem.WriteU32(c.SP + 0x0000_006C, c.V0);
                                                        mem.WriteU32(c.SP + 0x0000_0070, c.V0);
                                                        c.RA = 0x8008_55E8;
                                                        func_800A8C80(c, m);
                                                    }
                                                    // The five words at SP+0x48 go into GTE control
                                                    // registers 0–4, which hold a 3x3 matrix packed as
                                                    // halfword pairs. The multiply in the sample loop
                                                    // uses this matrix, so it is set once per element
                                                    // and reused for all of that element's samples.
                                                    c.T2 = mem.ReadU32(c.SP + 0x0000_00B4);
                                                    c.T4 = mem.ReadU32(c.T2 + 0x0000_0000);
                                                    c.T5 = mem.ReadU32(c.T2 + 0x0000_0004);
                                                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x8008_55F8);
                                                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x8008_55FC);
                                                    c.T4 = mem.ReadU32(c.T2 + 0x0000_0008);
                                                    c.T5 = mem.ReadU32(c.T2 + 0x0000_000C);
                                                    c.T6 = mem.ReadU32(c.T2 + 0x0000_0010);
                                                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x8008_560C);
                                                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x8008_5610);
                                                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8008_5614);
                                                    // Copies the previous endpoints (+0x10 and +0x18)
                                                    // into the working pair at SP+0x18 and SP+0x20. They
                                                    // are rebuilt from the record for each element, so
                                                    // every element sweeps the same path from the same
                                                    // start.
                                                    c.V0 = mem.ReadU32(c.FP + 0x0000_0000);
                                                    c.T2 = mem.ReadU32(c.SP + 0x0000_009C);
                                                    mem.WriteU32(c.SP + 0x0000_0018, c.V0);
                                                    c.V0 = mem.ReadU16(c.FP + 0x0000_0004);
                                                    mem.WriteU16(c.SP + 0x0000_001C, (ushort)c.V0);
                                                    c.V0 = mem.ReadU32(c.T2 + 0x0000_0000);
                                                    mem.WriteU32(c.SP + 0x0000_0020, c.V0);
                                                    c.V0 = mem.ReadU16(c.T2 + 0x0000_0004);
                                                    c.T2 = mem.ReadU32(c.SP + 0x0000_0098);
                                                    mem.WriteU16(c.SP + 0x0000_0024, (ushort)c.V0);
                                                    // This is the per-step delta of the first endpoint:
                                                    // (new - previous) / [+0x36] for each component,
                                                    // truncated toward zero and stored as halfwords at
                                                    // SP+0x28, 0x2A and 0x2C. Worked example: previous
                                                    // 0, new 10 and count 3 give 3.
                                                    c.V0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0000);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.FP + 0x0000_0000);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    // LO is taken even when the byte at +0x36 was zero
                                                    // and no divide ran. The next two components repeat
                                                    // the same subtract-and-divide for the second and
                                                    // third halfwords.
                                                    c.V0 = c.LO;
                                                    mem.WriteU16(c.SP + 0x0000_0028, (ushort)c.V0);
                                                    c.V0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0002);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.FP + 0x0000_0002);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    c.V0 = c.LO;
                                                    mem.WriteU16(c.SP + 0x0000_002A, (ushort)c.V0);
                                                    c.V0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0004);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.FP + 0x0000_0004);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    c.V0 = c.LO;
                                                    c.T2 = mem.ReadU32(c.SP + 0x0000_009C);
                                                    mem.WriteU16(c.SP + 0x0000_002C, (ushort)c.V0);
                                                    // The second endpoint's deltas go to SP+0x30, 0x32
                                                    // and 0x34. They are computed the same way from
                                                    // +0x08 and the previous second endpoint at +0x18.
                                                    c.V0 = (uint)(short)mem.ReadU16(c.S7 + 0x0000_0000);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0000);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    c.V0 = c.LO;
                                                    mem.WriteU16(c.SP + 0x0000_0030, (ushort)c.V0);
                                                    c.V0 = (uint)(short)mem.ReadU16(c.S7 + 0x0000_0002);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0002);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    c.V0 = c.LO;
                                                    mem.WriteU16(c.SP + 0x0000_0032, (ushort)c.V0);
                                                    c.V0 = (uint)(short)mem.ReadU16(c.S7 + 0x0000_0004);
                                                    c.A0 = (uint)(short)mem.ReadU16(c.T2 + 0x0000_0004);
                                                    c.V1 = mem.ReadU8(c.S3 + 0x0000_0036);
                                                    c.V0 = c.V0 - c.A0;
                                                    if (c.V1 != 0)
                                                    {
                                                        if (c.V0 == 0x8000_0000 && c.V1 == 0xFFFF_FFFF)
                                                        {
                                                            c.LO = 0x8000_0000;
                                                            c.HI = 0;
                                                        }
                                                        else
                                                        {
                                                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                                                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                                                        }
                                                    }
                                                    c.V0 = c.LO;
                                                    mem.WriteU16(c.SP + 0x0000_0034, (ushort)c.V0);
                                                    // Outer step loop. S4 runs from 0 to count - 1,
                                                    // where the count is the byte at SP+0xA8. A zero
                                                    // count skips all sampling for this element.
                                                    c.T2 = mem.ReadU8(c.SP + 0x0000_00A8);
                                                    if (c.T2 == 0)
                                                    {
                                                        c.S4 = 0x0;
                                                    }
                                                    else
                                                    {
                                                        c.S4 = 0x0;
                                                        do
                                                        {
                                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                                            // Each step first adds one delta to both working
                                                            // endpoints, so the first sampled segment already
                                                            // lies one step past the previous position. Worked
                                                            // example (previous 0, new 10, three steps of 3):
                                                            // the segments sampled sit at 3, 6 and 9, and the
                                                            // last step stops one unit short of 10.
                                                            c.A3 = mem.ReadU16(c.SP + 0x0000_0018);
                                                            c.V0 = mem.ReadU16(c.SP + 0x0000_0028);
                                                            c.T0 = mem.ReadU16(c.SP + 0x0000_001A);
                                                            c.T1 = mem.ReadU16(c.SP + 0x0000_001C);
                                                            c.V1 = mem.ReadU16(c.SP + 0x0000_002C);
                                                            c.A0 = mem.ReadU16(c.SP + 0x0000_0022);
                                                            c.A1 = mem.ReadU16(c.SP + 0x0000_0032);
                                                            c.A3 = c.A3 + c.V0;
                                                            c.T1 = c.T1 + c.V1;
                                                            c.A0 = c.A0 + c.A1;
                                                            mem.WriteU16(c.SP + 0x0000_0018, (ushort)c.A3);
                                                            // Halfwords are loaded unsigned, so each sum is
                                                            // sign-extended with << 16 and then >> 16 before it
                                                            // is used as a signed value. Only the stored
                                                            // halfwords carry the wrapped 16-bit result forward.
                                                            c.A3 = c.A3 << 16;
                                                            c.V0 = mem.ReadU16(c.SP + 0x0000_002A);
                                                            c.V1 = mem.ReadU16(c.SP + 0x0000_0020);
                                                            c.A1 = mem.ReadU16(c.SP + 0x0000_0024);
                                                            c.T0 = c.T0 + c.V0;
                                                            c.V0 = mem.ReadU16(c.SP + 0x0000_0030);
                                                            c.A3 = (uint)((int)c.A3 >> 16);
                                                            mem.WriteU16(c.SP + 0x0000_001C, (ushort)c.T1);
                                                            mem.WriteU16(c.SP + 0x0000_0022, (ushort)c.A0);
                                                            // The new first endpoint is also copied to
                                                            // SP+0x38..0x3D as the starting sample. The third
                                                            // component goes through the halfword store to 0x3C,
                                                            // and the first two through the word read from 0x18
                                                            // and written to 0x38.
                                                            mem.WriteU16(c.SP + 0x0000_003C, (ushort)c.T1);
                                                            mem.WriteU16(c.SP + 0x0000_001A, (ushort)c.T0);
                                                            c.A2 = mem.ReadU32(c.SP + 0x0000_0018);
                                                            c.V1 = c.V1 + c.V0;
                                                            mem.WriteU16(c.SP + 0x0000_0020, (ushort)c.V1);
                                                            c.V1 = c.V1 << 16;
                                                            c.V0 = mem.ReadU16(c.SP + 0x0000_0034);
                                                            c.V1 = (uint)((int)c.V1 >> 16);
                                                            mem.WriteU32(c.SP + 0x0000_0038, c.A2);
                                                            c.A1 = c.A1 + c.V0;
                                                            mem.WriteU16(c.SP + 0x0000_0024, (ushort)c.A1);
                                                            // The per-sample delta is (second endpoint - first
                                                            // endpoint) / [+0x37] for each component, stored at
                                                            // SP+0x40, 0x42 and 0x44. The same zero-divisor and
                                                            // overflow guard applies.
                                                            c.V0 = mem.ReadU8(c.S3 + 0x0000_0037);
                                                            c.V1 = c.V1 - c.A3;
                                                            if (c.V0 != 0)
                                                            {
                                                                if (c.V1 == 0x8000_0000 && c.V0 == 0xFFFF_FFFF)
                                                                {
                                                                    c.LO = 0x8000_0000;
                                                                    c.HI = 0;
                                                                }
                                                                else
                                                                {
                                                                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                                                                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                                                                }
                                                            }
                                                            c.V1 = c.LO;
                                                            c.A0 = c.A0 << 16;
                                                            c.A0 = (uint)((int)c.A0 >> 16);
                                                            c.T0 = c.T0 << 16;
                                                            c.T0 = (uint)((int)c.T0 >> 16);
                                                            mem.WriteU16(c.SP + 0x0000_0040, (ushort)c.V1);
                                                            c.V0 = mem.ReadU8(c.S3 + 0x0000_0037);
                                                            c.A0 = c.A0 - c.T0;
                                                            if (c.V0 != 0)
                                                            {
                                                                if (c.A0 == 0x8000_0000 && c.V0 == 0xFFFF_FFFF)
                                                                {
                                                                    c.LO = 0x8000_0000;
                                                                    c.HI = 0;
                                                                }
                                                                else
                                                                {
                                                                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                                                                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                                                                }
                                                            }
                                                            c.A0 = c.LO;
                                                            c.T1 = c.T1 << 16;
                                                            c.T1 = (uint)((int)c.T1 >> 16);
                                                            c.A1 = c.A1 << 16;
                                                            c.A1 = (uint)((int)c.A1 >> 16);
                                                            mem.WriteU16(c.SP + 0x0000_0042, (ushort)c.A0);
                                                            c.V0 = mem.ReadU8(c.S3 + 0x0000_0037);
                                                            c.A1 = c.A1 - c.T1;
                                                            if (c.V0 != 0)
                                                            {
                                                                if (c.A1 == 0x8000_0000 && c.V0 == 0xFFFF_FFFF)
                                                                {
                                                                    c.LO = 0x8000_0000;
                                                                    c.HI = 0;
                                                                }
                                                                else
                                                                {
                                                                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                                                                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                                                                }
                                                            }
                                                            c.A1 = c.LO;
                                                            // Inner sample loop. S0 runs from 0 to [+0x37]
                                                            // inclusive, giving count + 1 samples from the first
                                                            // endpoint to about the second. Worked example:
                                                            // endpoints 0 and 100 with a count of 4 give a delta
                                                            // of 25 and samples at 0, 25, 50, 75 and 100. With a
                                                            // count of 0 only the first endpoint is sampled.
                                                            c.S0 = 0x0;
                                                            mem.WriteU16(c.SP + 0x0000_0044, (ushort)c.A1);
                                                            do
                                                            {
                                                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                                                // The sample minus the S5 record's halfwords at
                                                                // +0x14/+0x18/+0x1C is stored as a halfword vector
                                                                // at SP+0x88. The first two components share one
                                                                // word and the third sits in the next, which is the
                                                                // shape GTE data registers 0 and 1 take.
                                                                c.V1 = mem.ReadU16(c.SP + 0x0000_0038);
                                                                c.V0 = mem.ReadU16(c.S5 + 0x0000_0014);
                                                                c.V1 = c.V1 - c.V0;
                                                                mem.WriteU16(c.SP + 0x0000_0088, (ushort)c.V1);
                                                                c.V1 = mem.ReadU16(c.SP + 0x0000_003A);
                                                                c.V0 = mem.ReadU16(c.S5 + 0x0000_0018);
                                                                c.V1 = c.V1 - c.V0;
                                                                mem.WriteU16(c.SP + 0x0000_008A, (ushort)c.V1);
                                                                c.V1 = mem.ReadU16(c.SP + 0x0000_003C);
                                                                c.V0 = mem.ReadU16(c.S5 + 0x0000_001C);
                                                                c.V1 = c.V1 - c.V0;
                                                                c.V0 = c.SP + 0x0000_0088;
                                                                mem.WriteU16(c.SP + 0x0000_008C, (ushort)c.V1);
                                                                gteValue = mem.ReadU32(c.V0 + 0x0000_0000);
                                                                ZalriVel.Runtime.Gte.Write(0, gteValue);
                                                                gteValue = mem.ReadU32(c.V0 + 0x0000_0004);
                                                                ZalriVel.Runtime.Gte.Write(1, gteValue);
                                                                // The matrix multiply uses the registers loaded
                                                                // above. Its three results are read from GTE data
                                                                // registers 9–11 and stored as words at SP+0x68,
                                                                // 0x6C and 0x70, giving the transformed sample that
                                                                // the box test reads.
                                                                ZalriVel.Runtime.Gte.MvmvaOp(0x0C, false, 0, 0, 3);
                                                                c.V0 = c.SP + 0x0000_0068;
                                                                gteValue = ZalriVel.Runtime.Gte.Read(9);
                                                                mem.WriteU32(c.V0, gteValue);
                                                                gteValue = ZalriVel.Runtime.Gte.Read(10);
                                                                mem.WriteU32(c.V0 + 0x0000_0004, gteValue);
                                                                gteValue = ZalriVel.Runtime.Gte.Read(11);
                                                                mem.WriteU32(c.V0 + 0x0000_0008, gteValue);
                                                                // Box test on the transformed sample. The first
                                                                // component must lie within the element's signed
                                                                // halfwords at +0x00 and +0x20, and the third within
                                                                // +0x04 and +0x0C. Every bound is inclusive, and
                                                                // failing any of them leaves V0 = 1, meaning no hit
                                                                // for this sample.
                                                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_0000);
                                                                c.V1 = mem.ReadU32(c.SP + 0x0000_0068);
                                                                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                                                                if (c.V0 == 0)
                                                                {
                                                                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_0020);
                                                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                                                    if (c.V0 == 0)
                                                                    {
                                                                        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_0004);
                                                                        c.V1 = mem.ReadU32(c.SP + 0x0000_0070);
                                                                        c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
                                                                        if (c.V0 == 0)
                                                                        {
                                                                            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_000C);
                                                                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                                                                            if (c.V0 == 0)
                                                                            {
                                                                                // The second component passes if it lies within
                                                                                // [node+0x28 - h, node+0x28], where h is the signed
                                                                                // halfword at +0x58 of the record at the node's
                                                                                // +0x08. Worked example: a node word of 500 and h of
                                                                                // 200 accept 300..500, so 400 passes with V0 = 0.
                                                                                c.A0 = mem.ReadU32(c.SP + 0x0000_006C);
                                                                                c.V1 = mem.ReadU32(c.S1 + 0x0000_0028);
                                                                                c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                                                                                if (c.V0 == 0)
                                                                                {
                                                                                    c.V0 = mem.ReadU32(c.S1 + 0x0000_0008);
                                                                                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0000_0058);
                                                                                    c.V0 = c.V1 - c.V0;
                                                                                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                                                                                }
                                                                                // When that node span fails, the element's own
                                                                                // bounds at +0x02 and +0x12 are tried instead, so a
                                                                                // sample inside either span counts.
                                                                                if (c.V0 != 0)
                                                                                {
                                                                                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_0002);
                                                                                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                                                                                    if (c.V0 == 0)
                                                                                    {
                                                                                        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x0000_0012);
                                                                                        c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0u;
                                                                                    }
                                                                                }
                                                                                // V0 == 0 here means the sample is inside the
                                                                                // element's box.
                                                                                if (c.V0 == 0)
                                                                                {
                                                                                    // A hit on the node already stored at +0x48 ends
                                                                                    // work on this node without acting again, and
                                                                                    // without clearing the slot.
                                                                                    c.V0 = mem.ReadU32(c.S3 + 0x0000_0048);
                                                                                    if (c.S1 == c.V0)
                                                                                    {
                                                                                        c.A1 = c.SP + 0x0000_0078;
                                                                                        doneWithEntity = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // The sample point is sign-extended into a word
                                                                                        // vector at SP+0x78. Later calls receive it through
                                                                                        // that address.
                                                                                        c.A1 = c.SP + 0x0000_0078;
                                                                                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_0038);
                                                                                        c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003A);
                                                                                        c.A0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003C);
                                                                                        // GP+0x568 holds a pointer to a shared record. That
                                                                                        // record's +0x530 field points to a second record
                                                                                        // whose word triple at +0x24/+0x28/+0x2C is read
                                                                                        // here and again in the hit handling and midpoint
                                                                                        // code.
                                                                                        c.A2 = mem.ReadU32(c.GP + 0x0000_0568);
                                                                                        mem.WriteU32(c.SP + 0x0000_0078, c.V0);
                                                                                        mem.WriteU32(c.SP + 0x0000_007C, c.V1);
                                                                                        mem.WriteU32(c.SP + 0x0000_0080, c.A0);
                                                                                        c.V0 = mem.ReadU32(c.A2 + 0x0000_0530);
                                                                                        c.V0 = mem.ReadU32(c.V0 + 0x0000_0024);
                                                                                        // SP+0x68 gets that record's +0x24 and +0x2C words.
                                                                                        // Its middle word is then replaced by the working
                                                                                        // first endpoint's second component (SP+0x1A) before
                                                                                        // the call, which overwrites the +0x28 value stored
                                                                                        // just before.
                                                                                        mem.WriteU32(c.SP + 0x0000_0068, c.V0);
                                                                                        c.V0 = mem.ReadU32(c.A2 + 0x0000_0530);
                                                                                        c.V0 = mem.ReadU32(c.V0 + 0x0000_0028);
                                                                                        c.A3 = 0x4;
                                                                                        mem.WriteU32(c.SP + 0x0000_006C, c.V0);
                                                                                        c.V0 = mem.ReadU32(c.A2 + 0x0000_0530);
                                                                                        c.A0 = c.SP + 0x0000_0068;
                                                                                        c.V1 = mem.ReadU32(c.V0 + 0x0000_002C);
                                                                                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_001A);
                                                                                        c.A2 = 0x0;
                                                                                        mem.WriteU32(c.SP + 0x0000_006C, c.V0);
                                                                                        mem.WriteU32(c.SP + 0x0000_0070, c.V1);
                                                                                        // func_80049420 gets A0 = SP+0x68, A1 = SP+0x78, A2
                                                                                        // = 0 and A3 = 4, and its result goes straight to
                                                                                        // func_800385C0 as A0.
                                                                                        c.RA = 0x8008_5984;
                                                                                        func_80049420(c, m);
                                                                                        c.A0 = c.V0;
                                                                                        c.RA = 0x8008_598C;
                                                                                        func_800385C0(c, m);
                                                                                        // The hit is acted on only when func_800385C0
                                                                                        // returns exactly 1. Any other value leaves
                                                                                        // doneWithEntity false, so sampling of this element
                                                                                        // goes on with the next sample.
                                                                                        c.V1 = 0x1;
                                                                                        if (c.V0 != c.V1)
                                                                                        {
                                                                                            c.A1 = 0x10000;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // The node is stored at +0x48 before any other work.
                                                                                            // A1 starts as 0x10000 and becomes 0x20000 only when
                                                                                            // flag bit 3 (0x8) is set and the halfword looked up
                                                                                            // next is positive.
                                                                                            c.A1 = 0x10000;
                                                                                            c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
                                                                                            c.V0 = c.V0 & 0x8;
                                                                                            if (c.V0 == 0)
                                                                                            {
                                                                                                mem.WriteU32(c.S3 + 0x0000_0048, c.S1);
                                                                                                c.T2 = 0x800E_0000;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                mem.WriteU32(c.S3 + 0x0000_0048, c.S1);
                                                                                                // Index arithmetic: V0 = [shared+0x0C] * 48,
                                                                                                // computed as ((v * 2 + v) << 4), plus 0x800DF304.
                                                                                                // Its signed halfword at +0x2C, times 4, offsets the
                                                                                                // shared record, and the signed halfword at +0x80
                                                                                                // there is tested. Worked example: index 2 gives
                                                                                                // 0x800DF304 + 96 = 0x800DF364.
                                                                                                c.A0 = mem.ReadU32(c.GP + 0x0000_0568);
                                                                                                c.T2 = 0x800E_0000;
                                                                                                c.V1 = mem.ReadU32(c.A0 + 0x0000_000C);
                                                                                                c.T2 = c.T2 - 0xCFC;
                                                                                                c.V0 = c.V1 << 1;
                                                                                                c.V0 = c.V0 + c.V1;
                                                                                                c.V0 = c.V0 << 4;
                                                                                                c.V0 = c.V0 + c.T2;
                                                                                                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x0000_002C);
                                                                                                c.V0 = c.V0 << 2;
                                                                                                c.A0 = c.A0 + c.V0;
                                                                                                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x0000_0080);
                                                                                                // T2 gets 0x800E0000 in every branch, because the
                                                                                                // shared code after the merge subtracts 0xCFC from
                                                                                                // it to rebuild the 0x800DF304 base.
                                                                                                if ((int)c.V0 <= 0)
                                                                                                {
                                                                                                    c.T2 = 0x800E_0000;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    c.T2 = 0x800E_0000;
                                                                                                    c.A1 = 0x20000;
                                                                                                    c.T2 = 0x800E_0000;
                                                                                                }
                                                                                            }
                                                                                            // The word at +0x24 of the indexed 48-byte record is
                                                                                            // a table base, and [shared+0x658] * 12 (computed as
                                                                                            // (v * 2 + v) << 2) picks a 12-byte entry in it. V1
                                                                                            // points at that entry.
                                                                                            c.A2 = mem.ReadU32(c.GP + 0x0000_0568);
                                                                                            c.T2 = c.T2 - 0xCFC;
                                                                                            c.V0 = mem.ReadU32(c.A2 + 0x0000_000C);
                                                                                            c.A0 = mem.ReadU32(c.A2 + 0x0000_0658);
                                                                                            c.V1 = c.V0 << 1;
                                                                                            c.V1 = c.V1 + c.V0;
                                                                                            c.V1 = c.V1 << 4;
                                                                                            c.V1 = c.V1 + c.T2;
                                                                                            c.V0 = c.A0 << 1;
                                                                                            c.V0 = c.V0 + c.A0;
                                                                                            c.V1 = mem.ReadU32(c.V1 + 0x0000_0024);
                                                                                            c.V0 = c.V0 << 2;
                                                                                            c.V1 = c.V1 + c.V0;
                                                                                            // Each of the entry's bytes at +4..+7 is multiplied
                                                                                            // by A1 and shifted right 16, and only the low byte
                                                                                            // is stored at SP+0x90..0x93. With A1 = 0x10000 the
                                                                                            // bytes pass unchanged. With 0x20000 they double and
                                                                                            // wrap: 100 becomes 200, but 200 becomes 400 & 0xFF
                                                                                            // = 144.
                                                                                            c.V0 = mem.ReadU8(c.V1 + 0x0000_0004);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.A1;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.V1 = c.V1 + 0x4;
                                                                                            c.T0 = c.LO;
                                                                                            c.V0 = (uint)((int)c.T0 >> 16);
                                                                                            mem.WriteU8(c.SP + 0x0000_0090, (byte)c.V0);
                                                                                            c.V0 = mem.ReadU8(c.V1 + 0x0000_0001);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.A1;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.T0 = c.LO;
                                                                                            c.V0 = (uint)((int)c.T0 >> 16);
                                                                                            mem.WriteU8(c.SP + 0x0000_0091, (byte)c.V0);
                                                                                            c.V0 = mem.ReadU8(c.V1 + 0x0000_0002);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.A1;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.T0 = c.LO;
                                                                                            c.V0 = (uint)((int)c.T0 >> 16);
                                                                                            mem.WriteU8(c.SP + 0x0000_0092, (byte)c.V0);
                                                                                            c.V0 = mem.ReadU8(c.V1 + 0x0000_0003);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.A1;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.T2 = 0x800E_0000;
                                                                                            c.T2 = c.T2 - 0xCFC;
                                                                                            c.V1 = c.LO;
                                                                                            c.V0 = (uint)((int)c.V1 >> 16);
                                                                                            mem.WriteU8(c.SP + 0x0000_0093, (byte)c.V0);
                                                                                            // The entry address is rebuilt from scratch because
                                                                                            // its registers were reused. S0 takes the entry's
                                                                                            // word at +8, which scales the offset computed next.
                                                                                            c.V1 = mem.ReadU32(c.A2 + 0x0000_000C);
                                                                                            c.A1 = mem.ReadU32(c.A2 + 0x0000_0658);
                                                                                            c.V0 = c.V1 << 1;
                                                                                            c.V0 = c.V0 + c.V1;
                                                                                            c.V0 = c.V0 << 4;
                                                                                            c.V0 = c.V0 + c.T2;
                                                                                            c.V1 = c.A1 << 1;
                                                                                            c.V1 = c.V1 + c.A1;
                                                                                            c.V1 = c.V1 << 2;
                                                                                            c.V0 = mem.ReadU32(c.V0 + 0x0000_0024);
                                                                                            c.A1 = mem.ReadU32(c.A2 + 0x0000_0530);
                                                                                            c.V1 = c.V1 + c.V0;
                                                                                            // SP+0x68 becomes the sample minus the +0x530
                                                                                            // record's words, with the middle component forced
                                                                                            // to 0. func_800A4B9C then gets this vector as both
                                                                                            // A0 and A1, so it reads and writes the same buffer.
                                                                                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_0038);
                                                                                            c.A1 = mem.ReadU32(c.A1 + 0x0000_0024);
                                                                                            c.S0 = mem.ReadU32(c.V1 + 0x0000_0008);
                                                                                            c.A0 = c.SP + 0x0000_0068;
                                                                                            mem.WriteU32(c.SP + 0x0000_006C, 0);
                                                                                            c.V0 = c.V0 - c.A1;
                                                                                            mem.WriteU32(c.SP + 0x0000_0068, c.V0);
                                                                                            c.V1 = mem.ReadU32(c.A2 + 0x0000_0530);
                                                                                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003C);
                                                                                            c.V1 = mem.ReadU32(c.V1 + 0x0000_002C);
                                                                                            c.A1 = c.A0;
                                                                                            c.V0 = c.V0 - c.V1;
                                                                                            mem.WriteU32(c.SP + 0x0000_0070, c.V0);
                                                                                            c.RA = 0x8008_5AFC;
                                                                                            func_800A4B9C(c, m);
                                                                                            // The first and third components are each multiplied
                                                                                            // by S0 and shifted arithmetically right by 4,
                                                                                            // keeping only the low 32 bits of each product.
                                                                                            // Worked example: -40 with S0 = 8 gives -320 >> 4 =
                                                                                            // -20. Both values are later passed as A1 and A3 to
                                                                                            // func_8003C74C.
                                                                                            c.V0 = mem.ReadU32(c.SP + 0x0000_0068);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.S0;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.T0 = c.LO;
                                                                                            c.V0 = mem.ReadU32(c.SP + 0x0000_0070);
                                                                                            product = (long)(int)c.V0 * (long)(int)c.S0;
                                                                                            c.LO = (uint)product;
                                                                                            c.HI = (uint)((ulong)product >> 32);
                                                                                            c.A1 = mem.ReadU32(c.SP + 0x0000_0090);
                                                                                            c.V0 = (uint)((int)c.T0 >> 4);
                                                                                            mem.WriteU32(c.SP + 0x0000_0068, c.V0);
                                                                                            c.V1 = c.LO;
                                                                                            c.V0 = (uint)((int)c.V1 >> 4);
                                                                                            // When all four bytes at SP+0x90 are zero, the three
                                                                                            // calls that follow are skipped, including the
                                                                                            // optional func_8003C74C call.
                                                                                            if (c.A1 == 0)
                                                                                            {
                                                                                                mem.WriteU32(c.SP + 0x0000_0070, c.V0);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // func_800483F8 gets the node in A0, the four bytes
                                                                                                // as one word in A1, and the sample's three
                                                                                                // components in A2, A3 and the fifth-argument slot
                                                                                                // at SP+0x10.
                                                                                                mem.WriteU32(c.SP + 0x0000_0070, c.V0);
                                                                                                c.A2 = (uint)(short)mem.ReadU16(c.SP + 0x0000_0038);
                                                                                                c.A3 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003A);
                                                                                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003C);
                                                                                                c.A0 = c.S1;
                                                                                                mem.WriteU32(c.SP + 0x0000_0010, c.V0);
                                                                                                c.RA = 0x8008_5B4C;
                                                                                                func_800483F8(c, m);
                                                                                                // func_8005E104 gets the signed halfword at +0x2C of
                                                                                                // the indexed 48-byte record, the segment record's
                                                                                                // word at +0x4C, and 0. The same call with the same
                                                                                                // arguments recurs at the end of the midpoint test.
                                                                                                c.T2 = 0x800E_0000;
                                                                                                c.V0 = mem.ReadU32(c.GP + 0x0000_0568);
                                                                                                c.T2 = c.T2 - 0xCFC;
                                                                                                c.V1 = mem.ReadU32(c.V0 + 0x0000_000C);
                                                                                                c.A1 = mem.ReadU32(c.S3 + 0x0000_004C);
                                                                                                c.V0 = c.V1 << 1;
                                                                                                c.V0 = c.V0 + c.V1;
                                                                                                c.V0 = c.V0 << 4;
                                                                                                c.V0 = c.V0 + c.T2;
                                                                                                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x0000_002C);
                                                                                                c.A2 = 0x0;
                                                                                                c.RA = 0x8008_5B7C;
                                                                                                func_8005E104(c, m);
                                                                                                // func_8003C8D4 gets the sample vector at SP+0x78,
                                                                                                // the node, the four bytes at SP+0x90, and the
                                                                                                // segment record's word at +0x50.
                                                                                                c.A0 = c.SP + 0x0000_0078;
                                                                                                c.A1 = c.S1;
                                                                                                c.A3 = mem.ReadU32(c.S3 + 0x0000_0050);
                                                                                                c.A2 = c.SP + 0x0000_0090;
                                                                                                c.RA = 0x8008_5B90;
                                                                                                func_8003C8D4(c, m);
                                                                                                // Flag bit 1 (0x2), together with a nonzero node
                                                                                                // word at +0x80, leads to func_8003C74C. It gets the
                                                                                                // node, the scaled first component, 0, the scaled
                                                                                                // third component, and 1 and 0 as fifth and sixth
                                                                                                // arguments.
                                                                                                c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
                                                                                                c.V0 = c.V0 & 0x2;
                                                                                                if (c.V0 != 0)
                                                                                                {
                                                                                                    c.V0 = mem.ReadU32(c.S1 + 0x0000_0080);
                                                                                                    if (c.V0 == 0)
                                                                                                    {
                                                                                                        c.A0 = c.S1;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        c.A0 = c.S1;
                                                                                                        c.V0 = 0x1;
                                                                                                        mem.WriteU32(c.SP + 0x0000_0010, c.V0);
                                                                                                        mem.WriteU32(c.SP + 0x0000_0014, 0);
                                                                                                        c.A1 = mem.ReadU32(c.SP + 0x0000_0068);
                                                                                                        c.A3 = mem.ReadU32(c.SP + 0x0000_0070);
                                                                                                        c.A2 = 0x0;
                                                                                                        c.RA = 0x8008_5BD0;
                                                                                                        func_8003C74C(c, m);
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            // Whether or not the byte test above ran the calls,
                                                                                            // a further check runs on the A0 argument kept at
                                                                                            // SP+0xE0. The word at +4 of the record at its
                                                                                            // +0x0C, masked with 0xFF0000 | 0xFFFF = 0x00FFFFFF,
                                                                                            // must equal 0xB.
                                                                                            c.T2 = mem.ReadU32(c.SP + 0x0000_00E0);
                                                                                            c.A0 = 0xFF_0000;
                                                                                            c.V0 = mem.ReadU32(c.T2 + 0x0000_000C);
                                                                                            c.A0 = c.A0 | 0xFFFF;
                                                                                            c.V1 = mem.ReadU32(c.V0 + 0x0000_0004);
                                                                                            c.V0 = 0xB;
                                                                                            c.V1 = c.V1 & c.A0;
                                                                                            if (c.V1 == c.V0)
                                                                                            {
                                                                                                // Both [shared+0x658] and the word at +0x3C of the
                                                                                                // record at A0's +0x90 must equal 1. S0 keeps that 1
                                                                                                // and is reused as the fifth argument below.
                                                                                                c.V0 = mem.ReadU32(c.GP + 0x0000_0568);
                                                                                                c.V1 = mem.ReadU32(c.V0 + 0x0000_0658);
                                                                                                c.V0 = 0x1;
                                                                                                if (c.V1 == c.V0)
                                                                                                {
                                                                                                    c.V0 = mem.ReadU32(c.T2 + 0x0000_0090);
                                                                                                    c.S0 = mem.ReadU32(c.V0 + 0x0000_003C);
                                                                                                    if (c.S0 == c.V1)
                                                                                                    {
                                                                                                        // func_8003CB50 runs on the node. Then flag bit 1, a
                                                                                                        // nonzero node word at +0x80, and a nonzero byte at
                                                                                                        // +0x86 of the node's +0x08 record lead to a second
                                                                                                        // func_8003C74C call with the same scaled components
                                                                                                        // as before.
                                                                                                        c.A0 = c.S1;
                                                                                                        c.RA = 0x8008_5C2C;
                                                                                                        func_8003CB50(c, m);
                                                                                                        c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
                                                                                                        c.V0 = c.V0 & 0x2;
                                                                                                        if (c.V0 != 0)
                                                                                                        {
                                                                                                            c.V0 = mem.ReadU32(c.S1 + 0x0000_0080);
                                                                                                            if (c.V0 != 0)
                                                                                                            {
                                                                                                                c.V0 = mem.ReadU32(c.S1 + 0x0000_0008);
                                                                                                                c.V0 = mem.ReadU8(c.V0 + 0x0000_0086);
                                                                                                                if (c.V0 == 0)
                                                                                                                {
                                                                                                                    c.A0 = c.S1;
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    c.A0 = c.S1;
                                                                                                                    mem.WriteU32(c.SP + 0x0000_0010, c.S0);
                                                                                                                    mem.WriteU32(c.SP + 0x0000_0014, 0);
                                                                                                                    c.A1 = mem.ReadU32(c.SP + 0x0000_0068);
                                                                                                                    c.A3 = mem.ReadU32(c.SP + 0x0000_0070);
                                                                                                                    c.A2 = 0x0;
                                                                                                                    c.RA = 0x8008_5C80;
                                                                                                                    func_8003C74C(c, m);
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            // Reached only after func_800385C0 returned 1. The
                                                                                            // node counts as handled, and none of its remaining
                                                                                            // samples, steps or elements are tested.
                                                                                            doneWithEntity = true;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Breaks out of the sample loop. The identical
                                                                // checks after the step loop and the element loop
                                                                // carry the exit out to the node walk.
                                                                if (doneWithEntity)
                                                                {
                                                                    break;
                                                                }
                                                                // Advances the sample by its per-sample delta, with
                                                                // halfword stores that wrap modulo 65536.
                                                                c.V1 = mem.ReadU16(c.SP + 0x0000_0038);
                                                                c.V0 = mem.ReadU16(c.SP + 0x0000_0040);
                                                                c.A0 = mem.ReadU16(c.SP + 0x0000_0042);
                                                                c.A1 = mem.ReadU16(c.SP + 0x0000_0044);
                                                                c.V1 = c.V1 + c.V0;
                                                                c.V0 = mem.ReadU16(c.SP + 0x0000_003A);
                                                                mem.WriteU16(c.SP + 0x0000_0038, (ushort)c.V1);
                                                                c.V1 = mem.ReadU16(c.SP + 0x0000_003C);
                                                                c.V0 = c.V0 + c.A0;
                                                                c.V1 = c.V1 + c.A1;
                                                                mem.WriteU16(c.SP + 0x0000_003A, (ushort)c.V0);
                                                                mem.WriteU16(c.SP + 0x0000_003C, (ushort)c.V1);
                                                                // The loop repeats while S0 <= [+0x37]. The unsigned
                                                                // compare count < S0 becomes true only once S0 has
                                                                // passed the count.
                                                                c.V0 = mem.ReadU8(c.S3 + 0x0000_0037);
                                                                c.S0 = c.S0 + 0x1;
                                                                c.V0 = (c.V0 < c.S0) ? 1u : 0u;
                                                            } while (c.V0 == 0);
                                                            if (doneWithEntity)
                                                            {
                                                                break;
                                                            }
                                                            // The outer step loop repeats while S4 is below the
                                                            // byte at SP+0xA8.
                                                            c.T2 = mem.ReadU8(c.SP + 0x0000_00A8);
                                                            c.S4 = c.S4 + 0x1;
                                                            c.V0 = (c.S4 < c.T2) ? 1u : 0u;
                                                        } while (c.V0 != 0);
                                                    }
                                                }
                                            }
                                            if (doneWithEntity)
                                            {
                                                break;
                                            }
                                            // Moves to the next element. S6 counts up to the
                                            // halfword count at +0x30 of the node's +0x7C record,
                                            // and the cursor moves 0x60 bytes. Worked example: a
                                            // count of 3 tests indices 0, 1 and 2, and stops when
                                            // S6 reaches 3.
                                            c.S6 = c.S6 + 0x1;
                                            c.V0 = mem.ReadU32(c.S1 + 0x0000_007C);
                                            c.T2 = mem.ReadU32(c.SP + 0x0000_00A0);
                                            c.V0 = mem.ReadU16(c.V0 + 0x0000_0030);
                                            c.T2 = c.T2 + 0x60;
                                            c.V0 = (c.S6 < c.V0) ? 1u : 0u;
                                            if (c.V0 == 0)
                                            {
                                                break;
                                            }
                                            mem.WriteU32(c.SP + 0x0000_00A0, c.T2);
                                        }
                                        // On a normal exit, the cursor at SP+0xA0 is left one
                                        // stride past the last element. The next node rebuilds it
                                        // from its own record before use.
                                        if (!doneWithEntity)
                                        {
                                            mem.WriteU32(c.SP + 0x0000_00A0, c.T2);
                                        }
                                    }
                                }
                                // A node that passed the earlier filters but was not acted on this
                                // pass releases the remembered slot: if +0x48 points at it, the
                                // slot is cleared. This also covers nodes that failed the range
                                // test, so the next contact with that node is acted on again.
                                if (!doneWithEntity)
                                {
                                    c.V0 = mem.ReadU32(c.S3 + 0x0000_0048);
                                    if (c.S1 == c.V0)
                                    {
                                        mem.WriteU32(c.S3 + 0x0000_0048, 0x0);
                                    }
                                }
                            }
                        }
                    }
                    // Steps to the next node through its +4 link. The head address is rebuilt
                    // because V0 was reused inside the loop.
                    c.S1 = mem.ReadU32(c.S1 + 0x0000_0004);
                    c.V0 = 0x800F_0000;
                    c.V0 = c.V0 - 0x177C;
                } while (c.S1 != c.V0);
            }
            // After the walk, if flag bit 0 is clear, the new endpoints become the previous ones
            // (+0x00 to +0x10, +0x08 to +0x18), so the next call sweeps from here.
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
            c.V0 = c.V0 & 0x1;
            if (c.V0 == 0)
            {
                c.T2 = mem.ReadU32(c.SP + 0x0000_0098);
                c.V0 = mem.ReadU32(c.T2 + 0x0000_0000);
                mem.WriteU32(c.FP + 0x0000_0000, c.V0);
                c.V0 = mem.ReadU16(c.T2 + 0x0000_0004);
                mem.WriteU16(c.FP + 0x0000_0004, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.S7 + 0x0000_0000);
                c.T2 = mem.ReadU32(c.SP + 0x0000_009C);
                mem.WriteU32(c.T2 + 0x0000_0000, c.V0);
                c.V0 = mem.ReadU16(c.S7 + 0x0000_0004);
                mem.WriteU16(c.T2 + 0x0000_0004, (ushort)c.V0);
            }
            else
            {
                // With bit 0 set, the previous endpoints were already seeded at the start. Here
                // the remembered node is cleared and bit 0 is removed (mask 65534 = 0xFFFE), so
                // the next call interpolates normally.
                c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
                mem.WriteU32(c.S3 + 0x0000_0048, 0x0);
                c.V0 = c.V0 & 65534;
                mem.WriteU16(c.S3 + 0x0000_0038, (ushort)c.V0);
            }
            // Flag bit 2 (0x4) gates a midpoint test. This method sets the bit only after the
            // test's final call chain runs, and nothing here clears it.
            c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
            c.V0 = c.V0 & 0x4;
            if (c.V0 == 0)
            {
                // Midpoint of the current endpoints. Each difference (second - first) is halved
                // toward zero by adding its sign bit before the arithmetic shift. Worked example:
                // -5 + 1 = -4, and >> 1 gives -2, where a plain shift would give -3.
                c.T2 = mem.ReadU32(c.SP + 0x0000_0098);
                c.V0 = mem.ReadU16(c.S7 + 0x0000_0000);
                c.V1 = mem.ReadU16(c.T2 + 0x0000_0000);
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.SP + 0x0000_0038, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.A1 = c.A1 + c.V0;
                c.V1 = mem.ReadU16(c.S7 + 0x0000_0002);
                c.A0 = mem.ReadU16(c.T2 + 0x0000_0002);
                c.A1 = (uint)((int)c.A1 >> 1);
                c.V1 = c.V1 - c.A0;
                mem.WriteU16(c.SP + 0x0000_003A, (ushort)c.V1);
                c.V1 = c.V1 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 >> 31;
                c.A0 = c.A0 + c.V1;
                c.V0 = mem.ReadU16(c.S7 + 0x0000_0004);
                c.A2 = mem.ReadU16(c.T2 + 0x0000_0004);
                c.A0 = (uint)((int)c.A0 >> 1);
                mem.WriteU16(c.SP + 0x0000_0038, (ushort)c.A1);
                mem.WriteU16(c.SP + 0x0000_003A, (ushort)c.A0);
                c.V0 = c.V0 - c.A2;
                mem.WriteU16(c.SP + 0x0000_003C, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 >> 31;
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 1);
                mem.WriteU16(c.SP + 0x0000_003C, (ushort)c.V1);
                // Adding the first endpoint back completes the midpoint at SP+0x38..0x3C. Worked
                // example: a first endpoint of 10 and a second of 25 give 15, halved to 7, for a
                // midpoint of 17.
                c.V0 = mem.ReadU16(c.T2 + 0x0000_0000);
                c.A1 = c.A1 + c.V0;
                mem.WriteU16(c.SP + 0x0000_0038, (ushort)c.A1);
                c.V0 = mem.ReadU16(c.T2 + 0x0000_0002);
                c.A0 = c.A0 + c.V0;
                mem.WriteU16(c.SP + 0x0000_003A, (ushort)c.A0);
                c.V0 = mem.ReadU16(c.T2 + 0x0000_0004);
                c.A0 = mem.ReadU32(c.GP + 0x0000_0568);
                c.V1 = c.V1 + c.V0;
                mem.WriteU16(c.SP + 0x0000_003C, (ushort)c.V1);
                // S1 now points at the shared record's +0x530 record. Its signed halfwords at
                // +0x14, +0x1A and +0x20 form the word vector at SP+0x68.
                c.S1 = mem.ReadU32(c.A0 + 0x0000_0530);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x0000_0014);
                mem.WriteU32(c.SP + 0x0000_0068, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x0000_001A);
                mem.WriteU32(c.SP + 0x0000_006C, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x0000_0020);
                mem.WriteU32(c.SP + 0x0000_0070, c.V0);
                // func_800A4B9C is applied to that vector in place only when the record's halfword
                // at +0x30 is not 0x1000.
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x0000_0030);
                c.V0 = 0x1000;
                if (c.V1 == c.V0)
                {
                    c.A0 = c.SP + 0x0000_0068;
                }
                else
                {
                    c.A0 = c.SP + 0x0000_0068;
                    c.A1 = c.A0;
                    c.RA = 0x8008_5E90;
                    func_800A4B9C(c, m);
                }
                // SP+0x78 is the midpoint minus the record's words at +0x24/+0x28/+0x2C. It is
                // also passed through func_800A4B9C in place, with A0 = A1 = S4.
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_0038);
                c.V1 = mem.ReadU32(c.S1 + 0x0000_0024);
                c.S4 = c.SP + 0x0000_0078;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 0x0000_0078, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003A);
                c.V1 = mem.ReadU32(c.S1 + 0x0000_0028);
                c.A0 = c.S4;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 0x0000_007C, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003C);
                c.V1 = mem.ReadU32(c.S1 + 0x0000_002C);
                c.A1 = c.S4;
                c.V0 = c.V0 - c.V1;
                mem.WriteU32(c.SP + 0x0000_0080, c.V0);
                c.RA = 0x8008_5ED0;
                func_800A4B9C(c, m);
                // Dot product of the two vectors: the low 32 bits of each product are summed, then
                // the sum is shifted right 12. Worked example: (4096, 0, 0) and (300, 0, 0) give
                // 1228800 >> 12 = 300.
                c.V1 = mem.ReadU32(c.SP + 0x0000_0068);
                c.V0 = mem.ReadU32(c.SP + 0x0000_0078);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)((ulong)product >> 32);
                c.V1 = mem.ReadU32(c.SP + 0x0000_006C);
                c.A1 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 0x0000_007C);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)((ulong)product >> 32);
                c.V1 = mem.ReadU32(c.SP + 0x0000_0070);
                c.A0 = c.LO;
                c.V0 = mem.ReadU32(c.SP + 0x0000_0080);
                product = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)((ulong)product >> 32);
                c.V0 = c.A1 + c.A0;
                c.V1 = c.LO;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)((int)c.V0 >> 12);
                // The result is clamped to -4096..4096 and offset by 0x1000 to index a table of
                // signed halfwords at 0x800E529C. Worked examples: 300 gives index 4396; 5000
                // clamps to 4096 and gives index 8192; -9000 gives index 0.
                c.V0 = 0x800E_0000;
                c.A0 = c.V0 + 0x529C;
                c.V0 = ((int)c.V1 < -4096) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                }
                else
                {
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                    c.V1 = 0xFFFF_F000;
                    c.V0 = ((int)c.V1 < 4097) ? 1u : 0u;
                }
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 + 0x1000;
                }
                else
                {
                    c.V0 = c.V1 + 0x1000;
                    c.V1 = 0x1000;
                    c.V0 = c.V1 + 0x1000;
                }
                // Doubling the index turns it into a byte offset, so the highest entry read is at
                // base + 16384.
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)(short)mem.ReadU16(c.V0);
                // The midpoint test goes on only when the looked-up value is below 512.
                c.V0 = ((int)c.V0 < 512) ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.A0 = c.SP + 0x0000_0038;
                }
                else
                {
                    // func_800344A0 is tried with the midpoint, the fixed buffer at 0x800EE328
                    // (kept in S2), 0xC000 and 0x400. If it does not return 1, it is retried from
                    // the first endpoint, using the record address at SP+0x98.
                    c.A0 = c.SP + 0x0000_0038;
                    c.V0 = 0x800F_0000;
                    c.S2 = c.V0 - 0x1CD8;
                    c.A1 = c.S2;
                    c.A2 = 0xC000;
                    c.A3 = 0x400;
                    c.RA = 0x8008_5F78;
                    func_800344A0(c, m);
                    // S0 = 1 is both the success value compared against and the fifth argument
                    // passed to func_8003C74C later.
                    c.S0 = 0x1;
                    if (c.V0 == c.S0)
                    {
                        c.A1 = c.S2;
                    }
                    else
                    {
                        c.A1 = c.S2;
                        c.A0 = mem.ReadU32(c.SP + 0x0000_0098);
                        c.A2 = 0xC000;
                        c.A3 = 0x400;
                        c.RA = 0x8008_5F94;
                        func_800344A0(c, m);
                    }
                    // A return of 1 from either attempt leads to func_800385C0 on the buffer's
                    // +0x18 word. The rest of the work runs only when that returns 0.
                    if (c.V0 == c.S0)
                    {
                        c.A0 = mem.ReadU32(c.S2 + 0x0000_0018);
                        c.RA = 0x8008_5FA8;
                        func_800385C0(c, m);
                        if (c.V0 == 0)
                        {
                            // A1 = -(first component of SP+0x68) * 11 / 8. The factor 11 is built
                            // as (v * 3 << 2) - v, and adding 7 before the arithmetic shift makes
                            // the divide round toward zero. Worked example: a component of 100
                            // gives -1100, then -1093 >> 3 = -137.
                            c.V1 = mem.ReadU32(c.SP + 0x0000_0068);
                            c.V1 = 0u - c.V1;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.A1 = c.V0 - c.V1;
                            if ((int)c.A1 < 0)
                            {
                                c.A1 = c.A1 + 0x7;
                            }
                            // The third component gets the same -11/8 scaling, and the result ends
                            // in A3.
                            c.V1 = mem.ReadU32(c.SP + 0x0000_0070);
                            c.V1 = 0u - c.V1;
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 - c.V1;
                            if ((int)c.V0 >= 0)
                            {
                                c.A1 = (uint)((int)c.A1 >> 3);
                            }
                            else
                            {
                                c.A1 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 + 0x7;
                            }
                            // func_8003C74C gets the +0x530 record, the scaled first component, 0,
                            // the scaled third component, and 1 and 0 as fifth and sixth
                            // arguments.
                            c.A0 = c.S1;
                            c.A2 = 0x0;
                            c.A3 = (uint)((int)c.V0 >> 3);
                            mem.WriteU32(c.SP + 0x0000_0010, c.S0);
                            mem.WriteU32(c.SP + 0x0000_0014, 0);
                            c.RA = 0x8008_6018;
                            func_8003C74C(c, m);
                            // func_8006A77C is called with 7 before the midpoint is written out
                            // for the next call.
                            c.A0 = 0x7;
                            c.RA = 0x8008_6020;
                            func_8006A77C(c, m);
                            // func_8003C9B8 gets the midpoint as words at SP+0x78, the buffer at
                            // 0x800EE328, the halfword at shared+0x0C, and -1.
                            c.A0 = c.S4;
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 0x0000_0038);
                            c.V1 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003A);
                            c.A2 = (uint)(short)mem.ReadU16(c.SP + 0x0000_003C);
                            c.A3 = mem.ReadU32(c.GP + 0x0000_0568);
                            c.A1 = c.S2;
                            mem.WriteU32(c.SP + 0x0000_0078, c.V0);
                            mem.WriteU32(c.SP + 0x0000_007C, c.V1);
                            mem.WriteU32(c.SP + 0x0000_0080, c.A2);
                            c.A2 = mem.ReadU16(c.A3 + 0x0000_000C);
                            c.A3 = 0xFFFF_FFFF;
                            c.RA = 0x8008_6050;
                            func_8003C9B8(c, m);
                            // This repeats the func_8005E104 call from the hit handling: the
                            // signed halfword at +0x2C of the indexed 48-byte record, the segment
                            // record's +0x4C word, and 0.
                            c.V1 = 0x800E_0000;
                            c.V0 = mem.ReadU32(c.GP + 0x0000_0568);
                            c.V1 = c.V1 - 0xCFC;
                            c.A0 = mem.ReadU32(c.V0 + 0x0000_000C);
                            c.A1 = mem.ReadU32(c.S3 + 0x0000_004C);
                            c.V0 = c.A0 << 1;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 4;
                            c.V0 = c.V0 + c.V1;
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 0x0000_002C);
                            c.A2 = 0x0;
                            c.RA = 0x8008_6080;
                            func_8005E104(c, m);
                            // Setting bit 2 stops this midpoint block from running on later calls
                            // unless something else clears the bit.
                            c.V0 = mem.ReadU16(c.S3 + 0x0000_0038);
                            c.V0 = c.V0 | 4;
                            mem.WriteU16(c.S3 + 0x0000_0038, (ushort)c.V0);
                        }
                    }
                }
            }
            // Reloads RA, FP and S0–S7 from their frame slots and releases the 0xE0-byte frame, so
            // the caller sees those registers and SP as they were on entry.
            c.RA = mem.ReadU32(c.SP + 0x0000_00DC);
            c.FP = mem.ReadU32(c.SP + 0x0000_00D8);
            c.S7 = mem.ReadU32(c.SP + 0x0000_00D4);
            c.S6 = mem.ReadU32(c.SP + 0x0000_00D0);
            c.S5 = mem.ReadU32(c.SP + 0x0000_00CC);
            c.S4 = mem.ReadU32(c.SP + 0x0000_00C8);
            c.S3 = mem.ReadU32(c.SP + 0x0000_00C4);
            c.S2 = mem.ReadU32(c.SP + 0x0000_00C0);
            c.S1 = mem.ReadU32(c.SP + 0x0000_00BC);
            c.S0 = mem.ReadU32(c.SP + 0x0000_00B8);
            c.SP = c.SP + 0x0000_00E0;
        }
    }
}
