/*
 * Seven entry points run one body and differ only in the two routines they call first and the
 * return links they set. Each picks its callee by whether S1 is zero, passing S3, S2, a word
 * loaded from a fixed address plus 16, and stack arguments S0 and S4, plus S1 when it is nonzero.
 * It then either hands off to func_800B4934 or continues. On that path, bits 0 and 1 of S6 decide
 * whether GTE control registers 16 to 20 and 13 to 15 are loaded from the block at S7, and bit 13
 * of the word at FP decides whether func_800AF414 runs. Data moves through the CpuContext
 * registers, the emulated stack at SP and the GTE, and each method ends by restoring RA, FP and S7
 * to S0 from a 184-byte frame and releasing it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using IMemory = ZalriVel.Runtime.Memory.IMemory;
using PSMemory = ZalriVel.Runtime.Memory.PSMemory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// S1 selects func_800B5DA4 when nonzero and func_800B0240 when zero; everything after that
        /// call is the shared tail that the other six methods repeat with their own callee pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4A6C(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory a = (PSMemory)m;
            // Both arms set up the same arguments, but only the nonzero arm also writes S1 into
            // the third stack slot at SP+24, so only that callee gets S1 as an extra argument.
            if (c.S1 != 0u) {
                // The entry A0 is parked at SP+100 because A0 is about to be reused for the
                // callee's first argument; it is read back after the call to decide whether to
                // hand off to func_800B4934.
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                // A3 ends up as the 32-bit word stored 16 bytes past this fixed address; the
                // address itself is overwritten by the load on the next line.
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                // A2 is not assigned before the call, so whatever the caller left in A2 passes
                // through unchanged as the third argument.
                c.A1 = c.S2;
                // Under the MIPS o32 convention, arguments beyond A0 to A3 sit at SP+16 upward, so
                // S0 and S4 become the fifth and sixth arguments.
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                // RA is set to a link just past this call site so that code in the callee that
                // saves or inspects RA sees a consistent value; control still comes back here
                // through the C# call.
                c.RA = 0x800b4ab8u;
                func_800B5DA4(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4a90u;
                func_800B0240(c, m);
            }
            // After the callee returns, A2 is refreshed from SP+96 and the stashed entry A0 is
            // reloaded; these are the arguments func_800B4934 receives if the handoff is taken.
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            // A nonzero value hands off to func_800B4934 and returns at once, skipping the GTE
            // loads, the optional func_800AF414 call and the register restore, so this method does
            // not pop its frame on that path.
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            // Bit 0 of S6 gates the five-word load; when it is clear, nothing is written here and
            // GTE registers 16 to 20 keep their previous contents.
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                // Five consecutive words at S7+332 through S7+348 go to GTE control registers 16
                // through 20 in ascending order; they are fetched as a pair and then a triple, but
                // each register still gets the word at its matching offset.
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            // Bit 1 is tested independently of bit 0, so S6 = 3 loads both register groups, S6 = 2
            // loads only registers 13 to 15, and S6 = 0 loads neither.
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                // The three bytes at S7+364, +365 and +366 are read unsigned, so each lies between
                // 0 and 255.
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                // Shifting left by 4 multiplies by 16 and places each byte in bits 4 to 11, so a
                // byte of 255 becomes 4080 and a byte of 1 becomes 16; the results go to GTE
                // control registers 13, 14 and 15.
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            // FP serves as a pointer here, and the word it addresses is masked with 8192 so that
            // only bit 13 counts; a word of 8193 passes the test, while 4096 does not.
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                // A2 is set to S5 on both paths, so when the flag is clear the caller sees A2 = S5
                // after this method returns.
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                // A3 is built in two steps: 16711680 | 65535 gives 16777215, a mask with the low
                // 24 bits set, which is passed as the fourth argument.
                c.A3 = 16711680u;
                // A0 takes two loads: the pointer stored at SP+136 is followed, and the word 4
                // bytes past it is used; A1 is the unsigned byte at SP+132.
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                // This return link is the same 0x800b4d54 in all seven methods, whereas the links
                // set before the first call differ per method.
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            // The epilogue reloads RA, FP and S7 down to S0 from SP+180 down to SP+144; these
            // offsets must match the frame the caller established, or the caller resumes with
            // wrong register values.
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            // Releasing the 184 bytes has to come after every load above, because those loads
            // address the frame relative to the current SP.
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B7DBC when S1 is nonzero and func_800B0CB8
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4AC0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                // The fixed-address word is reloaded on every entry rather than kept, so a change
                // to it between calls reaches the next callee.
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4b0cu;
                func_800B7DBC(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4ae4u;
                func_800B0CB8(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            // The test reads the stack slot after the callee has run, so if the callee wrote
            // SP+100, that value decides the path rather than the entry A0.
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                // ReadU8 zero-extends, so A1 ranges from 0 to 255 whatever sits in the
                // neighbouring bytes of that stack word.
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B8288 when S1 is nonzero and func_800B0EA4
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4B14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                // S1 is known to be nonzero in this arm, so the value at SP+24 handed to
                // func_800B8288 is never 0.
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4b60u;
                func_800B8288(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4b38u;
                func_800B0EA4(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                // S7 must address a block covering at least offsets 332 to 366 whenever either of
                // the two S6 bits is set.
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            // Once the handoff is not taken, FP is dereferenced unconditionally, so it must hold a
            // readable address on this path.
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B6238 when S1 is nonzero and func_800B0458
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4B68(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4bb4u;
                func_800B6238(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4b8cu;
                func_800B0458(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            // Only bits 0 and 1 of S6 are examined; higher bits have no effect here, so S6 = 4
            // behaves like S6 = 0.
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                // SP+136 must hold a readable pointer whenever bit 13 is set; a zero there turns
                // the next load into a read at address 4.
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B6724 when S1 is nonzero and func_800B065C
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4BBC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4c08u;
                func_800B6724(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                // This zero-S1 arm writes only two stack arguments, so SP+24 keeps whatever value
                // it held before the call.
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4be0u;
                func_800B065C(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            // V0 and T1 to T6 are not restored, so the caller sees their last values from the GTE
            // loads or from the callees.
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B89A8 when S1 is nonzero and func_800B6E70
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4C10(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4c5cu;
                func_800B89A8(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4c34u;
                func_800B6E70(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            // Only a zero entry A0, or a zero value left at SP+100 by func_800B89A8 or
            // func_800B6E70, lets execution reach the GTE and func_800AF414 steps below.
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.V0 = a.ReadU32(c.FP);
            // The flag word is read after the GTE writes, so a change to that word made by the
            // callee on the first branch is seen here.
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            c.SP = c.SP + 184u;
            return;
        }

        /// <summary>
        /// Same shape as func_800B4A6C, calling func_800B906C when S1 is nonzero and func_800B7224
        /// when it is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4C64(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.S1 != 0u) {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                a.WriteU32(c.SP + 24u, c.S1);
                c.RA = 0x800b4cb0u;
                func_800B906C(c, m);
            } else {
                a.WriteU32(c.SP + 100u, c.A0);
                c.A0 = c.S3;
                c.A3 = 528482304u;
                c.A3 = a.ReadU32(c.A3 + 16u);
                c.A1 = c.S2;
                a.WriteU32(c.SP + 16u, c.S0);
                a.WriteU32(c.SP + 20u, c.S4);
                c.RA = 0x800b4c88u;
                func_800B7224(c, m);
            }
            c.A2 = a.ReadU32(c.SP + 96u);
            c.A0 = a.ReadU32(c.SP + 100u);
            if (c.A0 != 0u) {
                func_800B4934(c, m);
                return;
            }
            // The S6 and FP flags are tested only on the path where the handoff to func_800B4934
            // was not taken, so func_800B4934 receives none of these GTE settings from this
            // method.
            c.V0 = c.S6 & 1u;
            if (c.V0 == 0u) {
                c.V0 = c.S7 + 332u;
            } else {
                c.V0 = c.S7 + 332u;
                c.T4 = a.ReadU32(c.V0);
                c.T5 = a.ReadU32(c.V0 + 4u);
                Gte.WriteControl(16, c.T4);
                Gte.WriteControl(17, c.T5);
                c.T4 = a.ReadU32(c.V0 + 8u);
                c.T5 = a.ReadU32(c.V0 + 12u);
                c.T6 = a.ReadU32(c.V0 + 16u);
                Gte.WriteControl(18, c.T4);
                Gte.WriteControl(19, c.T5);
                Gte.WriteControl(20, c.T6);
            }
            c.V0 = c.S6 & 2u;
            if (c.V0 != 0u) {
                c.T2 = a.ReadU8(c.S7 + 364u);
                c.T3 = a.ReadU8(c.S7 + 365u);
                c.T1 = a.ReadU8(c.S7 + 366u);
                c.T4 = c.T2 << 4;
                c.T5 = c.T3 << 4;
                c.T6 = c.T1 << 4;
                Gte.WriteControl(13, c.T4);
                Gte.WriteControl(14, c.T5);
                Gte.WriteControl(15, c.T6);
            }
            c.V0 = a.ReadU32(c.FP);
            c.V0 = c.V0 & 8192u;
            if (c.V0 == 0u) {
                c.A2 = c.S5;
            } else {
                c.A2 = c.S5;
                c.A3 = 16711680u;
                c.T2 = a.ReadU32(c.SP + 136u);
                c.A1 = a.ReadU8(c.SP + 132u);
                c.A0 = a.ReadU32(c.T2 + 4u);
                c.A3 = c.A3 | 65535u;
                c.RA = 0x800b4d54u;
                func_800AF414(c, m);
            }
            c.RA = a.ReadU32(c.SP + 180u);
            c.FP = a.ReadU32(c.SP + 176u);
            c.S7 = a.ReadU32(c.SP + 172u);
            c.S6 = a.ReadU32(c.SP + 168u);
            c.S5 = a.ReadU32(c.SP + 164u);
            c.S4 = a.ReadU32(c.SP + 160u);
            c.S3 = a.ReadU32(c.SP + 156u);
            c.S2 = a.ReadU32(c.SP + 152u);
            c.S1 = a.ReadU32(c.SP + 148u);
            c.S0 = a.ReadU32(c.SP + 144u);
            // SP moves up by 184 only on this normal exit; the handoff path above leaves SP
            // unchanged for func_800B4934.
            c.SP = c.SP + 184u;
            return;
        }

    }
}
