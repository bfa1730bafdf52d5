/*
 * Builds a six-entry table reached through the word at S1+80, following a mode it stores at S3+8,
 * then calls other game routines and keeps the words at S1+108 and S1+112 in step with the result.
 * The mode is 0, 2 or 1. It is chosen from the halfwords at S1+28, S1+40, S1+52 and S1+64 and from
 * the result of func_80076550(2). The mode also decides whether bits 14-15 of the halfword at
 * S0+32 end up set or cleared. Each entry first has bit 0 of its halfword at +28 cleared. Modes 0
 * and 2 then fill entries from the records addressed by S1, S1+4, S1+8, S1+12, S1+16 and S1+20 and
 * from the record at 528482304+164, while mode 1 only calls func_8004E730 for 43679 to 43685. The
 * routine ends by calling func_8005605C on the table and then func_80013DB4 or func_80046D74, and
 * it unwinds a 48-byte stack frame.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_td
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014014_td(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, as the cast throws InvalidCastException for any other IMemory.
        var ps = (PSMemory)m;
        c.V0 = 3;
        // Halfwords are read unsigned and sign-extended through short so that they compare as
        // signed values; 0xFFFF becomes uint.MaxValue and can never equal the constants 1, 2 or 3
        // tested here.
        c.V1 = (uint)(short)ps.ReadU16(c.S1 + 52);
        // Mode 0 is taken only when the halfword at S1+52 is 3 and the one at S1+64 is 1; every
        // other combination falls through to the func_80076550 test.
        if (c.V1 != c.V0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 64);
            if (c.V1 == c.V0) {
                // Mode 0 stores 0 at S3+8 and sets bits 14-15 of the halfword at S0+32 (49152 is
                // 0xC000, so 0x1234 becomes 0xD234), then jumps past the masking at L0.
                ps.WriteU32(c.S3 + 8, 0);
                c.V0 = ps.ReadU16(c.S0 + 32);
                c.V0 = c.V0 | 49152;
                goto L1;
            }
        }
        // func_80076550 is called with A0 = 2, and its V0 result is compared with uint.MaxValue;
        // only that result can lead to mode 2.
        c.A0 = 2;
        // RA is loaded with a fixed return address before every call in this method.
        c.RA = 2147565648;
        MediEvil_game.func_80076550(c, m);
        c.V1 = uint.MaxValue;
        // Mode 2 needs all of these: the call returned uint.MaxValue, S1+28 is 0, S1+40 is 3,
        // S1+52 is 2 and S1+64 is 1. The first check that fails leaves V0 = 1 and drops to the
        // store of mode 1.
        if (c.V0 != c.V1) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 28);
            if (c.V0 != 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V1 = (uint)(short)ps.ReadU16(c.S1 + 40);
                c.V0 = 3;
                if (c.V1 != c.V0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    c.A0 = (uint)(short)ps.ReadU16(c.S1 + 52);
                    c.V0 = 2;
                    if (c.A0 != c.V0) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 1;
                        c.V1 = (uint)(short)ps.ReadU16(c.S1 + 64);
                        if (c.V1 == c.V0) {
                            // A0 still holds the value 2 read from S1+52, so mode 2 is stored.
                            ps.WriteU32(c.S3 + 8, c.A0);
                            goto L0;
                        }
                    }
                }
            }
        }
        // Every path reaching this store has V0 = 1, so the mode stored here is 1.
        ps.WriteU32(c.S3 + 8, c.V0);
        // Modes 1 and 2 clear bits 14-15 of the halfword at S0+32 (16383 is 0x3FFF, so 0xD234
        // becomes 0x1234); mode 0 enters at L1 with those bits already set.
        L0:
        c.V0 = ps.ReadU16(c.S0 + 32);
        c.V0 = c.V0 & 16383;
        L1:
        ps.WriteU16(c.S0 + 32, (ushort)c.V0);
        // Clears bit 0 of the halfword at +28 in six 104-byte entries of the table whose address
        // is the word at +32 of the record pointed to by S1+80. A1 counts up to 6, so offsets 0,
        // 104 and so on up to 520 are touched. The table base is read again on each pass.
        c.A1 = 0;
        c.A0 = c.A1;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = ps.ReadU32(c.S1 + 80);
            c.V1 = ps.ReadU32(c.V0 + 32);
            c.A1 = c.A1 + 1;
            c.V1 = c.A0 + c.V1;
            c.V0 = ps.ReadU16(c.V1 + 28);
            c.V0 = c.V0 & 65534;
            ps.WriteU16(c.V1 + 28, (ushort)c.V0);
            c.V0 = c.A1 < 6 ? 1u : 0u;
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 + 104;
        }
        c.A0 = c.A0 + 104;
        // Mode 1 skips the table fill and goes to the call loop at the end of this branch.
        c.V1 = ps.ReadU32(c.S3 + 8);
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.S0 = uint.MaxValue;
        } else {
            c.S0 = uint.MaxValue;
            // The words at S1+108 and S1+112 are filled only while they hold uint.MaxValue. The
            // fill stores the V0 result of func_80066E28(139, 0, A2, address of the word), so a
            // stored value is kept.
            c.V0 = ps.ReadU32(c.S1 + 108);
            if (c.V0 != c.S0) {
                c.A0 = 139;
            } else {
                c.A0 = 139;
                c.A1 = 0;
                // Adding 4294941920 wraps modulo 2^32 and so subtracts 25376 from 2147614720; the
                // second fill adds 4294941936, which subtracts 25360, so the two calls get
                // addresses 16 bytes apart.
                c.A2 = 2147614720;
                c.A2 = c.A2 + 4294941920;
                c.A3 = c.S1 + 108;
                // The zero at SP+16 is the fifth argument, placed in the stack slot that the MIPS
                // o32 convention reserves after A0-A3.
                ps.WriteU32(c.SP + 16, 0);
                c.RA = 2147565864;
                MediEvil_game.func_80066E28(c, m);
                ps.WriteU32(c.S1 + 108, c.V0);
            }
            c.V0 = ps.ReadU32(c.S1 + 112);
            if (c.V0 != c.S0) {
                c.V0 = 528482304;
            } else {
                c.V0 = 528482304;
                c.A0 = 139;
                c.A1 = 0;
                c.A2 = 2147614720;
                c.A2 = c.A2 + 4294941936;
                c.A3 = c.S1 + 112;
                ps.WriteU32(c.SP + 16, 0);
                c.RA = 2147565912;
                MediEvil_game.func_80066E28(c, m);
                ps.WriteU32(c.S1 + 112, c.V0);
                c.V0 = 528482304;
            }
            // A0 becomes the record at 528482304+164 and S0 points to table entry 0; A0 must stay
            // unchanged until entry 2 is filled.
            c.V1 = ps.ReadU32(c.S1 + 80);
            c.A0 = ps.ReadU32(c.V0 + 164);
            c.S0 = ps.ReadU32(c.V1 + 32);
            // Each entry gets two groups of three words, at +60/+64/+68 and +92/+96/+100, copied
            // from words +36/+40/+44 of a source record with small offsets. The large constants
            // are negative offsets under 32-bit wraparound: 4294966048 is -1248, 4294967104 is
            // -192, 4294967136 is -160 and 4294967176 is -120.
            c.V0 = ps.ReadU32(c.A0 + 36);
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 40);
            c.V0 = c.V0 + 4294966048;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 4294967104;
            ps.WriteU32(c.S0 + 68, c.V0);
            // The second group of entry 0 comes from the record addressed by the word at S1, with
            // -160 on +40 and +120 on +44; setting bit 0 at +28 then undoes the earlier clear for
            // this entry.
            c.V0 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            c.V1 = c.V1 + 120;
            ps.WriteU32(c.S0 + 100, c.V1);
            // Entry 1 takes its first group from the record at S1 (+120 on +36, -160 on +40) and
            // its second from the record at S1+4 (-120 on +36, -160 on +40).
            c.V0 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            c.V0 = c.V0 + 120;
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.S1);
            c.V0 = ps.ReadU32(c.V0 + 44);
            ps.WriteU32(c.S0 + 68, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU32(c.V0 + 36);
            c.V0 = c.V0 + 4294967176;
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            ps.WriteU32(c.S0 + 100, c.V1);
            // Entry 2 takes its first group from the A0 record (-1248 on +40, +192 on +44) and its
            // second from the record at S1+12 (-160 on +40, -120 on +44).
            c.V0 = ps.ReadU32(c.A0 + 36);
            c.S0 = c.S0 + 104;
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 40);
            c.V0 = c.V0 + 4294966048;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 192;
            ps.WriteU32(c.S0 + 68, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            c.V1 = c.V1 + 4294967176;
            ps.WriteU32(c.S0 + 100, c.V1);
            // Entry 3 pairs the record at S1+12 (+120 on +36, -160 on +40) with the one at S1+8
            // (-120 on +36, -160 on +40).
            c.V0 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            c.V0 = c.V0 + 120;
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 12);
            c.V0 = ps.ReadU32(c.V0 + 44);
            ps.WriteU32(c.S0 + 68, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 8);
            c.V0 = ps.ReadU32(c.V0 + 36);
            // A1 and A2 are loaded between the copies as arguments for the first func_8004E730
            // call; A2 = 1 also serves as the bit-0 mask for entry 3.
            c.A1 = 49152;
            c.V0 = c.V0 + 4294967176;
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 8);
            c.A2 = 1;
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.A0 = 43679;
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 8);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | c.A2;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            ps.WriteU32(c.S0 + 100, c.V1);
            // S0 now addresses entry 4, which the two branches below fill in different ways.
            c.S0 = c.S0 + 104;
            c.RA = 2147566452;
            // func_8004E730 is called for 43679, 43680, 43681 and 43682, each time with A1 = 49152
            // and A2 = 1.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43680;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566468;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43681;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566484;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43682;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566500;
            MediEvil_game.func_8004E730(c, m);
            // Mode 2 fills only entry 4, from the records at S1+4 and S1+8, so entry 5 keeps bit 0
            // at +28 cleared. It then calls 43683 with A2 = 1, and 43684 and 43685 with A2 = 0.
            c.V1 = ps.ReadU32(c.S3 + 8);
            c.V0 = 2;
            if (c.V1 != c.V0) {
                c.A0 = 43683;
            } else {
                c.A0 = 43683;
                c.V0 = ps.ReadU32(c.S1 + 4);
                c.V0 = ps.ReadU32(c.V0 + 36);
                ps.WriteU32(c.S0 + 60, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 4);
                c.V0 = ps.ReadU32(c.V0 + 40);
                c.V0 = c.V0 + 4294967136;
                ps.WriteU32(c.S0 + 64, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 4);
                c.V0 = ps.ReadU32(c.V0 + 44);
                c.V0 = c.V0 + 120;
                ps.WriteU32(c.S0 + 68, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 8);
                c.V0 = ps.ReadU32(c.V0 + 36);
                ps.WriteU32(c.S0 + 92, c.V0);
                c.V0 = ps.ReadU32(c.S1 + 8);
                c.A1 = 49152;
                c.V0 = ps.ReadU32(c.V0 + 40);
                c.A2 = 1;
                c.V0 = c.V0 + 4294967136;
                ps.WriteU32(c.S0 + 96, c.V0);
                c.V1 = ps.ReadU32(c.S1 + 8);
                c.V0 = ps.ReadU16(c.S0 + 28);
                c.V1 = ps.ReadU32(c.V1 + 44);
                c.V0 = c.V0 | c.A2;
                ps.WriteU16(c.S0 + 28, (ushort)c.V0);
                c.V1 = c.V1 + 4294967176;
                ps.WriteU32(c.S0 + 100, c.V1);
                c.RA = 2147566660;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43684;
                c.A1 = 49152;
                c.A2 = 0;
                c.RA = 2147566676;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43685;
                c.A1 = 49152;
                c.A2 = 0;
                c.RA = 2147566692;
                MediEvil_game.func_8004E730(c, m);
                goto L2;
            }
            // Mode 0 fills entries 4 and 5. Entry 4 uses S1+4 (-160 on +40, -120 on +44) and S1+20
            // (-544 on +40, +110 on +44). Entry 5 uses S1+8 (-160, +120) and S1+16 (-544, and
            // 4294967186 gives -110 on +44).
            c.V0 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 4);
            c.V0 = ps.ReadU32(c.V0 + 44);
            c.V0 = c.V0 + 4294967176;
            ps.WriteU32(c.S0 + 68, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 20);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 20);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294966752;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 20);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            c.V1 = c.V1 + 110;
            ps.WriteU32(c.S0 + 100, c.V1);
            c.V0 = ps.ReadU32(c.S1 + 8);
            c.V0 = ps.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            ps.WriteU32(c.S0 + 60, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 8);
            c.V0 = ps.ReadU32(c.V0 + 40);
            c.V0 = c.V0 + 4294967136;
            ps.WriteU32(c.S0 + 64, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 8);
            c.V0 = ps.ReadU32(c.V0 + 44);
            c.V0 = c.V0 + 120;
            ps.WriteU32(c.S0 + 68, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 16);
            c.V0 = ps.ReadU32(c.V0 + 36);
            ps.WriteU32(c.S0 + 92, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 16);
            c.A1 = 49152;
            c.V0 = ps.ReadU32(c.V0 + 40);
            // Here 43683 is called with A2 = 0 and 43684 and 43685 with A2 = 1, the reverse of the
            // mode-2 pattern.
            c.A2 = 0;
            c.V0 = c.V0 + 4294966752;
            ps.WriteU32(c.S0 + 96, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 16);
            c.V0 = ps.ReadU16(c.S0 + 28);
            c.V1 = ps.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            ps.WriteU16(c.S0 + 28, (ushort)c.V0);
            c.V1 = c.V1 + 4294967186;
            ps.WriteU32(c.S0 + 100, c.V1);
            c.RA = 2147566984;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43684;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147567000;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43685;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147567016;
            MediEvil_game.func_8004E730(c, m);
            goto L2;
        }
        // Mode 1 calls func_8004E730 for each value from 43679 to 43685 with A1 = 49152 and A2 =
        // 0. The test comes after the increment: when S0 reaches 43686, 43685 < 43686 ends the
        // loop after seven calls.
        c.S0 = 43679;
        c.S2 = 43685;
        c.A0 = c.S0 & 65535;
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 49152;
            c.A2 = 0;
            c.RA = 2147567048;
            MediEvil_game.func_8004E730(c, m);
            c.S0 = c.S0 + 1;
            c.V0 = c.S0 & 65535;
            c.V0 = c.S2 < c.V0 ? 1u : 0u;
            if (c.V0 != 0) {
                break;
            }
            c.A0 = c.S0 & 65535;
        }
        c.A0 = c.S0 & 65535;
        L2:
        c.A0 = ps.ReadU32(c.S1 + 80);
        c.RA = 2147567080;
        MediEvil_game.func_8005605C(c, m);
        c.V0 = 528482304;
        c.V0 = ps.ReadU32(c.V0 + 164);
        // If the sign-extended byte at +92 of the record at 528482304+164 equals 2, func_80013DB4
        // of this class runs. Otherwise func_80046D74(2, 1) runs only in mode 2, and modes 0 and 1
        // call nothing here.
        c.V0 = (uint)(sbyte)ps.ReadU8(c.V0 + 92);
        c.V1 = 2;
        if (c.V0 != c.V1) {
            c.V0 = ps.ReadU32(c.S3 + 8);
            if (c.V0 != c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.A1 = 1;
                c.RA = 2147567132;
                MediEvil_game.func_80046D74(c, m);
            }
        } else {
            c.RA = 2147567148;
            func_80013DB4(c, m);
        }
        // When the word at S3+12 is 0, func_80076550(2) is asked again. If it returns
        // uint.MaxValue and the mode is not 1, the words at S1+108 and S1+112 are filled if still
        // unset and kept. Every other case falls to the reset code below.
        c.V0 = ps.ReadU32(c.S3 + 12);
        if (c.V0 == 0) {
            c.A0 = 2;
            c.RA = 2147567172;
            MediEvil_game.func_80076550(c, m);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V1 = ps.ReadU32(c.S3 + 8);
                if (c.V1 != c.V0) {
                    c.V0 = ps.ReadU32(c.S1 + 108);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                    } else {
                        c.A0 = 139;
                        c.A1 = 0;
                        c.A2 = 2147614720;
                        c.A2 = c.A2 + 4294941920;
                        c.A3 = c.S1 + 108;
                        ps.WriteU32(c.SP + 16, 0);
                        c.RA = 2147567244;
                        MediEvil_game.func_80066E28(c, m);
                        ps.WriteU32(c.S1 + 108, c.V0);
                    }
                    c.V0 = ps.ReadU32(c.S1 + 112);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                        goto L3;
                    }
                    c.A0 = 139;
                    c.A1 = 0;
                    c.A2 = 2147614720;
                    c.A2 = c.A2 + 4294941936;
                    c.A3 = c.S1 + 112;
                    ps.WriteU32(c.SP + 16, 0);
                    c.RA = 2147567288;
                    MediEvil_game.func_80066E28(c, m);
                    ps.WriteU32(c.S1 + 112, c.V0);
                    goto L3;
                }
            }
        }
        // Each of the words at S1+108 and S1+112 that is not uint.MaxValue is passed to
        // func_8006820C with A1 = 1 and then set back to uint.MaxValue, so the fill test treats it
        // as unset again.
        c.A0 = ps.ReadU32(c.S1 + 108);
        c.S0 = uint.MaxValue;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567320;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 108, c.S0);
        }
        c.A0 = ps.ReadU32(c.S1 + 112);
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567348;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S1 + 112, c.S0);
        }
        L3:
        c.RA = ps.ReadU32(c.SP + 40);
        c.S3 = ps.ReadU32(c.SP + 36);
        c.S2 = ps.ReadU32(c.SP + 32);
        c.S1 = ps.ReadU32(c.SP + 28);
        c.S0 = ps.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP = c.SP + 48;
    }
}
