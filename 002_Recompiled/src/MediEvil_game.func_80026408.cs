/*
 * Builds a mesh block from a descriptor passed in A0. It gets a block from func_800A403C, fills a
 * 56-byte header, then writes (R+1)*C vertices of 8 bytes and R*C faces of 116 bytes, where R and
 * C are the 16-bit counts at descriptor offsets 8 and 10. Vertex positions come from a 4096-entry
 * table of paired signed 16-bit factors, indexed by a row angle and a column angle and scaled by
 * the descriptor's u16 at +6 with 12-bit fixed-point shifts. Each face holds four vertex indices
 * and two sub-records, filled either by func_800A4CBC or from a record looked up through the
 * descriptor's tables. With descriptor flag 0x10000, vertex rows 1..R and every face are
 * duplicated with the height negated and the corners reordered. The block is then pushed onto the
 * head of a linked list, an optional callback from descriptor+44 runs, and the block address is
 * returned in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // 0x80026408 (MediEvil_game)
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80026408(CpuContext c, IMemory m)
    {
        // The frame is 104 bytes: saved callee registers and RA sit at offsets 64..100, and slots
        // 16..56 hold the two angle steps, the face count and values spilled around calls.
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 104u;
        // S6 holds the descriptor pointer for the whole function, so its caller value is saved
        // before A0 is copied into it.
        mem.WriteU32(c.SP + 88u, c.S6);
        c.S6 = c.A0;
        mem.WriteU32(c.SP + 100u, c.RA);
        mem.WriteU32(c.SP + 96u, c.FP);
        mem.WriteU32(c.SP + 92u, c.S7);
        mem.WriteU32(c.SP + 84u, c.S5);
        mem.WriteU32(c.SP + 80u, c.S4);
        mem.WriteU32(c.SP + 76u, c.S3);
        mem.WriteU32(c.SP + 72u, c.S2);
        mem.WriteU32(c.SP + 68u, c.S1);
        mem.WriteU32(c.SP + 64u, c.S0);
        // R is the u16 at descriptor+8 and C the u16 at +10. S7 = (R+1)*C vertices because R+1
        // rows of C vertices are written, and T6 = R*C faces, kept in slot 20. Example: R=4, C=8
        // gives 40 vertices and 32 faces.
        c.A0 = mem.ReadU16(c.S6 + 8u);
        c.V1 = mem.ReadU16(c.S6 + 10u);
        c.V0 = c.A0 + 1u;
        // Products are formed as signed 64-bit values split into LO and HI, and only LO is kept,
        // so a product past 32 bits wraps.
        long multRes = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)(multRes);
        c.HI = (uint)(multRes >> 32);
        c.S7 = c.LO;
        long multRes4 = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)(multRes4);
        c.HI = (uint)(multRes4 >> 32);
        c.T6 = c.LO;
        mem.WriteU32(c.SP + 20u, c.T6);
        // Flag bit 0x10000 reserves room for the mirrored copy built at the end: the vertex count
        // grows by R*C and the face count doubles. With R=4, C=8 that is 72 vertices and 64 faces.
        c.V0 = mem.ReadU32(c.S6 + 0u);
        c.V1 = 65536u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u)
        {
            c.S5 = 0u;
        }
        else
        {
            c.S5 = 0u;
            c.S7 = c.S7 + c.T6;
            c.T6 = c.T6 << 1;
            mem.WriteU32(c.SP + 20u, c.T6);
        }
        c.A1 = 0u;
        // S1 = vertices*8. The shift/subtract/shift/add/shift sequence gives S0 = ((8n-n)*4+n)*4 =
        // faces*116, so 64 faces need 7424 bytes.
        c.S1 = c.S7 << 3;
        c.T6 = mem.ReadU32(c.SP + 20u);
        c.V0 = mem.ReadU16(c.S6 + 14u);
        c.S0 = c.T6 << 3;
        c.S0 = c.S0 - c.T6;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + c.T6;
        c.S0 = c.S0 << 2;
        // The size passed in A0 is the 56-byte header plus the vertex bytes, the face bytes and
        // the descriptor's u16 at +14. The V0 result becomes A3, the block base used to the end.
        c.A0 = c.S0 + 56u;
        c.A0 = c.S1 + c.A0;
        c.A0 = c.A0 + c.V0;
        // RA is loaded with a return address before each call in this function, and is restored
        // from the frame at the end.
        c.RA = 2147640500u;
        func_800A403C(c, m);
        c.A3 = c.V0;
        c.V1 = mem.ReadU32(c.S6 + 0u);
        c.V0 = 256u;
        // Header +8=256, +10=2 and +12=0. Header +4 takes the descriptor's flag word with bit
        // 0x40000 added, and is later OR-ed with 4 or 2 by the face pass. Header +16 and +20 copy
        // the descriptor words at +48 and +52.
        mem.WriteU16(c.A3 + 8u, (ushort)c.V0);
        c.V0 = 2u;
        mem.WriteU16(c.A3 + 10u, (ushort)c.V0);
        c.V0 = 262144u;
        mem.WriteU32(c.A3 + 12u, 0u);
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.A3 + 4u, c.V1);
        c.V0 = mem.ReadU32(c.S6 + 48u);
        mem.WriteU32(c.A3 + 16u, c.V0);
        c.V1 = mem.ReadU32(c.S6 + 52u);
        // The vertex array starts right after the 56-byte header (pointer at +24), the face array
        // right after the vertices (+28), and the extra region after the faces (+36). Header +32
        // points back at the descriptor.
        c.V0 = c.A3 + 56u;
        mem.WriteU32(c.A3 + 24u, c.V0);
        c.V0 = c.V0 + c.S1;
        mem.WriteU32(c.A3 + 28u, c.V0);
        c.V0 = c.V0 + c.S0;
        mem.WriteU32(c.A3 + 36u, c.V0);
        mem.WriteU32(c.A3 + 32u, c.S6);
        // Header +40 takes a 16-bit read of the face count in slot 20 and +42 the vertex count, so
        // both are kept only to 16 bits. Header +48 and +52 get the addresses descriptor+30 and
        // descriptor+34.
        c.T6 = mem.ReadU16(c.SP + 20u);
        mem.WriteU16(c.A3 + 42u, (ushort)c.S7);
        mem.WriteU16(c.A3 + 40u, (ushort)c.T6);
        mem.WriteU32(c.A3 + 20u, c.V1);
        c.V1 = mem.ReadU16(c.S6 + 12u);
        c.V0 = c.S6 + 30u;
        mem.WriteU32(c.A3 + 48u, c.V0);
        c.V0 = c.S6 + 34u;
        mem.WriteU32(c.A3 + 52u, c.V0);
        mem.WriteU16(c.A3 + 44u, (ushort)c.V1);
        // The span is bits 6..21 of the descriptor word at +16 (shift left 10, then logical right
        // 16). It is divided signed by R to give the row step, stored in slot 24. Example: span
        // 512 with R=4 steps 128 per row.
        c.V0 = mem.ReadU32(c.S6 + 16u);
        c.V1 = mem.ReadU16(c.S6 + 8u);
        c.V0 = c.V0 << 10;
        c.A1 = c.V0 >> 16;
        // When the divisor is 0 no divide runs and LO is left as it was. The 0x80000000 by -1 case
        // is given the fixed result 0x80000000.
        if ((c.V1) != 0u)
        {
            if (c.A1 == 0x80000000u && c.V1 == 0xffffffffu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.A1 / (int)c.V1);
                c.HI = (uint)((int)c.A1 % (int)c.V1);
            }
        }
        c.T6 = c.LO;
        // Flag bit 0x20000 sets the first row angle to 1024 minus the span, otherwise it is 0.
        // With span 512 and R=4 the rows run 512..1024 with the flag, and 0..512 without it.
        c.V0 = mem.ReadU32(c.S6 + 0u);
        c.A0 = 131072u;
        c.V0 = c.V0 & c.A0;
        if (c.V0 == 0u)
        {
            mem.WriteU32(c.SP + 24u, c.T6);
            c.A1 = 0u;
        }
        else
        {
            mem.WriteU32(c.SP + 24u, c.T6);
            c.V0 = 1024u;
            c.A1 = c.V0 - c.A1;
        }
        // The column step is 4096/C, stored in slot 16, so the C columns go once around the
        // 4096-entry table. C=8 steps by 512.
        c.V1 = mem.ReadU16(c.S6 + 10u);
        c.A0 = 4096u;
        if ((c.V1) != 0u)
        {
            if (c.A0 == 0x80000000u && c.V1 == 0xffffffffu)
            {
                c.LO = 0x80000000u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.A0 / (int)c.V1);
                c.HI = (uint)((int)c.A0 % (int)c.V1);
            }
        }
        c.T6 = c.LO;
        // FP is the row index. The signed test against a zero-extended u16 can never find R
        // negative, so the vertex pass always runs at least row 0.
        c.FP = 0u;
        c.V0 = mem.ReadU16(c.S6 + 8u);
        c.S1 = mem.ReadU32(c.A3 + 24u);
        c.V0 = ((int)c.V0 < (int)c.FP) ? 1u : 0u;
        if (c.V0 != 0u)
        {
            mem.WriteU32(c.SP + 16u, c.T6);
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.T6);
            // S7 now holds the table base. Each entry is 4 bytes of two signed halves, addressed
            // as base + (angle & 4095)*4, so angles wrap every 4096.
            c.V0 = 2148401152u;
            c.S7 = c.V0 + 4576u;
            c.S3 = c.A1;
            // Rows 0..R inclusive: the loop exits only once FP exceeds R, and S3, the row angle,
            // advances by the row step each time.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.S6 + 10u);
                // With C=0 the row writes no vertices.
                if ((c.V0) == 0u)
                {
                    c.S4 = 0u;
                }
                else
                {
                    c.S4 = 0u;
                    // A1 addresses the table entry for the row angle, and A2 keeps that angle for
                    // the vertical term. S2 is the column angle starting at 0, S1 the current
                    // vertex and S0 = S1+6.
                    c.A2 = c.S3;
                    c.V0 = c.S3 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.A1 = c.V0 + c.S7;
                    c.S2 = c.S4;
                    c.S0 = c.S1 + 6u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The row radius is A0 = (second half of the row entry * the u16 at
                        // descriptor+6) >> 12. Example: an entry of 2048 and a scale of 1000 give
                        // 500.
                        c.V1 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                        c.V0 = mem.ReadU16(c.S6 + 6u);
                        long multRes1 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(multRes1);
                        c.HI = (uint)(multRes1 >> 32);
                        c.V1 = c.S2 & 4095u;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.S7;
                        c.T6 = c.LO;
                        // Vertex +0 = (A0 * first half of the column entry) >> 12 and vertex +4
                        // (written through S0-2) = (A0 * second half) >> 12. With A0=500 and
                        // halves 4096 and 0 these are 500 and 0.
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0u);
                        c.A0 = (uint)((int)c.T6 >> 12);
                        long multRes2 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)(multRes2);
                        c.HI = (uint)(multRes2 >> 32);
                        c.T6 = c.LO;
                        c.V0 = (uint)((int)c.T6 >> 12);
                        mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                        long multRes3 = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)(multRes3);
                        c.HI = (uint)(multRes3 >> 32);
                        c.T6 = c.LO;
                        c.V0 = (uint)((int)c.T6 >> 12);
                        mem.WriteU16(c.S0 - 2u, (ushort)c.V0);
                        // A nonzero word at descriptor+20 allows an offset to the row angle used
                        // for height. It applies on row 0 with flag 0x2000, on row R with flag
                        // 0x1000, or on any row with flag 0x800.
                        c.V0 = mem.ReadU32(c.S6 + 20u);
                        bool applyOffset = false;
                        if (c.V0 != 0u)
                        {
                            if (c.FP == 0u)
                            {
                                c.V0 = mem.ReadU32(c.S6 + 0u);
                                c.V0 = c.V0 & 8192u;
                                applyOffset = c.V0 != 0u;
                            }
                            if (!applyOffset)
                            {
                                c.V0 = mem.ReadU16(c.S6 + 8u);
                                if (c.FP == c.V0)
                                {
                                    c.V0 = mem.ReadU32(c.S6 + 0u);
                                    c.V0 = c.V0 & 4096u;
                                    applyOffset = c.V0 != 0u;
                                }
                            }
                            if (!applyOffset)
                            {
                                c.V0 = mem.ReadU32(c.S6 + 0u);
                                c.V0 = c.V0 & 2048u;
                                applyOffset = c.V0 != 0u;
                            }
                        }
                        if (applyOffset)
                        {
                            // A1, A2 and A3 are spilled to slots 36..44 around func_800A43B8 and
                            // reloaded afterwards, so their values survive the call.
                            mem.WriteU32(c.SP + 36u, c.A1);
                            mem.WriteU32(c.SP + 40u, c.A2);
                            mem.WriteU32(c.SP + 44u, c.A3);
                            c.RA = 2147640972u;
                            func_800A43B8(c, m);
                            // The call's V0 is reduced unsigned modulo the descriptor word at +20
                            // and centred by subtracting half that word. With 64 the offset falls
                            // in -32..31; with no offset it is 0.
                            c.V1 = mem.ReadU32(c.S6 + 20u);
                            if ((c.V1) != 0u)
                            {
                                c.LO = c.V0 / c.V1;
                                c.HI = c.V0 % c.V1;
                            }
                            c.A0 = c.HI;
                            c.A1 = mem.ReadU32(c.SP + 36u);
                            c.A2 = mem.ReadU32(c.SP + 40u);
                            c.A3 = mem.ReadU32(c.SP + 44u);
                            c.V1 = c.V1 >> 1;
                            c.A0 = c.A0 - c.V1;
                        }
                        else
                        {
                            c.A0 = 0u;
                        }
                        // Vertex +2 = -((first half of the entry at row angle plus offset) * scale
                        // >> 12). If the low 16 bits of that result read as signed are above zero,
                        // +2 is overwritten with 0, so it is never positive.
                        c.V0 = c.A2 + c.A0;
                        c.V0 = c.V0 & 4095u;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S7;
                        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0u);
                        c.V0 = mem.ReadU16(c.S6 + 6u);
                        long multRes6 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(multRes6);
                        c.HI = (uint)(multRes6 >> 32);
                        c.T6 = c.LO;
                        c.V0 = (uint)((int)c.T6 >> 12);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.S0 - 4u, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 > 0)
                        {
                            mem.WriteU16(c.S0 - 4u, (ushort)0u);
                        }
                        // Vertex +6 is 256, but 0 on row 0 when flag 0x8000 is set or on row R
                        // when flag 0x4000 is set.
                        bool clearEdge = false;
                        if (c.FP == 0u)
                        {
                            c.V0 = mem.ReadU32(c.S6 + 0u);
                            c.V0 = c.V0 & 32768u;
                            clearEdge = c.V0 != 0u;
                        }
                        if (!clearEdge)
                        {
                            c.V0 = mem.ReadU16(c.S6 + 8u);
                            if (c.FP == c.V0)
                            {
                                c.V0 = mem.ReadU32(c.S6 + 0u);
                                c.V0 = c.V0 & 16384u;
                                clearEdge = c.V0 != 0u;
                            }
                        }
                        c.V0 = 256u;
                        if (clearEdge)
                        {
                            mem.WriteU16(c.S0 + 0u, (ushort)0u);
                        }
                        else
                        {
                            mem.WriteU16(c.S0 + 0u, (ushort)c.V0);
                        }
                        // Step to the next 8-byte vertex and the next column angle. The column
                        // step is reloaded from slot 16 because T6 is reused inside the loop, and
                        // the loop ends after C vertices.
                        c.S0 = c.S0 + 8u;
                        c.S1 = c.S1 + 8u;
                        c.S4 = c.S4 + 1u;
                        c.T6 = mem.ReadU32(c.SP + 16u);
                        c.V0 = mem.ReadU16(c.S6 + 10u);
                        c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S2 = c.S2 + c.T6;
                    }
                    c.S2 = c.S2 + c.T6;
                }
                // Next row; the row angle advances by the step kept in slot 24.
                c.FP = c.FP + 1u;
                c.T6 = mem.ReadU32(c.SP + 24u);
                c.V0 = mem.ReadU16(c.S6 + 8u);
                c.V0 = ((int)c.V0 < (int)c.FP) ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    break;
                }
                c.S3 = c.S3 + c.T6;
            }
            c.S3 = c.S3 + c.T6;
        }
        // The face pass walks S3 over 116-byte faces for rows 0..R-1 and columns 0..C-1, and runs
        // only when R is nonzero. T3, T4 (4) and T5 (12) stay fixed through it.
        c.V0 = mem.ReadU16(c.S6 + 8u);
        c.S3 = mem.ReadU32(c.A3 + 28u);
        if ((c.V0) == 0u)
        {
            c.FP = 0u;
        }
        else
        {
            c.FP = 0u;
            c.T3 = 3774873600u;
            c.T3 = c.T3 | 512u;
            c.T4 = 4u;
            c.T5 = 12u;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.S6 + 10u);
                if ((c.V0) == 0u)
                {
                    c.S4 = 0u;
                }
                else
                {
                    c.S4 = 0u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        bool useTexture = false;
                        // A nonzero word at descriptor+40 addresses a word list. For rows below
                        // the count at descriptor+24, its entry at column mod (u16 at +28) indexes
                        // the word table at GP+1984, and the word found there becomes S5. An S5 of
                        // 5 or more is read as a record address on the textured path; smaller
                        // values take the plain path.
                        c.A0 = mem.ReadU32(c.S6 + 40u);
                        if ((c.A0) != 0u)
                        {
                            c.S7 = c.S3 + 4u;
                            c.V0 = mem.ReadU32(c.S6 + 24u);
                            c.V0 = (c.FP < c.V0) ? 1u : 0u;
                            if (c.V0 == 0u)
                            {
                                c.S2 = c.S3 + 12u;
                            }
                            else
                            {
                                c.S2 = c.S3 + 12u;
                                c.V0 = mem.ReadU16(c.S6 + 28u);
                                if ((c.V0) != 0u)
                                {
                                    if (c.S4 == 0x80000000u && c.V0 == 0xffffffffu)
                                    {
                                        c.LO = 0x80000000u;
                                        c.HI = 0u;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.S4 / (int)c.V0);
                                        c.HI = (uint)((int)c.S4 % (int)c.V0);
                                    }
                                }
                                c.V1 = c.HI;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + c.A0;
                                c.V0 = mem.ReadU32(c.V1 + 0u);
                                c.V1 = mem.ReadU32(c.GP + 1984u);
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.S5 = mem.ReadU32(c.V0 + 0u);
                                c.V0 = (c.S5 < 5u) ? 1u : 0u;
                                c.S1 = 0u;
                                useTexture = c.V0 == 0u;
                            }
                        }
                        else
                        {
                            // Without the list, S5 is the u16 at descriptor+4.
                            c.S7 = c.S3 + 4u;
                            c.S5 = mem.ReadU16(c.S6 + 4u);
                            c.S2 = c.S3 + 12u;
                        }
                        // Plain path: face +0 = S5 and header +4 gains bit 4. V1 = ((S5<<5) &
                        // 2559) | T3 is prepared as the alternative word for each sub-record's +4.
                        if (!useTexture)
                        {
                            c.S1 = 0u;
                            c.V0 = c.S5 << 5;
                            c.V0 = c.V0 & 2559u;
                            c.V1 = c.V0 | c.T3;
                            c.V0 = mem.ReadU32(c.A3 + 4u);
                            c.S0 = c.S3 + 27u;
                            c.V0 = c.V0 | 4u;
                            mem.WriteU32(c.A3 + 4u, c.V0);
                            mem.WriteU32(c.S3 + 0u, c.S5);
                            // Two 44-byte sub-records from face +12 get byte +3=1, +11=8, +15=56
                            // and word +4 = T3. Then func_800A4CBC is called with the sub-record
                            // address and that address plus 8.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A0 = c.S2;
                                c.A1 = c.S2 + 8u;
                                c.V0 = 1u;
                                mem.WriteU8(c.S0 - 12u, (byte)c.V0);
                                c.V0 = 8u;
                                mem.WriteU8(c.S0 - 4u, (byte)c.V0);
                                c.V0 = 56u;
                                mem.WriteU32(c.S0 - 11u, c.T3);
                                mem.WriteU8(c.S0 + 0u, (byte)c.V0);
                                // V1, A3, T3, T4 and T5 are spilled to slots 32..56 and reloaded
                                // after the call, so they survive it.
                                mem.WriteU32(c.SP + 32u, c.V1);
                                mem.WriteU32(c.SP + 44u, c.A3);
                                mem.WriteU32(c.SP + 48u, c.T3);
                                mem.WriteU32(c.SP + 52u, c.T4);
                                mem.WriteU32(c.SP + 56u, c.T5);
                                c.RA = 2147641480u;
                                func_800A4CBC(c, m);
                                c.V0 = mem.ReadU16(c.S6 + 4u);
                                c.T4 = mem.ReadU32(c.SP + 52u);
                                c.V1 = mem.ReadU32(c.SP + 32u);
                                c.A3 = mem.ReadU32(c.SP + 44u);
                                c.T3 = mem.ReadU32(c.SP + 48u);
                                c.T5 = mem.ReadU32(c.SP + 56u);
                                // When the descriptor's u16 at +4 is not 4, word +4 becomes V1 and
                                // bit 1 of byte +15 is set; when it equals 4 that bit is cleared.
                                if (c.V0 != c.T4)
                                {
                                    c.V0 = mem.ReadU8(c.S0 + 0u);
                                    mem.WriteU32(c.S0 - 11u, c.V1);
                                    c.V0 = c.V0 | 2u;
                                }
                                else
                                {
                                    c.V0 = mem.ReadU8(c.S0 + 0u);
                                    c.V0 = c.V0 & 253u;
                                }
                                mem.WriteU8(c.S0 + 0u, (byte)c.V0);
                                c.S0 = c.S0 + 44u;
                                c.S1 = c.S1 + 1u;
                                // This path writes exactly two sub-records per face.
                                c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.S2 = c.S2 + 44u;
                            }
                            c.S2 = c.S2 + 44u;
                        }
                        else
                        {
                            // Textured path: header +4 gains bit 2 and face +0 becomes 6, the
                            // value the mirror pass checks. Record bytes +5 and +13 bound a range
                            // split evenly over the count at descriptor+24, which is nonzero here
                            // because FP is below it. Row FP gets A0 = byte13 - (FP+1)*step up to
                            // A2 = A0 + step. Example: bytes 0 and 64 with count 4 give step 16,
                            // so row 0 uses 48..64 and row 1 uses 32..48.
                            c.V0 = mem.ReadU32(c.A3 + 4u);
                            c.V0 = c.V0 | 2u;
                            mem.WriteU32(c.A3 + 4u, c.V0);
                            c.V0 = 6u;
                            mem.WriteU32(c.S3 + 0u, c.V0);
                            c.A0 = mem.ReadU8(c.S5 + 13u);
                            c.V1 = mem.ReadU8(c.S5 + 5u);
                            c.V0 = mem.ReadU32(c.S6 + 24u);
                            c.V1 = c.A0 - c.V1;
                            if ((c.V0) != 0u)
                            {
                                c.LO = c.V1 / c.V0;
                                c.HI = c.V1 % c.V0;
                            }
                            c.V1 = c.LO;
                            c.V0 = c.FP + 1u;
                            long multRes5 = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)(multRes5);
                            c.HI = (uint)(multRes5 >> 32);
                            c.T2 = 60u;
                            c.T1 = 62u;
                            c.T0 = 60u;
                            c.A1 = c.S3 + 61u;
                            c.T7 = c.LO;
                            c.A0 = c.A0 - c.T7;
                            c.A2 = c.A0 + c.V1;
                            // Two 52-byte sub-records from face +12, with A1 starting at
                            // sub-record +49, get byte +3 = 12. Byte +7 becomes 62 and halfword
                            // +26 = (record u16 +10 & 415) | (descriptor u16 +4 << 5) when that
                            // descriptor u16 is not 4. Otherwise byte +7 is 60 and +26 copies
                            // record u16 +10 unchanged.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                mem.WriteU8(c.A1 - 46u, (byte)c.T5);
                                mem.WriteU8(c.A1 - 42u, (byte)c.T2);
                                c.V0 = mem.ReadU16(c.S6 + 4u);
                                if (c.V0 != c.T4)
                                {
                                    mem.WriteU8(c.A1 - 42u, (byte)c.T1);
                                    c.V1 = mem.ReadU16(c.S5 + 10u);
                                    c.V0 = mem.ReadU16(c.S6 + 4u);
                                    c.V1 = c.V1 & 415u;
                                    c.V0 = c.V0 << 5;
                                    c.V1 = c.V1 | c.V0;
                                    mem.WriteU16(c.A1 - 23u, (ushort)c.V1);
                                }
                                else
                                {
                                    mem.WriteU8(c.A1 - 42u, (byte)c.T0);
                                    c.V0 = mem.ReadU16(c.S5 + 10u);
                                    mem.WriteU16(c.A1 - 23u, (ushort)c.V0);
                                }
                                // Halfword +14 takes record u16 +6. Four byte pairs follow:
                                // (+12,+13) get record byte 4 and A0, (+24,+25) record byte 8 and
                                // A0, (+36,+37) record byte 12 and A2, and (+48,+49) record byte
                                // 14 and A2.
                                c.V0 = mem.ReadU16(c.S5 + 6u);
                                mem.WriteU16(c.A1 - 35u, (ushort)c.V0);
                                c.V0 = mem.ReadU8(c.S5 + 4u);
                                mem.WriteU8(c.A1 - 36u, (byte)c.A0);
                                mem.WriteU8(c.A1 - 37u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.S5 + 8u);
                                mem.WriteU8(c.A1 - 24u, (byte)c.A0);
                                mem.WriteU8(c.A1 - 25u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.S5 + 12u);
                                mem.WriteU8(c.A1 - 12u, (byte)c.A2);
                                mem.WriteU8(c.A1 - 13u, (byte)c.V0);
                                c.V0 = mem.ReadU8(c.S5 + 14u);
                                c.S1 = c.S1 + 1u;
                                mem.WriteU8(c.A1 + 0u, (byte)c.A2);
                                mem.WriteU8(c.A1 - 1u, (byte)c.V0);
                                c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                c.A1 = c.A1 + 52u;
                            }
                            c.A1 = c.A1 + 52u;
                        }
                        // Vertex indices start at face +4 (S7). Face +8 = FP*C+col and +10 =
                        // FP*C+(col+1) mod C come from this row; +4 and +6 are the same columns
                        // from row FP+1. The modulo wraps the last column to 0: C=8, FP=1, col=7
                        // gives +8=15, +10=8, +4=23, +6=16.
                        c.A0 = mem.ReadU16(c.S6 + 10u);
                        long multRes7 = (long)(int)c.FP * (long)(int)c.A0;
                        c.LO = (uint)(multRes7);
                        c.HI = (uint)(multRes7 >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.A0 + c.S4;
                        mem.WriteU16(c.S7 + 4u, (ushort)c.V0);
                        c.V1 = mem.ReadU16(c.S6 + 10u);
                        c.A1 = c.S4 + 1u;
                        if ((c.V1) != 0u)
                        {
                            if (c.A1 == 0x80000000u && c.V1 == 0xffffffffu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.A1 / (int)c.V1);
                                c.HI = (uint)((int)c.A1 % (int)c.V1);
                            }
                        }
                        c.V0 = c.HI;
                        c.V0 = c.A0 + c.V0;
                        mem.WriteU16(c.S7 + 6u, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.S6 + 10u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = c.A0 + c.S4;
                        mem.WriteU16(c.S7 + 0u, (ushort)c.V0);
                        c.V0 = mem.ReadU16(c.S6 + 10u);
                        if ((c.V0) != 0u)
                        {
                            if (c.A1 == 0x80000000u && c.V0 == 0xffffffffu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.A1 / (int)c.V0);
                                c.HI = (uint)((int)c.A1 % (int)c.V0);
                            }
                        }
                        c.V1 = c.HI;
                        c.A0 = c.A0 + c.V1;
                        mem.WriteU16(c.S7 + 2u, (ushort)c.A0);
                        c.V0 = mem.ReadU16(c.S6 + 10u);
                        // S4 takes col+1 from A1, so the column loop ends after C faces, and S3
                        // moves to the next 116-byte face.
                        c.S4 = c.A1;
                        c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        c.S3 = c.S3 + 116u;
                    }
                    c.S3 = c.S3 + 116u;
                }
                // Next face row; the do-while stops once FP reaches R.
                c.V0 = mem.ReadU16(c.S6 + 8u);
                c.FP = c.FP + 1u;
                c.V0 = ((int)c.FP < (int)c.V0) ? 1u : 0u;
            }
            while (c.V0 != 0u);
        }
        // The mirror pass runs only with flag 0x10000. S7 = slot 20 halved, back to R*C. Vertices
        // from index C onward (rows 1..R) are copied to just past the original (R+1)*C vertices,
        // with +2 negated and +0, +4, +6 kept. With R=4, C=8, vertex 8 goes to index 40.
        c.V0 = mem.ReadU32(c.S6 + 0u);
        c.V1 = 65536u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u)
        {
            c.V0 = 2148466688u;
        }
        else
        {
            c.V0 = 2148466688u;
            c.T6 = mem.ReadU32(c.SP + 20u);
            c.S7 = (uint)((int)c.T6 >> 1);
            c.S4 = c.S7;
            c.V0 = mem.ReadU16(c.S6 + 10u);
            c.V1 = mem.ReadU32(c.A3 + 24u);
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S7 << 3;
            // When R*C is 0 or less nothing is copied, though S1 is still set.
            if ((int)c.S4 <= 0)
            {
                c.S1 = c.V1 + c.V0;
            }
            else
            {
                c.S1 = c.V1 + c.V0;
                c.A1 = c.S1 + 6u;
                c.A0 = c.V1 + 6u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.V1 + 0u);
                    c.V1 = c.V1 + 8u;
                    mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A0 - 4u);
                    c.S4 = c.S4 - 1u;
                    c.V0 = 0u - c.V0;
                    mem.WriteU16(c.A1 - 4u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A0 - 2u);
                    c.S1 = c.S1 + 8u;
                    mem.WriteU16(c.A1 - 2u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.A0 + 0u);
                    c.A0 = c.A0 + 8u;
                    mem.WriteU16(c.A1 + 0u, (ushort)c.V0);
                    if ((int)c.S4 <= 0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 8u;
                }
                c.A1 = c.A1 + 8u;
            }
            // Slot 20 now holds R*C as the loop bound. S3 points at the second half of the faces
            // (base + R*C*116) and S5 at the first. func_800234C4 is called with destination S3,
            // source S5 and 116.
            c.S4 = 0u;
            mem.WriteU32(c.SP + 20u, c.S7);
            c.V0 = c.S7 << 3;
            c.V0 = c.V0 - c.S7;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S7;
            c.S5 = mem.ReadU32(c.A3 + 28u);
            c.V0 = c.V0 << 2;
            if ((int)c.S7 <= 0)
            {
                c.S3 = c.S5 + c.V0;
            }
            else
            {
                c.S3 = c.S5 + c.V0;
                c.S0 = c.S3 + 10u;
                c.S2 = c.S5 + 6u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S3;
                    c.A1 = c.S5;
                    c.A2 = 116u;
                    mem.WriteU32(c.SP + 44u, c.A3);
                    c.RA = 2147642148u;
                    func_800234C4(c, m);
                    // In each copy, +4,+6 take source +8,+10 and +8,+10 take source +4,+6, which
                    // reorders the four corners.
                    c.V0 = mem.ReadU16(c.S2 + 2u);
                    mem.WriteU16(c.S0 - 6u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 4u);
                    mem.WriteU16(c.S0 - 4u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S2 - 2u);
                    mem.WriteU16(c.S0 - 2u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.S2 + 0u);
                    mem.WriteU16(c.S0 + 0u, (ushort)c.V0);
                    // Indices are then shifted by R*C into the mirrored vertices. The pair at
                    // +4,+6 is left alone for the first C faces, because those indices refer to
                    // row 0, which has no mirrored copy.
                    c.V0 = mem.ReadU16(c.S6 + 10u);
                    c.A3 = mem.ReadU32(c.SP + 44u);
                    c.V0 = ((int)c.S4 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = mem.ReadU16(c.S0 - 6u);
                        c.V1 = mem.ReadU16(c.S0 - 4u);
                        c.V0 = c.V0 + c.S7;
                        c.V1 = c.V1 + c.S7;
                        mem.WriteU16(c.S0 - 6u, (ushort)c.V0);
                        mem.WriteU16(c.S0 - 4u, (ushort)c.V1);
                    }
                    c.V0 = mem.ReadU16(c.S0 - 2u);
                    c.V1 = mem.ReadU16(c.S0 + 0u);
                    c.V0 = c.V0 + c.S7;
                    c.V1 = c.V1 + c.S7;
                    mem.WriteU16(c.S0 - 2u, (ushort)c.V0);
                    mem.WriteU16(c.S0 + 0u, (ushort)c.V1);
                    // Textured copies (type 6) also swap range bytes in each 52-byte sub-record,
                    // +13 with +37 and +25 with +49, so the ranges follow the reordered corners.
                    c.V1 = mem.ReadU32(c.S3 + 0u);
                    c.V0 = 6u;
                    if (c.V1 == c.V0)
                    {
                        c.S1 = 0u;
                        c.A1 = c.S3 + 37u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A0 = mem.ReadU8(c.A1 + 12u);
                            c.V1 = mem.ReadU8(c.A1 - 12u);
                            c.V0 = mem.ReadU8(c.A1 + 0u);
                            mem.WriteU8(c.A1 - 12u, (byte)c.A0);
                            c.A0 = mem.ReadU8(c.A1 + 24u);
                            c.S1 = c.S1 + 1u;
                            mem.WriteU8(c.A1 + 24u, (byte)c.V0);
                            c.V0 = ((int)c.S1 < 2) ? 1u : 0u;
                            mem.WriteU8(c.A1 + 12u, (byte)c.V1);
                            mem.WriteU8(c.A1 + 0u, (byte)c.A0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.A1 = c.A1 + 52u;
                        }
                        c.A1 = c.A1 + 52u;
                    }
                    // Source, destination and the index cursors all advance by one 116-byte face.
                    c.S2 = c.S2 + 116u;
                    c.S5 = c.S5 + 116u;
                    c.S0 = c.S0 + 116u;
                    c.T6 = mem.ReadU32(c.SP + 20u);
                    c.S4 = c.S4 + 1u;
                    c.V0 = ((int)c.S4 < (int)c.T6) ? 1u : 0u;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 116u;
                }
                c.S3 = c.S3 + 116u;
            }
            c.V0 = 2148466688u;
        }
        // The block is linked at the head of a list: its word +0 takes the current head word,
        // stored at +4 of the fixed address, and that word then points at the block.
        c.V0 = c.V0 - 8068u;
        c.V1 = mem.ReadU32(c.V0 + 4u);
        mem.WriteU32(c.A3 + 0u, c.V1);
        mem.WriteU32(c.V0 + 4u, c.A3);
        // A nonzero word at descriptor+44 is called through Dispatcher.Call. The block is first
        // stored at GP+1120, and A3 is saved in slot 44 so the return value survives the call.
        c.V0 = mem.ReadU32(c.S6 + 44u);
        if (c.V0 != 0u)
        {
            mem.WriteU32(c.GP + 1120u, c.A3);
            mem.WriteU32(c.SP + 44u, c.A3);
            c.RA = 2147642420u;
            Dispatcher.Call(c, m, c.V0);
            c.A3 = mem.ReadU32(c.SP + 44u);
        }
        // RA and the callee-saved registers are restored from the frame, the block address is
        // returned in V0, and the 104-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 100u);
        c.FP = mem.ReadU32(c.SP + 96u);
        c.S7 = mem.ReadU32(c.SP + 92u);
        c.S6 = mem.ReadU32(c.SP + 88u);
        c.S5 = mem.ReadU32(c.SP + 84u);
        c.S4 = mem.ReadU32(c.SP + 80u);
        c.S3 = mem.ReadU32(c.SP + 76u);
        c.S2 = mem.ReadU32(c.SP + 72u);
        c.S1 = mem.ReadU32(c.SP + 68u);
        c.S0 = mem.ReadU32(c.SP + 64u);
        c.V0 = c.A3;
        c.SP = c.SP + 104u;
    }
}
