using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SoldaNia
{
    public partial class ThisAddIn
    {
        // Der MAPI-Namespace, mit dem der Schichtplaner seine Ordner findet.
        public Outlook.NameSpace ns;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            ns = Application.GetNamespace("MAPI");
        }

        // Outlook fragt hier nach dem Objekt, das die Ribbon-XML und ihre Callbacks liefert.
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new backstage_ribbon();
        }

        #region Von VSTO generierter Code

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }

        #endregion
    }
}
