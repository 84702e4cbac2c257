// Stand-in for the Norvano VW runtime, which cannot be had here: a global variable of the runtime.
namespace norvanoInterface
{
    public interface IGlobalVariable
    {
    }
}
