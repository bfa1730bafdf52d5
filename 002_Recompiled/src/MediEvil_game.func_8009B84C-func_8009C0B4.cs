/*
 * Drives double-buffered display setup through a state block, whose address is the word at
 * GP+1004, and a node list reached through the word at GP+2032. func_8009B84C takes a 16-byte mode
 * record and fills the two 20-byte blocks at state+208/228 and the two 92-byte blocks at
 * state+24/116. It then copies the record's halfwords and flags into the state and clears both
 * buffers. func_8009BC64 flips the 0/1 index kept in the word at 528482304+4, passes the new
 * index's blocks to PutDispEnv_game and PutDrawEnv_game, and walks every node to draw the old
 * table and clear the new one. func_8009BEE8 and func_8009BF28 clear and set bit value 2 of
 * state+0 around SetDispMask_game, while func_8009C070, func_8009C094 and func_8009C0B4 edit byte
 * fields that func_8009BF68 reads.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009B84C(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 32;
            c.V0 = psmem.ReadU32((c.GP + 1004));
            c.V1 = (c.A0 << 4);
            psmem.WriteU32((c.SP + 28), c.RA);
            psmem.WriteU32((c.SP + 24), c.S0);
            // A0 = state+208, the first of two 20-byte blocks. The second, at state+228, is filled
            // next with the (8,10) halfword pair in place of (4,6).
            c.A0 = (c.V0 + 208);
            // The record table base is built from two constants; with 16-byte records, S0 = base +
            // index*16.
            c.V0 = 2148401152;
            c.V0 = c.V0 + 3032;
            c.S0 = (c.V1 + c.V0);
            c.V0 = psmem.ReadU16((c.S0 + 2));
            c.A1 = psmem.ReadU16((c.S0 + 4));
            c.A2 = psmem.ReadU16((c.S0 + 6));
            c.A3 = psmem.ReadU16((c.S0 + 0));
            // rec[2] goes into the SP+16 stack slot next to the four register arguments; both
            // func_800B581C calls pass rec[0] in A3 and rec[2] there.
            psmem.WriteU32((c.SP + 16), c.V0);
            c.RA = 2148120712;
            func_800B581C(c, m);
            c.A0 = psmem.ReadU32((c.GP + 1004));
            c.A1 = psmem.ReadU16((c.S0 + 8));
            c.A2 = psmem.ReadU16((c.S0 + 10));
            c.A3 = psmem.ReadU16((c.S0 + 0));
            c.V0 = psmem.ReadU16((c.S0 + 2));
            c.A0 = (c.A0 + 228);
            psmem.WriteU32((c.SP + 16), c.V0);
            c.RA = 2148120744;
            func_800B581C(c, m);
            c.V0 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V0 & 8);
            // Flag bit 8 scales rec[0] by 3/2 for both 92-byte blocks: A3 = (rec0*3)>>1, e.g. 320
            // → 960 → 480, or 5 → 15 → 7 (rounded down). Without the bit, rec[0] is passed
            // unchanged.
            if (c.V0 != 0) {
                c.A0 = psmem.ReadU32((c.GP + 1004));
                c.A1 = psmem.ReadU16((c.S0 + 8));
                c.A2 = psmem.ReadU16((c.S0 + 10));
                c.V0 = psmem.ReadU16((c.S0 + 0));
                // The block at state+24 gets the (8,10) pair and the one at state+116 gets the
                // (4,6) pair, the reverse of the 208/228 pairing above.
                c.A0 = (c.A0 + 24);
                c.A3 = (c.V0 << 1);
                c.A3 = c.A3 + c.V0;
                c.V0 = psmem.ReadU16((c.S0 + 2));
                c.A3 = c.A3 >> 1;
                psmem.WriteU32((c.SP + 16), c.V0);
                c.RA = 2148120808;
                func_800B5768(c, m);
                c.A0 = psmem.ReadU32((c.GP + 1004));
                c.A1 = psmem.ReadU16((c.S0 + 4));
                c.A2 = psmem.ReadU16((c.S0 + 6));
                c.V0 = psmem.ReadU16((c.S0 + 0));
                c.A0 = (c.A0 + 116);
                c.A3 = (c.V0 << 1);
                c.A3 = c.A3 + c.V0;
                c.V0 = psmem.ReadU16((c.S0 + 2));
                c.A3 = c.A3 >> 1;
            } else {
                c.A0 = psmem.ReadU32((c.GP + 1004));
                c.A1 = psmem.ReadU16((c.S0 + 8));
                c.A2 = psmem.ReadU16((c.S0 + 10));
                c.A3 = psmem.ReadU16((c.S0 + 0));
                c.V0 = psmem.ReadU16((c.S0 + 2));
                c.A0 = (c.A0 + 24);
                psmem.WriteU32((c.SP + 16), c.V0);
                c.RA = 2148120880;
                func_800B5768(c, m);
                c.A0 = psmem.ReadU32((c.GP + 1004));
                c.A1 = psmem.ReadU16((c.S0 + 4));
                c.A2 = psmem.ReadU16((c.S0 + 6));
                c.A3 = psmem.ReadU16((c.S0 + 0));
                c.V0 = psmem.ReadU16((c.S0 + 2));
                c.A0 = (c.A0 + 116);
            }
            // Both branches leave the state+116 arguments in A0–A3 and rec[2] in V0, so this
            // shared store and call finish either path.
            psmem.WriteU32((c.SP + 16), c.V0);
            c.RA = 2148120912;
            func_800B5768(c, m);
            // Flag bit 1 copies the halfwords at GP+1000 and GP+1002 into offsets 216/218 and
            // 236/238. Bit 2 applies only when bit 1 is clear: it adds 16 to the GP+1002 value and
            // also writes 256 at 222 and 242. With neither bit set, these fields keep their old
            // values.
            c.V1 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V1 & 1);
            if (c.V0 == 0) {
                c.V0 = (c.V1 & 2);
                if (c.V0 != 0) {
                    c.V1 = psmem.ReadU32((c.GP + 1004));
                    c.V0 = psmem.ReadU16((c.GP + 1002));
                    c.A0 = psmem.ReadU16((c.GP + 1000));
                    c.V0 = (c.V0 + 16);
                    psmem.WriteU16((c.V1 + 218), (ushort)c.V0);
                    psmem.WriteU16((c.V1 + 238), (ushort)c.V0);
                    c.V0 = 256;
                    psmem.WriteU16((c.V1 + 216), (ushort)c.A0);
                    psmem.WriteU16((c.V1 + 236), (ushort)c.A0);
                    psmem.WriteU16((c.V1 + 222), (ushort)c.V0);
                    psmem.WriteU16((c.V1 + 242), (ushort)c.V0);
                }
            } else {
                c.V0 = (c.V1 & 2);
                c.V0 = psmem.ReadU32((c.GP + 1004));
                c.V1 = psmem.ReadU16((c.GP + 1000));
                c.A0 = psmem.ReadU16((c.GP + 1002));
                psmem.WriteU16((c.V0 + 216), (ushort)c.V1);
                psmem.WriteU16((c.V0 + 236), (ushort)c.V1);
                psmem.WriteU16((c.V0 + 218), (ushort)c.A0);
                psmem.WriteU16((c.V0 + 238), (ushort)c.A0);
            }
            // The flag word is stored at state+4 below, so on a repeat call this reads the
            // previous flags. CdReadCallback_game runs only when bit 1 or bit 2 turns on: A0 = 0
            // for bit 1, else A0 = 1 for bit 2. Bit 1 is checked first; if it was already on, bit
            // 2 still gets its own check, and at most one call is made.
            bool callCdRead = false;
            c.V0 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V0 & 1);
            if (c.V0 != 0) {
                c.V0 = psmem.ReadU32((c.GP + 1004));
                c.V0 = psmem.ReadU32((c.V0 + 4));
                c.V0 = (c.V0 & 1);
                c.A0 = 0;
                callCdRead = c.V0 == 0;
            }
            if (!callCdRead) {
                c.V0 = psmem.ReadU32((c.S0 + 12));
                c.V0 = (c.V0 & 2);
                if (c.V0 != 0) {
                    c.V0 = psmem.ReadU32((c.GP + 1004));
                    c.V0 = psmem.ReadU32((c.V0 + 4));
                    c.V0 = (c.V0 & 2);
                    c.A0 = 1;
                    callCdRead = c.V0 == 0;
                }
            }
            if (callCdRead) {
                c.RA = 2148121120;
                CdReadCallback_game(c, m);
            }
            // Storing the flags only after the check keeps the comparison above against the old
            // value.
            c.A0 = psmem.ReadU32((c.GP + 1004));
            c.V0 = psmem.ReadU32((c.S0 + 12));
            psmem.WriteU32((c.A0 + 4), c.V0);
            c.V0 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V0 & 8);
            // Copies the record into halfwords state+8..22: 8,10 = rec[4],rec[6]; 12 = W; 14 =
            // rec[2]; 16,18 = rec[8],rec[10]; 20 = W; 22 = rec[2]. W is rec[0], or (rec[0]*3)>>1
            // when bit 8 is set. The signed shift gives the same result as the unsigned one above,
            // since rec[0]*3 is at most 196605.
            if (c.V0 != 0) {
                c.V0 = psmem.ReadU16((c.S0 + 4));
                psmem.WriteU16((c.A0 + 8), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 6));
                psmem.WriteU16((c.A0 + 10), (ushort)c.V0);
                c.V1 = psmem.ReadU16((c.S0 + 0));
                c.V0 = (c.V1 << 1);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                psmem.WriteU16((c.A0 + 12), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 2));
                psmem.WriteU16((c.A0 + 14), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 8));
                psmem.WriteU16((c.A0 + 16), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 10));
                psmem.WriteU16((c.A0 + 18), (ushort)c.V0);
                c.V1 = psmem.ReadU16((c.S0 + 0));
                c.V0 = (c.V1 << 1);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
            } else {
                c.V0 = psmem.ReadU16((c.S0 + 4));
                psmem.WriteU16((c.A0 + 8), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 6));
                psmem.WriteU16((c.A0 + 10), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 0));
                psmem.WriteU16((c.A0 + 12), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 2));
                psmem.WriteU16((c.A0 + 14), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 8));
                psmem.WriteU16((c.A0 + 16), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 10));
                psmem.WriteU16((c.A0 + 18), (ushort)c.V0);
                c.V0 = psmem.ReadU16((c.S0 + 0));
            }
            // V0 holds W from whichever branch ran.
            psmem.WriteU16((c.A0 + 20), (ushort)c.V0);
            c.V0 = psmem.ReadU16((c.S0 + 2));
            psmem.WriteU16((c.A0 + 22), (ushort)c.V0);
            // Bit 4 sets bytes 244 and 224 to 1, and bit 8 sets bytes 245 and 225 to 1. A clear
            // bit writes 0 to the same pair, so both pairs always follow the current flags.
            c.V0 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V0 & 4);
            if (c.V0 == 0) {
                c.V0 = 1;
                c.V0 = psmem.ReadU32((c.GP + 1004));
                psmem.WriteU8((c.V0 + 244), (byte)0);
                psmem.WriteU8((c.V0 + 224), (byte)0);
            } else {
                c.V0 = 1;
                c.V1 = psmem.ReadU32((c.GP + 1004));
                psmem.WriteU8((c.V1 + 244), (byte)c.V0);
                psmem.WriteU8((c.V1 + 224), (byte)c.V0);
            }
            c.V0 = psmem.ReadU32((c.S0 + 12));
            c.V0 = (c.V0 & 8);
            if (c.V0 == 0) {
                c.V0 = 1;
                c.V0 = psmem.ReadU32((c.GP + 1004));
                psmem.WriteU8((c.V0 + 245), (byte)0);
                psmem.WriteU8((c.V0 + 225), (byte)0);
            } else {
                c.V0 = 1;
                c.V1 = psmem.ReadU32((c.GP + 1004));
                psmem.WriteU8((c.V1 + 245), (byte)c.V0);
                psmem.WriteU8((c.V1 + 225), (byte)c.V0);
            }
            // state+0 is set to 1 outright, dropping any bit value 2; func_8009BF28 at the end
            // sets that bit again, giving 3.
            c.V1 = psmem.ReadU32((c.GP + 1004));
            c.V0 = 1;
            psmem.WriteU32((c.V1 + 0), c.V0);
            c.RA = 2148121488;
            // func_8009C070 sets bytes 48 and 140 to 1. func_8009C0B4 with A0 = A1 = A2 = 0 then
            // zeroes bytes 49–51 and 141–143, the triples func_8009BF68 later passes to
            // ClearImage_game.
            func_8009C070(c, m);
            c.A0 = 0;
            c.A1 = c.A0;
            c.A2 = c.A0;
            c.RA = 2148121504;
            func_8009C0B4(c, m);
            c.A0 = psmem.ReadU32((c.GP + 1004));
            // Index 0 is written to the word at 528482304+4 first. That selects block 24 for
            // PutDrawEnv_game and, once read back, block 208 + index*20 for PutDispEnv_game.
            c.At = 528482304;
            psmem.WriteU32((c.At + 4), 0);
            c.A0 = (c.A0 + 24);
            c.RA = 2148121524;
            PutDrawEnv_game(c, m);
            c.V0 = 528482304;
            c.V0 = psmem.ReadU32((c.V0 + 4));
            // A0 = ((v<<2)+v)<<2 = v*20, so index 0 gives 208 and index 1 gives 228.
            c.A0 = (c.V0 << 2);
            c.A0 = c.A0 + c.V0;
            c.A0 = (c.A0 << 2);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            c.A0 = (c.A0 + 208);
            c.A0 = c.V0 + c.A0;
            c.RA = 2148121564;
            PutDispEnv_game(c, m);
            c.RA = 2148121572;
            // func_8009BF68 clears every node's two tables and both images; func_8009BF28 then
            // calls SetDispMask_game(1) and sets bit value 2 of state+0.
            func_8009BF68(c, m);
            c.RA = 2148121580;
            func_8009BF28(c, m);
            c.RA = psmem.ReadU32((c.SP + 28));
            c.S0 = psmem.ReadU32((c.SP + 24));
            c.SP = c.SP + 32;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009BBFC(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 24;
            psmem.WriteU32((c.SP + 16), c.S0);
            c.S0 = psmem.ReadU32((c.GP + 2032));
            psmem.WriteU32((c.SP + 20), c.RA);
            c.A0 = 0;
            c.RA = 2148121620;
            DrawSync_game(c, m);
            c.RA = 2148121628;
            func_8009BEE8(c, m);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU32((c.V0 + 0), 0);
            c.V0 = psmem.ReadU32((c.S0 + 0));
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = psmem.ReadU32((c.S0 + 0));
                    c.RA = 2148121668;
                    func_8009F2F4(c, m);
                    c.V0 = psmem.ReadU32((c.S0 + 0));
                } while (c.V0 != 0);
            }
            c.RA = psmem.ReadU32((c.SP + 20));
            c.S0 = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009BC64(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 64;
            psmem.WriteU32((c.SP + 24), c.S0);
            c.S0 = 528482304;
            c.S0 = psmem.ReadU32((c.S0 + 4));
            psmem.WriteU32((c.SP + 28), c.S1);
            c.S1 = psmem.ReadU32((c.GP + 2032));
            c.V1 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU32((c.SP + 60), c.RA);
            psmem.WriteU32((c.SP + 56), c.FP);
            psmem.WriteU32((c.SP + 52), c.S7);
            psmem.WriteU32((c.SP + 48), c.S6);
            psmem.WriteU32((c.SP + 44), c.S5);
            psmem.WriteU32((c.SP + 40), c.S4);
            psmem.WriteU32((c.SP + 36), c.S3);
            psmem.WriteU32((c.SP + 32), c.S2);
            c.V0 = c.S0 ^ 1;
            c.S4 = c.V0;
            // The word at table + S4*4 is stored at 528482304+16, and the new index at +4.
            c.V0 = 2148466688;
            c.V0 = c.V0 - 8716;
            // A0 = ((S4<<2)+S4)<<2 + 208 = 208 + 20*S4, the 20-byte block for the new index.
            c.A0 = (c.S4 << 2);
            c.V0 = c.A0 + c.V0;
            c.A0 = c.A0 + c.S4;
            c.A0 = (c.A0 << 2);
            c.A0 = c.A0 + 208;
            c.V0 = psmem.ReadU32((c.V0 + 0));
            c.At = 528482304;
            psmem.WriteU32((c.At + 4), c.S4);
            c.At = 528482304;
            psmem.WriteU32((c.At + 16), c.V0);
            c.A0 = c.V1 + c.A0;
            c.RA = 2148121824;
            PutDispEnv_game(c, m);
            // A0 = (((S4*3)<<3) − S4)<<2 + 24 = 24 + 92*S4, so index 0 uses state+24 and index 1
            // uses state+116.
            c.A0 = (c.S4 << 1);
            c.A0 = c.A0 + c.S4;
            c.A0 = (c.A0 << 3);
            c.A0 = c.A0 - c.S4;
            c.A0 = (c.A0 << 2);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            c.A0 = c.A0 + 24;
            c.A0 = c.V0 + c.A0;
            c.RA = 2148121860;
            PutDrawEnv_game(c, m);
            c.S1 = psmem.ReadU32((c.S1 + 0));
            if (c.S1 == 0) {
                c.V1 = (c.S0 << 3);
            } else {
                // Node offsets depend on the old index S0. S6 = 28*S0 selects one of two areas
                // starting at node+48 or node+76. SP+16 = 20 + 8*S0, S7 = 4*S0 and FP = 36 + 4*S0.
                // S3 = 0x00FFFFFF and S5 = 0xFF000000 split a word into its low 24 bits and its
                // top byte.
                c.V1 = (c.S0 << 3);
                c.V0 = c.V1 - c.S0;
                c.S6 = (c.V0 << 2);
                c.V1 = c.V1 + 20;
                psmem.WriteU32((c.SP + 16), c.V1);
                c.S7 = (c.S0 << 2);
                c.FP = c.S7 + 36;
                c.S3 = 16711680;
                c.S3 = c.S3 | 65535;
                c.S5 = 4278190080;
                c.S2 = c.S1 + c.S6;
                while (true) {
                    Interrupts.Poll(c, m);
                    // When bit value 2 of the word at node+S6+72 is set, func_8009CE0C gets
                    // node+S6+48 and node+20+8*S0, and func_8009CE8C gets node+S6+60 and
                    // node+36+4*S0. The bit is then cleared with 0xFFFFFFFD, so this runs once per
                    // setting. S0 is reused here; the offsets it fed were computed before the
                    // loop.
                    c.V0 = psmem.ReadU32((c.S2 + 72));
                    c.V0 = (c.V0 & 2);
                    if (c.V0 == 0) {
                        c.S0 = c.S6 + 48;
                    } else {
                        c.S0 = c.S6 + 48;
                        c.S0 = c.S1 + c.S0;
                        c.A3 = psmem.ReadU32((c.SP + 16));
                        c.A0 = c.S0;
                        c.A1 = c.S1 + c.A3;
                        c.RA = 2148121956;
                        func_8009CE0C(c, m);
                        c.A0 = c.S0 + 12;
                        c.A1 = c.S1 + c.FP;
                        c.RA = 2148121968;
                        func_8009CE8C(c, m);
                        c.V0 = psmem.ReadU32((c.S2 + 72));
                        c.V1 = 4294967293;
                        c.V0 = c.V0 & c.V1;
                        psmem.WriteU32((c.S2 + 72), c.V0);
                    }
                    // When bit value 4 of the halfword at node+8 is clear, the old table (word at
                    // node+112+4*S0, length n = halfword at node+104) is drawn. Its last entry, at
                    // table + n*4 − 4 (n = 256 → offset 1020), is relinked through its low 24
                    // bits: entry → node+S6+60 → node+S6+48 → the entry's old target. Every write
                    // keeps the top byte via S5, and DrawOTag_game starts from that last entry.
                    c.V0 = psmem.ReadU16((c.S1 + 8));
                    c.V0 = (c.V0 & 4);
                    if (c.V0 != 0) {
                        c.V0 = (c.S4 << 2);
                    } else {
                        c.V0 = (c.S4 << 2);
                        c.A2 = c.S1 + c.S7;
                        c.A1 = c.S6 + 48;
                        c.A1 = c.S1 + c.A1;
                        c.V0 = psmem.ReadU16((c.S1 + 104));
                        c.V1 = psmem.ReadU32((c.A2 + 112));
                        c.V0 = (c.V0 << 2);
                        c.V0 = c.V0 + c.V1;
                        c.V1 = psmem.ReadU32((c.S2 + 48));
                        c.V0 = psmem.ReadU32((c.V0 - 4));
                        c.V1 = c.V1 & c.S5;
                        c.V0 = c.V0 & c.S3;
                        c.V1 = c.V1 | c.V0;
                        psmem.WriteU32((c.S2 + 48), c.V1);
                        c.A0 = psmem.ReadU16((c.S1 + 104));
                        c.V0 = psmem.ReadU32((c.A2 + 112));
                        c.A0 = (c.A0 << 2);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = c.A1 & c.S3;
                        c.V1 = psmem.ReadU32((c.A0 - 4));
                        c.A1 = c.A1 + 12;
                        c.V1 = c.V1 & c.S5;
                        c.V1 = c.V1 | c.V0;
                        psmem.WriteU32((c.A0 - 4), c.V1);
                        c.V0 = psmem.ReadU16((c.S1 + 104));
                        c.V1 = psmem.ReadU32((c.A2 + 112));
                        c.V0 = (c.V0 << 2);
                        c.V0 = c.V0 + c.V1;
                        c.V1 = psmem.ReadU32((c.S2 + 60));
                        c.V0 = psmem.ReadU32((c.V0 - 4));
                        c.V1 = c.V1 & c.S5;
                        c.V0 = c.V0 & c.S3;
                        c.V1 = c.V1 | c.V0;
                        psmem.WriteU32((c.S2 + 60), c.V1);
                        c.V1 = psmem.ReadU16((c.S1 + 104));
                        c.V0 = psmem.ReadU32((c.A2 + 112));
                        c.V1 = (c.V1 << 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = psmem.ReadU32((c.V1 - 4));
                        c.A1 = c.A1 & c.S3;
                        c.V0 = c.V0 & c.S5;
                        c.V0 = c.V0 | c.A1;
                        psmem.WriteU32((c.V1 - 4), c.V0);
                        c.V0 = psmem.ReadU16((c.S1 + 104));
                        c.A0 = psmem.ReadU32((c.A2 + 112));
                        c.V0 = (c.V0 << 2);
                        c.A0 = c.A0 + c.V0;
                        c.A0 = c.A0 - 4;
                        c.RA = 2148122196;
                        DrawOTag_game(c, m);
                        c.V0 = (c.S4 << 2);
                    }
                    // Both branches set V0 = 4*S4, so ClearOTagR_game clears the new table at
                    // node+112+4*S4 with length n.
                    c.V0 = c.S1 + c.V0;
                    c.A0 = psmem.ReadU32((c.V0 + 112));
                    c.A1 = psmem.ReadU16((c.S1 + 104));
                    c.RA = 2148122220;
                    ClearOTagR_game(c, m);
                    // The index read back from 528482304+4 is S4, written above, so V1 is that
                    // same new table. V1 is stored at node+120, and also at 528482304+12 when this
                    // node's address equals the word at 528482304+8.
                    c.V0 = 528482304;
                    c.V0 = psmem.ReadU32((c.V0 + 4));
                    c.V0 = (c.V0 << 2);
                    c.V0 = c.S1 + c.V0;
                    c.V1 = psmem.ReadU32((c.V0 + 112));
                    c.V0 = 528482304;
                    c.V0 = psmem.ReadU32((c.V0 + 8));
                    if (c.S1 != c.V0) {
                        psmem.WriteU32((c.S1 + 120), c.V1);
                    } else {
                        psmem.WriteU32((c.S1 + 120), c.V1);
                        c.At = 528482304;
                        psmem.WriteU32((c.At + 12), c.V1);
                    }
                    // Nodes link through their first word; a zero ends the walk.
                    c.S1 = psmem.ReadU32((c.S1 + 0));
                    if (c.S1 == 0) {
                        break;
                    }
                    c.S2 = c.S1 + c.S6;
                }
                c.S2 = c.S1 + c.S6;
            }
            // func_800B30CC receives the new index masked to 16 bits.
            c.A0 = c.S4 & 65535;
            c.RA = 2148122296;
            func_800B30CC(c, m);
            c.RA = psmem.ReadU32((c.SP + 60));
            c.FP = psmem.ReadU32((c.SP + 56));
            c.S7 = psmem.ReadU32((c.SP + 52));
            c.S6 = psmem.ReadU32((c.SP + 48));
            c.S5 = psmem.ReadU32((c.SP + 44));
            c.S4 = psmem.ReadU32((c.SP + 40));
            c.S3 = psmem.ReadU32((c.SP + 36));
            c.S2 = psmem.ReadU32((c.SP + 32));
            c.S1 = psmem.ReadU32((c.SP + 28));
            c.S0 = psmem.ReadU32((c.SP + 24));
            c.SP = c.SP + 64;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009BEE8(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 24;
            psmem.WriteU32((c.SP + 16), c.RA);
            c.A0 = 0;
            c.RA = 2148122360;
            VSync_game(c, m);
            c.A0 = 0;
            c.RA = 2148122368;
            SetDispMask_game(c, m);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            c.V1 = psmem.ReadU32((c.V0 + 0));
            c.A0 = 4294967293;
            c.V1 = c.V1 & c.A0;
            psmem.WriteU32((c.V0 + 0), c.V1);
            c.RA = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009BF28(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 24;
            psmem.WriteU32((c.SP + 16), c.RA);
            c.A0 = 0;
            c.RA = 2148122424;
            VSync_game(c, m);
            c.A0 = 1;
            c.RA = 2148122432;
            SetDispMask_game(c, m);
            c.V1 = psmem.ReadU32((c.GP + 1004));
            c.V0 = psmem.ReadU32((c.V1 + 0));
            c.V0 = c.V0 | 2;
            psmem.WriteU32((c.V1 + 0), c.V0);
            c.RA = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009BF68(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 24;
            psmem.WriteU32((c.SP + 16), c.S0);
            c.S0 = psmem.ReadU32((c.GP + 2032));
            psmem.WriteU32((c.SP + 20), c.RA);
            c.A0 = 0;
            c.RA = 2148122496;
            DrawSync_game(c, m);
            c.S0 = psmem.ReadU32((c.S0 + 0));
            if (c.S0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = psmem.ReadU32((c.S0 + 112));
                    c.A1 = psmem.ReadU16((c.S0 + 104));
                    c.RA = 2148122528;
                    ClearOTagR_game(c, m);
                    c.A0 = psmem.ReadU32((c.S0 + 116));
                    c.A1 = psmem.ReadU16((c.S0 + 104));
                    c.RA = 2148122544;
                    ClearOTagR_game(c, m);
                    c.S0 = psmem.ReadU32((c.S0 + 0));
                } while (c.S0 != 0);
            }
            c.A0 = 0;
            c.RA = 2148122568;
            VSync_game(c, m);
            c.A0 = psmem.ReadU32((c.GP + 1004));
            c.A1 = psmem.ReadU8((c.A0 + 49));
            c.A2 = psmem.ReadU8((c.A0 + 50));
            c.A3 = psmem.ReadU8((c.A0 + 51));
            c.A0 = c.A0 + 8;
            c.RA = 2148122596;
            ClearImage_game(c, m);
            c.A0 = 0;
            c.RA = 2148122604;
            DrawSync_game(c, m);
            c.A0 = 0;
            c.RA = 2148122612;
            VSync_game(c, m);
            c.A0 = psmem.ReadU32((c.GP + 1004));
            c.A1 = psmem.ReadU8((c.A0 + 141));
            c.A2 = psmem.ReadU8((c.A0 + 142));
            c.A3 = psmem.ReadU8((c.A0 + 143));
            c.A0 = c.A0 + 16;
            c.RA = 2148122640;
            ClearImage_game(c, m);
            c.A0 = 0;
            c.RA = 2148122648;
            DrawSync_game(c, m);
            c.RA = psmem.ReadU32((c.SP + 20));
            c.S0 = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009C028(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.SP = c.SP - 24;
            psmem.WriteU32((c.SP + 16), c.S0);
            c.S0 = c.A0;
            psmem.WriteU32((c.SP + 20), c.RA);
            c.A0 = 0;
            c.RA = 2148122688;
            DrawSync_game(c, m);
            c.A0 = psmem.ReadU32((c.S0 + 112));
            c.A1 = psmem.ReadU16((c.S0 + 104));
            c.RA = 2148122704;
            ClearOTagR_game(c, m);
            c.A0 = psmem.ReadU32((c.S0 + 116));
            c.A1 = psmem.ReadU16((c.S0 + 104));
            c.RA = 2148122720;
            ClearOTagR_game(c, m);
            c.RA = psmem.ReadU32((c.SP + 20));
            c.S0 = psmem.ReadU32((c.SP + 16));
            c.SP = c.SP + 24;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009C070(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.V1 = psmem.ReadU32((c.GP + 1004));
            c.V0 = psmem.ReadU8((c.V1 + 48));
            c.A0 = 1;
            psmem.WriteU8((c.V1 + 140), (byte)c.A0);
            psmem.WriteU8((c.V1 + 48), (byte)c.A0);
            c.V0 = c.V0 ^ c.A0;
            c.V0 = ((uint)(c.V0) < (uint)(1)) ? 1U : 0U;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009C094(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.V1 = psmem.ReadU32((c.GP + 1004));
            c.V0 = psmem.ReadU8((c.V1 + 48));
            psmem.WriteU8((c.V1 + 140), (byte)0);
            psmem.WriteU8((c.V1 + 48), (byte)0);
            c.V0 = c.V0 ^ 1;
            c.V0 = ((uint)(c.V0) < (uint)(1)) ? 1U : 0U;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009C0B4(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 49), (byte)c.A0);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 50), (byte)c.A1);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 51), (byte)c.A2);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 141), (byte)c.A0);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 142), (byte)c.A1);
            c.V0 = psmem.ReadU32((c.GP + 1004));
            psmem.WriteU8((c.V0 + 143), (byte)c.A2);
        }
    }
};
