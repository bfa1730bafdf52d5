using System.Text.RegularExpressions;
using ZalriVel.Runtime.Hle;

namespace ZalriVel.UI;

/// <summary>
/// Turns parameter descriptions into compact labels. Each label is built from the description, or from the
/// name when the description is blank. Runs of whitespace are collapsed and decoration characters are trimmed
/// from both ends. When most sliders share the same first word, that word is dropped from every label that
/// starts with it, and the remainder is capitalized. The names and descriptions themselves are never edited.
/// </summary>
public static class ParameterLabels
{
    private static readonly char[] Decoration = { ' ', '-', '=', '*', '#', '~', '_', ':', '|' };
    private static readonly Regex Spaces = new(@"\s+", RegexOptions.Compiled);
    private const float SharedPrefixShare = 0.75f;
    private const int SharedPrefixMinimum = 3;

    public static Dictionary<string, string> Build(IReadOnlyList<SlangParameter> parameters)
    {
        var labels = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (SlangParameter parameter in parameters)
        {
            // A later parameter with the same name overwrites an earlier label.
            labels[parameter.Name] = Clean(string.IsNullOrWhiteSpace(parameter.Description) ? parameter.Name : parameter.Description);
        }

        // Only sliders take part in deciding what the screen shares.
        string? shared = SharedPrefix(parameters.Where(p => p.Max > p.Min).Select(p => labels[p.Name]).ToList());
        if (shared == null)
        {
            return labels;
        }

        foreach (SlangParameter parameter in parameters)
        {
            string label = labels[parameter.Name];
            // The trailing space keeps a longer word that merely begins with the shared one from
            // matching.
            if (!label.StartsWith(shared + " ", StringComparison.Ordinal))
            {
                continue;
            }
            // Cleaning again drops decoration after the prefix, so "Glow - Strength" becomes
            // "Strength".
            string rest = Clean(label[(shared.Length + 1)..]);
            // If nothing is left after the prefix, the full label stays.
            if (rest.Length > 0)
            {
                labels[parameter.Name] = Capitalize(rest);
            }
        }

        return labels;
    }

    private static string Clean(string text) => Spaces.Replace(text, " ").Trim(Decoration);

    // The most common first word among labels that have more than one word, provided it opens at least
    // three labels and at least three quarters of them.
    private static string? SharedPrefix(List<string> labels)
    {
        if (labels.Count < SharedPrefixMinimum)
        {
            return null;
        }
        // Single-word labels never supply the prefix, but they still count toward the share.
        var first = labels.Select(l => l.Split(' ', 2)).Where(parts => parts.Length == 2).GroupBy(parts => parts[0], StringComparer.Ordinal)
            .OrderByDescending(group => group.Count()).FirstOrDefault();
        // A label must open at least three sliders and three quarters of them: with 8 sliders that
        // is 6, with 3 sliders all 3.
        if (first == null || first.Count() < Math.Max(SharedPrefixMinimum, labels.Count * SharedPrefixShare))
        {
            return null;
        }
        return first.Key;
    }

    private static string Capitalize(string text) => char.IsLower(text[0]) ? char.ToUpperInvariant(text[0]) + text[1..] : text;
}
