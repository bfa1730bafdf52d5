// Stand-in for the host runtime's native projection: the GTE's perspective transform and the stores of its results.
namespace ZalriVel.Runtime.Hle;

public static class NativeProjection
{
    public static void Rtps(int sf, bool lm = true) { }
    public static void Rtpt(int sf, bool lm = true) { }
    public static void Store(int sxyReg, uint address, uint value, bool flag = false) { }
    public static void StoreFirst(uint address, uint value) { }
}
