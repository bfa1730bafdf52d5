/*
 * Adds a language page with one combo that lists every known language by its own name. Picking an
 * entry switches the localization at once and stores the language code in the interface options.
 */
using System.Collections.Generic;
using System.Linq;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;

namespace ZalriVel.UI;

public static class LanguagePage
{
    public static void Register()
    {
        SettingsPages.Page(SettingsPages.Language, "settings.language", -5)
                     .WithIcon("\uF1AB")
                     .Add("interface", DrawInterface, 0, "settings.language.interface");
    }

    private static void DrawInterface()
    {
        IReadOnlyList<Localization.Language> languages = Localization.Languages;

        // Native names of the languages the player already knows, not whatever the
        // active language happens to translate them to.
        string[] labels = languages.Select(language => language.Name).ToArray();

        var current = Localization.CurrentCode;
        // FindIndex gives -1 when the active code is not in the list. In that case the combo shows
        // the raw code and no entry is highlighted.
        var selected = languages.ToList().FindIndex(language => language.Code == current);

        var currentLabel = selected >= 0 ? labels[selected] : current;

        ImGui.SetNextItemWidth(-1f);

        if (Ui.Combo("##interface-language", currentLabel, labels, ref selected))
        {
            Localization.SetLanguage(languages[selected].Code);
            InterfaceOptions.Language.Value = languages[selected].Code;
        }

        SettingsWidgets.Note("settings.interface.language_hint");
    }
}
