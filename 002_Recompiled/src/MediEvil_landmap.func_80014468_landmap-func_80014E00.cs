/*
 * Two routines of the landmap overlay run on emulated MIPS registers and memory: each moves SP,
 * saves registers in its frame, passes arguments in A0 to A2 and restores what it saved before
 * returning. func_80014468_landmap fills a byte buffer through repeated calls to func_800234EC,
 * placing marker bytes between them. func_800145B0_landmap writes fields of the structure whose
 * pointer both routines read from 0x80010000 + 20376. The short methods hand control to
 * Dispatcher.Call with target 0, and LandmapDispatchTable maps each overlay address to its method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Recompiled MIPS functions.
    /// </summary>
    public static partial class MediEvil_landmap
    {

        /// <summary>
        /// Gets a pointer from func_800A403C (A0 = 1024, A1 = 0), keeps it in S2 and returns it in
        /// V0, and uses the word at SP+16 as a write cursor into that buffer. The cursor's address
        /// goes to every func_800234EC call as A0 and is reread afterwards, so wherever the callee
        /// leaves it decides where the next marker bytes land.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_landmap(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            // The 40-byte frame holds RA, S2, S1 and S0 at offsets 36 down to 24 and the cursor
            // word at offset 16; all four saved registers are reloaded before SP is restored.
            c.SP = (uint)(c.SP - 40u);
            c.A0 = 1024u;
            c.A1 = 0u;
            pm.WriteU32((uint)(c.SP + 36u), c.RA);
            pm.WriteU32((uint)(c.SP + 32u), c.S2);
            pm.WriteU32((uint)(c.SP + 28u), c.S1);
            pm.WriteU32((uint)(c.SP + 24u), c.S0);
            // RA gets the address that follows this call site, as the MIPS calling convention
            // expects, before each call.
            c.RA = 0x80014488u;
            MediEvil_game.func_800A403C(c, m);
            c.S1 = (uint)(c.SP + 16u);
            c.A0 = c.S1;
            c.A2 = 0u;
            c.V1 = 0x800E0000u;
            // S0 comes from the word at 0x800E0000 - 24772; the V0 returned by the first append is
            // added to it, and the second append receives that sum plus one as A1.
            c.S0 = pm.ReadU32((uint)(c.V1 - 24772u));
            c.S2 = c.V0;
            pm.WriteU32((uint)(c.SP + 16u), c.S2);
            c.A1 = c.S0;
            c.RA = 0x800144ACu;
            MediEvil_game.func_800234EC(c, m);
            c.S0 = (uint)(c.S0 + c.V0);
            c.A0 = c.S1;
            c.A1 = (uint)(c.S0 + 1u);
            c.A2 = 0u;
            c.RA = 0x800144C0u;
            MediEvil_game.func_800234EC(c, m);
            c.A1 = 20u;
            c.V0 = 0x80010000u;
            c.A2 = (uint)(c.V0 + 19464u);
            c.V0 = 0x80010000u;
            c.V1 = pm.ReadU32((uint)(c.V0 + 20376u));
            c.V0 = pm.ReadU32((uint)(c.SP + 16u));
            c.A0 = pm.ReadU32((uint)(c.V1 + 24u));
            // Stepping the cursor back one byte makes the next append start on the last byte
            // already written.
            c.V0 = (uint)(c.V0 - 1u);
            pm.WriteU32((uint)(c.SP + 16u), c.V0);
            // The scan walks 2-byte entries at 0x80010000 + 19464 from index 20 down to 0,
            // comparing each entry's first byte, sign-extended, with the word at offset 24 of the
            // shared structure; V0 is the byte offset, index times two, so index 20 starts at
            // offset 40.
            c.V0 = (uint)((int)(c.A1) << (int)(1u));
            bool found = false;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = (uint)(c.V0 + c.A2);
                c.V0 = (uint)(sbyte)(pm.ReadU8((uint)c.V1));
                if (c.V0 != c.A0)
                {
                    // A mismatch only moves to the previous entry.
                    c.A1 = (uint)(c.A1 - 1u);
                }
                else
                {
                    c.A1 = (uint)(c.A1 - 1u);
                    // On a match the entry's second byte, sign-extended, becomes the index; a
                    // match at index 7 takes the byte at table + 15.
                    c.A1 = (uint)(sbyte)(pm.ReadU8((uint)(c.V1 + 1u)));
                    c.S1 = (uint)(c.SP + 16u);
                    found = true;
                    break;
                }
                // The scan ends after index 0 fails, leaving A1 at -1, 0xFFFFFFFF unsigned.
                if ((int)(c.A1) < (int)(0u)) break;
                c.V0 = (uint)((int)(c.A1) << (int)(1u));
            }
            // Without a match, S1 is still set to the cursor address and V0 recomputed from A1 =
            // -1, so both paths reach the lookup with the same registers prepared.
            if (!found)
            {
                c.V0 = (uint)((int)(c.A1) << (int)(1u));
                c.S1 = (uint)(c.SP + 16u);
            }
            c.A0 = c.S1;
            c.V1 = 0x800E0000u;
            c.V1 = (uint)(c.V1 - 23324u);
            // The index selects a 32-bit word from the table at 0x800E0000 - 23324; index 3 reads
            // offset 12, and that word is the next source for func_800234EC.
            c.V0 = (uint)((int)(c.A1) << (int)(2u));
            c.V0 = (uint)(c.V0 + c.V1);
            c.A1 = pm.ReadU32((uint)c.V0);
            c.A2 = 0u;
            c.RA = 0x80014534u;
            MediEvil_game.func_800234EC(c, m);
            c.A0 = c.S1;
            c.V0 = 63u;
            c.A2 = 0u;
            c.V1 = pm.ReadU32((uint)(c.SP + 16u));
            c.S0 = 0x800E0000u;
            // After this append the byte before the cursor becomes 63, a zero is written at the
            // cursor, and the cursor advances past that zero so it stays in the output.
            pm.WriteU8((uint)(c.V1 - 1u), (byte)(c.V0));
            c.V0 = pm.ReadU32((uint)(c.SP + 16u));
            c.S0 = (uint)(c.S0 - 26436u);
            pm.WriteU8((uint)c.V0, (byte)(0u));
            // The next two sources are the words at offsets 1184 and 1188 from 0x800E0000 - 26436;
            // the base stays in S0 across the call because S registers are saved.
            c.A1 = pm.ReadU32((uint)(c.S0 + 1184u));
            c.V0 = (uint)(c.V0 + 1u);
            pm.WriteU32((uint)(c.SP + 16u), c.V0);
            c.RA = 0x80014568u;
            MediEvil_game.func_800234EC(c, m);
            c.A0 = c.S1;
            c.V1 = pm.ReadU32((uint)(c.SP + 16u));
            c.V0 = 1u;
            // Between these two appends the byte before the cursor is overwritten with 1.
            pm.WriteU8((uint)(c.V1 - 1u), (byte)(c.V0));
            c.A1 = pm.ReadU32((uint)(c.S0 + 1188u));
            c.A2 = 0u;
            c.RA = 0x80014584u;
            MediEvil_game.func_800234EC(c, m);
            c.V1 = pm.ReadU32((uint)(c.SP + 16u));
            c.V0 = c.S2;
            // The buffer ends with a zero byte at the cursor, the cursor moves one past it, and V0
            // returns the buffer start from S2, not the cursor.
            pm.WriteU8((uint)c.V1, (byte)(0u));
            c.RA = pm.ReadU32((uint)(c.SP + 36u));
            c.S2 = pm.ReadU32((uint)(c.SP + 32u));
            c.S1 = pm.ReadU32((uint)(c.SP + 28u));
            c.S0 = pm.ReadU32((uint)(c.SP + 24u));
            c.V1 = (uint)(c.V1 + 1u);
            pm.WriteU32((uint)(c.SP + 16u), c.V1);
            c.SP = (uint)(c.SP + 40u);
        }

        /// <summary>
        /// When A0 is zero, sets the word at offset 16 of the shared structure to 4 and the word at
        /// offset 20 to 0, then calls func_8004E7B0 with A0 = 1, A1 = 1 (copied from A0 after it is
        /// set) and A2 = 40; any other A0 skips all of that. V0 is 1 on both paths, and only RA is
        /// kept in the 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_landmap(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            c.SP = (uint)(c.SP - 24u);
            pm.WriteU32((uint)(c.SP + 16u), c.RA);
            if (c.A0 == 0u)
            {
                c.V0 = 0x80010000u;
                c.V1 = pm.ReadU32((uint)(c.V0 + 20376u));
                c.V0 = 4u;
                c.A0 = 1u;
                c.A1 = c.A0;
                c.A2 = 40u;
                pm.WriteU32((uint)(c.V1 + 16u), c.V0);
                pm.WriteU32((uint)(c.V1 + 20u), 0u);
                c.RA = 0x800145E0u;
                MediEvil_game.func_8004E7B0(c, m);
            }
            c.RA = pm.ReadU32((uint)(c.SP + 16u));
            c.V0 = 1u;
            c.SP = (uint)(c.SP + 24u);
        }

        /// <summary>
        /// Hands control to Dispatcher.Call with target 0 without touching any register;
        /// func_80014C8C, func_80014CD4, func_80014CE4, func_80014D28 and func_80014D3C have the
        /// same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C70(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014C8C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014CD4(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014CE4(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014D28(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014D3C(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Runs Bios.Syscall twice and Bios.Break once on the current context, clears At, and only
        /// then reaches Dispatcher.Call with target 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014D74(CpuContext c, IMemory m)
        {
            Bios.Syscall(c, m);
            Bios.Syscall(c, m);
            Bios.Break(c, m);
            c.At = 0u;
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Zeroes V0 before dispatching, so the dispatched code starts with V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014DBC(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Clears T0 and S0 before dispatching with target 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014E00(CpuContext c, IMemory m)
        {
            c.T0 = 0u;
            c.S0 = 0u;
            Dispatcher.Call(c, m, 0u);
        }

    }

    /// <summary>
    /// Dispatch-table registration for this overlay.
    /// </summary>
    public sealed class LandmapDispatchTable : IOverlay
    {
        /// <summary>
        /// The overlay is named landmap, starts at LBA 219946 and spans 20268 bytes from Base
        /// 0x80010000, so its range ends below 0x80014F2C; every key in Functions falls inside it.
        /// </summary>
        public string Name => "landmap";
        public int LbaStart => 219946;
        public uint Base => 0x80010000u;
        public uint Size => 20268u;

        /// <summary>
        /// Each key is the address written in its method's name, so looking up 0x80014468 yields
        /// func_80014468_landmap; keys run in ascending order and each appears once.
        /// </summary>
        public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; } =
            new Dictionary<uint, Action<CpuContext, IMemory>>
            {
                [0x800101C0u] = MediEvil_landmap.func_800101C0,
                [0x800101D8u] = MediEvil_landmap.func_800101D8_landmap,
                [0x8001094Cu] = MediEvil_landmap.func_8001094C,
                [0x80010AE0u] = MediEvil_landmap.func_80010AE0,
                [0x80010C54u] = MediEvil_landmap.func_80010C54_landmap,
                [0x80010CACu] = MediEvil_landmap.func_80010CAC,
                [0x80010CCCu] = MediEvil_landmap.func_80010CCC,
                [0x80010D8Cu] = MediEvil_landmap.func_80010D8C_landmap,
                [0x80010DD8u] = MediEvil_landmap.func_80010DD8_landmap,
                [0x80010DE4u] = MediEvil_landmap.func_80010DE4,
                [0x80010E68u] = MediEvil_landmap.func_80010E68_landmap,
                [0x800110F4u] = MediEvil_landmap.func_800110F4,
                [0x80011260u] = MediEvil_landmap.func_80011260_landmap,
                [0x80011264u] = MediEvil_landmap.func_80011264_landmap,
                [0x80011298u] = MediEvil_landmap.func_80011298_landmap,
                [0x800112F8u] = MediEvil_landmap.func_800112F8,
                [0x800112FCu] = MediEvil_landmap.func_800112FC_landmap,
                [0x80011590u] = MediEvil_landmap.func_80011590_landmap,
                [0x800115ECu] = MediEvil_landmap.func_800115EC_landmap,
                [0x80011750u] = MediEvil_landmap.func_80011750_landmap,
                [0x800117F4u] = MediEvil_landmap.func_800117F4_landmap,
                [0x80011DB8u] = MediEvil_landmap.func_80011DB8_landmap,
                [0x8001203Cu] = MediEvil_landmap.func_8001203C_landmap,
                [0x80012124u] = MediEvil_landmap.func_80012124,
                [0x80012278u] = MediEvil_landmap.func_80012278_landmap,
                [0x800123C8u] = MediEvil_landmap.func_800123C8,
                [0x800124D4u] = MediEvil_landmap.func_800124D4,
                [0x80012590u] = MediEvil_landmap.func_80012590,
                [0x80012600u] = MediEvil_landmap.func_80012600_landmap,
                [0x80012780u] = MediEvil_landmap.func_80012780_landmap,
                [0x800128D0u] = MediEvil_landmap.func_800128D0_landmap,
                [0x80012A68u] = MediEvil_landmap.func_80012A68_landmap,
                [0x80012B38u] = MediEvil_landmap.func_80012B38,
                [0x80012C48u] = MediEvil_landmap.func_80012C48,
                [0x80012C94u] = MediEvil_landmap.func_80012C94,
                [0x80012E90u] = MediEvil_landmap.func_80012E90_landmap,
                [0x80012EA0u] = MediEvil_landmap.func_80012EA0_landmap,
                [0x80012EECu] = MediEvil_landmap.func_80012EEC,
                [0x80012F58u] = MediEvil_landmap.func_80012F58_landmap,
                [0x800132A4u] = MediEvil_landmap.func_800132A4_landmap,
                [0x80013384u] = MediEvil_landmap.func_80013384_landmap,
                [0x800136F4u] = MediEvil_landmap.func_800136F4,
                [0x80013714u] = MediEvil_landmap.func_80013714,
                [0x80013754u] = MediEvil_landmap.func_80013754,
                [0x80013828u] = MediEvil_landmap.func_80013828,
                [0x80013BB8u] = MediEvil_landmap.func_80013BB8,
                [0x80013C08u] = MediEvil_landmap.func_80013C08,
                [0x80013CCCu] = MediEvil_landmap.func_80013CCC,
                [0x80013D04u] = MediEvil_landmap.func_80013D04_landmap,
                [0x80013D0Cu] = MediEvil_landmap.func_80013D0C,
                [0x80013F6Cu] = MediEvil_landmap.func_80013F6C,
                [0x80013FB8u] = MediEvil_landmap.func_80013FB8,
                [0x80014014u] = MediEvil_landmap.func_80014014_landmap,
                [0x80014024u] = MediEvil_landmap.func_80014024_landmap,
                [0x80014348u] = MediEvil_landmap.func_80014348,
                [0x80014368u] = MediEvil_landmap.func_80014368_landmap,
                [0x80014394u] = MediEvil_landmap.func_80014394,
                [0x800143FCu] = MediEvil_landmap.func_800143FC,
                [0x80014460u] = MediEvil_landmap.func_80014460,
                [0x80014468u] = MediEvil_landmap.func_80014468_landmap,
                [0x800145B0u] = MediEvil_landmap.func_800145B0_landmap,
                [0x80014C70u] = MediEvil_landmap.func_80014C70,
                [0x80014C8Cu] = MediEvil_landmap.func_80014C8C,
                [0x80014CD4u] = MediEvil_landmap.func_80014CD4,
                [0x80014CE4u] = MediEvil_landmap.func_80014CE4,
                [0x80014D28u] = MediEvil_landmap.func_80014D28,
                [0x80014D3Cu] = MediEvil_landmap.func_80014D3C,
                [0x80014D74u] = MediEvil_landmap.func_80014D74,
                [0x80014DBCu] = MediEvil_landmap.func_80014DBC,
                [0x80014E00u] = MediEvil_landmap.func_80014E00,
            };
    }
}
