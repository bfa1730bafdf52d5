using ZalriVel.UI.BigPicture.Input;

namespace ZalriVel.UI.BigPicture.Session;

/// <summary>
/// Seeds navigation inside a popup once, the frame it opens.
/// </summary>
public class PopupPrimer
{
    MenuInput _input;
    bool _primed;

    public PopupPrimer(MenuInput input)
    {
        _input = input;
    }

    public void Update()
    {
        // Reset when every popup has closed, so the next one gets primed. A popup opened on top of
        // another is not primed.
        if (!PopupManager.AnyOpen)
        {
            _primed = false;
            return;
        }
        if (_primed)
            return;

        _primed = true;
        _input.PrimeSelection();
    }
}
