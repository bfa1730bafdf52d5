/*
 * Runs a small per-object bytecode script, supplies its instruction handlers, transforms a 32-bit
 * vector by a matrix on the geometry coprocessor, and allocates and links a new object.
 * func_800A6254 drives the script: it counts down a tick delay, then fetches the word at the
 * program counter, maps it through a handler table and calls that handler with the object in A0.
 * Handlers read any operands from the words that follow the opcode, update object fields and the
 * program counter, and return 1 in V0 to keep executing or 0 to end the tick. The script state
 * lives in the object: flags at +0xC, script base at +0x18, a signed halfword program counter
 * counted in 4-byte words at +0x1C, the countdown at +0x1E and its reload value at +0x20.
 * Arguments and results pass through emulated CPU registers, and stack frames live in emulated
 * memory, so each save must stay paired with its restore.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Runs one tick of the script of the object in A0, executing instructions until a handler
    /// returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6254(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Saves S0, RA and S1 in a 0x20-byte frame; the restores at the end must use the same
        // offsets.
        c.SP -= 0x20;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 0x18, c.RA);
        mem.WriteU32(c.SP + 0x14, c.S1);
        c.V0 = mem.ReadU16(c.S0 + 0xC);

        c.V0 = c.V0 & 0x10;
        // Flag bit 0x10 suspends the script entirely: the countdown is left untouched.
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU16(c.S0 + 0x1E);

            // Only the low 16 bits of the decremented countdown are tested. A countdown of 1
            // becomes 0 and the script runs this tick; 0 wraps to 0xFFFF and waits another 65535
            // calls.
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.S0 + 0x1E, (ushort)c.V0);
            c.V0 = c.V0 << 16;

            if (c.V0 == 0)
            {
                c.V0 = 0x800E0000u;
                c.S1 = c.V0 + 0x51E0;

                do
                {
                    Interrupts.Poll(c, m);
                    // The opcode is the word at base + pc*4, and the handler address is the word
                    // at 0x800E51E0 + opcode*4. For example, pc 3 reads the opcode at base+12.
                    c.V0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 0x1C));
                    c.V1 = mem.ReadU32(c.S0 + 0x18);

                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = mem.ReadU32(c.V0);

                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = mem.ReadU32(c.V0);

                    c.A0 = c.S0;
                    c.RA = 0x800A62CCu;
                    Dispatcher.Call(c, m, c.V0);

                    // The reload is read after the handler returns, so a handler that changes
                    // +0x20 sets the delay that begins when this same tick ends.
                    c.V1 = mem.ReadU16(c.S0 + 0x20);

                    // A nonzero result runs the next instruction in this call, with no cap on how
                    // many run. Both exits copy the reload into the countdown, so a reload of 3
                    // makes the script run on every third call, while a reload of 0 wraps to
                    // 0xFFFF on the next call.
                    if (c.V0 == 0)
                        break;

                    mem.WriteU16(c.S0 + 0x1E, (ushort)c.V1);
                } while (true);

                mem.WriteU16(c.S0 + 0x1E, (ushort)c.V1);
            }
            else
            {
                c.V0 = 0x800E0000u;
            }
        }

        c.RA = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }

    /// <summary>
    /// Yield instruction: advances one word and returns 0, ending the tick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A62EC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);

        c.V0 = c.V0 + 1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 0;
    }

    /// <summary>
    /// Takes the operand word as an index into the pointer table whose base is stored at GP+0x7C0,
    /// stores the selected pointer at +8, skips opcode and operand, and ends the tick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6304(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V1 = mem.ReadU32(c.V1 + 4);
        c.V0 = mem.ReadU32(c.GP + 0x7C0);

        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU32(c.V1);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 0;
        mem.WriteU32(c.A0 + 8, c.V1);
    }

    /// <summary>
    /// Clears the pointer at +8, advances one word and ends the tick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6340(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        mem.WriteU32(c.A0 + 8, 0);
        c.V0 = c.V0 + 1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 0;
    }

    /// <summary>
    /// Sets the delay reload at +0x20 from the halfword at the start of the operand and continues,
    /// so the new delay applies once a later handler ends the tick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6358(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 4);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0x20, (ushort)c.V1);
    }

    /// <summary>
    /// Copies the whole operand word to +0x14 and continues.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6384(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU32(c.V1 + 4);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU32(c.A0 + 0x14, c.V1);
    }

    /// <summary>
    /// Copies the operand's bytes 4, 5 and 6 into +0x12, +0x11 and +0x10, reversing their order.
    /// Operand bytes 10 20 30 give +0x10=30, +0x11=20, +0x12=10; byte 7 is ignored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A63B0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU8(c.V1 + 6);
        mem.WriteU8(c.A0 + 0x10, (byte)c.V0);

        c.V0 = mem.ReadU8(c.V1 + 5);
        mem.WriteU8(c.A0 + 0x11, (byte)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU8(c.V1 + 4);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU8(c.A0 + 0x12, (byte)c.V1);
    }

    /// <summary>
    /// Stores the operand halfword at +0xE and continues.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A63F4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 4);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0xE, (ushort)c.V1);
    }

    /// <summary>
    /// Takes two operands, from the words at pc+1 and pc+2, stores them at +0x84 and +0x86, and
    /// skips three words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6420(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.V1 + 4);
        mem.WriteU16(c.A0 + 0x84, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 8);

        c.V0 = c.V0 + 3;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0x86, (ushort)c.V1);
    }

    /// <summary>
    /// ORs the operand into the flags. Setting bit 0x10 this way suspends the script from the next
    /// driver call onward, because the driver tests that bit only on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6458(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);
        c.A1 = mem.ReadU16(c.A0 + 0xC);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 4);

        c.V0 = c.V0 + 2;
        c.A1 = c.A1 | c.V1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0xC, (ushort)c.A1);
    }

    /// <summary>
    /// Clears the operand's bits in the flags. For example, flags 0x0213 with operand 0x0011 become
    /// 0x0202.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A648C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 4);

        c.V0 = c.V0 + 2;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.A0 + 0xC);
        c.V1 = ~(0u | c.V1);

        c.V0 = c.V0 & c.V1;
        mem.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        c.V0 = 1;
    }

    /// <summary>
    /// Sets flag bit 0x200; the instruction has no operand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A64C4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 0xC);
        c.V1 = mem.ReadU16(c.A0 + 0x1C);

        c.V0 = c.V0 | 0x200;
        c.V1 = c.V1 + 1;
        mem.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V1);
    }

    /// <summary>
    /// Clears only flag bit 0x200, since the mask 0xFDFF keeps every other bit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A64E4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.A0 + 0xC);
        c.V1 = mem.ReadU16(c.A0 + 0x1C);

        c.V0 = c.V0 & 0xFDFF;
        c.V1 = c.V1 + 1;
        mem.WriteU16(c.A0 + 0xC, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V1);
    }

    /// <summary>
    /// Opens a counted loop and pairs with func_800A6538. It stores the operand minus 1 as the
    /// remaining count at +0x24 and the pc of the instruction after this one at +0x22, which is
    /// where the loop jumps back to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6504(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x1C));
        c.V1 = mem.ReadU32(c.A0 + 0x18);

        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.A0 + 0x1C);
        c.V1 = mem.ReadU16(c.V1 + 4);

        c.V0 = c.V0 + 2;
        c.V1 = c.V1 - 1;
        mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        // This is the program counter after it has been advanced, so the loop body starts at the
        // next instruction.
        mem.WriteU16(c.A0 + 0x22, (ushort)c.V0);
        c.V0 = 1;
        mem.WriteU16(c.A0 + 0x24, (ushort)c.V1);
    }

    /// <summary>
    /// Closes the loop opened by func_800A6504.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6538(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = unchecked((uint)(short)mem.ReadU16(c.A0 + 0x24));
        c.V0 = mem.ReadU16(c.A0 + 0x24);

        // A count that is negative when read as signed repeats the body forever without changing
        // it. Operand 0 stores 0xFFFF (-1) and loops endlessly; operand 1 stores 0 and runs the
        // body once; operand 3 stores 2, jumps back at counts 2 and 1, and falls through at 0, so
        // the body runs three times.
        if ((int)c.V1 < 0)
        {
            c.V0 = mem.ReadU16(c.A0 + 0x22);

            mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        }
        else if (c.V1 != 0)
        {
            c.V1 = mem.ReadU16(c.A0 + 0x22);

            c.V0 = c.V0 - 1;
            mem.WriteU16(c.A0 + 0x24, (ushort)c.V0);
            mem.WriteU16(c.A0 + 0x1C, (ushort)c.V1);
        }
        else
        {
            c.V0 = mem.ReadU16(c.A0 + 0x1C);

            c.V0 = c.V0 + 1;
            mem.WriteU16(c.A0 + 0x1C, (ushort)c.V0);
        }

        c.V0 = 1;
    }

    /// <summary>
    /// Restarts the script at its first instruction and keeps executing in the same tick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6588(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 0x1C, 0);
        c.V0 = 1;
    }

    /// <summary>
    /// Parks the script: the reload becomes 0x7FFF and pc is not advanced, so this same instruction
    /// runs again 0x7FFF driver calls later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6594(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x7FFF;
        mem.WriteU16(c.A0 + 0x20, (ushort)c.V0);
        c.V0 = 0;
    }

    /// <summary>
    /// Returns 0 without advancing pc, so while the object stays active this instruction runs again
    /// every time the countdown expires. When flag 0x20 is set it calls func_800A519C with the
    /// object still in A0; otherwise it sets bit 0x100 in the halfword at +0xA of the object
    /// pointed to by +0x28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A65A4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // A frame is needed only to keep RA across the nested call.
        c.SP -= 0x18;
        mem.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = mem.ReadU16(c.A0 + 0xC);

        c.V0 = c.V0 & 0x20;
        if (c.V0 != 0)
        {
            c.RA = 0x800A65C8u;
            func_800A519C(c, m);
        }
        else
        {
            c.V1 = mem.ReadU32(c.A0 + 0x28);
            c.V0 = mem.ReadU16(c.V1 + 0xA);

            c.V0 = c.V0 | 0x100;
            mem.WriteU16(c.V1 + 0xA, (ushort)c.V0);
        }

        c.RA = mem.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP += 0x18;
    }

    /// <summary>
    /// Multiplies the matrix at A0 by the 32-bit vector at A1, writes three 32-bit results to A2
    /// and returns A2 in V0. The five words loaded into control registers 0–4 hold the 3×3 matrix
    /// of 16-bit entries. Each vector component is split into a high part and a low 15-bit part so
    /// that both fit the 16-bit input registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A65F8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.T0 = mem.ReadU32(c.A0 + 0x00);
        c.T1 = mem.ReadU32(c.A0 + 0x04);
        c.T2 = mem.ReadU32(c.A0 + 0x08);
        c.T3 = mem.ReadU32(c.A0 + 0x0C);
        c.T4 = mem.ReadU32(c.A0 + 0x10);

        Gte.WriteControl(0, c.T0, 0x800A660Cu);
        Gte.WriteControl(1, c.T1, 0x800A6610u);
        Gte.WriteControl(2, c.T2, 0x800A6614u);
        Gte.WriteControl(3, c.T3, 0x800A6618u);
        Gte.WriteControl(4, c.T4, 0x800A661Cu);

        c.T0 = mem.ReadU32(c.A1 + 0x0);
        c.T1 = mem.ReadU32(c.A1 + 0x4);
        c.T2 = mem.ReadU32(c.A1 + 0x8);

        // The split is done on the magnitude and then negated, so both parts carry the sign. For
        // -40000, the magnitude 40000 = 1*32768 + 7232 gives high -1 and low -7232.
        if ((int)c.T0 < 0)
        {
            c.T0 = 0 - c.T0;
            c.T3 = unchecked((uint)((int)c.T0 >> 15));
            c.T3 = 0 - c.T3;
            c.T0 = c.T0 & 0x7FFF;
            c.T0 = 0 - c.T0;
        }
        else
        {
            c.T3 = unchecked((uint)((int)c.T0 >> 15));
            c.T0 = c.T0 & 0x7FFF;
        }

        if ((int)c.T1 < 0)
        {
            c.T1 = 0 - c.T1;
            c.T4 = unchecked((uint)((int)c.T1 >> 15));
            c.T4 = 0 - c.T4;
            c.T1 = c.T1 & 0x7FFF;
            c.T1 = 0 - c.T1;
        }
        else
        {
            c.T4 = unchecked((uint)((int)c.T1 >> 15));
            c.T1 = c.T1 & 0x7FFF;
        }

        if ((int)c.T2 < 0)
        {
            c.T2 = 0 - c.T2;
            c.T5 = unchecked((uint)((int)c.T2 >> 15));
            c.T5 = 0 - c.T5;
            c.T2 = c.T2 & 0x7FFF;
            c.T2 = 0 - c.T2;
        }
        else
        {
            c.T5 = unchecked((uint)((int)c.T2 >> 15));
            c.T2 = c.T2 & 0x7FFF;
        }

        // The first pass multiplies by the high parts. Its results in registers 25–27 are read
        // before the second pass overwrites them.
        Gte.Write(9, c.T3);
        Gte.Write(10, c.T4);
        Gte.Write(11, c.T5);
        Gte.MvmvaOp(0, false, 0, 3, 3);
        c.T3 = Gte.Read(25);
        c.T4 = Gte.Read(26);
        c.T5 = Gte.Read(27);

        Gte.Write(9, c.T0);
        Gte.Write(10, c.T1);
        Gte.Write(11, c.T2);
        // The second pass multiplies by the low parts; its first argument is 12, where the first
        // pass used 0.
        Gte.MvmvaOp(12, false, 0, 3, 3);

        // Each high result is multiplied by 8 while keeping its sign. Because a component equals
        // high*32768 + low, and 32768/8 = 4096, this puts the high product on the scale of a low
        // product shifted right 12 bits.
        if ((int)c.T3 < 0)
        {
            c.T3 = 0 - c.T3;
            c.T3 = c.T3 << 3;
            c.T3 = 0 - c.T3;
        }
        else
        {
            c.T3 = c.T3 << 3;
        }

        if ((int)c.T4 < 0)
        {
            c.T4 = 0 - c.T4;
            c.T4 = c.T4 << 3;
            c.T4 = 0 - c.T4;
        }
        else
        {
            c.T4 = c.T4 << 3;
        }

        if ((int)c.T5 < 0)
        {
            c.T5 = 0 - c.T5;
            c.T5 = c.T5 << 3;
            c.T5 = 0 - c.T5;
        }
        else
        {
            c.T5 = c.T5 << 3;
        }

        c.T0 = Gte.Read(25);
        c.T1 = Gte.Read(26);
        c.T2 = Gte.Read(27);

        // Adds the scaled high products to the low-pass results and stores the sum.
        c.T0 = c.T0 + c.T3;
        c.T1 = c.T1 + c.T4;
        c.T2 = c.T2 + c.T5;
        mem.WriteU32(c.A2 + 0x0, c.T0);
        mem.WriteU32(c.A2 + 0x4, c.T1);
        mem.WriteU32(c.A2 + 0x8, c.T2);
        c.V0 = c.A2;
    }

    /// <summary>
    /// Allocates and initializes an object with n entries and links it in. A0's low halfword goes
    /// to +0x14; A1 is a descriptor, replaced by the word at GP+0x838 when it is zero; A2 is an
    /// owner whose +0x100 points to a list-head slot; A3 is n. Four stack arguments go to +0x18
    /// through +0x1E. Returns the object in V0 and A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A6758(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 0x38;
        mem.WriteU32(c.SP + 0x24, c.S5);
        // After the 0x38 frame is taken, SP+0x48 through SP+0x54 are the caller's fifth to eighth
        // argument slots.
        c.S5 = mem.ReadU32(c.SP + 0x48);
        mem.WriteU32(c.SP + 0x28, c.S6);
        c.S6 = mem.ReadU32(c.SP + 0x4C);
        mem.WriteU32(c.SP + 0x2C, c.S7);
        c.S7 = mem.ReadU32(c.SP + 0x50);
        mem.WriteU32(c.SP + 0x30, c.FP);
        c.FP = mem.ReadU32(c.SP + 0x54);
        mem.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        mem.WriteU32(c.SP + 0x18, c.S2);
        c.S2 = c.A2;
        mem.WriteU32(c.SP + 0x20, c.S4);
        c.S4 = c.A3;
        mem.WriteU32(c.SP + 0x34, c.RA);
        mem.WriteU32(c.SP + 0x1C, c.S3);
        mem.WriteU32(c.SP + 0x10, c.S0);

        if (c.S1 != 0)
        {
            // A0 is parked in the caller's first argument slot and read back as a halfword for
            // +0x14.
            mem.WriteU32(c.SP + 0x38, c.A0);
        }
        else
        {
            mem.WriteU32(c.SP + 0x38, c.A0);
            c.S1 = mem.ReadU32(c.GP + 0x838);
        }

        // n is the sign-extended low 16 bits of A3, and the size requested is 0x7C + n*40. For
        // example, n = 2 asks for 204 bytes with A1 = 0.
        c.V0 = c.S4 << 16;
        c.S3 = unchecked((uint)((int)c.V0 >> 16));
        c.S0 = c.S3 << 2;
        c.S0 = c.S0 + c.S3;
        c.A0 = c.S0 << 3;
        c.A0 = c.A0 + 0x7C;
        c.A1 = 0;
        c.RA = 0x800A67CCu;
        func_800A403C(c, m);

        // The result is used without a zero check.
        c.A1 = c.V0;
        c.V0 = c.A1 + 0x7C;
        c.S0 = c.S0 << 2;
        c.S0 = c.S0 + 0x7C;
        c.S0 = c.A1 + c.S0;
        // +0x28 points to the first array at +0x7C, and +0x2C points to the second, n*20 bytes
        // later; each array holds n entries of 20 bytes.
        mem.WriteU32(c.A1 + 0x28, c.V0);
        mem.WriteU32(c.A1 + 0x2C, c.S0);
        c.V0 = mem.ReadU32(c.S2 + 0x100);
        c.V0 = mem.ReadU32(c.V0);

        // Inserts at the list front. The new object's +0 is the old head, the old head's +4 (when
        // there is one) points back to the new object, the head slot receives the object, and the
        // object's +4 holds the head slot's address.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.A1 + 0x00, c.V0);
        }
        else
        {
            mem.WriteU32(c.A1 + 0x00, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 0x100);
            c.V0 = mem.ReadU32(c.V0);
            mem.WriteU32(c.V0 + 0x4, c.A1);
        }

        c.V0 = mem.ReadU32(c.S2 + 0x100);
        mem.WriteU32(c.V0 + 0x0, c.A1);
        c.V0 = mem.ReadU32(c.S2 + 0x100);
        mem.WriteU32(c.A1 + 0x4, c.V0);
        // Selects the descriptor's entry in the table at GP+0x7C0 using the descriptor's first
        // word as the index; that entry supplies +0x70 and +0x72.
        c.V0 = mem.ReadU32(c.S1 + 0x0);
        c.V1 = mem.ReadU32(c.GP + 0x7C0);

        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A0 = mem.ReadU32(c.V0);
        c.V0 = 1;
        mem.WriteU32(c.A1 + 0x8, c.S1);
        mem.WriteU32(c.A1 + 0xC, c.S2);
        mem.WriteU32(c.A1 + 0x10, c.V0);
        c.T1 = mem.ReadU16(c.SP + 0x38);
        c.V0 = 2;
        mem.WriteU16(c.A1 + 0x16, (ushort)c.V0);
        mem.WriteU16(c.A1 + 0x18, (ushort)c.S5);
        mem.WriteU16(c.A1 + 0x1A, (ushort)c.S6);
        mem.WriteU16(c.A1 + 0x1C, (ushort)c.S7);
        mem.WriteU16(c.A1 + 0x1E, (ushort)c.FP);
        mem.WriteU16(c.A1 + 0x20, 0);
        mem.WriteU16(c.A1 + 0x22, 0);
        mem.WriteU16(c.A1 + 0x24, (ushort)c.S4);
        mem.WriteU16(c.A1 + 0x26, 0);
        mem.WriteU16(c.A1 + 0x14, (ushort)c.T1);
        c.V1 = mem.ReadU16(c.A0 + 0xA);
        c.V0 = mem.ReadU8(c.S1 + 0x9);
        // The mask 0x19F clears bits 5 and 6, which the descriptor byte at +9 fills once shifted
        // left 5. Byte 2 gives 0x40, and byte values above 3 also reach bit 7 and up.
        c.V1 = c.V1 & 0x19F;
        c.V0 = c.V0 << 5;
        c.V1 = c.V1 | c.V0;
        mem.WriteU16(c.A1 + 0x70, (ushort)c.V1);
        c.V0 = mem.ReadU16(c.A0 + 0x6);
        c.V1 = mem.ReadU32(c.A1 + 0x28);
        c.S0 = c.S3;
        mem.WriteU8(c.A1 + 0x74, 0);
        mem.WriteU8(c.A1 + 0x75, 0);
        mem.WriteU16(c.A1 + 0x76, 0);
        mem.WriteU16(c.A1 + 0x78, 0);
        mem.WriteU16(c.A1 + 0x72, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x2C);

        // Entries are initialized only for n > 0 when n is treated as signed.
        if ((int)c.S0 <= 0)
        {
            c.T0 = 4;
        }
        else
        {
            c.T0 = 4;
            c.A3 = 0x64;
            c.A2 = 0x80;
            // V1 and A0 point 7 bytes into matching entries of the two arrays, so each pass writes
            // bytes 3–7 and the halfword at 14 of both entries identically.
            c.A0 = c.V0 + 0x7;
            c.V1 = c.V1 + 0x7;

            do
            {
                Interrupts.Poll(c, m);

                mem.WriteU8(c.V1 - 4, (byte)c.T0);
                mem.WriteU8(c.V1 + 0, (byte)c.A3);
                mem.WriteU8(c.V1 - 3, (byte)c.A2);
                mem.WriteU8(c.V1 - 2, (byte)c.A2);
                mem.WriteU8(c.V1 - 1, (byte)c.A2);
                c.V0 = mem.ReadU16(c.A1 + 0x72);
                mem.WriteU16(c.V1 + 7, (ushort)c.V0);

                mem.WriteU8(c.A0 - 4, (byte)c.T0);
                mem.WriteU8(c.A0 + 0, (byte)c.A3);
                mem.WriteU8(c.A0 - 3, (byte)c.A2);
                mem.WriteU8(c.A0 - 2, (byte)c.A2);
                mem.WriteU8(c.A0 - 1, (byte)c.A2);
                c.V0 = mem.ReadU16(c.A1 + 0x72);
                mem.WriteU16(c.A0 + 7, (ushort)c.V0);

                // When bit 0 of the descriptor halfword at +0xA is set, bit 0x02 is ORed into byte
                // 7 of both entries.
                c.V0 = mem.ReadU16(c.S1 + 0xA);
                c.V0 = c.V0 & 0x1;
                if (c.V0 != 0)
                {
                    c.V0 = mem.ReadU8(c.V1 + 0);
                    c.V0 = c.V0 | 0x2;
                    mem.WriteU8(c.V1 + 0, (byte)c.V0);

                    c.V0 = mem.ReadU8(c.A0 + 0);
                    c.V0 = c.V0 | 0x2;
                    mem.WriteU8(c.A0 + 0, (byte)c.V0);
                }

                // Both pointers step 20 bytes per pass, and the loop runs exactly n times.
                c.V1 = c.V1 + 0x14;
                c.S0 = c.S0 - 1;
                if ((int)c.S0 <= 0)
                {
                    break;
                }

                c.A0 = c.A0 + 0x14;
            } while (true);

            c.A0 = c.A0 + 0x14;
        }

        // The second loop runs twice, with S0 going 1 then 0, over the 32-byte blocks at +0x50 and
        // then +0x30, because A2 steps down by 0x20.
        c.S0 = 1;
        c.T0 = 7;
        c.A3 = 0x24;
        c.A0 = 0xFFFFFFFFu;
        c.A2 = 0x50;

        do
        {
            Interrupts.Poll(c, m);
            c.V0 = c.A1 + c.A2;

            mem.WriteU8(c.V0 + 3, (byte)c.T0);
            mem.WriteU8(c.V0 + 7, (byte)c.A3);
            // Six halfwords in the block are set to 0xFFFF, which is A0's low 16 bits.
            mem.WriteU16(c.V0 + 24, (ushort)c.A0);
            mem.WriteU16(c.V0 + 16, (ushort)c.A0);
            mem.WriteU16(c.V0 + 8, (ushort)c.A0);
            mem.WriteU16(c.V0 + 26, (ushort)c.A0);
            mem.WriteU16(c.V0 + 18, (ushort)c.A0);
            mem.WriteU16(c.V0 + 10, (ushort)c.A0);
            c.V1 = mem.ReadU16(c.A1 + 0x70);
            c.A2 = c.A2 - 0x20;
            mem.WriteU16(c.V0 + 22, (ushort)c.V1);
            c.V1 = mem.ReadU16(c.A1 + 0x72);
            c.S0 = c.S0 - 1;
            // The break happens before the +14 store, so the store after the loop completes the
            // final block.
            if ((int)c.S0 < 0)
            {
                break;
            }

            mem.WriteU16(c.V0 + 14, (ushort)c.V1);
        } while (true);

        mem.WriteU16(c.V0 + 14, (ushort)c.V1);
        c.RA = mem.ReadU32(c.SP + 0x34);
        c.FP = mem.ReadU32(c.SP + 0x30);
        c.S7 = mem.ReadU32(c.SP + 0x2C);
        c.S6 = mem.ReadU32(c.SP + 0x28);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        // Returns the new object, which is also still in A1.
        c.V0 = c.A1;
        c.SP += 0x38;
    }
}
