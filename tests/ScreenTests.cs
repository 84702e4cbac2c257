/*
 * Pins with xUnit how screen mdsyshlpmcrgen answers the runtime interfaces and callout hooks, how
 * FillMessageObject reports through the session manager stored in the session of
 * HttpContext.Current, and what the example driver prints for one request. HttpContext.Current is
 * ambient state that the screen and the driver both use, so every test that sets it, directly or
 * through Main, puts it back to null in a finally block. The driver test also swaps Console.Out
 * and restores it the same way, so later output is not captured.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using mdsyshlp_;
using Norvano.VW.RT.State;
using Norvano.VW.RT.Web;
using Norvano.VW.RT.Web.Core;
using Norvano.VW.RT.Web.Data;
using Norvano.VW.RT.Web.Log;
using Norvano.VW.RT.Web.ViewManager;
using Plf.Norvano.WebCallout.Interface;
using Xunit;

namespace tests
{
    /// <summary>
    /// Each test creates its own screen and session manager, so no messages carry over between
    /// them.
    /// </summary>
    public class ScreenTests
    {
        [Fact]
        public void ScreenObjectAnswersTheRuntime()
        {
            // No HttpContext is set up here. These runtime methods are expected to work without a
            // session.
            IILBO ilbo = new mdsyshlpmcrgen();
            string sTargetURL;

            // A click on btnOk is expected to succeed and leave the target URL empty, so no
            // redirect is asked for.
            Assert.True(ilbo.PerformTask("btnOk", "click", "", out sTargetURL));
            Assert.Equal("", sTargetURL);
            Assert.True(ilbo.PreProcess1());
            Assert.True(ilbo.PreProcess2());
            Assert.True(ilbo.PreProcess3());
            // The test expects GetDataItem to give an empty string for instance 1 of code even
            // after A1 was set, and the instance count to be 1.
            ilbo.SetDataItem("", "code", 1, "A1");
            Assert.Equal("", ilbo.GetDataItem("", "code", 1));
            Assert.Equal(1, ilbo.GetDataItemInstances("", "code"));
            Assert.Null(ilbo.GetControl("btnOk"));
            Assert.Null(ilbo.GetVariable("user"));
            Assert.Equal("", ilbo.GetDisplayURL(""));
            // GetContextValue returns an object, so this compares a boxed true against true.
            Assert.Equal(true, ((IContext)ilbo).GetContextValue("user"));
        }

        [Fact]
        public void CallOutHooksLetTheRuntimeGoOn()
        {
            // Each hook, in both its Dictionary and Hashtable overloads, is expected to answer
            // true (or 1 for the instance hooks) and an empty target URL, which lets the runtime
            // go on.
            IIlboCallOut callOut = new mdsyshlpmcrgen();
            Dictionary<string, object> items = new Dictionary<string, object>();
            Hashtable table = new Hashtable();
            IContext ISMContext = (IContext)callOut;
            ISessionManager ISManager = new SessionManager();
            IMessage IMsg = ISManager.GetMessageObject();
            IScreenObjectLauncher IHandler = null;
            IDataBroker IDBroker = null;
            bool bServiceResult = true;
            // The link ID and data item name are passed by reference, so the instance hooks may
            // change them for the calls that follow.
            string sLinkID = "", sDataItemName = "code", sTargetURL;
            // The async hooks get a null result and a null callback and are still expected to
            // answer true.
            IAsyncResult ar = null;

            // && skips the Hashtable overload when the Dictionary overload returns false. The
            // assertion fails either way.
            Assert.True(callOut.Constructor_Start(ref items) && callOut.Constructor_Start(ref table));
            Assert.True(callOut.Constructor_After_AddViewInfo(ref items) && callOut.Constructor_After_AddViewInfo(ref table));
            Assert.True(callOut.Constructor_After_InitializeControls(ref items) && callOut.Constructor_After_InitializeControls(ref table));
            Assert.True(callOut.Constructor_End(ref items) && callOut.Constructor_End(ref table));

            Assert.Equal(1, callOut.GetDataItemInstances_Start(ref sLinkID, ref sDataItemName, ref items));
            Assert.Equal(1, callOut.GetDataItemInstances_Start(ref sLinkID, ref sDataItemName, ref table));
            Assert.Equal(1, callOut.GetDataItemInstances_End(ref sLinkID, ref sDataItemName, ref items));
            Assert.Equal(1, callOut.GetDataItemInstances_End(ref sLinkID, ref sDataItemName, ref table));

            Assert.True(callOut.PerformTask_Start("btnOk", "click", "", out sTargetURL, ref items));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_Start("btnOk", "click", "", out sTargetURL, ref table));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_Context("btnOk", "click", "", out sTargetURL, ref items, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_Context("btnOk", "click", "", out sTargetURL, ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_Before_ExecuteService("btnOk", "click", "", out sTargetURL, ref items, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_Before_ExecuteService("btnOk", "click", "", out sTargetURL, ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_ExecuteService("btnOk", "click", "", out sTargetURL, ref items, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_After_ExecuteService("btnOk", "click", "", out sTargetURL, ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_End("btnOk", "click", "", out sTargetURL, ref items, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);
            Assert.True(callOut.PerformTask_End("btnOk", "click", "", out sTargetURL, ref table, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.Equal("", sTargetURL);

            Assert.True(callOut.BeginPerformTask_Start(null, new VWRequestState(), ref items));
            Assert.True(callOut.BeginPerformTask_End(null, new VWRequestState(), ref items));
            Assert.True(callOut.EndPerformTask_Start(ar));
            Assert.True(callOut.EndPerformTask_End(ar, ref items, ref ISMContext, ref ISManager, ref IMsg, ref IHandler, ref IDBroker, ref bServiceResult));
            Assert.True(callOut.BeginExecuteService_Start(null, new VWRequestState()));
            Assert.True(callOut.EndExecuteService_End(ref ar));
        }

        [Fact]
        public void FillMessageObjectReportsToTheSessionsMessageObject()
        {
            mdsyshlpmcrgen screen = new mdsyshlpmcrgen();
            SessionManager sessionManager = new SessionManager();
            // This is the same list the screen writes into, because this SessionManager always
            // hands out its one Message.
            List<string[]> messages = ((Message)sessionManager.GetMessageObject()).Messages;
            try
            {
                HttpContext.Current = example.Program.NewSession(sessionManager);
                // The arguments go in as method, error number and text, and come out as one row in
                // the order number, text, method, empty source, severity "5".
                screen.FillMessageObject("mdsyshlpmcrgen : PerformTask()", "ILBO0009", "failed");
                Assert.Equal(new[] { new[] { "ILBO0009", "failed", "mdsyshlpmcrgen : PerformTask()", "", "5" } }, messages);

                // With the session entry removed, and then with no context at all,
                // FillMessageObject must neither throw nor add a row, so the count stays at 1.
                HttpContext.Current.Session.Remove("SessionManager");
                screen.FillMessageObject("mdsyshlpmcrgen : PerformTask()", "ILBO0009", "failed");
                HttpContext.Current = null;
                screen.FillMessageObject("mdsyshlpmcrgen : PerformTask()", "ILBO0009", "failed");
                Assert.Single(messages);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void ExampleRunsOneScreenRequest()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                // Main sets HttpContext.Current itself, which is why the finally block clears it
                // as well as restoring the console.
                Assert.Equal(0, example.Program.Main(new[] { "btnOk", "click", "code=A1" }));
                // An empty argument list prints the usage line and returns 1.
                Assert.NotEqual(0, example.Program.Main(new string[0]));
            }
            finally
            {
                Console.SetOut(console);
                HttpContext.Current = null;
            }
            string text = output.ToString();
            // The instance count line for code reads 1, as in ScreenObjectAnswersTheRuntime.
            Assert.Contains("GetDataItemInstances(\"\", code) -> 1", text);
            Assert.Contains("PerformTask(btnOk, click, \"\") -> True, sTargetURL \"\"", text);
            // "no messages" directly followed by "usage: " shows that the first run reported
            // nothing, printed nothing after it, and that the second run printed usage first.
            Assert.Contains("no messages" + Environment.NewLine + "usage: ", text);
        }
    }
}
