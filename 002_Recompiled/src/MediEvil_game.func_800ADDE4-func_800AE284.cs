/*
 * Drives a device through a table of pointers kept at fixed negative offsets from one base
 * address. The setup routine writes control bytes through those pointers and spins until a status
 * byte reads back as wanted. It then issues a chain of CD_cw_game commands and a CD_sync_game
 * wait, and returns 0 or -1. A polling routine drains result bits from func_800AC8A0 into two
 * optional callbacks whose slots setup clears, and other methods pick a per-index value from a
 * jump table or fill a shared parameter record for func_800BCC94; arguments travel in A0–A3 and
 * results in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Sdk;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Returns 0 in V0 only when commands 10 and 12 both return 0 and CD_sync_game then returns
        /// 2; every other outcome returns -1 (4294967295). Its 24-byte frame holds RA at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_init_game(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            // The first call gets one fixed address (2148270080 + 29952) as its only argument.
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 29952u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.RA = 2148194740u;
            func_800B9B24(c, m);
            // func_800AFEC8 gets two fixed addresses: one next to the previous argument and one in
            // the base-relative area.
            c.A0 = 2148270080u;
            c.A0 = c.A0 + 29964u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 18740u;
            c.RA = 2148194760u;
            func_800AFEC8(c, m);
            // Clears two bytes and four words of shared state. The words at -19472 and -19476 are
            // the callback slots func_800ADEDC checks, so no callback runs until something stores
            // a nonzero target there.
            c.At = 2148466688u;
            mem.WriteU8(c.At - 19447u, (byte)0);
            c.At = 2148466688u;
            mem.WriteU8(c.At - 19448u, (byte)0);
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19472u, 0u);
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19476u, 0u);
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19460u, 0u);
            c.At = 2148466688u;
            mem.WriteU32(c.At - 19464u, 0u);
            c.RA = 2148194812u;
            func_800A91F0(c, m);
            c.A1 = 2148204544u;
            c.A1 = c.A1 - 8484u;
            // func_800A9220 receives 2 and a fixed address.
            c.A0 = 2u;
            c.RA = 2148194828u;
            func_800A9220(c, m);
            // Writes 1 through the pointer at -18768, then tests the low three bits of the byte
            // behind the pointer at -18756.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18768u);
            c.V0 = 1u;
            mem.WriteU8(c.V1, (byte)c.V0);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18756u);
            c.V0 = mem.ReadU8(c.V0);
            c.V0 = c.V0 & 7u;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                // While those three bits are nonzero, each pass writes 1 to the -18768 target and
                // 7 to both the -18756 and -18760 targets, calls Interrupts.Poll, and re-reads.
                // The loop ends only when the bits read back as zero; it has no timeout.
                c.A0 = 1u;
                c.V1 = 7u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 18768u);
                    mem.WriteU8(c.V0, (byte)c.A0);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 18756u);
                    mem.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 18760u);
                    mem.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 18756u);
                    c.V0 = mem.ReadU8(c.V0);
                    c.V0 = c.V0 & 7u;
                } while (c.V0 != 0u);
            }
            c.A0 = 1u;
            c.A1 = 0u;
            // Byte record at base-18744: offsets 2 and 1 become 0 and offset 0 becomes 2.
            // func_800ADEDC later passes offset 1 to one callback and offset 0 to the other.
            c.V1 = 2148466688u;
            c.V1 = c.V1 - 18744u;
            mem.WriteU8(c.V1 + 2u, (byte)0);
            c.V0 = mem.ReadU8(c.V1 + 2u);
            c.A2 = 0u;
            mem.WriteU8(c.V1 + 1u, (byte)c.V0);
            c.A3 = 2148466688u;
            c.A3 = mem.ReadU32(c.A3 - 18768u);
            c.V0 = 2u;
            mem.WriteU8(c.V1, (byte)c.V0);
            // Zeroes the bytes behind the -18768 and -18756 pointers and stores 4901 behind
            // -18752, the same word func_800ADDE4 writes.
            mem.WriteU8(c.A3, (byte)0);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18756u);
            c.A3 = 0u;
            mem.WriteU8(c.V0, (byte)0);
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18752u);
            c.V0 = 4901u;
            mem.WriteU32(c.V1, c.V0);
            // First command is CD_cw_game with A0=1 and the other three arguments zero. Its result
            // is not checked, because V0 is overwritten before any test.
            c.RA = 2148195048u;
            CD_cw_game(c, m);
            // Bit 16 of the word at -19464 selects a second command 1. That word was zeroed above,
            // so the repeat happens only if a call made since then set the bit.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 19464u);
            c.V0 = c.V0 & 16u;
            if (c.V0 == 0u)
            {
                c.A0 = 1u;
            }
            else
            {
                c.A0 = 1u;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 0u;
                c.RA = 2148195088u;
                CD_cw_game(c, m);
            }
            // Command 10; any nonzero V0 ends with -1 and command 12 is not sent.
            c.A0 = 10u;
            c.A1 = 0u;
            c.A2 = 0u;
            c.A3 = 0u;
            c.RA = 2148195108u;
            CD_cw_game(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 4294967295u;
            }
            else
            {
                c.V0 = 4294967295u;
                // Command 12, likewise treated as failed on any nonzero V0.
                c.A0 = 12u;
                c.A1 = 0u;
                c.A2 = 0u;
                c.A3 = 0u;
                c.RA = 2148195136u;
                CD_cw_game(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = 0u;
                    c.V0 = 4294967295u;
                }
                else
                {
                    // CD_sync_game(0, 0) must return exactly 2 for success: 2 gives 0, while 0 or
                    // 5 gives -1.
                    c.A0 = 0u;
                    c.A1 = 0u;
                    c.RA = 2148195152u;
                    CD_sync_game(c, m);
                    c.A0 = c.V0;
                    c.V1 = 2u;
                    if (c.A0 != c.V1)
                    {
                        c.V0 = 4294967295u;
                    }
                    else
                    {
                        c.V0 = 4294967295u;
                        c.V0 = 0u;
                    }
                }
            }
            // Restores RA and drops the 24-byte frame; V0 still holds the 0 or -1 chosen above.
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Forwards registers and memory unchanged to LibCd.CdDataSync, so arguments and result
        /// pass straight through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_datasync_game(CpuContext c, IMemory m)
        {
            LibCd.CdDataSync(c, m);
        }

        /// <summary>
        /// Forwards unchanged to LibCd.CdGetSector, with arguments and result passing straight
        /// through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CD_getsector_game(CpuContext c, IMemory m)
        {
            LibCd.CdGetSector(c, m);
        }

        /// <summary>
        /// Takes A0 and A1, writes a fixed sequence of values through the pointer table, and waits
        /// for bit 64 of the byte behind the -18768 pointer. It then writes one more word and
        /// returns 0, using 8 bytes of stack as scratch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800ADDE4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Clears the -18768 target and writes 128 to the -18756 target before the word writes.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18768u);
            c.A2 = 553779200u;
            mem.WriteU8(c.V0, (byte)0);
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18756u);
            c.V0 = 128u;
            mem.WriteU8(c.V1, (byte)c.V0);
            // The word written behind -18716 is 553779200 ORed with 2115.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18716u);
            c.A2 = c.A2 | 2115u;
            mem.WriteU32(c.V0, c.A2);
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18752u);
            c.V0 = 4901u;
            mem.WriteU32(c.V1, c.V0);
            // Read-modify-write: only bit 32768 is set in the word behind -18712, and its other
            // bits stay as they were.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18712u);
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = c.V0 | 32768u;
            mem.WriteU32(c.V1, c.V0);
            // The caller's A0 is stored verbatim behind -18708. A1 is stored behind -18704 with
            // bit 65536 forced on, so A1 = 10 is written as 65546.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18708u);
            mem.WriteU32(c.V0, c.A0);
            c.V0 = 65536u;
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18704u);
            c.A1 = c.A1 | c.V0;
            mem.WriteU32(c.V1, c.A1);
            // Spins until bit 64 of the byte behind -18768 reads set, calling Interrupts.Poll on
            // each pass. The pointer is read once into V1 and reused; if the bit never sets, the
            // method never returns.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18768u);
            c.V0 = mem.ReadU8(c.V1);
            c.V0 = c.V0 & 64u;
            if (c.V0 != 0u)
            {
                c.SP = c.SP - 8u;
            }
            else
            {
                c.SP = c.SP - 8u;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.V1);
                    c.V0 = c.V0 & 64u;
                } while (c.V0 == 0u);
            }
            // The final write behind -18700 is 289406976 ORed with 256, followed by a read-back of
            // that word into the scratch slot.
            c.V1 = 289406976u;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18700u);
            c.V1 = c.V1 | 256u;
            mem.WriteU32(c.V0, c.V1);
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18700u);
            c.V0 = mem.ReadU32(c.V0);
            mem.WriteU32(c.SP, c.V0);
            // V0 is 0 on every path.
            c.V0 = 0u;
            c.SP = c.SP + 8u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800ADED0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Stores A0 unchanged in the word at base-18796 and touches nothing else.
            c.At = 2148466688u;
            mem.WriteU32(c.At - 18796u, c.A0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800ADEDC(CpuContext c, IMemory m)
        {
            // Calls func_800AC8A0 repeatedly and acts on its result bits until it returns 0. Bit 4
            // calls the target at -19472 (if nonzero) with the byte at S1 and a fixed address, and
            // bit 2 calls the target at -19476 (if nonzero) with the byte at S3 and another fixed
            // address. Both can run in one pass, bit 4 first: a result of 6 runs both, while 4
            // runs only the first.
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18768u);
            c.SP = c.SP - 40u;
            mem.WriteU32(c.SP + 20u, c.S1);
            // S1 is base-18743 and S3, one byte lower, is base-18744: offsets 1 and 0 of the byte
            // record CD_init_game sets to 0 and 2. S registers hold these because they survive the
            // calls, hence the saves at SP+16..28.
            c.S1 = 2148466688u;
            c.S1 = c.S1 - 18743u;
            mem.WriteU32(c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU8(c.V0);
            c.S3 = c.S1 - 1u;
            // Only the low two bits of the byte behind -18768 are kept, for restoring after the
            // loop.
            c.S2 = c.V0 & 3u;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.RA = 2148196120u;
                func_800AC8A0(c, m);
                // A zero result is the only way out; any nonzero value, even one without bits 2 or
                // 4, loops again.
                c.S0 = c.V0;
                if (c.S0 == 0u)
                {
                    c.V0 = c.S0 & 4u;
                    break;
                }
                c.V0 = c.S0 & 4u;
                if (c.V0 == 0u)
                {
                    c.V0 = c.S0 & 2u;
                }
                else
                {
                    c.V0 = c.S0 & 2u;
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 19472u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = mem.ReadU8(c.S1);
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 + 17784u;
                        c.RA = 2148196176u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = c.S0 & 2u;
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32(c.V0 - 19476u);
                    if (c.V0 != 0u)
                    {
                        c.A0 = mem.ReadU8(c.S3);
                        c.A1 = 2148466688u;
                        c.A1 = c.A1 + 17776u;
                        c.RA = 2148196224u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
            // Writes back only the saved low two bits, so any other bits the byte had are written
            // as 0.
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 18768u);
            mem.WriteU8(c.V0, (byte)c.S2);
            c.RA = mem.ReadU32(c.SP + 32u);
            c.S3 = mem.ReadU32(c.SP + 28u);
            c.S2 = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Calls func_800BC8E8 with the signed 16-bit values from A1 and A2. It then calls
        /// func_800BC9A8 with A0's signed low half, 33, the same two values and a fifth argument,
        /// and returns -1 when the low 16 bits of that result are zero, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800ADFB4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48u;
            mem.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 32u, c.S2);
            // Sign-extends from 16 bits, so A1 = 65535 becomes -1 (4294967295).
            c.S2 = (uint)((int)c.A1 << 16 >> 16);
            c.A0 = c.S2;
            mem.WriteU32(c.SP + 24u, c.S0);
            c.S0 = (uint)((int)c.A2 << 16 >> 16);
            mem.WriteU32(c.SP + 36u, c.S3);
            // The fifth argument is an unsigned halfword at SP+64 after this 48-byte frame, which
            // is the caller's SP+16.
            c.S3 = mem.ReadU16(c.SP + 64u);
            mem.WriteU32(c.SP + 40u, c.RA);
            c.A1 = c.S0;
            c.RA = 2148196336u;
            func_800BC8E8(c, m);
            c.S1 = c.S1 << 16;
            c.A0 = (uint)((int)c.S1 >> 16);
            // 33 is passed as A1 and also stored as a halfword at base+28304 before the call.
            c.A1 = 33u;
            c.V0 = 33u;
            c.A2 = c.S2;
            c.A3 = c.S0;
            c.At = 2148466688u;
            mem.WriteU16(c.At + 28304u, (ushort)c.V0);
            // The fifth argument goes into this frame's outgoing fifth-argument slot at SP+16.
            mem.WriteU32(c.SP + 16u, c.S3);
            c.RA = 2148196376u;
            func_800BC9A8(c, m);
            // Shifting left 16 keeps only the low half: V0 = 65536 gives 0 and so -1, while V0 = 1
            // returns 0.
            c.V1 = c.V0 << 16;
            if (c.V1 == 0u)
            {
                c.V0 = 4294967295u;
            }
            else
            {
                c.V0 = 4294967295u;
                c.V0 = 0u;
            }
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Derives a value from A0, stores it with a flag, and from it chooses the word at
        /// base+30544, using a jump table for values 0–5. The result of func_800B574C, kept in A0,
        /// picks among alternatives in some cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE044(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            // S0 keeps the caller's A0 across the call to func_800B574C.
            c.S0 = c.A0;
            c.RA = 2148196440u;
            func_800B574C(c, m);
            c.A0 = c.V0;
            // With bit 4096 clear, the flag word at base-18680 becomes 0 and base-18684 gets S0
            // unchanged. With it set, the flag is 1 and base-18684 gets the low 12 bits, so S0 =
            // 4099 stores 3.
            c.V0 = c.S0 & 4096u;
            if (c.V0 == 0u)
            {
                c.V1 = 1u;
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 18680u;
                mem.WriteU32(c.V0, 0u);
                mem.WriteU32(c.V0 - 4u, c.S0);
            }
            else
            {
                c.V1 = 1u;
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 18680u;
                mem.WriteU32(c.V0, c.V1);
                c.V1 = c.S0 & 4095u;
                mem.WriteU32(c.V0 - 4u, c.V1);
            }
            // Reads back the stored value: a signed value of 6 or more is copied to base+30544 as
            // is (4095, say). Negative values, possible only on the bit-clear path, fail the
            // unsigned test below and give 60; 0–5 index the jump table.
            c.V1 = 2148466688u;
            c.V1 = mem.ReadU32(c.V1 - 18684u);
            c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                c.At = 2148466688u;
                mem.WriteU32(c.At + 30544u, c.V1);
            }
            else
            {
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1 << 2;
                    c.V0 = 60u;
                    c.At = 2148466688u;
                    mem.WriteU32(c.At + 30544u, c.V0);
                }
                else
                {
                    // Table entries are 4-byte words at 2148270080 + 30000 + index*4. Each case
                    // compares the loaded entry with one target, and each case body matches one of
                    // the standalone methods that follow (func_800AE0C8 through func_800AE144).
                    c.V0 = c.V1 << 2;
                    c.At = 2148270080u;
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU32(c.At + 30000u);
                    switch (c.V0)
                    {
                        // Writes 50; base-18684 then becomes 5 when func_800B574C returned 1, else
                        // 50, since V1 was just set to 50.
                        case 2148196552u:
                            c.V1 = 50u;
                            c.At = 2148466688u;
                            mem.WriteU32(c.At + 30544u, c.V1);
                            c.V0 = 1u;
                            if (c.A0 == c.V0)
                            {
                                c.V0 = 5u;
                                c.At = 2148466688u;
                                mem.WriteU32(c.At - 18684u, c.V0);
                            }
                            else
                            {
                                c.V0 = 5u;
                                c.At = 2148466688u;
                                mem.WriteU32(c.At - 18684u, c.V1);
                            }
                            break;
                        // Writes 60; base-18684 gets 60 when A0 is nonzero and 5 when it is 0.
                        case 2148196588u:
                            c.V0 = 60u;
                            c.At = 2148466688u;
                            if (c.A0 != 0u)
                            {
                                mem.WriteU32(c.At + 30544u, c.V0);
                            }
                            else
                            {
                                mem.WriteU32(c.At + 30544u, c.V0);
                                c.V0 = 5u;
                            }
                            c.At = 2148466688u;
                            mem.WriteU32(c.At - 18684u, c.V0);
                            break;
                        // Writes a fixed 120 and leaves base-18684 unchanged; the next case writes
                        // 240 the same way.
                        case 2148196620u:
                            c.V0 = 120u;
                            c.At = 2148466688u;
                            mem.WriteU32(c.At + 30544u, c.V0);
                            break;
                        case 2148196636u:
                            c.V0 = 240u;
                            c.At = 2148466688u;
                            mem.WriteU32(c.At + 30544u, c.V0);
                            break;
                        // Writes 50 when A0 is 1 and 60 otherwise; the next case gives the same
                        // values with its test inverted.
                        case 2148196652u:
                            if (c.A0 == 0u)
                            {
                                c.V0 = 1u;
                                c.V0 = 60u;
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (c.A0 == c.V0)
                                {
                                    c.V0 = 60u;
                                    c.V0 = 50u;
                                }
                                else
                                {
                                    c.V0 = 60u;
                                }
                            }
                            c.At = 2148466688u;
                            mem.WriteU32(c.At + 30544u, c.V0);
                            break;
                        case 2148196676u:
                            if (c.A0 == 0u)
                            {
                                c.V0 = 1u;
                                c.V0 = 60u;
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (c.A0 != c.V0)
                                {
                                    c.V0 = 60u;
                                }
                                else
                                {
                                    c.V0 = 60u;
                                    c.V0 = 50u;
                                }
                            }
                            c.At = 2148466688u;
                            mem.WriteU32(c.At + 30544u, c.V0);
                            break;
                        // An entry matching no case is called through the Dispatcher, and this
                        // method returns at once, skipping the frame restore below. The standalone
                        // methods that follow each restore RA and S0 from SP+20/16 and pop 24
                        // bytes, matching this frame.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Same body as the first switch case of func_800AE044, epilogue included. It pops a
        /// 24-byte frame it never pushed, so it works only when entered with func_800AE044's frame
        /// and A0 still in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE0C8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 50u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 30544u, c.V1);
            c.V0 = 1u;
            if (c.A0 == c.V0)
            {
                c.V0 = 5u;
                c.At = 2148466688u;
                mem.WriteU32(c.At - 18684u, c.V0);
            }
            else
            {
                c.V0 = 5u;
                c.At = 2148466688u;
                mem.WriteU32(c.At - 18684u, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Same as the second case of func_800AE044: stores 60 at base+30544 and sets base-18684 to
        /// 60 if A0 is nonzero, else 5. It then tears down func_800AE044's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE0EC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 60u;
            c.At = 2148466688u;
            if (c.A0 != 0u)
            {
                mem.WriteU32(c.At + 30544u, c.V0);
            }
            else
            {
                mem.WriteU32(c.At + 30544u, c.V0);
                c.V0 = 5u;
            }
            c.At = 2148466688u;
            mem.WriteU32(c.At - 18684u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Stores 120 at base+30544 and unwinds func_800AE044's 24-byte frame, restoring RA and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE10C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 120u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 30544u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Stores 240 at base+30544 and unwinds func_800AE044's frame the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE11C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 240u;
            c.At = 2148466688u;
            mem.WriteU32(c.At + 30544u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Writes 50 to base+30544 when A0 is 1, and 60 when A0 is 0 or any other value, then
        /// unwinds func_800AE044's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE12C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A0 == 0u)
            {
                c.V0 = 1u;
                c.V0 = 60u;
            }
            else
            {
                c.V0 = 1u;
                if (c.A0 == c.V0)
                {
                    c.V0 = 60u;
                    c.V0 = 50u;
                }
                else
                {
                    c.V0 = 60u;
                }
            }
            c.At = 2148466688u;
            mem.WriteU32(c.At + 30544u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Same result as func_800AE12C with the comparison flipped: A0 = 1 gives 50 and anything
        /// else 60. It also unwinds func_800AE044's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE144(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            if (c.A0 == 0u)
            {
                c.V0 = 1u;
                c.V0 = 60u;
            }
            else
            {
                c.V0 = 1u;
                if (c.A0 != c.V0)
                {
                    c.V0 = 60u;
                }
                else
                {
                    c.V0 = 60u;
                    c.V0 = 50u;
                }
            }
            c.At = 2148466688u;
            mem.WriteU32(c.At + 30544u, c.V0);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets the first word of the shared record at base+28264 to 8 and puts A0's signed low
        /// half at offset 12. It then passes the record's address to func_800BCC94.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE194(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 28264u;
            c.V0 = 8u;
            c.A0 = (uint)((int)c.A0 << 16 >> 16);
            mem.WriteU32(c.SP + 16u, c.RA);
            mem.WriteU32(c.V1 + 12u, c.A0);
            c.A0 = c.V1;
            mem.WriteU32(c.V1, c.V0);
            c.RA = 2148196800u;
            func_800BCC94(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_800AB68C with A0 = 0, inside a 24-byte frame that only preserves RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE1D4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = 0u;
            c.RA = 2148196836u;
            func_800AB68C(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Scales both arguments and stores them as halfwords at offsets 8 and 10 of the record at
        /// base+28264, whose first word it sets to 6. It then calls func_800BCC94 with the record's
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE1F4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2164391936u;
            c.V0 = c.V0 | 1033u;
            // Each input is sign-extended from 16 bits and multiplied by 32767 as (x << 15) - x; x
            // = 2 gives 65534.
            c.A0 = (uint)((int)c.A0 << 16 >> 16);
            c.V1 = c.A0 << 15;
            c.V1 = c.V1 - c.A0;
            // The 64-bit multiply by the fixed constant in V0 keeps the high word. Adding the
            // dividend back, shifting right by 6 and subtracting its sign (adding 1 when negative)
            // is a signed division by a constant that rounds toward zero; only the low 16 bits of
            // each quotient are stored.
            long b = (long)(int)c.V1 * (int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A1 = (uint)((int)c.A1 << 16 >> 16);
            c.T0 = c.HI;
            c.A2 = c.A1 << 15;
            c.A2 = c.A2 - c.A1;
            long c2 = (long)(int)c.A2 * (int)c.V0;
            c.LO = (uint)c2;
            c.HI = (uint)(c2 >> 32);
            c.SP = c.SP - 24u;
            c.A0 = 2148466688u;
            c.A0 = c.A0 + 28264u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = 6u;
            mem.WriteU32(c.A0, c.V0);
            c.V0 = c.T0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 8u, (ushort)c.V0);
            // The second argument goes through the same steps, using HI from the second multiply.
            c.A1 = c.HI;
            c.V0 = c.A1 + c.A2;
            c.V0 = (uint)((int)c.V0 >> 6);
            c.A2 = (uint)((int)c.A2 >> 31);
            c.V0 = c.V0 - c.A2;
            mem.WriteU16(c.A0 + 10u, (ushort)c.V0);
            c.RA = 2148196976u;
            func_800BCC94(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Like func_800AE194, but the record's first word is 16 and A0's signed low half goes to
        /// offset 16 instead of 12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800AE284(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.V1 = 2148466688u;
            c.V1 = c.V1 + 28264u;
            c.V0 = 16u;
            c.A0 = (uint)((int)c.A0 << 16 >> 16);
            mem.WriteU32(c.SP + 16u, c.RA);
            mem.WriteU32(c.V1 + 16u, c.A0);
            c.A0 = c.V1;
            mem.WriteU32(c.V1, c.V0);
            c.RA = 2148197040u;
            func_800BCC94(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
