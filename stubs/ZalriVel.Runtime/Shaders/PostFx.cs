// Stand-in for the host runtime's post-processing pass: reads the chosen shader preset and its parameters, renders nothing.
using System.Globalization;
using System.Text.RegularExpressions;

namespace ZalriVel.Runtime.Hle;

/// <summary>A tunable value that a shader declares with <c>#pragma parameter NAME "Label" default min max [step]</c>.</summary>
public sealed class SlangParameter
{
    public required string Name { get; init; }
    public required string Description { get; init; }
    public float Value { get; set; }
    public float Min { get; init; }
    public float Max { get; init; }
    public float Step { get; init; }
    /// <summary>The preset's value where it sets one, else the shader's default.</summary>
    public float Default { get; internal set; }
}

/// <summary>
/// The loaded shader preset (.slangp): its name and path, the parameters its passes (.slang)
/// declare, with the preset's own values laid over their defaults, and why it failed to load.
/// </summary>
public static partial class PostFx
{
    private const int MaxDepth = 16;

    /// <summary>True when the preset takes the game's image at its native resolution.</summary>
    public static bool NativeInput { get; private set; }
    public static string? Error { get; private set; }
    public static IReadOnlyList<SlangParameter> Parameters { get; private set; } = [];
    public static string? Name { get; private set; }
    public static string? Path { get; private set; }

    [GeneratedRegex("""^\s*#\s*pragma\s+parameter\s+(\S+)\s+"([^"]*)"\s+(\S+)\s+(\S+)\s+(\S+)(?:\s+(\S+))?""")]
    private static partial Regex ParameterLine();

    [GeneratedRegex("""^\s*#\s*include\s+"([^"]+)"\s*$""")]
    private static partial Regex IncludeLine();

    /// <summary>
    /// Loads the preset at <paramref name="preset"/> (none when null), then sets each parameter named in
    /// <paramref name="values"/> to its value.
    /// </summary>
    internal static void Load(string? preset, bool nativeInput, IReadOnlyDictionary<string, float> values)
    {
        NativeInput = nativeInput;
        Path = preset;
        Name = preset is null ? null : System.IO.Path.GetFileNameWithoutExtension(preset);
        Error = null;
        Parameters = [];
        if (preset is null) return;
        try
        {
            var keys = new Dictionary<string, string>(StringComparer.Ordinal);
            var shaders = new SortedDictionary<int, string>();
            ReadPreset(preset, keys, shaders, 0);
            if (!keys.TryGetValue("shaders", out string? count) || !int.TryParse(count, out int passes) || passes <= 0)
                throw new InvalidDataException("The preset names no shader passes.");

            var parameters = new List<SlangParameter>();
            var seen = new HashSet<string>(StringComparer.Ordinal);
            for (int i = 0; i < passes; i++)
            {
                if (!shaders.TryGetValue(i, out string? shader))
                    throw new InvalidDataException($"The preset names no file for pass {i}.");
                ReadShader(shader, parameters, seen, 0);
            }
            foreach (SlangParameter p in parameters)
            {
                if (keys.TryGetValue(p.Name, out string? text) && TryFloat(text, out float presetValue))
                    p.Default = p.Value = presetValue;
                if (values.TryGetValue(p.Name, out float value)) p.Value = value;
            }
            Parameters = parameters;
        }
        catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            Error = e.Message;
        }
    }

    /// <summary>
    /// Reads a preset's <c>key = value</c> lines, after those of the presets it names with
    /// <c>#reference</c>; shader paths are resolved against the file that names them.
    /// </summary>
    private static void ReadPreset(string file, Dictionary<string, string> keys, SortedDictionary<int, string> shaders, int depth)
    {
        if (depth > MaxDepth) throw new InvalidDataException("Presets reference each other too deeply.");
        if (!File.Exists(file)) throw new FileNotFoundException($"Missing preset: {file}");
        string folder = System.IO.Path.GetDirectoryName(file)!;
        foreach (string raw in File.ReadLines(file))
        {
            string line = raw.Trim();
            if (line.StartsWith("#reference", StringComparison.Ordinal))
            {
                ReadPreset(System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, Unquote(line["#reference".Length..]))),
                    keys, shaders, depth + 1);
                continue;
            }
            if (line.Length == 0 || line[0] == '#' || line.StartsWith("//", StringComparison.Ordinal)) continue;
            int eq = line.IndexOf('=');
            if (eq <= 0) continue;
            string key = line[..eq].Trim();
            string value = Unquote(line[(eq + 1)..]);
            keys[key] = value;
            if (key.StartsWith("shader", StringComparison.Ordinal) && int.TryParse(key["shader".Length..], out int pass))
                shaders[pass] = System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, value));
        }
    }

    /// <summary>Collects a shader's parameters, and those of the files it includes, first declaration of a name kept.</summary>
    private static void ReadShader(string file, List<SlangParameter> parameters, HashSet<string> seen, int depth)
    {
        if (depth > MaxDepth) throw new InvalidDataException("Shaders include each other too deeply.");
        if (!File.Exists(file)) throw new FileNotFoundException($"Missing shader: {file}");
        string folder = System.IO.Path.GetDirectoryName(file)!;
        foreach (string line in File.ReadLines(file))
        {
            if (IncludeLine().Match(line) is { Success: true } include)
            {
                ReadShader(System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, include.Groups[1].Value)), parameters, seen, depth + 1);
                continue;
            }
            Match m = ParameterLine().Match(line);
            if (!m.Success || !TryFloat(m.Groups[3].Value, out float initial) || !TryFloat(m.Groups[4].Value, out float min)
                || !TryFloat(m.Groups[5].Value, out float max)) continue;
            float step = 0;
            if (m.Groups[6].Success && !TryFloat(m.Groups[6].Value, out step)) continue;
            if (!seen.Add(m.Groups[1].Value)) continue;
            parameters.Add(new SlangParameter
            {
                Name = m.Groups[1].Value,
                Description = m.Groups[2].Value,
                Value = initial,
                Default = initial,
                Min = min,
                Max = max,
                Step = step,
            });
        }
    }

    private static string Unquote(string text)
    {
        text = text.Trim();
        return text.Length >= 2 && text[0] == '"' && text[^1] == '"' ? text[1..^1] : text;
    }

    private static bool TryFloat(string text, out float value) =>
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
}
