// Stand-in for the Norvano VW runtime, which cannot be had here: the state of an async request.
namespace Norvano.VW.RT.State
{
    public class VWRequestState
    {
    }
}
