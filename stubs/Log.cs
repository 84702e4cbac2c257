// Stand-in for the Norvano VW runtime, which cannot be had here: the message object of a session.
using System.Collections.Generic;

namespace Norvano.VW.RT.Web.Log
{
    public interface IMessage
    {
        void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sSource, string sSeverity);
    }

    public class Message : IMessage
    {
        public readonly List<string[]> Messages = new List<string[]>();

        public void AddMessage(string sErrNumber, string sErrMessage, string sMethod, string sSource, string sSeverity)
        {
            Messages.Add(new[] { sErrNumber, sErrMessage, sMethod, sSource, sSeverity });
        }
    }
}
