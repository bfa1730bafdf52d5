/*
 * Names two keys, Enter and Escape, with default values 0 and 1.
 */
namespace ZalriVel.UI.BigPicture.Glyphs;

public enum KeyButton
{
    Enter,
    Escape,
}
