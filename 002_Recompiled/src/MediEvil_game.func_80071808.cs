/*
 * Runs one update pass: it interprets 8-byte script commands, steps two 44-byte records toward
 * their targets, loads a view transform into the GTE, animates a vertex array, and turns the
 * vertex array's triangles into shaded, depth-clamped primitives linked into lists. The script
 * loop runs until a command clears S6 or passes control elsewhere. Next, StepMover runs for each
 * record whose mode is set, BuildViewTransform fills the GTE, AnimateVertices rewrites the vertex
 * array, and the triangle loop projects it. The helpers share state only through CpuContext
 * registers, stack slots and memory. The block at 0x800F0000+4060 supplies the vertex array,
 * colour bytes, depth range and phase step read while drawing, and script commands write the same
 * offsets relative to S2. Type-5 groups go to BeginQuads.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
/// <summary>
/// Reads S2, S4, S5 and S6 as the caller left them. Results go only to memory, the GTE and the
/// registers handed on to func_80072C38, func_80072C30, func_80072C2C or dispatched code.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80071808(CpuContext c, IMemory m) {
    // a is m cast to PSMemory for typed reads and writes; helpers also take m because
    // Interrupts.Poll and the func_ calls need the IMemory.
    PSMemory a = (PSMemory)m;

    // The command pointer is the word at S2+160. Each command is a halfword opcode and three
    // halfword arguments at +2, +4 and +6. The pointer then moves S6*8 bytes, so with S6 at 1 it
    // steps to the next command, while a command that clears S6 stays current and ends the loop.
    do {
        Interrupts.Poll(c, m);
        // False means control already went to func_80072CCC or Dispatcher.Call, so nothing else
        // here may run.
        if (!RunScriptCommand(c, m, a)) return;
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S2 + 160u, c.V0);
    } while (c.S6 != 0u);

    // S3 walks records 44 bytes apart from 0x800F0000+4232 with S0 eight bytes ahead, matching
    // StepMover: position at S3+0, +4 and +8, target at S0+8 to +16, mode at S0+24.
    c.S2 = 0u;
    c.V0 = 0x800Fu << 16;
    c.S3 = c.V0 + 4232u;
    c.S0 = c.S3 + 8u;
    // Clears offset words that StepMover adds to targets; record i uses the vector at SP+40+16*i,
    // and BuildViewTransform later reads SP+56 and SP+60.
    a.WriteU32(c.SP + 44u, 0u);
    a.WriteU32(c.SP + 48u, 0u);
    a.WriteU32(c.SP + 56u, 0u);
    a.WriteU32(c.SP + 60u, 0u);
    a.WriteU32(c.SP + 64u, 0u);
    do {
        Interrupts.Poll(c, m);
        c.V0 = a.ReadU16(c.S0 + 24u);
        // The mode is tested before V0 becomes the record index times 16, which StepMover uses as
        // the byte offset of that record's offset vector.
        bool moving = c.V0 != 0u;
        c.V0 = c.S2 << 4;
        if (moving) StepMover(c, m, a);
        c.S2 = c.S2 + 1u;
        c.S0 = c.S0 + 44u;
        // S2 takes only 0 and 1, so exactly two records are visited.
        c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
        c.S3 = c.S3 + 44u;
    } while (c.V0 != 0u);

    // The GTE must hold this pass's rotation and translation before the triangle loop projects,
    // and AnimateVertices must refresh the entries the loop reads.
    BuildViewTransform(c, m, a);
    AnimateVertices(c, m, a);

    // Word +4 of the block points at a header with the group count at +8 and group list at +16;
    // word +16 points at per-triangle flag words; T2 takes the next free primitive address from
    // 0x1F800000+16.
    c.V0 = 0x800Fu << 16;
    c.V1 = c.V0 + 4060u;
    c.T2 = 0x1F80u << 16;
    c.T2 = a.ReadU32(c.T2 + 16u);
    c.V0 = a.ReadU32(c.V1 + 4u);
    c.S2 = a.ReadU32(c.V1 + 16u);
    c.T8 = a.ReadU16(c.V0 + 8u);
    c.T7 = a.ReadU32(c.V0 + 16u);
    c.S6 = c.V1;
    // A zero group count draws nothing and goes straight to func_80072C38.
    if (c.T8 == 0u) {
        func_80072C38(c, m);
        return;
    }
    // T9 is the stack array for the current triangle's three clamped depths; S1 and FP are the
    // low-24-bit and top-byte masks used when linking primitives.
    c.T9 = c.SP + 136u;
    c.S1 = 0xFFu << 16;
    c.S1 = c.S1 | 65535u;
    c.FP = 0xFF00u << 16;
    // A group starts with a signed type halfword and a count halfword, and T7 steps past them to
    // the first 16-byte triangle record. Types other than 4 and 5 go to func_80072C30.
    c.A0 = a.ReadU16(c.T7 + 2u);
    c.V0 = a.ReadU16(c.T7);
    c.V0 = c.V0 << 16;
    c.V1 = (uint)((int)c.V0 >> 16);
    c.T7 = c.T7 + 4u;
    c.V0 = c.A0 << 16;
    if (c.V1 != 4u && c.V1 != 5u) {
        func_80072C30(c, m);
        return;
    }
    c.V0 = (uint)((int)c.V0 >> 16);
    c.T8 = c.T8 - c.V0;
    // S4 counts down from count-1 until its sign-extended low half is -1, so count 3 draws three
    // triangles (2, 1, 0); count 0 gives -1 at once and goes to func_80072C2C.
    c.V0 = c.A0 - 1u;
    c.S4 = c.V0;
    c.V0 = c.V0 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.S7 = uint.MaxValue;
    // T3 is the primitive being filled and advances only when a triangle is kept, so a rejected
    // triangle's slot is reused.
    c.T3 = c.T2;
    if (c.V0 == c.S7) {
        func_80072C2C(c, m);
        return;
    }
    // Type 5 holds quads; BeginQuads starts them and does not return here.
    if (c.V1 == 5u) {
        BeginQuads(c, m, a);
        return;
    }
    // T6 points at the record's third vertex index (T7+4) and A1 at byte 7 of the current
    // primitive.
    c.T6 = c.T7 + 4u;
    c.A1 = c.T2 + 7u;
    do {
        Interrupts.Poll(c, m);
        DrawLitTriangle(c, m, a);
        c.T6 = c.T6 + 16u;
        c.T7 = c.T7 + 16u;
        c.V0 = c.S4 - 1u;
        c.S4 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.S7 = uint.MaxValue;
        // One 4-byte flag word is consumed per triangle, drawn or not.
        c.S2 = c.S2 + 4u;
    } while (c.V0 != c.S7);
    // T2 leaves as the first unused primitive address for func_80072C30.
    c.T2 = c.T3;
    func_80072C30(c, m);

    // Signed 32-by-32 multiply; the 64-bit product is split into LO (low word) and HI (high word).
    static void Mult(CpuContext c, uint x, uint y) {
        long product = (long)(int)x * (long)(int)y;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }

    // Signed divide into LO and HI. A zero divisor leaves both unchanged; int.MinValue by -1,
    // which throws in C#, yields LO 0x80000000 and HI 0.
    static void Div(CpuContext c, uint x, uint y) {
        if (y == 0u) return;
        if (x == 0x80000000u && y == uint.MaxValue) {
            c.LO = 0x80000000u;
            c.HI = 0u;
        } else {
            c.LO = (uint)((int)x / (int)y);
            c.HI = (uint)((int)x % (int)y);
        }
    }

    // Opcodes 27 and above are skipped. Smaller ones index a word table at 0x800C0000+26208, four
    // bytes per opcode, and the word found selects a case; a word matching no case goes to
    // Dispatcher.Call. True tells the caller to advance and continue.
    static bool RunScriptCommand(CpuContext c, IMemory m, PSMemory a) {
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V1 = a.ReadU16(c.V0);
        c.V0 = (uint)(c.V1 < 27u ? 1 : 0);
        if (c.V0 == 0u) return true;
        c.V0 = 0x800Cu << 16;
        c.V0 = c.V0 + 26208u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        switch (c.V0) {
            case 0x80071840u:
                LoadScriptVector(c, a, c.S5);
                break;
            case 0x8007187Cu:
                LoadScriptVector(c, a, c.S4);
                break;
            // Writes the second and third arguments to halfwords +206 and +208 of the 44-byte
            // record picked by the signed first argument, counted from S2; index 1 gives S2+250
            // and S2+252.
            case 0x800718B8u:
                c.A0 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                c.V0 = c.V1 * 44u;
                c.V1 = a.ReadU16(c.A0 + 4u);
                c.V0 = c.V0 + c.S2;
                a.WriteU16(c.V0 + 206u, (ushort)c.V1);
                c.A0 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u);
                c.V0 = c.V1 * 44u;
                c.V1 = a.ReadU16(c.A0 + 6u);
                c.V0 = c.V0 + c.S2;
                a.WriteU16(c.V0 + 208u, (ushort)c.V1);
                break;
            // Stores both signed arguments as words at S2+260 and S2+264, the offsets
            // AnimateVertices and DrawLitTriangle read from the fixed block as depth offset and
            // clamp limit.
            case 0x8007191Cu:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                a.WriteU32(c.S2 + 260u, c.V1);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 4u);
                a.WriteU32(c.S2 + 264u, c.V0);
                break;
            // Each word at S4, S4+4 and S4+8 is ANDed with its argument moved into the top half.
            // The low 16 bits are always cleared; argument -1 keeps the whole top half, and 0
            // clears the word.
            case 0x8007193Cu:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.A0 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                c.V0 = a.ReadU32(c.S4);
                c.V1 = c.V1 << 16;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.S4, c.V0);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 4u);
                c.V0 = a.ReadU32(c.S4 + 4u);
                c.A0 = a.ReadU32(c.S2 + 160u);
                c.V1 = c.V1 << 16;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.S4 + 4u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 6u);
                c.V1 = a.ReadU32(c.S4 + 8u);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 & c.V0;
                a.WriteU32(c.S4 + 8u, c.V1);
                break;
            case 0x80071988u:
                ScaleVertexHeights(c, m, a);
                break;
            // Copies one byte per argument into the colour set at S2+268; the next case fills
            // S2+272. StoreProjected chooses between these two sets.
            case 0x80071A1Cu:
                CopyScriptBytes(c, a, c.S2 + 268u);
                break;
            case 0x80071A48u:
                CopyScriptBytes(c, a, c.S2 + 272u);
                break;
            // Shifts each byte at S2+268 right by its argument's low 5 bits; 200 shifted by 2
            // gives 50.
            case 0x80071A74u:
                c.A0 = a.ReadU32(c.S2 + 160u);
                for (uint k = 0u; k < 3u; k++) {
                    c.V0 = a.ReadU8(c.S2 + 268u + k);
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 2u + 2u * k);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                    a.WriteU8(c.S2 + 268u + k, (byte)c.V0);
                }
                break;
            // Nonzero gives 255, zero gives 0. DrawLitTriangle XORs every shade with this byte, so
            // 255 inverts shades.
            case 0x80071AB8u:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
                c.V1 = c.V0 == 0u ? 0u : 255u;
                a.WriteU8(c.S2 + 278u, (byte)c.V1);
                break;
            // Sets the counter that CheckScriptWait mode 2 counts down.
            case 0x80071ADCu:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V0 = a.ReadU16(c.V0 + 2u);
                a.WriteU16(c.S2 + 170u, (ushort)c.V0);
                break;
            // Loop start: saves the next command's address at S2+164 and the repeat count at
            // S2+168.
            case 0x80071AF0u:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V1 = c.V0 + 8u;
                a.WriteU32(c.S2 + 164u, c.V1);
                c.V0 = a.ReadU16(c.V0 + 2u);
                a.WriteU16(c.S2 + 168u, (ushort)c.V0);
                break;
            // Loop end. A nonzero argument always jumps back, while zero decrements the count and
            // jumps back while it stays above zero as a signed halfword. The stored address is
            // minus 8 because the caller adds S6*8. Count 3 runs the body three times, then S6 is
            // cleared on this command.
            case 0x80071B0Cu:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU16(c.S2 + 168u);
                    c.V0 = c.V0 - 1u;
                    a.WriteU16(c.S2 + 168u, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    if ((int)c.V0 <= 0) {
                        c.S6 = 0u;
                        break;
                    }
                }
                c.V0 = a.ReadU32(c.S2 + 164u);
                c.V0 = c.V0 - 8u;
                a.WriteU32(c.S2 + 160u, c.V0);
                break;
            // These three cases set modes 1 to 3 for the record at S5; the next three do the same
            // for S4.
            case 0x80071B4Cu:
                LoadScriptTarget(c, a, c.S5, 1u);
                break;
            case 0x80071B80u:
                LoadScriptTarget(c, a, c.S5, 2u);
                break;
            case 0x80071BB4u:
                LoadScriptTarget(c, a, c.S5, 3u);
                break;
            case 0x80071BF4u:
                LoadScriptTarget(c, a, c.S4, 1u);
                break;
            case 0x80071C28u:
                LoadScriptTarget(c, a, c.S4, 2u);
                break;
            case 0x80071C5Cu:
                LoadScriptTarget(c, a, c.S4, 3u);
                break;
            // May clear S6, holding the script on this command.
            case 0x80071C9Cu:
                CheckScriptWait(c, a);
                break;
            // Restarts at the first command, whose address is kept at S2+156.
            case 0x80071D18u:
                c.V0 = a.ReadU32(c.S2 + 156u);
                c.V0 = c.V0 - 8u;
                a.WriteU32(c.S2 + 160u, c.V0);
                break;
            // Jumps to command number arg1 from S2+156; argument 2 lands 16 bytes in once the
            // caller adds 8.
            case 0x80071D24u:
                c.V0 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
                c.V0 = a.ReadU32(c.S2 + 156u);
                c.V1 = c.V1 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - 8u;
                a.WriteU32(c.S2 + 160u, c.V0);
                break;
            // Clears the word at S2+152 and passes control to func_80072CCC; false makes the
            // caller return at once.
            case 0x80071D48u:
                a.WriteU32(c.S2 + 152u, 0u);
                func_80072CCC(c, m);
                return false;
            case 0x80071D50u:
                break;
            default:
                Dispatcher.Call(c, m, c.V0);
                return false;
        }
        return true;
    }

    // Writes the three signed arguments shifted into the top half to dest, dest+4 and dest+8, the
    // offsets StepMover treats as position relative to S3.
    static void LoadScriptVector(CpuContext c, PSMemory a, uint dest) {
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
        c.V1 = a.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        a.WriteU32(dest, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 4u);
        c.V1 = a.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        a.WriteU32(dest + 4u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 6u);
        c.V0 = c.V0 << 16;
        a.WriteU32(dest + 8u, c.V0);
    }

    // Writes the arguments shifted left 16 to dest+16, +20 and +24 and the mode to halfword
    // dest+32, the target and mode offsets StepMover uses relative to S3. Argument 5 becomes
    // 0x00050000.
    static void LoadScriptTarget(CpuContext c, PSMemory a, uint dest, uint mode) {
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
        c.V1 = a.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        a.WriteU32(dest + 16u, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 4u);
        c.V1 = a.ReadU32(c.S2 + 160u);
        c.V0 = c.V0 << 16;
        a.WriteU32(dest + 20u, c.V0);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 6u);
        c.V0 = mode;
        a.WriteU16(dest + 32u, (ushort)c.V0);
        c.V1 = c.V1 << 16;
        a.WriteU32(dest + 24u, c.V1);
    }

    // Takes the byte at +2, +4 and +6 of the current command and writes them to dest, dest+1 and
    // dest+2.
    static void CopyScriptBytes(CpuContext c, PSMemory a, uint dest) {
        c.V1 = a.ReadU32(c.S2 + 160u);
        for (uint k = 0u; k < 3u; k++) {
            c.V0 = a.ReadU8(c.V1 + 2u + 2u * k);
            a.WriteU8(dest + k, (byte)c.V0);
        }
    }

    // For each vertex of the header at S2+4, passes x*x + z*z from the source's signed halfwords
    // at +0 and +4 to func_8009B1AC (x 3 and z 4 give 25). The result, shifted right by the first
    // argument and kept to 6 bits, becomes halfword +0 of the matching 16-byte entry at S2+20.
    // AnimateVertices uses it as phase, and the second argument becomes the phase step at S2+276.
    static void ScaleVertexHeights(CpuContext c, IMemory m, PSMemory a) {
        c.V0 = a.ReadU32(c.S2 + 4u);
        c.S3 = a.ReadU32(c.S2 + 20u);
        c.V1 = a.ReadU32(c.V0 + 12u);
        c.V0 = a.ReadU16(c.V0 + 4u);
        c.V1 = a.ReadU32(c.V1);
        c.S0 = 0u;
        // A zero count skips the loop; the count is reread from the header on every pass.
        if (c.V0 != 0u) {
            c.S1 = c.V1;
            do {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                Mult(c, c.V0, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 4u);
                Mult(c, c.V0, c.V0);
                c.A3 = c.LO;
                c.A0 = c.V1 + c.A3;
                c.RA = 0x800719D0u;
                func_8009B1AC(c, m);
                c.V1 = a.ReadU32(c.S2 + 160u);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 2u);
                c.S1 = c.S1 + 8u;
                c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                c.V0 = c.V0 & 63u;
                a.WriteU16(c.S3, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S2 + 4u);
                c.S0 = c.S0 + 1u;
                c.V0 = a.ReadU16(c.V0 + 4u);
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                c.S3 = c.S3 + 16u;
            } while (c.V0 != 0u);
        }
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V0 = a.ReadU16(c.V0 + 4u);
        a.WriteU16(c.S2 + 276u, (ushort)c.V0);
    }

    // Argument 1 waits on the mode at S5+32, argument 0 on the mode at S4+32, and argument 2 on
    // the counter at S2+170, which is decremented first. A nonzero value clears S6, and other
    // arguments return at once. With the counter at 3, the script stops twice and passes when it
    // reaches 0.
    static void CheckScriptWait(CpuContext c, PSMemory a) {
        c.V0 = a.ReadU32(c.S2 + 160u);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 2u);
        if (c.V1 == 1u) {
            c.V0 = a.ReadU16(c.S5 + 32u);
        } else if ((int)c.V1 < 2) {
            c.V0 = 2u;
            if (c.V1 != 0u) return;
            c.V0 = a.ReadU16(c.S4 + 32u);
        } else {
            c.V0 = 2u;
            if (c.V1 != c.V0) return;
            c.V0 = a.ReadU16(c.S2 + 170u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S2 + 170u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
        }
        if (c.V0 != 0u) c.S6 = 0u;
    }

    // For each axis, (target + offset - position) >> 16 goes into SP+24, +28 and +32. The sum of
    // the squares goes to func_8009B1AC, whose result is kept in S1, and then func_800A4B9C gets
    // SP+24 as both arguments. The mode then chooses the speed A0.
    static void StepMover(CpuContext c, IMemory m, PSMemory a) {
        c.A1 = c.SP + 40u;
        c.A1 = c.A1 + c.V0;
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.V1 = a.ReadU32(c.A1);
        c.A0 = a.ReadU32(c.S3);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A0;
        c.V0 = (uint)((int)c.V0 >> 16);
        Mult(c, c.V0, c.V0);
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = a.ReadU32(c.S0 + 12u);
        c.V1 = a.ReadU32(c.A1 + 4u);
        c.A0 = a.ReadU32(c.S0 - 4u);
        c.V0 = c.V0 + c.V1;
        c.A3 = c.LO;
        c.V0 = c.V0 - c.A0;
        c.V0 = (uint)((int)c.V0 >> 16);
        Mult(c, c.V0, c.V0);
        a.WriteU32(c.SP + 28u, c.V0);
        c.V1 = a.ReadU32(c.A1 + 8u);
        c.V0 = a.ReadU32(c.S0 + 16u);
        c.A0 = a.ReadU32(c.S0);
        c.V0 = c.V0 + c.V1;
        c.A2 = c.LO;
        c.V0 = c.V0 - c.A0;
        c.V0 = (uint)((int)c.V0 >> 16);
        Mult(c, c.V0, c.V0);
        a.WriteU32(c.SP + 32u, c.V0);
        c.A0 = c.A3 + c.A2;
        c.V1 = c.LO;
        c.A0 = c.A0 + c.V1;
        c.RA = 0x80071E18u;
        func_8009B1AC(c, m);
        c.A0 = c.SP + 24u;
        c.A1 = c.A0;
        c.S1 = c.V0;
        c.RA = 0x80071E28u;
        func_800A4B9C(c, m);
        c.V1 = a.ReadU16(c.S0 + 24u);
        // A0 stays 0 for modes other than 1 to 3, so such a record does not move.
        c.A0 = 0u;
        // Mode 1 multiplies the last speed at S0+32 by (h+1)/h, where h is the halfword at S0+26,
        // so 0x20000 with h 4 gives 0x28000; a zero speed starts at 0x10000. The mode clears once
        // S1<<16 is below the new speed.
        if (c.V1 == 1u) {
            c.A0 = a.ReadU32(c.S0 + 32u);
            if (c.A0 == 0u) {
                c.A0 = 65536u;
            } else {
                c.V0 = a.ReadU16(c.S0 + 26u);
                c.V1 = c.V0 + 1u;
                Mult(c, c.A0, c.V1);
                c.V1 = c.LO;
                Div(c, c.V1, c.V0);
                c.A0 = c.LO;
            }
            c.V0 = c.S1 << 16;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 != 0u) a.WriteU16(c.S0 + 24u, (ushort)0);
        } else if (c.V1 == 2u) {
            c.V1 = a.ReadU16(c.S0 + 26u);
            c.V0 = c.S1 << 16;
            if (c.V1 != 0u) {
                c.LO = c.V0 / c.V1;
                c.HI = c.V0 % c.V1;
            }
            c.A0 = c.LO;
            c.V0 = 65535u;
            c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.S0 + 8u);
                a.WriteU16(c.S0 + 24u, (ushort)0);
                a.WriteU32(c.S3, c.V0);
                c.V0 = a.ReadU32(c.S0 + 12u);
                c.V1 = a.ReadU32(c.S0 + 16u);
                c.A0 = 0u;
                a.WriteU32(c.S0 - 4u, c.V0);
                a.WriteU32(c.S0, c.V1);
            }
        } else if (c.V1 == 3u) {
            c.V1 = a.ReadU16(c.S0 + 26u);
            c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
            c.A0 = c.S1;
            if (c.V0 != 0u) {
                a.WriteU16(c.S0 + 24u, (ushort)0);
            } else {
                c.A0 = c.V1 << 16;
            }
        }
        // Caps the speed's integer part at the halfword at S0+28; limit 3 turns 0x50000 into
        // 0x30000. The capped value is stored at S0+32.
        c.V1 = a.ReadU16(c.S0 + 28u);
        c.V0 = (uint)((int)c.A0 >> 16);
        c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
        if (c.V0 != 0u) c.A0 = c.V1 << 16;
        a.WriteU32(c.S0 + 32u, c.A0);
        c.V0 = a.ReadU32(c.SP + 24u);
        c.V1 = (uint)((int)c.A0 >> 16);
        Mult(c, c.V0, c.V1);
        c.A3 = c.LO;
        c.V0 = a.ReadU32(c.SP + 28u);
        Mult(c, c.V0, c.V1);
        c.A0 = c.LO;
        c.V0 = a.ReadU32(c.SP + 32u);
        Mult(c, c.V0, c.V1);
        // Each component times the speed's integer part, shifted left 4, is added to the position.
        c.V1 = c.A3 << 4;
        c.V0 = c.A0 << 4;
        a.WriteU32(c.SP + 24u, c.V1);
        a.WriteU32(c.SP + 28u, c.V0);
        c.A1 = c.LO;
        c.V0 = c.A1 << 4;
        a.WriteU32(c.SP + 32u, c.V0);
        c.V0 = a.ReadU32(c.S3);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S3, c.V0);
        c.V0 = a.ReadU32(c.S0 - 4u);
        c.V1 = a.ReadU32(c.SP + 28u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S0 - 4u, c.V0);
        c.V0 = a.ReadU32(c.S0);
        c.V1 = a.ReadU32(c.SP + 32u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S0, c.V0);
    }

    // Multiplies the sign-extended halfword at field of the struct at A2+124 by the halfword at
    // S5+10 plus 1000, leaving the product in LO. With 4096 and zero, the product is 4096000,
    // which the caller shifts right 12 to 1000.
    static void ScaleCameraAxis(CpuContext c, PSMemory a, uint field, uint dest) {
        c.V0 = a.ReadU32(c.A2 + 124u);
        c.A0 = a.ReadU16(c.V0 + field);
        c.V0 = (uint)(short)a.ReadU16(c.S5 + 10u);
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        Mult(c, c.V1, c.V0);
        a.WriteU16(dest, (ushort)c.A0);
    }

    // Relies on A2 still holding the word read from GP+1504.
    static uint CameraField(CpuContext c, PSMemory a, uint field) {
        c.V0 = a.ReadU32(c.A2 + 124u);
        c.V0 = a.ReadU16(c.V0 + field);
        return c.V0;
    }

    // Builds a 3x3 matrix at SP+72 with translation words at SP+92, +96 and +100, then loads them
    // into GTE control registers 0 to 7 as rotation and translation for RTPT.
    static void BuildViewTransform(CpuContext c, IMemory m, PSMemory a) {
        // Angles are the halfwords at S4+2, +6 and +10 masked to 0..4095 (5000 gives 904), passed
        // at SP+16 with SP+72 to func_800A7A3C.
        c.A0 = c.SP + 16u;
        c.V0 = (uint)(short)a.ReadU16(c.S4 + 2u);
        c.A1 = c.SP + 72u;
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.SP + 16u, (ushort)c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S4 + 6u);
        c.V1 = (uint)(short)a.ReadU16(c.S4 + 10u);
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 & 4095u;
        a.WriteU16(c.SP + 18u, (ushort)c.V0);
        a.WriteU16(c.SP + 20u, (ushort)c.V1);
        c.RA = 0x80071FFCu;
        func_800A7A3C(c, m);
        c.A2 = a.ReadU32(c.GP + 1504u);
        // SP+16 is reused as a vector: each axis becomes the scaled value shifted right 12, plus
        // the struct's fields +32, +36 and +40, minus +116, +120 and +124.
        ScaleCameraAxis(c, a, 16u, c.SP + 16u);
        c.A3 = c.LO;
        ScaleCameraAxis(c, a, 22u, c.SP + 18u);
        c.A1 = c.LO;
        ScaleCameraAxis(c, a, 28u, c.SP + 20u);
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        a.WriteU16(c.SP + 16u, (ushort)c.V1);
        a.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        a.WriteU16(c.SP + 20u, (ushort)c.A1);
        c.V1 = c.V1 + CameraField(c, a, 32u);
        a.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.A0 = c.A0 + CameraField(c, a, 36u);
        a.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.A1 = c.A1 + CameraField(c, a, 40u);
        a.WriteU16(c.SP + 20u, (ushort)c.A1);
        c.V1 = c.V1 - CameraField(c, a, 116u);
        a.WriteU16(c.SP + 16u, (ushort)c.V1);
        c.A0 = c.A0 - CameraField(c, a, 120u);
        a.WriteU16(c.SP + 18u, (ushort)c.A0);
        c.A1 = c.A1 - CameraField(c, a, 124u);
        a.WriteU16(c.SP + 20u, (ushort)c.A1);

        // Bit 0x200000 of the word at (GP+1136)+20 decides whether SP+160 also goes through
        // func_800A4F4C with (GP+1136)+116, and later which base func_800A4E3C receives.
        c.V0 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.V0 + 20u);
        c.V1 = 0x20u << 16;
        c.V0 = c.V0 & c.V1;
        c.S0 = c.SP + 160u;
        c.A0 = a.ReadU32(c.GP + 1140u);
        c.A1 = c.S0;
        c.A0 = c.A0 + 16u;
        if (c.V0 != 0u) {
            c.RA = 0x80072150u;
            func_800A45E8(c, m);
            c.A0 = a.ReadU32(c.GP + 1136u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 116u;
            c.RA = 0x80072160u;
            func_800A4F4C(c, m);
        } else {
            c.RA = 0x80072178u;
            func_800A45E8(c, m);
        }
        c.A0 = c.S0;
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 92u;
        c.RA = 0x80072188u;
        func_800A4880(c, m);

        // Adds the integer part of S5's first two position words, minus offsets SP+56 and SP+60,
        // to translation x and y.
        c.S1 = c.SP + 72u;
        c.A0 = c.S1;
        c.S0 = c.SP + 104u;
        c.A1 = c.S0;
        c.A2 = a.ReadU32(c.S5);
        c.V0 = a.ReadU32(c.SP + 56u);
        c.V1 = a.ReadU32(c.S5 + 4u);
        c.A3 = a.ReadU32(c.SP + 60u);
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = a.ReadU32(c.SP + 92u);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        a.WriteU32(c.SP + 92u, c.V0);
        c.V0 = a.ReadU32(c.SP + 96u);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 96u, c.V0);
        c.RA = 0x800721D4u;
        func_800A45E8(c, m);

        c.A0 = a.ReadU32(c.GP + 1136u);
        c.V0 = a.ReadU32(c.A0 + 20u);
        c.V1 = 0x20u << 16;
        c.V0 = c.V0 & c.V1;
        c.A0 = c.A0 + 116u;
        c.A1 = c.S0;
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.GP + 1504u);
            c.A0 = c.A0 + 128u;
        }
        c.A2 = c.S1;
        // S2 is reset because AnimateVertices counts vertices in it.
        c.S2 = 0u;
        c.RA = 0x80072214u;
        func_800A4E3C(c, m);

        // Words 0 to 4 of SP+72 feed the rotation registers and words 5 to 7 (SP+92 to +100) the
        // translation.
        c.V0 = c.SP + 72u;
        c.T4 = a.ReadU32(c.V0);
        c.T5 = a.ReadU32(c.V0 + 4u);
        Gte.WriteControl(0, c.T4, 0x80072220u);
        Gte.WriteControl(1, c.T5, 0x80072224u);
        c.T4 = a.ReadU32(c.V0 + 8u);
        c.T5 = a.ReadU32(c.V0 + 12u);
        c.T6 = a.ReadU32(c.V0 + 16u);
        Gte.WriteControl(2, c.T4, 0x80072234u);
        Gte.WriteControl(3, c.T5, 0x80072238u);
        Gte.WriteControl(4, c.T6, 0x8007223Cu);
        c.T4 = a.ReadU32(c.V0 + 20u);
        c.T5 = a.ReadU32(c.V0 + 24u);
        Gte.WriteControl(5, c.T4, 0x80072248u);
        c.T6 = a.ReadU32(c.V0 + 28u);
        Gte.WriteControl(6, c.T5, 0x80072250u);
        Gte.WriteControl(7, c.T6, 0x80072254u);
    }

    // For each vertex of the header at block+4, copies the 6-byte source into +8 of its entry at
    // block+20. It raises y at +10 by A0 = (table[phase]*50)>>16 and stores
    // ((4*A0+255)<<16)/(limit - offset) at +4. The phase at +0 then advances by the step at
    // block+276, masked to 63.
    static void AnimateVertices(CpuContext c, IMemory m, PSMemory a) {
        c.V0 = 0x800Fu << 16;
        c.A0 = c.V0 + 4060u;
        c.A1 = a.ReadU32(c.A0 + 4u);
        c.V0 = a.ReadU32(c.A1 + 12u);
        // The depth offset is saved at SP+192 because S7 is overwritten later, while S5 keeps the
        // clamp limit for DrawLitTriangle.
        c.S7 = a.ReadU32(c.A0 + 260u);
        c.V1 = a.ReadU32(c.V0);
        a.WriteU32(c.SP + 192u, c.S7);
        c.S5 = a.ReadU32(c.A0 + 264u);
        c.T8 = a.ReadU16(c.A1 + 4u);
        c.S3 = a.ReadU32(c.A0 + 20u);
        c.V0 = 0x800Eu << 16;
        if (c.T8 == 0u) return;
        c.T1 = c.V0 - 11048u;
        c.S7 = a.ReadU32(c.SP + 192u);
        c.T0 = c.A0;
        c.A1 = c.S3 + 4u;
        c.A2 = c.V1;
        c.A3 = c.S5 - c.S7;
        do {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A2);
            a.WriteU32(c.A1 + 4u, c.V0);
            c.V0 = a.ReadU16(c.A2 + 4u);
            a.WriteU16(c.A1 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S3);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T1;
            c.V1 = a.ReadU32(c.V0);
            // A table word of 65536 gives A0 50; with a range of 1000, the scale is (455<<16)/1000
            // = 29818.
            c.V0 = c.V1 * 50u;
            c.A0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + 255u;
            c.V0 = c.V0 << 16;
            Div(c, c.V0, c.A3);
            c.V0 = c.LO;
            c.S2 = c.S2 + 1u;
            c.V1 = a.ReadU16(c.A1 + 6u);
            c.A2 = c.A2 + 8u;
            c.V1 = c.V1 + c.A0;
            a.WriteU16(c.A1 + 6u, (ushort)c.V1);
            a.WriteU32(c.A1, c.V0);
            c.V0 = a.ReadU16(c.S3);
            c.V1 = a.ReadU16(c.T0 + 276u);
            c.A1 = c.A1 + 16u;
            c.V0 = c.V0 + c.V1;
            // Phase 62 with step 5 wraps to 3.
            c.V0 = c.V0 & 63u;
            a.WriteU16(c.S3, (ushort)c.V0);
            c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
            c.S3 = c.S3 + 16u;
        } while (c.V0 != 0u);
    }

    // Each vertex is an x,y word plus a word whose low half is z, loaded into GTE data registers 0
    // to 5.
    static void LoadTriangle(PSMemory a, uint first, uint second, uint third) {
        Gte.Write(0, a.ReadU32(first));
        Gte.Write(1, a.ReadU32(first + 4u));
        Gte.Write(2, a.ReadU32(second));
        Gte.Write(3, a.ReadU32(second + 4u));
        Gte.Write(4, a.ReadU32(third));
        Gte.Write(5, a.ReadU32(third + 4u));
    }

    // A flag of 1 chooses list 1 and colours at S6+268; anything else chooses list 2 and S6+272.
    // A0 and T0 carry these choices, and the projected SXY0 to SXY2 go to T3+8, +16 and +24.
    static void StoreProjected(CpuContext c, PSMemory a) {
        c.V1 = a.ReadU32(c.S2);
        c.V0 = 1u;
        c.A0 = 2u;
        if (c.V1 == c.V0) {
            c.A0 = c.V0;
            c.T0 = c.S6 + 268u;
        } else {
            c.T0 = c.S6 + 272u;
        }
        a.WriteU32(c.T3 + 8u, Gte.Read(12));
        a.WriteU32(c.T3 + 16u, Gte.Read(13));
        a.WriteU32(c.T3 + 24u, Gte.Read(14));
    }

    // A1 is T3+7, so offset 1 reads the x halfwords and 3 the y halfwords, 8 bytes apart. Returns
    // false only when all three are negative or all three reach the signed limit at
    // 0x1F800000+limitOffset.
    static bool IsAxisVisible(CpuContext c, PSMemory a, uint offset, uint limitOffset) {
        c.V0 = (uint)(short)a.ReadU16(c.A1 + offset);
        if ((int)c.V0 < 0) {
            c.V0 = (uint)(short)a.ReadU16(c.A1 + offset + 8u);
            if ((int)c.V0 < 0) {
                c.V0 = (uint)(short)a.ReadU16(c.A1 + offset + 16u);
                if ((int)c.V0 < 0) return false;
            }
            c.V0 = (uint)(short)a.ReadU16(c.A1 + offset);
        }
        c.V1 = 0x1F80u << 16;
        c.V1 = (uint)(short)a.ReadU16(c.V1 + limitOffset);
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)a.ReadU16(c.A1 + offset + 8u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = (uint)(short)a.ReadU16(c.A1 + offset + 16u);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) return false;
            }
        }
        return true;
    }

    // (x*y)>>16 capped at 255, with a negative product also giving 255; 29818 times 500 gives 227.
    // S7 is overwritten.
    static uint ScaleShade(CpuContext c, uint x, uint y) {
        Mult(c, x, y);
        c.S7 = c.LO;
        uint level = c.S7 >> 16;
        c.V0 = (uint)(level < 256u ? 1 : 0);
        if (c.V0 == 0u) level = 255u;
        return level;
    }

    // ANDs the shade with each colour byte at T0; 0x7F with 0xC0 gives 0x40.
    static void TintVertex(CpuContext c, PSMemory a, uint shade, uint dest) {
        for (uint k = 0u; k < 3u; k++) {
            c.V0 = a.ReadU8(shade);
            c.V1 = a.ReadU8(c.T0 + k);
            c.V0 = c.V0 & c.V1;
            a.WriteU8(dest + k, (byte)c.V0);
        }
    }

    // Projects one triangle, fills the 28-byte primitive at T3 and links it. It returns without
    // using the slot when IsAxisVisible rejects the triangle or all three shades are zero.
    static void DrawLitTriangle(CpuContext c, IMemory m, PSMemory a) {
        // Entries are 16 bytes, so index 5 sits at array+80; S3, T4 and T5 are the three vertex
        // entries.
        c.V0 = a.ReadU16(c.T7);
        c.A0 = a.ReadU32(c.S6 + 20u);
        c.V1 = a.ReadU16(c.T6 - 2u);
        c.V0 = c.V0 << 4;
        c.S3 = c.A0 + c.V0;
        c.V1 = c.V1 << 4;
        c.T4 = c.A0 + c.V1;
        c.V0 = a.ReadU16(c.T6);
        c.V1 = c.T4 + 8u;
        c.V0 = c.V0 << 4;
        c.T5 = c.A0 + c.V0;
        c.A0 = c.S3 + 8u;
        c.V0 = c.T5 + 8u;
        LoadTriangle(a, c.A0, c.V1, c.V0);
        Gte.Rtpt(12, false);
        StoreProjected(c, a);
        if (!IsAxisVisible(c, a, 1u, 152u)) return;
        if (!IsAxisVisible(c, a, 3u, 154u)) return;

        // SZ1 to SZ3 go to SP+136 to +144, each reduced by the offset and clamped to 0..S5: offset
        // 100 and limit 1000 turn 1200 into 1000.
        a.WriteU32(c.T9, Gte.Read(17));
        a.WriteU32(c.T9 + 4u, Gte.Read(18));
        a.WriteU32(c.T9 + 8u, Gte.Read(19));
        c.S0 = 2u;
        c.V1 = c.T9 + 8u;
        do {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.V1);
            // Reloaded each pass because ScaleShade overwrites S7.
            c.S7 = a.ReadU32(c.SP + 192u);
            c.V0 = c.V0 - c.S7;
            a.WriteU32(c.V1, c.V0);
            if ((int)c.V0 < 0) {
                a.WriteU32(c.V1, 0u);
            } else {
                c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                if (c.V0 != 0u) a.WriteU32(c.V1, c.S5);
            }
            c.S0 = c.S0 - 1u;
            c.V1 = c.V1 - 4u;
        } while ((int)c.S0 >= 0);

        c.V1 = ScaleShade(c, a.ReadU32(c.S3 + 4u), a.ReadU32(c.SP + 136u));
        c.A3 = a.ReadU8(c.S6 + 278u);
        a.WriteU8(c.SP + 152u, (byte)c.V1);
        c.T1 = c.V1 ^ c.A3;
        a.WriteU8(c.SP + 152u, (byte)c.T1);
        c.V1 = ScaleShade(c, a.ReadU32(c.T4 + 4u), a.ReadU32(c.SP + 140u));
        c.A2 = c.V1 ^ c.A3;
        a.WriteU8(c.SP + 153u, (byte)c.A2);
        c.V1 = ScaleShade(c, a.ReadU32(c.T5 + 4u), a.ReadU32(c.SP + 144u));
        c.V1 = c.V1 ^ c.A3;
        a.WriteU8(c.SP + 154u, (byte)c.V1);
        // Three zero shades draw nothing.
        if ((c.T1 & 255u) == 0u && (c.A2 & 255u) == 0u && (c.V1 & 255u) == 0u) return;

        TintVertex(c, a, c.SP + 152u, c.A1 - 3u);
        TintVertex(c, a, c.SP + 153u, c.A1 + 5u);
        TintVertex(c, a, c.SP + 154u, c.A1 + 13u);

        // Links at the head of list A0 (1 or 2) in the table addressed by 0x1F800000+156. The
        // primitive takes the head's low 24 bits and the head takes the primitive's address, each
        // keeping its own top byte, so the newest primitive comes first.
        c.V0 = 0x1F80u << 16;
        c.V0 = a.ReadU32(c.V0 + 156u);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = a.ReadU32(c.T3);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = c.V0 & c.FP;
        c.V1 = c.V1 & c.S1;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.T3 & c.S1;
        a.WriteU32(c.T3, c.V0);
        c.V0 = a.ReadU32(c.A0);
        c.T3 = c.T3 + 28u;
        c.V0 = c.V0 & c.FP;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A0, c.V0);
        // A1 and T3 advance 28 together, so these bytes land at T3+3 and T3+7 in each primitive.
        c.V0 = 6u;
        a.WriteU8(c.A1 - 4u, (byte)c.V0);
        c.V0 = 50u;
        a.WriteU8(c.A1, (byte)c.V0);
        c.A1 = c.A1 + 28u;
    }

    // Reads four indices at T7+0, +2, +4 and +6 and projects the entries for the first, second and
    // fourth, then puts the third entry's first word in GTE data register 0. Control then goes to
    // Dispatcher.Call at 0x80072840, with A2 at T2+7.
    static void BeginQuads(CpuContext c, IMemory m, PSMemory a) {
        c.T6 = c.T7 + 6u;
        c.A2 = c.T2 + 7u;
        c.V0 = a.ReadU16(c.T7);
        c.A1 = a.ReadU32(c.S6 + 20u);
        c.V1 = a.ReadU16(c.T6 - 4u);
        c.A0 = a.ReadU16(c.T6 - 2u);
        c.V0 = c.V0 << 4;
        c.S3 = c.A1 + c.V0;
        c.V1 = c.V1 << 4;
        c.T4 = c.A1 + c.V1;
        c.A0 = c.A0 << 4;
        c.T5 = c.A1 + c.A0;
        c.A0 = c.S3 + 8u;
        c.V0 = a.ReadU16(c.T6);
        c.V1 = c.T4 + 8u;
        c.V0 = c.V0 << 4;
        c.A1 = c.A1 + c.V0;
        c.V0 = c.A1 + 8u;
        LoadTriangle(a, c.A0, c.V1, c.V0);
        Gte.Rtpt(12, false);
        StoreProjected(c, a);
        c.V0 = c.T5 + 8u;
        Gte.Write(0, a.ReadU32(c.V0));
        Dispatcher.Call(c, m, 0x80072840u);
    }
}
}
