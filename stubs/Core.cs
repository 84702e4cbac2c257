// Stand-in for the Norvano VW runtime, which cannot be had here: the session manager and the screen launcher.
using Norvano.VW.RT.Web.Log;

namespace Norvano.VW.RT.Web.Core
{
    public interface ISessionManager
    {
        IMessage GetMessageObject();
    }

    public interface IScreenObjectLauncher
    {
    }

    public class SessionManager : ISessionManager
    {
        private readonly Message message = new Message();

        public IMessage GetMessageObject()
        {
            return message;
        }
    }
}
