// Does the Norvano VW runtime's part for one request of screen mdsyshlpmcrgen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using mdsyshlp_;
using Norvano.VW.RT.Web;
using Norvano.VW.RT.Web.Core;
using Norvano.VW.RT.Web.Data;
using Norvano.VW.RT.Web.Log;
using Norvano.VW.RT.Web.ViewManager;
using Plf.Norvano.WebCallout.Interface;

namespace example
{
    /// <summary>
    /// Plays the runtime for one request: it builds a session, creates the screen, calls the
    /// constructor hooks, sets the data items given on the command line, runs the three preprocess
    /// steps and the task with its hooks, then prints the session's messages.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The response writes into a StringWriter that nothing reads. The session is new,
        /// in-process, cookie-based, writable and times out after 20 minutes. The test
        /// FillMessageObjectReportsToTheSessionsMessageObject also builds its context here.
        /// </summary>
        public static HttpContext NewSession(ISessionManager sessionManager)
        {
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/mdsyshlpmcrgen", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("example", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // The screen finds the session manager under the key "SessionManager". The tests show
            // that once this entry is gone, FillMessageObject records nothing.
            context.Session["SessionManager"] = sessionManager;
            return context;
        }

        public static int Main(string[] args)
        {
            // Usage is shown when the control ID or event name is missing, or when any later
            // argument lacks '='. For example, "btnOk click code" gives usage and exit code 1,
            // while "btnOk click code=A1" goes on.
            bool bUsage = args.Length < 2;
            for (int i = 2; i < args.Length; i++)
                bUsage |= args[i].IndexOf('=') < 0;
            if (bUsage)
            {
                Console.WriteLine("usage: example.exe <controlID> <eventName> [<dataItem>=<value> ...]");
                return 1;
            }
            // sTargetURL is an out argument that each step overwrites, so every printed value
            // belongs to the call on its own line.
            string sControlID = args[0], sEventName = args[1], sTargetURL;
            ISessionManager ISManager = new SessionManager();
            IMessage IMsg = ISManager.GetMessageObject();
            // This is set before the screen is built so that messages the screen reports go to
            // ISManager, whose message object is read at the end.
            HttpContext.Current = NewSession(ISManager);

            // One screen object serves as the screen, as its context and as its callout hooks. The
            // launcher and the data broker are passed to the hooks as null.
            mdsyshlpmcrgen screen = new mdsyshlpmcrgen();
            IILBO ilbo = screen;
            IContext ISMContext = screen;
            IIlboCallOut callOut = screen;
            IScreenObjectLauncher IHandler = null;
            IDataBroker IDBroker = null;
            // The same dictionary is passed by reference to every hook, so anything one hook
            // stores in it, or a replacement dictionary, reaches the hooks called after it.
            Dictionary<string, object> htContextItems = new Dictionary<string, object>();

            // The constructor hooks run in the runtime's order: start, after the view info, after
            // the controls, end. A false result is only printed and does not stop the run.
            Console.WriteLine("Constructor_Start -> " + callOut.Constructor_Start(ref htContextItems));
            Console.WriteLine("Constructor_After_AddViewInfo -> " + callOut.Constructor_After_AddViewInfo(ref htContextItems));
            Console.WriteLine("Constructor_After_InitializeControls -> " + callOut.Constructor_After_InitializeControls(ref htContextItems));
            Console.WriteLine("Constructor_End -> " + callOut.Constructor_End(ref htContextItems));

            // The check above guarantees an '=' in each of these arguments, so the split with a
            // limit of 2 always gives two parts. "a=b=c" sets item "a" to "b=c", and "=x" uses an
            // empty name. Each value goes to instance 1 with an empty link ID and is then read
            // back, together with the instance count.
            for (int i = 2; i < args.Length; i++)
            {
                string[] item = args[i].Split(new[] { '=' }, 2);
                string sDataItemName = item[0], sValue = item[1];
                ilbo.SetDataItem("", sDataItemName, 1, sValue);
                Console.WriteLine("SetDataItem(\"\", " + sDataItemName + ", 1, " + sValue + ") -> done");
                Console.WriteLine("GetDataItem(\"\", " + sDataItemName + ", 1) -> \"" + ilbo.GetDataItem("", sDataItemName, 1) + "\"");
                Console.WriteLine("GetDataItemInstances(\"\", " + sDataItemName + ") -> " + ilbo.GetDataItemInstances("", sDataItemName));
            }

            // Called in numeric order. Their results are printed, not checked.
            Console.WriteLine("PreProcess1 -> " + ilbo.PreProcess1());
            Console.WriteLine("PreProcess2 -> " + ilbo.PreProcess2());
            Console.WriteLine("PreProcess3 -> " + ilbo.PreProcess3());

            // The event details are always empty. This text only labels the output lines.
            string sTask = "(" + sControlID + ", " + sEventName + ", \"\")";
            // The task runs between its hooks in this order: start, after the context, before the
            // service, PerformTask, after the service, end.
            Console.WriteLine("PerformTask_Start" + sTask + " -> " + callOut.PerformTask_Start(sControlID, sEventName, "", out sTargetURL, ref htContextItems) + ", sTargetURL \"" + sTargetURL + "\"");
            Console.WriteLine("PerformTask_After_Context" + sTask + " -> " + callOut.PerformTask_After_Context(sControlID, sEventName, "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker) + ", sTargetURL \"" + sTargetURL + "\"");
            Console.WriteLine("PerformTask_Before_ExecuteService" + sTask + " -> " + callOut.PerformTask_Before_ExecuteService(sControlID, sEventName, "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker) + ", sTargetURL \"" + sTargetURL + "\"");
            bool bServiceResult = ilbo.PerformTask(sControlID, sEventName, "", out sTargetURL);
            Console.WriteLine("PerformTask" + sTask + " -> " + bServiceResult + ", sTargetURL \"" + sTargetURL + "\"");
            // bServiceResult is passed by reference, so the after-service hook can change the
            // result that the end hook then sees.
            Console.WriteLine("PerformTask_After_ExecuteService" + sTask + " -> " + callOut.PerformTask_After_ExecuteService(sControlID, sEventName, "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult) + ", sTargetURL \"" + sTargetURL + "\"");
            Console.WriteLine("PerformTask_End" + sTask + " -> " + callOut.PerformTask_End(sControlID, sEventName, "", out sTargetURL, ref htContextItems, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult) + ", sTargetURL \"" + sTargetURL + "\"");
            Console.WriteLine("GetDisplayURL(\"\") -> \"" + ilbo.GetDisplayURL("") + "\"");

            // The cast holds because SessionManager hands out a Message. The list holds every
            // message added during the run.
            List<string[]> messages = ((Message)IMsg).Messages;
            // The driver test relies on "no messages" being the last line of a run that reported
            // nothing.
            if (messages.Count == 0)
                Console.WriteLine("no messages");
            foreach (string[] message in messages)
                Console.WriteLine("message: " + string.Join(" | ", message));
            // Returns 0 whatever the hooks or PerformTask returned. Only bad arguments give 1.
            return 0;
        }
    }
}
