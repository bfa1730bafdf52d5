/*
 * Outcome values for a dialog: None, Confirm or Cancel.
 */
namespace ZalriVel.UI;

public enum DialogChoice
{
    None,
    Confirm,
    Cancel
}
