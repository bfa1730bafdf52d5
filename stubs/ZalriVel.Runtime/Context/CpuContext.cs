// Stand-in for the host runtime's CPU context: the MIPS registers that the recompiled functions use.
namespace ZalriVel.Runtime.Context;

/// <summary>The R3000A's registers, as plain fields the recompiled code reads and writes.</summary>
public sealed class CpuContext
{
    public uint Zero, At, V0, V1, A0, A1, A2, A3;
    public uint T0, T1, T2, T3, T4, T5, T6, T7, T8, T9;
    public uint S0, S1, S2, S3, S4, S5, S6, S7;
    public uint K0, K1, GP, SP, FP, RA, HI, LO;
    public uint EPC, SR, Cause;

    /// <summary>Copies every register from another context (used to save and restore around callbacks).</summary>
    public void CopyFrom(CpuContext o)
    {
        Zero = 0; At = o.At; V0 = o.V0; V1 = o.V1; A0 = o.A0; A1 = o.A1; A2 = o.A2; A3 = o.A3;
        T0 = o.T0; T1 = o.T1; T2 = o.T2; T3 = o.T3; T4 = o.T4; T5 = o.T5; T6 = o.T6; T7 = o.T7; T8 = o.T8; T9 = o.T9;
        S0 = o.S0; S1 = o.S1; S2 = o.S2; S3 = o.S3; S4 = o.S4; S5 = o.S5; S6 = o.S6; S7 = o.S7;
        K0 = o.K0; K1 = o.K1; GP = o.GP; SP = o.SP; FP = o.FP; RA = o.RA; HI = o.HI; LO = o.LO;
        EPC = o.EPC; SR = o.SR; Cause = o.Cause;
    }
}
