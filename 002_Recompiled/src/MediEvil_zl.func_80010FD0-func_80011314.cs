/*
 * Walks a mesh's quads and vertex groups on the PlayStation GTE. func_80010FD0 takes four 16-bit
 * vertex indices per quad from S1 and projects them. It stores the Nclip winding, and the screen
 * XY of each vertex into the word table at T6+8, and toggles a bit for each of the quad's four
 * edges, in both directions, in the bit matrix at T6+12. func_80011260_zl, func_80011298_zl and
 * func_8001130C_zl re-enter that loop's tail, which keeps the largest Avsz4 depth in S7 and loops
 * while S0 is nonzero before its decrement. func_80011314 then may build a scaled transform and
 * project the current record's vertices, advances FP and S4, and either loops to func_80010A70 or
 * clamps the depth and restores the saved registers.
 */
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled;
public static partial class MediEvil_zl
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80010FD0(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint gteData;
        long product;
        // Each quad record holds four 16-bit vertex indices; A1, T2 and T0 are projected together
        // first and T1 on its own, so the GTE's three screen slots end up shifted by the later
        // single transform.
        c.A1 = mem.ReadU16(c.S1);
        c.T2 = mem.ReadU16(c.S1 + 2);
        c.T1 = mem.ReadU16(c.S1 + 4);
        c.T0 = mem.ReadU16(c.S1 + 6);
        // Vertex records in the S3 array are 8 bytes, two words written to GTE data registers 0–1,
        // 2–3 or 4–5, so index 5 sits at S3+40.
        c.A0 = (c.A1 << 3);
        c.A0 = (c.S3 + c.A0);
        c.V1 = (c.T2 << 3);
        c.V1 = (c.S3 + c.V1);
        c.V0 = (c.T0 << 3);
        c.V0 = (c.S3 + c.V0);
        gteData = mem.ReadU32(c.A0);
        Gte.Write(0, gteData);
        gteData = mem.ReadU32(c.A0 + 4);
        Gte.Write(1, gteData);
        gteData = mem.ReadU32(c.V1);
        Gte.Write(2, gteData);
        gteData = mem.ReadU32(c.V1 + 4);
        Gte.Write(3, gteData);
        gteData = mem.ReadU32(c.V0);
        Gte.Write(4, gteData);
        gteData = mem.ReadU32(c.V0 + 4);
        Gte.Write(5, gteData);
        // Rtpt projects the three loaded vertices; its results are read back only after the cursor
        // bookkeeping below.
        Gte.Rtpt(12, false);
        // The quad cursor S1 advances by the 16-bit value behind the pointer at SP+112 times 4
        // bytes, e.g. a value of 2 gives 8 bytes, one record of four indices.
        c.T8 = mem.ReadU32(c.SP + 112);
        c.V0 = mem.ReadU16(c.T8);
        c.V0 = (c.V0 << 2);
        c.S1 = (c.S1 + c.V0);
        // Nclip over the first three projections; its result in data register 24 is stored to the
        // word addressed by SP+116 once the fourth vertex is loaded.
        Gte.Nclip();
        c.V0 = (c.T1 << 3);
        c.V0 = (c.S3 + c.V0);
        gteData = mem.ReadU32(c.V0);
        Gte.Write(0, gteData);
        gteData = mem.ReadU32(c.V0 + 4);
        Gte.Write(1, gteData);
        c.T9 = mem.ReadU32(c.SP + 116);
        gteData = Gte.Read(24);
        mem.WriteU32(c.T9, gteData);
        // Adding S4 turns the local index into a global index into the 4-byte table at T6+8; A1's
        // projection must be saved now, before Rtps pushes it out of register 12.
        c.A1 = (c.A1 + c.S4);
        c.V1 = mem.ReadU32(c.T6 + 8);
        c.V0 = (c.A1 << 2);
        c.V1 = (c.V1 + c.V0);
        gteData = Gte.Read(12);
        mem.WriteU32(c.V1, gteData);
        // After this single transform, registers 12, 13 and 14 hold the projections of T2, T0 and
        // T1, which func_80011260_zl stores in that order.
        Gte.Rtps(12, false);
        // Both branches leave A1 times S6 in LO, the row offset into the bit matrix; S6 is used as
        // the row length in bits.
        c.V0 = mem.ReadU32(c.SP + 60);
        if ((int)c.V0 > 0)
        {
            product = (long)(int)c.A1 * (int)c.S6;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
        }
        else
        {
            product = (long)(int)c.A1 * (int)c.S6;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
            // When the word at SP+60 is not positive, a second Nclip over T2, T0 and T1 overwrites
            // the stored value, and the word is read again after that store.
            Gte.Nclip();
            gteData = Gte.Read(24);
            mem.WriteU32(c.T9, gteData);
            c.V0 = mem.ReadU32(c.SP + 60);
            // A nonnegative value here skips all bit toggling and jumps straight to the quad-loop
            // test at 0x8001130C with S0 in V0.
            if ((int)c.V0 >= 0)
            {
                c.V0 = c.S0;
                Dispatcher.Call(c, m, 0x8001130C);
                return;
            }
            c.V0 = c.S0;
            product = (long)(int)c.A1 * (int)c.S6;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
        }
        // Each edge (p, q) of the quad A1→T2→T1→T0→A1 toggles bit p*S6+q and later q*S6+p, so an
        // edge shared by two quads is toggled back to its former state.
        c.T2 = (c.T2 + c.S4);
        c.T1 = (c.T1 + c.S4);
        c.T0 = (c.T0 + c.S4);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.S2 = c.LO;
        // Bit index to byte and bit: A3 = base + index>>3, and the bit is index minus
        // (index>>3)<<3; for index 19 that is byte 2, bit 3. The +7 in A2 applies only to negative
        // indices.
        c.A0 = (c.S2 + c.T2);
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (c.V1 + c.V0);
        }
        else
        {
            c.A3 = (c.V1 + c.V0);
            c.A2 = (c.A0 + 7);
        }
        // The multiply for the next row is issued here and read from LO after the current byte is
        // written, so T5, T4 and T3 become the row offsets for T2, T1 and T0.
        product = (long)(int)c.T2 * (int)c.S6;
        c.LO = unchecked((uint)(product));
        c.HI = unchecked((uint)(product >> 32));
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A3);
        // T7 is shifted left by the bit number and XORed into the byte, so each pass toggles the
        // bit rather than setting it.
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.T5 = c.LO;
        c.A0 = (c.T5 + c.T1);
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (c.V1 + c.V0);
        }
        else
        {
            c.A3 = (c.V1 + c.V0);
            c.A2 = (c.A0 + 7);
        }
        product = (long)(int)c.T1 * (int)c.S6;
        c.LO = unchecked((uint)(product));
        c.HI = unchecked((uint)(product >> 32));
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.T4 = c.LO;
        c.A0 = (c.T4 + c.T0);
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (c.V1 + c.V0);
        }
        else
        {
            c.A3 = (c.V1 + c.V0);
            c.A2 = (c.A0 + 7);
        }
        product = (long)(int)c.T0 * (int)c.S6;
        c.LO = unchecked((uint)(product));
        c.HI = unchecked((uint)(product >> 32));
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.T3 = c.LO;
        c.A0 = (c.T3 + c.A1);
        c.A2 = c.A0;
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (c.V1 + c.V0);
        }
        else
        {
            c.A3 = (c.V1 + c.V0);
            c.A2 = (c.A0 + 7);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        // The second half toggles the reverse direction of each edge: row T2 column A1 here, then
        // row T1 column T2, row T0 column T1 and row A1 column T0.
        c.A0 = (c.T5 + c.A1);
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A2 = (c.V1 + c.V0);
        }
        else
        {
            c.A2 = (c.V1 + c.V0);
            c.A1 = (c.A0 + 7);
        }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.A0 = (c.T4 + c.T2);
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A2);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A2, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A2 = (c.V1 + c.V0);
        }
        else
        {
            c.A2 = (c.V1 + c.V0);
            c.A1 = (c.A0 + 7);
        }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.A0 = (c.T3 + c.T1);
        c.A1 = c.A0;
        c.V1 = mem.ReadU8(c.A2);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A2, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A3 = (c.V1 + c.V0);
        }
        else
        {
            c.A3 = (c.V1 + c.V0);
            c.A1 = (c.A0 + 7);
        }
        c.V0 = (uint)((int)c.A1 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        // The last toggle is split: its address is set up here and func_80011260_zl does the XOR
        // and store, so V0, V1, A0, A2, A3 and the other registers must carry over unchanged.
        c.A0 = (c.S2 + c.T0);
        c.A2 = c.A0;
        c.V1 = mem.ReadU8(c.A3);
        c.V0 = (c.T7 << (int)c.V0);
        Dispatcher.Call(c, m, 0x80011260);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011260_zl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint gteData;
        // Finishes the pending XOR for row T0 column T1, then toggles row A1 column T0, the last
        // of the eight bits.
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A3, (byte)c.V1);
        c.V1 = mem.ReadU32(c.T6 + 12);
        c.V0 = (uint)((int)c.A0 >> 3);
        if ((int)c.A0 >= 0)
        {
            c.A1 = (c.V1 + c.V0);
        }
        else
        {
            c.A1 = (c.V1 + c.V0);
            c.A2 = (c.A0 + 7);
        }
        c.V0 = (uint)((int)c.A2 >> 3);
        c.V0 = (c.V0 << 3);
        c.V0 = (c.A0 - c.V0);
        c.V1 = mem.ReadU8(c.A1);
        c.V0 = (c.T7 << (int)c.V0);
        c.V1 = (c.V1 ^ c.V0);
        mem.WriteU8(c.A1, (byte)c.V1);
        // Stores the three projections left after Rtps into the screen XY table at T6+8, indexed
        // by the global T2, T0 and T1.
        c.A1 = (c.T2 << 2);
        c.V1 = (c.T0 << 2);
        c.A0 = mem.ReadU32(c.T6 + 8);
        c.V0 = (c.T1 << 2);
        c.A1 = (c.A0 + c.A1);
        c.V1 = (c.A0 + c.V1);
        c.A0 = (c.A0 + c.V0);
        gteData = Gte.Read(12);
        mem.WriteU32(c.A1, gteData);
        gteData = Gte.Read(13);
        mem.WriteU32(c.V1, gteData);
        gteData = Gte.Read(14);
        mem.WriteU32(c.A0, gteData);
        // Depth is tracked only when the word at offset 32 behind the SP+64 pointer is zero; Avsz4
        // averages the four Z values into data register 7, which passes through SP+56.
        c.T8 = mem.ReadU32(c.SP + 64);
        c.V0 = mem.ReadU32(c.T8 + 32);
        if (c.V0 != 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            Gte.Avsz4();
            c.V0 = c.SP + 56;
            gteData = Gte.Read(7);
            mem.WriteU32(c.V0, gteData);
            c.V1 = mem.ReadU32(c.SP + 56);
            // Signed maximum: S7 keeps the larger of itself and this quad's depth, e.g. S7 = 40
            // and depth 55 gives 55.
            c.V0 = ((int)c.V1 < (int)c.S7 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V1 = c.S7;
            }
            c.S7 = c.V1;
            c.V0 = c.S0;
        }
        // S0 is tested before it is decremented, so a value of 1 runs one more quad and 0 leaves
        // the loop with S0 wrapped to 0xFFFFFFFF.
        if (c.V0 != 0)
        {
            c.S0 = c.S0 - 1u;
            func_80010FD0(c, m);
            return;
        }
        c.S0 = c.S0 - 1u;
        func_80011314(c, m);
    }

    /// <summary>
    /// Same tail as func_80011260_zl from the screen-XY stores on, entered without the final bit
    /// toggle.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011298_zl(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint gteData;
        c.A1 = (c.T2 << 2);
        c.V1 = (c.T0 << 2);
        c.A0 = mem.ReadU32(c.T6 + 8);
        c.V0 = (c.T1 << 2);
        c.A1 = (c.A0 + c.A1);
        c.V1 = (c.A0 + c.V1);
        c.A0 = (c.A0 + c.V0);
        gteData = Gte.Read(12);
        mem.WriteU32(c.A1, gteData);
        gteData = Gte.Read(13);
        mem.WriteU32(c.V1, gteData);
        gteData = Gte.Read(14);
        mem.WriteU32(c.A0, gteData);
        c.T8 = mem.ReadU32(c.SP + 64);
        c.V0 = mem.ReadU32(c.T8 + 32);
        if (c.V0 != 0)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            Gte.Avsz4();
            c.V0 = c.SP + 56;
            gteData = Gte.Read(7);
            mem.WriteU32(c.V0, gteData);
            c.V1 = mem.ReadU32(c.SP + 56);
            c.V0 = ((int)c.V1 < (int)c.S7 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.V1 = c.S7;
            }
            c.S7 = c.V1;
            c.V0 = c.S0;
        }
        if (c.V0 != 0)
        {
            c.S0 = c.S0 - 1u;
            func_80010FD0(c, m);
            return;
        }
        c.S0 = c.S0 - 1u;
        func_80011314(c, m);
    }

    /// <summary>
    /// Only the quad-loop test: continues with func_80010FD0 while V0 is nonzero, else goes on to
    /// func_80011314; S0 is decremented on both paths.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001130C_zl(CpuContext c, IMemory m)
    {
        if (c.V0 != 0)
        {
            c.S0 = c.S0 - 1u;
            func_80010FD0(c, m);
            return;
        }
        c.S0 = c.S0 - 1u;
        func_80011314(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011314(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint gteData;
        long product;
        ulong unsignedProduct;
        // A nonzero word at SP+84 hands the whole tail to func_80010CDC instead.
        c.T9 = mem.ReadU32(c.SP + 84);
        if (c.T9 != 0)
        {
            func_80010CDC(c, m);
            return;
        }
        c.T8 = mem.ReadU32(c.SP + 168);
        // The scaled transform and vertex projection below run only when bit 3 (value 8) of the
        // word at SP+168 is set.
        c.V0 = (c.T8 & 8);
        if (c.V0 == 0)
        {
            c.V0 = 1;
        }
        else
        {
            c.V0 = 1;
            c.T9 = mem.ReadU32(c.SP + 64);
            c.V1 = mem.ReadU16(c.T9);
            // S0 becomes a 4.12 fixed-point scale: 0x1000 plus the word at offset 44, which is
            // first multiplied by data register 27 after Rtps and shifted right 12 unless the
            // halfword at the pointer is 1; e.g. 0x800 times 0x2000 gives 0x1000, so S0 = 0x2000.
            if (c.V1 != c.V0)
            {
                c.T8 = 0x800F0000;
                c.T8 = (c.T8 - 0x263C);
                gteData = mem.ReadU32(c.T8);
                Gte.Write(0, gteData);
                gteData = mem.ReadU32(c.T8 + 4);
                Gte.Write(1, gteData);
                Gte.Rtps(12, false);
                c.V0 = c.SP + 56;
                gteData = Gte.Read(27);
                mem.WriteU32(c.V0, gteData);
                c.T9 = mem.ReadU32(c.SP + 64);
                c.V0 = mem.ReadU32(c.SP + 56);
                c.V1 = mem.ReadU32(c.T9 + 44);
                product = (long)(int)c.V1 * (int)c.V0;
                c.LO = unchecked((uint)(product));
                c.HI = unchecked((uint)(product >> 32));
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 0x1000;
            }
            else
            {
                c.T8 = 0x800F0000;
                c.V0 = mem.ReadU32(c.T9 + 44);
                c.S0 = c.V0 + 0x1000;
            }
            c.T9 = 0x1F800000;
            c.V0 = 0x800F0000;
            c.A1 = mem.ReadU32(c.T9 + 52);
            c.A0 = (c.V0 + 0x39C4);
            // Offsets 0, 8 and 16 are the diagonal of a 3x3 array of 16-bit entries, so the same
            // scale goes on all three axes before func_800A4F4C is called with that array in A0
            // and the scratchpad word at offset 52 in A1.
            mem.WriteU16(c.V0 + 0x39C4, (ushort)c.S0);
            mem.WriteU16(c.A0 + 8, (ushort)c.S0);
            mem.WriteU16(c.A0 + 16, (ushort)c.S0);
            c.RA = 2147554236u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = mem.ReadU32(c.FP + 8);
            c.A0 = mem.ReadU32(c.V0 + 8);
            c.V1 = mem.ReadU16(c.A0);
            c.V1 = (uint)(short)(c.V1);
            c.V0 = mem.ReadU16(c.A0 + 56);
            c.V0 = (uint)(short)(c.V0);
            // Each component is -(a+b)*(S0-0x1000)>>13, half the sum of two shorts 56 bytes apart
            // times the extra scale; e.g. a=100, b=300, S0=0x2000 gives -200. Results go to SP+16,
            // +18 and +20.
            c.A1 = (c.S0 - 0x1000);
            c.V1 = (c.V1 + c.V0);
            product = (long)(int)c.V1 * (int)c.A1;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
            c.A2 = (c.A0 + 56);
            c.V1 = c.LO;
            c.V0 = (0 - c.V1);
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A0 + 2);
            c.V0 = (uint)(short)(c.V0);
            c.V1 = mem.ReadU16(c.A2 + 2);
            c.V1 = (uint)(short)(c.V1);
            c.V0 = (c.V0 + c.V1);
            product = (long)(int)c.V0 * (int)c.A1;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
            c.V1 = c.LO;
            c.V0 = (0 - c.V1);
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.A0 + 4);
            c.V0 = (uint)(short)(c.V0);
            c.V1 = mem.ReadU16(c.A2 + 4);
            c.V1 = (uint)(short)(c.V1);
            c.V0 = (c.V0 + c.V1);
            product = (long)(int)c.V0 * (int)c.A1;
            c.LO = unchecked((uint)(product));
            c.HI = unchecked((uint)(product >> 32));
            c.A0 = c.S5;
            c.A1 = (c.SP + 16);
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = (0 - c.V1);
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            // The vector at SP+16 goes to func_800A4588 with S5, then to func_800A4880 with the
            // address 160 bytes into the SP+164 pointer's target; that call's output is read from
            // the three words at SP+24.
            c.RA = 2147554380u;
            MediEvil_game.func_800A4588(c, m);
            c.A1 = (c.SP + 16);
            c.T8 = mem.ReadU32(c.SP + 164);
            c.A2 = (c.SP + 24);
            c.A0 = (c.T8 + 160);
            c.RA = 2147554400u;
            MediEvil_game.func_800A4880(c, m);
            // Those three words are added to words 20, 24 and 28 of the structure the scratchpad
            // word at offset 52 points to.
            c.T9 = 0x1F800000;
            c.A0 = mem.ReadU32(c.T9 + 52);
            c.V1 = mem.ReadU32(c.SP + 24);
            c.V0 = mem.ReadU32(c.A0 + 20);
            c.V0 = (c.V0 + c.V1);
            mem.WriteU32(c.A0 + 20, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 24);
            c.V1 = mem.ReadU32(c.SP + 28);
            c.T8 = c.T9;
            c.V0 = (c.V0 + c.V1);
            mem.WriteU32(c.A0 + 24, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28);
            c.V1 = mem.ReadU32(c.SP + 32);
            c.T8 = (c.T8 + 52);
            c.V0 = (c.V0 + c.V1);
            mem.WriteU32(c.A0 + 28, c.V0);
            // GTE control registers 0–4 get that structure's first five words (rotation) and 5–7
            // its words at 20–28 (translation), so the projections below use the updated
            // transform.
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8);
            c.T5 = mem.ReadU32(c.T8 + 4);
            Gte.WriteControl(0, c.T4, 2147554484u);
            Gte.WriteControl(1, c.T5, 2147554488u);
            c.T4 = mem.ReadU32(c.T8 + 8);
            c.T5 = mem.ReadU32(c.T8 + 12);
            c.T6 = mem.ReadU32(c.T8 + 16);
            Gte.WriteControl(2, c.T4, 2147554504u);
            Gte.WriteControl(3, c.T5, 2147554508u);
            Gte.WriteControl(4, c.T6, 2147554512u);
            c.T9 = (c.T9 + 52);
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 20);
            c.T5 = mem.ReadU32(c.T9 + 24);
            Gte.WriteControl(5, c.T4, 2147554536u);
            c.T6 = mem.ReadU32(c.T9 + 28);
            Gte.WriteControl(6, c.T5, 2147554544u);
            Gte.WriteControl(7, c.T6, 2147554548u);
            // The vertex count n read from FP is divided by 3 with the reciprocal 0xAAAAAAAB:
            // HI>>1 equals n/3, e.g. n = 10 gives 3 triples and a remainder of 1.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = (c.V0 | 0xAAAB);
            unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
            c.LO = unchecked((uint)(unsignedProduct));
            c.HI = unchecked((uint)(unsignedProduct >> 32));
            // Output pointers start 12, 8 and 4 bytes before entry (word at 0x80021750 + S4) of
            // the table addressed by the word at 0x80021758; each pass pre-increments by 12, so
            // triples fill consecutive entries.
            c.V0 = 0x80020000;
            c.A0 = (c.V0 + 0x1750);
            c.V1 = mem.ReadU32(c.V0 + 0x1750);
            c.V0 = mem.ReadU32(c.A0 + 8);
            c.V1 = (c.V1 << 2);
            c.V0 = (c.V0 + c.V1);
            c.V1 = (c.S4 << 2);
            c.V0 = (c.V0 + c.V1);
            c.A0 = (c.V0 - 12);
            c.V1 = (c.V0 - 8);
            c.A1 = (c.V0 - 4);
            c.A3 = c.HI;
            c.V0 = (c.A3 >> 1);
            c.S0 = c.V0 & 0xFFFF;
            c.V0 = c.S0;
            // Runs exactly n/3 times; each pass projects three 8-byte vertices and advances the
            // source by 24 bytes.
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1u;
                Interrupts.Poll(c, m);
                gteData = mem.ReadU32(c.A2);
                Gte.Write(0, gteData);
                gteData = mem.ReadU32(c.A2 + 4);
                Gte.Write(1, gteData);
                gteData = mem.ReadU32(c.A2 + 8);
                Gte.Write(2, gteData);
                gteData = mem.ReadU32(c.A2 + 12);
                Gte.Write(3, gteData);
                gteData = mem.ReadU32(c.A2 + 16);
                Gte.Write(4, gteData);
                gteData = mem.ReadU32(c.A2 + 20);
                Gte.Write(5, gteData);
                Gte.Rtpt(12, false);
                c.A0 = (c.A0 + 12);
                c.V1 = (c.V1 + 12);
                c.A1 = (c.A1 + 12);
                c.A2 = (c.A2 + 24);
                gteData = Gte.Read(12);
                mem.WriteU32(c.A0, gteData);
                gteData = Gte.Read(13);
                mem.WriteU32(c.V1, gteData);
                gteData = Gte.Read(14);
                mem.WriteU32(c.A1, gteData);
                c.V0 = c.S0;
            }
            // The remaining n - 3*(n/3) vertices are projected one at a time and appended through
            // A1 right after the last triple.
            c.S0 = c.S0 - 1u;
            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000;
            c.V0 = (c.V0 | 0xAAAB);
            unsignedProduct = (ulong)c.A0 * (ulong)c.V0;
            c.LO = unchecked((uint)(unsignedProduct));
            c.HI = unchecked((uint)(unsignedProduct >> 32));
            c.T8 = c.HI;
            c.V1 = (c.T8 >> 1);
            c.V0 = (c.V1 << 1);
            c.V0 = (c.V0 + c.V1);
            c.A0 = (c.A0 - c.V0);
            c.S0 = c.A0 & 0xFFFF;
            c.V0 = c.S0;
            while (c.V0 != 0)
            {
                c.S0 = c.S0 - 1u;
                Interrupts.Poll(c, m);
                gteData = mem.ReadU32(c.A2);
                Gte.Write(0, gteData);
                gteData = mem.ReadU32(c.A2 + 4);
                Gte.Write(1, gteData);
                Gte.Rtps(12, false);
                c.A1 = (c.A1 + 4);
                c.A2 = (c.A2 + 8);
                gteData = Gte.Read(14);
                mem.WriteU32(c.A1, gteData);
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1u;
        }
        // Adds 32 to the word at SP+92 only when bit 0x8000 of the halfword at offset 2 behind
        // SP+64 and bit 0x10 of the halfword at offset 10 behind SP+72 are both set.
        c.T9 = mem.ReadU32(c.SP + 64);
        c.V0 = mem.ReadU16(c.T9 + 2);
        c.V0 = (c.V0 & 0x8000);
        if (c.V0 != 0)
        {
            c.T8 = mem.ReadU32(c.SP + 72);
            c.V0 = mem.ReadU16(c.T8 + 10);
            c.V0 = (c.V0 & 0x10);
            if (c.V0 != 0)
            {
                c.T9 = mem.ReadU32(c.SP + 92);
                c.T9 = (c.T9 + 32);
                mem.WriteU32(c.SP + 92, c.T9);
            }
        }
        // FP moves to the next 44-byte record and S4 grows by this record's vertex count, keeping
        // later quad indices global; the loop to func_80010A70 continues while the counter at
        // SP+88 is below the word at offset 12 behind SP+80, compared unsigned.
        c.V1 = mem.ReadU16(c.FP);
        c.FP = (c.FP + 44);
        c.T8 = mem.ReadU32(c.SP + 88);
        c.T9 = mem.ReadU32(c.SP + 80);
        c.T8 = (c.T8 + 1);
        mem.WriteU32(c.SP + 88, c.T8);
        c.V0 = mem.ReadU32(c.T9 + 12);
        c.V0 = (c.T8 < c.V0 ? 1u : 0u);
        if (c.V0 != 0)
        {
            c.S4 = c.S4 + c.V1;
            func_80010A70(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        c.T8 = mem.ReadU32(c.SP + 100);
        if (c.T8 != 0)
        {
            c.V0 = 0x1F800000;
        }
        else
        {
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU16(c.V0 + 142);
            c.V1 = 0x80020000;
            c.A1 = (c.V0 - 1);
            c.V0 = 0x1F800000;
            c.V0 = mem.ReadU16(c.V0 + 140);
            c.V1 = (c.V1 + 0x1750);
            // The stored depth is S7 shifted right (signed) by the scratchpad halfword at 140,
            // capped at the halfword at 142 minus 1; e.g. S7 = 0x900, shift 2, limit 0x100 gives
            // 0xFF. The final store decides the value.
            c.A0 = (uint)((int)c.S7 >> (int)c.V0);
            c.V0 = ((int)c.A0 < (int)c.A1 ? 1u : 0u);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.V1 + 16, c.A0);
            }
            else
            {
                mem.WriteU32(c.V1 + 16, c.A0);
                c.A1 = c.A0;
            }
            mem.WriteU32(c.V1 + 16, c.A1);
        }
        // Restores RA, FP and S0–S7 from the frame and releases its 160 bytes.
        c.RA = mem.ReadU32(c.SP + 156);
        c.FP = mem.ReadU32(c.SP + 152);
        c.S7 = mem.ReadU32(c.SP + 148);
        c.S6 = mem.ReadU32(c.SP + 144);
        c.S5 = mem.ReadU32(c.SP + 140);
        c.S4 = mem.ReadU32(c.SP + 136);
        c.S3 = mem.ReadU32(c.SP + 132);
        c.S2 = mem.ReadU32(c.SP + 128);
        c.S1 = mem.ReadU32(c.SP + 124);
        c.S0 = mem.ReadU32(c.SP + 120);
        c.SP = (c.SP + 160);
    }

}
