/*
 * Fixed-point math and record-setup routines run against a CpuContext register file and PSMemory.
 * Arguments arrive in A0–A3 and results leave in V0. Nested calls set RA first and keep S0–S2 and
 * RA on a stack frame below SP. State is shared through GP-relative slots and fixed addresses.
 * func_800A4628 resets that state. func_800A47C0 fills a pair of two-word records at base − 8716
 * and base − 8708 from one request, and func_800A4830 hands the first start word back to
 * func_800A42B4 and clears them again. func_800A48D0 builds a record whose block at +44 is later
 * flagged by func_800A4B40 and func_800A4B5C and released by func_800A4AF8.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        // Function: func_800A43E8

        // Address: 0x800A43E8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A43E8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory, and
            // the same holds in every method here.
            PSMemory a = (PSMemory)m;
            // A0 is read as a signed index into a table of 4-byte entries, wrapping every 4096.
            // For a negative A0 the magnitude is masked, the entry's high half goes to T0 and its
            // low half goes to T1 negated. For example, A0 = −4097 gives magnitude 4097, masked to
            // 1, byte offset 4.
            c.T7 = c.A0; c.V0 = c.A1; if ((int)c.T7 >= 0) goto L1; c.T9 = c.T7 & 4095; c.T7 = 0 - c.T7; c.T7 = c.T7 & 4095; c.T8 = c.T7 << 2; c.T9 = 2148401152; c.T9 = c.T9 + c.T8; c.T9 = a.ReadU32(c.T9 + 4576); c.T6 = c.T9 << 16; c.T6 = (uint)((int)c.T6 >> 16); c.T1 = 0 - c.T6; c.T0 = (uint)((int)c.T9 >> 16); goto L0;
            L1: ;
            // For A0 ≥ 0 the lookup is the same, but the low half is kept as is. For example, A0 =
            // 4100 masks to index 4, byte offset 16.
            c.T9 = c.T7 & 4095; c.T8 = c.T9 << 2; c.T9 = 2148401152; c.T9 = c.T9 + c.T8; c.T9 = a.ReadU32(c.T9 + 4576); c.T8 = c.T9 << 16; c.T1 = (uint)((int)c.T8 >> 16); c.T0 = (uint)((int)c.T9 >> 16);
            L0: ;
            // All six signed shorts at A1..A1+10 are read before the first write, so the update is
            // in place. With v0..v5 as those shorts, v0–v2 become (T0·vi − T1·vi+3) >> 12 and
            // v3–v5 become (T1·vi + T0·vi+3) >> 12, each truncated to 16 bits. Only LO is used,
            // whose low 32 bits match a signed multiply. For example, T0 = 4096 and T1 = 0 leave
            // every value unchanged, while T0 = 0 and T1 = 4096 give v0' = −v3 and v3' = v0. V0
            // returns A1.
            c.T2 = (uint)(short)a.ReadU16(c.A1); c.T5 = (uint)(short)a.ReadU16(c.A1 + 6); c.T3 = (uint)(short)a.ReadU16(c.A1 + 2); c.T6 = (uint)(short)a.ReadU16(c.A1 + 8); ulong tmp0 = (ulong)(c.T0) * (ulong)(c.T2); c.LO = (uint)tmp0; c.HI = (uint)(tmp0 >> 32); c.T8 = c.LO; c.T4 = (uint)(short)a.ReadU16(c.A1 + 4); c.T7 = (uint)(short)a.ReadU16(c.A1 + 10); ulong tmp2 = (ulong)(c.T1) * (ulong)(c.T5); c.LO = (uint)tmp2; c.HI = (uint)(tmp2 >> 32); c.T9 = c.LO; c.T9 = c.T8 - c.T9; c.T8 = (uint)((int)c.T9 >> 12); ulong tmp4 = (ulong)(c.T0) * (ulong)(c.T3); c.LO = (uint)tmp4; c.HI = (uint)(tmp4 >> 32); a.WriteU16(c.A1, (ushort)(c.T8)); c.T8 = c.LO; ulong tmp6 = (ulong)(c.T1) * (ulong)(c.T6); c.LO = (uint)tmp6; c.HI = (uint)(tmp6 >> 32); c.T9 = c.LO; c.T9 = c.T8 - c.T9; c.T8 = (uint)((int)c.T9 >> 12); ulong tmp8 = (ulong)(c.T0) * (ulong)(c.T4); c.LO = (uint)tmp8; c.HI = (uint)(tmp8 >> 32); a.WriteU16(c.A1 + 2, (ushort)(c.T8)); c.T8 = c.LO; ulong tmp10 = (ulong)(c.T1) * (ulong)(c.T7); c.LO = (uint)tmp10; c.HI = (uint)(tmp10 >> 32); c.T9 = c.LO; c.T9 = c.T8 - c.T9; c.T8 = (uint)((int)c.T9 >> 12); ulong tmp12 = (ulong)(c.T1) * (ulong)(c.T2); c.LO = (uint)tmp12; c.HI = (uint)(tmp12 >> 32); a.WriteU16(c.A1 + 4, (ushort)(c.T8)); c.T8 = c.LO; ulong tmp14 = (ulong)(c.T0) * (ulong)(c.T5); c.LO = (uint)tmp14; c.HI = (uint)(tmp14 >> 32); c.T9 = c.LO; c.T9 = c.T8 + c.T9; c.T8 = (uint)((int)c.T9 >> 12); ulong tmp16 = (ulong)(c.T1) * (ulong)(c.T3); c.LO = (uint)tmp16; c.HI = (uint)(tmp16 >> 32); a.WriteU16(c.A1 + 6, (ushort)(c.T8)); c.T8 = c.LO; ulong tmp18 = (ulong)(c.T0) * (ulong)(c.T6); c.LO = (uint)tmp18; c.HI = (uint)(tmp18 >> 32); c.T9 = c.LO; c.T9 = c.T8 + c.T9; c.T8 = (uint)((int)c.T9 >> 12); ulong tmp20 = (ulong)(c.T1) * (ulong)(c.T4); c.LO = (uint)tmp20; c.HI = (uint)(tmp20 >> 32); a.WriteU16(c.A1 + 8, (ushort)(c.T8)); c.T8 = c.LO; ulong tmp22 = (ulong)(c.T0) * (ulong)(c.T7); c.LO = (uint)tmp22; c.HI = (uint)(tmp22 >> 32); c.T9 = c.LO; c.T9 = c.T8 + c.T9; c.T8 = (uint)((int)c.T9 >> 12); a.WriteU16(c.A1 + 10, (ushort)(c.T8)); 
        }


        // Function: func_800A4588

        // Address: 0x800A4588
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4588(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The 20 bytes at A0 load GTE control registers 0–4, and the 8 bytes at A1 load data
            // registers 0–1 before MvmvaOp runs. Data registers 9–11 are then stored as three
            // 16-bit halves at A2, A2+2 and A2+4, so higher bits are dropped. V0 returns A2.
            c.T0 = a.ReadU32(c.A0); c.T1 = a.ReadU32(c.A0 + 4); c.T2 = a.ReadU32(c.A0 + 8); c.T3 = a.ReadU32(c.A0 + 12); c.T4 = a.ReadU32(c.A0 + 16); ZalriVel.Runtime.Gte.WriteControl(0, c.T0, (uint)(2148156828)); ZalriVel.Runtime.Gte.WriteControl(1, c.T1, (uint)(2148156832)); ZalriVel.Runtime.Gte.WriteControl(2, c.T2, (uint)(2148156836)); ZalriVel.Runtime.Gte.WriteControl(3, c.T3, (uint)(2148156840)); ZalriVel.Runtime.Gte.WriteControl(4, c.T4, (uint)(2148156844)); c.T0 = a.ReadU32(c.A1); ZalriVel.Runtime.Gte.Write(0, c.T0); c.T1 = a.ReadU32(c.A1 + 4); ZalriVel.Runtime.Gte.Write(1, c.T1); ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3); c.T0 = ZalriVel.Runtime.Gte.Read(9); c.T1 = ZalriVel.Runtime.Gte.Read(10); c.T2 = ZalriVel.Runtime.Gte.Read(11); a.WriteU16(c.A2, (ushort)(c.T0)); a.WriteU16(c.A2 + 2, (ushort)(c.T1)); a.WriteU16(c.A2 + 4, (ushort)(c.T2)); c.V0 = c.A2; 
        }


        // Function: func_800A45E8

        // Address: 0x800A45E8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A45E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Nine shorts are copied from A0 to A1 as a 3×3 transpose. Source index r·3+c lands at
            // c·3+r, so s3 at offset 6 ends at offset 2 and s7 at offset 14 ends at offset 10.
            // Each source word is read before any destination write that overlaps it, so A0 == A1
            // gives the same result. V0 returns A1.
            c.V0 = c.A1; c.T1 = a.ReadU32(c.A0); c.T2 = a.ReadU32(c.A0 + 4); a.WriteU32(c.A1 + 4, c.T1); a.WriteU32(c.A1, c.T2); a.WriteU16(c.A1, (ushort)(c.T1)); c.T3 = a.ReadU32(c.A0 + 8); c.T1 = a.ReadU32(c.A0 + 12); a.WriteU32(c.A1 + 12, c.T3); a.WriteU32(c.A1 + 8, c.T1); a.WriteU16(c.A1 + 12, (ushort)(c.T2)); a.WriteU16(c.A1 + 8, (ushort)(c.T3)); c.T2 = (uint)(short)a.ReadU16(c.A0 + 16); a.WriteU16(c.A1 + 4, (ushort)(c.T1)); a.WriteU16(c.A1 + 16, (ushort)(c.T2)); 
        }


        // Function: func_800A4628

        // Address: 0x800A4628
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4628(CpuContext c, IMemory m)
        {
            // GP+1016 is set to 1. Five two-word records at base+13756, +14256, +14384, +14452 and
            // +27140 are zeroed, and their addresses go into GP slots 2032, 2040, 2048, 2056 and
            // 2156. Neighbouring 16-bit slots at GP+2028, 2036, 2052, 2060 and 2160 are cleared as
            // well.
            PSMemory a = (PSMemory)m;
            // Five blocks 32 bytes apart, at base+14756 through +14884, get 4096 in shorts 0, 4
            // and 8 and zero in shorts 1–3 and 5–7. That is an identity 3×3 in the same
            // 12-fraction-bit format func_800A43E8 shifts by. The blocks at +14756 and +14788 also
            // clear words 20–28. The word at base − 8716, which func_800A47C0 fills, is zeroed
            // here too.
            c.V0 = 1; a.WriteU32(c.GP + 1016, c.V0); c.V0 = 2148466688; c.V1 = c.V0 + 14256; a.WriteU32(c.V0 + 14256, 0); c.V0 = 2148466688; a.WriteU32(c.GP + 2040, c.V1); a.WriteU32(c.V1 + 4, 0); c.V1 = c.V0 + 14452; a.WriteU32(c.GP + 2056, c.V1); a.WriteU32(c.V0 + 14452, 0); a.WriteU32(c.V1 + 4, 0); c.V1 = 2148466688; c.V0 = c.V1 + 27140; a.WriteU32(c.GP + 2156, c.V0); a.WriteU32(c.V0 + 4, 0); c.V0 = 2148466688; a.WriteU32(c.V1 + 27140, 0); c.V1 = c.V0 + 13756; a.WriteU32(c.GP + 2032, c.V1); a.WriteU32(c.V0 + 13756, 0); a.WriteU32(c.V1 + 4, 0); c.V1 = 2148466688; c.V0 = c.V1 + 14384; a.WriteU32(c.GP + 2048, c.V0); a.WriteU32(c.V0 + 4, 0); c.V0 = 2148466688; a.WriteU32(c.V1 + 14384, 0); c.V1 = 4096; a.WriteU32(c.V0 + 14788, c.V1); c.V0 = c.V0 + 14788; a.WriteU32(c.V0 + 4, 0); a.WriteU32(c.V0 + 8, c.V1); a.WriteU32(c.V0 + 12, 0); a.WriteU16(c.V0 + 16, (ushort)(c.V1)); a.WriteU32(c.V0 + 20, 0); a.WriteU32(c.V0 + 24, 0); a.WriteU32(c.V0 + 28, 0); c.V0 = 2148466688; a.WriteU32(c.V0 + 14820, c.V1); c.V0 = c.V0 + 14820; a.WriteU16(c.GP + 2036, (ushort)(0)); a.WriteU16(c.GP + 2060, (ushort)(0)); a.WriteU16(c.GP + 2160, (ushort)(0)); a.WriteU16(c.GP + 2028, (ushort)(0)); a.WriteU16(c.GP + 2052, (ushort)(0)); a.WriteU32(c.GP + 2044, 0); a.WriteU32(c.V0 + 4, 0); a.WriteU32(c.V0 + 8, c.V1); a.WriteU32(c.V0 + 12, 0); a.WriteU16(c.V0 + 16, (ushort)(c.V1)); c.V0 = 2148466688; a.WriteU32(c.V0 + 14852, c.V1); c.V0 = c.V0 + 14852; a.WriteU32(c.V0 + 4, 0); a.WriteU32(c.V0 + 8, c.V1); a.WriteU32(c.V0 + 12, 0); a.WriteU16(c.V0 + 16, (ushort)(c.V1)); c.V0 = 2148466688; a.WriteU32(c.V0 + 14884, c.V1); c.V0 = c.V0 + 14884; a.WriteU32(c.V0 + 4, 0); a.WriteU32(c.V0 + 8, c.V1); a.WriteU32(c.V0 + 12, 0); a.WriteU16(c.V0 + 16, (ushort)(c.V1)); c.V0 = 2148466688; a.WriteU32(c.V0 + 14756, c.V1); c.V0 = c.V0 + 14756; a.WriteU32(c.V0 + 4, 0); a.WriteU32(c.V0 + 8, c.V1); a.WriteU32(c.V0 + 12, 0); a.WriteU16(c.V0 + 16, (ushort)(c.V1)); a.WriteU32(c.V0 + 20, 0); a.WriteU32(c.V0 + 24, 0); a.WriteU32(c.V0 + 28, 0); c.V0 = 528482304; c.V0 = c.V0 + 20; c.At = 528482304; a.WriteU32(c.At + 52, c.V0); c.V0 = 528482304; c.V0 = c.V0 + 60; c.At = 528482304; a.WriteU32(c.At + 92, c.V0); c.V0 = 2148466688; c.A0 = 1365; c.At = 528482304; a.WriteU32(c.At + 8, 0); c.At = 528482304; a.WriteU32(c.At + 12, 0); c.At = 528482304; a.WriteU32(c.At + 136, 0); c.At = 528482304; a.WriteU32(c.At + 56, 0); a.WriteU32(c.GP + 2164, 0); a.WriteU32(c.GP + 2176, 0); a.WriteU32(c.GP + 1988, 0); a.WriteU32(c.V0 - 8716, 0); ZalriVel.Runtime.Gte.WriteControl(29, c.A0); c.A0 = 1024; ZalriVel.Runtime.Gte.WriteControl(30, c.A0); 
        }


        // Function: func_800A47C0

        // Address: 0x800A47C0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A47C0(CpuContext c, IMemory m)
        {
            // PolyPoolPatch.Relocate runs only after the Impl has written all four pool words and
            // both GP slots.
            func_800A47C0_Impl(c, m);
            PolyPoolPatch.Relocate(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A47C0_Impl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // With S1 = A0 and S0 = A1, func_800A403C is asked for 2·(A0 + A1) with A1 = 0. Its
            // result B is stored as {B, B+A0+A1} at base − 8716 and {B+A0, B+2·A0+A1} at base −
            // 8708. For example, A0 = 100 and A1 = 20 request 240 and store {B, B+120} and {B+100,
            // B+220}. A0 and A1 are kept in GP+2076 and GP+2072.
            c.SP = c.SP - 32; a.WriteU32(c.SP + 20, c.S1); c.S1 = c.A0; a.WriteU32(c.SP + 16, c.S0); c.S0 = c.A1; c.A0 = c.S1 + c.S0; c.A0 = c.A0 << 1; a.WriteU32(c.SP + 24, c.RA); a.WriteU32(c.GP + 2076, c.S1); a.WriteU32(c.GP + 2072, c.S0); c.A1 = 0; c.RA = 2148157424; func_800A403C(c, m); c.V1 = 2148466688; a.WriteU32(c.V1 - 8716, c.V0); c.V1 = c.V1 - 8716; c.A0 = c.V0 + c.S1; c.S0 = c.A0 + c.S0; a.WriteU32(c.V1 + 4, c.S0); c.V1 = 2148466688; a.WriteU32(c.V1 - 8708, c.A0); c.V1 = c.V1 - 8708; c.S0 = c.S0 + c.S1; a.WriteU32(c.V1 + 4, c.S0); c.RA = a.ReadU32(c.SP + 24); c.S1 = a.ReadU32(c.SP + 20); c.S0 = a.ReadU32(c.SP + 16); c.SP = c.SP + 32;
        }


        // Function: func_800A4830

        // Address: 0x800A4830
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4830(CpuContext c, IMemory m)
        {
            // When PreHook.Run returns false, the teardown below is skipped entirely and the pool
            // words stay as they are.
            if (!PreHook.Run(PolyPoolPatch.Restore, c, m)) return;


            func_800A4830_Impl(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4830_Impl(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The start word at base − 8716 goes to func_800A42B4 whether or not it is zero. After
            // that, all four pool words and GP+2076/2072 are cleared, undoing func_800A47C0. S0 is
            // spilled so the base survives the call.
            c.SP = c.SP - 24; a.WriteU32(c.SP + 16, c.S0); c.S0 = 2148466688; c.A0 = a.ReadU32(c.S0 - 8716); a.WriteU32(c.SP + 20, c.RA); c.RA = 2148157516; func_800A42B4(c, m); a.WriteU32(c.S0 - 8716, 0); c.S0 = c.S0 - 8716; c.V0 = 2148466688; a.WriteU32(c.S0 + 4, 0); a.WriteU32(c.V0 - 8708, 0); c.V0 = c.V0 - 8708; a.WriteU32(c.V0 + 4, 0); c.RA = a.ReadU32(c.SP + 20); c.S0 = a.ReadU32(c.SP + 16); a.WriteU32(c.GP + 2076, 0); a.WriteU32(c.GP + 2072, 0); c.SP = c.SP + 24;
        }


        // Function: func_800A4880

        // Address: 0x800A4880
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4880(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // This matches func_800A4588, except it reads data registers 25–27 as full 32-bit
            // words into 12 bytes at A2. V0 returns A2.
            c.T0 = a.ReadU32(c.A0); c.T1 = a.ReadU32(c.A0 + 4); c.T2 = a.ReadU32(c.A0 + 8); c.T3 = a.ReadU32(c.A0 + 12); c.T4 = a.ReadU32(c.A0 + 16); ZalriVel.Runtime.Gte.WriteControl(0, c.T0, (uint)(2148157588)); ZalriVel.Runtime.Gte.WriteControl(1, c.T1, (uint)(2148157592)); ZalriVel.Runtime.Gte.WriteControl(2, c.T2, (uint)(2148157596)); ZalriVel.Runtime.Gte.WriteControl(3, c.T3, (uint)(2148157600)); ZalriVel.Runtime.Gte.WriteControl(4, c.T4, (uint)(2148157604)); uint in0 = a.ReadU32(c.A1); ZalriVel.Runtime.Gte.Write(0, in0); uint in1 = a.ReadU32(c.A1 + 4); ZalriVel.Runtime.Gte.Write(1, in1); ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3); uint out0 = ZalriVel.Runtime.Gte.Read(25); a.WriteU32(c.A2, out0); uint out1 = ZalriVel.Runtime.Gte.Read(26); a.WriteU32(c.A2 + 4, out1); uint out2 = ZalriVel.Runtime.Gte.Read(27); a.WriteU32(c.A2 + 8, out2); c.V0 = c.A2; 
        }


        // Function: func_800A48D0

        // Address: 0x800A48D0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A48D0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // func_800A39FC is called with A0 = 4, the caller's A1, A2 masked to 16 bits and A3 =
            // the source. Its result S1 supplies a block pointer at +44. The block's +32 is set to
            // the block plus 64, and source fields are copied into it. Halves 0, 2 and 4 go to 0,
            // 2 and 54, words 8–24 go to 4–20, halves 28–34 go to 24–30, and words 36 and 40 go to
            // 44 and 48. Fields 52, 56 and 60 start at zero.
            c.SP = c.SP - 32; a.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0; c.A0 = 4; a.WriteU32(c.SP + 24, c.S2); c.S2 = c.A3; c.A2 = c.A2 & 65535; c.A3 = c.S0; a.WriteU32(c.SP + 28, c.RA); a.WriteU32(c.SP + 20, c.S1); c.RA = 2148157692; func_800A39FC(c, m); c.S1 = c.V0; c.A0 = a.ReadU32(c.S1 + 44); c.V0 = c.A0 + 64; a.WriteU32(c.A0 + 32, c.V0); c.V0 = a.ReadU32(c.S0 + 16); a.WriteU32(c.S1 + 28, c.V0); c.V0 = a.ReadU16(c.S0); a.WriteU16(c.A0, (ushort)(c.V0)); c.V0 = a.ReadU16(c.S0 + 2); a.WriteU16(c.A0 + 2, (ushort)(c.V0)); c.V0 = a.ReadU16(c.S0 + 4); a.WriteU16(c.A0 + 54, (ushort)(c.V0)); c.V0 = a.ReadU32(c.S0 + 8); a.WriteU32(c.A0 + 4, c.V0); c.V0 = a.ReadU32(c.S0 + 12); a.WriteU32(c.A0 + 8, c.V0); c.V0 = a.ReadU32(c.S0 + 16); a.WriteU32(c.A0 + 12, c.V0); c.V0 = a.ReadU32(c.S0 + 20); a.WriteU32(c.A0 + 16, c.V0); c.V0 = a.ReadU32(c.S0 + 24); a.WriteU32(c.A0 + 20, c.V0); c.V0 = a.ReadU16(c.S0 + 28); a.WriteU16(c.A0 + 24, (ushort)(c.V0)); c.V0 = a.ReadU16(c.S0 + 30); a.WriteU16(c.A0 + 26, (ushort)(c.V0)); c.V0 = a.ReadU16(c.S0 + 32); a.WriteU16(c.A0 + 28, (ushort)(c.V0)); c.V0 = a.ReadU16(c.S0 + 34); a.WriteU16(c.A0 + 30, (ushort)(c.V0)); c.V0 = a.ReadU32(c.S0 + 36); a.WriteU32(c.A0 + 44, c.V0); c.V0 = a.ReadU32(c.S0 + 40); a.WriteU16(c.A0 + 52, (ushort)(0)); a.WriteU32(c.A0 + 48, c.V0); a.WriteU32(c.A0 + 56, 0); a.WriteU32(c.A0 + 60, 0); if (c.S2 != 0) goto L0; c.V0 = a.ReadU32(c.GP + 1008); a.WriteU32(c.A0 + 36, c.V0); c.V0 = a.ReadU16(c.GP + 1012); a.WriteU16(c.A0 + 40, (ushort)(c.V0)); goto L1;
            L0: ;
            // A non-zero A3 supplies six bytes for block+36..41. Otherwise they come from GP+1008
            // and GP+1012.
            c.V0 = a.ReadU32(c.S2); a.WriteU32(c.A0 + 36, c.V0); c.V0 = a.ReadU16(c.S2 + 4); a.WriteU16(c.A0 + 40, (ushort)(c.V0));
            L1: ;
            // If bit 16 of block+2 is set, both the clearing loops and the callback are skipped.
            // Otherwise the source's first half selects a loop: 1 uses a 56-byte stride, 0 and 2
            // use a 40-byte stride, and any other value runs no loop. The count comes from
            // block+24.
            c.V0 = a.ReadU16(c.A0 + 2); c.V0 = c.V0 & 16; if (c.V0 != 0) goto L11; c.V0 = c.S1; c.V0 = 1; c.A1 = a.ReadU16(c.S0); c.V1 = a.ReadU16(c.A0 + 24); if (c.A1 == c.V0) goto L2; c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0); if (c.V0 == 0) goto L3; c.V0 = 2; c.V0 = c.V1; if (c.A1 == 0) goto L4; goto L8;
            L3: ;
            c.V0 = 2; if (c.A1 != c.V0) goto L8; goto L5;
            L4: ;
            c.A0 = a.ReadU32(c.A0 + 32); if (c.V0 == 0) goto L6; c.V1 = c.V1 - 1; goto L7;
            L7: ;
            // For kind 0, one word at +32 is cleared per entry, with Interrupts.Poll called each
            // pass. A count of 0 skips the loop.
            ZalriVel.Runtime.Interrupts.Poll(c, m); a.WriteU32(c.A0 + 32, 0); c.A0 = c.A0 + 40; c.V0 = c.V1; if (c.V0 == 0) goto L197; c.V1 = c.V1 - 1; goto L7;
            L197: ;
            c.V0 = c.V1;
            L6: ;
            c.V1 = c.V1 - 1; goto L8;
            L2: ;
            c.A0 = a.ReadU32(c.A0 + 32); c.V0 = c.V1; if (c.V0 == 0) goto L9; c.V1 = c.V1 - 1; goto L10;
            L10: ;
            // For kind 1 the entries are 56 bytes and the word at +48 is cleared. For example, a
            // count of 3 with the array at P clears P+48, P+104 and P+160.
            ZalriVel.Runtime.Interrupts.Poll(c, m); a.WriteU32(c.A0 + 48, 0); c.A0 = c.A0 + 56; c.V0 = c.V1; if (c.V0 == 0) goto L196; c.V1 = c.V1 - 1; goto L10;
            L196: ;
            c.V0 = c.V1;
            L9: ;
            c.V1 = c.V1 - 1; goto L8;
            L5: ;
            c.A0 = a.ReadU32(c.A0 + 32); c.V0 = c.V1; goto L14;
            L13: ;
            ZalriVel.Runtime.Interrupts.Poll(c, m); a.WriteU32(c.A0 + 32, 0); c.A0 = c.A0 + 40; c.V0 = c.V1;
            L14: ;
            // Kind 2 repeats the kind-0 clearing but tests the count before every pass, including
            // the first.
            if (c.V0 == 0) goto L12; c.V1 = c.V1 - 1; goto L13;
            L12: ;
            c.V0 = c.V1; c.V1 = c.V1 - 1;
            L8: ;
            // A non-zero word at source+8 is invoked through the Dispatcher with A0 = the result
            // record. Its return value is discarded, because V0 is reset to S1 just after.
            c.V0 = a.ReadU32(c.S0 + 8); if (c.V0 == 0) goto L11; c.A0 = c.S1; c.RA = 2148158172;ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            L11: ;
            // V0 returns the record from func_800A39FC on every path.
            c.V0 = c.S1; c.RA = a.ReadU32(c.SP + 28); c.S2 = a.ReadU32(c.SP + 24); c.S1 = a.ReadU32(c.SP + 20); c.S0 = a.ReadU32(c.SP + 16); c.SP = c.SP + 32;
        }


        // Function: func_800A4AF8

        // Address: 0x800A4AF8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4AF8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The word at block+60, which func_800A48D0 zeroes, goes to func_800A42B4 only when it
            // is non-zero. func_800A3BE0 then always receives the original A0, which S0 keeps
            // across the first call.
            c.SP = c.SP - 24; a.WriteU32(c.SP + 16, c.S0); c.S0 = c.A0; a.WriteU32(c.SP + 20, c.RA); c.V0 = a.ReadU32(c.S0 + 44); c.A0 = a.ReadU32(c.V0 + 60); if (c.A0 == 0) goto L_800A4B30; c.RA = 2148158248; func_800A42B4(c, m);
            L_800A4B30:
            c.A0 = c.S0; c.RA = 2148158256; func_800A3BE0(c, m); c.RA = a.ReadU32(c.SP + 20); c.S0 = a.ReadU32(c.SP + 16); c.SP = c.SP + 24;
        }


        // Function: func_800A4B40

        // Address: 0x800A4B40
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4B40(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Bit 2 is set in block+2 and block+26 is cleared. Other flag bits, including bit 16
            // tested by func_800A48D0, are left as they were.
            c.V1 = a.ReadU32(c.A0 + 44); c.V0 = a.ReadU16(c.V1 + 2); a.WriteU16(c.V1 + 26, (ushort)(0)); c.V0 = c.V0 | 2; a.WriteU16(c.V1 + 2, (ushort)(c.V0)); 
        }


        // Function: func_800A4B5C

        // Address: 0x800A4B5C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4B5C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // Bits 1 and 2 are set in block+2 and block+26 is cleared. Bit 256 is also set in the
            // record's own half at A0+10.
            c.V1 = a.ReadU32(c.A0 + 44); c.V0 = a.ReadU16(c.V1 + 2); a.WriteU16(c.V1 + 26, (ushort)(0)); c.V0 = c.V0 | 3; a.WriteU16(c.V1 + 2, (ushort)(c.V0)); c.V0 = a.ReadU16(c.A0 + 10); c.V0 = c.V0 | 256; a.WriteU16(c.A0 + 10, (ushort)(c.V0)); 
        }


        // Function: func_800A4B88

        // Address: 0x800A4B88
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4B88(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The three words at A0 are passed in T0–T2 rather than the argument registers. A0 and
            // RA reach func_800A4BD8 unchanged.
            c.T0 = a.ReadU32(c.A0); c.T1 = a.ReadU32(c.A0 + 4); c.T2 = a.ReadU32(c.A0 + 8);func_800A4BD8(c, m);
        }


        // Function: func_800A4B9C

        // Address: 0x800A4B9C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A4B9C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // RA is parked in A3 instead of on the stack, so the caller's A3 is lost. RA is only
            // restored correctly if func_800A4BFC leaves A3 alone. Whatever T0–T2 hold afterwards
            // is stored as three words at A1.
            c.T0 = a.ReadU32(c.A0); c.T1 = a.ReadU32(c.A0 + 4); c.T2 = a.ReadU32(c.A0 + 8); c.A3 = c.RA; c.RA = 2148158388; func_800A4BFC(c, m); a.WriteU32(c.A1, c.T0); a.WriteU32(c.A1 + 4, c.T1); a.WriteU32(c.A1 + 8, c.T2); c.RA = c.A3; 
        }
    }
}
