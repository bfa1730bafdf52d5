/*
 * Routines that read and update a shared record whose address is stored at 0x1F800000+164, along
 * with objects it links to at offsets 8, 12, 116, 128, 140 and 144. Each method passes arguments
 * to other routines in A0–A3 and reads their results from V0. The S registers and RA are saved and
 * restored in a frame in memory addressed through SP. func_800124F8 resets several fields and then
 * branches on the byte at +92 through a table of addresses. func_800124F8, func_800125F0_pg and
 * func_80012630_pg all end in the same check on bit 0x2000 of the word at +72, which either
 * rewrites the byte at +32 of the +116 object or may set that bit. func_8001203C_pg,
 * func_800125F0_pg and func_80012630_pg build no frame of their own; they expect SP and S1 to be
 * set up by the code that entered them.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Expects S1 to point at an object and SP to address a 104-byte frame with S0, S1, S2 and
        /// RA saved at 88, 92, 96 and 100. These are restored at the end, and V0 is returned as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_pg(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.A0 = 11u;
    c.A1 = 1u;
    c.RA = 2147557448u; // 0x80012048
    { MediEvil_game.func_80046D74(c, m); }
    // S2 keeps the base so the shared-record pointer can be reloaded after each call, because a
    // callee may change the registers that held it.
    c.S2 = 528482304u; // 0x1F800000
    c.S0 = c.SP + 56u; // 0x00000038
    // S0 (SP+56) is the output buffer for func_800A45E8, whose first argument is the address 16
    // bytes into the shared record; the same buffer becomes the first argument of func_800A65F8.
    c.A0 = a.ReadU32(c.S2 + 164u); // 0x000000A4
    c.A1 = c.S0;
    c.A0 = c.A0 + 16u; // 0x00000010
    c.RA = 2147557472u; // 0x80012060
    { MediEvil_game.func_800A45E8(c, m); }
    // Builds a three-word vector at SP+40..48 from words +72, +76 and +80 of the +128 object, each
    // shifted right arithmetically by 8. For example, 0x1200 becomes 0x12 and -512 becomes -2. The
    // vector is passed as both the input (A1) and the output (A2) of func_800A65F8.
    c.V1 = a.ReadU32(c.S2 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V1 + 128u); // 0x00000080
    c.V0 = a.ReadU32(c.V0 + 72u); // 0x00000048
    c.V0 = (uint)((int)c.V0 >> 8); // 0x00000008
    a.WriteU32(c.SP + 40u, c.V0); // 0x00000028
    c.V0 = a.ReadU32(c.V1 + 128u); // 0x00000080
    c.V0 = a.ReadU32(c.V0 + 76u); // 0x0000004C
    c.A0 = c.S0;
    c.V0 = (uint)((int)c.V0 >> 8); // 0x00000008
    a.WriteU32(c.SP + 44u, c.V0); // 0x0000002C
    c.V0 = a.ReadU32(c.V1 + 128u); // 0x00000080
    c.A1 = c.SP + 40u; // 0x00000028
    c.V0 = a.ReadU32(c.V0 + 80u); // 0x00000050
    c.A2 = c.A1;
    c.V0 = (uint)((int)c.V0 >> 8); // 0x00000008
    a.WriteU32(c.SP + 48u, c.V0); // 0x00000030
    c.RA = 2147557556u; // 0x800120B4
    { MediEvil_game.func_800A65F8(c, m); }
    // Takes the third component written back at SP+48, negates it and shifts it right by 4, then
    // adds the result to the halfword at S1+40, wrapped to 12 bits. For example, with 320 at SP+48
    // and 10 at S1+40: -320>>4 = -20, and (10-20)&4095 = 4086.
    c.V0 = a.ReadU32(c.SP + 48u); // 0x00000030
    c.V1 = a.ReadU16(c.S1 + 40u); // 0x00000028
    c.A1 = a.ReadU32(c.S2 + 164u); // 0x000000A4
    c.V0 = 0u - c.V0;
    c.V0 = (uint)((int)c.V0 >> 4); // 0x00000004
    c.V1 = c.V1 + c.V0;
    c.V1 = c.V1 & 4095u; // 0x00000FFF
    a.WriteU16(c.S1 + 40u, (ushort)c.V1); // 0x00000028
    // Copies halfword +66 of the +128 object to S1+42. A2 becomes the base of a word table at
    // 0x800E0000-11048, which is used by the three lookups below.
    c.V0 = a.ReadU32(c.A1 + 128u); // 0x00000080
    c.A2 = 2148401152u; // 0x800E0000
    c.V0 = a.ReadU16(c.V0 + 66u); // 0x00000042
    c.A2 = c.A2 - 11048u; // 0x00002B28
    a.WriteU16(c.S1 + 42u, (ushort)c.V0); // 0x0000002A
    // Indexes the table with h, the signed halfword at +98 of the shared record: entry (-h*8)&56,
    // then (-h*8+17)&63, then (-h*8+33)&63. Each entry is shifted right by 5 and added to the word
    // at S1. The three sums are stored at SP+24, +28 and +32. For h=1 the entries are 56, 9 and
    // 25; for h=0 they are 0, 17 and 33.
    c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u); // 0x00000062
    c.A0 = c.S1 + 40u; // 0x00000028
    c.V0 = 0u - c.V0;
    // The mask 224 keeps byte offsets that are multiples of 32, so this first lookup reaches only
    // every eighth entry. The other two lookups mask the index to 63 and then scale it by 4.
    c.V0 = c.V0 << 5; // 0x00000005
    c.V0 = c.V0 & 224u; // 0x000000E0
    c.V0 = c.V0 + c.A2;
    c.V0 = a.ReadU32(c.V0);
    c.V1 = a.ReadU32(c.S1);
    c.V0 = (uint)((int)c.V0 >> 5); // 0x00000005
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.SP + 24u, c.V1); // 0x00000018
    c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u); // 0x00000062
    c.S0 = c.S1 + 8u; // 0x00000008
    c.V0 = 0u - c.V0;
    c.V0 = c.V0 << 3; // 0x00000003
    c.V0 = c.V0 + 17u; // 0x00000011
    c.V0 = c.V0 & 63u; // 0x0000003F
    c.V0 = c.V0 << 2; // 0x00000002
    c.V0 = c.V0 + c.A2;
    c.V0 = a.ReadU32(c.V0);
    c.V1 = a.ReadU32(c.S1);
    c.V0 = (uint)((int)c.V0 >> 5); // 0x00000005
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.SP + 28u, c.V1); // 0x0000001C
    c.V0 = (uint)(short)a.ReadU16(c.A1 + 98u); // 0x00000062
    c.A1 = c.S0;
    c.V0 = 0u - c.V0;
    c.V0 = c.V0 << 3; // 0x00000003
    c.V0 = c.V0 + 33u; // 0x00000021
    c.V0 = c.V0 & 63u; // 0x0000003F
    c.V0 = c.V0 << 2; // 0x00000002
    c.V0 = c.V0 + c.A2;
    c.V0 = a.ReadU32(c.V0);
    c.V1 = a.ReadU32(c.S1);
    c.V0 = (uint)((int)c.V0 >> 5); // 0x00000005
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.SP + 32u, c.V1); // 0x00000020
    // func_800A7C4C gets S1+40 (the wrapped value plus the copied halfword) and S1+8.
    // func_800A8C80 then gets S1+8 and the three-word sum at SP+24.
    c.RA = 2147557760u; // 0x80012180
    { MediEvil_game.func_800A7C4C(c, m); }
    c.A0 = c.S0;
    c.A1 = c.SP + 24u; // 0x00000018
    c.RA = 2147557772u; // 0x8001218C
    { MediEvil_game.func_800A8C80(c, m); }
    // Copies words +36, +40 and +44 of the shared record into S1+28..36 before S1+32 is adjusted
    // below.
    c.A1 = a.ReadU32(c.S2 + 164u); // 0x000000A4
    c.V1 = a.ReadU32(c.S1);
    c.V0 = a.ReadU32(c.A1 + 36u); // 0x00000024
    a.WriteU32(c.S1 + 28u, c.V0); // 0x0000001C
    c.V0 = a.ReadU32(c.A1 + 40u); // 0x00000028
    a.WriteU32(c.S1 + 32u, c.V0); // 0x00000020
    c.V0 = a.ReadU32(c.A1 + 44u); // 0x0000002C
    a.WriteU32(c.S1 + 36u, c.V0); // 0x00000024
    // Computes (V1*9)*4 - V1 = 35*V1 from the word at S1, shifts it right by 11, and subtracts the
    // result from S1+32. For example, V1=4096 gives 143360>>11 = 70.
    c.V0 = c.V1 << 3; // 0x00000003
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2; // 0x00000002
    c.V0 = c.V0 - c.V1;
    c.V1 = a.ReadU32(c.S1 + 32u); // 0x00000020
    c.V0 = (uint)((int)c.V0 >> 11); // 0x0000000B
    c.V1 = c.V1 - c.V0;
    a.WriteU32(c.S1 + 32u, c.V1); // 0x00000020
    // A3 is the +140 object. Its word at +24 selects which routine runs, and that routine's V0
    // result replaces the word at L_store.
    c.A3 = a.ReadU32(c.A1 + 140u); // 0x0000008C
    c.V0 = a.ReadU32(c.A3 + 24u); // 0x00000018
    // If the word is nonzero, func_8004A2E0 runs with A0=0x800E1030, A1 = word +112 of the +8
    // object, A2=0, A3 = +140 object + 28, and 4097 passed on the stack at SP+16.
    if (c.V0 != 0u) {
        c.A0 = 2148401152u; // 0x800E0000
    } else {
        // If the word is zero, func_8004A62C runs with the byte at +91 of the +8 object, the
        // signed halfword at +66 of the +128 object, and the +140 object + 28.
        c.A0 = 2148401152u; // 0x800E0000
        c.V0 = a.ReadU32(c.A1 + 8u); // 0x00000008
        c.V1 = a.ReadU32(c.A1 + 128u); // 0x00000080
        c.A0 = a.ReadU8(c.V0 + 91u); // 0x0000005B
        c.A1 = (uint)(short)a.ReadU16(c.V1 + 66u); // 0x00000042
        c.A2 = c.A3 + 28u;
        c.RA = 2147557896u; // 0x80012208
        { MediEvil_game.func_8004A62C(c, m); }
        goto L_store;
    }
    c.A0 = c.A0 + 4144u; // 0x00001030
    c.A2 = 0u; // 0x00000000
    c.V1 = a.ReadU32(c.A1 + 8u); // 0x00000008
    c.V0 = 4097u; // 0x00001001
    a.WriteU32(c.SP + 16u, c.V0); // 0x00000010
    c.A1 = a.ReadU32(c.V1 + 112u); // 0x00000070
    c.A3 = c.A3 + 28u;
    c.RA = 2147557936u; // 0x80012230
    { MediEvil_game.func_8004A2E0(c, m); }
// The +140 pointer is reloaded from the shared record rather than taken from A3, because the call
// just made may have changed A3.
L_store:
    c.V1 = a.ReadU32(c.S2 + 164u); // 0x000000A4
    c.V1 = a.ReadU32(c.V1 + 140u); // 0x0000008C
    a.WriteU32(c.V1 + 24u, c.V0); // 0x00000018
    c.RA = a.ReadU32(c.SP + 100u); // 0x00000064
    c.S2 = a.ReadU32(c.SP + 96u); // 0x00000060
    c.S1 = a.ReadU32(c.SP + 92u); // 0x0000005C
    c.S0 = a.ReadU32(c.SP + 88u); // 0x00000058
    c.V0 = 0u; // 0x00000000
    c.SP = c.SP + 104u; // 0x00000068
    return;
}
        /// <summary>
        /// Builds a 32-byte frame that saves S0, S1, S2 and RA. S2 holds the +144 object and S1
        /// holds the +8 object; both are kept across every call that follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012260(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.SP = c.SP - 32u; // 0x00000020
    a.WriteU32(c.SP + 16u, c.S0); // 0x00000010
    c.S0 = 528482304u; // 0x1F800000
    c.V0 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    a.WriteU32(c.SP + 28u, c.RA); // 0x0000001C
    a.WriteU32(c.SP + 24u, c.S2); // 0x00000018
    a.WriteU32(c.SP + 20u, c.S1); // 0x00000014
    c.S2 = a.ReadU32(c.V0 + 144u); // 0x00000090
    c.S1 = a.ReadU32(c.V0 + 8u); // 0x00000008
    c.RA = 2147558028u; // 0x8001228C
    { MediEvil_game.func_80047FC8(c, m); }
    c.V0 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V0 + 12u); // 0x0000000C
    c.V0 = a.ReadU32(c.V0 + 40u); // 0x00000028
    // Bit 0x200 of word +40 of the +12 object selects the first argument to func_800A6D74: 1 when
    // the bit is set, 13 when it is clear. A1 is 1 in both cases.
    c.V0 = c.V0 & 512u; // 0x00000200
    if (c.V0 == 0u) {
        c.A0 = 13u; // 0x0000000D
    } else {
        c.A0 = 13u; // 0x0000000D
        c.A0 = 1u; // 0x00000001
    }
    c.A1 = 1u; // 0x00000001
    c.RA = 2147558076u; // 0x800122BC
    { MediEvil_game.func_80046D74(c, m); }
    // Clears halfword +98 of the shared record before func_8003B27C runs with A0 = shared record,
    // A1=11, A2=0. The result is stored at S2+12, and S2+0 is set to 1.
    c.A1 = 11u; // 0x0000000B
    c.S0 = 528482304u; // 0x1F800000
    c.A0 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.A2 = 0u; // 0x00000000
    a.WriteU16(c.A0 + 98u, (ushort)0);
    c.RA = 2147558100u; // 0x800122D4
    { MediEvil_game.func_8003B27C(c, m); }
    a.WriteU32(c.S2 + 12u, c.V0); // 0x0000000C
    c.V0 = 1u; // 0x00000001
    c.A0 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    // A1 is the base of a table of 16-byte records at 0x80020000-29620, indexed by the byte at +6
    // of the +12 object. For index 2, the record starts 32 bytes in.
    c.A1 = 2147614720u; // 0x80020000
    a.WriteU32(c.S2, c.V0);
    c.V0 = a.ReadU32(c.A0 + 12u); // 0x0000000C
    c.A1 = c.A1 - 29620u; // 0x000073B4
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    c.V1 = a.ReadU32(c.A0 + 8u); // 0x00000008
    // Copies five fields from the chosen record into the +8 object: word 0 to +100, word 4 to
    // +108, halfword 8 to +40, halfword 10 (zero-extended) to word +52, and word 12 to +48.
    c.V0 = c.V0 << 4; // 0x00000004
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU32(c.V0);
    a.WriteU32(c.V1 + 100u, c.V0); // 0x00000064
    c.V0 = a.ReadU32(c.A0 + 12u); // 0x0000000C
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    c.V1 = a.ReadU32(c.A0 + 8u); // 0x00000008
    c.V0 = c.V0 << 4; // 0x00000004
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU32(c.V0 + 4u); // 0x00000004
    a.WriteU32(c.V1 + 108u, c.V0); // 0x0000006C
    c.V0 = a.ReadU32(c.A0 + 12u); // 0x0000000C
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    c.V1 = a.ReadU32(c.A0 + 8u); // 0x00000008
    c.V0 = c.V0 << 4; // 0x00000004
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU16(c.V0 + 8u); // 0x00000008
    a.WriteU16(c.V1 + 40u, (ushort)c.V0); // 0x00000028
    c.V0 = a.ReadU32(c.A0 + 12u); // 0x0000000C
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    c.V1 = a.ReadU32(c.A0 + 8u); // 0x00000008
    c.V0 = c.V0 << 4; // 0x00000004
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU16(c.V0 + 10u); // 0x0000000A
    a.WriteU32(c.V1 + 52u, c.V0); // 0x00000034
    c.V0 = a.ReadU32(c.A0 + 12u); // 0x0000000C
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    c.V1 = a.ReadU32(c.A0 + 8u); // 0x00000008
    c.V0 = c.V0 << 4; // 0x00000004
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU32(c.V0 + 12u); // 0x0000000C
    a.WriteU32(c.V1 + 48u, c.V0); // 0x00000030
    // Zeroes words +24, +4 and +0 of the +140 object. func_80068788 then gets the byte at +91 of
    // the +8 object and the +140 object + 28.
    c.V0 = a.ReadU32(c.A0 + 140u); // 0x0000008C
    a.WriteU32(c.V0 + 24u, 0u); // 0x00000018
    c.V0 = a.ReadU32(c.A0 + 140u); // 0x0000008C
    a.WriteU32(c.V0 + 4u, 0u); // 0x00000004
    a.WriteU32(c.V0, 0u);
    c.A1 = a.ReadU32(c.A0 + 140u); // 0x0000008C
    c.A0 = a.ReadU8(c.S1 + 91u); // 0x0000005B
    c.A1 = c.A1 + 28u;
    c.RA = 2147558344u; // 0x800123C8
    { MediEvil_game.func_80068788(c, m); }
    // A2 reloads the shared record after the call. The +140 object then gets its fields +40..+68
    // filled, using constants 32, 0 and 62500 and values taken from the +8 object.
    c.A2 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.V0 = 32u; // 0x00000020
    a.WriteU32(c.V1 + 40u, c.V0); // 0x00000028
    c.V0 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.A1 = 2148401152u; // 0x800E0000
    a.WriteU32(c.V0 + 44u, 0u); // 0x0000002C
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.V0 = a.ReadU32(c.S1 + 100u); // 0x00000064
    c.A1 = c.A1 + 4576u; // 0x000011E0
    a.WriteU32(c.V1 + 48u, c.V0); // 0x00000030
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.V0 = 62500u; // 0x0000F424
    a.WriteU32(c.V1 + 52u, c.V0); // 0x00000034
    // Reads two halfwords from a table at 0x800E11E0. Each offset is (v<<1)&0x3FFC, so odd values
    // round down. For example, v=5 gives offset 8, which is entry 4. The entry chosen by +96 goes
    // into the high half and the entry chosen by +94 into the low half of word +56.
    c.V1 = a.ReadU16(c.S1 + 94u); // 0x0000005E
    c.V0 = a.ReadU16(c.S1 + 96u); // 0x00000060
    c.V1 = c.V1 << 1; // 0x00000001
    c.V1 = c.V1 & 16380u; // 0x00003FFC
    c.V0 = c.V0 << 1; // 0x00000001
    c.V0 = c.V0 & 16380u; // 0x00003FFC
    c.V0 = c.V0 + c.A1;
    c.V1 = c.V1 + c.A1;
    c.A0 = a.ReadU16(c.V0);
    c.V0 = a.ReadU16(c.V1);
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.A0 = c.A0 << 16; // 0x00000010
    c.V0 = c.V0 | c.A0;
    c.A0 = 2359296u; // 0x00240000
    a.WriteU32(c.V1 + 56u, c.V0); // 0x00000038
    // Word +60 is the halfword at +98 of the +8 object with 0x24 placed in its upper half. Word
    // +64 copies the byte at +90, and word +68 is cleared.
    c.V0 = a.ReadU16(c.S1 + 98u); // 0x00000062
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.V0 = c.V0 | c.A0;
    a.WriteU32(c.V1 + 60u, c.V0); // 0x0000003C
    c.V1 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    c.V0 = a.ReadU8(c.S1 + 90u); // 0x0000005A
    a.WriteU32(c.V1 + 64u, c.V0); // 0x00000040
    c.V0 = a.ReadU32(c.A2 + 140u); // 0x0000008C
    a.WriteU32(c.V0 + 68u, 0u); // 0x00000044
    c.V0 = a.ReadU32(c.A2 + 12u); // 0x0000000C
    c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
    // The extra setup runs only when the byte at +6 of the +12 object is zero.
    if (c.V0 != 0u) {
        c.V0 = 2148466688u; // 0x800F0000
    } else {
        c.V0 = 2148466688u; // 0x800F0000
        // Picks 4 when the word at 0x800F0000-4564 equals 9 and 17 otherwise. The chosen byte is
        // stored 2 bytes into the buffer at 0x80020000-29572, which is then passed to
        // func_800472F8 with A0=A2=1.
        c.V1 = a.ReadU32(c.V0 - 4564u); // 0x000011D4
        c.V0 = 9u; // 0x00000009
        if (c.V1 != c.V0) {
            c.V1 = 2147614720u; // 0x80020000
        } else {
            c.V1 = 2147614720u; // 0x80020000
            c.V0 = 4u; // 0x00000004
            goto L_writeMode;
        }
        c.V0 = 17u; // 0x00000011
L_writeMode:
        a.WriteU8(c.V1 - 29570u, (byte)c.V0); // 0x00007382
        c.A0 = 1u; // 0x00000001
        c.A1 = 2147614720u; // 0x80020000
        c.A1 = c.A1 - 29572u; // 0x00007384
        c.A2 = c.A0;
        c.RA = 2147558584u; // 0x800124B8
        { MediEvil_game.func_800472F8(c, m); }
        // After the call, S2+16 records the object at +60 of the shared record, and bit 0x40 is
        // set in that object's word +76.
        c.V0 = 528482304u; // 0x1F800000
        c.V0 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.V1 = a.ReadU32(c.V0 + 60u); // 0x0000003C
        a.WriteU32(c.S2 + 16u, c.V1); // 0x00000010
        c.V0 = a.ReadU32(c.V1 + 76u); // 0x0000004C
        c.V0 = c.V0 | 64u; // 0x00000040
        a.WriteU32(c.V1 + 76u, c.V0); // 0x0000004C
    }
    c.RA = a.ReadU32(c.SP + 28u); // 0x0000001C
    c.S2 = a.ReadU32(c.SP + 24u); // 0x00000018
    c.S1 = a.ReadU32(c.SP + 20u); // 0x00000014
    c.S0 = a.ReadU32(c.SP + 16u); // 0x00000010
    c.SP = c.SP + 32u; // 0x00000020
    return;
}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800124F8(CpuContext c, IMemory m) { var a = (PSMemory)m;
    // Saves S0 and RA in a 32-byte frame. The epilogue at L_done, or at the end of the methods
    // below, restores them.
    c.SP = c.SP - 32u; // 0x00000020
    a.WriteU32(c.SP + 24u, c.S0); // 0x00000018
    c.S0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    a.WriteU32(c.SP + 28u, c.RA); // 0x0000001C
    // (byte-8) < 2 compared unsigned holds only for bytes 8 and 9. Those bytes get the fixed value
    // 5; any other byte gets a value from func_800A43B8.
    c.V0 = a.ReadU8(c.V1 + 92u); // 0x0000005C
    c.V0 = c.V0 - 8u;
    c.V0 = (uint)(c.V0 < 2u ? 1 : 0); // 0x00000002
    if (c.V0 != 0u) {
        c.V0 = 5u; // 0x00000005
    } else {
        c.V0 = 5u; // 0x00000005
        c.RA = 2147558700u; // 0x8001252C
        { MediEvil_game.func_800A43B8(c, m); }
        // Multiplying by 0x1B4E81B5, taking HI>>4 and subtracting the sign gives q = x/150. The
        // following lines form 150*q as ((5q)*16 - 5q)*2 and subtract it from x, leaving x mod
        // 150. For example, x=400 gives q=2, 150*q = 300, and a result of 100.
        c.V1 = 458096640u; // 0x1B4E0000
        c.V1 = c.V1 | 33205u; // 0x000081B5
        { long product = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 4); // 0x00000004
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2; // 0x00000002
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4; // 0x00000004
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1; // 0x00000001
        c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V0 = c.V0 - c.A0;
    }
    // Stores the chosen value in halfword +98, clears word +24 of the +140 object, and sets the
    // byte at +52 to 30.
    a.WriteU16(c.V1 + 98u, (ushort)c.V0); // 0x00000062
    c.A0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.A0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V1 + 140u); // 0x0000008C
    a.WriteU32(c.V0 + 24u, 0u); // 0x00000018
    c.V0 = 30u; // 0x0000001E
    a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
    c.A0 = a.ReadU32(c.A0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.A0 + 80u); // 0x00000050
    // Mask 0xFFFFFFFD clears bit 1 of word +80; the L_setFlag2 case may set it again. Then word
    // +52 of the +8 object is copied to +104 of the +128 object.
    c.V1 = 4294967293u; // 0xFFFFFFFD
    c.V0 = c.V0 & c.V1;
    a.WriteU32(c.A0 + 80u, c.V0); // 0x00000050
    c.V0 = a.ReadU32(c.A0 + 8u); // 0x00000008
    c.V1 = a.ReadU32(c.A0 + 128u); // 0x00000080
    c.V0 = a.ReadU32(c.V0 + 52u); // 0x00000034
    a.WriteU32(c.V1 + 104u, c.V0); // 0x00000068
    // Sign-extends (byte at +92) - 5 and compares it unsigned with 11, so only bytes 5..15 reach
    // the table. Other bytes skip straight to L_reload.
    c.V0 = a.ReadU8(c.A0 + 92u); // 0x0000005C
    c.V0 = c.V0 - 5u; // 0xFFFFFFFB
    c.V0 = c.V0 << 24; // 0x00000018
    c.V1 = (uint)((int)c.V0 >> 24); // 0x00000018
    c.V0 = (uint)(c.V1 < 11u ? 1 : 0); // 0x0000000B
    if (c.V0 == 0u) {
        c.V0 = 2147549184u; // 0x80010000
    } else {
        // Loads a target address from the word table at 0x80010098, at entry (byte-5). Each known
        // target jumps to its label here; any other address is passed to Dispatcher.Call, and the
        // method returns straight after it.
        c.V0 = 2147549184u; // 0x80010000
        c.V0 = c.V0 + 152u; // 0x00000098
        c.V1 = c.V1 << 2; // 0x00000002
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        uint target = c.V0;
        if (target <= 2147559024u) {
            if (target <= 2147558960u) {
                if (target == 2147558896u) goto L_hideAndFlag;
                if (target == 2147558960u) goto L_hide;
            } else {
                if (target == 2147558992u) goto L_setFlag2;
                if (target == 2147559024u) goto L_camera;
            }
        } else if (target <= 2147559224u) {
            if (target == 2147559140u) goto L_anim25;
            if (target == 2147559224u) goto L_randomAnim;
        } else {
            if (target == 2147559292u) goto L_clamp;
            if (target == 2147559340u) goto L_reload;
        }
        Dispatcher.Call(c, m, c.V0);
        return;
// Clears bits 2 and 3 of the byte at +52 (mask 0xF3) and sets bit 0x200 in word +40 of the +12
// object.
L_hideAndFlag:
        c.A0 = 528482304u; // 0x1F800000
        c.V1 = a.ReadU32(c.A0 + 164u); // 0x000000A4
        c.V0 = a.ReadU8(c.V1 + 52u); // 0x00000034
        c.V0 = c.V0 & 243u; // 0x000000F3
        a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
        c.V0 = a.ReadU32(c.A0 + 164u); // 0x000000A4
        c.V1 = a.ReadU32(c.V0 + 12u); // 0x0000000C
        c.V0 = a.ReadU32(c.V1 + 40u); // 0x00000028
        c.V0 = c.V0 | 512u; // 0x00000200
        a.WriteU32(c.V1 + 40u, c.V0); // 0x00000028
        goto L_reload;
L_hide:
        c.V0 = 528482304u; // 0x1F800000
        c.V1 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.V0 = a.ReadU8(c.V1 + 52u); // 0x00000034
        c.V0 = c.V0 & 243u; // 0x000000F3
        a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
        goto L_reload;
L_setFlag2:
        c.V0 = 528482304u; // 0x1F800000
        c.V1 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.V1 + 80u); // 0x00000050
        c.V0 = c.V0 | 2u; // 0x00000002
        a.WriteU32(c.V1 + 80u, c.V0); // 0x00000050
        goto L_reload;
// Copies words +36, +40 and +44 of the object at +1328 (inside the object whose address is stored
// at 0x800F0000-9412) into +8..+16 of the +140 object. func_8003B088 then gets that vector, the
// shared record + 36, the buffer SP+16 and 0. The halfword it leaves at SP+18 is stored at +78.
L_camera:
        c.S0 = 528482304u; // 0x1F800000
        c.V0 = 2148466688u; // 0x800F0000
        c.A0 = a.ReadU32(c.V0 - 9412u); // 0x000024C4
        c.A1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.A0 + 1328u); // 0x00000530
        c.V1 = a.ReadU32(c.A1 + 140u); // 0x0000008C
        c.V0 = a.ReadU32(c.V0 + 36u); // 0x00000024
        a.WriteU32(c.V1 + 8u, c.V0); // 0x00000008
        c.V0 = a.ReadU32(c.A0 + 1328u); // 0x00000530
        c.V1 = a.ReadU32(c.A1 + 140u); // 0x0000008C
        c.V0 = a.ReadU32(c.V0 + 40u); // 0x00000028
        c.A2 = c.SP + 16u;
        a.WriteU32(c.V1 + 12u, c.V0); // 0x0000000C
        c.V0 = a.ReadU32(c.A0 + 1328u); // 0x00000530
        c.V1 = a.ReadU32(c.A1 + 140u); // 0x0000008C
        c.V0 = a.ReadU32(c.V0 + 44u); // 0x0000002C
        c.A3 = 0u; // 0x00000000
        a.WriteU32(c.V1 + 16u, c.V0); // 0x00000010
        c.A0 = a.ReadU32(c.A1 + 140u); // 0x0000008C
        c.A1 = c.A1 + 36u;
        c.A0 = c.A0 + 8u;
        c.RA = 2147559116u; // 0x800126CC
        { MediEvil_game.func_8003B088(c, m); }
        c.V0 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V1 = a.ReadU32(c.V0 + 140u); // 0x0000008C
        c.V0 = a.ReadU16(c.SP + 18u); // 0x00000012
        a.WriteU16(c.V1 + 78u, (ushort)c.V0); // 0x0000004E
        goto L_reload;
// When bit 0x2000 of word +72 is set, writes 25 to the byte at +32 of the +116 object. Otherwise
// writes 24, but only when the byte at +6 of the +12 object is zero, and then goes straight to
// L_check.
L_anim25:
        c.V0 = 528482304u; // 0x1F800000
        c.V1 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
        c.V0 = c.V0 & 8192u; // 0x00002000
        if (c.V0 == 0u) {
            c.V0 = 25u; // 0x00000019
        } else {
            c.V0 = 25u; // 0x00000019
            c.V1 = a.ReadU32(c.V1 + 116u); // 0x00000074
            a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
            goto L_reload;
        }
        c.V0 = a.ReadU32(c.V1 + 12u); // 0x0000000C
        c.V0 = a.ReadU8(c.V0 + 6u); // 0x00000006
        if (c.V0 != 0u) {
            c.S0 = 528482304u; // 0x1F800000
            goto L_check;
        }
        c.S0 = 528482304u; // 0x1F800000
        c.V1 = a.ReadU32(c.V1 + 116u); // 0x00000074
        c.V0 = 24u; // 0x00000018
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_check;
// Bit 0 of the func_800A43B8 result chooses the value written to the byte at +32 of the +116
// object: 33 when the bit is set, 34 when it is clear.
L_randomAnim:
        c.RA = 2147559232u; // 0x80012740
        { MediEvil_game.func_800A43B8(c, m); }
        c.V0 = c.V0 & 1u; // 0x00000001
        if (c.V0 == 0u) {
            c.V0 = 528482304u; // 0x1F800000
        } else {
            c.V0 = 528482304u; // 0x1F800000
            c.V0 = a.ReadU32(c.V0 + 164u); // 0x000000A4
            c.V1 = a.ReadU32(c.V0 + 116u); // 0x00000074
            c.V0 = 33u; // 0x00000021
            a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
            goto L_reload;
        }
        c.V0 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.V1 = a.ReadU32(c.V0 + 116u); // 0x00000074
        c.V0 = 34u; // 0x00000022
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_reload;
// Raises word +104 of the +128 object to at least 150. For example, 120 becomes 150 and 200 is
// left unchanged. This case then falls through to L_reload.
L_clamp:
        c.V0 = 528482304u; // 0x1F800000
        c.V0 = a.ReadU32(c.V0 + 164u); // 0x000000A4
        c.A0 = a.ReadU32(c.V0 + 128u); // 0x00000080
        c.V1 = a.ReadU32(c.A0 + 104u); // 0x00000068
        c.V0 = (uint)(c.V1 < 150u ? 1 : 0); // 0x00000096
        if (c.V0 != 0u) { c.V1 = 150u; }
        a.WriteU32(c.A0 + 104u, c.V1); // 0x00000068
    }
L_reload:
    c.S0 = 528482304u; // 0x1F800000
// If bit 0x2000 of word +72 is set, the byte at +32 of the +116 object changes from 4 to 15 or
// from 10 to 11; any other value is left unchanged. If the bit is clear, it is set whenever the
// low five bits of a func_800A43B8 result are zero.
L_check:
    c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
    c.V0 = c.V0 & 8192u; // 0x00002000
    if (c.V0 == 0u) {
        c.V0 = 4u; // 0x00000004
    } else {
        c.V0 = 4u; // 0x00000004
        c.V1 = a.ReadU32(c.V1 + 116u); // 0x00000074
        c.A0 = a.ReadU8(c.V1 + 32u); // 0x00000020
        if (c.A0 == c.V0) {
            c.V0 = 10u; // 0x0000000A
        } else {
            c.V0 = 10u; // 0x0000000A
            if (c.A0 == c.V0) {
                c.V0 = 11u; // 0x0000000B
                goto L_storeAnim;
            }
            c.V0 = 11u; // 0x0000000B
            goto L_done;
        }
        c.V0 = 15u; // 0x0000000F
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
L_storeAnim:
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
    }
    c.RA = 2147559440u; // 0x80012810
    { MediEvil_game.func_800A43B8(c, m); }
    c.V0 = c.V0 & 31u; // 0x0000001F
    if (c.V0 == 0u) {
        c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
        c.V0 = c.V0 | 8192u; // 0x00002000
        a.WriteU32(c.V1 + 72u, c.V0); // 0x00000048
    }
L_done:
    c.RA = a.ReadU32(c.SP + 28u); // 0x0000001C
    c.S0 = a.ReadU32(c.SP + 24u); // 0x00000018
    c.SP = c.SP + 32u; // 0x00000020
    return;
}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800125F0_pg(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.A0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.A0 + 164u); // 0x000000A4
    c.V0 = a.ReadU8(c.V1 + 52u); // 0x00000034
    c.V0 = c.V0 & 243u; // 0x000000F3
    a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
    c.V0 = a.ReadU32(c.A0 + 164u); // 0x000000A4
    c.V1 = a.ReadU32(c.V0 + 12u); // 0x0000000C
    c.V0 = a.ReadU32(c.V1 + 40u); // 0x00000028
    c.V0 = c.V0 | 512u; // 0x00000200
    a.WriteU32(c.V1 + 40u, c.V0); // 0x00000028
    c.S0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
    c.V0 = c.V0 & 8192u; // 0x00002000
    if (c.V0 == 0u) {
        c.V0 = 4u; // 0x00000004
    } else {
        c.V0 = 4u; // 0x00000004
        c.V1 = a.ReadU32(c.V1 + 116u); // 0x00000074
        c.A0 = a.ReadU8(c.V1 + 32u); // 0x00000020
        if (c.A0 == c.V0) {
            c.V0 = 10u; // 0x0000000A
        } else {
            c.V0 = 10u; // 0x0000000A
            if (c.A0 == c.V0) {
                c.V0 = 11u; // 0x0000000B
                goto L_storeAnim;
            }
            c.V0 = 11u; // 0x0000000B
            goto L_done;
        }
        c.V0 = 15u; // 0x0000000F
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
L_storeAnim:
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
    }
    c.RA = 2147559440u; // 0x80012810
    { MediEvil_game.func_800A43B8(c, m); }
    c.V0 = c.V0 & 31u; // 0x0000001F
    if (c.V0 == 0u) {
        c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
        c.V0 = c.V0 | 8192u; // 0x00002000
        a.WriteU32(c.V1 + 72u, c.V0); // 0x00000048
    }
L_done:
    c.RA = a.ReadU32(c.SP + 28u); // 0x0000001C
    c.S0 = a.ReadU32(c.SP + 24u); // 0x00000018
    c.SP = c.SP + 32u; // 0x00000020
    return;
}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012600_pg(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.V0 = c.V0 & 243u; // 0x000000F3
    a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
    c.V0 = a.ReadU32(c.A0 + 164u); // 0x000000A4
    c.V1 = a.ReadU32(c.V0 + 12u); // 0x0000000C
    c.V0 = a.ReadU32(c.V1 + 40u); // 0x00000028
    c.V0 = c.V0 | 512u; // 0x00000200
    a.WriteU32(c.V1 + 40u, c.V0); // 0x00000028
    func_800127AC(c, m);
}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012630_pg(CpuContext c, IMemory m) { var a = (PSMemory)m;
    c.V0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.V0 + 164u); // 0x000000A4
    c.V0 = a.ReadU8(c.V1 + 52u); // 0x00000034
    c.V0 = c.V0 & 243u; // 0x000000F3
    a.WriteU8(c.V1 + 52u, (byte)c.V0); // 0x00000034
    c.S0 = 528482304u; // 0x1F800000
    c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
    c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
    c.V0 = c.V0 & 8192u; // 0x00002000
    if (c.V0 == 0u) {
        c.V0 = 4u; // 0x00000004
    } else {
        c.V0 = 4u; // 0x00000004
        c.V1 = a.ReadU32(c.V1 + 116u); // 0x00000074
        c.A0 = a.ReadU8(c.V1 + 32u); // 0x00000020
        if (c.A0 == c.V0) {
            c.V0 = 10u; // 0x0000000A
        } else {
            c.V0 = 10u; // 0x0000000A
            if (c.A0 == c.V0) {
                c.V0 = 11u; // 0x0000000B
                goto L_storeAnim;
            }
            c.V0 = 11u; // 0x0000000B
            goto L_done;
        }
        c.V0 = 15u; // 0x0000000F
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
L_storeAnim:
        a.WriteU8(c.V1 + 32u, (byte)c.V0); // 0x00000020
        goto L_done;
    }
    c.RA = 2147559440u; // 0x80012810
    { MediEvil_game.func_800A43B8(c, m); }
    c.V0 = c.V0 & 31u; // 0x0000001F
    if (c.V0 == 0u) {
        c.V1 = a.ReadU32(c.S0 + 164u); // 0x000000A4
        c.V0 = a.ReadU32(c.V1 + 72u); // 0x00000048
        c.V0 = c.V0 | 8192u; // 0x00002000
        a.WriteU32(c.V1 + 72u, c.V0); // 0x00000048
    }
L_done:
    c.RA = a.ReadU32(c.SP + 28u); // 0x0000001C
    c.S0 = a.ReadU32(c.SP + 24u); // 0x00000018
    c.SP = c.SP + 32u; // 0x00000020
    return;
}
    }
}
