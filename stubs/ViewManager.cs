// Stand-in for the Norvano VW runtime, which cannot be had here: the screen object that the runtime calls.
using norvanoInterface;
using Norvano.VW.RT.Web.Controls;

namespace Norvano.VW.RT.Web.ViewManager
{
    public interface IILBO
    {
        IControl GetControl(string sControlID);
        string GetDataItem(string sLinkID, string sDataItemName, long nInstance);
        void SetDataItem(string sLinkID, string sDataItemName, long nInstance, string sValue);
        long GetDataItemInstances(string sLinkID, string sDataItemName);
        IGlobalVariable GetVariable(string sVariable);
        bool PerformTask(string sControlID, string sEventName, string sEventDetails, out string sTargetURL);
        bool PreProcess1();
        bool PreProcess2();
        bool PreProcess3();
        string GetDisplayURL(string sTabName);
    }
}
