// Part of the host that stands in for Outlook: loads the add-in as Outlook does (through its VSTO
// base class), takes its ribbon XML and calls the callbacks that the XML names.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class AddInHost : IRibbonUI
    {
        public static readonly XNamespace CustomUINamespace = "http://schemas.microsoft.com/office/2009/07/customui";
        public readonly Outlook.Application Application;
        public readonly OutlookAddInBase AddIn;
        public readonly XDocument CustomUI;
        private readonly IRibbonExtensibility ribbon;

        // Raised for each control the add-in invalidates; the window asks its state again.
        public event Action<string> ControlInvalidated;

        public AddInHost(Outlook.Application application, Assembly addInAssembly)
        {
            Application = application;
            Type addInType = addInAssembly.GetTypes().First(t => typeof(OutlookAddInBase).IsAssignableFrom(t) && !t.IsAbstract);
            AddIn = (OutlookAddInBase)Activator.CreateInstance(addInType);
            AddIn.Load(application);
            ribbon = AddIn.GetRibbonExtensibility();
            CustomUI = XDocument.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Explorer"));
            Call((string)CustomUI.Root.Attribute("onLoad"), this);
        }

        public XElement Control(string id)
        {
            return CustomUI.Descendants().First(e => (string)e.Attribute("id") == id);
        }

        // Calls the callback that the control's attribute (onAction, getEnabled, ...) names, with
        // the control and any further values; null where the control names none.
        public object Invoke(string id, string attribute, object context, params object[] values)
        {
            string callback = (string)Control(id).Attribute(attribute);
            if (callback == null) return null;
            return Call(callback, new object[] { new RibbonControl(id, context) }.Concat(values).ToArray());
        }

        private object Call(string callback, params object[] arguments)
        {
            try
            {
                return ribbon.GetType().GetMethod(callback).Invoke(ribbon, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public void InvalidateControl(string ControlID)
        {
            if (ControlInvalidated != null) ControlInvalidated(ControlID);
        }

        private class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id, object context)
            {
                Id = id;
                Context = context;
            }

            public string Id { get; private set; }
            public object Context { get; private set; }
        }
    }
}
