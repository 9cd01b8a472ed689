// Stand-in for the Office ribbon interfaces (Microsoft.Office.Core): only the members the add-in
// and the host call. The host implements IRibbonUI and IRibbonControl, the add-in IRibbonExtensibility.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
    }
}
