/*
 * Routines that work on a CpuContext register set and PSMemory: arguments arrive in A0–A3, results
 * leave in V0, and each non-leaf routine takes a frame below SP, saves RA and the S registers it
 * uses, and restores them before returning. func_800156E4 fills an object's halfword offset vector
 * at S1+52..56 and its absolute coordinates at S1+80..88. It gets the offset either from
 * func_800158E4 (mode 1) or from three draws of a shared random seed, then passes the object to
 * helpers in MediEvil_game. func_80015B28 marks one of four 6-byte table entries as chosen by
 * toggling bit-0 flags in structures reached from the scratchpad at 0x1F800000. func_80015C88_ps
 * builds a vector from a 4096-entry table using a shift chosen per state, and func_80015CD8_ps and
 * func_80015CE0_ps enter its shared tail and depend on its frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_ps
{
    /// <summary>
    /// A0 is the object, kept in S1, and A1 selects how its offset vector at S1+52/54/56 is filled:
    /// 1 delegates to func_800158E4, and any other value builds a random offset. Both paths then
    /// turn the offset into absolute words at S1+80/84/88 by adding the words at +20/+24/+28 of the
    /// structure pointed to by S1+44.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800156E4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 104u;
        a.WriteU32(c.SP + 92u, c.S1);
        c.S1 = c.A0;
        c.V0 = 0x800F0000u;
        a.WriteU32(c.SP + 88u, c.S0);
        // S0 holds a pointer read from a global word. It is dereferenced only after both paths, to
        // supply func_800182C8's first argument.
        c.S0 = a.ReadU32(c.V0 - 5768u);
        c.V0 = 0x1u;
        if (c.A1 == c.V0)
        {
            a.WriteU32(c.SP + 96u, c.RA);
            // Arguments for func_800158E4: the object, SP+80 as the word it writes its first
            // result to, S1+52 as the vector to fill, and mode 1.
            c.A1 = c.SP + 80u;
            c.A2 = c.S1 + 52u;
            c.A3 = c.V0;
            c.RA = 0x80015718u;
            func_800158E4(c, m);
        }
        else
        {
            a.WriteU32(c.SP + 96u, c.RA);
            // The local vector at SP+16 is {0, 0, S1+30 halfword >> 1}; the halfword is
            // zero-extended, so this is a plain halving. func_800A65F8 transforms it in place
            // using the structure at S1+44, and its low halfwords become the centre that the
            // random offset is added to.
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, 0u);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.A1 = c.SP + 16u;
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            a.WriteU32(c.SP + 24u, c.V0);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.A1;
            c.RA = 0x80015744u;
            MediEvil_game.func_800A65F8(c, m);
            // Builds the multiplier 0x41C64E6D in A0. The global word at 0x800F0000-9776 is a
            // seed, advanced three times as seed = seed * 0x41C64E6D + 12345 with only the low 32
            // bits kept.
            c.A0 = 0x41C60000u;
            c.A3 = 0x800F0000u;
            c.V0 = a.ReadU32(c.A3 - 9776u);
            c.A0 = c.A0 | 0x4E6Du;
            c.LO = (uint)((int)c.V0 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.A0) >> 32);
            c.T0 = (uint)((int)c.LO);
            c.V0 = (uint)((int)c.T0 + 12345);
            a.WriteU32(c.A3 - 9776u, c.V0);
            // V1 and A2 capture the seed after the first and second steps.
            c.V1 = a.ReadU32(c.A3 - 9776u);
            c.V0 = a.ReadU32(c.A3 - 9776u);
            c.LO = (uint)((int)c.V0 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.A0) >> 32);
            c.T0 = (uint)((int)c.LO);
            c.V0 = (uint)((int)c.T0 + 12345);
            a.WriteU32(c.A3 - 9776u, c.V0);
            c.A2 = a.ReadU32(c.A3 - 9776u);
            c.V0 = a.ReadU32(c.A3 - 9776u);
            // The third step's product is started here and only finished at the T0 assignment
            // further down, after the first two draws have been masked.
            c.LO = (uint)((int)c.V0 * (int)c.A0);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.A0) >> 32);
            // Each draw becomes ((seed >> 16) & 0x1FFE) - 0xFFF, an odd value from -4095 to 4095.
            // For example, a masked 0x1000 gives 1 and a masked 0 gives -4095.
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 0x1FFEu;
            c.V1 = c.V1 - 0xFFFu;
            a.WriteU32(c.SP + 32u, c.V1);
            c.A0 = c.SP + 32u;
            c.A1 = c.A0;
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A2 = c.A2 & 0x1FFEu;
            c.T0 = (uint)((int)c.LO);
            c.V0 = (uint)((int)c.T0 + 12345);
            a.WriteU32(c.A3 - 9776u, c.V0);
            c.V0 = a.ReadU32(c.A3 - 9776u);
            c.A2 = c.A2 - 0xFFFu;
            a.WriteU32(c.SP + 36u, c.A2);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 0x1FFEu;
            c.V0 = c.V0 - 0xFFFu;
            a.WriteU32(c.SP + 40u, c.V0);
            c.RA = 0x800157DCu;
            // The random vector at SP+32..40 is both the input and the output of func_800A4B9C, so
            // the scaling below reads whatever that call leaves there.
            MediEvil_game.func_800A4B9C(c, m);
            // Each offset component is centre + (component * (S1+30 halfword >> 1)) >> 12, a 4.12
            // fixed-point product. For example, a component of 2048 with a halfword of 200 adds
            // (2048*100)>>12 = 50.
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V1 = a.ReadU32(c.SP + 32u);
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.V0 = a.ReadU16(c.SP + 16u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            // Only the low 16 bits are stored, so sums outside the halfword range wrap.
            a.WriteU16(c.S1 + 52u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V1 = a.ReadU32(c.SP + 36u);
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.V0 = a.ReadU16(c.SP + 20u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 54u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V1 = a.ReadU32(c.SP + 40u);
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.V0 = a.ReadU16(c.SP + 24u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S1 + 56u, (ushort)c.V0);
        }
        // Offset halfwords are sign-extended before the base word is added. For example, 0xFFF6 at
        // S1+52 with a base of 1000 gives 990 at S1+80.
        c.V1 = a.ReadU32(c.S1 + 44u);
        c.V0 = (uint)((int)(short)a.ReadU16(c.S1 + 52u));
        c.V1 = a.ReadU32(c.V1 + 20u);
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1 + 44u);
        a.WriteU32(c.S1 + 80u, c.V0);
        c.V0 = (uint)((int)(short)a.ReadU16(c.S1 + 54u));
        c.V1 = a.ReadU32(c.V1 + 24u);
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.S1 + 44u);
        a.WriteU32(c.S1 + 84u, c.V0);
        c.V0 = (uint)((int)(short)a.ReadU16(c.S1 + 56u));
        c.V1 = a.ReadU32(c.V1 + 28u);
        c.A0 = c.S1 + 92u;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S1 + 88u, c.V0);
        c.RA = 0x80015894u;
        // func_8008D474 gets S1+92 in A0; A1–A3 carry whatever the preceding code left in them.
        MediEvil_game.func_8008D474(c, m);
        c.A1 = c.S1 + 60u;
        // func_800182C8 receives the word that S0 points to, the object's S1+60, and 1.
        c.A0 = a.ReadU32(c.S0);
        c.A2 = 1u;
        c.RA = 0x800158A4u;
        func_800182C8(c, m);
        // SP+48 goes to func_800A45E8 together with the S1+44 structure, and then becomes the
        // first argument of func_800A4588, whose other two arguments are both S1+52. The absolute
        // words at S1+80..88 were computed before this call, so they reflect the offset as it was
        // before func_800A4588 ran.
        c.S0 = c.SP + 48u;
        c.A0 = a.ReadU32(c.S1 + 44u);
        c.A1 = c.S0;
        c.RA = 0x800158B4u;
        MediEvil_game.func_800A45E8(c, m);
        c.A0 = c.S0;
        c.A1 = c.S1 + 52u;
        c.A2 = c.A1;
        c.RA = 0x800158C4u;
        MediEvil_game.func_800A4588(c, m);
        // func_80048548(0x83, 1) is called on both paths.
        c.A0 = 0x83u;
        c.A1 = 1u;
        c.RA = 0x800158D0u;
        MediEvil_game.func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 96u);
        c.S1 = a.ReadU32(c.SP + 92u);
        c.S0 = a.ReadU32(c.SP + 88u);
        c.SP = c.SP + 104u;
        return;
    }

    /// <summary>
    /// A0 is the object (S1), A1 points to a result word (S2), A2 points to three result halfwords
    /// (S3), and A3 is the mode. Mode 1 aims from a point on the object toward a target held in a
    /// global structure; any other mode uses a table index returned by func_800A43B8. In both
    /// modes, the halfword at S1+28 scales the 4.12 products.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800158E4(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.SP = c.SP - 96u;
        a.WriteU32(c.SP + 76u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 80u, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 84u, c.S3);
        c.S3 = c.A2;
        c.V0 = 0x1u;
        a.WriteU32(c.SP + 88u, c.RA);
        if (c.A3 == c.V0)
        {
            a.WriteU32(c.SP + 72u, c.S0);
            c.A2 = c.SP + 16u;
            c.S0 = 0x800F0000u;
            c.A3 = 0u;
            // G is the global pointer word at 0x800F0000-9412. The structure pointed to from
            // G+1328 supplies a target point at +36/+40/+44 and a further pointer at +8.
            c.V0 = a.ReadU32(c.S0 - 9412u);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.A1 = a.ReadU32(c.V0 + 1328u);
            // func_8003B088 gets the object's base point (+20 of the S1+44 structure), the target
            // point, SP+16 as output, and 0. The sign-extended halfword it leaves at SP+18 becomes
            // the result word at *A1.
            c.A0 = c.A0 + 20u;
            c.A1 = c.A1 + 36u;
            c.RA = 0x80015934u;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = (uint)((int)(short)a.ReadU16(c.SP + 18u));
            a.WriteU32(c.S2, c.V0);
            // As in func_800156E4, SP+40 = {0, 0, S1+30 halfword >> 1}, transformed in place. The
            // transformed vector plus the base point gives the start point at SP+56..64.
            a.WriteU32(c.SP + 40u, 0u);
            a.WriteU32(c.SP + 44u, 0u);
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.A1 = c.SP + 40u;
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            a.WriteU32(c.SP + 48u, c.V0);
            c.A0 = a.ReadU32(c.S1 + 44u);
            c.A2 = c.A1;
            c.RA = 0x80015964u;
            MediEvil_game.func_800A65F8(c, m);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.V1 = a.ReadU32(c.SP + 40u);
            c.V0 = a.ReadU32(c.V0 + 20u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.SP + 56u, c.V1);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.A2 = a.ReadU32(c.SP + 44u);
            c.V0 = a.ReadU32(c.V0 + 24u);
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 60u, c.A2);
            c.V0 = a.ReadU32(c.S1 + 44u);
            c.A0 = a.ReadU32(c.SP + 48u);
            c.V0 = a.ReadU32(c.V0 + 28u);
            c.A1 = a.ReadU32(c.S0 - 9412u);
            c.A0 = c.A0 + c.V0;
            a.WriteU32(c.SP + 64u, c.A0);
            // SP+24..32 = target minus start, one component at a time.
            c.V0 = a.ReadU32(c.A1 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 1328u);
            c.V1 = a.ReadU32(c.V0 + 40u);
            c.V1 = c.V1 - c.A2;
            a.WriteU32(c.SP + 28u, c.V1);
            c.V0 = a.ReadU32(c.A1 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V0 = c.V0 - c.A0;
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 8u);
            c.A0 = c.SP + 24u;
            // The halfword at +88 of the structure behind +8 is sign-extended and halved by the
            // <<16 then >>17 pair (0x00C8 gives 100, 0xFF38 gives -100). That value is then
            // subtracted from the second difference component, which is still in V1.
            c.V0 = a.ReadU16(c.V0 + 88u);
            c.A1 = c.A0;
            c.V0 = (uint)((int)c.V0 << 16);
            c.V0 = (uint)((int)c.V0 >> 17);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 28u, c.V1);
            c.RA = 0x80015A20u;
            // func_800A4B9C rewrites the difference vector in place. Each result halfword is then
            // the transformed local vector at SP+40..48 (without the base point) + (component *
            // S1+28 halfword) >> 12.
            MediEvil_game.func_800A4B9C(c, m);
            c.V1 = a.ReadU16(c.S1 + 28u);
            c.V0 = a.ReadU32(c.SP + 24u);
            c.LO = (uint)((int)c.V0 * (int)c.V1);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.V1) >> 32);
            c.V0 = a.ReadU16(c.SP + 40u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S3, (ushort)c.V0);
            c.V1 = a.ReadU16(c.S1 + 28u);
            c.V0 = a.ReadU32(c.SP + 28u);
            c.LO = (uint)((int)c.V0 * (int)c.V1);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.V1) >> 32);
            c.V0 = a.ReadU16(c.SP + 44u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S3 + 2u, (ushort)c.V0);
            c.V1 = a.ReadU16(c.S1 + 28u);
            c.V0 = a.ReadU32(c.SP + 32u);
            c.LO = (uint)((int)c.V0 * (int)c.V1);
            c.HI = (uint)(((long)(int)c.V0 * (int)c.V1) >> 32);
            c.V0 = a.ReadU16(c.SP + 48u);
            c.T0 = (uint)((int)c.LO);
            c.V1 = (uint)((int)c.T0 >> 12);
            // The third component is left in V0 and stored at S3+4 after the branches join.
            c.V0 = c.V0 + c.V1;
        }
        else
        {
            a.WriteU32(c.SP + 72u, c.S0);
            c.RA = 0x80015A94u;
            // func_800A43B8 runs with the caller's argument registers still in A0–A3. Its result,
            // masked to 0..4095, is written to *A1 and used as an index into the table of 4-byte
            // entries at 0x800E0000+4576.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0xFFFu;
            c.A0 = 0x800E0000u;
            c.A0 = c.A0 + 4576u;
            a.WriteU32(c.S2, c.V0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            // S3[0] = (first signed halfword of the entry * S1+28 halfword) >> 12. For example,
            // 2048 and 64 give 32.
            c.V1 = (uint)((int)(short)a.ReadU16(c.V0));
            c.V0 = a.ReadU16(c.S1 + 28u);
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.T0 = (uint)((int)c.LO);
            c.V0 = (uint)((int)c.T0 >> 12);
            a.WriteU16(c.S3, (ushort)c.V0);
            // S3[1] is minus half the S1+30 halfword, using an arithmetic shift, so 40 gives -20
            // and 41 gives -21.
            c.V0 = a.ReadU16(c.S1 + 30u);
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((long)((long)(int)c.V0 >> 1));
            a.WriteU16(c.S3 + 2u, (ushort)c.V0);
            // The index is reloaded from *A1 and masked again. The entry's second halfword, scaled
            // the same way, becomes the third component.
            c.V0 = a.ReadU32(c.S2);
            c.V0 = c.V0 & 0xFFFu;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V1 = (uint)((int)(short)a.ReadU16(c.V0 + 2u));
            c.V0 = a.ReadU16(c.S1 + 28u);
            c.LO = (uint)((int)c.V1 * (int)c.V0);
            c.HI = (uint)(((long)(int)c.V1 * (int)c.V0) >> 32);
            c.T0 = (uint)((int)c.LO);
            c.V0 = (uint)((int)c.T0 >> 12);
        }
        a.WriteU16(c.S3 + 4u, (ushort)c.V0);
        c.RA = a.ReadU32(c.SP + 88u);
        c.S3 = a.ReadU32(c.SP + 84u);
        c.S2 = a.ReadU32(c.SP + 80u);
        c.S1 = a.ReadU32(c.SP + 76u);
        c.S0 = a.ReadU32(c.SP + 72u);
        c.SP = c.SP + 96u;
        return;
    }

    /// <summary>
    /// A0 is the object (T2) and A1 is the chosen index into four 6-byte entries at
    /// 0x80020000-18640, laid out as byte, byte, halfword, halfword. Every entry's two flags are
    /// updated, then the chosen entry's fields are copied into the object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015B28(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.T2 = c.A0;
        c.A3 = 0u;
        // T0 is the scratchpad base; the word at +164 is the root pointer that both flag chains
        // start from.
        c.T0 = 0x1F800000u;
        c.V1 = 0x80020000u;
        c.V1 = c.V1 - 18640u;
        // T1 = table + A1*6, computed as ((A1*2)+A1)*2. For example, A1=2 gives offset 12.
        c.V0 = (uint)((int)c.A1 << 1);
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.T1 = c.V0 + c.V1;
        c.A2 = c.V1;
        while (true)
        {
            // Interrupts.Poll runs once per pass, so pending interrupt work is serviced during the
            // four passes.
            Interrupts.Poll(c, m);
            // A2 always equals table + A3*6, so when A3 equals A1 the reads through T1 hit the
            // same entry that A2 would.
            if (c.A3 == c.A1)
            {
                // For the chosen entry, bit 0 is set in the byte at index entry.byte0 of the array
                // reached by following +116, +4, +32 and +20 from the root. Bit 0 is also cleared
                // in the halfword at +78 of record entry.byte1 in the array found through root+124
                // and then +4.
                c.V0 = a.ReadU32(c.T0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.A0 = a.ReadU8(c.T1);
                c.V1 = a.ReadU32(c.V0 + 20u);
                c.V1 = c.V1 + c.A0;
                c.V0 = a.ReadU8(c.V1);
                c.V0 = c.V0 | 0x1u;
                a.WriteU8(c.V1, (byte)c.V0);
                c.A0 = a.ReadU8(c.T1 + 1u);
                c.V0 = a.ReadU32(c.T0 + 164u);
                // The record stride is ((b*2)+b)<<5 = b*96, so a byte of 3 gives offset 288.
                c.V1 = (uint)((int)c.A0 << 1);
                c.V0 = a.ReadU32(c.V0 + 124u);
                c.V1 = c.V1 + c.A0;
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.V1 = (uint)((int)c.V1 << 5);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 0xFFFEu;
            }
            else
            {
                // Every other entry gets the opposite treatment: the byte's bit 0 is cleared and
                // the halfword's bit 0 is set.
                c.V0 = a.ReadU32(c.T0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 116u);
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.V0 = a.ReadU32(c.V0 + 32u);
                c.A0 = a.ReadU8(c.A2);
                c.V1 = a.ReadU32(c.V0 + 20u);
                c.V1 = c.V1 + c.A0;
                c.V0 = a.ReadU8(c.V1);
                c.V0 = c.V0 & 0xFEu;
                a.WriteU8(c.V1, (byte)c.V0);
                c.A0 = a.ReadU8(c.A2 + 1u);
                c.V0 = a.ReadU32(c.T0 + 164u);
                c.V1 = (uint)((int)c.A0 << 1);
                c.V0 = a.ReadU32(c.V0 + 124u);
                c.V1 = c.V1 + c.A0;
                c.V0 = a.ReadU32(c.V0 + 4u);
                c.V1 = (uint)((int)c.V1 << 5);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 0x1u;
            }
            a.WriteU16(c.V1 + 78u, (ushort)c.V0);
            c.A3 = c.A3 + 1u;
            // The loop stops after four passes with A3 = 4 whatever A1 is. An A1 outside 0..3
            // matches no pass, so all four entries take the else branch.
            c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }
            c.A2 = c.A2 + 6u;
        }
        c.A2 = c.A2 + 6u;
        c.V1 = 0x80020000u;
        c.V1 = c.V1 - 18640u;
        c.V0 = (uint)((int)c.A1 << 1);
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)((int)c.V0 << 1);
        c.V0 = c.V0 + c.V1;
        // The object receives the pass count 4 at +22 and the chosen entry's fields at +24..30,
        // with the bytes zero-extended into halfwords.
        a.WriteU16(c.T2 + 22u, (ushort)c.A3);
        c.V1 = a.ReadU8(c.V0);
        a.WriteU16(c.T2 + 24u, (ushort)c.V1);
        c.V1 = a.ReadU8(c.V0 + 1u);
        a.WriteU16(c.T2 + 26u, (ushort)c.V1);
        c.V1 = a.ReadU16(c.V0 + 2u);
        a.WriteU16(c.T2 + 28u, (ushort)c.V1);
        c.V0 = a.ReadU16(c.V0 + 4u);
        a.WriteU16(c.T2 + 30u, (ushort)c.V0);
        return;
    }

    /// <summary>
    /// Builds a vector {x, y, 0x1000} at SP+16 for the structure S0, read from root+144. Each
    /// coordinate is the word at S0+32 plus two table entries, shifted right by A3+1 and by A3
    /// respectively. A3 is chosen from a state byte at root+92.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015C88_ps(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V0 = 0x1F800000u;
        c.V1 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        // The state byte minus 1, sign-extended from 8 bits, indexes a 15-word table at
        // 0x80010000+304. A byte of 0 becomes -1 and fails the unsigned < 15 test, as does any
        // byte of 16 or more; those cases use shift 7.
        c.V0 = a.ReadU8(c.V1 + 92u);
        c.S0 = a.ReadU32(c.V1 + 144u);
        c.V0 = (uint)((int)c.V0 - 1);
        c.V0 = (uint)((int)c.V0 << 24);
        c.A0 = (uint)((int)c.V0 >> 24);
        c.V0 = (uint)(c.A0 < 15u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.V0 = 0x80010000u;
            c.A3 = 7u;
        }
        else
        {
            c.V0 = 0x80010000u;
            c.V0 = c.V0 + 304u;
            c.V1 = (uint)((int)c.A0 << 2);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // The table holds code addresses, and known targets set the shift directly. For
            // example, 0x80015CD8 gives 6 and 0x80015CE0 gives 5, matching their entry points.
            switch (c.V0)
            {
                case 0x80015CD8u:
                    c.A3 = 6u;
                    break;
                case 0x80015CE0u:
                    c.A3 = 5u;
                    break;
                case 0x80015CE8u:
                    c.A3 = 12u;
                    break;
                case 0x80015CF0u:
                    c.A3 = 4u;
                    break;
                case 0x80015CF8u:
                    c.A3 = 7u;
                    break;
                default:
                    // Any other address is called through Dispatcher.Call, and this method then
                    // returns at once without restoring RA, S0 or SP. The entry points in this
                    // file unwind the 40-byte frame themselves, relying on S0 and the words saved
                    // at SP+32/36.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        c.A1 = 0x800E0000u;
        c.A1 = c.A1 + 4576u;
        // x = S0+32 word + (first halfword of entry[S0+36 & 0xFFF] >> (A3+1)) + (first halfword of
        // entry[S0+40 & 0xFFF] >> A3). For example, with A3 = 6 and both entries 4096, x gains 32
        // + 64 = 96.
        c.A2 = c.A3 + 1u;
        c.V0 = a.ReadU16(c.S0 + 36u);
        c.V1 = a.ReadU32(c.S0 + 32u);
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.A0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A0 = (uint)((int)c.A0 >> (int)(c.A2 & 31));
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V1 = c.V1 + c.A0;
        c.V0 = (uint)((int)c.V0 >> (int)(c.A3 & 31));
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16u, c.V1);
        // y repeats this with the halfwords at S0+38 and S0+42, but starts from the same S0+32
        // word as x.
        c.V1 = a.ReadU16(c.S0 + 38u);
        c.V0 = a.ReadU16(c.S0 + 42u);
        c.A0 = a.ReadU32(c.S0 + 32u);
        c.V1 = c.V1 & 0xFFFu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V1 = (uint)((int)(short)a.ReadU16(c.V1));
        c.A1 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = 0x1000u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = 0x800F0000u;
        // When the global word at 0x800F0000-4496 is nonzero, S0+44 is first refreshed with
        // func_8003B394(root pointer, halfword S0+24, 0). Otherwise the existing S0+44 value is
        // used.
        c.V0 = a.ReadU32(c.V0 - 4496u);
        c.V1 = (uint)((int)c.V1 >> (int)(c.A2 & 31));
        c.A0 = c.A0 + c.V1;
        c.A1 = (uint)((int)c.A1 >> (int)(c.A3 & 31));
        c.A0 = c.A0 + c.A1;
        if (c.V0 == 0u)
        {
            a.WriteU32(c.SP + 20u, c.A0);
        }
        else
        {
            a.WriteU32(c.SP + 20u, c.A0);
            c.V0 = 0x1F800000u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.A1 = a.ReadU16(c.S0 + 24u);
            c.A2 = 0u;
            c.RA = 0x80015DB0u;
            MediEvil_game.func_8003B394(c, m);
            a.WriteU32(c.S0 + 44u, c.V0);
        }
        c.A0 = a.ReadU32(c.S0 + 44u);
        c.A1 = c.SP + 16u;
        c.RA = 0x80015DC0u;
        // func_800A8C80 receives the S0+44 word and the vector at SP+16.
        MediEvil_game.func_800A8C80(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Entry point that runs the shared tail of func_80015C88_ps with shift 6. It needs S0 already
    /// set and the 40-byte frame in place, with RA at SP+36 and S0 at SP+32, and it removes that
    /// frame on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015CD8_ps(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A3 = 6u;
        c.A1 = 0x800E0000u;
        c.A1 = c.A1 + 4576u;
        c.A2 = c.A3 + 1u;
        c.V0 = a.ReadU16(c.S0 + 36u);
        c.V1 = a.ReadU32(c.S0 + 32u);
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.A0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = a.ReadU16(c.S0 + 40u);
        // With shift 6, the first entry of each pair is shifted by 7 and the second by 6, so
        // entries of -4096 contribute -32 and -64.
        c.A0 = (uint)((int)c.A0 >> (int)(c.A2 & 31));
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V1 = c.V1 + c.A0;
        c.V0 = (uint)((int)c.V0 >> (int)(c.A3 & 31));
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16u, c.V1);
        c.V1 = a.ReadU16(c.S0 + 38u);
        c.V0 = a.ReadU16(c.S0 + 42u);
        c.A0 = a.ReadU32(c.S0 + 32u);
        c.V1 = c.V1 & 0xFFFu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V1 = (uint)((int)(short)a.ReadU16(c.V1));
        c.A1 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = 0x1000u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 4496u);
        c.V1 = (uint)((int)c.V1 >> (int)(c.A2 & 31));
        c.A0 = c.A0 + c.V1;
        c.A1 = (uint)((int)c.A1 >> (int)(c.A3 & 31));
        c.A0 = c.A0 + c.A1;
        if (c.V0 == 0u)
        {
            a.WriteU32(c.SP + 20u, c.A0);
        }
        else
        {
            a.WriteU32(c.SP + 20u, c.A0);
            c.V0 = 0x1F800000u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.A1 = a.ReadU16(c.S0 + 24u);
            c.A2 = 0u;
            c.RA = 0x80015DB0u;
            MediEvil_game.func_8003B394(c, m);
            a.WriteU32(c.S0 + 44u, c.V0);
        }
        c.A0 = a.ReadU32(c.S0 + 44u);
        c.A1 = c.SP + 16u;
        c.RA = 0x80015DC0u;
        MediEvil_game.func_800A8C80(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Same tail as func_80015CD8_ps but with shift 5 (so A2 = 6), under the same frame and S0
    /// preconditions.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015CE0_ps(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.A3 = 5u;
        c.A1 = 0x800E0000u;
        c.A1 = c.A1 + 4576u;
        c.A2 = c.A3 + 1u;
        c.V0 = a.ReadU16(c.S0 + 36u);
        c.V1 = a.ReadU32(c.S0 + 32u);
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.A0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = a.ReadU16(c.S0 + 40u);
        c.A0 = (uint)((int)c.A0 >> (int)(c.A2 & 31));
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V1 = c.V1 + c.A0;
        // With shift 5, entries of 4096 contribute 64 (shifted by 6) and 128 (shifted by 5).
        c.V0 = (uint)((int)c.V0 >> (int)(c.A3 & 31));
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 16u, c.V1);
        c.V1 = a.ReadU16(c.S0 + 38u);
        c.V0 = a.ReadU16(c.S0 + 42u);
        c.A0 = a.ReadU32(c.S0 + 32u);
        c.V1 = c.V1 & 0xFFFu;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V0 & 0xFFFu;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V1 = (uint)((int)(short)a.ReadU16(c.V1));
        c.A1 = (uint)((int)(short)a.ReadU16(c.V0));
        c.V0 = 0x1000u;
        a.WriteU32(c.SP + 24u, c.V0);
        c.V0 = 0x800F0000u;
        c.V0 = a.ReadU32(c.V0 - 4496u);
        c.V1 = (uint)((int)c.V1 >> (int)(c.A2 & 31));
        c.A0 = c.A0 + c.V1;
        c.A1 = (uint)((int)c.A1 >> (int)(c.A3 & 31));
        c.A0 = c.A0 + c.A1;
        if (c.V0 == 0u)
        {
            a.WriteU32(c.SP + 20u, c.A0);
        }
        else
        {
            a.WriteU32(c.SP + 20u, c.A0);
            c.V0 = 0x1F800000u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.A1 = a.ReadU16(c.S0 + 24u);
            c.A2 = 0u;
            c.RA = 0x80015DB0u;
            MediEvil_game.func_8003B394(c, m);
            a.WriteU32(c.S0 + 44u, c.V0);
        }
        c.A0 = a.ReadU32(c.S0 + 44u);
        c.A1 = c.SP + 16u;
        c.RA = 0x80015DC0u;
        MediEvil_game.func_800A8C80(c, m);
        c.RA = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 40u;
        return;
    }
};
