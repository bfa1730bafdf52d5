/*
 * Maintains five slot objects reached through word +0x90 of the structure whose pointer is stored
 * at 0x1F8000A4, driven by the signed mode byte at +0x5C of that structure. func_800119F8 stores a
 * remainder modulo 300 at +0x62. For mode 17 it builds the five slots, loads a 300-step countdown
 * into block+0x2 and sets the flag word block+0xE0 to 1. func_80011ED4_sv counts that down: each
 * step moves the slot records using a table at 0x800E11E0 and the +0x62 value, and it marks the
 * slots when the count runs out. func_80011DB0 and func_80011DB8_sv mark the slots and hand off
 * three handles. func_80011F70 continues a loop pass using the caller's registers.
 */
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Dispatch;
using global::ZalriVel.Runtime.Memory;
namespace Recompiled
{
    public static partial class MediEvil_sv
    {
        /// <summary>
        /// For every mode, the +0x62 remainder, the +0x8C and +0x7C writes and the first slot loop
        /// all run before the mode byte is examined. So mode 17 always rebuilds the slots after any
        /// earlier set has been marked and its flag cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800119F8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Reserves 0x30 bytes and saves RA and S0–S6. The block at the end restores them from
            // the same offsets, so any new exit path must run that block too.
            c.SP -= 0x30u;
            mem.WriteU32(c.SP + 0x2Cu, c.RA);
            mem.WriteU32(c.SP + 0x28u, c.S6);
            mem.WriteU32(c.SP + 0x24u, c.S5);
            mem.WriteU32(c.SP + 0x20u, c.S4);
            mem.WriteU32(c.SP + 0x1Cu, c.S3);
            mem.WriteU32(c.SP + 0x18u, c.S2);
            mem.WriteU32(c.SP + 0x14u, c.S1);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            c.RA = 0x80011A20u;
            MediEvil_game.func_800A43B8(c, m);
            // The signed value in V0 is divided by 300 without a divide instruction. HI of
            // V0*0x1B4E81B5, shifted right by 5, minus the sign word in V1, gives the quotient
            // truncated toward zero.
            c.V1 = 0x1B4E0000u;
            c.V1 = 0x81B5u | c.V1;
            long result = (int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)(int)result;
            c.HI = (uint)(result >> 32);
            c.A1 = 0x1F800000u;
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = mem.ReadU32(c.A1 + 0xA4u);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 5);
            c.A0 = c.A0 - c.V1;
            // q*5, then *16 minus *1 gives q*75, then <<2 gives q*300. Subtracting leaves V0 mod
            // 300 with V0's sign. Example: V0=1000 gives HI=106, q=3 and 1000-900=100; V0=-1 gives
            // q=0 and a result of -1.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = mem.ReadU32(c.A1 + 0x8Cu);
            c.V0 = c.V0 - c.A0;
            // Only the low 16 bits of the remainder are stored. func_80011ED4_sv reads them back
            // as a signed halfword to build its table indices.
            mem.WriteU16(c.A1 + 0x62u, (ushort)c.V0);
            // Clears word +0x18 of the object at +0x8C. It then ORs bit 0 into halfword +0xAE of
            // the object reached through +0x7C and then +0x4.
            mem.WriteU32(c.V1 + 0x18u, 0u);
            c.V0 = mem.ReadU32(c.A1 + 0x7Cu);
            c.V1 = mem.ReadU32(c.V0 + 0x4u);
            c.V0 = mem.ReadU16(c.V1 + 0xAEu);
            c.V0 = c.V0 | 0x1u;
            mem.WriteU16(c.V1 + 0xAEu, (ushort)c.V0);
            // S3 holds the slot block for the rest of the method. Its five slot pointers sit at
            // +0x4..+0x14, and word +0xE0 is set to 1 only after the mode 17 branch has filled
            // them.
            c.S3 = mem.ReadU32(c.A1 + 0x90u);
            c.V0 = mem.ReadU32(c.S3 + 0xE0u);
            c.A0 = c.S3;
            // Any nonzero flag starts the loop here, while the later mode 11 path needs the flag
            // to be exactly 1.
            if (c.V0 != 0u)
            {
                c.S2 = 0u;
                // Walks the slot pointers at S3+0x4, +0x8 … +0x14 and ORs 0x100 into halfword +0xA
                // of each. S2 counts 1..5, so the loop exits after the fifth pass, and
                // Interrupts.Poll gets a turn on every pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0x4u);
                    c.V1 = mem.ReadU16(c.V0 + 0xAu);
                    c.S2 = c.S2 + 1u;
                    c.V1 = 0x100u | c.V1;
                    mem.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                    c.V0 = (int)c.S2 < 5 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 0x4u;
                }
                c.A0 = c.A0 + 0x4u;
                // Clearing the flag here means the mode 11 check further down finds 0 and does not
                // mark the same slots a second time.
                mem.WriteU32(c.S3 + 0xE0u, 0u);
            }
            c.S0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.S0 + 0xA4u);
            c.A0 = mem.ReadU32(c.V0 + 0x40u);
            // -1 marks an empty handle at +0x40. Any other value is passed to func_8006820C with
            // A1=1 and then reset to -1, so it is handed over only once.
            c.S1 = 0xFFFFFFFFu;
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011AF0u;
                MediEvil_game.func_8006820C(c, m);
                c.V0 = mem.ReadU32(c.S0 + 0xA4u);
                mem.WriteU32(c.V0 + 0x40u, c.S1);
                c.V0 = mem.ReadU32(c.S0 + 0xA4u);
            }
            // V0 holds the structure pointer again on both paths. The mode byte is sign-extended,
            // so 0x80..0xFF compare as negative, take the <17 branch and, not being 11, do nothing
            // there.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 0x5Cu);
            c.V0 = 0x10u;
            bool releaseSlots = false;
            // Mode 16 calls func_80048548(0x9E, 1). Modes below 17 only set releaseSlots, and only
            // when the mode is 11. Mode 17 builds the slots, and modes above 17 do nothing in this
            // block.
            if (c.V1 == c.V0)
            {
                c.V0 = (int)c.V1 < 17 ? 1u : 0u;
                c.A0 = 0x9Eu;
                c.A1 = 0x1u;
                c.RA = 0x80011C4Cu;
                MediEvil_game.func_80048548(c, m);
            }
            else
            {
                c.V0 = (int)c.V1 < 17 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.V0 = 0xBu;
                    releaseSlots = c.V1 == c.V0;
                }
                else
                {
                    c.V0 = 0x11u;
                    if (c.V1 == c.V0)
                    {
                        // The countdown is loaded with 300. func_80011ED4_sv moves the records on
                        // 300 calls and marks the slots on the 301st call.
                        c.V0 = 0x12Cu;
                        mem.WriteU16(c.S3 + 0x2u, (ushort)c.V0);
                        // S0 and S4 both step 0x20 bytes through the five records starting at
                        // S3+0x40; S4 supplies the record address passed in A0. S1 steps 4 bytes
                        // through the pointer slots, and S6=0x1000 and S5=0xE0 are constants
                        // reused on every pass.
                        c.S2 = 0u;
                        c.S6 = 0x1000u;
                        c.S5 = 0xE0u;
                        c.S1 = c.S3;
                        c.S4 = 0x40u;
                        c.S0 = c.S3;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = 0x1F800000u;
                            c.V1 = mem.ReadU32(c.V0 + 0xA4u);
                            c.A0 = c.S3 + c.S4;
                            c.V0 = mem.ReadU32(c.V1 + 0x24u);
                            c.A1 = 0x80u;
                            // Each record copies words +0x24, +0x28 and +0x2C of the structure
                            // into its own +0x54, +0x58 and +0x5C.
                            mem.WriteU32(c.S0 + 0x54u, c.V0);
                            c.V0 = mem.ReadU32(c.V1 + 0x28u);
                            c.S4 = c.S4 + 0x20u;
                            mem.WriteU32(c.S0 + 0x58u, c.V0);
                            c.V0 = 0x800F0000u;
                            c.A2 = mem.ReadU32(c.V1 + 0x2Cu);
                            c.V1 = mem.ReadU32(c.V0 - 0x226Cu);
                            c.V0 = 0xFFFFF000u;
                            // The nine halfwords +0x40..+0x50 become 0x1000,0,0 / 0,0,0xF000 /
                            // 0,0x1000,0. 0xFFFFF000 truncates to 0xF000, which is -0x1000 as a
                            // signed halfword.
                            mem.WriteU16(c.S0 + 0x40u, (ushort)c.S6);
                            mem.WriteU16(c.S0 + 0x46u, (ushort)0u);
                            mem.WriteU16(c.S0 + 0x4Cu, (ushort)0u);
                            mem.WriteU16(c.S0 + 0x42u, (ushort)0u);
                            mem.WriteU16(c.S0 + 0x48u, (ushort)0u);
                            mem.WriteU16(c.S0 + 0x4Eu, (ushort)c.S6);
                            mem.WriteU16(c.S0 + 0x44u, (ushort)0u);
                            mem.WriteU16(c.S0 + 0x4Au, (ushort)c.V0);
                            mem.WriteU16(c.S0 + 0x50u, (ushort)0u);
                            mem.WriteU32(c.S0 + 0x5Cu, c.A2);
                            // func_800A51A8 receives the record address, 0x80, and word +0x388C of
                            // the object pointed to by 0x800EDD94. Its result is stored as this
                            // slot's pointer at S1+0x4.
                            c.A2 = mem.ReadU32(c.V1 + 0x388Cu);
                            c.S2 = c.S2 + 1u;
                            c.RA = 0x80011BC0u;
                            MediEvil_game.func_800A51A8(c, m);
                            c.A0 = c.V0;
                            c.V0 = 0x800F0000u;
                            c.A1 = mem.ReadU32(c.V0 - 0x244Cu);
                            c.A2 = 0u;
                            mem.WriteU32(c.S1 + 0x4u, c.A0);
                            c.RA = 0x80011BD8u;
                            // func_8009F530 receives that slot pointer, the word at 0x800EDBB4 and
                            // 0. Its result goes to S1+0x2C, and word +0x2C of the object at its
                            // +0x8 goes to S1+0x18.
                            MediEvil_game.func_8009F530(c, m);
                            mem.WriteU32(c.S1 + 0x2Cu, c.V0);
                            c.V0 = mem.ReadU32(c.V0 + 0x8u);
                            c.S0 = c.S0 + 0x20u;
                            c.V0 = mem.ReadU32(c.V0 + 0x2Cu);
                            c.A0 = 0x20000u;
                            mem.WriteU32(c.S1 + 0x18u, c.V0);
                            // The S1+0x18 object gets bytes 0xE0, 0xE0 and 0x20 at +0x10..+0x12
                            // and the word 0x28000 (0x20000|0x8000) at +0x14. func_80011ED4_sv
                            // rewrites that +0x14 word on each countdown step.
                            mem.WriteU8(c.V0 + 0x10u, (byte)c.S5);
                            c.V0 = mem.ReadU32(c.S1 + 0x18u);
                            c.A0 = 0x8000u | c.A0;
                            mem.WriteU8(c.V0 + 0x11u, (byte)c.S5);
                            c.V1 = mem.ReadU32(c.S1 + 0x18u);
                            c.V0 = 0x20u;
                            mem.WriteU8(c.V1 + 0x12u, (byte)c.V0);
                            c.V0 = mem.ReadU32(c.S1 + 0x18u);
                            mem.WriteU32(c.V0 + 0x14u, c.A0);
                            c.V0 = (int)c.S2 < 5 ? 1u : 0u;
                            if (c.V0 == 0u) break;
                            c.S1 = c.S1 + 0x4u;
                        }
                        c.S1 = c.S1 + 0x4u;
                        c.V0 = 0x1u;
                        // The flag is set to 1 only after all five slots are filled, and this is
                        // the value the release paths test for.
                        mem.WriteU32(c.S3 + 0xE0u, c.V0);
                        c.A0 = 0x7Fu;
                        c.A1 = 0u;
                        c.RA = 0x80011C38u;
                        MediEvil_game.func_80048548(c, m);
                    }
                }
            }
            // S0 holds the 0x1F800000 base again, and the code below reloads the structure pointer
            // through it.
            c.S0 = 0x1F800000u;
            if (releaseSlots)
            {
                c.V1 = mem.ReadU32(c.S3 + 0xE0u);
                c.V0 = 0x1u;
                c.A0 = c.S3;
                // Only a flag of exactly 1 starts the loop here, unlike the nonzero test at the
                // start of the method.
                if (c.V1 == c.V0)
                {
                    c.S2 = 0u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A0 + 0x4u);
                        c.V1 = mem.ReadU16(c.V0 + 0xAu);
                        c.S2 = c.S2 + 1u;
                        c.V1 = 0x100u | c.V1;
                        mem.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                        c.V0 = (int)c.S2 < 5 ? 1u : 0u;
                        if (c.V0 == 0u) break;
                        c.A0 = c.A0 + 0x4u;
                    }
                    c.A0 = c.A0 + 0x4u;
                    mem.WriteU32(c.S3 + 0xE0u, 0u);
                }
            }
            c.A3 = mem.ReadU32(c.S0 + 0xA4u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A3 + 0x5Cu);
            c.V0 = 0x4u;
            bool warned = false;
            // Mode 4 calls func_80048DB8 with 0x120, the +0x8C object plus 0x28, and the structure
            // addresses +0x10 and +0x24.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x1F800000u;
                c.A0 = 0x120u;
                c.A1 = mem.ReadU32(c.A3 + 0x8Cu);
                c.A2 = c.A3 + 0x10u;
                c.A3 = c.A3 + 0x24u;
                c.A1 = c.A1 + 0x28u;
                c.RA = 0x80011CC4u;
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU32(c.S0 + 0xA4u);
                    c.V0 = mem.ReadU32(c.V0 + 0x8Cu);
                    c.V1 = mem.ReadU32(c.V0 + 0x48u);
                    c.V0 = 0x30000u;
                    c.V1 = mem.ReadU32(c.V1 + 0x4u);
                    c.V0 = 0x1000u | c.V0;
                    // This is an unsigned compare. The code continues only when word +0x4 of the
                    // object at +0x48 exceeds 0x31000 (0x30000|0x1000).
                    c.V0 = (c.V0 < c.V1) ? 1u : 0u;
                    if (c.V0 != 0u)
                    {
                        c.V0 = mem.ReadU32(c.S3 + 0xE8u);
                        // Word +0xE8 of the block makes this call one-shot. func_80046D74(0xD, 1)
                        // runs only while the word is 0, after which it is set to 1 and warned is
                        // set.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x1F800000u;
                            c.A0 = 0xDu;
                            c.A1 = 0x1u;
                            c.RA = 0x80011D14u;
                            MediEvil_game.func_80046D74(c, m);
                            c.V0 = 0x1u;
                            mem.WriteU32(c.S3 + 0xE8u, c.V0);
                            warned = true;
                        }
                    }
                }
            }
            // When the one-shot call ran, everything below is skipped. Otherwise word +0x6C of the
            // object at +0x80 gets 0x4000 for mode 13 and 0xFFFF for every other mode.
            if (!warned)
            {
                c.V0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.V0 + 0xA4u);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5Cu);
                c.V0 = 0xDu;
                c.V0 = c.V1 == c.V0 ? 0x4000u : 0xFFFFu;
                c.V1 = mem.ReadU32(c.A0 + 0x80u);
                mem.WriteU32(c.V1 + 0x6Cu, c.V0);
                c.V0 = 0x1F800000u;
                c.A0 = mem.ReadU32(c.V0 + 0xA4u);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 0x5Cu);
                c.V0 = 0x10u;
                // Modes 11 and 16 also store 0x10 in byte +0x34 and OR 0x1000 into word +0x50.
                if (c.V1 == 0xBu || c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU32(c.A0 + 0x50u);
                    c.V1 = 0x10u;
                    mem.WriteU8(c.A0 + 0x34u, (byte)c.V1);
                    c.V0 = 0x1000u | c.V0;
                    mem.WriteU32(c.A0 + 0x50u, c.V0);
                }
            }
            // Restores the registers saved in the prologue, from the same offsets, before the
            // 0x30-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 0x2Cu);
            c.S6 = mem.ReadU32(c.SP + 0x28u);
            c.S5 = mem.ReadU32(c.SP + 0x24u);
            c.S4 = mem.ReadU32(c.SP + 0x20u);
            c.S3 = mem.ReadU32(c.SP + 0x1Cu);
            c.S2 = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x30u;
        }
        /// <summary>
        /// If the block flag is exactly 1, marks the five slots and clears the flag. Then, for the
        /// handles at +0xEC, +0xF4 and +0xF0 in that order, any value other than -1 goes to
        /// func_8006820C with A1=1 and is replaced by -1, so a second call makes no func_8006820C
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.V0 + 0xA4u);
            c.SP -= 0x20u;
            mem.WriteU32(c.SP + 0x18u, c.RA);
            mem.WriteU32(c.SP + 0x14u, c.S1);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            // S0 keeps the slot block in a saved register so that it is still available after the
            // func_8006820C calls.
            c.S0 = mem.ReadU32(c.V0 + 0x90u);
            c.V1 = mem.ReadU32(c.S0 + 0xE0u);
            c.V0 = 0x1u;
            c.A0 = c.S0;
            if (c.V1 == c.V0)
            {
                c.A1 = 0u;
                // This is the same five-pass marking loop as in func_800119F8, with the count kept
                // in A1.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0x4u);
                    c.V1 = mem.ReadU16(c.V0 + 0xAu);
                    c.A1 = c.A1 + 1u;
                    c.V1 = 0x100u | c.V1;
                    mem.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                    c.V0 = (int)c.A1 < 5 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 0x4u;
                }
                c.A0 = c.A0 + 0x4u;
                mem.WriteU32(c.S0 + 0xE0u, 0u);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xECu);
            // S1 holds -1 across the calls. It serves both as the empty marker in the compares and
            // as the value written back.
            c.S1 = 0xFFFFFFFFu;
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E24u;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xECu, c.S1);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xF4u);
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E40u;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xF4u, c.S1);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xF0u);
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E5Cu;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xF0u, c.S1);
            }
            c.RA = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x20u;
        }
        /// <summary>
        /// Does the same work as func_80011DB0 but does not load the structure pointer itself. The
        /// caller must leave that pointer in V0, and the block is read from V0+0x90. It loads RA
        /// with the same return addresses as func_80011DB0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011DB8_sv(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP -= 0x20u;
            mem.WriteU32(c.SP + 0x18u, c.RA);
            mem.WriteU32(c.SP + 0x14u, c.S1);
            mem.WriteU32(c.SP + 0x10u, c.S0);
            // This method never sets V0 before this read, so the block address depends entirely on
            // the value the caller left there.
            c.S0 = mem.ReadU32(c.V0 + 0x90u);
            c.V1 = mem.ReadU32(c.S0 + 0xE0u);
            c.V0 = 0x1u;
            c.A0 = c.S0;
            if (c.V1 == c.V0)
            {
                c.A1 = 0u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0x4u);
                    c.V1 = mem.ReadU16(c.V0 + 0xAu);
                    c.A1 = c.A1 + 1u;
                    c.V1 = 0x100u | c.V1;
                    mem.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                    c.V0 = (int)c.A1 < 5 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 0x4u;
                }
                c.A0 = c.A0 + 0x4u;
                mem.WriteU32(c.S0 + 0xE0u, 0u);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xECu);
            c.S1 = 0xFFFFFFFFu;
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E24u;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xECu, c.S1);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xF4u);
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E40u;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xF4u, c.S1);
            }
            c.A0 = mem.ReadU32(c.S0 + 0xF0u);
            if (c.A0 != c.S1)
            {
                c.A1 = 0x1u;
                c.RA = 0x80011E5Cu;
                MediEvil_game.func_8006820C(c, m);
                mem.WriteU32(c.S0 + 0xF0u, c.S1);
            }
            c.RA = mem.ReadU32(c.SP + 0x18u);
            c.S1 = mem.ReadU32(c.SP + 0x14u);
            c.S0 = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x20u;
        }
        /// <summary>
        /// Reads the object pointed to by 0x800EDB28. If its first halfword is 1 and its word +0x4
        /// equals word +0x530 of the object pointed to by 0x800EDB3C, it calls func_80046D74(0x11,
        /// 1); otherwise it calls func_80047210.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011E74(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x800F0000u;
            c.A0 = mem.ReadU32(c.V0 - 0x24D8u);
            c.SP -= 0x18u;
            mem.WriteU32(c.SP + 0x10u, c.RA);
            c.V1 = mem.ReadU16(c.A0);
            c.V0 = 0x1u;
            bool matched = false;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x800F0000u;
                c.V0 = mem.ReadU32(c.V0 - 0x24C4u);
                c.V1 = mem.ReadU32(c.A0 + 0x4u);
                c.V0 = mem.ReadU32(c.V0 + 0x530u);
                // A0 is set to 0x11 before the compare. So on a word mismatch func_80047210
                // receives 0x11 in A0, while when the halfword is not 1 it receives the object
                // pointer.
                c.A0 = 0x11u;
                if (c.V1 == c.V0)
                {
                    c.A1 = 0x1u;
                    c.RA = 0x80011EB4u;
                    MediEvil_game.func_80046D74(c, m);
                    matched = true;
                }
            }
            else
            {
                // On this path V0 holds 0x800F0000 when func_80047210 is called.
                c.V0 = 0x800F0000u;
            }
            if (!matched)
            {
                c.RA = 0x80011EC4u;
                MediEvil_game.func_80047210(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 0x10u);
            c.SP += 0x18u;
        }
        /// <summary>
        /// Performs one countdown step on halfword +0x2 of the slot block, always storing the old
        /// value minus 1. While the old value is positive as a signed 16-bit number, the five
        /// records are moved; otherwise func_80046D74(1, 1) runs and the slots are marked. Example:
        /// an old value of 0 stores 0xFFFF and takes the marking path. V0 is 0 on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011ED4_sv(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = 0x1F800000u;
            c.V0 = mem.ReadU32(c.A0 + 0xA4u);
            c.SP -= 0x48u;
            mem.WriteU32(c.SP + 0x40u, c.RA);
            mem.WriteU32(c.SP + 0x3Cu, c.S5);
            mem.WriteU32(c.SP + 0x38u, c.S4);
            mem.WriteU32(c.SP + 0x34u, c.S3);
            mem.WriteU32(c.SP + 0x30u, c.S2);
            mem.WriteU32(c.SP + 0x2Cu, c.S1);
            mem.WriteU32(c.SP + 0x28u, c.S0);
            c.S3 = mem.ReadU32(c.V0 + 0x90u);
            c.V0 = mem.ReadU16(c.S3 + 0x2u);
            c.S2 = 0u;
            c.V1 = c.V0 - 1u;
            // Shifting left by 16 puts the old halfword's sign bit at bit 31, so the (int) test
            // treats 0x8000..0xFFFF as not positive.
            c.V0 = c.V0 << 16;
            mem.WriteU16(c.S3 + 0x2u, (ushort)c.V1);
            if ((int)c.V0 > 0)
            {
                // S0 is the slot index 0..4, and S1 steps 0x20 per slot from the block so that
                // S1+0x54 falls inside that slot's record. S4 is the table at 0x800E11E0 with
                // 4-byte entries, S5 is the 0x1F800000 base, and S2 starts at 0 and grows by 0x333
                // per slot.
                c.S0 = 0u;
                c.S5 = c.A0;
                c.V0 = 0x800E0000u;
                c.S4 = c.V0 + 0x11E0u;
                c.S1 = c.S3;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = 0u;
                    c.A0 = mem.ReadU32(c.S5 + 0xA4u);
                    c.A2 = c.A1;
                    c.RA = 0x80011F80u;
                    // func_8003B394 receives the structure pointer and two zeros. The words at
                    // +0x14, +0x18 and +0x1C of its result are copied to SP+0x10..+0x18 and
                    // adjusted there.
                    MediEvil_game.func_8003B394(c, m);
                    c.A2 = mem.ReadU32(c.V0 + 0x14u);
                    c.T1 = mem.ReadU32(c.S5 + 0xA4u);
                    mem.WriteU32(c.SP + 0x10u, c.A2);
                    c.A3 = mem.ReadU32(c.V0 + 0x18u);
                    mem.WriteU32(c.SP + 0x14u, c.A3);
                    c.T0 = mem.ReadU32(c.V0 + 0x1Cu);
                    // A0 is S2 sign-extended from 16 bits. Each lookup index is (((short)+0x62 <<
                    // 6 or << 7) + A0) & 4095, times 4. Example: +0x62=100 with S2=0 gives index
                    // 2304 and entry 0x800E35E0; slot 1, with S2=819, gives index 3123.
                    c.A0 = c.S2 << 16;
                    mem.WriteU32(c.SP + 0x18u, c.T0);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 & 4095u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S4;
                    c.V1 = mem.ReadU16(c.V1);
                    // Shifting left by 16 and then arithmetically right by 23 yields the entry's
                    // signed halfword divided by 128, rounded down, which is added to the first
                    // word.
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 23);
                    c.A2 = c.A2 + c.V1;
                    mem.WriteU32(c.SP + 0x10u, c.A2);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
                    c.V1 = c.V1 << 7;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 & 4095u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S4;
                    c.V1 = mem.ReadU16(c.V1);
                    c.V1 = c.V1 << 16;
                    // Shifting right by 25 divides by 512 instead, and this lookup uses the index
                    // built with << 7.
                    c.V1 = (uint)((int)c.V1 >> 25);
                    c.A3 = c.A3 + c.V1;
                    mem.WriteU32(c.SP + 0x14u, c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
                    c.V1 = c.V1 << 6;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 & 4095u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S4;
                    // The third word adds the second halfword of the << 6 entry, also divided by
                    // 128. The second word is then lowered by 0x20.
                    c.V1 = mem.ReadU16(c.V1 + 0x2u);
                    c.A3 = c.A3 - 0x20u;
                    c.V1 = c.V1 << 16;
                    c.V1 = (uint)((int)c.V1 >> 23);
                    c.T0 = c.T0 + c.V1;
                    mem.WriteU32(c.SP + 0x18u, c.T0);
                    // The first and third words are each reduced by (3*h)>>8, using the signed
                    // halfwords at +0x0 and +0xC of the func_8003B394 result. Example: h=256
                    // subtracts 3.
                    c.A1 = (uint)(short)mem.ReadU16(c.V0);
                    c.A0 = c.SP + 0x20u;
                    c.V1 = c.A1 << 1;
                    c.V1 = c.V1 + c.A1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    c.A2 = c.A2 - c.V1;
                    c.A1 = c.S0 << 5;
                    mem.WriteU32(c.SP + 0x10u, c.A2);
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0xCu);
                    c.A1 = c.A1 + 0x40u;
                    mem.WriteU32(c.SP + 0x14u, c.A3);
                    // SP+0x20..+0x24 is filled with the halfwords 0, ((+0x62 << 6) + S2) & 4095
                    // and 0. func_800A7A3C receives that address together with the slot record at
                    // S3+0x40+index*0x20.
                    mem.WriteU16(c.SP + 0x20u, (ushort)0u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    c.T0 = c.T0 - c.V0;
                    mem.WriteU32(c.SP + 0x18u, c.T0);
                    c.V0 = mem.ReadU16(c.T1 + 0x62u);
                    c.A1 = c.S3 + c.A1;
                    mem.WriteU16(c.SP + 0x24u, (ushort)0u);
                    c.V0 = c.V0 << 6;
                    c.V0 = c.S2 + c.V0;
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.SP + 0x22u, (ushort)c.V0);
                    c.RA = 0x800120A4u;
                    MediEvil_game.func_800A7A3C(c, m);
                    // This lookup uses S2+0x333 with << 7 and a 2047 mask, so only the first 2048
                    // entries are read. The signed halfword times 16 plus 0xC000 becomes word
                    // +0x14 of the object at S3+0x18+index*4.
                    c.A1 = c.S2 + 0x333u;
                    c.A0 = c.S0 << 2;
                    c.A0 = c.S3 + c.A0;
                    c.V0 = mem.ReadU32(c.S5 + 0xA4u);
                    c.A0 = mem.ReadU32(c.A0 + 0x18u);
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 0x62u);
                    c.V0 = c.A1 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = c.V1 << 7;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 & 2047u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.S4;
                    c.V0 = (uint)(short)mem.ReadU16(c.V1);
                    c.V1 = 0xC000u;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.A0 + 0x14u, c.V0);
                    // The three adjusted words are copied into the record at +0x54..+0x5C. S2
                    // takes the value S2+0x333 for the next slot.
                    c.V0 = mem.ReadU32(c.SP + 0x10u);
                    mem.WriteU32(c.S1 + 0x54u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 0x14u);
                    c.S2 = c.A1;
                    mem.WriteU32(c.S1 + 0x58u, c.V0);
                    c.V0 = mem.ReadU32(c.SP + 0x18u);
                    c.S0 = c.S0 + 1u;
                    mem.WriteU32(c.S1 + 0x5Cu, c.V0);
                    c.V0 = (int)c.S0 < 5 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.S1 = c.S1 + 0x20u;
                }
                c.S1 = c.S1 + 0x20u;
            }
            else
            {
                // The countdown is over. func_80046D74(1, 1) runs, then the five slots get bit
                // 0x100 and the flag is cleared, without testing the flag first.
                c.A0 = 0x1u;
                c.A1 = c.A0;
                c.RA = 0x80011F28u;
                MediEvil_game.func_80046D74(c, m);
                c.S0 = 0u;
                c.A0 = c.S3;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0x4u);
                    c.V1 = mem.ReadU16(c.V0 + 0xAu);
                    c.S0 = c.S0 + 1u;
                    c.V1 = 0x100u | c.V1;
                    mem.WriteU16(c.V0 + 0xAu, (ushort)c.V1);
                    c.V0 = (int)c.S0 < 5 ? 1u : 0u;
                    if (c.V0 == 0u) break;
                    c.A0 = c.A0 + 0x4u;
                }
                c.A0 = c.A0 + 0x4u;
                mem.WriteU32(c.S3 + 0xE0u, 0u);
            }
            c.RA = mem.ReadU32(c.SP + 0x40u);
            c.S5 = mem.ReadU32(c.SP + 0x3Cu);
            c.S4 = mem.ReadU32(c.SP + 0x38u);
            c.S3 = mem.ReadU32(c.SP + 0x34u);
            c.S2 = mem.ReadU32(c.SP + 0x30u);
            c.S1 = mem.ReadU32(c.SP + 0x2Cu);
            c.S0 = mem.ReadU32(c.SP + 0x28u);
            // Clears V0, which the method returns as 0.
            c.V0 = 0u;
            c.SP += 0x48u;
        }
        /// <summary>
        /// Runs the first part of one func_80011ED4_sv loop pass on the caller's registers. S5 must
        /// hold 0x1F800000, S4 the table address and S2 the offset, and SP must have room at
        /// +0x10..+0x18. It allocates no frame of its own and ends by calling Dispatcher.Call with
        /// 0x8001203C.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011F70(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A1 = 0u;
            c.A0 = mem.ReadU32(c.S5 + 0xA4u);
            c.A2 = c.A1;
            // RA gets the same return address the loop in func_80011ED4_sv uses for this call.
            c.RA = 0x80011F80u;
            MediEvil_game.func_8003B394(c, m);
            c.A2 = mem.ReadU32(c.V0 + 0x14u);
            c.T1 = mem.ReadU32(c.S5 + 0xA4u);
            mem.WriteU32(c.SP + 0x10u, c.A2);
            c.A3 = mem.ReadU32(c.V0 + 0x18u);
            mem.WriteU32(c.SP + 0x14u, c.A3);
            c.T0 = mem.ReadU32(c.V0 + 0x1Cu);
            c.A0 = c.S2 << 16;
            mem.WriteU32(c.SP + 0x18u, c.T0);
            c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
            c.A0 = (uint)((int)c.A0 >> 16);
            c.V1 = c.V1 << 6;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S4;
            c.V1 = mem.ReadU16(c.V1);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 23);
            c.A2 = c.A2 + c.V1;
            mem.WriteU32(c.SP + 0x10u, c.A2);
            c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
            c.V1 = c.V1 << 7;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S4;
            c.V1 = mem.ReadU16(c.V1);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 25);
            c.A3 = c.A3 + c.V1;
            mem.WriteU32(c.SP + 0x14u, c.A3);
            c.V1 = (uint)(short)mem.ReadU16(c.T1 + 0x62u);
            c.V1 = c.V1 << 6;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S4;
            c.V1 = mem.ReadU16(c.V1 + 0x2u);
            c.A3 = c.A3 - 0x20u;
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 23);
            c.T0 = c.T0 + c.V1;
            // The third sum is left in T0 and not yet written to SP+0x18. All other registers are
            // passed on exactly as left above.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8001203Cu);
        }

    }
}
