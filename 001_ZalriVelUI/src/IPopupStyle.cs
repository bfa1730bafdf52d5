/*
 * Popup styling contract: paired Push and Pop calls, plus DrawTitle taking a closable flag.
 */
using System.Numerics;

namespace ZalriVel.UI;

public interface IPopupStyle
{
    void Push();
    void Pop();
    bool DrawTitle(string title, bool closable);
}
