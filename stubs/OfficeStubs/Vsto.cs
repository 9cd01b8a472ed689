// Stand-in for the VSTO runtime's base class of an Outlook add-in: only what ThisAddIn and the host
// use. The host creates the add-in, hands it the Application with Load and asks it for its ribbon.
using System;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Outlook
{
    public abstract class OutlookAddInBase
    {
        public Microsoft.Office.Interop.Outlook.Application Application { get; private set; }

        public event EventHandler Startup;

        // Called by the host: initialise the add-in, then raise Startup.
        public void Load(Microsoft.Office.Interop.Outlook.Application application)
        {
            Application = application;
            Initialize();
            if (Startup != null) Startup(this, EventArgs.Empty);
        }

        protected virtual void Initialize()
        {
        }

        // Called by the host once the add-in is started.
        public IRibbonExtensibility GetRibbonExtensibility()
        {
            return CreateRibbonExtensibilityObject();
        }

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }
    }
}
