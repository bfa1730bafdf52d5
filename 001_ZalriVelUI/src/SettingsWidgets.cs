/*
 * Each helper copies the option's value into a local and passes it by ref to a Ui widget, with a
 * localized label and an optional localized hint. The value is written back only when the widget
 * reports a change. That flag is returned so callers can react. The sliders clamp what they store,
 * and Combo maps option values to list indices and back.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using ZalriVel.UI;
using ZalriVel.Runtime.Config;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

// Widgets bound to a config Option<T>: each one reads the option, draws an Ui widget, and
// stores the result back.

public static class SettingsWidgets
{
    /// <summary>
    /// A null key yields a null hint instead of looking up a missing key.
    /// </summary>
    private static string? Text(string? key) => key == null ? null : Localization.T(key);

    public static bool Toggle(Option<bool> option, string labelKey, string? hintKey = null)
    {
        var value = option.Value;

        var changed = Ui.Toggle(Localization.T(labelKey), ref value, Text(hintKey));

        if (changed)
        {
            option.Value = value;
        }

        return changed;
    }

    public static bool Slider(
        Option<int> option,
        string labelKey,
        int min,
        int max,
        string format = "%d",
        string? hintKey = null)
    {
        var value = option.Value;

        var changed = Ui.Slider(Localization.T(labelKey), ref value, min, max, format, Text(hintKey));

        if (changed)
        {
            // The stored value is clamped to the range: with max 100, a result of 150 stores 100.
            option.Value = Math.Clamp(value, min, max);
        }

        return changed;
    }

    public static bool Slider(
        Option<float> option,
        string labelKey,
        float min,
        float max,
        string format = "%.2f",
        string? hintKey = null)
    {
        var value = option.Value;

        var changed = Ui.Slider(Localization.T(labelKey), ref value, min, max, format, Text(hintKey));

        if (changed)
        {
            // Same clamping as the int slider, applied to floats.
            option.Value = Math.Clamp(value, min, max);
        }

        return changed;
    }

    /// <summary>A list for an enum or a small set of named choices.</summary>
    public static bool Combo<T>(
        Option<T> option,
        string labelKey,
        IReadOnlyList<(T value, string label)> items,
        string? hintKey = null)
    {
        var current = option.Value;
        var selected = -1;
        var labels = new string[items.Count];

        for (var i = 0; i < items.Count; i++)
        {
            labels[i] = items[i].label;

            // There is no break, so if two items share a value, the last one is highlighted.
            if (EqualityComparer<T>.Default.Equals(items[i].value, current))
            {
                selected = i;
            }
        }

        // A value not in the list keeps selected at -1, so nothing is highlighted, and the label
        // falls back to the value's ToString, or empty for null.
        var currentLabel = selected < 0 ? current?.ToString() ?? "" : labels[selected];

        var changed = Ui.Combo(Localization.T(labelKey), currentLabel, labels, ref selected, Text(hintKey));

        if (changed)
        {
            // selected now holds the index the widget chose.
            option.Value = items[selected].value;
        }

        return changed;
    }

    public static void Hint(string hintKey) => Ui.Hint(Text(hintKey));
    public static void Note(string key, params object[] args) => Ui.Note(Localization.T(key, args));
}
