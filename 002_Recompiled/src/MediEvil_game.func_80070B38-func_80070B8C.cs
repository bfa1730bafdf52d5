/*
 * Handlers that update a state block reached through the word at GP+1848, then finish through
 * func_8009B844 and pop a 40-byte stack frame they never push. func_80070B38 passes values derived
 * from the halfword at GP+1852 to MemCardReadFile. func_80070B8C passes similar values to
 * MemCardCreateFile and uses a returned code below 8 to pick a word from a table. That word
 * selects a body matching func_80070BE0, func_80070C40 or func_80070C58, or it is handed to
 * RunScriptOp. RunScript steps an 8-byte-per-instruction script whose cursor lives at S2+160,
 * using S6 as the stride count and S4 and S5 as target blocks, and RunScriptOp runs one
 * instruction, using LoadScriptVector and LoadScriptDelta as shared helpers.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Sets the value-4 bit in the flags word at the start of the state block and records the
    /// scaled value at block+1256. It then calls MemCardReadFile with A0 through A3 and a stack
    /// argument, stores 5 in the halfword at +1254, and takes the shared finish.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80070B38(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // A1 is a fixed base plus 25912 and reaches MemCardReadFile unchanged.
        c.A1 = 2148270080u;
        c.A1 = c.A1 + 25912u;
        c.A3 = 0u;
        // The halfword at GP+1852 feeds two values: value << 4 goes to block+1256, and A0 becomes
        // (value << 20) >> 16 arithmetic, which is the low 12 bits, sign-extended, times 16. For 3
        // both are 48; for 2048 the halfword gets 32768 while A0 becomes -32768.
        c.A0 = ram.ReadU16(c.GP + 1852u);
        // A2 holds the block pointer for the flag and halfword writes, then is replaced by the
        // word at block+4 just before the call.
        c.A2 = ram.ReadU32(c.GP + 1848u);
        c.V1 = (uint)(c.A0 << 4);
        c.V0 = ram.ReadU32(c.A2 + 0u);
        c.A0 = (uint)(c.A0 << 20);
        ram.WriteU16(c.A2 + 1256u, (ushort)c.V1);
        c.V0 = c.V0 | 4u;
        ram.WriteU32((c.A2 + 0u), 0 + (c.V0));
        // 4608 goes to SP+16, the slot the MIPS calling convention uses for a fifth argument.
        c.V0 = 4608u;
        ram.WriteU32((c.SP + 16u), 0 + (c.V0));
        c.A2 = ram.ReadU32(c.A2 + 4u);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.RA = 2147945340u;
        MemCardReadFile(c, m);
        // The block pointer is reloaded from GP+1848 because V1 is caller-saved and the call may
        // change it.
        c.V1 = ram.ReadU32(c.GP + 1848u);
        c.V0 = 5u;
        ram.WriteU16(c.V1 + 1254u, (ushort)c.V0);
        c.RA = 2147945880u;
        func_8009B844(c, m);
        // Epilogue: the frame is popped here but never pushed, so the method must be entered with
        // SP at a 40-byte frame whose slots 32 and 36 hold the saved S0 and RA; the other handlers
        // end the same way.
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Calls func_8006F4D8, then func_8006F8F8 with 0, then func_8006FA68 with A0 = 2, 1, 0 and A1
    /// = 0, then func_8006FB10. It then clears the halfword at block+1252, stores 7 at +1254, sets
    /// bit 1 of the flags word, and calls func_800710F8 with A0 = 1, A1 = 8, A2 = 7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80070BE0(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // S0 is callee-saved under the MIPS convention, so it keeps the loop counter across the
        // calls.
        c.S0 = 2u;
        c.RA = 2147945448u;
        func_8006F4D8(c, m);
        c.A0 = 0u;
        c.RA = 2147945456u;
        func_8006F8F8(c, m);
        c.A0 = c.S0;
        // The body runs for S0 = 2, 1 and 0; after the third call S0 wraps to 0xFFFFFFFF, reads as
        // -1 when signed, and ends the loop.
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 0u;
            c.RA = 2147945468u;
            func_8006FA68(c, m);
            c.S0 = c.S0 - 1u;
            if ((int)c.S0 < 0)
                break;
            c.A0 = c.S0;
        }
        // A0 therefore reaches func_8006FB10 as 0xFFFFFFFF.
        c.A0 = c.S0;
        c.RA = 2147945488u;
        func_8006FB10(c, m);
        c.A0 = 1u;
        c.V0 = ram.ReadU32(c.GP + 1848u);
        c.A1 = 8u;
        c.V1 = ram.ReadU32(c.V0 + 0u);
        c.A2 = 7u;
        ram.WriteU16(c.V0 + 1252u, (ushort)0);
        ram.WriteU16(c.V0 + 1254u, (ushort)c.A2);
        c.V1 = c.V1 | c.A0;
        ram.WriteU32((c.V0 + 0u), 0 + (c.V1));
        c.RA = 2147945528u;
        func_800710F8(c, m);
        c.RA = 2147945880u;
        func_8009B844(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Stores 1 in the word at block+1236 and 2 in the halfword at +1254, then takes the shared
    /// finish with no other call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80070C40(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = ram.ReadU32(c.GP + 1848u);
        c.V1 = 1u;
        ram.WriteU32(c.V0 + 1236u, c.V1);
        c.V1 = 2u;
        ram.WriteU16(c.V0 + 1254u, (ushort)c.V1);
        c.RA = 2147945880u;
        func_8009B844(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Calls func_800710F8 with A0 = 1 and A1 = 397, then func_80070DA8, then the shared finish; A2
    /// and A3 pass through from the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80070C58(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A0 = 1u;
        c.A1 = 397u;
        c.RA = 2147945812u;
        func_800710F8(c, m);
        c.RA = 2147945820u;
        func_80070DA8(c, m);
        c.RA = 2147945880u;
        func_8009B844(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Stores the scaled value at block+1256 as func_80070B38 does, calls MemCardCreateFile with A2
    /// = 1, then branches on the code it returns in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80070B8C(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.A1 = 2148270080u;
        c.A1 = c.A1 + 25912u;
        c.A2 = 1u;
        c.V0 = ram.ReadU16(c.GP + 1852u);
        c.V1 = ram.ReadU32(c.GP + 1848u);
        // A0 is the low 12 bits of the value, sign-extended and times 16, while +1256 gets the
        // plain value << 4.
        c.A0 = (uint)(c.V0 << 20);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.V0 = (uint)(c.V0 << 4);
        ram.WriteU16(c.V1 + 1256u, (ushort)c.V0);
        c.RA = 2147945396u;
        MemCardCreateFile(c, m);
        c.V1 = c.V0;
        // The compare is unsigned, so only codes 0 through 7 select a table entry; a negative code
        // reads as a huge value and goes straight to the shared finish.
        c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = 2148270080u;
        } else {
            // The entry address is base + 26176 + code * 4, so code 3 reads base + 26188; the word
            // found there, not the code, decides the case.
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 26176u;
            c.V1 = (uint)(c.V1 << 2);
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU32(c.V1 + 0u);
            switch (c.V0) {
                // This body repeats func_80070BE0 step for step.
                case 2147945440u:
                    c.S0 = 2u;
                    c.RA = 2147945448u;
                    func_8006F4D8(c, m);
                    c.A0 = 0u;
                    c.RA = 2147945456u;
                    func_8006F8F8(c, m);
                    c.A0 = c.S0;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        c.RA = 2147945468u;
                        func_8006FA68(c, m);
                        c.S0 = c.S0 - 1u;
                        if ((int)c.S0 < 0)
                            break;
                        c.A0 = c.S0;
                    }
                    c.A0 = c.S0;
                    c.RA = 2147945488u;
                    func_8006FB10(c, m);
                    c.A0 = 1u;
                    c.V0 = ram.ReadU32(c.GP + 1848u);
                    c.A1 = 8u;
                    c.V1 = ram.ReadU32(c.V0);
                    c.A2 = 7u;
                    ram.WriteU16(c.V0 + 1252u, (ushort)0);
                    ram.WriteU16(c.V0 + 1254u, (ushort)c.A2);
                    c.V1 = c.V1 | c.A0;
                    ram.WriteU32(c.V0, c.V1);
                    c.RA = 2147945528u;
                    func_800710F8(c, m);
                    break;
                // This body repeats the stores of func_80070C40.
                case 2147945536u:
                    c.V0 = ram.ReadU32(c.GP + 1848u);
                    c.V1 = 1u;
                    ram.WriteU32(c.V0 + 1236u, c.V1);
                    c.V1 = 2u;
                    ram.WriteU16(c.V0 + 1254u, (ushort)c.V1);
                    break;
                // This body repeats the calls of func_80070C58.
                case 2147945560u:
                    c.A0 = 1u;
                    c.A1 = 397u;
                    c.RA = 2147945812u;
                    func_800710F8(c, m);
                    c.RA = 2147945820u;
                    func_80070DA8(c, m);
                    break;
                // This entry does nothing before the shared finish.
                case 2147945872u:
                    break;
                // Any other entry is run as a script opcode target, and a true result starts the
                // script loop. This path returns without func_8009B844 and without popping the
                // frame, unlike the cases above.
                default:
                    if (RunScriptOp(c, m, ram, c.V0))
                        RunScript(c, m, ram);
                    return;
            }
        }
        // Shared finish, reached by every case but the default and by out-of-range codes.
        c.RA = 2147945880u;
        func_8009B844(c, m);
        c.RA = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Each pass first advances the cursor word at S2+160 by S6 * 8, so with S6 = 1 a cursor C
    /// moves to C + 8. When S6 is zero the cursor stays put and the loop ends, which is how opcodes
    /// that clear S6 stop the run.
    /// </summary>
    private static void RunScript(CpuContext c, IMemory m, PSMemory ram) {
        while (true) {
            c.V0 = ram.ReadU32(c.S2 + 160u);
            c.V1 = c.S6 << 3;
            c.V0 = c.V0 + c.V1;
            ram.WriteU32(c.S2 + 160u, c.V0);
            if (c.S6 == 0u)
                break;
            Interrupts.Poll(c, m);
            // The opcode is the halfword at the start of the instruction; values 27 and above are
            // skipped by going round again, which advances the cursor once more.
            c.V0 = ram.ReadU32(c.S2 + 160u);
            c.V1 = ram.ReadU16(c.V0);
            c.V0 = (uint)(c.V1 < 27u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 2148270080u;
                continue;
            }
            // Opcode targets come from a word table at base + 26208, four bytes per opcode, so
            // opcode 5 reads base + 26228.
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 26208u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU32(c.V1);
            // A false result means the opcode already passed control on, so the loop returns
            // without running the code below.
            if (!RunScriptOp(c, m, ram, c.V0))
                return;
        }
        // Once the script stops, S2 is cleared and reused as an index, S3 and S0 point at fixed
        // addresses 8 bytes apart, and five stack words are zeroed, leaving SP+52 as it was.
        c.S2 = 0u;
        c.V0 = 2148466688u;
        c.S3 = c.V0 + 4232u;
        c.S0 = c.S3 + 8u;
        ram.WriteU32(c.SP + 44u, 0u);
        ram.WriteU32(c.SP + 48u, 0u);
        ram.WriteU32(c.SP + 56u, 0u);
        ram.WriteU32(c.SP + 60u, 0u);
        ram.WriteU32(c.SP + 64u, 0u);
        c.V0 = ram.ReadU16(c.S0 + 24u);
        // A zero halfword at S0+24 hands off to func_80071FB8. Otherwise V1 gets the word at SP+40
        // + S2 * 16, which is SP+40 since S2 is 0, V0 gets the word at S0+8, and the dispatcher
        // moves to a fixed target.
        if (c.V0 == 0u) {
            c.V0 = c.S2 << 4;
            func_80071FB8(c, m);
            return;
        }
        c.V0 = c.S2 << 4;
        c.A1 = c.SP + 40u;
        c.A1 = c.A1 + c.V0;
        c.V0 = ram.ReadU32(c.S0 + 8u);
        c.V1 = ram.ReadU32(c.A1);
        Dispatcher.Call(c, m, 2147949992u);
    }

    /// <summary>
    /// Reads the signed halfword operands at instruction offsets 2, 4 and 6, moves each into the
    /// upper 16 bits, and stores them as words at target, +4 and +8; an operand of 1 becomes 65536
    /// and -3 becomes 0xFFFD0000.
    /// </summary>
    private static void LoadScriptVector(CpuContext c, PSMemory ram, uint target) {
        c.V0 = ram.ReadU32(c.S2 + 160u);
        c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(target, c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 4u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(target + 4u, c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 6u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(target + 8u, c.V0);
    }

    /// <summary>
    /// Decodes operands as LoadScriptVector does, but writes them to target+16, +20 and +24 and
    /// stores mode (1, 2 or 3 from the callers) as a halfword at target+32, which opcode 2147949724
    /// later tests.
    /// </summary>
    private static void LoadScriptDelta(CpuContext c, PSMemory ram, uint target, uint mode) {
        c.V0 = ram.ReadU32(c.S2 + 160u);
        c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(target + 16u, c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 4u);
        c.V1 = ram.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        ram.WriteU32(target + 20u, c.V0);
        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 6u);
        c.V0 = mode;
        ram.WriteU16(target + 32u, (ushort)c.V0);
        c.V1 = c.V1 << 16;
        ram.WriteU32(target + 24u, c.V1);
    }

    /// <summary>
    /// Returns true when the script loop should carry on and false when the instruction has already
    /// handed control to other code. Operands are read through the cursor word at S2+160 and
    /// written into S2, S4 or S5.
    /// </summary>
    private static bool RunScriptOp(CpuContext c, IMemory m, PSMemory ram, uint op) {
        switch (op) {
            // Operands go to the vector at S5; the next case does the same for S4.
            case 2147948608u:
                LoadScriptVector(c, ram, c.S5);
                return true;
            case 2147948668u:
                LoadScriptVector(c, ram, c.S4);
                return true;
            // The first operand v picks a 44-byte record through ((v * 3) * 4 - v) * 4 = 44v; for
            // v = 2 the operands at +4 and +6 land at S2+294 and S2+296.
            case 2147948728u:
                c.A0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 2u);
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V1 = ram.ReadU16(c.A0 + 4u);
                c.V0 = (uint)(c.V0 + c.S2);
                ram.WriteU16(c.V0 + 206u, (ushort)c.V1);
                c.A0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 2u);
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 - c.V1);
                c.V0 = (uint)(c.V0 << 2);
                c.V1 = ram.ReadU16(c.A0 + 6u);
                c.V0 = (uint)(c.V0 + c.S2);
                ram.WriteU16(c.V0 + 208u, (ushort)c.V1);
                return true;
            // Stores the first two operands, sign-extended, as words at S2+260 and S2+264.
            case 2147948828u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                ram.WriteU32(c.S2 + 260u, c.V1);
                c.V0 = (uint)(short)ram.ReadU16(c.V0 + 4u);
                ram.WriteU32(c.S2 + 264u, c.V0);
                return true;
            // ANDs each of the three words at S4 with its operand << 16, which always clears the
            // low half; an operand of -1 keeps the upper half, 0 clears the whole word.
            case 2147948860u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.A0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                c.V0 = ram.ReadU32(c.S4 + 0u);
                c.V1 = (uint)(c.V1 << 16);
                c.V0 = (uint)(c.V0 & c.V1);
                ram.WriteU32((c.S4 + 0u), 0 + (c.V0));
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 4u);
                c.V0 = ram.ReadU32(c.S4 + 4u);
                c.A0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(c.V1 << 16);
                c.V0 = (uint)(c.V0 & c.V1);
                ram.WriteU32((c.S4 + 4u), 0 + (c.V0));
                c.V0 = (uint)(short)ram.ReadU16(c.A0 + 6u);
                c.V1 = ram.ReadU32(c.S4 + 8u);
                c.V0 = (uint)(c.V0 << 16);
                c.V1 = (uint)(c.V1 & c.V0);
                ram.WriteU32((c.S4 + 8u), 0 + (c.V1));
                return true;
            // Loops over the number of entries in the halfword at (word S2+4)+4, using the list
            // whose address is the word pointed to by (word S2+4)+12. For each 8-byte entry it
            // passes the sum of the squares of the signed halfwords at +0 and +4 to func_8009B1AC.
            // It shifts the V0 result right by the first operand, masks it to 0..63, and stores it
            // in 16-byte steps from the word at S2+20; halfwords 3 and 4 give A0 = 25, and a
            // result of 40 with shift 2 stores 10.
            case 2147948936u:
                c.V0 = ram.ReadU32(c.S2 + 4u);
                c.S3 = ram.ReadU32(c.S2 + 20u);
                c.V1 = ram.ReadU32(c.V0 + 12u);
                c.V0 = ram.ReadU16(c.V0 + 4u);
                c.V1 = ram.ReadU32(c.V1 + 0u);
                if (c.V0 == 0u) {
                    c.S0 = 0u;
                } else {
                    c.S0 = 0u;
                    c.S1 = c.V1;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(short)ram.ReadU16(c.S1 + 0u);
                        // Only LO, the low 32 bits of each product, is used later; HI is set to
                        // mirror the multiply.
                        long squareX = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)squareX;
                        c.HI = (uint)(squareX >> 32);
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)ram.ReadU16(c.S1 + 4u);
                        long squareZ = (long)(int)c.V0 * (int)c.V0;
                        c.LO = (uint)squareZ;
                        c.HI = (uint)(squareZ >> 32);
                        c.A3 = c.LO;
                        c.A0 = (uint)(c.V1 + c.A3);
                        c.RA = 2147949008u;
                        func_8009B1AC(c, m);
                        c.V1 = ram.ReadU32(c.S2 + 160u);
                        c.V1 = (uint)(short)ram.ReadU16(c.V1 + 2u);
                        c.S1 = c.S1 + 8u;
                        c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                        c.V0 = c.V0 & 63u;
                        ram.WriteU16(c.S3 + 0u, (ushort)c.V0);
                        c.V0 = ram.ReadU32(c.S2 + 4u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = ram.ReadU16(c.V0 + 4u);
                        // The count is reread each pass and compared signed; a count of 0 skips
                        // the loop and writes nothing.
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u)
                            break;
                        c.S3 = c.S3 + 16u;
                    }
                    c.S3 = c.S3 + 16u;
                }
                // The second operand is kept at S2+276 whether or not any entries were processed.
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V0 = ram.ReadU16(c.V0 + 4u);
                ram.WriteU16(c.S2 + 276u, (ushort)c.V0);
                return true;
            // Copies the bytes at instruction offsets 2, 4 and 6 into S2+268..270; the next case
            // does the same into S2+272..274.
            case 2147949084u:
                c.V1 = ram.ReadU32(c.S2 + 160u);
                c.V0 = ram.ReadU8(c.V1 + 2u);
                ram.WriteU8(c.S2 + 268u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.V1 + 4u);
                ram.WriteU8(c.S2 + 269u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.V1 + 6u);
                ram.WriteU8(c.S2 + 270u, (byte)c.V0);
                return true;
            case 2147949128u:
                c.V1 = ram.ReadU32(c.S2 + 160u);
                c.V0 = ram.ReadU8(c.V1 + 2u);
                ram.WriteU8(c.S2 + 272u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.V1 + 4u);
                ram.WriteU8(c.S2 + 273u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.V1 + 6u);
                ram.WriteU8(c.S2 + 274u, (byte)c.V0);
                return true;
            // Shifts each byte at S2+268..270 right by its own operand, masked to 0..31, so 200
            // shifted by 3 becomes 25.
            case 2147949172u:
                c.A0 = ram.ReadU32(c.S2 + 160u);
                c.V0 = ram.ReadU8(c.S2 + 268u);
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 2u);
                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                ram.WriteU8(c.S2 + 268u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.S2 + 269u);
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 4u);
                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                ram.WriteU8(c.S2 + 269u, (byte)c.V0);
                c.V0 = ram.ReadU8(c.S2 + 270u);
                c.V1 = (uint)(short)ram.ReadU16(c.A0 + 6u);
                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                ram.WriteU8(c.S2 + 270u, (byte)c.V0);
                return true;
            // Stores 255 at S2+278 for a nonzero operand and 0 otherwise.
            case 2147949240u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                if (c.V0 == 0u) {
                    c.V1 = 0u;
                } else {
                    c.V1 = 0u;
                    c.V1 = 255u;
                }
                ram.WriteU8(c.S2 + 278u, (byte)c.V1);
                return true;
            // Loads the counter at S2+170 that the wait opcode with operand 2 counts down.
            case 2147949276u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V0 = ram.ReadU16(c.V0 + 2u);
                ram.WriteU16(c.S2 + 170u, (ushort)c.V0);
                return true;
            // Loop start: saves the address of the next instruction at S2+164 and the repeat count
            // at S2+168.
            case 2147949296u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = c.V0 + 8u;
                ram.WriteU32(c.S2 + 164u, c.V1);
                c.V0 = ram.ReadU16(c.V0 + 2u);
                ram.WriteU16(c.S2 + 168u, (ushort)c.V0);
                return true;
            // With operand 0 the count is decremented, and once it is 0 or below as a signed
            // 16-bit value S6 is cleared so RunScript stops. Otherwise, and always for a nonzero
            // operand, the cursor becomes the saved address minus 8, so an advance of 8 lands
            // after loop start; a count of 3 jumps back twice.
            case 2147949324u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V0 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                if (c.V0 == 0u) {
                    c.V0 = ram.ReadU16(c.S2 + 168u);
                    c.V0 = (uint)(c.V0 - 1u);
                    ram.WriteU16(c.S2 + 168u, (ushort)c.V0);
                    c.V0 = (uint)(c.V0 << 16);
                    if ((int)c.V0 <= 0) {
                        c.S6 = 0u;
                        return true;
                    }
                }
                c.V0 = ram.ReadU32(c.S2 + 164u);
                c.V0 = (uint)(c.V0 - 8u);
                ram.WriteU32(c.S2 + 160u, c.V0);
                return true;
            // These six cases load a delta into S5 or S4 with modes 1, 2 and 3.
            case 2147949388u:
                LoadScriptDelta(c, ram, c.S5, 1u);
                return true;
            case 2147949440u:
                LoadScriptDelta(c, ram, c.S5, 2u);
                return true;
            case 2147949492u:
                LoadScriptDelta(c, ram, c.S5, 3u);
                return true;
            case 2147949556u:
                LoadScriptDelta(c, ram, c.S4, 1u);
                return true;
            case 2147949608u:
                LoadScriptDelta(c, ram, c.S4, 2u);
                return true;
            case 2147949660u:
                LoadScriptDelta(c, ram, c.S4, 3u);
                return true;
            // Operand 1 checks the mode halfword at S5+32, 0 checks the one at S4+32, and 2
            // decrements the counter at S2+170 and checks its new low 16 bits. Any other value
            // does nothing, and a nonzero checked value clears S6 so RunScript stops with the
            // cursor on this instruction.
            case 2147949724u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    c.V0 = ram.ReadU16(c.S5 + 32u);
                } else {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V0 = 2u;
                        if (c.V1 != c.V0)
                            return true;
                        c.V0 = ram.ReadU16(c.S2 + 170u);
                        c.V0 = (uint)(c.V0 - 1u);
                        ram.WriteU16(c.S2 + 170u, (ushort)c.V0);
                        c.V0 = (uint)(c.V0 << 16);
                    } else {
                        c.V0 = 2u;
                        if (c.V1 != 0u)
                            return true;
                        c.V0 = ram.ReadU16(c.S4 + 32u);
                    }
                }
                if (c.V0 != 0u)
                    c.S6 = 0u;
                return true;
            // The cursor becomes the word at S2+156 minus 8, so the next advance of 8 lands on the
            // first instruction.
            case 2147949848u:
                c.V0 = ram.ReadU32(c.S2 + 156u);
                c.V0 = (uint)(c.V0 - 8u);
                ram.WriteU32(c.S2 + 160u, c.V0);
                return true;
            // The cursor becomes start + n * 8 - 8, so with S6 = 1 an operand of 3 resumes at
            // start + 24.
            case 2147949860u:
                c.V0 = ram.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2u);
                c.V0 = ram.ReadU32(c.S2 + 156u);
                c.V1 = (uint)(c.V1 << 3);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 - 8u);
                ram.WriteU32(c.S2 + 160u, c.V0);
                return true;
            // Clears the word at S2+152, calls func_80072CCC, and reports that control has moved
            // on.
            case 2147949896u:
                ram.WriteU32(c.S2 + 152u, 0u);
                func_80072CCC(c, m);
                return false;
            case 2147949904u:
                return true;
            // Other targets go through the dispatcher using c.V0, which equals op for both callers
            // since each passes c.V0.
            default:
                Dispatcher.Call(c, m, c.V0);
                return false;
        }
    }
}
