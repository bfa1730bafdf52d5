using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Interrupts;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_main {
        /// <summary>
        /// Builds the two 240-byte per-port blocks at 0x801D4DF0 and 0x801D4EE0. It saves S0–S2 and
        /// RA in a 32-byte guest frame and restores them before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF340(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);                          /* sw $s1, 0x0014($sp) */
            c.S1 = c.A0;                                           /* or $s1, $a0, $zero */
            a.WriteU32(c.SP + 24u, c.S2);                          /* sw $s2, 0x0018($sp) */
            a.WriteU32(c.SP + 28u, c.RA);                          /* sw $ra, 0x001C($sp) */
            a.WriteU32(c.SP + 16u, c.S0);                          /* sw $s0, 0x0010($sp) */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            // 0x801D0464 is cleared first and set to 1 only at the very end, after both blocks are
            // built and func_801BCF98 has run, so it is nonzero only once setup has finished.
            a.WriteU32(c.At + 1124u, 0u);                          /* sw $zero, 0x0464($at) */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1144u, 0u);                          /* sw $zero, 0x0478($at) */
            c.S2 = c.A1;                                           /* or $s2, $a1, $zero */
            c.RA = 2149315440u; /* 0x801BF370 */
            func_801BF9D0(c, m);                                   /* jal 0x801BF9D0 */
            c.S0 = 2149384192u;                                    /* lui $s0, 0x801D */
            c.S0 = c.S0 + 19952u;                                  /* addiu $s0, $s0, 0x4DF0 */
            // The seven words written below at 0x801D042C–0x0440 and 0x0450 are guest addresses of
            // routines in this file. 0x801C0000 - 0x0AF8 = 0x801BF508 (func_801BF508), followed by
            // func_801BF4A0, func_801BF60C, func_801BF6C8, func_801BF944 and func_801BF97C, and
            // 0x801BF5FC (func_801BF5FC) goes to 0x0450.
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 2808u;                                   /* addiu $v0, $v0, -0x0AF8 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1068u, c.V0);                        /* sw $v0, 0x042C($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 2912u;                                   /* addiu $v0, $v0, -0x0B60 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1072u, c.V0);                        /* sw $v0, 0x0430($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 2548u;                                   /* addiu $v0, $v0, -0x09F4 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1076u, c.V0);                        /* sw $v0, 0x0434($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 2360u;                                   /* addiu $v0, $v0, -0x0938 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1080u, c.V0);                        /* sw $v0, 0x0438($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 1724u;                                   /* addiu $v0, $v0, -0x06BC */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1084u, c.V0);                        /* sw $v0, 0x043C($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 1668u;                                   /* addiu $v0, $v0, -0x0684 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1088u, c.V0);                        /* sw $v0, 0x0440($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 2564u;                                   /* addiu $v0, $v0, -0x0A04 */
            c.A0 = c.S0;                                           /* or $a0, $s0, $zero */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1120u, c.S0);                        /* sw $s0, 0x0460($at) */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1104u, c.V0);                        /* sw $v0, 0x0450($at) */
            // 480 = 2 * 240, which zeroes both port blocks before any field is set. Every field
            // not written below therefore starts at zero, and the loop's writes must come after
            // this call.
            c.A1 = 480u;                                           /* addiu $a1, $zero, 0x01E0 */
            c.RA = 2149315580; // 0x801BF3FC
            func_801BF9A0(c, m);                                   /* jal 0x801BF9A0 */
            c.T0 = 0u;                                             /* or $t0, $zero, $zero */
            c.T1 = 255u;                                           /* ori $t1, $zero, 0x00FF */
            // A0 runs 64 bytes into the current block, so the offsets used below address block
            // fields: -16 is +48, -52 is +12, -48 is +16, -4 is +60 and 0 is +64.
            c.A0 = c.S0 + 64u;                                     /* addiu $a0, $s0, 0x0040 */
            // A2 and A3 step 35 bytes per block. Block 0 gets 0x801D4D60 and 0x801D4DA8, and block
            // 1 gets 0x801D4D83 and 0x801D4DCB.
            c.A3 = 2149384192u;                                    /* lui $a3, 0x801D */
            c.A3 = c.A3 + 19880u;                                  /* addiu $a3, $a3, 0x4DA8 */
            c.A2 = 2149384192u;                                    /* lui $a2, 0x801D */
            c.A2 = c.A2 + 19808u;                                  /* addiu $a2, $a2, 0x4D60 */
            // Each block keeps a caller-supplied buffer pointer at +48: A0 for block 0 and A1 for
            // block 1 (0x801D4DF0 + 240 + 48). These must be stored before the loop, which writes
            // 0xFF and 0x00 into the first two bytes of each buffer through this pointer.
            a.WriteU32(c.S0 + 48u, c.S1);                          /* sw $s1, 0x0030($s0) */
            a.WriteU32(c.S0 + 288u, c.S2);                         /* sw $s2, 0x0120($s0) */
            while (true) {
                Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 4294967280u);              /* lw $v0, -0x0010($a0) */
                c.A1 = c.S0 + 93u;                                 /* addiu $a1, $s0, 0x005D */
                a.WriteU32(c.A0 + 4294967244u, 0u);                /* sw $zero, -0x0034($a0) */
                // Field +16 holds the block's own address.
                a.WriteU32(c.A0 + 4294967248u, c.S0);              /* sw $s0, -0x0030($a0) */
                a.WriteU8(c.V0 + 0u, (byte)c.T1);                  /* sb $t1, 0x0000($v0) */
                c.V0 = a.ReadU32(c.A0 + 4294967280u);              /* lw $v0, -0x0010($a0) */
                // Counts 5 down to -1, so six map bytes +93..+98 are set to 0xFF.
                c.V1 = 5u;                                         /* addiu $v1, $zero, 0x0005 */
                a.WriteU8(c.V0 + 1u, (byte)0);                     /* sb $zero, 0x0001($v0) */
                a.WriteU32(c.A0 + 4294967292u, c.A2);              /* sw $a2, -0x0004($a0) */
                a.WriteU32(c.A0 + 0u, c.A3);                       /* sw $a3, 0x0000($a0) */
                while (true) {
                    Poll(c, m);
                    a.WriteU8(c.A1 + 0u, (byte)c.T1);              /* sb $t1, 0x0000($a1) */
                    c.V1 = (uint)((int)c.V1 - 1);                  /* addiu $v1, $v1, -0x0001 */
                    if ((int)c.V1 < (int)0) {
                        break;
                    }
                    c.A1 = c.A1 + 1;                               /* addiu $a1, $a1, 0x0001 */
                }
                c.A1 = c.A1 + 1u;                                  /* addiu $a1, $a1, 0x0001 */
                c.A3 = c.A3 + 35u;                                 /* addiu $a3, $a3, 0x0023 */
                c.A2 = c.A2 + 35u;                                 /* addiu $a2, $a2, 0x0023 */
                c.T0 = c.T0 + 1u;                                  /* addiu $t0, $t0, 0x0001 */
                c.A0 = c.A0 + 240u;                                /* addiu $a0, $a0, 0x00F0 */
                c.V0 = (uint)((int)c.T0 < (int)2 ? 1 : 0);         /* slti $v0, $t0, 0x0002 */
                if (c.V0 == 0u) {
                    break;
                }
                // S0 advances only when another block follows. A1 is recomputed from S0 at the top
                // of each pass, so each fill lands in its own block.
                c.S0 = c.S0 + 240u;                                /* addiu $s0, $s0, 0x00F0 */
            }
            c.S0 = c.S0 + 240u;                                    /* addiu $s0, $s0, 0x00F0 */
            c.RA = 2149315708; // 0x801BF47C
            func_801BCF98(c, m);                                   /* jal 0x801BCF98 */
            c.V0 = 1u;                                             /* addiu $v0, $zero, 0x0001 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1124u, c.V0);                        /* sw $v0, 0x0464($at) */
            c.RA = a.ReadU32(c.SP + 28u);                          /* lw $ra, 0x001C($sp) */
            c.S2 = a.ReadU32(c.SP + 24u);                          /* lw $s2, 0x0018($sp) */
            c.S1 = a.ReadU32(c.SP + 20u);                          /* lw $s1, 0x0014($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);                          /* lw $s0, 0x0010($sp) */
            c.SP = c.SP + 32u;                                     /* addiu $sp, $sp, 0x0020 */
            return;
        }

        /// <summary>
        /// Resets a block only when its byte at +73 is nonzero. It clears that byte first, so a
        /// repeat call does nothing. It then zeroes the listed fields and refills the map bytes
        /// +93..+98 with 0xFF, the state func_801BF340 sets up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF4A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 73u);                           /* lbu $v0, 0x0049($a0) */
            if (c.V0 != 0u) {
                c.V1 = c.A0 + 93u;                                 /* addiu $v1, $a0, 0x005D */
                c.A1 = 255u;                                       /* ori $a1, $zero, 0x00FF */
                // Counts 5 down to -1: six bytes.
                c.V0 = 5u;                                         /* addiu $v0, $zero, 0x0005 */
                a.WriteU8(c.A0 + 73u, (byte)0);                    /* sb $zero, 0x0049($a0) */
                a.WriteU8(c.A0 + 70u, (byte)0);                    /* sb $zero, 0x0046($a0) */
                a.WriteU16(c.A0 + 230u, (ushort)0);                /* sh $zero, 0x00E6($a0) */
                a.WriteU32(c.A0 + 20u, 0u);                        /* sw $zero, 0x0014($a0) */
                a.WriteU32(c.A0 + 24u, 0u);                        /* sw $zero, 0x0018($a0) */
                a.WriteU8(c.A0 + 227u, (byte)0);                   /* sb $zero, 0x00E3($a0) */
                a.WriteU8(c.A0 + 228u, (byte)0);                   /* sb $zero, 0x00E4($a0) */
                a.WriteU16(c.A0 + 230u, (ushort)0);                /* sh $zero, 0x00E6($a0) */
                a.WriteU8(c.A0 + 233u, (byte)0);                   /* sb $zero, 0x00E9($a0) */
                a.WriteU8(c.A0 + 234u, (byte)0);                   /* sb $zero, 0x00EA($a0) */
                a.WriteU32(c.A0 + 0u, 0u);                         /* sw $zero, 0x0000($a0) */
                a.WriteU32(c.A0 + 4u, 0u);                         /* sw $zero, 0x0004($a0) */
                a.WriteU32(c.A0 + 8u, 0u);                         /* sw $zero, 0x0008($a0) */
                while (true) {
                    Poll(c, m);
                    a.WriteU8(c.V1 + 0u, (byte)c.A1);              /* sb $a1, 0x0000($v1) */
                    c.V0 = (uint)((int)c.V0 - 1);                  /* addiu $v0, $v0, -0x0001 */
                    if ((int)c.V0 < (int)0) {
                        break;
                    }
                    c.V1 = c.V1 + 1u;                              /* addiu $v1, $v1, 0x0001 */
                }
                c.V1 = c.V1 + 1u;                                  /* addiu $v1, $v1, 0x0001 */
            }
            return;
        }

        /// <summary>
        /// Walks blocks from the index stored at 0x801D046C and stores the advanced index after
        /// each pass. It saves S0–S3 and RA in a 40-byte guest frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF508(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            c.A1 = c.A0;                                           /* or $a1, $a0, $zero */
            a.WriteU32(c.SP + 20u, c.S1);                          /* sw $s1, 0x0014($sp) */
            c.S1 = 2149384192u;                                    /* lui $s1, 0x801D */
            c.S1 = c.S1 + 19952u;                                  /* addiu $s1, $s1, 0x4DF0 */
            a.WriteU32(c.SP + 28u, c.S3);                          /* sw $s3, 0x001C($sp) */
            // -9, held as 0xFFFFFFF7, is compared against the argument in A1.
            c.S3 = 4294967287u;                                    /* addiu $s3, $zero, -0x0009 */
            a.WriteU32(c.SP + 24u, c.S2);                          /* sw $s2, 0x0018($sp) */
            c.S2 = 2149384192u;                                    /* lui $s2, 0x801D */
            c.S2 = c.S2 + 1156u;                                   /* addiu $s2, $s2, 0x0484 */
            a.WriteU32(c.SP + 32u, c.RA);                          /* sw $ra, 0x0020($sp) */
            a.WriteU32(c.SP + 16u, c.S0);                          /* sw $s0, 0x0010($sp) */
            do {
                Poll(c, m);
                c.V1 = 2149384192u;                                /* lui $v1, 0x801D */
                c.V1 = a.ReadU32(c.V1 + 1132u);                    /* lw $v1, 0x046C($v1) */
                // Multiplies the index by 240: (i*16 - i)*16 = i*240, so index 1 gives offset 240,
                // the second block at 0x801D4EE0.
                c.V0 = c.V1 << 4;                                  /* sll $v0, $v1, 4 */
                c.V0 = c.V0 - c.V1;                                /* subu $v0, $v0, $v1 */
                c.V0 = c.V0 << 4;                                  /* sll $v0, $v0, 4 */
                // On entry A1 holds the argument. -9 skips the per-block work, zero clears this
                // index's word at 0x801D0484 + i*4, and any other value runs func_801BFD78 and
                // then func_801BF5FC on the block. Every later pass has A1 = 65535, so only the
                // first pass can take the -9 or zero branch.
                if (c.A1 == c.S3) {
                    c.S0 = c.V0 + c.S1;                            /* addu $s0, $v0, $s1 */
                } else {
                    c.S0 = c.V0 + c.S1;                            /* addu $s0, $v0, $s1 */
                    if (c.A1 != 0u) {
                        c.V0 = c.V1 << 2;                          /* sll $v0, $v1, 2 */
                        c.A0 = c.S0;                               /* or $a0, $s0, $zero */
                        c.RA = 2149315956; // 0x801BF574
                        func_801BFD78(c, m);                       /* jal 0x801BFD78 */
                        c.A0 = c.S0;                               /* or $a0, $s0, $zero */
                        c.RA = 2149315964; // 0x801BF57C
                        func_801BF5FC(c, m);                       /* jal 0x801BF5FC */
                    } else {
                        c.V0 = c.V1 << 2;                          /* sll $v0, $v1, 2 */
                        c.V0 = c.V0 + c.S2;                        /* addu $v0, $v0, $s2 */
                        a.WriteU32(c.V0 + 0u, 0u);                 /* sw $zero, 0x0000($v0) */
                    }
                }
                // Every pass clears 0x801D0470 and the halfword at offset 10 of the structure
                // whose address is held at 0x801D04C4.
                c.V0 = 2149384192u;                                /* lui $v0, 0x801D */
                c.V0 = a.ReadU32(c.V0 + 1220u);                    /* lw $v0, 0x04C4($v0) */
                c.V1 = 2149384192u;                                /* lui $v1, 0x801D */
                c.V1 = a.ReadU32(c.V1 + 1132u);                    /* lw $v1, 0x046C($v1) */
                c.At = 2149384192u;                                /* lui $at, 0x801D */
                a.WriteU32(c.At + 1136u, 0u);                      /* sw $zero, 0x0470($at) */
                a.WriteU16(c.V0 + 10u, (ushort)0);                 /* sh $zero, 0x000A($v0) */
                c.V0 = 2149384192u;                                /* lui $v0, 0x801D */
                c.V0 = a.ReadU32(c.V0 + 1152u);                    /* lw $v0, 0x0480($v0) */
                // The index at 0x801D046C is stored already advanced. The signed compare exits
                // only once it exceeds the word at 0x801D0480, so an index equal to that word does
                // not end the loop.
                c.V1 = c.V1 + 1u;                                  /* addiu $v1, $v1, 0x0001 */
                c.At = 2149384192u;                                /* lui $at, 0x801D */
                a.WriteU32(c.At + 1132u, c.V1);                    /* sw $v1, 0x046C($at) */
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);      /* slt $v0, $v0, $v1 */
                if (c.V0 != 0u) {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                } else {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                    // Address of the next block, again index*240 from 0x801D4DF0, passed to
                    // func_801BD2E0.
                    c.A0 = c.V1 << 4;                              /* sll $a0, $v1, 4 */
                    c.A0 = c.A0 - c.V1;                            /* subu $a0, $a0, $v1 */
                    c.A0 = c.A0 << 4;                              /* sll $a0, $a0, 4 */
                    c.A0 = c.A0 + c.S1;                            /* addu $a0, $a0, $s1 */
                    c.RA = 2149316044; // 0x801BF5CC
                    func_801BD2E0(c, m);                           /* jal 0x801BD2E0 */
                    c.A1 = 65535u;
                    continue;
                }
                c.A1 = 65535u;
            } while (c.V0 == 0u);
            c.RA = a.ReadU32(c.SP + 32u);                          /* lw $ra, 0x0020($sp) */
            c.S3 = a.ReadU32(c.SP + 28u);                          /* lw $s3, 0x001C($sp) */
            c.S2 = a.ReadU32(c.SP + 24u);                          /* lw $s2, 0x0018($sp) */
            c.S1 = a.ReadU32(c.SP + 20u);                          /* lw $s1, 0x0014($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);                          /* lw $s0, 0x0010($sp) */
            c.SP = c.SP + 40u;                                     /* addiu $sp, $sp, 0x0028 */
            return;
        }

        /// <summary>
        /// Moves byte +55 into +56 and clears +55. The read must come before the clear, or +56
        /// would always get zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF5FC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 55u);                           /* lbu $v0, 0x0037($a0) */
            a.WriteU8(c.A0 + 55u, (byte)0);                        /* sb $zero, 0x0037($a0) */
            a.WriteU8(c.A0 + 56u, (byte)c.V0);                     /* sb $v0, 0x0038($a0) */
            return;
        }

        /// <summary>
        /// Returns a byte in V0 for position p = byte +69 minus 3, so +69 = 5 gives p = 2. Byte +55
        /// decides the table. Zero uses the table at word +40, bounded by byte +52. 77 uses the
        /// table at +44, bounded by +54, and returns 255 when p is out of range. Any other value
        /// uses +44 and +54 but returns 0 when p is out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF60C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.A0 + 69u);                           /* lbu $v0, 0x0045($a0) */
            c.A1 = a.ReadU8(c.A0 + 55u);                           /* lbu $a1, 0x0037($a0) */
            if (c.A1 == 0u) {
                c.V1 = c.V0 - 3u;                                  /* addiu $v1, $v0, -0x0003 */
            } else {
                c.V1 = c.V0 - 3u;                                  /* addiu $v1, $v0, -0x0003 */
                c.V0 = 77u;                                        /* addiu $v0, $zero, 0x004D */
                if (c.A1 == c.V0) {
                    c.V0 = a.ReadU8(c.A0 + 54u);                   /* lbu $v0, 0x0036($a0) */
                    // Signed compare: p must be below the count at +54.
                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);  /* slt $v0, $v1, $v0 */
                    if (c.V0 == 0u) {
                        c.V0 = 255u;                               /* addiu $v0, $zero, 0x00FF */
                        return;
                    }
                    c.V0 = 255u;                                   /* addiu $v0, $zero, 0x00FF */
                    c.V0 = a.ReadU32(c.A0 + 44u);                  /* lw $v0, 0x002C($a0) */
                    c.V0 = c.V0 + c.V1;                            /* addu $v0, $v0, $v1 */
                    Poll(c, m);
                    c.V0 = a.ReadU8(c.V0 + 0u);                    /* lbu $v0, 0x0000($v0) */
                    return;
                }
                c.V0 = a.ReadU8(c.A0 + 54u);                       /* lbu $v0, 0x0036($a0) */
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);      /* slt $v0, $v1, $v0 */
                if (c.V0 == 0u) {
                    c.V0 = 0u;                                     /* or $v0, $zero, $zero */
                    return;
                }
                c.V0 = 0u;                                         /* or $v0, $zero, $zero */
                c.V0 = a.ReadU32(c.A0 + 44u);                      /* lw $v0, 0x002C($a0) */
                c.V0 = c.V0 + c.V1;                                /* addu $v0, $v0, $v1 */
                c.V0 = a.ReadU8(c.V0 + 0u);                        /* lbu $v0, 0x0000($v0) */
                return;
            }
            // Positions 6 and above have no flag byte. They skip the +87 check and are bounded
            // only by the count at +52.
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);                  /* slti $v0, $v1, 0x0006 */
            if (c.V0 == 0u) {
                c.V0 = c.A0 + c.V1;                                /* addu $v0, $a0, $v1 */
            } else {
                c.V0 = c.A0 + c.V1;                                /* addu $v0, $a0, $v1 */
                c.V0 = a.ReadU8(c.V0 + 87u);                       /* lbu $v0, 0x0057($v0) */
                // With +55 zero, a position whose flag byte +87+p is clear returns 0 without
                // reading the table.
                if (c.V0 == 0u) {
                    c.V0 = 0u;                                     /* or $v0, $zero, $zero */
                    return;
                }
                c.V0 = 0u;                                         /* or $v0, $zero, $zero */
            }
            c.V0 = a.ReadU8(c.A0 + 52u);                           /* lbu $v0, 0x0034($a0) */
            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);          /* slt $v0, $v1, $v0 */
            if (c.V0 == 0u) {
                c.V0 = 0u;                                         /* or $v0, $zero, $zero */
                return;
            }
            c.V0 = 0u;                                             /* or $v0, $zero, $zero */
            c.V0 = a.ReadU32(c.A0 + 40u);                          /* lw $v0, 0x0028($a0) */
            c.V0 = c.V0 + c.V1;                                    /* addu $v0, $v0, $v1 */
            Poll(c, m);
            c.V0 = a.ReadU8(c.V0 + 0u);                            /* lbu $v0, 0x0000($v0) */
            return;
        }

        /// <summary>
        /// Rebuilds the six flag bytes +87..+92 of a block on every call: they are zeroed first,
        /// then set to 1 according to the block's state. The total at 0x801D0474 never passes 60 on
        /// any path here, because a cost is applied only when the new total stays below 61.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF6C8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);                          /* sw $s0, 0x0010($sp) */
            c.S0 = c.A0;                                           /* or $s0, $a0, $zero */
            c.A0 = c.S0 + 87u;                                     /* addiu $a0, $s0, 0x0057 */
            a.WriteU32(c.SP + 20u, c.RA);                          /* sw $ra, 0x0014($sp) */
            c.A1 = 6u;                                             /* addiu $a1, $zero, 0x0006 */
            c.RA = 2149316324; // 0x801BF6E4
            func_801BF9A0(c, m);                                   /* jal 0x801BF9A0 */
            // do/while(false): each break ends the routine. At most one of the three stages below
            // sets flags on a given call, and the first stage runs only when halfword +230 and
            // word +40 are both nonzero.
            do {
                c.V0 = a.ReadU16(c.S0 + 230u);                     /* lhu $v0, 0x00E6($s0) */
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.S0 + 40u);                  /* lw $v0, 0x0028($s0) */
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.S0 + 52u);               /* lbu $v0, 0x0034($s0) */
                        // The slot count T1 is byte +52 capped at 6, since only six flag bytes and
                        // six map bytes exist.
                        c.V0 = (uint)(c.V0 < 7u ? 1 : 0);          /* sltiu $v0, $v0, 0x0007 */
                        if (c.V0 == 0u) {
                            c.T1 = 6u;                             /* addiu $t1, $zero, 0x0006 */
                        } else {
                            c.T1 = 6u;                             /* addiu $t1, $zero, 0x0006 */
                            c.T1 = a.ReadU8(c.S0 + 52u);           /* lbu $t1, 0x0034($s0) */
                        }
                        c.V0 = a.ReadU8(c.S0 + 233u);              /* lbu $v0, 0x00E9($s0) */
                        if (c.V0 == 0u) {
                            c.T0 = 0u;                             /* or $t0, $zero, $zero */
                            break;
                        }
                        c.T0 = 0u;                                 /* or $t0, $zero, $zero */
                        c.T3 = 1u;                                 /* addiu $t3, $zero, 0x0001 */
                        c.T2 = 0u;                                 /* or $t2, $zero, $zero */
                        while (true) {
                            Poll(c, m);
                            c.V0 = a.ReadU32(c.S0 + 4u);           /* lw $v0, 0x0004($s0) */
                            c.A2 = 0u;                             /* or $a2, $zero, $zero */
                            c.V0 = c.T2 + c.V0;                    /* addu $v0, $t2, $v0 */
                            // Entry byte 2 chooses the test mask. Nonzero tests the whole data
                            // byte (0xFF); zero tests only bit 0.
                            c.V0 = a.ReadU8(c.V0 + 2u);            /* lbu $v0, 0x0002($v0) */
                            if (c.V0 == 0u) {
                                c.A3 = 1u;                         /* addiu $a3, $zero, 0x0001 */
                            } else {
                                c.A3 = 1u;                         /* addiu $a3, $zero, 0x0001 */
                                c.A3 = 255u;                       /* ori $a3, $zero, 0x00FF */
                            }
                            c.A1 = c.S0 + 93u;                     /* addiu $a1, $s0, 0x005D */
                            c.A0 = a.ReadU32(c.S0 + 40u);          /* lw $a0, 0x0028($s0) */
                            if (c.T1 == 0u) {
                                c.V1 = 0u;                         /* or $v1, $zero, $zero */
                            } else {
                                c.V1 = 0u;                         /* or $v1, $zero, $zero */
                                // Looks for a slot whose map byte at +93+i names this entry (T0)
                                // and whose data byte from the pointer at +40 passes the mask. The
                                // first hit sets A2 and stops the scan.
                                while (true) {
                                    Poll(c, m);
                                    c.V0 = a.ReadU8(c.A1 + 0u);    /* lbu $v0, 0x0000($a1) */
                                    if (c.V0 == c.T0) {
                                        c.V0 = a.ReadU8(c.A0 + 0u);    /* lbu $v0, 0x0000($a0) */
                                        c.V0 = c.V0 & c.A3;            /* and $v0, $v0, $a3 */
                                        if (c.V0 != 0u) {
                                            c.A2 = 1u;
                                            break;
                                        }
                                    }
                                    c.A1 = c.A1 + 1u;              /* addiu $a1, $a1, 0x0001 */
                                    c.V1 = c.V1 + 1u;              /* addiu $v1, $v1, 0x0001 */
                                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);  /* slt $v0, $v1, $t1 */
                                    if (c.V0 == 0u) {
                                        c.A0 = c.A0 + 1u;          /* addiu $a0, $a0, 0x0001 */
                                        break;
                                    }
                                    c.A0 = c.A0 + 1u;              /* addiu $a0, $a0, 0x0001 */
                                }
                            }
                            Poll(c, m);
                            if (c.A2 != 0u) {
                                c.V0 = a.ReadU32(c.S0 + 4u);       /* lw $v0, 0x0004($s0) */
                                c.V0 = c.T2 + c.V0;                /* addu $v0, $t2, $v0 */
                                c.V1 = a.ReadU8(c.V0 + 3u);        /* lbu $v1, 0x0003($v0) */
                                c.V0 = 2149384192u;                /* lui $v0, 0x801D */
                                c.V0 = a.ReadU32(c.V0 + 1140u);    /* lw $v0, 0x0474($v0) */
                                c.V1 = c.V0 + c.V1;                /* addu $v1, $v0, $v1 */
                                // Entry byte 3 is a cost added to the total at 0x801D0474. If the
                                // new total would be 61 or more, the entry is dropped and the
                                // total is left unchanged. For example, 55 + 10 is refused, while
                                // 55 + 5 is kept as 60.
                                c.V0 = (uint)((int)c.V1 < 61 ? 1 : 0);  /* slti $v0, $v1, 0x003D */
                                if (c.V0 == 0u) {
                                    c.A2 = 0u;                     /* or $a2, $zero, $zero */
                                } else {
                                    c.At = 2149384192u;            /* lui $at, 0x801D */
                                    a.WriteU32(c.At + 1140u, c.V1);    /* sw $v1, 0x0474($at) */
                                }
                                if (c.A2 != 0u) {
                                    c.A1 = c.S0 + 93u;             /* addiu $a1, $s0, 0x005D */
                                    c.A0 = c.S0 + 87u;             /* addiu $a0, $s0, 0x0057 */
                                    if (c.T1 == 0u) {
                                        c.V1 = 0u;                 /* or $v1, $zero, $zero */
                                    } else {
                                        c.V1 = 0u;                 /* or $v1, $zero, $zero */
                                        // Turns on every slot mapped to this entry, not only the
                                        // one that matched.
                                        while (true) {
                                            Poll(c, m);
                                            c.V0 = a.ReadU8(c.A1 + 0u);    /* lbu $v0, 0x0000($a1) */
                                            if (c.V0 != c.T0) {
                                                c.A1 = c.A1 + 1u;          /* addiu $a1, $a1, 0x0001 */
                                            } else {
                                                c.A1 = c.A1 + 1u;          /* addiu $a1, $a1, 0x0001 */
                                                a.WriteU8(c.A0 + 0u, (byte)c.T3);  /* sb $t3, 0x0000($a0) */
                                            }
                                            c.V1 = c.V1 + 1u;              /* addiu $v1, $v1, 0x0001 */
                                            c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);  /* slt $v0, $v1, $t1 */
                                            if (c.V0 == 0u) {
                                                break;
                                            }
                                            c.A0 = c.A0 + 1u;              /* addiu $a0, $a0, 0x0001 */
                                        }
                                        c.A0 = c.A0 + 1u;                  /* addiu $a0, $a0, 0x0001 */
                                    }
                                }
                            }
                            c.V0 = a.ReadU8(c.S0 + 233u);          /* lbu $v0, 0x00E9($s0) */
                            c.T0 = c.T0 + 1u;                      /* addiu $t0, $t0, 0x0001 */
                            c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);  /* slt $v0, $t0, $v0 */
                            if (c.V0 == 0u) {
                                break;
                            }
                            // Entries are 5 bytes apart in the table at +4.
                            c.T2 = c.T2 + 5u;                      /* addiu $t2, $t2, 0x0005 */
                        }
                        c.T2 = c.T2 + 5u;                          /* addiu $t2, $t2, 0x0005 */
                        break;
                    }
                }
                // Byte +232 equal to 4 or 5 (value - 4, unsigned, below 2) or to 7 selects the
                // fixed pair stage. It runs only when halfword +230 is zero.
                c.V1 = a.ReadU8(c.S0 + 232u);                      /* lbu $v1, 0x00E8($s0) */
                c.V0 = c.V1 - 4u;                                  /* addiu $v0, $v1, -0x0004 */
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);                  /* sltiu $v0, $v0, 0x0002 */
                bool inRange = c.V0 != 0u;
                c.V0 = 7u;                                         /* addiu $v0, $zero, 0x0007 */
                if (inRange || c.V1 == c.V0) {
                    c.V0 = a.ReadU16(c.S0 + 230u);                 /* lhu $v0, 0x00E6($s0) */
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU8(c.S0 + 52u);               /* lbu $v0, 0x0034($s0) */
                        // With fewer than two slots this stage sets nothing and falls through to
                        // the last stage.
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);          /* sltiu $v0, $v0, 0x0002 */
                        if (c.V0 != 0u) {
                            c.V1 = 64u;                            /* addiu $v1, $zero, 0x0040 */
                        } else {
                            c.V1 = 64u;                            /* addiu $v1, $zero, 0x0040 */
                            // The pair is turned on only when the first data byte has top bits 01
                            // (& 0xC0 == 0x40) and the second has bit 0 set.
                            c.A0 = a.ReadU32(c.S0 + 40u);          /* lw $a0, 0x0028($s0) */
                            c.V0 = a.ReadU8(c.A0 + 0u);            /* lbu $v0, 0x0000($a0) */
                            c.V0 = c.V0 & 192u;                    /* andi $v0, $v0, 0x00C0 */
                            if (c.V0 != c.V1) {
                                break;
                            }
                            c.V0 = a.ReadU8(c.A0 + 1u);            /* lbu $v0, 0x0001($a0) */
                            c.V0 = c.V0 & 1u;                      /* andi $v0, $v0, 0x0001 */
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.V0 = 2149384192u;                    /* lui $v0, 0x801D */
                            c.V0 = a.ReadU32(c.V0 + 1140u);        /* lw $v0, 0x0474($v0) */
                            c.V0 = c.V0 + 10u;                     /* addiu $v0, $v0, 0x000A */
                            // Refused when total + 10 would reach 61, for example when the total
                            // is 51. The flags then stay zero.
                            c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0); /* slti $v0, $v0, 0x003D */
                            if (c.V0 == 0u) {
                                c.V0 = 1u;                         /* addiu $v0, $zero, 0x0001 */
                                break;
                            }
                            c.V0 = 1u;                             /* addiu $v0, $zero, 0x0001 */
                            // Slots 0 and 1 are turned on together for a single charge of 10.
                            a.WriteU8(c.S0 + 88u, (byte)c.V0);     /* sb $v0, 0x0058($s0) */
                            a.WriteU8(c.S0 + 87u, (byte)c.V0);     /* sb $v0, 0x0057($s0) */
                            c.V0 = 2149384192u;                    /* lui $v0, 0x801D */
                            c.V0 = a.ReadU32(c.V0 + 1140u);        /* lw $v0, 0x0474($v0) */
                            c.V0 = c.V0 + 10u;                     /* addiu $v0, $v0, 0x000A */
                            c.At = 2149384192u;                    /* lui $at, 0x801D */
                            a.WriteU32(c.At + 1140u, c.V0);        /* sw $v0, 0x0474($at) */
                            break;
                        }
                    }
                }
                c.V1 = a.ReadU8(c.S0 + 232u);                      /* lbu $v1, 0x00E8($s0) */
                c.V0 = 3u;                                         /* addiu $v0, $zero, 0x0003 */
                // Type 3 turns on only slot 0 and charges nothing to the total.
                if (c.V1 != c.V0) {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                } else {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                    a.WriteU8(c.S0 + 87u, (byte)c.V0);             /* sb $v0, 0x0057($s0) */
                    break;
                }
                c.V0 = a.ReadU16(c.S0 + 230u);                     /* lhu $v0, 0x00E6($s0) */
                if (c.V0 != 0u) {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                } else {
                    c.V0 = 1u;                                     /* addiu $v0, $zero, 0x0001 */
                    // Otherwise, when +230 is zero, all six flags are set to 1 without touching
                    // the total. The loop writes from +92 down to +87.
                    c.V1 = 5u;                                     /* addiu $v1, $zero, 0x0005 */
                    c.A0 = c.S0 + 5u;                              /* addiu $a0, $s0, 0x0005 */
                    while (true) {
                        Poll(c, m);
                        a.WriteU8(c.A0 + 87u, (byte)c.V0);         /* sb $v0, 0x0057($a0) */
                        c.V1 = (uint)((int)c.V1 - 1);              /* addiu $v1, $v1, -0x0001 */
                        if ((int)c.V1 < (int)0) {
                            break;
                        }
                        c.A0 = c.A0 - 1u;                          /* addiu $a0, $a0, -0x0001 */
                    }
                    c.A0 = c.A0 - 1u;                              /* addiu $a0, $a0, -0x0001 */
                }
            } while (false);
            c.RA = a.ReadU32(c.SP + 20u);                          /* lw $ra, 0x0014($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);                          /* lw $s0, 0x0010($sp) */
            c.SP = c.SP + 24u;                                     /* addiu $sp, $sp, 0x0018 */
            return;
        }

        /// <summary>
        /// Continuation of the per-entry loop in func_801BF6C8, with no frame of its own. It reads
        /// S0 as the block, T0 as the entry index, T1 as the slot count, T2 as the byte offset of
        /// the 5-byte entry and T3 as the value written into the flags, all set by that routine. It
        /// must only run while func_801BF6C8's 24-byte guest frame is live, because func_801BF800
        /// and func_801BF824 finish by reloading RA from SP+20 and S0 from SP+16 and popping 24
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF734(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S0 + 4u);                           /* lw $v0, 0x0004($s0) */
            c.A2 = 0u;                                             /* or $a2, $zero, $zero */
            c.V0 = c.T2 + c.V0;                                    /* addu $v0, $t2, $v0 */
            c.V0 = a.ReadU8(c.V0 + 2u);                            /* lbu $v0, 0x0002($v0) */
            if (c.V0 == 0u) {
                c.A3 = 1u;                                         /* addiu $a3, $zero, 0x0001 */
            } else {
                c.A3 = 1u;                                         /* addiu $a3, $zero, 0x0001 */
                c.A3 = 255u;                                       /* ori $a3, $zero, 0x00FF */
            }
            c.A1 = c.S0 + 93u;                                     /* addiu $a1, $s0, 0x005D */
            c.A0 = a.ReadU32(c.S0 + 40u);                          /* lw $a0, 0x0028($s0) */
            if (c.T1 == 0u) {
                c.V1 = 0u;                                         /* or $v1, $zero, $zero */
            } else {
                c.V1 = 0u;                                         /* or $v1, $zero, $zero */
                while (true) {
                    Poll(c, m);
                    c.V0 = a.ReadU8(c.A1 + 0u);                    /* lbu $v0, 0x0000($a1) */
                    if (c.V0 == c.T0) {
                        c.V0 = a.ReadU8(c.A0 + 0u);                /* lbu $v0, 0x0000($a0) */
                        c.V0 = c.V0 & c.A3;                        /* and $v0, $v0, $a3 */
                        if (c.V0 != 0u) {
                            c.A2 = 1u;
                            break;
                        }
                    }
                    c.A1 = c.A1 + 1u;                              /* addiu $a1, $a1, 0x0001 */
                    c.V1 = c.V1 + 1u;                              /* addiu $v1, $v1, 0x0001 */
                    c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);  /* slt $v0, $v1, $t1 */
                    if (c.V0 == 0u) {
                        c.A0 = c.A0 + 1u;                          /* addiu $a0, $a0, 0x0001 */
                        break;
                    }
                    c.A0 = c.A0 + 1u;                              /* addiu $a0, $a0, 0x0001 */
                }
            }
            Poll(c, m);
            if (c.A2 == 0u) {
                func_801BF824(c, m);
                return;
            }
            c.V0 = a.ReadU32(c.S0 + 4u);                           /* lw $v0, 0x0004($s0) */
            c.V0 = c.T2 + c.V0;                                    /* addu $v0, $t2, $v0 */
            c.V1 = a.ReadU8(c.V0 + 3u);                            /* lbu $v1, 0x0003($v0) */
            c.V0 = 2149384192u;                                    /* lui $v0, 0x801D */
            c.V0 = a.ReadU32(c.V0 + 1140u);                        /* lw $v0, 0x0474($v0) */
            c.V1 = c.V0 + c.V1;                                    /* addu $v1, $v0, $v1 */
            c.V0 = (uint)((int)c.V1 < 61 ? 1 : 0);                 /* slti $v0, $v1, 0x003D */
            if (c.V0 == 0u) {
                c.A2 = 0u;                                         /* or $a2, $zero, $zero */
            } else {
                c.At = 2149384192u;                                /* lui $at, 0x801D */
                a.WriteU32(c.At + 1140u, c.V1);                    /* sw $v1, 0x0474($at) */
            }
            if (c.A2 == 0u) {
                func_801BF824(c, m);
                return;
            }
            c.A1 = c.S0 + 93u;                                     /* addiu $a1, $s0, 0x005D */
            c.A0 = c.S0 + 87u;                                     /* addiu $a0, $s0, 0x0057 */
            if (c.T1 == 0u) {
                c.V1 = 0u;                                         /* or $v1, $zero, $zero */
                func_801BF824(c, m);
                return;
            }
            c.V1 = 0u;                                             /* or $v1, $zero, $zero */
            func_801BF800(c, m);
        }

        /// <summary>
        /// Writes T3 into flag byte +87+i for every slot i below T1 whose map byte at +93+i equals
        /// the entry index T0. For example, with T3 = 1, T0 = 2 and map bytes FF 02 02 FF FF FF, it
        /// sets +88 and +89. It then moves on to the next entry or, after the last one, tears down
        /// func_801BF6C8's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF800(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            while (true) {
                Poll(c, m);
                c.V0 = a.ReadU8(c.A1 + 0u);                        /* lbu $v0, 0x0000($a1) */
                if (c.V0 != c.T0) {
                    c.A1 = c.A1 + 1u;                              /* addiu $a1, $a1, 0x0001 */
                } else {
                    c.A1 = c.A1 + 1u;                              /* addiu $a1, $a1, 0x0001 */
                    a.WriteU8(c.A0 + 0u, (byte)c.T3);              /* sb $t3, 0x0000($a0) */
                }
                c.V1 = c.V1 + 1u;                                  /* addiu $v1, $v1, 0x0001 */
                c.V0 = (uint)((int)c.V1 < (int)c.T1 ? 1 : 0);      /* slt $v0, $v1, $t1 */
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 1u;                                  /* addiu $a0, $a0, 0x0001 */
            }
            c.A0 = c.A0 + 1u;                                      /* addiu $a0, $a0, 0x0001 */
            c.V0 = a.ReadU8(c.S0 + 233u);                          /* lbu $v0, 0x00E9($s0) */
            c.T0 = c.T0 + 1u;                                      /* addiu $t0, $t0, 0x0001 */
            c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);          /* slt $v0, $t0, $v0 */
            if (c.V0 != 0u) {
                c.T2 = c.T2 + 5u;                                  /* addiu $t2, $t2, 0x0005 */
                // Each further entry is handled by a nested C# call, not a jump, so the call depth
                // grows by two per entry. The entry count is the byte at +233, so at most 255
                // entries are walked.
                func_801BF734(c, m);
                return;
            }
            c.T2 = c.T2 + 5u;                                      /* addiu $t2, $t2, 0x0005 */
            c.RA = a.ReadU32(c.SP + 20u);                          /* lw $ra, 0x0014($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);                          /* lw $s0, 0x0010($sp) */
            c.SP = c.SP + 24u;                                     /* addiu $sp, $sp, 0x0018 */
        }

        /// <summary>
        /// Skips to the next entry when the entry at T2 was not taken. It shares the end-of-list
        /// epilogue with func_801BF800, which pops func_801BF6C8's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF824(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU8(c.S0 + 233u);                          /* lbu $v0, 0x00E9($s0) */
            c.T0 = c.T0 + 1u;                                      /* addiu $t0, $t0, 0x0001 */
            c.V0 = (uint)((int)c.T0 < (int)c.V0 ? 1 : 0);          /* slt $v0, $t0, $v0 */
            if (c.V0 != 0u) {
                c.T2 = c.T2 + 5u;                                  /* addiu $t2, $t2, 0x0005 */
                func_801BF734(c, m);
                return;
            }
            c.T2 = c.T2 + 5u;                                      /* addiu $t2, $t2, 0x0005 */
            c.RA = a.ReadU32(c.SP + 20u);                          /* lw $ra, 0x0014($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);                          /* lw $s0, 0x0010($sp) */
            c.SP = c.SP + 24u;                                     /* addiu $sp, $sp, 0x0018 */
        }

        /// <summary>
        /// Maps a block address to a port code. 0x801D4DF0 gives 0 (0x00), 0x801D4EE0 gives 16
        /// (0x10), and any other address gives 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF944(CpuContext c, IMemory m) {
            c.A1 = 0u;                                             /* or $a1, $zero, $zero */
            c.A2 = 0u;                                             /* or $a2, $zero, $zero */
            c.V1 = 2149384192u;                                    /* lui $v1, 0x801D */
            c.V1 = c.V1 + 19952u;                                  /* addiu $v1, $v1, 0x4DF0 */
            while (true) {
                Poll(c, m);
                if (c.A0 == c.V1) {
                    c.V0 = c.A2;                                   /* or $v0, $a2, $zero */
                    return;
                }
                c.V0 = c.A2;                                       /* or $v0, $a2, $zero */
                c.A2 = c.A2 + 16u;                                 /* addiu $a2, $a2, 0x0010 */
                c.A1 = c.A1 + 1u;                                  /* addiu $a1, $a1, 0x0001 */
                c.V0 = (uint)((int)c.A1 < (int)2 ? 1 : 0);         /* slti $v0, $a1, 0x0002 */
                if (c.V0 == 0u) {
                    break;
                }
                c.V1 = c.V1 + 240u;                                /* addiu $v1, $v1, 0x00F0 */
            }
            c.V1 = c.V1 + 240u;                                    /* addiu $v1, $v1, 0x00F0 */
            c.V0 = 255u;                                           /* ori $v0, $zero, 0x00FF */
            return;
        }

        /// <summary>
        /// Maps a port number to its block, looking only at bits 0xF0. 0x00–0x0F give 0x801D4DF0,
        /// and any value with a bit in 0xF0 set gives 0x801D4EE0; both 0x10 and 0x35 give the
        /// second block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF97C(CpuContext c, IMemory m) {
            c.V0 = 2149384192u;                                    /* lui $v0, 0x801D */
            c.V0 = c.V0 + 19952u;                                  /* addiu $v0, $v0, 0x4DF0 */
            c.A0 = c.A0 & 240u;                                    /* andi $a0, $a0, 0x00F0 */
            if (c.A0 != 0u) {
                c.V0 = c.V0 + 240u;                                /* addiu $v0, $v0, 0x00F0 */
            }
            return;
        }

        /// <summary>
        /// Zero-fills A1 bytes from A0 and returns A0 in V0. A null A0, or a signed count of zero
        /// or below, writes nothing and returns 0. A count of 6 at +87 clears the six flag bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF9A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 == 0u) {
                c.V0 = 0u;                                         /* or $v0, $zero, $zero */
                return;
            }
            c.V0 = 0u;                                             /* or $v0, $zero, $zero */
            if ((int)c.A1 > 0) {
                c.V0 = c.A0;                                       /* or $v0, $a0, $zero */
            } else {
                c.V0 = c.A0;                                       /* or $v0, $a0, $zero */
                c.V0 = 0u;                                         /* or $v0, $zero, $zero */
                return;
            }
            while (true) {
                Poll(c, m);
                a.WriteU8(c.A0 + 0u, (byte)0);                     /* sb $zero, 0x0000($a0) */
                c.A1 = (uint)((int)c.A1 - 1);                      /* addiu $a1, $a1, -0x0001 */
                if ((int)c.A1 <= (int)0) {
                    break;
                }
                c.A0 = c.A0 + 1u;                                  /* addiu $a0, $a0, 0x0001 */
            }
            c.A0 = c.A0 + 1u;                                      /* addiu $a0, $a0, 0x0001 */
            return;
        }

        /// <summary>
        /// Stores three guest code addresses at 0x801D0444, 0x0448 and 0x044C: 0x801C0000 - 0x05FC
        /// = 0x801BFA04, then 0x801BFE58 and 0x801BFB14. func_801BF340 calls this before building
        /// the blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BF9D0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 1532u;                                   /* addiu $v0, $v0, -0x05FC */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1092u, c.V0);                        /* sw $v0, 0x0444($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 424u;                                    /* addiu $v0, $v0, -0x01A8 */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1096u, c.V0);                        /* sw $v0, 0x0448($at) */
            c.V0 = 2149318656u;                                    /* lui $v0, 0x801C */
            c.V0 = c.V0 - 1260u;                                   /* addiu $v0, $v0, -0x04EC */
            c.At = 2149384192u;                                    /* lui $at, 0x801D */
            a.WriteU32(c.At + 1100u, c.V0);                        /* sw $v0, 0x044C($at) */
            return;
        }
    }
}
