// Stand-in for the host runtime's self-updater: this build names no release source.
namespace ZalriVel.Runtime.Updates;

public static class AutoUpdater
{
    /// <summary>True on a build that names a release source to update from; this one names none.</summary>
    public static bool Configured => false;
}
