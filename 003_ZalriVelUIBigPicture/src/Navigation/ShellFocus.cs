/*
 * Three shell areas that can hold focus: Rail, Pages, Content.
 */
namespace ZalriVel.UI.BigPicture.Navigation;

public enum ShellFocus { Rail, Pages, Content }
