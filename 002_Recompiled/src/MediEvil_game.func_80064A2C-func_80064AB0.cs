/*
 * Runs a list of variable-length records for the structure whose address is stored at GP+1604,
 * reading and writing through the PSMemory view of m and the CpuContext fields. func_80064A2C
 * walks the list from the pointer at S3+40 while each record's stamp at +8 matches the word at +52
 * of that structure. For each record it picks a handler from a 26-entry address table using the
 * opcode at +12, then moves on by the signed step at +10. func_80064A88, func_80064A9C and
 * func_80064AB0 each perform one of those handlers and the same advance, then re-enter
 * func_80064A2C to check the next record. When the walk stops, the finishing code either continues
 * through func_80064A18 while S5 stays non-negative, or bumps the stamp counter, calls
 * func_8002D0F4 and reloads saved values from SP+48..SP+84.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Relies on values set before entry: S3+40 holds the current record pointer, S4, S6 and FP
        /// are used as base addresses, S5 counts remaining passes, and S7 is only ever set to 1
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064A2C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            while (true) {
                // Interrupts.Poll is called once per record, before the record pointer is read.
                Interrupts.Poll(c, m);
                // A zero pointer at S3+40 ends the list. The advance step below writes zero there
                // when func_80065424 returns 0, and that is how the loop stops after the last
                // record.
                c.A0 = a.ReadU32(c.S3 + 40u);
                if (c.A0 == 0u) {
                    break;
                }
                c.V0 = a.ReadU32(c.GP + 1604u);
                // The halfword at +8 is sign-extended before it is compared with the full word at
                // +52, so 0xFFFF matches only 0xFFFFFFFF. The first record with a different stamp
                // ends the loop and stays at S3+40.
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 8u);
                c.V0 = a.ReadU32(c.V0 + 52u);
                if (c.V1 != c.V0) {
                    break;
                }
                c.V1 = a.ReadU32(c.A0 + 12u);
                // The compare is unsigned, so opcodes of 26 and above, including values with the
                // top bit set, skip the table. S1 is still set to the payload at +16, and the
                // record is simply advanced past.
                c.V0 = (uint)(c.V1 < 26u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S1 = c.A0 + 16u;
                } else {
                    c.S1 = c.A0 + 16u;
                    // The handler address is the word at 0x800C0000+24784 plus opcode*4; opcode 3,
                    // for example, reads the word 12 bytes past the table start. The switch then
                    // matches that address against the known handler entry points.
                    c.V0 = 0x800C0000u;
                    c.V0 = c.V0 + 24784u;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    uint target = c.V0;
                    switch (target) {
                        // Toggles bit 1024 in the flag word at +32 of the GP+1604 structure, so
                        // applying the same record twice restores the bit.
                        case 0x80064A88u:
                            c.V1 = a.ReadU32(c.GP + 1604u);
                            c.V0 = a.ReadU32(c.V1 + 32u);
                            c.V0 = c.V0 ^ 1024u;
                            a.WriteU32(c.V1 + 32u, c.V0);
                            break;
                        // Toggles bit 512 in the same flag word. The finishing code tests this bit
                        // to choose the argument passed to func_8002D0F4.
                        case 0x80064A9Cu:
                            c.V1 = a.ReadU32(c.GP + 1604u);
                            c.V0 = a.ReadU32(c.V1 + 32u);
                            c.V0 = c.V0 ^ 512u;
                            a.WriteU32(c.V1 + 32u, c.V0);
                            break;
                        // Calls the address stored at payload +0 through Dispatcher.Call, with
                        // payload +4 in A0.
                        case 0x80064AB0u:
                            c.A0 = a.ReadU32(c.S1 + 4u);
                            c.V0 = a.ReadU32(c.S1);
                            c.RA = 0x80064AC4u;
                            Dispatcher.Call(c, m, c.V0);
                            break;
                        case 0x80064ACCu:
                        case 0x80064B3Cu:
                            // The slot offset is built from shifts: ((n*2+n)*4 - n)*4 = 44n, so
                            // the slot for index n starts 56+44n bytes into the structure. For n=2
                            // that is offset 144.
                            if (target == 0x80064ACCu) {
                                c.V1 = a.ReadU32(c.S1);
                                c.A0 = c.S1 + 4u;
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V1 = a.ReadU32(c.GP + 1604u);
                                c.V0 = c.V0 + 56u;
                                c.S0 = c.V1 + c.V0;
                                c.RA = 0x80064AF8u;
                                // func_80064194 receives the address of payload +4. Afterwards the
                                // words at S6-3096, S4+4 and S4+8 are shifted left by 16 and
                                // written back to memory before being copied into the slot.
                                func_80064194(c, m);
                                c.A0 = a.ReadU32(c.S6 - 3096u);
                                c.A0 = c.A0 << 16;
                                a.WriteU32(c.S6 - 3096u, c.A0);
                                c.V0 = a.ReadU32(c.S4 + 4u);
                                c.V1 = a.ReadU32(c.S4 + 8u);
                                c.V0 = c.V0 << 16;
                                c.V1 = c.V1 << 16;
                                a.WriteU32(c.S4 + 4u, c.V0);
                                a.WriteU32(c.S4 + 8u, c.V1);
                                a.WriteU32(c.S0, c.A0);
                                c.V0 = a.ReadU32(c.S4 + 4u);
                                a.WriteU32(c.S0 + 4u, c.V0);
                                c.V0 = a.ReadU32(c.S4 + 8u);
                                a.WriteU32(c.S0 + 8u, c.V0);
                            } else {
                                // This variant copies payload words +4, +8 and +12 into the slot
                                // unchanged, with no call and no shift.
                                c.V1 = a.ReadU32(c.S1);
                                c.A0 = a.ReadU32(c.S1 + 4u);
                                c.V0 = c.V1 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 - c.V1;
                                c.V0 = c.V0 << 2;
                                c.V1 = a.ReadU32(c.GP + 1604u);
                                c.V0 = c.V0 + 56u;
                                c.S0 = c.V1 + c.V0;
                                a.WriteU32(c.S0, c.A0);
                                c.V0 = a.ReadU32(c.S1 + 8u);
                                a.WriteU32(c.S0 + 4u, c.V0);
                                c.V0 = a.ReadU32(c.S1 + 12u);
                                a.WriteU32(c.S0 + 8u, c.V0);
                            }
                            // Both variants then copy payload +16 into slot +12.
                            c.V0 = a.ReadU32(c.S1 + 16u);
                            a.WriteU32(c.S0 + 12u, c.V0);
                            break;
                        case 0x80064B8Cu:
                        case 0x80064C0Cu:
                        case 0x80064C20u:
                        case 0x80064C6Cu:
                            // This group fills a second table of 44-byte slots starting at offset
                            // 188, so index n sits at 188+44n (n=1 at 232). It uses an object
                            // pointer left at 0x1F800000+164, and the code after this if/else is
                            // shared by all four entries.
                            if (target == 0x80064C6Cu) {
                                c.A0 = a.ReadU32(c.S1 + 4u);
                                c.S2 = a.ReadU32(c.S1);
                                c.A1 = 10u;
                                c.RA = 0x80064C7Cu;
                                // func_80049B64 receives payload +4 and 10. Its result becomes the
                                // object pointer at 0x1F800000+164, and the byte at +17 of the
                                // block at result+12 is shifted left by 20 into slot +12.
                                func_80049B64(c, m);
                                c.V1 = c.S2 << 1;
                                c.V1 = c.V1 + c.S2;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 - c.S2;
                                c.V1 = c.V1 << 2;
                                c.V1 = c.V1 + 188u;
                                c.At = 0x1F800000u;
                                a.WriteU32(c.At + 164u, c.V0);
                                c.V0 = a.ReadU32(c.V0 + 12u);
                                c.A0 = a.ReadU32(c.GP + 1604u);
                                c.V0 = a.ReadU8(c.V0 + 17u);
                                c.S0 = c.A0 + c.V1;
                                c.V0 = c.V0 << 20;
                                a.WriteU32(c.S0 + 12u, c.V0);
                            } else {
                                if (target == 0x80064B8Cu) {
                                    // Payload +0 is the slot index. It is kept in S2 because the
                                    // offset math and the 496-array store need it after
                                    // func_80064194 (given payload +12), func_80043434 and
                                    // func_800434EC have run.
                                    c.S2 = a.ReadU32(c.S1);
                                    c.A0 = c.S1 + 12u;
                                    c.RA = 0x80064B98u;
                                    func_80064194(c, m);
                                    c.V0 = a.ReadU16(c.S4 + 8u);
                                    c.A0 = a.ReadU16(c.S1 + 4u);
                                    c.A1 = a.ReadU8(c.S1 + 8u);
                                    c.A2 = a.ReadU16(c.S6 - 3096u);
                                    // func_80043434 receives the halfword at payload +4 in A0, the
                                    // byte at payload +8 in A1, and the halfwords at S6-3096 in A2
                                    // and S4+4 in A3. It also gets the halfwords at S4+8 and
                                    // payload +24 in the words at SP+16 and SP+20.
                                    a.WriteU32(c.SP + 16u, c.V0);
                                    c.V0 = a.ReadU16(c.S1 + 24u);
                                    c.A3 = a.ReadU16(c.S4 + 4u);
                                    a.WriteU32(c.SP + 20u, c.V0);
                                    c.RA = 0x80064BBCu;
                                    func_80043434(c, m);
                                    // Sets bit 4 in the word at +40 and bit 64 in the word at +44
                                    // of the block at 0x800F0000-5744 before func_800434EC is
                                    // called.
                                    c.V0 = 0x800F0000u;
                                    c.V0 = c.V0 - 5744u;
                                    c.V1 = a.ReadU32(c.V0 + 40u);
                                    c.A0 = a.ReadU32(c.V0 + 44u);
                                    c.V1 = c.V1 | 4u;
                                    c.A0 = c.A0 | 64u;
                                    a.WriteU32(c.V0 + 40u, c.V1);
                                    a.WriteU32(c.V0 + 44u, c.A0);
                                    c.RA = 0x80064BE0u;
                                    func_800434EC(c, m);
                                    c.At = 0x1F800000u;
                                    // The result of func_800434EC becomes the object pointer at
                                    // 0x1F800000+164 used by the shared tail.
                                    a.WriteU32(c.At + 164u, c.V0);
                                    c.V0 = c.S2 << 1;
                                    c.V0 = c.V0 + c.S2;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 - c.S2;
                                    c.V0 = c.V0 << 2;
                                    c.A0 = a.ReadU32(c.GP + 1604u);
                                    // The full word at payload +24 is what goes into slot +12
                                    // after the shift, while func_80043434 saw only its low
                                    // halfword.
                                    c.V1 = a.ReadU32(c.S1 + 24u);
                                    c.V0 = c.V0 + 188u;
                                } else {
                                    // Entry 0x80064C0C takes the object pointer from +1328 of the
                                    // structure whose address is at GP+1384. Entry 0x80064C20
                                    // takes it directly from GP+1376. Neither makes a call.
                                    if (target == 0x80064C0Cu) {
                                        c.V0 = a.ReadU32(c.GP + 1384u);
                                        c.V0 = a.ReadU32(c.V0 + 1328u);
                                    } else {
                                        c.V0 = a.ReadU32(c.GP + 1376u);
                                    }
                                    c.At = 0x1F800000u;
                                    a.WriteU32(c.At + 164u, c.V0);
                                    c.S2 = a.ReadU32(c.S1);
                                    c.V1 = 0x1F800000u;
                                    // The pointer is read back from 0x1F800000+164, and slot +12
                                    // is filled from the sign-extended halfword at +66 of the
                                    // block whose address is at object+128.
                                    c.V1 = a.ReadU32(c.V1 + 164u);
                                    c.A0 = a.ReadU32(c.GP + 1604u);
                                    c.V0 = c.S2 << 1;
                                    c.V0 = c.V0 + c.S2;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 - c.S2;
                                    c.V0 = c.V0 << 2;
                                    c.V1 = a.ReadU32(c.V1 + 128u);
                                    c.V0 = c.V0 + 188u;
                                    c.V1 = (uint)(short)a.ReadU16(c.V1 + 66u);
                                }
                                c.S0 = c.A0 + c.V0;
                                // Shifted left by 16; for example, halfword 0xFFFE sign-extends to
                                // 0xFFFFFFFE and is stored as 0xFFFE0000.
                                c.V1 = c.V1 << 16;
                                a.WriteU32(c.S0 + 12u, c.V1);
                            }
                            // The object's words at +36, +40 and +44 are each shifted left by 16
                            // into slot +0, +4 and +8.
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.V0 = a.ReadU32(c.A0 + 36u);
                            c.V0 = c.V0 << 16;
                            a.WriteU32(c.S0, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 40u);
                            c.V0 = c.V0 << 16;
                            a.WriteU32(c.S0 + 4u, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 44u);
                            c.V0 = c.V0 << 16;
                            a.WriteU32(c.S0 + 8u, c.V0);
                            c.V0 = a.ReadU32(c.GP + 1604u);
                            // The object pointer is also recorded in a 4-byte-per-index array at
                            // offset 496 of the structure (index 3 lands at 508). Entries
                            // 0x80064D04 and 0x80064E9C clear and read this same array.
                            c.V1 = c.S2 << 2;
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32(c.V0 + 496u, c.A0);
                            break;
                        case 0x80064D04u:
                            // Most remaining entries start by calling func_800653CC with payload
                            // +0 in A0, and several read the word at 0x1F800000+164 right after
                            // that call.
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064D10u;
                            func_800653CC(c, m);
                            c.RA = 0x80064D18u;
                            // After func_800653EC, the 496-array entry for the index in payload +0
                            // is cleared to zero.
                            func_800653EC(c, m);
                            c.V0 = a.ReadU32(c.S1);
                            c.V1 = a.ReadU32(c.GP + 1604u);
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.V1 + 496u, 0u);
                            break;
                        case 0x80064D30u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064D3Cu;
                            func_800653CC(c, m);
                            c.A0 = a.ReadU32(c.GP + 1604u);
                            c.V0 = 0x1F800000u;
                            c.V0 = a.ReadU32(c.V0 + 164u);
                            // Stores the object pointer at +44 of the structure, the value
                            // func_8002D0F4 receives when bit 512 is clear. Bit 512 is then
                            // cleared with mask 0xFFFFFDFF.
                            a.WriteU32(c.A0 + 44u, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 32u);
                            c.V1 = 0xFFFFFDFFu;
                            c.V0 = c.V0 & c.V1;
                            a.WriteU32(c.A0 + 32u, c.V0);
                            break;
                        case 0x80064D64u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064D70u;
                            func_800653CC(c, m);
                            c.A1 = 0x80060000u;
                            c.A1 = c.A1 + 21692u;
                            c.A2 = 0x80040000u;
                            c.A2 = c.A2 + 15888u;
                            // func_80043C44 receives the object pointer in A0, two fixed addresses
                            // in A1 and A2, 0xFFFFFFFF in A3, and 12 in the word at SP+16.
                            c.A3 = 0xFFFFFFFFu;
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.V0 = 12u;
                            a.WriteU32(c.SP + 16u, c.V0);
                            c.RA = 0x80064D98u;
                            func_80043C44(c, m);
                            c.V0 = 0x1F800000u;
                            c.V0 = a.ReadU32(c.V0 + 164u);
                            // func_8002348C is then called with the word at +16 of the block found
                            // through object+108, plus 0 and 12.
                            c.V0 = a.ReadU32(c.V0 + 108u);
                            c.A1 = 0u;
                            c.A0 = a.ReadU32(c.V0 + 16u);
                            c.A2 = 12u;
                            c.RA = 0x80064DB8u;
                            func_8002348C(c, m);
                            break;
                        case 0x80064DC0u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064DCCu;
                            func_800653CC(c, m);
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.RA = 0x80064DDCu;
                            func_80065618(c, m);
                            // func_80065618 is given the object pointer. The word at +16 of its
                            // result addresses a block whose +4 receives payload +4.
                            c.A0 = a.ReadU32(c.V0 + 16u);
                            c.V0 = a.ReadU32(c.S1 + 4u);
                            a.WriteU32(c.A0 + 4u, c.V0);
                            break;
                        case 0x80064DECu:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064DF8u;
                            func_800653CC(c, m);
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.RA = 0x80064E08u;
                            func_80065618(c, m);
                            c.A0 = a.ReadU32(c.V0 + 16u);
                            c.V0 = a.ReadU32(c.S1 + 4u);
                            // Same lookup as the previous entry, but payload +4 goes to +0 of the
                            // block.
                            a.WriteU32(c.A0 + 0u, c.V0);
                            break;
                        case 0x80064E18u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064E24u;
                            func_800653CC(c, m);
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.RA = 0x80064E34u;
                            func_80065618(c, m);
                            c.A0 = a.ReadU32(c.V0 + 16u);
                            c.V0 = a.ReadU32(c.S1 + 4u);
                            // Writes both fields: payload +4 to +4 and payload +8 to +0.
                            a.WriteU32(c.A0 + 4u, c.V0);
                            c.V0 = a.ReadU32(c.S1 + 8u);
                            a.WriteU32(c.A0 + 0u, c.V0);
                            break;
                        case 0x80064E50u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064E5Cu;
                            func_800653CC(c, m);
                            c.A0 = c.S1 + 4u;
                            c.RA = 0x80064E64u;
                            // func_80064194 fills the words at S6-3096, S4+4 and S4+8. Their low
                            // halfwords are then copied to +8, +10 and +12 of the block at
                            // object+128.
                            func_80064194(c, m);
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.V0 = a.ReadU16(c.S6 - 3096u);
                            c.V1 = a.ReadU32(c.A0 + 128u);
                            a.WriteU16(c.V1 + 8u, (ushort)c.V0);
                            c.V1 = a.ReadU32(c.A0 + 128u);
                            c.V0 = a.ReadU16(c.S4 + 4u);
                            a.WriteU16(c.V1 + 10u, (ushort)c.V0);
                            c.V1 = a.ReadU32(c.A0 + 128u);
                            c.V0 = a.ReadU16(c.S4 + 8u);
                            a.WriteU16(c.V1 + 12u, (ushort)c.V0);
                            break;
                        case 0x80064E9Cu:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064EA8u;
                            func_800653CC(c, m);
                            c.A0 = 0x1F800000u;
                            c.A0 = a.ReadU32(c.A0 + 164u);
                            c.RA = 0x80064EB8u;
                            func_80065618(c, m);
                            c.A0 = a.ReadU32(c.V0 + 16u);
                            // Payload +4 indexes the 496 array, and the pointer stored there is
                            // written to +8 of the block reached through func_80065618.
                            c.S2 = a.ReadU32(c.S1 + 4u);
                            c.V0 = a.ReadU32(c.GP + 1604u);
                            c.V1 = c.S2 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = a.ReadU32(c.V0 + 496u);
                            a.WriteU32(c.A0 + 8u, c.V0);
                            break;
                        case 0x80064ED8u:
                            c.A0 = a.ReadU32(c.S1);
                            c.RA = 0x80064EE4u;
                            func_800653CC(c, m);
                            c.A0 = a.ReadU32(c.S1 + 4u);
                            c.A1 = 1u;
                            c.RA = 0x80064EF0u;
                            // func_80046D74 receives payload +4 and 1.
                            func_80046D74(c, m);
                            break;
                        case 0x80064EF8u:
                            // Writes the low byte of payload +4 to 0x800F0000-5844 + payload +0 +
                            // 8, so payload +0 acts as a byte index.
                            c.V0 = 0x800F0000u;
                            c.V0 = c.V0 - 5844u;
                            c.V1 = a.ReadU32(c.S1);
                            c.A0 = a.ReadU8(c.S1 + 4u);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU8(c.V1 + 8u, (byte)c.A0);
                            break;
                        case 0x80064F14u:
                            c.A0 = a.ReadU32(c.S1);
                            c.A1 = 1u;
                            c.A2 = 0u;
                            // func_8005E37C receives payload +0, 1, 0 and 32767.
                            c.A3 = 32767u;
                            c.RA = 0x80064F28u;
                            func_8005E37C(c, m);
                            break;
                        case 0x80064F30u:
                        case 0x80064F3Cu:
                            // Entry 0x80064F30 passes 0 in A1, A2 and A3. Entry 0x80064F3C instead
                            // calls func_80064194 on payload +4 and passes in A2 the address SP+24
                            // of a copy of the three words it produced. Both pass the halfword at
                            // payload +0 in A0 and 0 at SP+16.
                            if (target == 0x80064F30u) {
                                c.A1 = 0u;
                                c.A2 = c.A1;
                            } else {
                                c.A0 = c.S1 + 4u;
                                c.RA = 0x80064F44u;
                                func_80064194(c, m);
                                c.A1 = 0u;
                                c.V0 = a.ReadU32(c.S6 - 3096u);
                                c.V1 = a.ReadU32(c.S4 + 4u);
                                c.A0 = a.ReadU32(c.S4 + 8u);
                                c.A2 = c.SP + 24u;
                                a.WriteU32(c.SP + 24u, c.V0);
                                a.WriteU32(c.SP + 28u, c.V1);
                                a.WriteU32(c.SP + 32u, c.A0);
                            }
                            c.A0 = a.ReadU16(c.S1);
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16u, 0u);
                            c.RA = 0x80064F74u;
                            func_80066E28(c, m);
                            break;
                        case 0x80064F7Cu:
                            c.V1 = a.ReadU32(c.GP + 1596u);
                            c.V0 = a.ReadU32(c.S1);
                            // Only when payload +0 differs from the word at GP+1596 is bit 2048
                            // set and the value stored at +48 of the structure. An equal value
                            // leaves both untouched.
                            if (c.V1 != c.V0) {
                                c.V0 = a.ReadU32(c.GP + 1604u);
                                c.V1 = a.ReadU32(c.V0 + 32u);
                                c.V1 = c.V1 | 2048u;
                                a.WriteU32(c.V0 + 32u, c.V1);
                                c.V1 = a.ReadU32(c.S1);
                                a.WriteU32(c.V0 + 48u, c.V1);
                            }
                            break;
                        case 0x80064FB4u:
                            c.A0 = a.ReadU32(c.S1);
                            c.V0 = 0xFFFFFFFFu;
                            // 0xFFFFFFFF in payload +0 only clears the word at GP+1588. Any other
                            // value calls func_800653CC and copies object+16..+44 to
                            // structure+0..+28: seven words plus the one at object+32, which is
                            // copied as a halfword.
                            if (c.A0 == c.V0) {
                                a.WriteU32(c.GP + 1588u, 0u);
                            } else {
                                c.RA = 0x80064FD8u;
                                func_800653CC(c, m);
                                c.V1 = 0x1F800000u;
                                c.V1 = a.ReadU32(c.V1 + 164u);
                                c.A0 = a.ReadU32(c.GP + 1604u);
                                c.V0 = a.ReadU32(c.V1 + 16u);
                                a.WriteU32(c.A0 + 0u, c.V0);
                                c.V0 = a.ReadU32(c.V1 + 20u);
                                a.WriteU32(c.A0 + 4u, c.V0);
                                c.V0 = a.ReadU32(c.V1 + 24u);
                                a.WriteU32(c.A0 + 8u, c.V0);
                                c.V0 = a.ReadU32(c.V1 + 28u);
                                a.WriteU32(c.A0 + 12u, c.V0);
                                c.V0 = a.ReadU16(c.V1 + 32u);
                                a.WriteU16(c.A0 + 16u, (ushort)c.V0);
                                c.V0 = a.ReadU32(c.V1 + 36u);
                                a.WriteU32(c.A0 + 20u, c.V0);
                                c.V0 = a.ReadU32(c.V1 + 40u);
                                a.WriteU32(c.A0 + 24u, c.V0);
                                c.V0 = a.ReadU32(c.V1 + 44u);
                                a.WriteU32(c.A0 + 28u, c.V0);
                            }
                            break;
                        case 0x80065044u:
                            c.V1 = a.ReadU32(c.S1);
                            c.V0 = 0xFFFFFFFFu;
                            // 0xFFFFFFFF in payload +0 takes the halfword from FP+156 instead.
                            // Either way bit 0x8000 is set before the value is written to FP+152,
                            // so 0x0012 becomes 0x8012.
                            if (c.V1 == c.V0) {
                                c.V0 = a.ReadU16(c.FP + 156u);
                                c.V0 = c.V0 | 32768u;
                            } else {
                                c.V0 = a.ReadU16(c.S1);
                                c.V0 = c.V0 | 32768u;
                            }
                            a.WriteU16(c.FP + 152u, (ushort)c.V0);
                            c.V0 = a.ReadU32(c.GP + 1740u);
                            c.V0 = c.V0 & 16u;
                            // func_8006DBD8 is called with the halfword at GP+1636 only while bit
                            // 16 of the word at GP+1740 is clear. Entry 0x80065098 tests the same
                            // bit the other way and sets bit 4096 in the structure's flags.
                            if (c.V0 == 0u) {
                                c.A0 = a.ReadU16(c.GP + 1636u);
                                c.RA = 0x80065090u;
                                func_8006DBD8(c, m);
                            }
                            break;
                        case 0x80065098u:
                            c.V0 = a.ReadU32(c.GP + 1740u);
                            c.V0 = c.V0 & 16u;
                            if (c.V0 != 0u) {
                                c.V1 = a.ReadU32(c.GP + 1604u);
                                c.V0 = a.ReadU32(c.V1 + 32u);
                                c.V0 = c.V0 | 4096u;
                                a.WriteU32(c.V1 + 32u, c.V0);
                            }
                            break;
                        // An address matched by no case is called through Dispatcher.Call, and the
                        // method returns right away, skipping the advance and finishing code
                        // below.
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
                // Bit 8192 in the structure's flags hands S3 to func_80064988 and returns without
                // advancing, so S3+40 keeps the current record pointer.
                c.V0 = a.ReadU32(c.GP + 1604u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.V0 = c.V0 & 8192u;
                if (c.V0 != 0u) {
                    c.A0 = c.S3;
                    func_80064988(c, m);
                    return;
                }
                // The next record is at the current address plus the sign-extended halfword at
                // +10. A record at 0x80100000 with step 0x0024 leads to 0x80100024, while a step
                // of 0xFFF0 moves 16 bytes back.
                c.A0 = c.S3;
                c.V0 = a.ReadU32(c.S3 + 40u);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S3 + 40u, c.V0);
                c.RA = 0x800650FCu;
                // func_80065424 gets S3 in A0 after the pointer has moved. A zero result clears
                // S3+40, which ends the loop at the next check.
                func_80065424(c, m);
                if (c.V0 == 0u) {
                    a.WriteU32(c.S3 + 40u, 0u);
                }
            }
            // S7 becomes 1 when a pointer is still left, as after a stamp mismatch. If S7 is still
            // 0 at the end, func_800646B4 is called after func_8002D0F4.
            c.V0 = a.ReadU32(c.S3 + 40u);
            if (c.V0 != 0u) {
                c.S7 = 1u;
            }
            // S5 is decremented and tested as signed. From 1 it becomes 0 and processing continues
            // through func_80064A18; from 0 it wraps to 0xFFFFFFFF, reads as -1, and falls
            // through. In both cases the word at SP+40 is first lowered by 44.
            c.T0 = a.ReadU32(c.SP + 40u);
            c.S5 = c.S5 - 1u;
            c.T0 = c.T0 - 44u;
            if ((int)c.S5 >= 0) {
                a.WriteU32(c.SP + 40u, c.T0);
                func_80064A18(c, m);
                return;
            }
            a.WriteU32(c.SP + 40u, c.T0);
            // The word at +52 is incremented; it is the stamp compared against each record's +8.
            // Bit 512 then chooses whether func_8002D0F4 gets the word at +44 of the structure or
            // the word at GP+1144.
            c.A0 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.A0 + 52u);
            c.V1 = a.ReadU32(c.A0 + 32u);
            c.V0 = c.V0 + 1u;
            c.V1 = c.V1 & 512u;
            if (c.V1 == 0u) {
                a.WriteU32(c.A0 + 52u, c.V0);
                c.A0 = a.ReadU32(c.A0 + 44u);
            } else {
                a.WriteU32(c.A0 + 52u, c.V0);
                c.A0 = a.ReadU32(c.GP + 1144u);
            }
            c.RA = 0x8006538Cu;
            func_8002D0F4(c, m);
            if (c.S7 == 0u) {
                c.RA = 0x8006539Cu;
                func_800646B4(c, m);
            }
            // Reloads RA, FP and S7 down to S0 from SP+84 down to SP+48, and adds 88 to SP.
            c.RA = a.ReadU32(c.SP + 84u);
            c.FP = a.ReadU32(c.SP + 80u);
            c.S7 = a.ReadU32(c.SP + 76u);
            c.S6 = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
        }
        /// <summary>
        /// Does the work of table entry 0x80064A88 (toggling bit 1024 in the flags at +32 of the
        /// GP+1604 structure), then the same bit-8192 check and advance as the loop body. It
        /// continues by calling func_80064A2C, which re-reads S3+40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064A88(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.V1 + 32u);
            c.V0 = c.V0 ^ 1024u;
            a.WriteU32(c.V1 + 32u, c.V0);
            c.V0 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.V0 & 8192u;
            if (c.V0 != 0u) {
                c.A0 = c.S3;
                func_80064988(c, m);
                return;
            }
            c.A0 = c.S3;
            c.V0 = a.ReadU32(c.S3 + 40u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S3 + 40u, c.V0);
            c.RA = 0x800650FCu;
            func_80065424(c, m);
            // Both paths call func_80064A2C. Only the zero-result path clears S3+40 first, so
            // func_80064A2C stops at its first check.
            if (c.V0 != 0u) {
                func_80064A2C(c, m);
                return;
            }
            a.WriteU32(c.S3 + 40u, 0u);
            func_80064A2C(c, m);
        }
        /// <summary>
        /// Same as func_80064A88, but toggles bit 512, which the finishing code of func_80064A2C
        /// tests to choose the argument of func_8002D0F4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064A9C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.V1 + 32u);
            c.V0 = c.V0 ^ 512u;
            a.WriteU32(c.V1 + 32u, c.V0);
            c.V0 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.V0 & 8192u;
            if (c.V0 != 0u) {
                c.A0 = c.S3;
                func_80064988(c, m);
                return;
            }
            c.A0 = c.S3;
            c.V0 = a.ReadU32(c.S3 + 40u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S3 + 40u, c.V0);
            c.RA = 0x800650FCu;
            func_80065424(c, m);
            if (c.V0 != 0u) {
                func_80064A2C(c, m);
                return;
            }
            a.WriteU32(c.S3 + 40u, 0u);
            func_80064A2C(c, m);
        }
        /// <summary>
        /// Calls the address at S1+0 through Dispatcher.Call, with S1+4 in A0, like table entry
        /// 0x80064AB0, so S1 must already hold the payload address. It then advances and re-enters
        /// func_80064A2C like func_80064A88.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80064AB0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A0 = a.ReadU32(c.S1 + 4u);
            c.V0 = a.ReadU32(c.S1);
            c.RA = 0x80064AC4u;
            Dispatcher.Call(c, m, c.V0);
            c.V0 = a.ReadU32(c.GP + 1604u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.V0 & 8192u;
            // Bit 8192 is read after the dispatched call returns, so a called routine that sets it
            // ends the walk here through func_80064988.
            if (c.V0 != 0u) {
                c.A0 = c.S3;
                func_80064988(c, m);
                return;
            }
            c.A0 = c.S3;
            c.V0 = a.ReadU32(c.S3 + 40u);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 10u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S3 + 40u, c.V0);
            c.RA = 0x800650FCu;
            func_80065424(c, m);
            if (c.V0 != 0u) {
                func_80064A2C(c, m);
                return;
            }
            a.WriteU32(c.S3 + 40u, 0u);
            func_80064A2C(c, m);
        }
    }
}
