/*
 * Interprets the zero-terminated format string at A0 one byte at a time, appending output through
 * the cursor held at GP+0x830 and taking arguments from the list cursor at GP+0x834. A state
 * number in A0 picks, through the word table at 0x800C6D64, which local handler reads the current
 * byte. Handlers set the next state and return a result telling the loop whether to zero the state
 * and whether to step S0. Escapes consume list entries, emit bytes of 0xE0 or above, or hand
 * numbers to func_800A7124; a table address with no local handler goes to Dispatcher.Call and ends
 * the method at once.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>0x800A6B98</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6B98(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory) m;
            // Results a handler returns to the loop; Dispatched means the table named an address
            // with no local handler.
            const int Reset = 0;
            const int Advance = 1;
            const int Stay = 2;
            const int Dispatched = -1;

            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x14, c.S1);
            c.V0 = a.ReadU8(c.S0);
            // An empty string produces no output and leaves state 0 in A0.
            if (c.V0 == 0) {
                c.A0 = 0;
            } else {
                c.A0 = 0;
                // S1 holds 0x25, compared by HandleLiteral and by the skip case in HandleEscape.
                c.S1 = 0x25;
                c.V0 = c.A0 < 0x5 ? 1u : 0u;
                while (true) {
                    Interrupts.Poll(c, m);
                    int next = Reset;
                    // A state of 5 or more has no table entry, so the byte is dropped and the
                    // state reset to 0.
                    if (c.V0 == 0) {
                        c.V0 = (uint) 0x800C0000;
                    } else {
                        next = Step();
                        if (next == Dispatched)
                            return;
                    }
                    if (next == Reset)
                        c.A0 = 0;
                    // Reset and Advance both consume one byte here; Stay means the handler has
                    // already moved S0 itself.
                    if (next != Stay)
                        c.S0 = c.S0 + 1;
                    c.V0 = a.ReadU8(c.S0);
                    if (c.V0 == 0)
                        break;
                    c.V0 = c.A0 < 0x5 ? 1u : 0u;
                }
                c.V0 = c.A0 < 0x5 ? 1u : 0u;
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 32;

            // Reads the handler address for the current state: state 2 reads the word at
            // 0x800C6D64 + 8 = 0x800C6D6C.
            int Step() {
                c.V0 = (uint) 0x800C0000;
                c.V0 = c.V0 + 0x6D64;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                switch (c.V0) {
                    case 0x800A6BE8: return HandleLiteral();
                    case 0x800A6C0C: return HandleEscape();
                    case 0x800A6E50: return HandleControl();
                    case 0x800A6EC4: return HandleArg30();
                    case 0x800A6FD0: return HandleArg6C();
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return Dispatched;
                }
            }

            // Byte 0x25 switches to state 1 without output; any other byte is copied to the cursor
            // with the state left unchanged.
            int HandleLiteral() {
                c.V1 = a.ReadU8(c.S0);
                if (c.V1 == c.S1) {
                    c.A0 = 1;
                    return Advance;
                }
                c.V0 = a.ReadU32(c.GP + 0x830);
                a.WriteU8(c.V0, (byte) c.V1);
                return BumpOutput();
            }

            int HandleEscape() {
                c.V0 = a.ReadU8(c.S0);
                // Unsigned subtraction lets one compare cover bytes 0x23 through 0x77: 0x22 wraps
                // to 0xFFFFFFFF and fails, 0x77 gives 0x54 and passes, indexing the table at
                // 0x800C6D7C.
                c.V1 = c.V0 - 0x23;
                c.V0 = c.V1 < 0x55 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint) 0x800C0000;
                } else {
                    c.V0 = (uint) 0x800C0000;
                    c.V0 = c.V0 + 0x6D7C;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU32(c.V1);
                    switch (c.V0) {
                        // Takes the next list entry as the address of a word, passes that word
                        // with the output cursor to func_800B9B94, then re-reads the word through
                        // the cursor and adds what func_800B33E0 returns for it to the cursor.
                        case 0x800A6C40:
                            c.V1 = a.ReadU32(c.GP + 0x834);
                            c.V0 = c.V1 + 4;
                            a.WriteU32(c.GP + 0x834, c.V0);
                            c.V0 = a.ReadU32(c.V1 + 4);
                            c.A0 = a.ReadU32(c.GP + 0x830);
                            c.A1 = a.ReadU32(c.V0);
                            c.S0 = c.S0 + 1;
                            c.RA = (uint) 0x800A6C64;
                            func_800B9B94(c, m);
                            c.V0 = a.ReadU32(c.GP + 0x834);
                            c.V0 = a.ReadU32(c.V0);
                            c.A0 = a.ReadU32(c.V0);
                            c.RA = (uint) 0x800A6C80;
                            func_800B33E0(c, m);
                            c.V1 = a.ReadU32(c.GP + 0x830);
                            c.V1 = c.V1 + c.V0;
                            a.WriteU32(c.GP + 0x830, c.V1);
                            c.A0 = 0;
                            return Stay;
                        // Emits 0xF0 ORed with the first byte of the next list entry itself, so
                        // 0x03 and 0x13 both give 0xF3.
                        case 0x800A6C98:
                            c.V1 = a.ReadU32(c.GP + 0x834);
                            c.A0 = 0;
                            c.V0 = c.V1 + 4;
                            a.WriteU32(c.GP + 0x834, c.V0);
                            c.V0 = a.ReadU8(c.V1 + 4);
                            c.V1 = a.ReadU32(c.GP + 0x830);
                            c.V0 = c.V0 | 0xF0;
                            return EmitByte();
                        // Like the case above, but the entry is a pointer and the byte it
                        // addresses is combined with 0xF0.
                        case 0x800A6CB8:
                            c.V1 = a.ReadU32(c.GP + 0x834);
                            c.V0 = c.V1 + 4;
                            a.WriteU32(c.GP + 0x834, c.V0);
                            c.V0 = a.ReadU32(c.V1 + 4);
                            c.A0 = 0;
                            c.V0 = a.ReadU8(c.V0);
                            c.V1 = a.ReadU32(c.GP + 0x830);
                            c.V0 = c.V0 | 0xF0;
                            return EmitByte();
                        // These three cases only change the state, to 3, 2 or 4, and consume the
                        // escape byte.
                        case 0x800A6CE0:
                            c.A0 = 3;
                            return Advance;
                        case 0x800A6CE8:
                            c.A0 = 2;
                            return Advance;
                        case 0x800A6CF0:
                            c.A0 = 4;
                            return Advance;
                        // Numeric escapes here pass 0x20 as the third argument to func_800A7124;
                        // the 0x30 and 0x6C variants are in the later handlers.
                        case 0x800A6CF8: return PushArg(4, false, 0x20);
                        case 0x800A6D1C: return PushArg(2, false, 0x20);
                        case 0x800A6D40: return PushArg(1, false, 0x20);
                        case 0x800A6D64: return PushArg(4, false, 0x20);
                        case 0x800A6D88: return PushArg(2, true, 0x20);
                        case 0x800A6DAC: return PushArg(1, true, 0x20);
                        // Skips forward until 0x25 followed by 0x3E, with V1 the previous byte and
                        // V0 the current one; Advance then steps past the 0x3E with the state left
                        // as it was.
                        case 0x800A6DD0:
                            c.V0 = a.ReadU8(c.S0);
                            if (c.V0 == 0) {
                                c.V1 = 0;
                                return Advance;
                            }
                            c.V1 = 0;
                            c.A1 = 0x3E;
                            do {
                                Interrupts.Poll(c, m);
                                if (c.V1 == c.S1 && c.V0 == c.A1)
                                    return Advance;
                                c.V1 = a.ReadU8(c.S0);
                                c.S0 = c.S0 + 1;
                                c.V0 = a.ReadU8(c.S0);
                            } while (c.V0 != 0);
                            c.S0 = c.S0 + 1;
                            return Stay;
                        case 0x800A6E14:
                            // Passes the signed 16-bit value at GP+0x73C plus 1, with 1 and 0x20
                            // as the other arguments to func_800A7124; no list entry is consumed.
                            c.A1 = 1;
                            c.A0 = (uint) (short) a.ReadU16(c.GP + 0x73C);
                            c.A2 = 0x20;
                            c.A0 = c.A0 + c.A1;
                            c.RA = (uint) 0x800A6E28;
                            func_800A7124(c, m);
                            c.A0 = 0;
                            return Advance;
                        case 0x800A6E30:
                            // This case and any byte outside 0x23..0x77 fall through to be copied
                            // literally with the state reset to 0.
                            break;
                        default:
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return Dispatched;
                    }
                }
                c.V0 = a.ReadU32(c.GP + 0x830);
                c.V1 = a.ReadU8(c.S0);
                c.A0 = 0;
                a.WriteU8(c.V0, (byte) c.V1);
                return BumpOutput();
            }

            // Expects V0 to hold the cursor just written through; stores cursor + 1 and steps past
            // the source byte.
            int BumpOutput() {
                c.V0 = c.V0 + 1;
                a.WriteU32(c.GP + 0x830, c.V0);
                c.S0 = c.S0 + 1;
                return Stay;
            }

            int HandleControl() {
                // Only 0x6C, 0x63 and 0x72 emit a byte (0xE0, 0xE2 and 0xE1); any other byte is
                // dropped, and every path resets the state to 0.
                c.V1 = a.ReadU8(c.S0);
                c.V0 = 0x6C;
                if (c.V1 == c.V0) {
                    c.V0 = (int) c.V1 < 0x6D ? 1u : 0u;
                    c.A0 = 0;
                    c.V1 = a.ReadU32(c.GP + 0x830);
                    c.V0 = 0xE0;
                    return EmitByte();
                }
                c.V0 = (int) c.V1 < 0x6D ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 0x63;
                } else {
                    c.V0 = 0x63;
                    if (c.V1 == c.V0) {
                        c.A0 = 0;
                        c.V1 = a.ReadU32(c.GP + 0x830);
                        c.V0 = 0xE2;
                        return EmitByte();
                    }
                    c.A0 = 0;
                    c.S0 = c.S0 + 1;
                    return Stay;
                }
                c.V0 = 0x72;
                if (c.V1 == c.V0) {
                    c.A0 = 0;
                    c.V1 = a.ReadU32(c.GP + 0x830);
                    c.V0 = 0xE1;
                    return EmitByte();
                }
                c.A0 = 0;
                c.S0 = c.S0 + 1;
                return Stay;
            }

            // Expects V1 to be the output cursor and V0 the byte to store; the caller has already
            // set the next state in A0.
            int EmitByte() {
                a.WriteU8(c.V1, (byte) c.V0);
                c.V1 = c.V1 + 1;
                a.WriteU32(c.GP + 0x830, c.V1);
                c.S0 = c.S0 + 1;
                return Stay;
            }

            int HandleArg30() {
                c.V0 = a.ReadU8(c.S0);
                // Accepts bytes 0x42 through 0x77 and indexes the table at 0x800C6ED4; any other
                // byte returns Reset, so the loop drops it.
                c.V1 = c.V0 - 0x42;
                c.V0 = c.V1 < 0x36 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint) 0x800C0000;
                    return Reset;
                }
                c.V0 = (uint) 0x800C0000;
                c.V0 = c.V0 + 0x6ED4;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                switch (c.V0) {
                    case 0x800A6EF8: return PushArg(4, false, 0x30);
                    case 0x800A6F1C: return PushArg(2, false, 0x30);
                    case 0x800A6F40: return PushArg(1, false, 0x30);
                    case 0x800A6F64: return PushArg(4, false, 0x30);
                    case 0x800A6F88: return PushArg(2, true, 0x30);
                    case 0x800A6FAC: return PushArg(1, true, 0x30);
                    // Addresses not handled here are checked against the 0x6C variants, the reset
                    // target and finally the dispatcher.
                    default: return SelectArg6C();
                }
            }

            // Same range test as HandleArg30 but with the table at 0x800C6FAC, and only the 0x6C
            // variants are handled locally.
            int HandleArg6C() {
                c.V0 = a.ReadU8(c.S0);
                c.V1 = c.V0 - 0x42;
                c.V0 = c.V1 < 0x36 ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = (uint) 0x800C0000;
                    return Reset;
                }
                c.V0 = (uint) 0x800C0000;
                c.V0 = c.V0 + 0x6FAC;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                return SelectArg6C();
            }

            int SelectArg6C() {
                switch (c.V0) {
                    case 0x800A7004: return PushArg(4, false, 0x6C);
                    case 0x800A7028: return PushArg(2, false, 0x6C);
                    case 0x800A704C: return PushArg(1, false, 0x6C);
                    case 0x800A7070: return PushArg(4, false, 0x6C);
                    case 0x800A7094: return PushArg(2, true, 0x6C);
                    case 0x800A70B8: return PushArg(1, true, 0x6C);
                    case 0x800A70F8: return Reset;
                    default:
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return Dispatched;
                }
            }

            // Consumes two list entries: with the cursor at P, the value's address comes from P+4,
            // A1 from P+8, and the cursor ends at P+8.
            int PushArg(int size, bool isSigned, uint fill) {
                c.V0 = a.ReadU32(c.GP + 0x834);
                c.V1 = c.V0 + 4;
                a.WriteU32(c.GP + 0x834, c.V1);
                c.V0 = a.ReadU32(c.V0 + 4);
                c.A1 = a.ReadU32(c.V1 + 4);
                // Signed reads sign-extend into A0: halfword 0xFFFE gives 0xFFFFFFFE when signed
                // but 0x0000FFFE when unsigned.
                if (size == 2)
                    c.A0 = isSigned ? (uint) (short) a.ReadU16(c.V0) : a.ReadU16(c.V0);
                else if (size == 1)
                    c.A0 = isSigned ? (uint) (sbyte) a.ReadU8(c.V0) : a.ReadU8(c.V0);
                else
                    c.A0 = a.ReadU32(c.V0);
                c.A2 = fill;
                c.S0 = c.S0 + 1;
                c.RA = (uint) 0x800A70E0;
                func_800A7124(c, m);
                c.V0 = a.ReadU32(c.GP + 0x834);
                c.V0 = c.V0 + 4;
                a.WriteU32(c.GP + 0x834, c.V0);
                c.A0 = 0;
                return Stay;
            }
        }
    }
}
