/*
 * Shader repository page with fields for the repository URL and branch. Their text is kept in
 * static fields loaded from ShaderManager on the first draw. Every committed edit trims both
 * values and passes them to ShaderManager.ConfigureRepository. The page also warns when the URL
 * does not parse, can reset to the default repository, and opens the local shader folder.
 */
using System;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Shaders;

namespace ZalriVel.UI;

public static class ShadersPage
{
    public static void Register()
    {
        SettingsPages.Page(SettingsPages.Shaders, "menu.shaders", 15)
                     .WithIcon("\uF0D0")
                     .Add("repository", Draw);
    }

    private static string? _repository;
    private static string _branch = "";

    private static void Draw()
    {
        // Loaded lazily, on first draw.
        if (_repository == null)
        {
            _repository = ShaderManager.RepositoryUrl;
            _branch = ShaderManager.RepositoryBranch;
        }

        ImGui.SetNextItemWidth(320f);

        if (Ui.Input(Localization.T("shaders.repository"), ref _repository, 512u, null, Localization.T("shaders.repository_hint")))
        {
            Save();
        }

        ImGui.SetNextItemWidth(320f);

        if (Ui.Input(Localization.T("shaders.branch"), ref _branch, 128u, "HEAD", Localization.T("shaders.branch_hint")))
        {
            Save();
        }

        // This is checked every frame against the field text, and it is only a warning: Save still
        // passes the value on.
        if (!ShaderRepository.TryParse(_repository, out _, out _))
        {
            Ui.Note(Localization.T("shaders.bad_repository"));
        }

        if (Ui.Button(Localization.T("shaders.default_repository")))
        {
            // The reset also clears the branch and saves at once.
            _repository = "https://github.com/libretro/slang-shaders";
            _branch = "";
            Save();
        }

        if (Ui.Button(FontSet.With("\uF07C", Localization.T("shaders.open_folder"))))
        {
            ShaderManager.OpenFolder();
        }
    }

    private static void Save()
    {
        // Trimmed values are written back so the fields show exactly what was configured.
        _repository = _repository!.Trim();
        _branch = _branch.Trim();

        ShaderManager.ConfigureRepository(_repository, _branch);
    }
}
