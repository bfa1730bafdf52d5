// Stand-in for the host runtime's options: the text options that name the mod hub's index and the shader repository.
namespace ZalriVel.Runtime.Config;

public static partial class Options
{
    public static Option<string> String(string key, string defaultValue) => new(key, defaultValue);
}
