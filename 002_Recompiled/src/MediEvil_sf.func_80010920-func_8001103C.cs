/*
 * Game routines that run on an emulated register context: each method reads and writes CpuContext
 * registers and goes through PSMemory for loads and stores, passing arguments in A0–A3 and results
 * in V0. Most of them reach a shared state block through the pointer stored at offset 164 from the
 * fixed base 528482304. Several also use a global object found through the pointer at 2148466688 −
 * 9412, offset 1328. func_80010994 advances three 12-bit values on an object of the state block,
 * then picks one of three handlers by a halfword code. Most methods lower SP, save RA and the S
 * registers they change, and restore them before returning, so callers keep their S registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sf
{
    /// <summary>
    /// Finishes a call begun in the caller's frame. It needs S1 pointing at the record to fill, and
    /// a 40-byte frame already pushed with RA, S1 and S0 saved at SP+32, +28 and +24. It restores
    /// those three and pops the frame at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010920(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 147;
        c.A1 = 1;
        // 4294966846 is −450 as a 32-bit value; the ushort cast keeps its low half, so the
        // halfword at S1+2 reads back as −450 when taken as signed.
        c.V0 = 4294966846u;
        mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
        c.RA = 2147551544u;
        MediEvil_game.func_80048548(c, m);
        // V0 holds func_80048548's result for A0=147, A1=1; it is kept at S1+8 and the word after
        // it is cleared.
        mem.WriteU32(c.S1 + 8u, (uint)c.V0);
        mem.WriteU32(c.S1 + 12u, 0u);
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Looks up the object at offset 144 of the state block and, unless its word at +8 is
    /// 0xFFFFFFFF, passes that word with A1=1 to func_8006820C; the all-ones value means nothing is
    /// called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010954(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 144u);
        c.A0 = mem.ReadU32(c.V0 + 8u);
        c.V0 = uint.MaxValue;
        if (c.A0 != c.V0)
        {
            c.A1 = 1;
            c.RA = 2147551620u;
            MediEvil_game.func_8006820C(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Adds the three halfwords at the start of the state block's +144 object to the halfwords at
    /// +64, +66 and +68 of its +128 object. It then sets bit 17 in that object's first word and
    /// dispatches on the halfword at +4 of the state block's +12 object. Codes 29 and 35 go through
    /// Dispatcher.Call with fixed addresses, 24 calls func_80010C98 directly, and any other code
    /// calls nothing. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010994(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.A3 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A0 = mem.ReadU32(c.A3 + 128u);
        c.A1 = mem.ReadU32(c.A3 + 144u);
        c.V0 = mem.ReadU16(c.A0 + 64u);
        c.V1 = mem.ReadU16(c.A1 + 0u);
        c.V0 = c.V0 + c.V1;
        // Masking with 4095 wraps each sum into 0..4095, e.g. 4000 + 200 = 4200 becomes 104, so
        // each step is an addition modulo 4096.
        c.V0 = c.V0 & 4095u;
        mem.WriteU16(c.A0 + 64u, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 66u);
        c.V1 = mem.ReadU16(c.A1 + 2u);
        c.A2 = 131072u;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU16(c.A0 + 68u);
        c.V0 = c.V0 & 4095u;
        mem.WriteU16(c.A0 + 66u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0u);
        c.A1 = mem.ReadU16(c.A1 + 4u);
        // A2 was set to 131072 above, so this ORs in bit 17 while keeping every other bit of the
        // word at A0+0.
        c.V0 = c.V0 | c.A2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 & 4095u;
        mem.WriteU32(c.A0 + 0u, c.V0);
        mem.WriteU16(c.A0 + 68u, (ushort)c.V1);
        c.V0 = mem.ReadU32(c.A3 + 12u);
        c.V1 = mem.ReadU16(c.V0 + 4u);
        c.V0 = 29;
        // The code is tested for 29 first, then split by < 30: values of 30 and up are compared
        // only with 35, lower values only with 24.
        if (c.V1 == c.V0)
        {
            c.V0 = c.V1 < 30 ? 1u : 0u;
            c.RA = 2147551816u;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147551864u);
        }
        else
        {
            c.V0 = c.V1 < 30 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                c.V0 = 24;
                c.V0 = 35;
                if (c.V1 == c.V0)
                {
                    c.RA = 2147551848u;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147552904u);
                }
            }
            else
            {
                c.V0 = 24;
                if (c.V1 == c.V0)
                {
                    c.RA = 2147551832u;
                    func_80010C98(c, m);
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Picks, among three or four candidate entries, the point with the largest second coordinate
    /// and, if it passes a limit check, stores it in the state block's +144 object. S3 keeps that
    /// object across all calls. Its word at +12 acts as a flag: it is set to 1 after func_80066E28
    /// is called with code 130, and cleared whenever the point is missing or rejected. The 130 call
    /// therefore happens once until a clear.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A78_sf(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 104u;
        mem.WriteU32(c.SP + 72u, c.S0);
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32(c.S0 + 164u);
        mem.WriteU32(c.SP + 100u, c.RA);
        mem.WriteU32(c.SP + 96u, c.S6);
        mem.WriteU32(c.SP + 92u, c.S5);
        mem.WriteU32(c.SP + 88u, c.S4);
        mem.WriteU32(c.SP + 84u, c.S3);
        mem.WriteU32(c.SP + 80u, c.S2);
        mem.WriteU32(c.SP + 76u, c.S1);
        c.S3 = mem.ReadU32(c.V0 + 144u);
        // Copies four words from the table at 2147549184 + 344 to SP+56..68; the loop reads one of
        // them per pass as an entry index.
        c.V0 = 2147549184u;
        c.T3 = c.V0 + 344u;
        c.T0 = mem.ReadU32(c.T3 + 0u);
        c.T1 = mem.ReadU32(c.T3 + 4u);
        c.T2 = mem.ReadU32(c.T3 + 8u);
        mem.WriteU32(c.SP + 56u, c.T0);
        mem.WriteU32(c.SP + 60u, c.T1);
        mem.WriteU32(c.SP + 64u, c.T2);
        c.T0 = mem.ReadU32(c.T3 + 12u);
        mem.WriteU32(c.SP + 68u, c.T0);
        c.A0 = 279;
        c.RA = 2147551964u;
        MediEvil_game.func_800A8648(c, m);
        c.V0 = mem.ReadU32(c.V0 + 24u);
        c.V1 = mem.ReadU32(c.S0 + 164u);
        c.A0 = mem.ReadU32(c.V0 + 0u);
        // SP+44 holds the best second coordinate so far; it starts at 0x80000000, the smallest
        // signed 32-bit value, so the first candidate above that wins.
        c.V0 = 2147483648u;
        mem.WriteU32(c.SP + 44u, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 12u);
        c.S4 = 3u;
        c.V0 = mem.ReadU8(c.V0 + 6u);
        // Three candidates are scanned when the byte at +6 of the state block's +12 object is
        // nonzero, four when it is zero. S5 is the base of the entry array: 16 bytes past the
        // first word of the record found through the result of func_800A8648(279).
        if (c.V0 != 0u)
        {
            c.S5 = c.A0 + 16u;
        }
        else
        {
            c.S5 = c.A0 + 16u;
            c.S4 = 4u;
        }

        if (c.S4 == 0u)
        {
            c.S2 = 0u;
        }
        else
        {
            c.S2 = 0u;
            c.S6 = c.S0;
            c.A1 = c.S2 & 0xffffu;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A2 = 1u;
                c.V0 = c.S2 << 2;
                c.V0 = c.SP + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 56u);
                c.A0 = mem.ReadU32(c.S6 + 164u);
                // The shifts and adds give S0 = S5 + 44 × index, through 2i, 3i, 12i, 11i and 44i;
                // for index 2 the entry is 88 bytes in.
                c.S0 = c.V0 << (int)(c.A2 & 31);
                c.S0 = c.S0 + c.V0;
                c.S0 = c.S0 << 2;
                c.S0 = c.S0 - c.V0;
                c.S0 = c.S0 << 2;
                c.S0 = c.S5 + c.S0;
                c.RA = 2147552076u;
                // func_8003B27C gets the state block in A0 and the low 16 bits of the loop counter
                // in A1; its result, kept in S1, supplies three words at +20, +24 and +28 that are
                // added below.
                MediEvil_game.func_8003B27C(c, m);
                c.S1 = c.V0;
                c.V0 = mem.ReadU32(c.S0 + 20u);
                c.A0 = c.S1;
                c.A1 = mem.ReadU32(c.V0 + 4u);
                c.A2 = c.SP + 24u;
                c.RA = 2147552100u;
                // func_800A4880 writes three words at SP+24..32 from S1 and a word taken through
                // the entry's +20 pointer; each is then offset by S1's words at +20, +24 and +28.
                MediEvil_game.func_800A4880(c, m);
                c.V1 = mem.ReadU32(c.SP + 24u);
                c.V0 = mem.ReadU32(c.S1 + 20u);
                c.A2 = c.V1 + c.V0;
                c.V1 = mem.ReadU32(c.SP + 28u);
                mem.WriteU32(c.SP + 24u, c.A2);
                c.V0 = mem.ReadU32(c.S1 + 24u);
                c.A0 = mem.ReadU32(c.SP + 32u);
                c.A1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 28u, c.A1);
                c.V1 = mem.ReadU32(c.S1 + 28u);
                c.V0 = mem.ReadU32(c.SP + 44u);
                c.A0 = c.A0 + c.V1;
                // Signed compare: only a candidate whose second word is strictly greater than the
                // best so far replaces SP+40..48, so on a tie the earlier candidate stays.
                c.V0 = (int)c.V0 < (int)c.A1 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.SP + 32u, c.A0);
                }
                else
                {
                    mem.WriteU32(c.SP + 32u, c.A0);
                    mem.WriteU32(c.SP + 40u, c.A2);
                    mem.WriteU32(c.SP + 44u, c.A1);
                    mem.WriteU32(c.SP + 48u, c.A0);
                }

                c.S2 = c.S2 + 1u;
                c.V0 = c.S2 < c.S4 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.A1 = c.S2 & 0xffffu;
            }
            c.A1 = c.S2 & 0xffffu;
        }

        // func_800361B4 is called with A0=0, A1 pointing at the chosen point at SP+40, and A2=0; a
        // zero result clears the flag at S3+12.
        c.A0 = 0u;
        c.S0 = c.SP + 40u;
        c.A1 = c.S0;
        c.A2 = c.A0;
        c.RA = 2147552212u;
        MediEvil_game.func_800361B4(c, m);
        if (c.V0 != 0u)
        {
            // The signed halfword at +16 of the result is a limit. A best value below it clears
            // the flag; otherwise the value is lowered to the limit. For example, with limit 300 a
            // best of 500 is stored as 300, while a best of 200 clears the flag.
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 16u);
            c.V0 = mem.ReadU32(c.SP + 44u);
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.A1 = c.S0;
                mem.WriteU32(c.S3 + 12u, 0u);
            }
            else
            {
                c.A1 = c.S0;
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32(c.V0 - 5768u);
                c.A2 = 0u;
                mem.WriteU32(c.SP + 44u, c.V1);
                mem.WriteU32(c.SP + 16u, 0u);
                c.A0 = mem.ReadU32(c.V0 + 0u);
                c.A3 = c.A2;
                c.RA = 2147552276u;
                // func_80053CC0 takes the word found through the global pointer at 2148466688 −
                // 5768, the point at SP+40, and zeros for A2, A3 and the SP+16 slot.
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = mem.ReadU32(c.SP + 40u);
                c.A0 = 1u;
                // The clamped point is copied to S3+32..40, and S0 keeps its address for both
                // following calls.
                mem.WriteU32(c.S3 + 32u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 44u);
                c.S0 = c.S3 + 32u;
                mem.WriteU32(c.S3 + 36u, c.V0);
                c.V0 = mem.ReadU32(c.SP + 48u);
                c.A1 = c.S0;
                mem.WriteU32(c.S3 + 40u, c.V0);
                c.RA = 2147552316u;
                MediEvil_game.func_80023058(c, m);
                c.V0 = mem.ReadU32(c.S3 + 12u);
                // The code-130 call runs only while the flag is clear; the flag is then set so
                // later calls skip it.
                if (c.V0 != 0u)
                {
                    c.A0 = 130u;
                }
                else
                {
                    c.A0 = 130u;
                    c.A1 = 0u;
                    c.A2 = c.S0;
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.RA = 2147552352u;
                    MediEvil_game.func_80066E28(c, m);
                    c.V0 = 1u;
                    mem.WriteU32(c.S3 + 12u, c.V0);
                }
            }
        }
        else
        {
            mem.WriteU32(c.S3 + 12u, 0u);
        }

        c.RA = mem.ReadU32(c.SP + 100u);
        c.S6 = mem.ReadU32(c.SP + 96u);
        c.S5 = mem.ReadU32(c.SP + 92u);
        c.S4 = mem.ReadU32(c.SP + 88u);
        c.S3 = mem.ReadU32(c.SP + 84u);
        c.S2 = mem.ReadU32(c.SP + 80u);
        c.S1 = mem.ReadU32(c.SP + 76u);
        c.S0 = mem.ReadU32(c.SP + 72u);
        c.SP = c.SP + 104u;
    }

    /// <summary>
    /// Acts on the global object (S0) unless its signed byte at +54 is negative. It forms the
    /// difference between the state block's words at +36..44 and the object's, and may run a
    /// position step. Then, if the first and third differences lie within 120 and the second is not
    /// positive, it runs a fixed call sequence ending with func_80023058(29, 0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C98(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 72u;
        mem.WriteU32(c.SP + 64u, c.RA);
        mem.WriteU32(c.SP + 60u, c.S1);
        mem.WriteU32(c.SP + 56u, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 1328u);
        c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 54u);
        if ((int)c.V0 < 0)
        {
            c.S1 = 528482304u;
        }
        else
        {
            c.S1 = 528482304u;
            c.A0 = mem.ReadU32(c.S1 + 164u);
            // SP+24..32 hold state minus object for the words at +36, +40 and +44; these three
            // words are read again after the optional step below.
            c.V1 = mem.ReadU32(c.S0 + 36u);
            c.V0 = mem.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 40u);
            c.V1 = mem.ReadU32(c.S0 + 40u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 44u);
            c.V1 = mem.ReadU32(c.S0 + 44u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 32u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 128u);
            if (c.V0 == 0u)
            {
                c.V1 = 2148466688u;
            }
            else
            {
                c.V1 = 2148466688u;
                // The halfword at +8 of that record indexes a word table at global − 8812. Bits
                // 12–14 of the first halfword of the chosen entry pick one of eight bytes at
                // global − 10300, and bit 5 of that byte decides whether the step runs.
                c.V0 = mem.ReadU16(c.V0 + 8u);
                c.V1 = mem.ReadU32(c.V1 - 8812u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU32(c.V0 + 0u);
                c.V1 = 2148466688u;
                c.V0 = mem.ReadU16(c.V0 + 0u);
                c.V1 = c.V1 - 10300u;
                c.V0 = c.V0 & 28672u;
                c.V0 = c.V0 >> 12;
                c.V0 = c.V0 + c.V1;
                c.V0 = mem.ReadU8(c.V0 + 0u);
                c.V0 = c.V0 & 32u;
                if (c.V0 == 0u)
                {
                    c.V1 = 1048576u;
                }
                else
                {
                    c.V1 = 1048576u;
                    c.V0 = mem.ReadU32(c.S0 + 80u);
                    c.V0 = c.V0 & c.V1;
                    // The step is also skipped when bit 20 (1048576) of the object's word at +80
                    // is set.
                    if (c.V0 != 0u)
                    {
                        c.A0 = c.SP + 24u;
                    }
                    else
                    {
                        c.A0 = c.SP + 24u;
                        c.A1 = c.SP + 40u;
                        c.RA = 2147552636u;
                        // func_800A4B9C gets the difference vector and SP+40 as its output;
                        // func_80047F60 (with the object) and func_80047F98 are called before and
                        // after func_800485EC.
                        MediEvil_game.func_800A4B9C(c, m);
                        c.A0 = c.S0;
                        c.RA = 2147552644u;
                        MediEvil_game.func_80047F60(c, m);
                        c.A3 = 0u;
                        c.V0 = mem.ReadU32(c.SP + 40u);
                        c.T0 = mem.ReadU32(c.S1 + 164u);
                        c.V1 = mem.ReadU32(c.SP + 44u);
                        // Each component becomes (v × 768) >> 20 with an arithmetic shift, i.e.
                        // 3v/4096 rounded down: 4096 gives 3, −4096 gives −3, 1000 gives 0. Values
                        // beyond about ±2.79 million overflow the 32-bit product. The results are
                        // added to the state block's words at +36, +40 and +44 and passed in
                        // A0–A2, with A3=0.
                        c.A0 = c.V0 << 1;
                        c.A0 = c.A0 + c.V0;
                        c.A0 = c.A0 << 8;
                        c.A0 = (uint)((int)c.A0 >> 20);
                        c.A1 = c.V1 << 1;
                        c.A1 = c.A1 + c.V1;
                        c.A1 = c.A1 << 8;
                        c.A1 = (uint)((int)c.A1 >> 20);
                        c.V0 = mem.ReadU32(c.T0 + 36u);
                        c.V1 = mem.ReadU32(c.SP + 48u);
                        c.A0 = c.V0 + c.A0;
                        c.A2 = c.V1 << 1;
                        c.A2 = c.A2 + c.V1;
                        c.V0 = mem.ReadU32(c.T0 + 40u);
                        c.A2 = c.A2 << 8;
                        c.A1 = c.V0 + c.A1;
                        c.V0 = mem.ReadU32(c.T0 + 44u);
                        c.A2 = (uint)((int)c.A2 >> 20);
                        c.A2 = c.V0 + c.A2;
                        c.RA = 2147552740u;
                        MediEvil_game.func_800485EC(c, m);
                        c.RA = 2147552748u;
                        MediEvil_game.func_80047F98(c, m);
                        c.A0 = 17u;
                        c.A1 = 0u;
                        c.RA = 2147552760u;
                        MediEvil_game.func_80023058(c, m);
                    }
                }
            }

            c.V0 = mem.ReadU32(c.SP + 24u);
            {
                // Only the low word (LO) of each 64-bit square is kept, and the sum is compared
                // unsigned with 14400 = 120², so offsets whose squares pass 32 bits wrap before
                // the compare.
                long t = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t;
                c.HI = (uint)(t >> 32);
            }
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 32u);
            {
                long t = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)t;
                c.HI = (uint)(t >> 32);
            }
            c.T0 = c.LO;
            c.V0 = c.V1 + c.T0;
            c.V0 = c.V0 < 14400u ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU32(c.SP + 28u);
                // Within that radius, the sequence runs only when the second difference at SP+28
                // is zero or negative.
                if ((int)c.V0 <= 0)
                {
                    c.A0 = c.S0;
                    c.RA = 2147552832u;
                    MediEvil_game.func_80047F60(c, m);
                    c.A0 = 0u;
                    c.RA = 2147552840u;
                    MediEvil_game.func_80046138(c, m);
                    c.RA = 2147552848u;
                    MediEvil_game.func_80047F98(c, m);
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.A0 = 91u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    c.RA = 2147552872u;
                    MediEvil_game.func_80066E28(c, m);
                    c.A0 = 29u;
                    c.A1 = 0u;
                    c.RA = 2147552884u;
                    MediEvil_game.func_80023058(c, m);
                }
            }
        }

        c.RA = mem.ReadU32(c.SP + 64u);
        c.S1 = mem.ReadU32(c.SP + 60u);
        c.S0 = mem.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Repeats the tail of func_80010C98 from its position update onward. It builds no frame, so it
    /// needs the caller's 72-byte frame with the differences at SP+24..32 and RA, S1 and S0 saved
    /// at SP+64, +60 and +56. It also needs the registers as that code leaves them: A2 shifted left
    /// by 8 but not yet right, V0 holding the state block's +44 word, and S0 holding the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010DD8_sf(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = (uint)((int)c.A2 >> 20);
        c.A2 = c.V0 + c.A2;
        c.RA = 2147552740u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 2147552748u;
        MediEvil_game.func_80047F98(c, m);
        c.A0 = 17u;
        c.A1 = 0u;
        c.RA = 2147552760u;
        MediEvil_game.func_80023058(c, m);
        c.V0 = mem.ReadU32(c.SP + 24u);
        {
            long t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.V1 = c.LO;
        c.V0 = mem.ReadU32(c.SP + 32u);
        {
            long t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.T0 = c.LO;
        c.V0 = c.V1 + c.T0;
        c.V0 = c.V0 < 14400u ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = mem.ReadU32(c.SP + 28u);
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S0;
                c.RA = 2147552832u;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 0u;
                c.RA = 2147552840u;
                MediEvil_game.func_80046138(c, m);
                c.RA = 2147552848u;
                MediEvil_game.func_80047F98(c, m);
                mem.WriteU32(c.SP + 16u, 0u);
                c.A0 = 91u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147552872u;
                MediEvil_game.func_80066E28(c, m);
                c.A0 = 29u;
                c.A1 = 0u;
                c.RA = 2147552884u;
                MediEvil_game.func_80023058(c, m);
            }
        }

        c.RA = mem.ReadU32(c.SP + 64u);
        c.S1 = mem.ReadU32(c.SP + 60u);
        c.S0 = mem.ReadU32(c.SP + 56u);
        c.SP = c.SP + 72u;
    }

    /// <summary>
    /// Compares the global object (S1) with the state block. func_8003B088 writes a result at SP+24
    /// from both positions at +36, and its halfword at +26 is compared with the halfword at +66 of
    /// the state block's +128 object. When that difference is under 330 and the squared distance in
    /// the first and third words is at most 739743, func_800483F8 is called, unless the object's
    /// +40 word is 41 or more and bit 21 of its +80 word is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010E88_sf(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 48u;
        c.A2 = c.SP + 24u;
        c.V0 = 2148466688u;
        mem.WriteU32(c.SP + 32u, c.S0);
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 - 9412u);
        c.A0 = mem.ReadU32(c.S0 + 164u);
        c.A3 = 0u;
        mem.WriteU32(c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S1);
        c.S1 = mem.ReadU32(c.V0 + 1328u);
        c.A0 = c.A0 + 36u;
        c.A1 = c.S1 + 36u;
        c.RA = 2147552960u;
        MediEvil_game.func_8003B088(c, m);
        c.A1 = mem.ReadU32(c.S0 + 164u);
        c.V1 = mem.ReadU32(c.A1 + 128u);
        c.V0 = mem.ReadU16(c.SP + 26u);
        c.V1 = mem.ReadU16(c.V1 + 66u);
        // A0 becomes the absolute difference: the sign mask comes from the sign-extended
        // halfwords, and xor then subtract negates A0 when the mask is all ones; 100 − 300 gives
        // mask −1 and A0 = 200.
        c.A0 = c.V0 - c.V1;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 - c.V1;
        c.V0 = (uint)((int)c.V0 >> 31);
        c.A0 = c.A0 ^ c.V0;
        c.A0 = c.A0 - c.V0;
        c.V0 = c.A0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Differences above 2048 are folded to 4096 minus the value, so 3000 becomes 1096, keeping
        // results for inputs in 0..4096 within 0..2048.
        c.V0 = (int)c.V0 < 2049 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.A2 = c.A0;
        }
        else
        {
            c.A2 = c.A0;
            c.V0 = 4096u;
            c.A2 = c.V0 - c.A0;
        }

        c.V0 = mem.ReadU32(c.S1 + 36u);
        c.V1 = mem.ReadU32(c.A1 + 36u);
        c.V0 = c.V0 - c.V1;
        {
            long t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.V0 = mem.ReadU32(c.S1 + 44u);
        c.V1 = mem.ReadU32(c.A1 + 44u);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.V1;
        {
            long t = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)t;
            c.HI = (uint)(t >> 32);
        }
        c.V0 = c.A2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (int)c.V0 < 330 ? 1u : 0u;
        c.V1 = c.LO;
        if (c.V0 == 0u)
        {
            c.V1 = c.A0 + c.V1;
        }
        else
        {
            c.V1 = c.A0 + c.V1;
            // 720896 | 18847 builds 739743; the branch goes on only when the unsigned sum of
            // squares is not greater than that.
            c.V0 = 720896u;
            c.V0 = c.V0 | 18847;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 == 0u)
            {
                bool skip = false;
                c.V0 = mem.ReadU32(c.S1 + 40u);
                c.V0 = (int)c.V0 < 41 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    c.V0 = mem.ReadU32(c.S1 + 80u);
                    c.V1 = 2097152u;
                    c.V0 = c.V0 & c.V1;
                    skip = c.V0 != 0u;
                }
                if (!skip)
                {
                    // A1 still holds the state block here; func_800483F8 gets the object, the word
                    // at +128 of the state block's +8 object, and zeros for A2, A3 and the SP+16
                    // slot.
                    c.V0 = mem.ReadU32(c.A1 + 8u);
                    c.A2 = 0u;
                    mem.WriteU32(c.SP + 16u, 0u);
                    c.A1 = mem.ReadU32(c.V0 + 128u);
                    c.A3 = c.A2;
                    c.RA = 2147553200u;
                    MediEvil_game.func_800483F8(c, m);
                }
            }
        }

        c.RA = 2147553208u;
        MediEvil_game.func_800A43B8(c, m);
        // Only bit 0 of func_800A43B8's result is tested; when it is clear, func_80023058 is
        // called with 25 and the address of the state block's +36 words.
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0u)
        {
            c.V0 = 528482304u;
        }
        else
        {
            c.V0 = 528482304u;
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.A0 = 25u;
            c.A1 = c.A1 + 36u;
            c.RA = 2147553236u;
            MediEvil_game.func_80023058(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S1 = mem.ReadU32(c.SP + 36u);
        c.S0 = mem.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Calls func_80046D74 with A0 = A1 = 1, then func_80047FC8, inside a 24-byte frame that saves
    /// only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FE8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 24u;
        c.A0 = 1u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.A1 = c.A0;
        c.RA = 2147553276u;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 2147553284u;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Writes 60 to the halfword at +98 of the state block only when its signed byte at +92 equals
    /// 1; V0 is 60 on both paths. func_8001103C reads the same halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011014(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = mem.ReadU32(c.V0 + 164u);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
        c.V0 = 1u;
        if (c.V1 != c.V0)
        {
            c.V0 = 60;
            return;
        }
        c.V0 = 60;
        mem.WriteU16(c.A0 + 98u, (ushort)c.V0);
    }

    /// <summary>
    /// Calls func_80046D74(5, 1) once the signed halfword at +98 of the state block is zero or
    /// negative; while it is positive nothing is called. V0 is always 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001103C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
        if ((int)c.V0 > 0)
        {
            c.A0 = 5u;
        }
        else
        {
            c.A0 = 5u;
            c.A1 = 1u;
            c.RA = 2147553380u;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }
}
