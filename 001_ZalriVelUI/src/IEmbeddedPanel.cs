/*
 * Extends IPanel with a DrawContent method for drawing the panel's contents.
 */
namespace ZalriVel.UI;

public interface IEmbeddedPanel : IPanel
{
    void DrawContent();
}
