/*
 * Two edge choices, Top and Bottom, for placing an etch.
 */
namespace Wizard.Controls
{
    public enum EtchEdge
    {
        Top,
        Bottom
    }
}
