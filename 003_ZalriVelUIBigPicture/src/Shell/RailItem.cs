namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>One tab row on the Big Picture rail.</summary>
public readonly record struct RailItem(string Icon, string Label, bool Danger = false);
