/*
 * Routines on the same register context and memory as the other MediEvil_la methods, mostly
 * working through the pointer at 0x1f8100a4 (base) and the word at 0x800EEE1C. func_8001442C opens
 * a 0x30-byte frame, makes a call, begins dividing the counter at 0x800EEE1C, and hands control to
 * func_80014468_la. func_80014468_la uses that frame and S0, S1, T0 and A0, then pops the frame;
 * func_800145B0_la is only that pop. func_800145C8_la stores 0x10000 at offset 0x6c of the object
 * at [base+0x80], which is the value func_80014468_la tests. func_800146BC rewrites
 * base+0x10..0x21, the block func_8001477C passes on.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Functions
    /// </summary>
    public static partial class MediEvil_la
    {
        /// <summary>
        /// Calls func_8003D838 with the object at [base+0x90]. It then multiplies the counter n at
        /// 0x800EEE1C by 0x88888889, leaves the high word in T0 and n - 1 in A0, and passes
        /// straight into func_80014468_la, which finishes with the frame opened here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001442C(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x30); /* addiu sp,sp,-0x30 */
                m.WriteU32(c.SP + 0x20, c.S0); /* sw s0,0x20(sp) */
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                m.WriteU32(c.SP + 0x28, c.RA); /* sw ra,0x28(sp) */
                m.WriteU32(c.SP + 0x24, c.S1); /* sw s1,0x24(sp) */
                c.A0 = m.ReadU32(c.V0 + 0x90);
                c.S1 = 0x800f0000; /* lui s1,0x800f */
                c.RA = 0x80014450; /* jal 0x8003d838 */
                MediEvil_game.func_8003D838(c, m);
                c.A0 = m.ReadU32(c.S1 - 0x11e4);
                c.V0 = 0x88880000; /* lui v0,0x8888 */
                c.V0 = c.V0 | 0x8889;
                // HI = floor(n * 0x88888889 / 2^32). Shifted right by 5 in func_80014468_la, it
                // equals floor(n / 60) for every 32-bit n; n = 125, for example, gives 2.
                ulong product = (ulong)c.A0 * (ulong)c.V0; /* multu a0,v0 */
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A0 = (uint)((int)c.A0 - 0x1); /* addiu a0,a0,-0x1 */
                c.T0 = c.HI; /* mfhi t0 */
                func_80014468_la(c, m);
            }
        }

        /// <summary>
        /// Continues from func_8001442C and relies on its frame and registers: S0 = 0x1f810000, S1
        /// = 0x800f0000, T0 = the high product word, A0 = n - 1. It returns V0 = 0 and pops the
        /// 0x30 frame, restoring RA, S1 and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                // V0 = q*15*4 = 60q, with q = floor(n/60). It equals n - 1 exactly when n mod 60
                // == 1: n = 61 gives 60 == 60, and n = 60 gives 60 != 59. For n = 0, A0 wraps to
                // 0xFFFFFFFF and does not match.
                c.V1 = c.T0 >> 5;
                c.V0 = c.V1 << 4;
                c.V0 = (uint)((int)c.V0 - (int)c.V1);
                c.V0 = c.V0 << 2;
                bool skip = c.V0 != c.A0;
                c.V0 = 0x800f0000; /* lui v0,0x800f */
                if (!skip)
                {
                    // On a match, func_800A43B8 is called and then func_80048548(0x97, 1). The
                    // first call's V0 is not read.
                    c.RA = 0x80014488; /* jal 0x800a43b8 */
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = (uint)((int)0x0 + 0x97); /* addiu a0,zero,0x97 */
                    c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                    c.RA = 0x80014494; /* jal 0x80048548 */
                    MediEvil_game.func_80048548(c, m);
                    c.V0 = 0x800f0000; /* lui v0,0x800f */
                }
                // Every pass writes the same three halfwords at offsets 0x6da, 0x6dc and 0x6de of
                // the object at [0x800EDB3C]; -0x45 is stored as 0xFFBB.
                c.V1 = m.ReadU32(c.V0 - 0x24c4);
                c.V0 = (uint)((int)0x0 + 0x141e); /* addiu v0,zero,0x141e */
                m.WriteU16(c.V1 + 0x6da, (ushort)c.V0); /* sh v0,0x6da(v1) */
                c.V0 = (uint)((int)0x0 - 0x45); /* addiu v0,zero,-0x45 */
                m.WriteU16(c.V1 + 0x6dc, (ushort)c.V0); /* sh v0,0x6dc(v1) */
                c.V0 = (uint)((int)0x0 + 0x12be); /* addiu v0,zero,0x12be */
                m.WriteU16(c.V1 + 0x6de, (ushort)c.V0); /* sh v0,0x6de(v1) */
                // n is read again from 0x800EEE1C, since A0 no longer holds it. Only when n & 3 ==
                // 0, every fourth value, is the three-word record at SP+0x10 built for
                // func_8002BAEC.
                c.V0 = m.ReadU32(c.S1 - 0x11e4);
                c.V0 = c.V0 & 0x3;
                c.A0 = (uint)((int)c.SP + 0x10); /* addiu a0,sp,0x10 */
                if (c.V0 == 0)
                {
                    c.A2 = m.ReadU32(c.S0 + 0xa4);
                    // Offset = (35 * h) >> 9, with h the signed halfword: ((h<<3)+h)<<2 = 36h,
                    // minus h gives 35h, then an arithmetic shift. h = 512 gives 35, and h = -512
                    // gives -35.
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x14);
                    c.V0 = c.V1 << 3;
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    c.V1 = m.ReadU32(c.A2 + 0x24);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    c.V1 = (uint)((int)c.V1 - (int)c.V0);
                    // Record: x = [base+0x24] minus the offset for the halfword at 0x14, y =
                    // [base+0x28] unchanged, z = [base+0x2c] minus the offset for the halfword at
                    // 0x20. The call gets A0 = record, A1 = 0xc8, A2 = 1, A3 = 0.
                    m.WriteU32(c.SP + 0x10, c.V1); /* sw v1,0x10(sp) */
                    c.V0 = m.ReadU32(c.A2 + 0x28);
                    c.A1 = (uint)((int)0x0 + 0xc8); /* addiu a1,zero,0xc8 */
                    m.WriteU32(c.SP + 0x14, c.V0); /* sw v0,0x14(sp) */
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 0x20);
                    c.A3 = (uint)((int)0x0 + 0x0); /* addu a3,zero,zero */
                    c.V0 = c.V1 << 3;
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    c.V0 = (uint)((int)c.V0 >> 9);
                    c.V1 = m.ReadU32(c.A2 + 0x2c);
                    c.A2 = (uint)((int)0x0 + 0x1); /* addiu a2,zero,0x1 */
                    c.V1 = (uint)((int)c.V1 - (int)c.V0);
                    m.WriteU32(c.SP + 0x18, c.V1); /* sw v1,0x18(sp) */
                    c.RA = 0x80014534; /* jal 0x8002baec */
                    MediEvil_game.func_8002BAEC(c, m);
                }
                c.A0 = m.ReadU32(c.S0 + 0xa4);
                c.V0 = m.ReadU32(c.A0 + 0x24);
                // The block below runs only when the signed word at base+0x24 is at least 0x122b.
                c.V0 = (uint)((int)c.V0 < (int)0x122b ? 1 : 0); /* slti v0,v0,0x122b */
                if (c.V0 == 0)
                {
                    c.V0 = m.ReadU32(c.A0 + 0x80);
                    c.V1 = m.ReadU32(c.V0 + 0x6c);
                    c.V0 = 0x10000; /* lui v0,0x1 */
                    // When the word at offset 0x6c of the object at [base+0x80] equals 0x10000, as
                    // func_800145C8_la sets it, three calls run in order: func_80047F60 with the
                    // word at base+0x3c, then func_80046D74(1, 1), then func_80047F98.
                    if (c.V1 == c.V0)
                    {
                        c.A0 = m.ReadU32(c.A0 + 0x3c);
                        c.RA = 0x80014574; /* jal 0x80047f60 */
                        MediEvil_game.func_80047F60(c, m);
                        c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                        c.A1 = c.A0; /* or a1,a0,zero */
                        c.RA = 0x80014580; /* jal 0x80046d74 */
                        MediEvil_game.func_80046D74(c, m);
                        c.RA = 0x80014588; /* jal 0x80047f98 */
                        MediEvil_game.func_80047F98(c, m);
                    }
                    // Both pointers are reloaded because the calls may change the V and A
                    // registers. An unsigned value of 0x3d5 or more is lowered by 0x3d4, so
                    // 0x10000 becomes 0xFC2C and 0x3d5 becomes 1; values of 0x3d4 and below stay
                    // unchanged.
                    c.V0 = m.ReadU32(c.S0 + 0xa4);
                    c.A0 = m.ReadU32(c.V0 + 0x80);
                    c.V1 = m.ReadU32(c.A0 + 0x6c);
                    c.V0 = (uint)(c.V1 < 0x3d5 ? 1 : 0); /* sltiu v0,v1,0x3d5 */
                    bool below = c.V0 != 0;
                    c.V0 = (uint)((int)c.V1 - 0x3d4); /* addiu v0,v1,-0x3d4 */
                    if (!below)
                        m.WriteU32(c.A0 + 0x6c, c.V0); /* sw v0,0x6c(a0) */
                }
                c.RA = m.ReadU32(c.SP + 0x28); /* lw ra,0x28(sp) */
                c.S1 = m.ReadU32(c.SP + 0x24); /* lw s1,0x24(sp) */
                c.S0 = m.ReadU32(c.SP + 0x20); /* lw s0,0x20(sp) */
                c.V0 = (uint)((int)0x0 + 0x0); /* addu v0,zero,zero */
                c.SP = (uint)((int)c.SP + 0x30); /* addiu sp,sp,0x30 */
            }
        }

        /// <summary>
        /// Repeats only the epilogue of func_80014468_la: it restores RA, S1 and S0 from a
        /// 0x30-byte frame, sets V0 = 0 and pops the frame. SP must therefore point at a frame laid
        /// out as func_8001442C builds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.RA = m.ReadU32(c.SP + 0x28); /* lw ra,0x28(sp) */
                c.S1 = m.ReadU32(c.SP + 0x24); /* lw s1,0x24(sp) */
                c.S0 = m.ReadU32(c.SP + 0x20); /* lw s0,0x20(sp) */
                c.V0 = (uint)((int)0x0 + 0x0); /* addu v0,zero,zero */
                c.SP = (uint)((int)c.SP + 0x30); /* addiu sp,sp,0x30 */
            }
        }

        /// <summary>
        /// Switches on the signed byte at base+0x5c. For 1, it calls func_8006CED0(0) and sets bit
        /// 0x8000 of the word at base+0x4c. For 2, it calls func_8006CED0(1) and stores 0x10000 at
        /// offset 0x6c of the object at [base+0x80]. Any other value changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145C8_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.S0); /* sw s0,0x10(sp) */
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                m.WriteU32(c.SP + 0x14, c.RA); /* sw ra,0x14(sp) */
                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x5c);
                c.V0 = (uint)((int)0x0 + 0x1); /* addiu v0,zero,0x1 */
                bool first = c.V1 == c.V0;
                // V0 is set to 2 before the branch, so the else-if compares the same byte against
                // 2.
                c.V0 = (uint)((int)0x0 + 0x2); /* addiu v0,zero,0x2 */
                if (first)
                {
                    c.A0 = (uint)((int)0x0 + 0x0); /* addu a0,zero,zero */
                    c.RA = 0x8001461c; /* jal 0x8006ced0 */
                    MediEvil_game.func_8006CED0(c, m);
                    c.V1 = m.ReadU32(c.S0 + 0xa4);
                    c.V0 = m.ReadU32(c.V1 + 0x4c);
                    c.V0 = c.V0 | 0x8000;
                    m.WriteU32(c.V1 + 0x4c, c.V0); /* sw v0,0x4c(v1) */
                }
                else if (c.V1 == c.V0)
                {
                    c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                    c.RA = 0x800145fc; /* jal 0x8006ced0 */
                    MediEvil_game.func_8006CED0(c, m);
                    c.V0 = m.ReadU32(c.S0 + 0xa4);
                    c.V1 = m.ReadU32(c.V0 + 0x80);
                    c.V0 = 0x10000; /* lui v0,0x1 */
                    m.WriteU32(c.V1 + 0x6c, c.V0); /* sw v0,0x6c(v1) */
                }
                c.RA = m.ReadU32(c.SP + 0x14); /* lw ra,0x14(sp) */
                c.S0 = m.ReadU32(c.SP + 0x10); /* lw s0,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Calls func_8003D808 with the object at [base+0x90] and func_800A8564 with 0x2ea. It then
        /// adds one to the halfword at 0x800EEE3C, offset 0x20 from the counter word func_8001442C
        /// reads; 0xFFFF wraps to 0 through the ushort store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014644_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.V0 = 0x1f810000; /* lui v0,0x1f81 */
                c.V0 = m.ReadU32(c.V0 + 0xa4);
                c.A0 = m.ReadU32(c.V0 + 0x90);
                c.RA = 0x80014660; /* jal 0x8003d808 */
                MediEvil_game.func_8003D808(c, m);
                c.A0 = (uint)((int)0x0 + 0x2ea); /* addiu a0,zero,0x2ea */
                c.RA = 0x80014668; /* jal 0x800a8564 */
                MediEvil_game.func_800A8564(c, m);
                c.V1 = 0x800f0000; /* lui v1,0x800f */
                c.V1 = (uint)((int)c.V1 - 0x11e4); /* addiu v1,v1,-0x11e4 */
                c.V0 = m.ReadU16(c.V1 + 0x20);
                c.V0 = (uint)((int)c.V0 + (int)0x1); /* addiu v0,v0,0x1 */
                m.WriteU16(c.V1 + 0x20, (ushort)c.V0); /* sh v0,0x20(v1) */
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Makes the same two calls that start func_80014380_la: func_80047FC8, then
        /// func_80046D74(2, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014690_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.RA = 0x800146a0; /* jal 0x80047fc8 */
                MediEvil_game.func_80047FC8(c, m);
                c.A0 = (uint)((int)0x0 + 0x2); /* addiu a0,zero,0x2 */
                c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                c.RA = 0x800146ac; /* jal 0x80046d74 */
                MediEvil_game.func_80046D74(c, m);
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Builds a three-halfword vector (-0x14, -0x2a, -0xb4) at SP+0x10 and passes it to
        /// func_800A4588 along with offset 0x10 of the object p at [0x800EDB40]. It then copies 18
        /// bytes from p+0x10 to base+0x10, and calls func_800485EC with A3 = 1 and with p's words
        /// at 0x24, 0x28 and 0x2c each offset by one vector component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800146BC(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x20); /* addiu sp,sp,-0x20 */
                // A1 and A2 both point at the same stack vector. Its components are read back from
                // the stack after the call rather than taken from the constants.
                c.A1 = (uint)((int)c.SP + 0x10); /* addiu a1,sp,0x10 */
                c.A2 = c.A1; /* or a2,a1,zero */
                m.WriteU32(c.SP + 0x18, c.S0); /* sw s0,0x18(sp) */
                c.S0 = 0x800f0000; /* lui s0,0x800f */
                c.A0 = m.ReadU32(c.S0 - 0x24c0);
                c.V0 = (uint)((int)0x0 - 0x14); /* addiu v0,zero,-0x14 */
                m.WriteU16(c.SP + 0x10, (ushort)c.V0); /* sh v0,0x10(sp) */
                c.V0 = (uint)((int)0x0 - 0x2a); /* addiu v0,zero,-0x2a */
                m.WriteU16(c.SP + 0x12, (ushort)c.V0); /* sh v0,0x12(sp) */
                c.V0 = (uint)((int)0x0 - 0xb4); /* addiu v0,zero,-0xb4 */
                m.WriteU32(c.SP + 0x1c, c.RA); /* sw ra,0x1c(sp) */
                m.WriteU16(c.SP + 0x14, (ushort)c.V0); /* sh v0,0x14(sp) */
                c.A0 = (uint)((int)c.A0 + 0x10); /* addiu a0,a0,0x10 */
                c.RA = 0x800146f8; /* jal 0x800a4588 */
                MediEvil_game.func_800A4588(c, m);
                // p is reloaded through S0, which kept 0x800f0000 across the call. The four words
                // and one halfword copied cover base+0x10 through base+0x21.
                c.V0 = 0x1f810000; /* lui v0,0x1f81 */
                c.V1 = m.ReadU32(c.S0 - 0x24c0);
                c.A0 = m.ReadU32(c.V0 + 0xa4);
                c.V0 = m.ReadU32(c.V1 + 0x10);
                m.WriteU32(c.A0 + 0x10, c.V0); /* sw v0,0x10(a0) */
                c.V0 = m.ReadU32(c.V1 + 0x14);
                m.WriteU32(c.A0 + 0x14, c.V0); /* sw v0,0x14(a0) */
                c.V0 = m.ReadU32(c.V1 + 0x18);
                m.WriteU32(c.A0 + 0x18, c.V0); /* sw v0,0x18(a0) */
                c.V0 = m.ReadU32(c.V1 + 0x1c);
                m.WriteU32(c.A0 + 0x1c, c.V0); /* sw v0,0x1c(a0) */
                c.V0 = m.ReadU16(c.V1 + 0x20);
                m.WriteU16(c.A0 + 0x20, (ushort)c.V0); /* sh v0,0x20(a0) */
                // Components are sign-extended, so a stored 0xFFEC adds -20 to p's word at 0x24.
                c.V0 = (uint)(short)m.ReadU16(c.SP + 0x10);
                c.A0 = m.ReadU32(c.V1 + 0x24);
                c.A3 = (uint)(short)m.ReadU16(c.SP + 0x12);
                c.A1 = m.ReadU32(c.V1 + 0x28);
                c.A2 = m.ReadU32(c.V1 + 0x2c);
                c.A0 = (uint)((int)c.A0 + (int)c.V0);
                c.A1 = (uint)((int)c.A1 + (int)c.A3);
                c.V0 = (uint)(short)m.ReadU16(c.SP + 0x14);
                c.A3 = (uint)((int)0x0 + 0x1); /* addiu a3,zero,0x1 */
                c.A2 = (uint)((int)c.A2 + (int)c.V0);
                c.RA = 0x8001476c; /* jal 0x800485ec */
                MediEvil_game.func_800485EC(c, m);
                c.RA = m.ReadU32(c.SP + 0x1c); /* lw ra,0x1c(sp) */
                c.S0 = m.ReadU32(c.SP + 0x18); /* lw s0,0x18(sp) */
                c.SP = (uint)((int)c.SP + 0x20); /* addiu sp,sp,0x20 */
            }
        }

        /// <summary>
        /// Calls func_800A4880 with base+0x10, 0x800173B4 and a stack record at SP+0x10. It then
        /// adds base's words at 0x24 and 0x2c to the record's first and third words, sets its
        /// second word to 0, and calls func_8002BAEC(record, 0x32, 3, 0x20).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001477C(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x28); /* addiu sp,sp,-0x28 */
                c.A1 = 0x80010000; /* lui a1,0x8001 */
                c.A1 = (uint)((int)c.A1 + 0x73b4); /* addiu a1,a1,0x73b4 */
                m.WriteU32(c.SP + 0x20, c.S0); /* sw s0,0x20(sp) */
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.A0 = m.ReadU32(c.S0 + 0xa4);
                c.A2 = (uint)((int)c.SP + 0x10); /* addiu a2,sp,0x10 */
                m.WriteU32(c.SP + 0x24, c.RA); /* sw ra,0x24(sp) */
                c.A0 = (uint)((int)c.A0 + 0x10); /* addiu a0,a0,0x10 */
                c.RA = 0x800147a4; /* jal 0x800a4880 */
                MediEvil_game.func_800A4880(c, m);
                c.A0 = (uint)((int)c.SP + 0x10); /* addiu a0,sp,0x10 */
                c.A2 = m.ReadU32(c.S0 + 0xa4);
                c.V0 = m.ReadU32(c.SP + 0x10);
                c.V1 = m.ReadU32(c.A2 + 0x24);
                c.A1 = (uint)((int)0x0 + 0x32); /* addiu a1,zero,0x32 */
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                m.WriteU32(c.SP + 0x10, c.V0); /* sw v0,0x10(sp) */
                c.V0 = m.ReadU32(c.SP + 0x14);
                c.V1 = m.ReadU32(c.A2 + 0x28);
                c.A3 = (uint)((int)0x0 + 0x20); /* addiu a3,zero,0x20 */
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                m.WriteU32(c.SP + 0x14, c.V0); /* sw v0,0x14(sp) */
                c.V0 = m.ReadU32(c.SP + 0x18);
                c.V1 = m.ReadU32(c.A2 + 0x2c);
                c.A2 = (uint)((int)0x0 + 0x3); /* addiu a2,zero,0x3 */
                // This zero replaces the sum stored at SP+0x14 just before, so func_8002BAEC sees
                // 0 as the record's middle word.
                m.WriteU32(c.SP + 0x14, (uint)((int)0x0 + 0)); /* sw zero,0x14(sp) */
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                m.WriteU32(c.SP + 0x18, c.V0); /* sw v0,0x18(sp) */
                c.RA = 0x800147f0; /* jal 0x8002baec */
                MediEvil_game.func_8002BAEC(c, m);
                c.RA = m.ReadU32(c.SP + 0x24); /* lw ra,0x24(sp) */
                c.S0 = m.ReadU32(c.SP + 0x20); /* lw s0,0x20(sp) */
                c.SP = (uint)((int)c.SP + 0x28); /* addiu sp,sp,0x28 */
            }
        }
    }
}
