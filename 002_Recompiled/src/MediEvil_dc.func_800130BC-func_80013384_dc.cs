/*
 * Game-state routines written against MIPS-style registers on a CpuContext: arguments in A0–A3,
 * results in V0, and RA and S registers spilled into frames carved from SP. Most of them reach
 * their data through the pointer stored at offset 164 of the fixed base 528482304. func_800130BC
 * sets bytes +16..+18 of one shared object to 128, 255, 255 and sets a flag word that
 * func_80013348 clears. func_8001328C_dc and func_800132A4_dc then count those bytes down to zero
 * and, once the word they form is zero, mark the owner and call func_8004847C. func_800131F8_dc
 * and func_80013244_dc fire once each time a watched value equals 20 or 16. func_80013354 fills a
 * large state block, and func_80013384_dc repeats its tail using registers and a frame its caller
 * has already set up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Calls func_80047FC8, then reaches one object three times through the chain base+164 → +116 →
    /// +8 → +20 → +0. The first visit sets bit 0x8 of its halfword +14, the second passes it to
    /// func_8003BAF0, and the third stores 128, 255, 255 in bytes +16..+18. It ends by calling
    /// func_80046D74(1, 1) and setting the word at 0x800F0000-0x10FC to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800130BC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24u;
        mem.WriteU32((c.SP + 20u), c.RA);
        mem.WriteU32((c.SP + 16u), c.S0);
        // RA gets a constant before each call and is only restored from the frame at the end, so
        // the copy saved at SP+20 is what the caller gets back.
        c.RA = 2147561676u;
        MediEvil_game.func_80047FC8(c, m);
        // S0 keeps the base across the calls below, since only S registers survive a call; A0, V0
        // and V1 are rebuilt from memory after each call.
        c.S0 = 528482304u;
        c.A0 = mem.ReadU32((c.S0 + 164));
        c.V0 = mem.ReadU32((c.A0 + 116));
        c.V0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V0 + 20));
        c.V1 = mem.ReadU32((c.V0 + 0));
        c.V0 = mem.ReadU16((c.V1 + 14));
        // OR with 8 sets only bit 3 of the halfword; the other bits are kept.
        c.V0 |= 8u;
        mem.WriteU16((c.V1 + 14), (ushort)c.V0);
        c.V0 = mem.ReadU32((c.A0 + 116));
        c.V0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V0 + 20));
        c.A0 = mem.ReadU32((c.V0 + 0));
        c.RA = 2147561772u;
        MediEvil_game.func_8003BAF0(c, m);
        // After func_8003BAF0 only S0 is relied on, so the whole chain is walked again from the
        // base.
        c.V0 = mem.ReadU32((c.S0 + 164));
        c.V0 = mem.ReadU32((c.V0 + 116));
        c.V0 = mem.ReadU32((c.V0 + 8));
        c.A0 = 1u;
        c.V0 = mem.ReadU32((c.V0 + 20));
        c.V1 = 128u;
        c.V0 = mem.ReadU32((c.V0 + 0));
        c.A1 = c.A0;
        // func_8001328C_dc and func_800132A4_dc later count these same three bytes down by 3 per
        // call.
        mem.WriteU8((c.V0 + 16), (byte)c.V1);
        c.V0 += 16u;
        c.V1 = 255u;
        mem.WriteU8((c.V0 + 1), (byte)c.V1);
        mem.WriteU8((c.V0 + 2), (byte)c.V1);
        c.RA = 2147561836u;
        MediEvil_game.func_80046D74(c, m);
        // 0x800F0000 - 0x10FC is 0x800EEF04; func_80013348 writes 0 to this same word.
        c.V1 = 0x800F0000u;
        c.RA = mem.ReadU32((c.SP + 20));
        c.S0 = mem.ReadU32((c.SP + 16));
        c.V0 = 1u;
        mem.WriteU32((c.V1 - 0x10FCu), c.V0);
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// Acts only when the signed byte at +92 of the object at base+164 equals 3. It then clears bit
    /// 0x2000 in word +72 of the object returned by func_80049B64(44126, 1), and the same bit in
    /// word +40 of the object that one points to at +12. Last, it clears bit 0x400 in halfword +32
    /// of the object returned by func_8005BB9C(44139).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013188(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32((c.V0 + 164));
        c.SP -= 24u;
        mem.WriteU32((c.SP + 16), c.RA);
        // The byte is sign-extended, so stored values 128–255 read as negative and never match 3.
        c.V1 = (uint)(sbyte)mem.ReadU8((c.V0 + 92));
        c.V0 = 3u;
        if (c.V1 != c.V0)
        {
            c.A0 = 44126u;
        }
        else
        {
            c.A0 = 44126u;
            c.A1 = 1u;
            c.RA = 2147561904u;
            MediEvil_game.func_80049B64(c, m);
            // 4294959103 is 0xFFFFDFFF: ANDing with it clears only bit 13 (0x2000), and the same
            // mask serves both words.
            c.A2 = 4294959103u;
            // V0 still holds the result of func_80049B64; its word +12 gives the second object to
            // update.
            c.V1 = mem.ReadU32((c.V0 + 72));
            c.A1 = mem.ReadU32((c.V0 + 12));
            c.V1 &= c.A2;
            mem.WriteU32((c.V0 + 72), c.V1);
            c.V0 = mem.ReadU32((c.A1 + 40));
            c.A0 = 44139u;
            c.V0 &= c.A2;
            mem.WriteU32((c.A1 + 40), c.V0);
            c.RA = 2147561944u;
            MediEvil_game.func_8005BB9C(c, m);
            c.V1 = mem.ReadU16((c.V0 + 32));
            // 64511 is 0xFBFF, so only bit 10 (0x400) of the halfword is cleared.
            c.V1 &= 64511u;
            mem.WriteU16((c.V0 + 32), (ushort)c.V1);
        }

        c.RA = mem.ReadU32((c.SP + 16));
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// When the signed halfword at 0x800F0000-0x2404 (0x800EDBFC) equals 20, it is replaced with
    /// -1, then func_80046D74(2, 1) and func_80064148(0x8001C838, 0) are called. Returns 0 in V0
    /// either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131F8_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 24u;
        c.A0 = 0x800F0000u;
        // Read as signed 16 bits, the 0xFFFF written below compares as -1, so the branch does not
        // fire again until the halfword is set to 20 once more.
        c.V1 = (uint)(short)mem.ReadU16((c.A0 - 0x2404u));
        c.V0 = 20u;
        if (c.V1 != c.V0)
        {
            // RA is saved in both branches because the reload after the if is shared.
            mem.WriteU32((c.SP + 16), c.RA);
        }
        else
        {
            mem.WriteU32((c.SP + 16), c.RA);
            c.V0 = uint.MaxValue;
            mem.WriteU16((c.A0 - 0x2404u), (ushort)c.V0);
            c.A0 = 2u;
            c.A1 = 1u;
            c.RA = 2147562020u;
            MediEvil_game.func_80046D74(c, m);
            // 0x80020000 - 14280 gives 0x8001C838 as the first argument.
            c.A0 = 0x80020000u;
            c.A0 -= 14280u;
            c.A1 = 0u;
            c.RA = 2147562036u;
            MediEvil_game.func_80064148(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 16));
        c.V0 = 0u;
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// When the signed byte at +92 of the object at base+164 → +116 is 16, the byte is reset to 0
    /// and func_80046D74(3, 1) is called, so the call happens once each time the byte is set to 16.
    /// Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013244_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32((c.V0 + 164));
        c.SP -= 24u;
        mem.WriteU32((c.SP + 16), c.RA);
        c.A0 = mem.ReadU32((c.V0 + 116));
        // This is not the byte func_80013188 tests: the pointer at +116 is followed first.
        c.V1 = (uint)(sbyte)mem.ReadU8((c.A0 + 92));
        c.V0 = 16u;
        if (c.V1 == c.V0)
        {
            mem.WriteU8((c.A0 + 92), (byte)0);
            c.A0 = 3u;
            c.A1 = 1u;
            c.RA = 2147562108u;
            MediEvil_game.func_80046D74(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 16));
        c.V0 = 0u;
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// Lowers bytes +16, +17 and +18 of the chained object by 3, clamping each at 0. When the
    /// 32-bit word at +16 (those bytes plus +19) is zero, it sets bit 0x8000 in word +76 of the
    /// base+164 object and calls func_8004847C(that object, 3). From 128, 255, 255 the first byte
    /// reaches 0 on call 43 and the others on call 85, so with byte +19 zero the call first happens
    /// on call 85 and repeats on every later call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001328C_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // A3 keeps the base so the base+164 pointer can be reloaded in the zero branch after A0 is
        // reused.
        c.A3 = 528482304u;
        c.V0 = mem.ReadU32((c.A3 + 164));
        c.SP -= 24u;
        mem.WriteU32((c.SP + 16), c.RA);
        c.V0 = mem.ReadU32((c.V0 + 116));
        c.V0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V0 + 20));
        c.A1 = mem.ReadU32((c.V0 + 0));
        c.A0 = 0u;
        // ReadU8 zero-extends, and the unsigned subtract tested as int catches values below 3: 2 −
        // 3 wraps to 0xFFFFFFFF, which is negative, so the 0 in A0 is stored, while 3 − 3 stores 0
        // directly.
        c.V0 = mem.ReadU8((c.A1 + 16));
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            // V1 points at byte +16 so the next two bytes are addressed as V1+1 and V1+2.
            c.V1 = c.A1 + 16u;
        }
        else
        {
            c.V1 = c.A1 + 16u;
            c.A0 = c.V0;
        }

        mem.WriteU8((c.A1 + 16), (byte)c.A0);
        // Same clamp for byte +17; A2 defaults to 0 and is written inside the next if, so both
        // branches store it.
        c.V0 = mem.ReadU8((c.V1 + 1));
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            c.A2 = 0u;
        }
        else
        {
            c.A2 = 0u;
            c.A2 = c.V0;
        }

        c.V0 = mem.ReadU8((c.V1 + 2));
        // A0 is reset to 0 here because it still holds the first clamp's result.
        c.A0 = 0u;
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            mem.WriteU8((c.V1 + 1), (byte)c.A2);
        }
        else
        {
            mem.WriteU8((c.V1 + 1), (byte)c.A2);
            c.A0 = c.V0;
        }

        mem.WriteU8((c.V1 + 2), (byte)c.A0);
        // Reading +16 as one word tests all four bytes at once; byte +19 is never written here, so
        // it must be zero for the branch below to run.
        c.V0 = mem.ReadU32((c.A1 + 16));
        if (c.V0 != 0u)
        {
            c.A1 = 3u;
        }
        else
        {
            c.A1 = 3u;
            c.A0 = mem.ReadU32((c.A3 + 164));
            c.V0 = mem.ReadU32((c.A0 + 76));
            // OR with 32768 sets bit 15 of word +76 and keeps the rest.
            c.V0 |= 32768u;
            mem.WriteU32((c.A0 + 76), c.V0);
            c.RA = 2147562296u;
            MediEvil_game.func_8004847C(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 16));
        c.V0 = 0u;
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// Performs the same countdown as func_8001328C_dc from the +8 step on, with V0 (the pointer at
    /// base+164 → +116) and A3 (the base) taken as given on entry. It never lowers SP or saves RA,
    /// yet reloads RA from SP+16 and raises SP by 24. The caller must therefore have built that
    /// 24-byte frame with RA at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V0 + 20));
        c.A1 = mem.ReadU32((c.V0 + 0));
        c.A0 = 0u;
        c.V0 = mem.ReadU8((c.A1 + 16));
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            c.V1 = c.A1 + 16u;
        }
        else
        {
            c.V1 = c.A1 + 16u;
            c.A0 = c.V0;
        }

        mem.WriteU8((c.A1 + 16), (byte)c.A0);
        c.V0 = mem.ReadU8((c.V1 + 1));
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            c.A2 = 0u;
        }
        else
        {
            c.A2 = 0u;
            c.A2 = c.V0;
        }

        c.V0 = mem.ReadU8((c.V1 + 2));
        c.A0 = 0u;
        c.V0 -= 3u;
        if ((int)c.V0 < 0)
        {
            mem.WriteU8((c.V1 + 1), (byte)c.A2);
        }
        else
        {
            mem.WriteU8((c.V1 + 1), (byte)c.A2);
            c.A0 = c.V0;
        }

        mem.WriteU8((c.V1 + 2), (byte)c.A0);
        c.V0 = mem.ReadU32((c.A1 + 16));
        if (c.V0 != 0u)
        {
            c.A1 = 3u;
        }
        else
        {
            c.A1 = 3u;
            // A3 is never assigned in this method, so the base comes from its value on entry.
            c.A0 = mem.ReadU32((c.A3 + 164));
            c.V0 = mem.ReadU32((c.A0 + 76));
            c.V0 |= 32768u;
            mem.WriteU32((c.A0 + 76), c.V0);
            c.RA = 2147562296u;
            MediEvil_game.func_8004847C(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 16));
        c.V0 = 0u;
        c.SP += 24u;
        return;
    }

    /// <summary>
    /// Clears the word at 0x800F0000-0x10FC that func_800130BC sets to 1; no frame and no calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013348(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800F0000u;
        mem.WriteU32((c.V0 - 0x10FCu), (uint)0);
    }

    /// <summary>
    /// Fills the state block pointed to by +144 of the base+164 object. It stores values from
    /// func_80049B64 and func_8003B27C and sets fixed halfwords. It prepares two sub-records
    /// through the routine at 0x8001661C and stores two objects made by func_80055BA0. It then sets
    /// owner flags and calls func_8005E1DC(5), running the func_80043434 / func_800434EC step only
    /// when that result is not 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013354(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Frame layout: S0–S3 and RA at SP+40..56, outgoing argument words at SP+16 and SP+20, and
        // a parameter record at SP+24..35.
        c.SP -= 64u;
        mem.WriteU32((c.SP + 40), c.S0);
        c.S0 = 528482304u;
        c.V0 = mem.ReadU32((c.S0 + 164));
        mem.WriteU32((c.SP + 56), c.RA);
        mem.WriteU32((c.SP + 52), c.S3);
        mem.WriteU32((c.SP + 48), c.S2);
        mem.WriteU32((c.SP + 44), c.S1);
        // S3 holds the block pointer for the whole function, with S0 as the base and S1 as
        // 0x800F0000; being S registers, all three survive the calls.
        c.S3 = mem.ReadU32((c.V0 + 144));
        c.S1 = 0x800F0000u;
        c.RA = 2147562368u;
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147562380u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 24218u;
        c.A1 = 0u;
        c.RA = 2147562392u;
        MediEvil_game.func_80049B64(c, m);
        // The func_80049B64 result is stored at block+0 and also passed as the first argument of
        // func_8003B27C, whose result goes to block+4.
        c.A0 = c.V0;
        c.A1 = 13u;
        c.A2 = 0u;
        mem.WriteU32((c.S3 + 0), c.A0);
        c.RA = 2147562412u;
        MediEvil_game.func_8003B27C(c, m);
        mem.WriteU32((c.S3 + 4), c.V0);
        c.V0 = 40u;
        mem.WriteU16((c.S3 + 12), (ushort)c.V0);
        c.V0 = 2048u;
        mem.WriteU16((c.S3 + 56), (ushort)c.V0);
        c.V0 = 928u;
        mem.WriteU16((c.S3 + 300), (ushort)c.V0);
        c.V0 = 50u;
        mem.WriteU16((c.S3 + 302), (ushort)c.V0);
        c.V0 = mem.ReadU32((c.S0 + 164));
        c.V1 = mem.ReadU32((c.S3 + 0));
        // Sub-record at block+300 gets 928 and 50 at +0/+2, the base+164 pointer plus 36 at +104
        // (block+404) and a halfword at +108 (block+408) before the call.
        c.A0 = c.S3 + 300u;
        mem.WriteU16((c.S3 + 8), (ushort)0);
        mem.WriteU16((c.S3 + 10), (ushort)0);
        mem.WriteU32((c.S3 + 20), (uint)0);
        c.V0 += 36u;
        mem.WriteU32((c.S3 + 404), c.V0);
        // block+408 takes halfword +476 of the object at +144 of the value at block+0.
        c.V0 = mem.ReadU32((c.V1 + 144));
        c.A1 = 963u;
        c.V0 = mem.ReadU16((c.V0 + 476));
        c.A2 = 1u;
        mem.WriteU16((c.S3 + 408), (ushort)c.V0);
        c.RA = 2147562504u;
        Dispatcher.Call(c, m, 0x8001661Cu);
        // Second sub-record at block+64 uses the same layout: 384 and 20 at +0/+2 and the pointer
        // plus 36 at +104 (block+168), with the same A1 = 963, A2 = 1.
        c.A0 = c.S3 + 64u;
        c.A1 = 963u;
        c.A2 = 1u;
        c.V0 = 384u;
        mem.WriteU16((c.S3 + 64), (ushort)c.V0);
        c.V0 = mem.ReadU32((c.S0 + 164));
        c.V1 = 20u;
        mem.WriteU16((c.S3 + 66), (ushort)c.V1);
        c.V0 += 36u;
        mem.WriteU32((c.S3 + 168), c.V0);
        c.RA = 2147562548u;
        Dispatcher.Call(c, m, 0x8001661Cu);
        c.S0 = 1u;
        // V1 is the pointer stored at 0x800F0000-0x226C; its words +1180 and +17544 are copied
        // into the parameter record.
        c.V1 = mem.ReadU32((c.S1 - 0x226Cu));
        c.S2 = 8u;
        mem.WriteU32((c.S3 + 288), (uint)0);
        mem.WriteU32((c.S3 + 456), (uint)0);
        mem.WriteU32((c.S3 + 468), (uint)0);
        mem.WriteU32((c.S3 + 224), (uint)0);
        mem.WriteU32((c.S3 + 228), (uint)0);
        mem.WriteU32((c.S3 + 276), (uint)0);
        // Record at SP+24 holds bytes 1, 1, 8 and then the two copied words; its address goes in
        // A0 and 24 in A1.
        mem.WriteU8((c.SP + 24), (byte)c.S0);
        mem.WriteU8((c.SP + 25), (byte)c.S0);
        mem.WriteU8((c.SP + 26), (byte)c.S2);
        c.V0 = mem.ReadU32((c.V1 + 1180));
        c.A0 = c.SP + 24u;
        mem.WriteU32((c.SP + 28), c.V0);
        c.V0 = mem.ReadU32((c.V1 + 17544));
        c.A1 = 24u;
        mem.WriteU32((c.SP + 32), c.V0);
        c.RA = 2147562624u;
        MediEvil_game.func_80055BA0(c, m);
        // The first result goes to block+488; V1 is reloaded because the call may change it, and
        // the record is rebuilt with first byte 4 for a second call whose result goes to
        // block+236.
        c.V1 = mem.ReadU32((c.S1 - 0x226Cu));
        mem.WriteU32((c.S3 + 488), c.V0);
        c.V0 = 4u;
        mem.WriteU8((c.SP + 24), (byte)c.V0);
        mem.WriteU8((c.SP + 25), (byte)c.S0);
        mem.WriteU8((c.SP + 26), (byte)c.S2);
        c.V0 = mem.ReadU32((c.V1 + 1180));
        c.A0 = c.SP + 24u;
        mem.WriteU32((c.SP + 28), c.V0);
        c.V0 = mem.ReadU32((c.V1 + 17544));
        c.A1 = 24u;
        mem.WriteU32((c.SP + 32), c.V0);
        c.RA = 2147562676u;
        MediEvil_game.func_80055BA0(c, m);
        c.A2 = 0u;
        c.V1 = 0x80020000u;
        mem.WriteU32((c.S3 + 236), c.V0);
        // The word at 0x80020000-0x3CD8 is written into the first word of the object at +8 of the
        // new object.
        c.A0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V1 - 0x3CD8u));
        c.A1 = c.A2;
        mem.WriteU32((c.A0 + 0), c.V0);
        // Four passes: A2 reaches 4 after its fourth increment, and A1 steps by 104. Bit 0x4 is
        // set in halfword +28 of the entries at offsets 0, 104, 208 and 312 from the array pointer
        // at +32 of the block+236 object. Interrupts.Poll runs once per pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32((c.S3 + 236));
            c.V1 = mem.ReadU32((c.V0 + 32));
            c.A2 += 1u;
            c.V1 = c.A1 + c.V1;
            c.V0 = mem.ReadU16((c.V1 + 28));
            c.V0 |= 4u;
            mem.WriteU16((c.V1 + 28), (ushort)c.V0);
            c.V0 = (uint)((c.A2 < 4u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.A1 += 104u;
        }

        c.A1 += 104u;
        c.A0 = 5u;
        c.V0 = 528482304u;
        c.A1 = mem.ReadU32((c.V0 + 164));
        c.V0 = uint.MaxValue;
        // Words +280 and +284 start at 0xFFFFFFFF.
        mem.WriteU32((c.S3 + 280), c.V0);
        mem.WriteU32((c.S3 + 284), c.V0);
        c.V0 = mem.ReadU32((c.A1 + 80));
        c.V1 = mem.ReadU8((c.A1 + 52));
        // Bit 0x10 is set in word +80, and AND with 243 (0xF3) clears bits 2 and 3 of byte +52.
        c.V0 |= 16u;
        c.V1 &= 243u;
        mem.WriteU32((c.A1 + 80), c.V0);
        mem.WriteU8((c.A1 + 52), (byte)c.V1);
        c.RA = 2147562804u;
        MediEvil_game.func_8005E1DC(c, m);
        c.V1 = 1u;
        if (c.V0 == c.V1)
        {
            c.A0 = 5u;
        }
        else
        {
            c.A0 = 5u;
            c.A1 = 3u;
            c.A2 = 45060u;
            c.V0 = 20393u;
            c.A3 = 65495u;
            // func_80043434 gets 5, 3, 45060 and 65495 in A0–A3, plus 20393 and 0 in the outgoing
            // stack slots at SP+16 and SP+20.
            mem.WriteU32((c.SP + 16), c.V0);
            mem.WriteU32((c.SP + 20), (uint)0);
            c.RA = 2147562844u;
            MediEvil_game.func_80043434(c, m);
            c.V1 = 0x800F0000u;
            c.V1 -= 0x1670u;
            c.V0 = mem.ReadU32((c.V1 + 40u));
            // 262144 is 0x40000, setting bit 18 of the word at 0x800EE9B8 before func_800434EC.
            c.A0 = 262144u;
            c.V0 |= c.A0;
            mem.WriteU32((c.V1 + 40u), c.V0);
            c.RA = 2147562872u;
            MediEvil_game.func_800434EC(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 56));
        c.S3 = mem.ReadU32((c.SP + 52));
        c.S2 = mem.ReadU32((c.SP + 48));
        c.S1 = mem.ReadU32((c.SP + 44));
        c.S0 = mem.ReadU32((c.SP + 40));
        c.SP += 64u;
        return;
    }

    /// <summary>
    /// Repeats func_80013354 from its func_80046D74 call onward, passing the incoming A0 as both
    /// arguments. It builds no frame, yet uses S0 as the base, S1 as 0x800F0000 and S3 as the block
    /// pointer, and at the end reloads RA and S0–S3 from SP+40..56 and raises SP by 64. The caller
    /// must already have those registers and that 64-byte frame in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013384_dc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A1 = c.A0;
        c.RA = 2147562380u;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 24218u;
        c.A1 = 0u;
        c.RA = 2147562392u;
        MediEvil_game.func_80049B64(c, m);
        c.A0 = c.V0;
        c.A1 = 13u;
        c.A2 = 0u;
        mem.WriteU32((c.S3 + 0), c.A0);
        c.RA = 2147562412u;
        MediEvil_game.func_8003B27C(c, m);
        mem.WriteU32((c.S3 + 4), c.V0);
        c.V0 = 40u;
        mem.WriteU16((c.S3 + 12), (ushort)c.V0);
        c.V0 = 2048u;
        mem.WriteU16((c.S3 + 56), (ushort)c.V0);
        c.V0 = 928u;
        mem.WriteU16((c.S3 + 300), (ushort)c.V0);
        c.V0 = 50u;
        mem.WriteU16((c.S3 + 302), (ushort)c.V0);
        c.V0 = mem.ReadU32((c.S0 + 164));
        c.V1 = mem.ReadU32((c.S3 + 0));
        c.A0 = c.S3 + 300u;
        mem.WriteU16((c.S3 + 8), (ushort)0);
        mem.WriteU16((c.S3 + 10), (ushort)0);
        mem.WriteU32((c.S3 + 20), (uint)0);
        c.V0 += 36u;
        mem.WriteU32((c.S3 + 404), c.V0);
        c.V0 = mem.ReadU32((c.V1 + 144));
        c.A1 = 963u;
        c.V0 = mem.ReadU16((c.V0 + 476));
        c.A2 = 1u;
        mem.WriteU16((c.S3 + 408), (ushort)c.V0);
        c.RA = 2147562504u;
        Dispatcher.Call(c, m, 0x8001661Cu);
        c.A0 = c.S3 + 64u;
        c.A1 = 963u;
        c.A2 = 1u;
        c.V0 = 384u;
        mem.WriteU16((c.S3 + 64), (ushort)c.V0);
        c.V0 = mem.ReadU32((c.S0 + 164));
        c.V1 = 20u;
        mem.WriteU16((c.S3 + 66), (ushort)c.V1);
        c.V0 += 36u;
        mem.WriteU32((c.S3 + 168), c.V0);
        c.RA = 2147562548u;
        Dispatcher.Call(c, m, 0x8001661Cu);
        c.S0 = 1u;
        c.V1 = mem.ReadU32((c.S1 - 0x226Cu));
        c.S2 = 8u;
        mem.WriteU32((c.S3 + 288), (uint)0);
        mem.WriteU32((c.S3 + 456), (uint)0);
        mem.WriteU32((c.S3 + 468), (uint)0);
        mem.WriteU32((c.S3 + 224), (uint)0);
        mem.WriteU32((c.S3 + 228), (uint)0);
        mem.WriteU32((c.S3 + 276), (uint)0);
        mem.WriteU8((c.SP + 24), (byte)c.S0);
        mem.WriteU8((c.SP + 25), (byte)c.S0);
        mem.WriteU8((c.SP + 26), (byte)c.S2);
        c.V0 = mem.ReadU32((c.V1 + 1180));
        c.A0 = c.SP + 24u;
        mem.WriteU32((c.SP + 28), c.V0);
        c.V0 = mem.ReadU32((c.V1 + 17544));
        c.A1 = 24u;
        mem.WriteU32((c.SP + 32), c.V0);
        c.RA = 2147562624u;
        MediEvil_game.func_80055BA0(c, m);
        c.V1 = mem.ReadU32((c.S1 - 0x226Cu));
        mem.WriteU32((c.S3 + 488), c.V0);
        c.V0 = 4u;
        mem.WriteU8((c.SP + 24), (byte)c.V0);
        mem.WriteU8((c.SP + 25), (byte)c.S0);
        mem.WriteU8((c.SP + 26), (byte)c.S2);
        c.V0 = mem.ReadU32((c.V1 + 1180));
        c.A0 = c.SP + 24u;
        mem.WriteU32((c.SP + 28), c.V0);
        c.V0 = mem.ReadU32((c.V1 + 17544));
        c.A1 = 24u;
        mem.WriteU32((c.SP + 32), c.V0);
        c.RA = 2147562676u;
        MediEvil_game.func_80055BA0(c, m);
        c.A2 = 0u;
        c.V1 = 0x80020000u;
        mem.WriteU32((c.S3 + 236), c.V0);
        c.A0 = mem.ReadU32((c.V0 + 8));
        c.V0 = mem.ReadU32((c.V1 - 0x3CD8u));
        c.A1 = c.A2;
        mem.WriteU32((c.A0 + 0), c.V0);
        // Same four-pass loop as in func_80013354, setting bit 0x4 at +28 of the entries at
        // offsets 0, 104, 208 and 312.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32((c.S3 + 236));
            c.V1 = mem.ReadU32((c.V0 + 32));
            c.A2 += 1u;
            c.V1 = c.A1 + c.V1;
            c.V0 = mem.ReadU16((c.V1 + 28));
            c.V0 |= 4u;
            mem.WriteU16((c.V1 + 28), (ushort)c.V0);
            c.V0 = (uint)((c.A2 < 4u) ? 1 : 0);
            if (c.V0 == 0u)
            {
                break;
            }

            c.A1 += 104u;
        }

        c.A1 += 104u;
        c.A0 = 5u;
        c.V0 = 528482304u;
        c.A1 = mem.ReadU32((c.V0 + 164));
        c.V0 = uint.MaxValue;
        mem.WriteU32((c.S3 + 280), c.V0);
        mem.WriteU32((c.S3 + 284), c.V0);
        c.V0 = mem.ReadU32((c.A1 + 80));
        c.V1 = mem.ReadU8((c.A1 + 52));
        c.V0 |= 16u;
        c.V1 &= 243u;
        mem.WriteU32((c.A1 + 80), c.V0);
        mem.WriteU8((c.A1 + 52), (byte)c.V1);
        c.RA = 2147562804u;
        MediEvil_game.func_8005E1DC(c, m);
        c.V1 = 1u;
        // A return of 1 from func_8005E1DC(5) skips the func_80043434 / func_800434EC step, as in
        // func_80013354.
        if (c.V0 == c.V1)
        {
            c.A0 = 5u;
        }
        else
        {
            c.A0 = 5u;
            c.A1 = 3u;
            c.A2 = 45060u;
            c.V0 = 20393u;
            c.A3 = 65495u;
            mem.WriteU32((c.SP + 16), c.V0);
            mem.WriteU32((c.SP + 20), (uint)0);
            c.RA = 2147562844u;
            MediEvil_game.func_80043434(c, m);
            c.V1 = 0x800F0000u;
            c.V1 -= 0x1670u;
            c.V0 = mem.ReadU32((c.V1 + 40u));
            c.A0 = 262144u;
            c.V0 |= c.A0;
            mem.WriteU32((c.V1 + 40u), c.V0);
            c.RA = 2147562872u;
            MediEvil_game.func_800434EC(c, m);
        }

        c.RA = mem.ReadU32((c.SP + 56));
        c.S3 = mem.ReadU32((c.SP + 52));
        c.S2 = mem.ReadU32((c.SP + 48));
        c.S1 = mem.ReadU32((c.SP + 44));
        c.S0 = mem.ReadU32((c.SP + 40));
        c.SP += 64u;
        return;
    }
}
