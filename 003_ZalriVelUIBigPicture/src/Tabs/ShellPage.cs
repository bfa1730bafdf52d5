using System;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>One page of a tab: its title and icon in the page list, what it draws, and what runs when it is entered.</summary>
public sealed record ShellPage(string Id, string Title, string Icon, Action Draw, Action? Enter);
