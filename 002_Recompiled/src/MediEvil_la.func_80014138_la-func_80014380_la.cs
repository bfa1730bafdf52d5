/*
 * Routines that drive a MIPS register context (CpuContext) and emulated memory (PSMemory) step by
 * step as machine code would. Most of them lower SP to open a frame, save RA and any S register
 * they use, pass arguments in A0–A3 to helpers in MediEvil_game, then restore those registers and
 * SP. Most reach shared state through the pointer word at 0x1f8100a4 (called base below), reading
 * or writing its fields at 0x5a, 0x5c, 0x8, 0xc, 0x74 and 0x90. Many call func_80046D74 with A1 =
 * 1 and a small code in A0. func_800142C8 sets the byte that func_80014278 tests to choose that
 * code.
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
        /// Decrements the 16-bit counter at offset 0x34 of the object whose address is at
        /// [base+0x90], and picks a branch from the counter's value before the decrement. V0 is 0
        /// on every return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014138_la(CpuContext ctx, IMemory mem)
        {
            // unchecked makes the int/uint casts and additions wrap modulo 2^32, as register
            // arithmetic does, instead of throwing.
            unchecked
            {
                // Casting mem to PSMemory throws InvalidCastException for any other IMemory. c and
                // m are aliases, so every register write stays visible to the caller.
                var c = ctx; var m = (PSMemory)mem;
                c.V0 = 0x1f810000; /* lui v0,0x1f81 */
                c.A2 = m.ReadU32(c.V0 + 0xa4);
                // Opens a 0x18-byte frame. RA is saved at SP+0x10 because each call below
                // overwrites c.RA, and it is reloaded just before SP is restored.
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.A1 = m.ReadU32(c.A2 + 0x90);
                c.V0 = m.ReadU16(c.A1 + 0x34);
                c.V1 = (uint)((int)c.V0 - 0x1); /* addiu v1,v0,-0x1 */
                // Shifting the zero-extended halfword left 16 moves its bit 15 into the sign bit,
                // so the test treats the old counter as signed. 5 or 0 take the first branch (0 is
                // stored back as 0xFFFF), while 0x8000 takes the second and is stored as 0x7FFF.
                c.V0 = c.V0 << 16;
                bool report;
                if ((int)c.V0 >= 0)
                {
                    m.WriteU16(c.A1 + 0x34, (ushort)c.V1); /* sh v1,0x34(a1) */
                    c.A0 = (uint)((int)0x0 + 0x0); /* addu a0,zero,zero */
                    // Arguments for func_80048DB8: A0 = 0, A1 = the counter object, A2 = base +
                    // 0x10, A3 = object + 0x24.
                    c.A2 = (uint)((int)c.A2 + 0x10); /* addiu a2,a2,0x10 */
                    c.A3 = (uint)((int)c.A1 + 0x24); /* addiu a3,a1,0x24 */
                    c.RA = 0x8001418c; /* jal 0x80048db8 */
                    MediEvil_game.func_80048DB8(c, m);
                    // A zero result from func_80048DB8 leads to a report with code 0xd. Any other
                    // result ends the method without a report.
                    report = c.V0 == 0;
                    c.V0 = (uint)((int)0x0 + 0x0); /* addu v0,zero,zero */
                    if (report)
                        c.A0 = (uint)((int)0x0 + 0xd); /* addiu a0,zero,0xd */
                }
                else
                {
                    m.WriteU16(c.A1 + 0x34, (ushort)c.V1); /* sh v1,0x34(a1) */
                    // Negative counter: func_80048548 is called with 0x8d and 1, and the report
                    // that follows always uses code 0xe.
                    c.A0 = (uint)((int)0x0 + 0x8d); /* addiu a0,zero,0x8d */
                    c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                    c.RA = 0x80014174; /* jal 0x80048548 */
                    MediEvil_game.func_80048548(c, m);
                    c.A0 = (uint)((int)0x0 + 0xe); /* addiu a0,zero,0xe */
                    report = true;
                }
                // Shared report step: func_80046D74(A0 = 0xd or 0xe, A1 = 1).
                if (report)
                {
                    c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                    c.RA = 0x800141a0; /* jal 0x80046d74 */
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = (uint)((int)0x0 + 0x0); /* addu v0,zero,zero */
                }
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Calls func_8003C3F4 with the object at [base+0x90]. It then sign-extends the halfword at
        /// base+0x5a into the word at offset 0x3c of the object at [base+0xc], so 0xFFF0 is stored
        /// as 0xFFFFFFF0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141B4(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.S0); /* sw s0,0x10(sp) */
                // S0 keeps 0x1f810000 across the call, so base can be reloaded afterwards; the V
                // registers holding it before may be changed by the callee.
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                m.WriteU32(c.SP + 0x14, c.RA); /* sw ra,0x14(sp) */
                c.A0 = m.ReadU32(c.V0 + 0x90);
                c.RA = 0x800141d4; /* jal 0x8003c3f4 */
                MediEvil_game.func_8003C3F4(c, m);
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                c.V1 = m.ReadU32(c.V0 + 0xc);
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x5a);
                m.WriteU32(c.V1 + 0x3c, c.V0); /* sw v0,0x3c(v1) */
                c.RA = m.ReadU32(c.SP + 0x14); /* lw ra,0x14(sp) */
                c.S0 = m.ReadU32(c.SP + 0x10); /* lw s0,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Calls func_80047FC8, then func_80046D74 with A0 = A1 = 1. No memory is written here
        /// except the saved RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141FC(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.RA = 0x8001420c; /* jal 0x80047fc8 */
                MediEvil_game.func_80047FC8(c, m);
                c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                c.A1 = c.A0; /* or a1,a0,zero */
                c.RA = 0x80014218; /* jal 0x80046d74 */
                MediEvil_game.func_80046D74(c, m);
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Acts only when the signed byte at base+0x5c equals 1. It stores (result of func_800A43B8
        /// &amp; 7) + 0xd, a value from 0xd to 0x14, in the byte at offset 0x20 of the object at
        /// [base+0x74]. For example, a result of 0x2B gives 3 + 0xd = 0x10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014228_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.S0); /* sw s0,0x10(sp) */
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                m.WriteU32(c.SP + 0x14, c.RA); /* sw ra,0x14(sp) */
                // Sign extension means a stored byte 0xFF reads as -1 and so does not match 1.
                c.V1 = (uint)(sbyte)m.ReadU8(c.V0 + 0x5c);
                c.V0 = (uint)((int)0x0 + 0x1); /* addiu v0,zero,0x1 */
                if (c.V1 == c.V0)
                {
                    c.RA = 0x80014254; /* jal 0x800a43b8 */
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = m.ReadU32(c.S0 + 0xa4);
                    c.V0 = c.V0 & 0x7;
                    c.V1 = m.ReadU32(c.V1 + 0x74);
                    c.V0 = (uint)((int)c.V0 + 0xd); /* addiu v0,v0,0xd */
                    m.WriteU8(c.V1 + 0x20, (byte)c.V0); /* sb v0,0x20(v1) */
                }
                c.RA = m.ReadU32(c.SP + 0x14); /* lw ra,0x14(sp) */
                c.S0 = m.ReadU32(c.SP + 0x10); /* lw s0,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Calls func_80047FC8, then func_80046D74 with A1 = 1 and A0 chosen from the byte at
        /// offset 7 of the object at [base+0xc]: 1 when that byte is zero, 3 otherwise.
        /// func_800142C8 is one writer of that byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014278(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.RA = 0x80014288; /* jal 0x80047fc8 */
                MediEvil_game.func_80047FC8(c, m);
                c.V0 = 0x1f810000; /* lui v0,0x1f81 */
                c.V0 = m.ReadU32(c.V0 + 0xa4);
                c.V0 = m.ReadU32(c.V0 + 0xc);
                c.V0 = m.ReadU8(c.V0 + 0x7);
                c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                if (c.V0 != 0)
                    c.A0 = (uint)((int)0x0 + 0x3); /* addiu a0,zero,0x3 */
                c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                c.RA = 0x800142b8; /* jal 0x80046d74 */
                MediEvil_game.func_80046D74(c, m);
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Runs its body only when three conditions hold: the signed byte at base+0x5c is 1, the
        /// halfword at the address stored at 0x800EDB28 is also 1, and bit 0 is set in a 48-byte
        /// table entry at 0x800DF304 picked by the word at offset 0xc of the object at
        /// [0x800EDB3C]. Otherwise it only pops its frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800142C8(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.V0 = 0x1f810000; /* lui v0,0x1f81 */
                c.A2 = m.ReadU32(c.V0 + 0xa4);
                c.SP = (uint)((int)c.SP - 0x18); /* addiu sp,sp,-0x18 */
                m.WriteU32(c.SP + 0x10, c.RA); /* sw ra,0x10(sp) */
                c.V1 = (uint)(sbyte)m.ReadU8(c.A2 + 0x5c);
                c.V0 = (uint)((int)0x0 + 0x1); /* addiu v0,zero,0x1 */
                bool taken = c.V1 == c.V0;
                c.V0 = 0x800f0000; /* lui v0,0x800f */
                if (taken)
                {
                    // 0x800f0000 - 0x24d8 gives 0x800EDB28. A3 keeps the halfword read there,
                    // which the inner body stores as a byte.
                    c.V0 = m.ReadU32(c.V0 - 0x24d8);
                    c.A3 = m.ReadU16(c.V0 + 0x00);
                    taken = c.A3 == c.V1;
                    c.V0 = 0x800f0000; /* lui v0,0x800f */
                    if (taken)
                    {
                        c.V0 = m.ReadU32(c.V0 - 0x24c4);
                        c.V1 = 0x800e0000; /* lui v1,0x800e */
                        c.A0 = m.ReadU32(c.V0 + 0xc);
                        c.V1 = (uint)((int)c.V1 - 0xcfc); /* addiu v1,v1,-0xcfc */
                        // Index times 48: (i<<1)+i = 3i, then <<4 = 48i. Index 2, for example,
                        // reads the word at 0x800DF304 + 0x60.
                        c.V0 = c.A0 << 1;
                        c.V0 = (uint)((int)c.V0 + (int)c.A0);
                        c.V0 = c.V0 << 4;
                        c.V0 = (uint)((int)c.V0 + (int)c.V1);
                        c.V0 = m.ReadU32(c.V0 + 0x0);
                        c.V0 = c.V0 & 0x1;
                        c.A0 = (uint)((int)0x0 + 0x2); /* addiu a0,zero,0x2 */
                        if (c.V0 != 0)
                        {
                            // Copies the halfword at offset 0x24 of the object at [base+0x8] into
                            // base+0x5a, the field func_800141B4 copies. It also writes A3, known
                            // to be 1 here, to offset 7 of the object at [base+0xc].
                            c.V0 = m.ReadU32(c.A2 + 0x8);
                            c.V1 = m.ReadU32(c.A2 + 0xc);
                            c.V0 = m.ReadU16(c.V0 + 0x24);
                            c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                            m.WriteU16(c.A2 + 0x5a, (ushort)c.V0); /* sh v0,0x5a(a2) */
                            m.WriteU8(c.V1 + 0x7, (byte)c.A3); /* sb a3,0x7(v1) */
                            // Three calls follow in order: func_80046D74(2, 1), then
                            // func_8004B54C(1, 0x800ED6C0, 3), then func_80048548(0x84, 1).
                            c.RA = 0x80014350; /* jal 0x80046d74 */
                            MediEvil_game.func_80046D74(c, m);
                            c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                            c.A1 = 0x800f0000; /* lui a1,0x800f */
                            c.A1 = (uint)((int)c.A1 - 0x2940); /* addiu a1,a1,-0x2940 */
                            c.A2 = (uint)((int)0x0 + 0x3); /* addiu a2,zero,0x3 */
                            c.RA = 0x80014364; /* jal 0x8004b54c */
                            MediEvil_game.func_8004B54C(c, m);
                            c.A0 = (uint)((int)0x0 + 0x84); /* addiu a0,zero,0x84 */
                            c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                            c.RA = 0x80014370; /* jal 0x80048548 */
                            MediEvil_game.func_80048548(c, m);
                        }
                    }
                }
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Has no prologue. It repeats the last call of func_800142C8 with the caller's A0 and A1 =
        /// 1, then restores RA from SP+0x10 and pops 0x18 bytes. It therefore only works when SP
        /// points at such a frame with RA saved there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                c.RA = 0x80014370; /* jal 0x80048548 */
                MediEvil_game.func_80048548(c, m);
                c.RA = m.ReadU32(c.SP + 0x10); /* lw ra,0x10(sp) */
                c.SP = (uint)((int)c.SP + 0x18); /* addiu sp,sp,0x18 */
            }
        }

        /// <summary>
        /// Keeps the object at [base+0x90] in S1 across four calls. After func_80047FC8 and
        /// func_80046D74(2, 1), it clears bit 0 of a byte reached through a pointer chain and calls
        /// func_800472F8(1, 0x800172D0, 1). Finally it hands func_8003D6A8 a 12-byte record built
        /// on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014380_la(CpuContext ctx, IMemory mem)
        {
            unchecked
            {
                var c = ctx; var m = (PSMemory)mem;
                // The 0x30-byte frame holds the record at SP+0x10..0x1B, below S0, S1 and RA at
                // 0x20, 0x24 and 0x28.
                c.SP = (uint)((int)c.SP - 0x30); /* addiu sp,sp,-0x30 */
                m.WriteU32(c.SP + 0x20, c.S0); /* sw s0,0x20(sp) */
                c.S0 = 0x1f810000; /* lui s0,0x1f81 */
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                m.WriteU32(c.SP + 0x28, c.RA); /* sw ra,0x28(sp) */
                m.WriteU32(c.SP + 0x24, c.S1); /* sw s1,0x24(sp) */
                c.S1 = m.ReadU32(c.V0 + 0x90);
                c.RA = 0x800143a4; /* jal 0x80047fc8 */
                MediEvil_game.func_80047FC8(c, m);
                c.A0 = (uint)((int)0x0 + 0x2); /* addiu a0,zero,0x2 */
                c.A1 = (uint)((int)0x0 + 0x1); /* addiu a1,zero,0x1 */
                c.RA = 0x800143b0; /* jal 0x80046d74 */
                MediEvil_game.func_80046D74(c, m);
                // The chain base→[+0x74]→[+0x4]→[+0x20]→[+0x14] ends at the byte at offset 1 of
                // the last pointer. Masking with 0xfe clears only bit 0, so 0x07 becomes 0x06.
                c.V0 = m.ReadU32(c.S0 + 0xa4);
                c.V0 = m.ReadU32(c.V0 + 0x74);
                c.V0 = m.ReadU32(c.V0 + 0x4);
                c.A0 = (uint)((int)0x0 + 0x1); /* addiu a0,zero,0x1 */
                c.V0 = m.ReadU32(c.V0 + 0x20);
                c.A1 = 0x80010000; /* lui a1,0x8001 */
                c.V1 = m.ReadU32(c.V0 + 0x14);
                c.A1 = (uint)((int)c.A1 + 0x72d0); /* addiu a1,a1,0x72d0 */
                c.V0 = m.ReadU8(c.V1 + 0x1);
                c.A2 = c.A0; /* or a2,a0,zero */
                c.V0 = c.V0 & 0xfe;
                m.WriteU8(c.V1 + 0x1, (byte)c.V0); /* sb v0,0x1(v1) */
                c.RA = 0x800143ec; /* jal 0x800472f8 */
                MediEvil_game.func_800472F8(c, m);
                // func_8002348C receives the record address, 0 and 0xc. The halfword 0x391b at
                // offset 0 and the byte 1 at offset 3 are written after it returns, so that call
                // cannot overwrite them.
                c.A0 = (uint)((int)c.SP + 0x10); /* addiu a0,sp,0x10 */
                c.A1 = (uint)((int)0x0 + 0x0); /* addu a1,zero,zero */
                c.A2 = (uint)((int)0x0 + 0xc); /* addiu a2,zero,0xc */
                c.RA = 0x800143fc; /* jal 0x8002348c */
                MediEvil_game.func_8002348C(c, m);
                // func_8003D6A8 gets the record in A0 and, in A1, the object that S1 kept across
                // the earlier calls.
                c.A0 = (uint)((int)c.SP + 0x10); /* addiu a0,sp,0x10 */
                c.A1 = c.S1; /* or a1,s1,zero */
                c.V0 = (uint)((int)0x0 + 0x391b); /* addiu v0,zero,0x391b */
                m.WriteU16(c.SP + 0x10, (ushort)c.V0); /* sh v0,0x10(sp) */
                c.V0 = (uint)((int)0x0 + 0x1); /* addiu v0,zero,0x1 */
                m.WriteU8(c.SP + 0x13, (byte)c.V0); /* sb v0,0x13(sp) */
                c.RA = 0x80014418; /* jal 0x8003d6a8 */
                MediEvil_game.func_8003D6A8(c, m);
                c.RA = m.ReadU32(c.SP + 0x28); /* lw ra,0x28(sp) */
                c.S1 = m.ReadU32(c.SP + 0x24); /* lw s1,0x24(sp) */
                c.S0 = m.ReadU32(c.SP + 0x20); /* lw s0,0x20(sp) */
                c.SP = (uint)((int)c.SP + 0x30); /* addiu sp,sp,0x30 */
            }
        }
    }
}
