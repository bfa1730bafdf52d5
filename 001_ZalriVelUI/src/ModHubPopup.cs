/*
 * Shows the Hub catalogue as a list of cards with search, type-filter and sort controls, and sends
 * install, update, remove and open-repository clicks to ModHub. Opening the popup scans and runs a
 * non-forced refresh, and Update pumps ModHub. DrawContent reads ModHub.Entries each time, shows
 * an empty-state message or filters and sorts the entries, then draws one card per entry. The
 * search text, type label and sort index are instance fields kept across frames, while icon
 * textures are cached in a static dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Host;
using ZalriVel.Runtime.Hub;
using Localization = ZalriVel.UI.Localization;

namespace ZalriVel.UI;

/// <summary>The Hub browser: everything published in the Hub repository, with one-click
/// installs.</summary>
public sealed class ModHubPopup : Popup
{
	private string _search = "";
	/// <summary>
	/// Holds a localized type label, compared against TypeLabel output rather than the raw type;
	/// null means all types.
	/// </summary>
	private string? _type;
	/// <summary>
	/// Index into the sort combo: 0 stars, 1 name, 2 installed first; any other value falls back to
	/// star ordering.
	/// </summary>
	private int _sort;

	protected override string TitleKey => "modhub.title";
	protected override Vector2 Size => new(680, 620);

	protected internal override void Update()
	{
		ModHub.Update();
	}

	protected override void OnOpened()
	{
		ModHub.Scan();
		ModHub.Refresh(force: false);
	}

	protected override void DrawContent()
	{
		var entries = ModHub.Entries;
		// Outdated entries count as installed here.
		var installed = entries.Count(e => ModHub.StateOf(e) is HubInstallState.Installed or HubInstallState.Outdated);
		var subtitle = Localization.T("modhub.count", entries.Count);
		if (installed > 0)
			subtitle += "  -  " + Localization.T("modhub.installed_count", installed);

		CardUi.Header(subtitle, (FontSet.Or("\uf021", "R"), Localization.T("modhub.refresh"), () => ModHub.Refresh(force: true)),
			(FontSet.Or("\uf35d", "->"), Localization.T("modhub.open_hub"), () => PackAuthoring.OpenExternal(ModHub.RepositoryUrl)));

		DrawToolbar(entries);

		// The error replaces the list only when there are no entries; if some entries exist, they
		// stay visible and the error is not shown.
		if (ModHub.Error is not null && entries.Count == 0)
		{
			CardUi.Empty(Localization.T("modhub.failed"), ModHub.Error);
			return;
		}

		if (entries.Count == 0)
		{
			CardUi.Empty(Localization.T(ModHub.Loading ? "modhub.loading" : "modhub.empty"),
				Localization.T("modhub.empty_hint"));
			return;
		}

		var visible = Filtered(entries);
		if (visible.Count == 0)
		{
			CardUi.Empty(Localization.T("modhub.no_results"), "");
			return;
		}

		foreach (var entry in visible)
			DrawEntry(entry);
	}

	private void DrawToolbar(IReadOnlyList<HubEntry> entries)
	{
		ImGuiUtils.Search("##hubsearch", ref _search, Localization.T("modhub.search"), 220f);

		// Types are grouped by label, so two raw types with the same label share one filter item;
		// the filter appears only with at least two labels.
		var types = entries.Select(e => e.Type).Distinct().Select(TypeLabel).OrderBy(t => t).ToList();
		if (types.Count > 1)
		{
			ImGui.SameLine();
			ImGuiUtils.Filter("##hubtype", ref _type, types, Localization.T("modhub.all_types"), null, 130f);
		}

		ImGui.SameLine();
		ImGuiUtils.Combo("##hubsort", ref _sort, [Localization.T("modhub.sort_stars"),
			Localization.T("modhub.sort_name"), Localization.T("modhub.sort_installed")], 130f);
		ImGui.Spacing();
	}

	private List<HubEntry> Filtered(IReadOnlyList<HubEntry> entries)
	{
		var visible = entries.Where(e => _type is null || TypeLabel(e.Type) == _type)
			.Where(Matches);

		// For stars, a null count maps to -1, so unrated entries sort below zero-star ones, with
		// ties broken by case-insensitive name. For installed-first, only Missing gets 1, so
		// Conflict entries sort with installed ones.
		visible = _sort switch
		{
			1 => visible.OrderBy(e => e.Name, StringComparer.OrdinalIgnoreCase),
			2 => visible.OrderBy(e => ModHub.StateOf(e) == HubInstallState.Missing ? 1 : 0) // installed first
				.ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase),
			_ => visible.OrderByDescending(e => e.Stars ?? -1)
				.ThenBy(e => e.Name, StringComparer.OrdinalIgnoreCase),
		};

		return visible.ToList();
	}

	private bool Matches(HubEntry entry)
	{
		// An empty search matches everything; otherwise a case-insensitive substring of name,
		// authors, description or any tag is enough.
		if (_search.Length == 0)
			return true;
		return entry.Name.Contains(_search, StringComparison.OrdinalIgnoreCase)
			|| entry.Authors.Contains(_search, StringComparison.OrdinalIgnoreCase)
			|| entry.Description.Contains(_search, StringComparison.OrdinalIgnoreCase)
			|| entry.Tags.Any(t => t.Contains(_search, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Unknown types show their raw type string.
	/// </summary>
	private static string TypeLabel(string type) => ModHub.FindType(type) is { } known
		? Localization.T(known.LabelKey) : type;

	private static readonly Dictionary<string, uint> _icons = [];

	private static void DrawEntry(HubEntry entry)
	{
		using var _ = ImGuiUtils.Id(entry.Id);

		var state = ModHub.StateOf(entry);
		var job = ModHub.JobOf(entry);
		// A job with an error no longer counts as working, so the action buttons return next to
		// the error footer.
		var working = job is not null && job.Error is null;

		// Parallel to handlers: CardUi.Draw returns an index into actions that selects the same
		// index in handlers, so every Add must be paired in the same order.
		var actions = new List<(string Icon, string Tooltip, bool Pinned)>();
		var handlers = new List<Action>();

		if (!working)
		{
			if (state == HubInstallState.Missing)
			{
				actions.Add(("\uf019", Localization.T("modhub.install"), false));
				handlers.Add(() => AskInstall(entry));
			}
			if (state == HubInstallState.Outdated)
			{
				actions.Add(("\uf021", Localization.T("modhub.update"), false));
				handlers.Add(() => AskInstall(entry));
			}
			if (state is HubInstallState.Installed or HubInstallState.Outdated)
			{
				actions.Add(("\uf1f8", Localization.T("modhub.remove"), false));
				handlers.Add(() => ConfirmPopup.Ask(Localization.T("modhub.remove_title", entry.Name),
					Localization.T("modhub.remove_message"), Localization.T("modhub.remove"),
					() => ModHub.Uninstall(entry)));
			}
		}
		actions.Add(("\uf35d", Localization.T("modhub.open_repository"), false));
		handlers.Add(() => PackAuthoring.OpenExternal(entry.RepositoryUrl));

		var meta = new List<string> { TypeLabel(entry.Type) };
		if (entry.Authors.Length > 0)
			meta.Add(entry.Authors);
		// When Stars is null but HasStars is true, no star item is added.
		if (entry.Stars is { } stars)
			meta.Add($"{FontSet.Or("\uf005", "*")} {stars}");
		else if (!entry.HasStars)
			meta.Add(FontSet.Or("\uf005", "*") + " " + Localization.T("modhub.no_stars"));

		// The footer exists only with a warning or a job; job may then be null, which DrawFooter
		// checks. The separator shows only with a warning.
		var card = new Card
		{
			Title = entry.Name,
			Meta = string.Join("  -  ", meta),
			Description = entry.Description,
			Status = state switch
			{
				HubInstallState.Installed => ImGuiUtils.Green,
				HubInstallState.Outdated => ImGuiUtils.Amber,
				HubInstallState.Conflict => ImGuiUtils.Red,
				_ => ImGuiUtils.Gray,
			},
			StatusTip = Localization.T(state switch
			{
				HubInstallState.Installed => "modhub.state_installed",
				HubInstallState.Outdated => "modhub.state_outdated",
				HubInstallState.Conflict => "modhub.state_conflict",
				_ => "modhub.state_missing",
			}),
			Enabled = true,
			CanToggle = false,
			Icon = size => DrawIcon(entry, size),
			Actions = actions.ToArray(),
			Tags = entry.Tags,
			Footer = entry.Warning.Length > 0 || job is not null
				? () => DrawFooter(entry, job!) : null,
			FooterSeparator = entry.Warning.Length > 0,
		};

		var result = CardUi.Draw("card", card);
		// A negative Action means nothing was clicked this frame.
		if (result.Action >= 0)
			handlers[result.Action]();
	}

	private static void DrawFooter(HubEntry entry, HubJob job)
	{
		if (entry.Warning.Length > 0)
			ImGuiUtils.TextWrappedColored(ImGuiUtils.Amber, FontSet.Or("\uf071", "!") + "  " + entry.Warning);

		if (job is null)
			return;
		if (job.Error is not null)
		{
			ImGuiUtils.TextWrappedColored(ImGuiUtils.Red, job.Error);
			if (ImGui.SmallButton(Localization.T("modhub.dismiss")))
				ModHub.DismissError(entry);
			return;
		}

		// While removing, the bar is drawn full instead of using job.Progress.
		ImGui.ProgressBar(job.Removing ? 1f : job.Progress, new Vector2(-1, 0),
			Localization.T(job.Removing ? "modhub.removing" : "modhub.installing"));
	}

	private static void AskInstall(HubEntry entry)
	{
		// Entries without a warning install at once; otherwise the warning must be confirmed
		// first.
		if (entry.Warning.Length == 0)
		{
			ModHub.Install(entry);
			return;
		}

		ConfirmPopup.Ask(Localization.T("modhub.warning_title", entry.Name), entry.Warning,
			Localization.T("modhub.install"), () => ModHub.Install(entry));
	}

	private static void DrawIcon(HubEntry entry, float size)
	{
		var texture = Icon(entry);
		// A texture id of 0 means there is no image, so a letter icon is drawn instead.
		if (texture != 0)
		{
			ImGuiUtils.ImageBox(texture, 1, 1, new Vector2(size, size));
			return;
		}
		ImGuiUtils.LetterIcon(entry.Id, entry.Name, size);
	}

	private static uint Icon(HubEntry entry)
	{
		// Keyed by commit, so an edited asset on the hub is picked up.
		var key = entry.Id + "@" + entry.Commit;
		// A cached 0 is also returned, so an entry whose icon loaded with no data is not uploaded
		// again. Before IconLoaded, 0 is returned without caching, so the lookup is retried next
		// frame.
		if (_icons.TryGetValue(key, out var cached))
			return cached;
		if (!entry.IconLoaded)
			return 0;

		var texture = entry.IconData is null ? 0u : HostWindow.UploadPng(entry.IconData);
		_icons[key] = texture;
		return texture;
	}
}
