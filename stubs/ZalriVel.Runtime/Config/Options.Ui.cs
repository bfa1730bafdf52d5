// Stand-in for the host runtime's options: the string options the interface keeps.
namespace ZalriVel.Runtime.Config;

public static partial class Options
{
    public static Option<string> String(string key, string defaultValue) => new(key, defaultValue);
}
