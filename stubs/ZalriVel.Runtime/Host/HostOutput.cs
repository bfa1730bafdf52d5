// Stand-in for the host runtime's output switches: which debug outputs the interface is showing.
namespace ZalriVel.Runtime.Host;

public static class HostOutput
{
    public static bool VramEnabled { get; set; }
    public static bool RamEnabled { get; set; }
    public static bool MemoryTracking { get; set; }
}
