// Stand-in for the console's geometry transformation engine (coprocessor 2).
namespace ZalriVel.Runtime;

public static class Gte
{
    public static uint Read(int reg) => 0;
    public static void Write(int reg, uint value) { }
    public static uint ReadControl(int reg) => 0;
    public static void WriteControl(int reg, uint value) { }
    public static void WriteControl(int reg, uint value, uint pc) { }
    public static void Rtps(int sf, bool lm) { }
    public static void Rtpt(int sf, bool lm) { }
    public static void Nclip() { }
    public static void Avsz3() { }
    public static void Avsz4() { }
    public static void MvmvaOp(int sf, bool lm, int mx, int v, int cv) { }
    public static void Dpcs(int sf, bool lm) { }
    public static void Gpf(int sf, bool lm) { }
    public static void Gpl(int sf, bool lm) { }
    public static void NccsOp(int sf, bool lm) { }
    public static void NcdsOp(int sf, bool lm) { }
    public static void NcdtOp(int sf, bool lm) { }
    public static void NcctOp(int sf, bool lm) { }
    public static void Dcpl(int sf, bool lm) { }
    public static void Cross(int sf, bool lm) { }
    public static void Sqr(int sf, bool lm) { }
    public static void Execute(uint command) { }
}
