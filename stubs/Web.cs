// Stand-in for the Norvano VW runtime, which cannot be had here: the context of a screen.
namespace Norvano.VW.RT.Web
{
    public interface IContext
    {
        object GetContextValue(string sContextName);
    }
}
