using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// Small shaped icons embedded in ImGui text as <c>[[Name]]</c>. Icons are resolved by name,
/// so callers never deal with font glyph ranges or a specific font build.
/// </summary>
public static class InlineIcons
{
    /// <summary>
    /// Delimiters of icon markup.
    /// </summary>
    public const string Open = "[[";
    public const string Close = "]]";

    /// <summary>
    /// Icon height relative to the font size.
    /// </summary>
    public const float IconScale = 1.3F;

    /// <summary>
    /// Supplies icons by name. Registered rather than hardcoded because icons live with the UI
    /// feature that owns them and this library must not depend on any of it.
    /// </summary>
    public static Func<string, InlineIcon?>? Resolver { get; set; }

    /// <summary>
    /// True if the text contains markup at all. Lets callers keep the plain text draws on every
    /// other string at zero cost.
    /// </summary>
    public static bool Has( string text ) => text.Contains( Open, StringComparison.Ordinal );

    /// <summary>
    /// The markup for an icon, to be embedded in text drawn by <see cref="Draw"/> or <see cref="Text"/>.
    /// </summary>
    public static string Token( string name ) => Open + name + Close;

    public static InlineIcon? Find( string name ) => Resolver?.Invoke( name );

    /// <summary>
    /// The width is the widest line and the height is the line count times the line height. Empty
    /// text still counts as one line, so its height is one line height.
    /// </summary>
    public static Vector2 Measure( ImFontPtr font, float fontSize, string text, float wrap = 0 )
    {
        var lines = Layout( font, fontSize, text, wrap, out var lineHeight );
        var width = 0F;
        foreach( var line in lines ) width = MathF.Max( width, line.Width );
        return new Vector2( width, lines.Count * lineHeight );
    }

    /// <summary>
    /// Centring applies only when a wrap width is given, because the line is centred inside that
    /// width.
    /// </summary>
    public static void Draw( ImDrawListPtr draw, ImFontPtr font, float fontSize, Vector2 pos, uint color, string text, float wrap = 0, bool centered = false )
    {
        var lines = Layout( font, fontSize, text, wrap, out var lineHeight );
        var y = pos.Y;
        foreach( var line in lines )
        {
            var x = pos.X;
            // Round the centring offset so the line starts on a whole pixel.
            if( centered && wrap > 0 ) x += MathF.Round( ( wrap - line.Width ) * .5F );
            DrawLine( draw, font, fontSize, new Vector2( x, y ), lineHeight, color, line );
            y += lineHeight;
        }
    }

    /// <summary>
    /// Draws text containing <c>[[Name]]</c> markup at the cursor, wrapped to the content width.
    /// A drop-in for <c>ImGui.TextWrapped</c>.
    /// </summary>
    public static void Text( string text, bool centered = false )
    {
        var font = ImGui.GetFont();
        var fontSize = ImGui.GetFontSize();
        var wrap = ImGui.GetContentRegionAvail().X;
        var pos = ImGui.GetCursorScreenPos();
        var size = Measure( font, fontSize, text, wrap );

        Draw( ImGui.GetWindowDrawList(), font, fontSize, pos, ImGui.GetColorU32( ImGuiCol.Text ), text, wrap, centered );
        // Drawing through the draw list does not move the cursor, so this reserves the space. When
        // centred, it reserves the full wrap width the lines were centred in.
        ImGui.Dummy( new Vector2( centered ? wrap : size.X, size.Y ) );
    }

    /// <summary>
    /// Space marks a separating gap that only advances x and draws nothing.
    /// </summary>
    private readonly record struct Piece( string Text, InlineIcon? Icon, float Width, bool Space );

    private sealed class Line
    {
        /// <summary>
        /// Sum of piece widths on the line, including space gaps.
        /// </summary>
        public float Width;
        public readonly List<Piece> Pieces = new();
    }

    private static List<Line> Layout( ImFontPtr font, float fontSize, string text, float wrap, out float lineHeight )
    {
        // Pieces are laid out individually rather than through ImGui's wrapping, so that the
        // separating space is dropped whenever a word moves to the next line.
        var iconSize = IconSize( fontSize );
        var itemSpacingY = ImGui.GetStyle().ItemSpacing.Y;
        // For example, font size 16 gives an icon size of round(20.8) = 21, and item spacing 4
        // gives a line height of 21 + 2 = 23.
        lineHeight = MathF.Max( fontSize, iconSize ) + itemSpacingY * .5F;
        var spaceWidth = ImGuiUtils.TextSize( font, fontSize, " " ).X;

        var lines = new List<Line>();
        foreach( var paragraph in text.Split( '\n' ) )
        {
            var line = new Line();
            lines.Add( line );

            // Consecutive spaces give empty words. An empty word has no pieces but still adds a
            // space gap unless it starts the line.
            foreach( var word in paragraph.Split( ' ' ) )
            {
                var pieces = Pieces( font, fontSize, iconSize, word );
                var wordWidth = 0F;
                foreach( var piece in pieces ) wordWidth += piece.Width;

                // Words can be several pieces, so the width has to be measured before either one is
                // committed; there is nothing to split mid-word.
                var gap = line.Pieces.Count > 0 ? spaceWidth : 0;
                // A line that is still empty never breaks, so a word wider than the wrap width
                // stays on its own line and overflows.
                if( wrap > 0 && line.Pieces.Count > 0 && line.Width + gap + wordWidth > wrap )
                {
                    line = new Line();
                    lines.Add( line );
                    gap = 0;
                }

                if( gap > 0 ) line.Pieces.Add( new Piece( " ", null, gap, true ) );
                line.Pieces.AddRange( pieces );
                line.Width += gap + wordWidth;
            }
        }
        return lines;
    }

    private static List<Piece> Pieces( ImFontPtr font, float fontSize, float iconSize, string word )
    {
        var pieces = new List<Piece>();

        // Skips empty segments, so markup at a word edge or adjacent markup adds no zero-width
        // text pieces.
        void AddText( string part )
        {
            if( part.Length == 0 ) return;
            pieces.Add( new Piece( part, null, ImGuiUtils.TextSize( font, fontSize, part ).X, false ) );
        }

        var start = 0;
        while( start < word.Length )
        {
            var open = word.IndexOf( Open, start, StringComparison.Ordinal );
            // The close is searched only after the open. An unmatched open leaves the rest of the
            // word as plain text.
            var close = open < 0 ? -1 : word.IndexOf( Close, open + Open.Length, StringComparison.Ordinal );
            if( open < 0 || close < 0 )
            {
                AddText( word[ start.. ] );
                break;
            }

            AddText( word[ start..open ] );
            var name = word[ ( open + Open.Length ).. close ];

            // An unknown name falls through as plain text rather than drawing a broken icon, so a
            // typo degrades to visible markup instead of missing content.
            var icon = Find( name );
            if( icon != null ) pieces.Add( new Piece( name, icon, icon.Width( iconSize ), false ) );
            else AddText( name );

            start = close + Close.Length;
        }

        return pieces;
    }

    /// <summary>
    /// Rounded to a whole pixel so icons are drawn at a whole-pixel size.
    /// </summary>
    private static float IconSize( float fontSize ) => MathF.Round( fontSize * IconScale );

    private static void DrawLine( ImDrawListPtr draw, ImFontPtr font, float fontSize, Vector2 pos, float lineHeight, uint color, Line line )
    {
        var x = pos.X;
        var iconSize = IconSize( fontSize );
        // Text and icons are each centred vertically in the line and rounded to whole pixels.
        var textY = MathF.Round( pos.Y + ( lineHeight - fontSize ) * .5F );
        var iconY = MathF.Round( pos.Y + ( lineHeight - iconSize ) * .5F );

        foreach( var piece in line.Pieces )
        {
            // Icons start on a whole pixel. Text keeps its fractional x.
            if( piece.Icon != null ) piece.Icon.Draw( draw, new Vector2( MathF.Round( x ), iconY ), iconSize, color );
            else if( !piece.Space ) ImGuiUtils.AddText( draw, font, fontSize, new Vector2( x, textY ), color, piece.Text );
            x += piece.Width;
        }
    }
}
