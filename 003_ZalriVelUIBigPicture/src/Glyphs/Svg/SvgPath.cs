/*
 * Turns SVG path data into polygons. Tokens splits the string into command letters and numbers,
 * and Contours walks them with a current point, a subpath start and the last curve control,
 * emitting one point list per subpath. Lines append points directly, while quadratic and cubic
 * curves are flattened into CurveSteps segments each. Arcs and other unknown commands add no
 * points. Contours with fewer than three points enclose no area and are dropped.
 */
using System.Globalization;
using System.Numerics;

namespace ZalriVel.UI.BigPicture.Glyphs.Svg;

internal static class SvgPath
{
    private const int CurveSteps = 12;

    public static float Number(string text)
        => float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

    public static List<List<Vector2>> Contours(string d)
    {
        List<List<Vector2>> contours = [];
        List<Vector2>? contour = null;
        List<string> tokens = Tokens(d);
        int at = 0;
        // Starting as M makes leading numbers act as a moveto.
        char command = 'M';
        var current = default(Vector2);
        var start = default(Vector2);
        var control = default(Vector2);
        char previous = ' ';

        while (at < tokens.Count)
        {
            string token = tokens[at];
            // A number with no letter before it repeats the last command; for example, "L 1 2 3 4"
            // draws two lines.
            if (token.Length == 1 && char.IsLetter(token[0]))
            {
                command = token[0];
                at++;
                if (char.ToUpperInvariant(command) == 'Z')
                {
                    // Closing returns the pen to the subpath start without appending a closing
                    // point. Clearing contour makes any drawing command that follows without a
                    // moveto start a new contour there.
                    current = start;
                    contour = null;
                    previous = 'Z';
                    continue;
                }
            }

            bool relative = char.IsLower(command);
            // Relative commands offset every coordinate of the segment, curve controls included,
            // by the point before it.
            Vector2 origin = relative ? current : Vector2.Zero;
            switch (char.ToUpperInvariant(command))
            {
                case 'M':
                    current = origin + Point();
                    start = current;
                    contour = [current];
                    contours.Add(contour);

                    // Extra pairs after a moveto are implicit line-tos.
                    command = relative ? 'l' : 'L';
                    break;
                case 'L':
                    Line(origin + Point());
                    break;
                case 'H':
                    // H and V read one number and keep the other axis from the current point.
                    Line(new Vector2((relative ? current.X : 0) + NextNumber(), current.Y));
                    break;
                case 'V':
                    Line(new Vector2(current.X, (relative ? current.Y : 0) + NextNumber()));
                    break;
                case 'Q':
                    Quad(origin + Point(), origin + Point());
                    break;
                case 'T':
                    // The smooth control is the previous control reflected through the current
                    // point; for example, control (2,0) and current (4,2) give (6,4). After any
                    // other command it falls back to the current point.
                    Quad(previous is 'Q' or 'T' ? current * 2 - control : current,
                         origin + Point());
                    break;
                case 'C':
                    Vector2 firstBezier = origin + Point();
                    Vector2 secondBezier = origin + Point();
                    Cubic(firstBezier, secondBezier, origin + Point());
                    break;
                case 'S':
                    Vector2 smoothFirst = previous is 'C' or 'S' ? current * 2 - control : current;
                    Vector2 smoothSecond = origin + Point();
                    Cubic(smoothFirst, smoothSecond, origin + Point());
                    break;
                default:
                    // Numbers after an unsupported command are skipped one per pass until the next
                    // letter.
                    at++;
                    break;
            }

            // After a moveto this records 'L', since command was switched to the implicit line-to.
            previous = char.ToUpperInvariant(command);
        }

        contours.RemoveAll(c => c.Count < 3);
        return contours;

        float NextNumber()
            => at < tokens.Count ? Number(tokens[at++]) : 0;

        Vector2 Point()
            => new(NextNumber(), NextNumber());

        void Line(Vector2 to)
        {
            // A drawing command after Z, or before any M, opens a new contour at the current
            // point.
            if (contour is null)
            {
                contour = [current];
                contours.Add(contour);
            }
            contour.Add(to);
            current = to;
        }

        void Quad(Vector2 bend, Vector2 to)
        {
            Vector2 from = current;
            // Sampling starts at step 1 because the start point is already in the contour. Step 12
            // gives t = 1 exactly, so the curve ends on its end point.
            for (int step = 1; step <= CurveSteps; step++)
            {
                float t = step / (float)CurveSteps;
                float inverse = 1 - t;
                Line(from * (inverse * inverse) + bend * (2 * inverse * t) + to * (t * t));
            }
            // The stored bend is what a following T reflects.
            control = bend;
        }

        void Cubic(Vector2 first, Vector2 second, Vector2 to)
        {
            Vector2 from = current;
            for (int step = 1; step <= CurveSteps; step++)
            {
                float t = step / (float)CurveSteps;
                float inverse = 1 - t;
                Line(from * (inverse * inverse * inverse) + first * (3 * inverse * inverse * t) +
                     second * (3 * inverse * t * t) + to * (t * t * t));
            }
            // The second control is what a following S reflects.
            control = second;
        }
    }

    private static List<string> Tokens(string d)
    {
        List<string> tokens = [];
        int at = 0;
        while (at < d.Length)
        {
            char c = d[at];
            if (char.IsWhiteSpace(c) || c == ',')
            {
                at++;
                continue;
            }
            // E and e belong to exponents, so only other letters become one-character command
            // tokens.
            if (char.IsLetter(c) && c is not ('E' or 'e'))
            {
                tokens.Add(c.ToString());
                at++;
                continue;
            }
            int start = at;
            // A sign is taken only at a token's start, so "1-2" splits into "1" and "-2".
            if (c is '+' or '-')
            {
                at++;
            }
            bool decimalPoint = false;
            while (at < d.Length)
            {
                char n = d[at];
                if (char.IsDigit(n))
                {
                    at++;
                }
                else if (n == '.' && !decimalPoint)
                {
                    decimalPoint = true;
                    at++;
                }
                else if (n is 'E' or 'e')
                {
                    at++;
                    if (at < d.Length && d[at] is '+' or '-')
                    {
                        at++;
                    }
                }
                else
                {
                    break;
                }
            }
            // Characters that start no token are skipped one at a time.
            if (at == start)
            {
                at++;
            }
            else
            {
                tokens.Add(d[start..at]);
            }
        }
        return tokens;
    }
}
