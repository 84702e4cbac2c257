// Stand-in for the Norvano VW runtime, which cannot be had here: a control of a screen.
namespace Norvano.VW.RT.Web.Controls
{
    public interface IControl
    {
    }
}
