/*
 * Projects four rows of nine two-point packets through the GTE and links each visible packet into
 * a list of heads indexed by depth. It saves registers and calls func_80012BA0. It then loads GTE
 * control registers 0–4 from offset 160 of the structure read at 0x800F0000 − 9292. Registers 5–7
 * get a vector that func_800A65F8 builds from that structure's negated words at 180–188. The
 * object data reached through base+164 then +144 supplies the vertex source (offset 24) and a
 * 20-byte packet buffer chosen by the word at base+4 (offset 16 + 4·index). Each packet gets two
 * screen positions and two depth-cued colours.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_ee {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800123BC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // addiu $sp, $sp, -0x30
        c.SP = c.SP - 48u;
        // sw $ra, 0x2c($sp)
        a.WriteU32(c.SP + 44u, c.RA);
        // sw $s2, 0x28($sp)
        a.WriteU32(c.SP + 40u, c.S2);
        // sw $s1, 0x24($sp)
        a.WriteU32(c.SP + 36u, c.S1);
        // sw $s0, 0x20($sp)
        a.WriteU32(c.SP + 32u, c.S0);
        // S1 holds the object data, the word at offset 144 of the record at base+164. It is read
        // before func_80012BA0 runs and stays in a saved register across the calls.
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.S2 = 2148466688u; // 0x800F0000
        // RA gets the guest return address, as a MIPS jal would set it, before each direct call.
        c.RA = 2147558372u;
        MediEvil_ee.func_80012BA0(c, m);
        // The structure pointer at 0x800F0000 − 9292 is read only after func_80012BA0 returns, so
        // any value that call leaves there is the one used.
        c.A0 = a.ReadU32(c.S2 - 9292u);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.A0 + 180u);
        c.A1 = a.ReadU32(c.S0 + 52u);
        // The words at 180, 184 and 188 are negated as 0 − v with uint wrap-around and stored at
        // 20, 24 and 28 of the record at base+52. For example, 100 becomes 0xFFFFFF9C, which is
        // −100.
        c.V0 = 0u - c.V0;
        // sw   $v0, 0x14($a1)
        a.WriteU32(c.A1 + 20u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 184u);
        // S0 keeps the address base+52 rather than the record, so the record pointer can be read
        // again after func_800A65F8.
        c.S0 = c.S0 + 52u;
        c.V0 = 0u - c.V0;
        // sw   $v0, 0x18($a1)
        a.WriteU32(c.A1 + 24u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 188u);
        c.A0 = c.A0 + 160u;
        c.V0 = 0u - c.V0;
        // sw   $v0, 0x1c($a1)
        a.WriteU32(c.A1 + 28u, c.V0);
        // func_800A65F8 gets A0 = structure+160 and both A1 and A2 = record+20, so its output
        // lands on the negated vector in place. Offsets 20–28 are read back afterwards as the
        // translation.
        c.A1 = c.A1 + 20u;
        c.A2 = c.A1;
        c.RA = 2147558440u;
        MediEvil_game.func_800A65F8(c, m);
        // The five words from structure+160 go to GTE control registers 0–4, the rotation matrix,
        // two 16-bit entries per word.
        c.V0 = a.ReadU32(c.S2 - 9292u);
        c.V0 = c.V0 + 160u;
        c.T4 = a.ReadU32(c.V0);
        c.T5 = a.ReadU32(c.V0 + 4u);
        Gte.WriteControl(0, c.T4, 2147558460u);
        Gte.WriteControl(1, c.T5, 2147558464u);
        c.T4 = a.ReadU32(c.V0 + 8u);
        c.T5 = a.ReadU32(c.V0 + 12u);
        c.T6 = a.ReadU32(c.V0 + 16u);
        Gte.WriteControl(2, c.T4, 2147558480u);
        Gte.WriteControl(3, c.T5, 2147558484u);
        Gte.WriteControl(4, c.T6, 2147558488u);
        // The transformed words at 20, 24 and 28 of the record at base+52 load GTE control
        // registers 5–7, the translation used by every Rtpt below.
        c.S0 = a.ReadU32(c.S0);
        c.T4 = a.ReadU32(c.S0 + 20u);
        c.T5 = a.ReadU32(c.S0 + 24u);
        Gte.WriteControl(5, c.T4, 2147558508u);
        c.T6 = a.ReadU32(c.S0 + 28u);
        Gte.WriteControl(6, c.T5, 2147558516u);
        Gte.WriteControl(7, c.T6, 2147558520u);
        // T1 counts rows 0–3, and T3 keeps 0x800F0000 for the depth-table pointer. T0 = 0x00FFFFFF
        // and T2 = 0xFF000000 split a word into its 24-bit link and its top byte for the insertion
        // step.
        c.T1 = 0u;
        c.T3 = 2148466688u; // 0x800F0000
        c.T0 = 16711680u; // 0x00FF0000
        c.T0 = c.T0 | 65535u;
        c.T2 = 4278190080u; // 0xFF000000
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        // A2 is read from offset 24 before S1 is advanced, so only the packet buffer depends on
        // the index at base+4. For example, index 1 adds 4 to S1, so A1 comes from offset 20.
        c.A2 = a.ReadU32(c.S1 + 24u);
        c.V0 = c.V0 << 2;
        c.S1 = c.S1 + c.V0;
        c.A1 = a.ReadU32(c.S1 + 16u);
        while (true) {
            Interrupts.Poll(c, m); // Emulated interrupts.
            c.A3 = 0u;
            // Start of loop body
            while (true) {
                Interrupts.Poll(c, m); // Emulated interrupts.
                // Data registers 0/1 get vertex A2, and both 2/3 and 4/5 get vertex A2+8. Rtpt
                // thus transforms the two endpoints with the second one duplicated.
                c.V0 = c.A2 + 8u;
                uint efmLwc2Temp_0 = a.ReadU32(c.A2);
                // lwc2 $0, 0x0($a2)
                Gte.Write(0, efmLwc2Temp_0);
                uint efmLwc2Temp_1 = a.ReadU32(c.A2 + 4u);
                // lwc2 $1, 0x4($a2)
                Gte.Write(1, efmLwc2Temp_1);
                uint efmLwc2Temp_2 = a.ReadU32(c.V0);
                // lwc2 $2, 0x0($v0)
                Gte.Write(2, efmLwc2Temp_2);
                uint efmLwc2Temp_3 = a.ReadU32(c.V0 + 4u);
                // lwc2 $3, 0x4($v0)
                Gte.Write(3, efmLwc2Temp_3);
                uint efmLwc2Temp_4 = a.ReadU32(c.V0);
                // lwc2 $4, 0x0($v0)
                Gte.Write(4, efmLwc2Temp_4);
                uint efmLwc2Temp_5 = a.ReadU32(c.V0 + 4u);
                // lwc2 $5, 0x4($v0)
                Gte.Write(5, efmLwc2Temp_5);
                // Rtpt leaves screen depths in data registers 17–19 and screen XY in 12–14. The
                // depths are spilled to SP+16..24 for the integer math that follows.
                Gte.Rtpt(12, false);
                c.V0 = c.SP + 16u;
                uint efmMfc2Temp_0 = Gte.Read(17);
                // swc2 $17, 0x0($v0)
                a.WriteU32(c.V0, efmMfc2Temp_0);
                uint efmMfc2Temp_1 = Gte.Read(18);
                // swc2 $18, 0x4($v0)
                a.WriteU32(c.V0 + 4u, efmMfc2Temp_1);
                uint efmMfc2Temp_2 = Gte.Read(19);
                // swc2 $19, 0x8($v0)
                a.WriteU32(c.V0 + 8u, efmMfc2Temp_2);
                c.V0 = a.ReadU32(c.SP + 16u);
                c.V1 = a.ReadU32(c.SP + 20u);
                // A0 is the average of the two endpoint depths. The arithmetic shift keeps a
                // negative sum negative, and depths 100 and 60 give 80.
                c.V0 = c.V0 + c.V1;
                // sra  $a0, $v0, 1
                c.A0 = (uint)((int)c.V0 >> 1);
                // A segment is skipped when its average depth is below 3 (negatives included) or
                // not below the halfword at base+142. Its packet slot is left untouched but A1
                // still advances, so each slot stays tied to its segment.
                c.V0 = (uint)((int)c.A0 < 3 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 528482304u;
                } else {
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU16(c.V0 + 142u);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = c.A1 + 8u;
                    } else {
                        c.V0 = c.A1 + 8u;
                        // Screen XY of the first endpoint goes to packet+8 and that of the second
                        // to packet+16.
                        uint efmMfc2Temp_3 = Gte.Read(12);
                        // swc2 $12, 0x0($v0)
                        a.WriteU32(c.V0, efmMfc2Temp_3);
                        c.V0 = c.A1 + 16u;
                        uint efmMfc2Temp_4 = Gte.Read(13);
                        // swc2 $13, 0x0($v0)
                        a.WriteU32(c.V0, efmMfc2Temp_4);
                        // Dpcs depth-cues the colour word from 0x80020000 − 21272, loaded into
                        // RGBC. IR0 comes from the halfword table at the pointer stored at
                        // 0x800F0000 + 6072, indexed by depth >> 5: depth 100 gives index 3, byte
                        // offset 6. The RGB2 result is stored at packet+4.
                        c.T7 = 2147614720u; // 0x80020000
                        c.T7 = c.T7 - 21272u;
                        uint efmLwc2Temp_6 = a.ReadU32(c.T7);
                        // lwc2 $6, -0x5318($t7)
                        Gte.Write(6, efmLwc2Temp_6);
                        c.V0 = a.ReadU32(c.SP + 16u);
                        c.V1 = a.ReadU32(c.T3 + 6072u);
                        // sra  $v0, $v0, 5
                        c.V0 = (uint)((int)c.V0 >> 5);
                        // sll  $v0, $v0, 1
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU16(c.V0);
                        uint efmMtc2Temp_0 = c.V0;
                        // mtc2 $v0, $8
                        Gte.Write(8, efmMtc2Temp_0);
                        Gte.Dpcs(12, false);
                        c.V0 = c.A1 + 4u;
                        uint efmMfc2Temp_5 = Gte.Read(22);
                        // swc2 $22, 0x0($v0)
                        a.WriteU32(c.V0, efmMfc2Temp_5);
                        // The same colour word is cued again, now by the second endpoint's depth,
                        // and the result is stored at packet+12.
                        c.T7 = 2147614720u; // 0x80020000
                        c.T7 = c.T7 - 21272u;
                        uint efmLwc2Temp_7 = a.ReadU32(c.T7);
                        // lwc2 $6, -0x5318($t7)
                        Gte.Write(6, efmLwc2Temp_7);
                        c.V0 = a.ReadU32(c.SP + 20u);
                        c.V1 = a.ReadU32(c.T3 + 6072u);
                        // sra  $v0, $v0, 5
                        c.V0 = (uint)((int)c.V0 >> 5);
                        // sll  $v0, $v0, 1
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU16(c.V0);
                        uint efmMtc2Temp_1 = c.V0;
                        // mtc2 $v0, $8
                        Gte.Write(8, efmMtc2Temp_1);
                        Gte.Dpcs(12, false);
                        c.V0 = c.A1 + 12u;
                        uint efmMfc2Temp_6 = Gte.Read(22);
                        // swc2 $22, 0x0($v0)
                        a.WriteU32(c.V0, efmMfc2Temp_6);
                        // The packet is inserted under head A0·4 of the array at the pointer read
                        // from base+156, so average depth 80 uses byte offset 320. The packet's
                        // low 24 bits take the old head's link, and the head's low 24 bits take
                        // the packet address. Each keeps its own top byte, so a later packet at
                        // the same depth comes first in the chain.
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 156u);
                        // sll  $a0, $a0, 2
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = a.ReadU32(c.A1);
                        c.V1 = a.ReadU32(c.A0);
                        c.V0 = c.V0 & c.T2;
                        c.V1 = c.V1 & c.T0;
                        c.V0 = c.V0 | c.V1;
                        // sw   $v0, 0x0($a1)
                        a.WriteU32(c.A1, c.V0);
                        c.V0 = a.ReadU32(c.A0);
                        // and  $v1, $a1, $t0
                        c.V1 = c.A1 & c.T0;
                        c.V0 = c.V0 & c.T2;
                        c.V0 = c.V0 | c.V1;
                        // sw   $v0, 0x0($a0)
                        a.WriteU32(c.A0, c.V0);
                    }
                }
                // addiu $a3, $a3, 1
                c.A3 = c.A3 + 1u;
                // addiu $a2, $a2, 8
                c.A2 = c.A2 + 8u;
                // A3 runs from 0 to 8, giving nine segments per row, and A2 steps one vertex each
                // time. A1 steps 20 bytes here, or right after the break on a row's last segment.
                c.V0 = (uint)(c.A3 < 9u ? 1 : 0);
                // bnez $v0, loc_8001250C
                if (c.V0 == 0u) {
                    break; // Branch
                }
                c.A1 = c.A1 + 20u;
            }
            // End of loop body
            c.A1 = c.A1 + 20u;
            // There are four rows. Between rows A2 skips one more vertex, so each row uses ten
            // 8-byte vertices and the 36 packets take 720 bytes.
            c.T1 = c.T1 + 1u;
            c.V0 = (uint)(c.T1 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break; // Branch
            }
            c.A2 = c.A2 + 8u;
        }
        // The extra step after the last row leaves A2 320 bytes past where it started.
        c.A2 = c.A2 + 8u;
        // lw   $ra, 0x2c($sp)
        c.RA = a.ReadU32(c.SP + 44u);
        // lw   $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40u);
        // lw   $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36u);
        // lw   $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        return;
    }
}
