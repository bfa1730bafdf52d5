using System.Globalization;
using System.Text.Json;

namespace ZalriVel.UI;

/// <summary>
/// The interface's strings by key, one JSON file per language shipped inside this assembly
/// (Strings/{code}.json). A key the language lacks falls back to English, then to the key.
/// </summary>
public static class Localization
{
    /// <summary>A shipped language: its code and its name in itself.</summary>
    public sealed record Language(string Code, string Name);

    private const string Fallback = "en";
    private const string Prefix = "ZalriVel.UI.Strings.";

    private static readonly Dictionary<string, Dictionary<string, string>> _tables = new();
    private static Dictionary<string, string> _current;

    static Localization()
    {
        var assembly = typeof(Localization).Assembly;
        foreach (var name in assembly.GetManifestResourceNames())
        {
            if (!name.StartsWith(Prefix, StringComparison.Ordinal) || !name.EndsWith(".json", StringComparison.Ordinal))
                continue;
            using var stream = assembly.GetManifestResourceStream(name)!;
            _tables[name[Prefix.Length..^".json".Length]] = JsonSerializer.Deserialize<Dictionary<string, string>>(stream)!;
        }

        Languages = _tables
            .Select(t => new Language(t.Key, t.Value.GetValueOrDefault("language.name", t.Key)))
            .OrderBy(l => l.Code, StringComparer.Ordinal)
            .ToArray();

        CurrentCode = Fallback;
        _current = _tables[Fallback];
        SetLanguage(InterfaceOptions.Language.Value);
    }

    public static IReadOnlyList<Language> Languages { get; }

    public static string CurrentCode { get; private set; }

    /// <summary>Switches to a shipped language; an unknown code changes nothing.</summary>
    public static void SetLanguage(string code)
    {
        if (!_tables.TryGetValue(code, out var table))
            return;
        CurrentCode = code;
        _current = table;
    }

    /// <summary>The text for <paramref name="key"/>, with <paramref name="args"/> put into its {0}, {1}... places.</summary>
    public static string T(string key, params object?[] args)
    {
        if (!_current.TryGetValue(key, out var text) && !_tables[Fallback].TryGetValue(key, out text))
            text = key;
        return args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
    }
}
