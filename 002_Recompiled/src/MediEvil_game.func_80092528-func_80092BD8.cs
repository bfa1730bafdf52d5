/*
 * Maintains six 968-byte records in a block and drives a counter at offset 16 of that block. The
 * block's address is the word at offset 144 of the structure whose address is at 528482304+164;
 * that structure is called base below. func_80092764 fills each record once: even records take
 * values from func_800A43B8, and each odd record copies the one before it with its 774 field
 * shifted by 2048. It also gives every record eighteen table-derived 3-value slots and sixteen
 * 44-byte entries, which it passes to func_800A4CBC. func_80092BD8 advances each record's three
 * 12-bit fields and hands the results to func_800A7A3C and func_800A8C80. func_80092528 runs that
 * update and advances the counter, and func_80092650 only clears the value at block offset 5828.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Runs one step of the sequence driven by the u16 counter at block offset 16.
        /// func_80092BD8 runs before the counter is read, so on the first call it still sees zero.
        /// A zero counter starts the sequence, and a counter of 32767 or more calls func_8004847C.
        /// Every call then adds 1092 to the counter and refreshes block offset 18 from a table.
        /// Returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092528(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 holds the block for the rest of the method; it is callee-saved, so it survives
            // the calls below.
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.RA = 2148083020u; // 8009254C
            func_80092BD8(c, m);
            c.V0 = mem.ReadU16(c.S0 + 16u);
            // Counter already running: func_8004847C is called with base and 3 only once the read
            // value is 32767 or more. Adding 1092 per call from zero, the read value first passes
            // that on the 32nd call (30 × 1092 = 32760, 31 × 1092 = 33852), provided nothing else
            // writes the counter.
            if (c.V0 != 0u) {
                c.V0 = (uint)(c.V0 < 32767 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = 528482304u;
                    c.A0 = mem.ReadU32(c.A0 + 164u);
                    c.A1 = 3u;
                    c.RA = 2148083148u; // 800925CC
                    func_8004847C(c, m);
                }
            } else {
                c.V0 = (uint)(c.V0 < 32767 ? 1 : 0);
                // Counter still zero: the byte at offset 6 of the structure at base+12 is the key
                // that func_800926A0 searches for.
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.V0 = mem.ReadU32(c.V0 + 12u);
                c.A0 = mem.ReadU8(c.V0 + 6u);
                c.RA = 2148083068u; // 8009257C
                func_800926A0(c, m);
                c.A0 = 71u;
                c.A1 = 1u;
                // Before func_80048548 is called with 71 and 1, the bits worth 16 and 32 are
                // cleared in the word at base+84, and the bit worth 32768 is set at base+76. A2
                // still holds base and A3 the mask when the call is made.
                c.A2 = 528482304u;
                c.A2 = mem.ReadU32(c.A2 + 164u);
                c.A3 = 4294967247u;
                c.V0 = mem.ReadU32(c.A2 + 84u);
                c.V1 = mem.ReadU32(c.A2 + 76u);
                c.V0 &= c.A3;
                c.V1 |= 32768u;
                mem.WriteU32(c.A2 + 84u, c.V0);
                mem.WriteU32(c.A2 + 76u, c.V1);
                c.RA = 2148083116u; // 800925AC
                func_80048548(c, m);
            }
            // Both paths meet here. The block's word at 4, less 125, is written to base+40.
            // func_800485EC then gets the words at base+36, base+40 (in A1) and base+44, with A3 =
            // 1.
            c.A1 = mem.ReadU32(c.S0 + 4u);
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.A1 = c.A1 - 125;
            c.V0 = c.V1 + 36;
            mem.WriteU32(c.V0 + 4, c.A1);
            c.A0 = mem.ReadU32(c.V1 + 36u);
            c.A2 = mem.ReadU32(c.V0 + 8);
            c.A3 = 1u;
            c.RA = 2148083188u; // 800925F4
            func_800485EC(c, m);
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576;
            // Adds 1092 to the counter, stored as 16 bits so it wraps past 65535; the 8188 mask
            // drops any higher bit, so the index matches the wrapped value. The new value shifted
            // right by 3 and masked gives a multiple of 4 in 0..8188 into the table at
            // 2148401152+4576; its first u16, times 8, goes to block offset 18. Example: 0 becomes
            // 1092, 1092 >> 3 = 136, 136 & 8188 = 136.
            c.V0 = mem.ReadU16(c.S0 + 16u);
            c.S1 = 4294967295u;
            c.V0 = c.V0 + 1092;
            mem.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.V0 = c.V0 >> 3;
            c.V0 = c.V0 & 8188;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU16(c.V0);
            // A word at block offset 5828 other than all ones is passed to func_8006820C with A1 =
            // 1 and then reset to all ones, so each stored value is passed only once. Offset 18 is
            // written on both paths.
            c.A0 = mem.ReadU32(c.S0 + 5828u);
            c.V0 = c.V0 << 3;
            if (c.A0 == c.S1) {
                mem.WriteU16(c.S0 + 18u, (ushort)c.V0);
            } else {
                mem.WriteU16(c.S0 + 18u, (ushort)c.V0);
                c.A1 = 1u;
                c.RA = 2148083252u; // 80092634
                func_8006820C(c, m);
                mem.WriteU32(c.S0 + 5828u, c.S1);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.V0 = 0u;
            c.SP += 32;
        }

        /// <summary>
        /// Does only the step that ends func_80092528: if block offset 5828 is not all ones, it
        /// passes that value to func_8006820C with A1 = 1 and resets it to all ones. A second call
        /// straight after does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092650(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = mem.ReadU32(c.S0 + 5828u);
            c.S1 = 4294967295u;
            if (c.A0 != c.S1) {
                c.A1 = 1u;
                c.RA = 2148083336u; // 80092688
                func_8006820C(c, m);
                mem.WriteU32(c.S0 + 5828u, c.S1);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP += 32;
        }

        /// <summary>
        /// Takes a 16-bit key in A0 and finds the matching 4-byte entry in the table at
        /// 2148401152+940. The entry's second u16 becomes the first argument to func_80076B68 and
        /// then to func_8005E07C (with A1 = 1). func_80076B68 also gets a pointer to a three-word
        /// copy of base+36..44 built on this frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800926A0(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 40;
            c.V0 = 2148401152u;
            mem.WriteU32(c.SP + 32, c.S0);
            c.S0 = c.V0 + 940;
            mem.WriteU32(c.SP + 36, c.RA);
            // Linear scan over u16 keys at offset 0 of each 4-byte entry. The loop ends only on a
            // match, so the key has to be in the table.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.S0 + 0u);
                if (c.V0 == c.A0) break;
                c.S0 += 4;
            }
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 36u);
            mem.WriteU32(c.SP + 16, c.V0);
            c.A0 = mem.ReadU32(c.V1 + 40u);
            mem.WriteU32(c.SP + 20, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 44u);
            mem.WriteU32(c.SP + 24, c.V0);
            // The middle word is reduced by half the signed u16 at offset 88 of the structure at
            // base+8. Shifting left 16 and then arithmetic right 17 sign-extends and halves,
            // rounding down. Example: 200 gives 100 and 0xFFFF gives −1, so a base+40 of 500
            // becomes 400 or 501.
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = mem.ReadU16(c.V0 + 88u);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            c.A0 = c.A0 - c.V0;
            mem.WriteU32(c.SP + 20, c.A0);
            c.A0 = mem.ReadU16(c.S0 + 2u);
            c.A1 = c.SP + 16;
            c.RA = 2148083496u; // 80092728
            func_80076B68(c, m);
            c.A0 = mem.ReadU16(c.S0 + 2u);
            c.A1 = 1u;
            c.RA = 2148083508u; // 80092734
            func_8005E07C(c, m);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP += 40;
        }

        /// <summary>
        /// Calls func_80092D6C with the caller's argument registers unchanged, saving only its own
        /// return address on a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092744(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 24;
            mem.WriteU32(c.SP + 16, c.RA);
            c.RA = 2148083540u; // 80092754
            func_80092D6C(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP += 24;
        }

        /// <summary>
        /// Sets up the six 968-byte records, with S6 counting 0..5 and S1, S4, S5 and FP each
        /// advancing 968 per record. Per record it fills the 12-bit fields at S1+772..776 and their
        /// steps at 780..784, writes 808..816 from base+36..44 and has func_800A7A3C fill 788 from
        /// 772. It then builds eighteen 3-value slots and sixteen 44-byte entries and sets byte 827
        /// to 60; func_80092BD8 later advances the same fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092764(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.SP -= 64;
            mem.WriteU32(c.SP + 48, c.S6);
            c.S6 = 0u;
            c.T2 = 2148401152u;
            mem.WriteU32(c.SP + 52, c.S7);
            c.S7 = c.T2 + 4576;
            mem.WriteU32(c.SP + 56, c.FP);
            c.FP = 4294966328u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = 2148401152u;
            mem.WriteU32(c.SP + 60, c.RA);
            mem.WriteU32(c.SP + 44, c.S5);
            mem.WriteU32(c.SP + 40, c.S4);
            mem.WriteU32(c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            c.T2 = mem.ReadU32(c.V0 + 144u);
            c.V1 = c.V1 + 876;
            mem.WriteU32(c.SP + 20, c.T2);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.S4 = c.T2 + 20;
            c.V0 = mem.ReadU8(c.V0 + 6u);
            c.S1 = c.T2 + 160;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 0u);
            // SP+20 keeps the block start and FP starts at −968, so for record i, block + FP
            // points at record i−1. SP+16 holds the word picked from the table at 2148401152+876
            // by the byte at offset 6 of base+12's structure; it is the array the 824 value is
            // chosen from.
            c.S5 = c.T2;
            mem.WriteU32(c.SP + 16, c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                // Even records take fresh values from func_800A43B8, and each odd record mirrors
                // the record just before it.
                c.V0 = c.S6 & 1u;
                if (c.V0 == 0) {
                    c.RA = 2148083700u; // 800927F4
                    func_800A43B8(c, m);
                    // 772 and 774 are kept to 0..4095, the same 12-bit range func_80092BD8 wraps
                    // them into.
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.S1 + 772u, (ushort)c.V0);
                    c.RA = 2148083712u; // 80092800
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.S1 + 774u, (ushort)c.V0);
                    mem.WriteU16(c.S1 + 776u, (ushort)0);
                    c.RA = 2148083728u; // 80092810
                    func_800A43B8(c, m);
                    // Steps are 782 = −((r & 63) + 63), in −126..−63, and 780 = that value >> 3,
                    // in −16..−8; 784 is 0, so 776 stays fixed. Example: r & 63 = 10 gives 782 =
                    // −73 and 780 = −73 >> 3 = −10, rounding down.
                    c.V0 = c.V0 & 63u;
                    c.V0 = c.V0 + 63u;
                    c.V0 = 0u - c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    mem.WriteU16(c.S1 + 780u, (ushort)c.V0);
                    c.RA = 2148083752u; // 80092828
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & 63u;
                    c.V0 = c.V0 + 63u;
                    c.V0 = 0u - c.V0;
                    mem.WriteU16(c.S1 + 782u, (ushort)c.V0);
                    mem.WriteU16(c.S1 + 784u, (ushort)0);
                    c.RA = 2148083776u; // 80092840
                    func_800A43B8(c, m);
                    // Multiplying by 715827883 (715784192 | 43691) and taking HI >> 7, less the
                    // sign bit, gives r / 768 truncated. r − 768·q plus 1792 goes to 820, giving
                    // 1792..2559 for r ≥ 0, inside the band func_80092BD8 holds it to. Example: r
                    // = 2000 gives q = 2, 2000 − 1536 = 464, and 2256 is stored.
                    c.V1 = 715784192u;
                    c.V1 = c.V1 | 43691u;
                    var quotient768 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)quotient768;
                    c.HI = (uint)(quotient768 >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.A0 = (uint)((int)c.T2 >> 7);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = c.A0 << 1;
                    c.V1 = c.V1 + c.A0;
                    c.V1 = c.V1 << 8;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 1792u;
                    mem.WriteU16(c.S1 + 820u, (ushort)c.V0);
                    c.RA = 2148083832u; // 80092878
                    func_800A43B8(c, m);
                    c.V1 = c.V0;
                    // 822 is r mod 32 plus 32. For negative r, 31 is added before the shift so the
                    // quotient truncates toward zero, giving 1..32 instead of 32..63.
                    // func_80092BD8 adds 822 to 820 on each update.
                    if ((int)c.V1 >= 0) {
                        c.V0 = (uint)((int)c.V0 >> 5);
                    } else {
                        c.V0 = (uint)((int)c.V0 >> 5);
                        c.V0 = c.V1 + 31;
                        c.V0 = (uint)((int)c.V0 >> 5);
                    }
                    c.V0 = c.V0 << 5;
                    c.V0 = c.V1 - c.V0;
                    c.V0 = c.V0 + 32u;
                    mem.WriteU16(c.S1 + 822u, (ushort)c.V0);
                    c.RA = 2148083872u; // 800928A0
                    func_800A43B8(c, m);
                    // 1431655766 (1431633920 | 21846) gives r / 3 in HI. The remainder r − 3q
                    // picks word 0, 1 or 2 of the array at SP+16, which is stored at 824. Example:
                    // r = 7 gives q = 2 and remainder 1, so the second word.
                    c.V1 = 1431633920u;
                    c.V1 = c.V1 | 21846u;
                    var quotient3 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)quotient3;
                    c.HI = (uint)(quotient3 >> 32);
                    c.A0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.A0 = c.T2 - c.A0;
                    c.V1 = c.A0 << 1;
                    c.V1 = c.V1 + c.A0;
                    c.V0 = c.V0 - c.V1;
                    c.T2 = mem.ReadU32(c.SP + 16u);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = mem.ReadU32(c.V0 + 0u);
                    mem.WriteU32(c.S1 + 824u, c.V0);
                } else {
                    // Odd record: block + FP is the previous record's base. Its 772 and 776 are
                    // copied, and its 774 is moved by 2048 within 0..4095. The 32-bit reads from
                    // S5−28 and S5+12 copy 780 with 782 and 820 with 822 as pairs, while 784 and
                    // 824 are copied on their own.
                    c.T2 = mem.ReadU32(c.SP + 20u);
                    c.V1 = c.T2 + c.FP;
                    c.V0 = mem.ReadU16(c.V1 + 932u);
                    mem.WriteU16(c.S1 + 772u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 934u);
                    c.V0 = c.V0 + 2048u;
                    c.V0 = c.V0 & 4095u;
                    mem.WriteU16(c.S1 + 774u, (ushort)c.V0);
                    c.V0 = mem.ReadU16(c.V1 + 936u);
                    mem.WriteU16(c.S1 + 776u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.S5 - 28u);
                    mem.WriteU32(c.S1 + 780u, c.V0);
                    c.V0 = mem.ReadU16(c.S5 - 24u);
                    mem.WriteU16(c.S1 + 784u, (ushort)c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 12u);
                    mem.WriteU32(c.S1 + 820u, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 16u);
                    mem.WriteU32(c.S1 + 824u, c.V0);
                }
                // For each record, 808 and 816 get base+36 and base+44, and 812 gets base+40 less
                // 150. func_80092BD8 later rewrites the same three from the block's words at 0, 4
                // and 8.
                c.V1 = 528482304u;
                c.V1 = mem.ReadU32(c.V1 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 36u);
                c.A0 = c.S4 + 912;
                mem.WriteU32(c.S1 + 808u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40u);
                c.A1 = c.S4 + 928;
                mem.WriteU32(c.S1 + 812u, c.V0);
                c.V1 = mem.ReadU32(c.V1 + 44u);
                c.V0 = c.V0 - 150;
                mem.WriteU32(c.S1 + 812u, c.V0);
                mem.WriteU32(c.S1 + 816u, c.V1);
                // A0 = S4+912 is the record's 772 field and A1 = S4+928 its 788. This is the same
                // pair func_80092BD8 passes, so 788 is filled from the fields just set.
                c.RA = 2148084092u; // 8009297C
                func_800A7A3C(c, m);
                c.T0 = 4294966272u;
                c.T1 = 256u;
                c.A3 = 1u;
                c.A2 = c.S4 + 16;
                c.A1 = c.S4 + 28;
                c.V0 = 60u;
                mem.WriteU8(c.S1 + 827u, (byte)c.V0);
                c.V0 = 4294967146u;
                // The first two 8-byte slots, at S4+0 and S4+8, are set to (0, −150, 0), with
                // 4294967146 being −150 as 16 bits. The loop then fills slots 2..15 in pairs.
                mem.WriteU16(c.S4 + 0u, (ushort)0);
                mem.WriteU16(c.S1 - 138u, (ushort)c.V0);
                mem.WriteU16(c.S1 - 136u, (ushort)0);
                mem.WriteU16(c.S1 - 132u, (ushort)0);
                mem.WriteU16(c.S1 - 130u, (ushort)c.V0);
                mem.WriteU16(c.S1 - 128u, (ushort)0);
                // Seven passes (A3 from 1 to 7) step T0 from −768 to 768 by 256, and T0 & 4095
                // indexes 4-byte entries of the table at S7. Each s16 is scaled by 75/2048 (v·5·16
                // − v·5 = 75v, then >> 11). The second value is also multiplied by the s16 at
                // table offsets 0, 2, 2048 or 2050, each product >> 12. For example, 4096 scales
                // to 150. A pass writes slot 2k at A2..A2+4 and slot 2k+1 at A1−4..A1.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T0 = c.T0 + c.T1;
                    c.A0 = c.T0 & 4095u;
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.S7;
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    c.T2 = 2148401152u;
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.T2 + 4576);
                    c.V0 = (uint)((int)c.V0 >> 11);
                    var product0 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product0;
                    c.HI = (uint)(product0 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 12);
                    mem.WriteU16(c.A2 + 0u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    mem.WriteU16(c.A1 - 10u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.S7 + 2u);
                    c.V0 = (uint)((int)c.V0 >> 11);
                    var product1 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product1;
                    c.HI = (uint)(product1 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 12);
                    mem.WriteU16(c.A1 - 8u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.S7 + 2048u);
                    c.V0 = (uint)((int)c.V0 >> 11);
                    var product2 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product2;
                    c.HI = (uint)(product2 >> 32);
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 12);
                    mem.WriteU16(c.A1 - 4u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint)((int)c.V0 >> 11);
                    mem.WriteU16(c.A1 - 2u, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = (uint)(short)mem.ReadU16(c.S7 + 2050u);
                    c.V0 = (uint)((int)c.V0 >> 11);
                    var product3 = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product3;
                    c.HI = (uint)(product3 >> 32);
                    c.A3 = c.A3 + 1;
                    c.A2 = c.A2 + 16;
                    c.T2 = c.LO;
                    c.V0 = (uint)((int)c.T2 >> 12);
                    mem.WriteU16(c.A1 + 0u, (ushort)c.V0);
                    c.V0 = (uint)(c.A3 < 8 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.A1 = c.A1 + 16;
                }
                // Slots 16 and 17, at S4+128 and S4+136, end the sequence at (0, 150, 0), opposite
                // the first two.
                c.A1 = c.A1 + 16;
                c.S2 = 0u;
                c.S3 = c.S4 + 208;
                c.S0 = c.S4 + 212;
                c.V0 = 150u;
                mem.WriteU16(c.S1 - 12u, (ushort)0);
                mem.WriteU16(c.S1 - 10u, (ushort)c.V0);
                mem.WriteU16(c.S1 - 8u, (ushort)0);
                mem.WriteU16(c.S1 - 4u, (ushort)0);
                mem.WriteU16(c.S1 - 2u, (ushort)c.V0);
                mem.WriteU16(c.S1 + 0u, (ushort)0);
                // Sixteen 44-byte entries run from S4+208 up to S4+912, where the record's 772
                // field begins. S3 points at an entry and S0 at its offset 4.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(c.S2 < 8 ? 1 : 0);
                    // Only the first eight entries add an index row: four u16 at S4+144+8·S2 get
                    // 2·S2 through 2·S2+3. For example, S2 = 3 writes 6, 7, 8 and 9 at S4+168.
                    if (c.V0 == 0) {
                        c.A0 = 0u;
                    } else {
                        c.A0 = 0u;
                        c.A2 = c.S2 << 1;
                        c.A1 = c.S2 << 3;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = c.S4 + c.A1;
                            c.V1 = c.A2 + c.A0;
                            mem.WriteU16(c.V0 + 144u, (ushort)c.V1);
                            c.A0 = c.A0 + 1;
                            c.V0 = (uint)(c.A0 < 4 ? 1 : 0);
                            if (c.V0 == 0) break;
                            c.A1 = c.A1 + 2;
                        }
                        c.A1 = c.A1 + 2;
                    }
                    // Before func_800A4CBC(entry, entry+8) runs, entry bytes 3, 11 and 15 get 1, 8
                    // and 56, and the word at 4 gets 3774873600 | 512. Afterwards that word
                    // becomes 3774873600 | 608 and the bit worth 2 is set in byte 15, so only the
                    // call sees the first word.
                    c.V1 = 3774873600u;
                    c.V1 = c.V1 | 512u;
                    c.A0 = c.S3;
                    c.A1 = c.S3 + 8;
                    c.V0 = 1u;
                    mem.WriteU8(c.S0 - 1u, (byte)c.V0);
                    c.V0 = 8u;
                    mem.WriteU8(c.S0 + 7u, (byte)c.V0);
                    c.V0 = 56u;
                    mem.WriteU32(c.S0 + 0u, c.V1);
                    mem.WriteU8(c.S0 + 11u, (byte)c.V0);
                    c.RA = 2148084576u; // 80092B60
                    func_800A4CBC(c, m);
                    c.V1 = 3774873600u;
                    c.V1 = c.V1 | 608u;
                    c.S2 = c.S2 + 1;
                    c.V0 = mem.ReadU8(c.S0 + 11u);
                    c.S3 = c.S3 + 44;
                    mem.WriteU32(c.S0 + 0u, c.V1);
                    c.V0 = c.V0 | 2u;
                    mem.WriteU8(c.S0 + 11u, (byte)c.V0);
                    c.V0 = (uint)(c.S2 < 16 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.S0 = c.S0 + 44;
                }
                // Moves every per-record pointer on by 968; the loop stops after record 5.
                c.S0 = c.S0 + 44;
                c.S5 = c.S5 + 968;
                c.FP = c.FP + 968;
                c.S6 = c.S6 + 1;
                c.S1 = c.S1 + 968;
                c.V0 = (uint)(c.S6 < 6 ? 1 : 0);
                if (c.V0 == 0) break;
                c.S4 = c.S4 + 968;
            }
            c.S4 = c.S4 + 968;
            c.RA = mem.ReadU32(c.SP + 60);
            c.FP = mem.ReadU32(c.SP + 56);
            c.S7 = mem.ReadU32(c.SP + 52);
            c.S6 = mem.ReadU32(c.SP + 48);
            c.S5 = mem.ReadU32(c.SP + 44);
            c.S4 = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP += 64;
        }

        /// <summary>
        /// Per-call update of all six records. It adds each record's steps at 780..784 to its
        /// fields at 772..776 modulo 4096 and has func_800A7A3C refresh 788 from them. It then
        /// builds a three-word vector with equal parts for func_800A8C80 and rewrites 808..816 from
        /// the block's words at 0, 4 and 8. S0 points at record offset 812, so S0−40 is 772 and
        /// S0+8 is 820.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092BD8(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP -= 56;
            mem.WriteU32(c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 48, c.S4);
            mem.WriteU32(c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.S4 = 0u;
            c.S3 = c.S1 + 20;
            c.S0 = c.S1 + 972;
            c.S2 = c.S1 + 948;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S3 + 912;
                c.A1 = c.S2;
                c.V0 = mem.ReadU16(c.S0 - 40u);
                c.V1 = mem.ReadU16(c.S0 - 32u);
                c.A2 = mem.ReadU16(c.S0 - 30u);
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU16(c.S0 - 38u);
                // Negative steps work through the mask. Example: a step of −10 is stored as 65526,
                // and 4090 + 65526 masked with 4095 gives 4080.
                c.V0 = c.V0 & 4095u;
                mem.WriteU16(c.S0 - 40u, (ushort)c.V0);
                c.V0 = mem.ReadU16(c.S0 - 36u);
                c.V1 = c.V1 + c.A2;
                c.A2 = mem.ReadU16(c.S0 - 28u);
                c.V1 = c.V1 & 4095u;
                mem.WriteU16(c.S0 - 38u, (ushort)c.V1);
                c.V0 = c.V0 + c.A2;
                c.V0 = c.V0 & 4095u;
                mem.WriteU16(c.S0 - 36u, (ushort)c.V0);
                c.RA = 2148084824u; // 80092C58
                func_800A7A3C(c, m);
                c.V0 = mem.ReadU16(c.S1 + 16u);
                // With the counter at block offset 16 at zero, 820 moves by 822 on each call. 822
                // flips sign once 820, read as s16, reaches 2561 or drops below 1792. The moved
                // value is kept, so 820 can overshoot the band by one step. Example: 2550 with
                // step 32 becomes 2582, the step turns −32, and the next call gives 2550.
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU16(c.S0 + 8u);
                    c.V1 = mem.ReadU16(c.S0 + 10u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU16(c.S0 + 8u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V1 < 1792 ? 1 : 0);
                    if ((int)c.V1 >= 2561 || c.V0 != 0) {
                        c.V0 = mem.ReadU16(c.S0 + 10u);
                        c.V0 = 0u - c.V0;
                        mem.WriteU16(c.S0 + 10u, (ushort)c.V0);
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    mem.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    mem.WriteU32(c.SP + 24u, c.V0);
                } else {
                    // Counter running: each part is the u16 at block offset 18, set by
                    // func_80092528, plus the s16 at 820, and 820 no longer moves.
                    c.V0 = mem.ReadU16(c.S1 + 18u);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.SP + 16u, c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 18u);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.S1 + 18u);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8u);
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.SP + 24u, c.V0);
                }
                c.A0 = c.S2;
                c.A1 = c.SP + 16;
                c.RA = 2148085012u; // 80092D14
                // A0 is the record's 788 field and A1 the vector just built at SP+16.
                func_800A8C80(c, m);
                c.S4 = c.S4 + 1;
                // 808, 812 and 816 get the block's words at 0, 4 less 150, and 8. 812 is written
                // twice, and the reduced value is the one kept.
                c.V0 = mem.ReadU32(c.S1 + 0u);
                c.S2 = c.S2 + 968;
                mem.WriteU32(c.S0 - 4u, c.V0);
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.S3 = c.S3 + 968;
                mem.WriteU32(c.S0 + 0u, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 8u);
                c.V0 = c.V0 - 150;
                mem.WriteU32(c.S0 + 0u, c.V0);
                c.V0 = (uint)(c.S4 < 6 ? 1 : 0);
                mem.WriteU32(c.S0 + 4u, c.V1);
                if (c.V0 == 0) break;
                c.S0 = c.S0 + 968;
            }
            c.S0 = c.S0 + 968;
            c.RA = mem.ReadU32(c.SP + 52);
            c.S4 = mem.ReadU32(c.SP + 48);
            c.S3 = mem.ReadU32(c.SP + 44);
            c.S2 = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP += 56;
        }
    }
}
