/*
 * Bundles a float-to-width callback with a callback that draws onto an ImGui draw list.
 */
using Hexa.NET.ImGui;
using System;
namespace ZalriVel.UI;
public sealed record InlineIcon(Func<float, float> Width, Action<ImDrawListPtr, System.Numerics.Vector2, float, uint> Draw);
